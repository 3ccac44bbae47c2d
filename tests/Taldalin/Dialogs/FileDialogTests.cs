/*
 * Drives the missing-paths, export, copy and move forms through their buttons, then checks the
 * files on disk, the captured messages and the label rows left behind. Row builds list entries in
 * the thirteen-column shape the forms read. Label_With and Paths attach a label and read its
 * document paths back in stored order, so a moved or re-pointed path can be compared position by
 * position. The export, copy and move tests wait for a Close caption, a status text or a message
 * count before asserting.
 */
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MelriNix.Classes;
using Xunit;

namespace Taldalin.Tests.Dialogs
{
    /// <summary>The missing-paths, export, copy and move dialogs.</summary>
    public class FileDialogTests : DialogTest
    {
        /// <summary>
        /// Column order is name, path, created, modified, type and size, then sub folders and
        /// files. Export writes only these first eight, and the move form rewrites index 1.
        /// </summary>
        private static ListViewItem Row(string name, string path, string type)
        {
            return new ListViewItem(new[] { name, path, "01/02/2024", "03/04/2024", type, "1 Bytes", "", "", "G", "", "1", "", "" });
        }

        /// <summary>
        /// Each call inserts a new Work label and attaches every given item to it. These tests use
        /// path|1 for files and path|2 for folders.
        /// </summary>
        private int Label_With(params string[] items)
        {
            using (cls_Label labels = new cls_Label())
            {
                int id = labels.Label_Master_Insert("Work", 0);
                labels.Attach_Personal_Label(new ArrayList(items), new ArrayList { id.ToString() });
                return id;
            }
        }

        /// <summary>
        /// Paths come back in the order Label_Documents_Display returns them, and the ArrayList
        /// comparisons below depend on that order.
        /// </summary>
        private static ArrayList Paths(int labelId)
        {
            ArrayList paths = new ArrayList();
            using (cls_Label labels = new cls_Label())
            {
                foreach (DataRow dr in labels.Label_Documents_Display(labelId.ToString()).Tables[0].Rows)
                {
                    paths.Add(dr["Path"].ToString());
                }
            }
            return paths;
        }

        [Fact]
        public void Missing_paths_are_pointed_at_their_new_place_or_removed()
        {
            string gone = Path.Combine(TempFolder, "old.txt");
            string removed = Path.Combine(TempFolder, "removed.txt");
            string moved = NewFile("new/old.txt");
            string present = NewFile("here.txt");
            int label = Label_With(gone + "|1", removed + "|1", present + "|1");
            DataTable dtPath = new DataTable();
            dtPath.Columns.Add("Path");
            dtPath.Columns.Add("Type");
            dtPath.Rows.Add(gone, "File");
            dtPath.Rows.Add(removed, "File");
            dtPath.Rows.Add(present, "File");

            Path_monitor frm = new Path_monitor(1);
            frm.dtpath = dtPath;
            frm.Show();
            ListView list = Find<ListView>(frm, "listView_paths");
            // The present file still exists, so only the two missing paths are listed. Items are
            // keyed by path, which the selection lines below use.
            Assert.Equal(2, list.Items.Count);

            list.Items[gone].Selected = true;
            Find<Button>(frm, "btnUpdate").PerformClick();
            // Updating with no new location only prompts, and this is the single message the test
            // ever sees.
            Assert.Equal("Please choose the new location of the item", Messages[0]);

            Find<TextBox>(frm, "txtNewPath").Text = moved;
            // With a location given, the gone path is re-pointed to moved in the label rows and
            // keeps its place ahead of present.
            Find<Button>(frm, "btnUpdate").PerformClick();
            list.Items[removed].Selected = true;
            Find<Button>(frm, "btnRemove").PerformClick();

            Assert.Empty(list.Items);
            Assert.Equal(new ArrayList { moved, present }, Paths(label));
            Assert.Single(Messages);
            frm.Close();
        }

        [Fact]
        public void Export_writes_the_list_as_csv()
        {
            export_progress frm = new export_progress();
            // The second name holds quotes and a comma to test CSV escaping.
            frm.arrSource = new ArrayList { Row("a.txt", "/d/a.txt", ".txt"), Row("say \"hi\", b", "/d/b", "Folder") };
            frm.export_typeName = "File";
            frm.Show();
            Find<Button>(frm, "btnExport").PerformClick();
            Assert.Equal("Please choose the file to export to", Messages[0]);

            string csv = Path.Combine(TempFolder, "list.csv");
            Find<TextBox>(frm, "txtPath").Text = csv;
            Find<Button>(frm, "btnExport").PerformClick();
            WaitFor(() => Find<Label>(frm, "lblStatus").Text.StartsWith("2 items exported"));

            string[] lines = File.ReadAllLines(csv);
            Assert.Equal(3, lines.Length);
            Assert.Equal("\"Name\",\"Path\",\"Created\",\"Modified\",\"Type\",\"Size\",\"Sub folders\",\"Files\"", lines[0]);
            // Every field is quoted and inner quotes are doubled, so say "hi", b becomes "say
            // ""hi"", b". Subitems beyond the eighth are not written.
            Assert.Equal("\"say \"\"hi\"\", b\",\"/d/b\",\"01/02/2024\",\"03/04/2024\",\"Folder\",\"1 Bytes\",\"\",\"\"", lines[2]);
            frm.Close();
        }

        [Fact]
        public void Copy_files_and_folders_into_the_destination()
        {
            string file = NewFile("src/a.txt", "A");
            NewFile("src/folder/sub/b.txt", "B");
            NewFile("dest/a.txt", "old");
            string dest = Path.Combine(TempFolder, "dest");
            string other = Directory.CreateDirectory(Path.Combine(TempFolder, "other")).FullName;

            copy_files frm = new copy_files();
            frm.arrSource = new ArrayList { file + "|1", Path.Combine(TempFolder, "src", "folder") + "|2" };
            frm.strDestinationPath = other;
            frm.Show();
            // The Close caption marks that the copy has finished.
            WaitFor(() => Find<Button>(frm, "btnClose").Text == "Close");
            Assert.Equal("A", File.ReadAllText(Path.Combine(other, "a.txt")));
            Assert.Equal("B", File.ReadAllText(Path.Combine(other, "folder", "sub", "b.txt")));
            // Copying leaves the source file in place, and the folder arrives with its sub folder.
            Assert.True(File.Exists(file));
            Assert.Empty(Messages);
            frm.Close();

            copy_files again = new copy_files();
            again.arrSource = new ArrayList { file + "|1" };
            again.strDestinationPath = dest;
            again.Show();
            WaitFor(() => Messages.Count == 1);
            // An existing target is reported by file name and destination and is left unchanged
            // rather than overwritten.
            Assert.Equal("a.txt: already exists in " + dest, Messages[0]);
            Assert.Equal("old", File.ReadAllText(Path.Combine(dest, "a.txt")));
            again.Close();
        }

        [Fact]
        public void Move_keeps_labels_and_the_callers_list_in_step()
        {
            string file = NewFile("src/a.txt");
            string folder = Path.GetDirectoryName(NewFile("src/folder/b.txt"));
            string dest = Directory.CreateDirectory(Path.Combine(TempFolder, "dest")).FullName;
            string sibling = Path.GetDirectoryName(NewFile("src/folder2/c.txt"));
            // folder2 shares the folder prefix and must keep its stored path after folder is
            // moved.
            int label = Label_With(file + "|1", folder + "|2", Path.Combine(folder, "b.txt") + "|1", sibling + "|2");
            ArrayList arrlist = new ArrayList { Row("a.txt", file, ".txt"), Row("b.txt", Path.Combine(folder, "b.txt"), ".txt") };
            Label status = new Label();

            Move_File frm = new Move_File();
            frm.arrSource = new ArrayList { file + "|1", folder + "|2" };
            frm.strDestinationPath = dest;
            frm.tistView_files = new ListView();
            frm.arrlist = arrlist;
            frm.lblfileName = status;
            frm.Show();
            WaitFor(() => Find<Button>(frm, "btnClose").Text == "Close");

            string newFile = Path.Combine(dest, "a.txt");
            string newB = Path.Combine(dest, "folder", "b.txt");
            Assert.True(File.Exists(newFile) && File.Exists(newB) && !File.Exists(file));
            // Each stored path changes in place: the file, the folder and the file inside it
            // follow the move, and folder2 is unchanged.
            Assert.Equal(new ArrayList { newFile, Path.Combine(dest, "folder"), newB, sibling }, Paths(label));
            // The caller's list items get their path column, index 1, updated as well.
            Assert.Equal(newFile, ((ListViewItem)arrlist[0]).SubItems[1].Text);
            Assert.Equal(newB, ((ListViewItem)arrlist[1]).SubItems[1].Text);
            // The count covers the two top-level items moved, not the file inside the folder.
            Assert.Equal("2 of 2 items moved", status.Text);
            Assert.Empty(Messages);
            frm.Close();
        }
    }
}
