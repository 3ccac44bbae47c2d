/*
 * Drives the result list of readfiles_2. Each test lists the temporary Files folder, selects rows
 * by file name, and runs the form's handlers by name. It then checks the window's controls, the
 * file system and what cls_Label stores. Dialogs the form opens are answered through OnModalForm,
 * which the base class calls once per window; message boxes are recorded in Messages and answered
 * with Answer. Labels and attachments are written before Open, so the window starts from them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelriNix.Classes;
using Xunit;

namespace Taldalin.Tests.Readfiles
{
    public class ListTests : ReadfilesTest
    {
        /// <summary>
        /// Two steps in this order: FolderView_Select ticks Files in the folder tree, then the list
        /// command fills arrlist, which Listed and Select read.
        /// </summary>
        private void ListFolder()
        {
            TickFolders(Files);
            Click("cmdListFilesInFolder_Click");
        }

        [Fact]
        public void Dropping_listed_files_on_a_label_attaches_it()
        {
            string a = MakeFile("a.txt", "a");
            int id;
            using (cls_Label labels = new cls_Label())
            {
                id = labels.Label_Master_Insert_Tree("Work", 0);
            }
            Open();
            ListFolder();
            TreeView tree = Get<TreeView>("tv_labels");
            // Indexing [0] throws if the label node is not in the tree at any depth.
            TreeNode node = tree.Nodes.Find(id.ToString(), true)[0];
            // DragEventArgs carries screen coordinates, so a point two pixels inside the node's
            // bounds is converted from tree to screen coordinates for the handler to hit that
            // node.
            Point p = tree.PointToScreen(new Point(node.Bounds.X + 2, node.Bounds.Y + 2));
            // The drop carries one path in FileDrop format with the Move effect, as a drag from
            // the file list does.
            Call("tv_labels_DragDrop", tree, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { a }), 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move));

            using (cls_Label labels = new cls_Label())
            {
                Assert.Equal(1, labels.Label_Documents_Display(id.ToString()).Tables[0].Rows.Count);
            }
            // The node's text is refreshed from 0 items to (1, 1) without reopening the window.
            Assert.Equal("Work (1, 1)", node.Text);
        }

        [Fact]
        public void Bookmark_list_and_remove_bookmarks_and_missing_paths_go_to_the_path_monitor()
        {
            string a = MakeFile("a.txt", "a");
            string b = MakeFile("b.txt", "b");
            Open();
            ListFolder();
            // Bookmarking two files raises the button count to 2.
            Select("a.txt", "b.txt");
            Click("btnBookmark_Click");
            Assert.Equal("Bookmark(2)", Get<Button>("btnBookmarks").Text);

            // Deleting b on disk leaves its bookmark stored, so listing bookmarks shows only a and
            // routes b's path to the Path_monitor window.
            File.Delete(b);
            Click("btnBookmarks_Click");
            Assert.Equal(new[] { a }, Listed().ToArray());
            Assert.Equal("Bookmarked", Get<ToolStripLabel>("toolStriplblTitle").Text);
            Assert.Contains(Messages, m => m.StartsWith("Path_monitor"));

            // Removing a's bookmark is confirmed with Yes. Traced: 2 bookmarks minus a leaves 1,
            // since b's bookmark is still stored although its file is gone.
            Answer = "Yes";
            Select("a.txt");
            Click("RemoveBookmarktoolStripMenuItem_Click");
            Assert.Equal("Bookmark(1)", Get<Button>("btnBookmarks").Text);
        }

        [Fact]
        public void Rename_and_delete_to_the_recycle_bin_carry_the_database_along()
        {
            string a = MakeFile("a.txt", "a");
            string b = MakeFile("b.txt", "b");
            Open();
            ListFolder();
            // Both files are bookmarked first, so the rename and the delete can each be checked
            // against stored bookmarks.
            Select("a.txt", "b.txt");
            Click("btnBookmark_Click");

            // The position in Listed is used as the item index the after-edit handler receives.
            int index = Listed().IndexOf(a);
            // The new name is given without an extension, and the test expects renamed.txt, so the
            // extension is kept.
            Call("listView_files_AfterLabelEdit", Form, new LabelEditEventArgs(index, "renamed"));
            string renamed = Path.Combine(Files, "renamed.txt");
            Assert.True(File.Exists(renamed));
            using (cls_Label labels = new cls_Label())
            {
                Assert.True(labels.IsBookmarksAttached(renamed));
                Assert.False(labels.IsBookmarksAttached(a));
            }

            // The delete confirmation is answered Yes.
            Answer = "Yes";
            Select("b.txt");
            Click("deleteToolStripMenuItem_Click");
            Assert.False(File.Exists(b));
            // The base class points XDG_DATA_HOME at TempFolder/share, so the freedesktop trash
            // under it receives the file instead of a real user trash.
            Assert.True(File.Exists(Path.Combine(TempFolder, "share", "Trash", "files", "b.txt")));
            Assert.DoesNotContain(b, Listed());
            using (cls_Label labels = new cls_Label())
            {
                Assert.False(labels.IsBookmarksAttached(b));
            }
        }

        [Fact]
        public void Compare_find_duplicates_and_sort_by_a_column()
        {
            // a and b have equal content; c differs in content and length (11 characters against
            // 9), so it is never a duplicate.
            MakeFile("a.txt", "same text");
            MakeFile("b.txt", "same text");
            MakeFile("c.txt", "other text!");
            Open();
            ListFolder();
            Select("a.txt", "b.txt");
            // With exactly the two equal files selected, the comparison reports them as duplicates
            // in a message box.
            Click("btnCompareFiles_Click");
            Assert.Contains(Messages, m => m.Contains("Selected files are duplicates"));

            Get<RadioButton>("rdoAllDuplicates").Checked = true;
            Click("btnDuplicateFiles_Click");
            Assert.Equal("2", Get<Label>("lblTotalDuplicationfiles").Text);
            // Rows whose ninth column reads G are filtered out and the rest sorted, so only a and
            // b remain regardless of list order.
            Assert.Equal(new[] { "a.txt", "b.txt" }, Get<ArrayList>("arrlist").Cast<ListViewItem>().Where(i => i.SubItems[8].Text != "G").Select(i => i.Text).OrderBy(n => n).ToArray());

            // Two clicks on column 0 leave the names in descending order; only the state after the
            // second click is checked.
            Call("listView_files_ColumnClick", Form, new ColumnClickEventArgs(0));
            Call("listView_files_ColumnClick", Form, new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "c.txt", "b.txt", "a.txt" }, Get<ArrayList>("arrlist").Cast<ListViewItem>().Select(i => i.Text).ToArray());
            // After sorting by column 5 only the last row is checked, so a tie between a and b,
            // which match in content and length, cannot affect the result.
            Call("listView_files_ColumnClick", Form, new ColumnClickEventArgs(5));
            Assert.Equal("c.txt", Get<ArrayList>("arrlist").Cast<ListViewItem>().Last().Text);

            Click("iconToolStripMenuItem_Click");
            Assert.Equal(View.LargeIcon, Get<ListView>("listView_files").View);
        }

        /// <summary>
        /// Reads the count through its own cls_Label, so it reflects stored attachments and not the
        /// window's tree text.
        /// </summary>
        private static int Rows(int labelId)
        {
            using (cls_Label labels = new cls_Label())
            {
                return labels.Label_Documents_Display(labelId.ToString()).Tables[0].Rows.Count;
            }
        }

        [Fact]
        public void Labels_button_attaches_and_the_context_menu_detaches_a_ticked_label()
        {
            MakeFile("a.txt", "a");
            MakeFile("b.txt", "b");
            int id;
            using (cls_Label labels = new cls_Label())
            {
                id = labels.Label_Master_Insert_Tree("Work", 0);
            }
            Open();
            ListFolder();
            // The lambda captures this variable, so reassigning it later makes the same
            // OnModalForm press btnDetach in the next dialog.
            string button = "btnAttach";
            OnModalForm = f =>
            {
                // Ticks the label in the dialog's own tree before pressing the chosen button.
                Find<TreeView>(f, "treeView1").Nodes.Find(id.ToString(), true)[0].Checked = true;
                Find<Button>(f, button).PerformClick();
            };
            Select("a.txt", "b.txt");
            Click("btnAttachLable_Click");
            Assert.Equal(2, Rows(id));
            // Attaching two files updates the node to (2, 2) in the same window.
            Assert.Equal("Work (2, 2)", Get<TreeView>("tv_labels").Nodes.Find(id.ToString(), true)[0].Text);

            button = "btnDetach";
            // Only b is selected for detaching, so a stays attached: 2 rows minus 1 leaves 1.
            Select("b.txt");
            Click("addLabelToolStripMenuItem_Click");
            Assert.Equal(1, Rows(id));
            Assert.Equal("Work (1, 1)", Get<TreeView>("tv_labels").Nodes.Find(id.ToString(), true)[0].Text);
        }

        [Fact]
        public void Copy_to_and_move_to_a_chosen_folder_and_the_label_follows_the_move()
        {
            string a = MakeFile("a.txt", "A");
            string b = MakeFile("b.txt", "B");
            string dest = Directory.CreateDirectory(Path.Combine(TempFolder, "dest")).FullName;
            int id;
            using (cls_Label labels = new cls_Label())
            {
                id = labels.Label_Master_Insert_Tree("Work", 0);
                labels.Attach_Personal_Label(new ArrayList { b + "|1" }, new ArrayList { id.ToString() });
            }
            Open();
            ListFolder();
            // Every dialog in this test is a folder browser, answered with the dest folder.
            OnModalForm = f => PickFolder(f, dest);
            Select("a.txt");
            Click("toolStrip_CopyTo_Click");
            // The copy is awaited by polling for the target file, with WaitFor's ten-second limit;
            // the source must still exist afterwards.
            WaitFor(() => File.Exists(Path.Combine(dest, "a.txt")));
            Assert.True(File.Exists(a));

            Select("b.txt");
            Click("toolStrip_MoveTo_Click");
            string moved = Path.Combine(dest, "b.txt");
            // The move is awaited through the status label reaching its final count, 1 of 1.
            WaitFor(() => Get<Label>("lblFileName").Text == "1 of 1 items moved");
            Assert.Equal("B", File.ReadAllText(moved));
            Assert.False(File.Exists(b));
            Assert.Contains(moved, Listed());
            using (cls_Label labels = new cls_Label())
            {
                // The label attached to b now points at the moved path, so the move updates stored
                // attachments too.
                Assert.Equal(moved, labels.Label_Documents_Display(id.ToString()).Tables[0].Rows[0]["Path"]);
            }
        }

        [Fact]
        public void Comment_on_one_or_several_selected_items()
        {
            string a = MakeFile("a.txt", "a");
            string b = MakeFile("b.txt", "b");
            Open();
            ListFolder();
            // Captured by the dialog lambda, so changing it before the second command gives that
            // dialog the new text.
            string text = "checked";
            OnModalForm = f =>
            {
                // Each comment dialog gets the current text, is saved, then closed.
                Find<TextBox>(f, "txtComments").Text = text;
                Find<Button>(f, "btnSave").PerformClick();
                f.Close();
            };
            Select("a.txt");
            Click("btnComment_Click");
            text = "both";
            Select("a.txt", "b.txt");
            Click("toolStrip_read_Write_Comments_Click");
            using (cls_Label labels = new cls_Label())
            {
                // a receives both comments, and they are checked in the order they were saved.
                Assert.Equal(new[] { "checked", "both" }, labels.Commenct_Dispaly(a).Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r["Comments"].ToString()).ToArray());
                // b was selected only for the second command, so it holds just one comment.
                Assert.Equal("both", labels.Commenct_Dispaly(b).Tables[0].Rows[0]["Comments"]);
            }
        }

        [Fact]
        public void Export_writes_the_listed_items_to_the_chosen_file()
        {
            string a = MakeFile("a.txt", "a");
            string csv = Path.Combine(TempFolder, "list.csv");
            Open();
            // Nothing is listed yet, so export only shows a message box; OnModalForm is set
            // afterwards, for the export dialog.
            Click("btnExport_Click");
            Assert.Contains(Messages, m => m.Contains("First click on get list"));
            ListFolder();
            OnModalForm = f =>
            {
                Find<TextBox>(f, "txtPath").Text = csv;
                Find<Button>(f, "btnExport").PerformClick();
                // Export runs in the background inside the dialog, so the dialog is closed only
                // after its status reports one item.
                WaitFor(() => Find<Label>(f, "lblStatus").Text.StartsWith("1 items exported"));
                f.Close();
            };
            Click("btnExport_Click");
            string[] lines = File.ReadAllLines(csv);
            // A header line plus one row for the single listed file.
            Assert.Equal(2, lines.Length);
            // The row starts with the quoted name and the quoted full path.
            Assert.StartsWith("\"a.txt\",\"" + a + "\"", lines[1]);
        }

        [Fact]
        public void Listing_a_label_sends_its_missing_paths_to_the_path_monitor_to_mend()
        {
            // Neither old.txt nor removed.txt is created, so both attachments point at missing
            // paths; moved is the same name in a subfolder.
            string gone = Path.Combine(Files, "old.txt");
            string moved = MakeFile("new/old.txt", "a");
            string removed = Path.Combine(Files, "removed.txt");
            int id;
            using (cls_Label labels = new cls_Label())
            {
                id = labels.Label_Master_Insert_Tree("Work", 0);
                labels.Attach_Personal_Label(new ArrayList { gone + "|1", removed + "|1" }, new ArrayList { id.ToString() });
            }
            Open();
            OnModalForm = f =>
            {
                ListView paths = Find<ListView>(f, "listView_paths");
                // The dialog's list items are keyed by path, so each missing path is selected by
                // its text.
                paths.Items[gone].Selected = true;
                Find<TextBox>(f, "txtNewPath").Text = moved;
                // Update repoints the selected missing path to txtNewPath; Remove then drops the
                // other one.
                Find<Button>(f, "btnUpdate").PerformClick();
                paths.Items[removed].Selected = true;
                Find<Button>(f, "btnRemove").PerformClick();
                f.Close();
            };
            TreeView tree = Get<TreeView>("tv_labels");
            tree.SelectedNode = tree.Nodes.Find(id.ToString(), true)[0];
            Click("tv_labels_DoubleClick");
            using (cls_Label labels = new cls_Label())
            {
                // Traced: of the two stored paths, gone becomes moved and removed is deleted,
                // leaving only moved.
                Assert.Equal(new[] { moved }, labels.Label_Documents_Display(id.ToString()).Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r["Path"].ToString()).ToArray());
            }
        }
    }
}
