/*
 * Runs the Explorer verbs through Context_Menu_Commands.Run_Command, then checks the labels,
 * bookmarks and comments they leave in the database. Picked must come before each command: it
 * clears the shared static path list, registers each path with its detected file type under the
 * command name, and returns the list the command takes. Dialogs a command opens are answered
 * through OnModalForm, and the texts shown are compared through Messages.
 */
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MelriNix.Classes;
using MelriNix.ContextMenu1;
using Xunit;

namespace Taldalin.Tests.Dialogs
{
    /// <summary>The Explorer verbs, as Program.Main hands them over from Global_val.</summary>
    public class ContextMenuCommandsTests : DialogTest
    {
        private static ArrayList Picked(string command, params string[] paths)
        {
            // The list is static, so without clearing it, paths from an earlier test would reach
            // this command.
            Global_val.lstSelectedPaths.Clear();
            foreach (string path in paths)
            {
                Global_val.Set_SelectedPaths(path, Global_val.FileType_Get(path), command);
            }
            return Global_val.arrSelectedFilesAndFolders(command);
        }

        [Fact]
        public void Label_opens_the_label_dialog_on_the_picked_paths()
        {
            string file = NewFile("a.txt");
            int work;
            using (cls_Label labels = new cls_Label())
            {
                work = labels.Label_Master_Insert("Work", 0);
            }
            // The Label command opens its dialog modally; this handler ticks the first node, Work,
            // and presses Attach.
            OnModalForm = f =>
            {
                Find<TreeView>(f, "treeView1").Nodes[0].Checked = true;
                Find<Button>(f, "btnAttach").PerformClick();
            };

            // Both a file and a folder are picked, and both are expected to be attached, the
            // folder second with Doc_Type_ID 2.
            Assert.True(Context_Menu_Commands.Run_Command("Label", Picked("Label", file, TempFolder)));

            using (cls_Label labels = new cls_Label())
            {
                DataTable rows = labels.Label_Documents_Display(work.ToString()).Tables[0];
                Assert.Equal(2, rows.Rows.Count);
                Assert.Equal(file, rows.Rows[0]["Path"]);
                Assert.Equal(2L, rows.Rows[1]["Doc_Type_ID"]);
            }
        }

        [Fact]
        public void Bookmark_and_Auto_label_work_on_the_picked_paths()
        {
            string file = NewFile("photos/2024/x.jpg");
            NewFile("photos/y.jpg");
            string photos = Path.Combine(TempFolder, "photos");

            Assert.True(Context_Menu_Commands.Run_Command("Bookmark", Picked("Bookmark", file)));
            // Gives Auto_label the photos folder and a file inside it. The result is two labels,
            // photos and its 2024 subfolder, and the message counts one folder, so the picked file
            // adds none.
            Assert.True(Context_Menu_Commands.Run_Command("Auto_label", Picked("Auto_label", photos, file)));
            // An empty command name with no paths returns false.
            Assert.False(Context_Menu_Commands.Run_Command("", new ArrayList()));

            Assert.Equal(new[] { "Successfully bookmarked", "Labels made from 1 folder(s)" }, Messages);
            using (cls_Label labels = new cls_Label())
            {
                Assert.Equal(file, labels.Bookmarks_Display().Tables[0].Rows[0]["Path"]);
                DataTable tree = labels.Label_Master_Display().Tables[0];
                Assert.Equal(2, tree.Rows.Count);
                int photosId = labels.Label_Master_getRootNodeID("photos");
                Assert.Equal(Path.Combine(photos, "y.jpg"), labels.Label_Documents_Display(photosId.ToString()).Tables[0].Rows[0]["Path"]);
            }
        }

        [Fact]
        public void Extract_synced_tags_reads_the_sync_file_of_the_picked_folder()
        {
            string source = Path.GetDirectoryName(NewFile("src/a.txt"));
            string copy = Path.GetDirectoryName(NewFile("copy/a.txt"));
            using (cls_Label labels = new cls_Label())
            {
                labels.Attach_Personal_Comments(new ArrayList { Path.Combine(source, "a.txt") + "|1" }, "hello");
            }
            using (cls_SyncManager sync = new cls_SyncManager())
            {
                // Writes the sync file for the source's tags into copy; the destination is passed
                // with a trailing separator.
                sync.Sync_Descriptors_Generate_XML_On_Desctination(source, copy + Path.DirectorySeparatorChar, true, true, true);
            }

            // Extracting reads that file, so copy's a.txt gains the comment that source's a.txt
            // had.
            Assert.True(Context_Menu_Commands.Run_Command("Extract_synced_tags", Picked("Extract_synced_tags", copy)));

            using (cls_Label labels = new cls_Label())
            {
                Assert.Equal("hello", labels.Commenct_Dispaly(Path.Combine(copy, "a.txt")).Tables[0].Rows[0]["Comments"]);
            }
            Assert.Equal(new[] { "Tags extracted in 1 folder(s)" }, Messages);
        }
    }
}
