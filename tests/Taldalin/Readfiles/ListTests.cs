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
            TreeNode node = tree.Nodes.Find(id.ToString(), true)[0];
            Point p = tree.PointToScreen(new Point(node.Bounds.X + 2, node.Bounds.Y + 2));
            Call("tv_labels_DragDrop", tree, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { a }), 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move));

            using (cls_Label labels = new cls_Label())
            {
                Assert.Equal(1, labels.Label_Documents_Display(id.ToString()).Tables[0].Rows.Count);
            }
            Assert.Equal("Work (1, 1)", node.Text);
        }

        [Fact]
        public void Bookmark_list_and_remove_bookmarks_and_missing_paths_go_to_the_path_monitor()
        {
            string a = MakeFile("a.txt", "a");
            string b = MakeFile("b.txt", "b");
            Open();
            ListFolder();
            Select("a.txt", "b.txt");
            Click("btnBookmark_Click");
            Assert.Equal("Bookmark(2)", Get<Button>("btnBookmarks").Text);

            File.Delete(b);
            Click("btnBookmarks_Click");
            Assert.Equal(new[] { a }, Listed().ToArray());
            Assert.Equal("Bookmarked", Get<ToolStripLabel>("toolStriplblTitle").Text);
            Assert.Contains(Messages, m => m.StartsWith("Path_monitor"));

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
            Select("a.txt", "b.txt");
            Click("btnBookmark_Click");

            int index = Listed().IndexOf(a);
            Call("listView_files_AfterLabelEdit", Form, new LabelEditEventArgs(index, "renamed"));
            string renamed = Path.Combine(Files, "renamed.txt");
            Assert.True(File.Exists(renamed));
            using (cls_Label labels = new cls_Label())
            {
                Assert.True(labels.IsBookmarksAttached(renamed));
                Assert.False(labels.IsBookmarksAttached(a));
            }

            Answer = "Yes";
            Select("b.txt");
            Click("deleteToolStripMenuItem_Click");
            Assert.False(File.Exists(b));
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
            MakeFile("a.txt", "same text");
            MakeFile("b.txt", "same text");
            MakeFile("c.txt", "other text!");
            Open();
            ListFolder();
            Select("a.txt", "b.txt");
            Click("btnCompareFiles_Click");
            Assert.Contains(Messages, m => m.Contains("Selected files are duplicates"));

            Get<RadioButton>("rdoAllDuplicates").Checked = true;
            Click("btnDuplicateFiles_Click");
            Assert.Equal("2", Get<Label>("lblTotalDuplicationfiles").Text);
            Assert.Equal(new[] { "a.txt", "b.txt" }, Get<ArrayList>("arrlist").Cast<ListViewItem>().Where(i => i.SubItems[8].Text != "G").Select(i => i.Text).OrderBy(n => n).ToArray());

            Call("listView_files_ColumnClick", Form, new ColumnClickEventArgs(0));
            Call("listView_files_ColumnClick", Form, new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "c.txt", "b.txt", "a.txt" }, Get<ArrayList>("arrlist").Cast<ListViewItem>().Select(i => i.Text).ToArray());
            Call("listView_files_ColumnClick", Form, new ColumnClickEventArgs(5));
            Assert.Equal("c.txt", Get<ArrayList>("arrlist").Cast<ListViewItem>().Last().Text);

            Click("iconToolStripMenuItem_Click");
            Assert.Equal(View.LargeIcon, Get<ListView>("listView_files").View);
        }
    }
}
