/*
 * Tests the Label_Quick_Search screen by calling its non-public handlers through reflection and
 * reading its private fields, on a temporary database. The constructor updates the database
 * structure, creates a.txt and b.txt with equal text and the folder c, and labels them. It then
 * starts a timer that answers message boxes with answer and hands each other modal form once to
 * onModalForm, and shows the form. After a handler starts a BackgroundWorker, Wait pumps messages
 * until that worker is idle, so assertions see the shown results. Results are read from the
 * arrlist field, whose items carry the path in subitem 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MelriNix.Classes;
using MelriNix.Classes.dbLayer;
using Xunit;

namespace Taldalin.Tests.Taldalin.QuickSearch
{
    /// <summary>
    /// The "Quick search" screen, driven through its own handlers on a temporary database with
    /// labels "Work" and "Tax": a.txt carries both, b.txt only Work, the folder "c" only Tax.
    /// </summary>
    public class QuickSearchTests : TempDatabaseTest
    {
        /// <summary>
        /// Shown at the end of the constructor; closed and disposed in Dispose.
        /// </summary>
        private readonly Label_Quick_Search form;
        private readonly string fileA, fileB, folderC;
        private readonly int work, tax;
        /// <summary>
        /// Texts of the message boxes answered so far, oldest first.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// The reply every message box gets; tests set Yes before a handler that asks for
        /// confirmation.
        /// </summary>
        private DialogResult answer = DialogResult.OK;
        private readonly Timer closer = new Timer();
        /// <summary>Drives each other modal window (a dialog the form opens) once.</summary>
        private Action<Form> onModalForm;
        /// <summary>
        /// Forms already handed to onModalForm, so each dialog is driven once even though the timer
        /// keeps ticking while it is open.
        /// </summary>
        private readonly List<Form> driven = new List<Form>();

        public QuickSearchTests()
        {
            // The start brings the database's structure up to date before any screen opens.
            new global::Taldalin.Product_validation.Classes.Database_Table_Updation_dalOrg().CheckAndUpdate_Database_Structure();
            // a.txt and b.txt get the same content, so the duplicate checks treat them as equal.
            fileA = Path.Combine(TempFolder, "a.txt");
            fileB = Path.Combine(TempFolder, "b.txt");
            folderC = Path.Combine(TempFolder, "c");
            File.WriteAllText(fileA, "same text");
            File.WriteAllText(fileB, "same text");
            Directory.CreateDirectory(folderC);
            using (cls_Label labels = new cls_Label())
            {
                work = labels.Label_Master_Insert("Work", 0);
                tax = labels.Label_Master_Insert("Tax", 0);
                // Entries are "path|type", with 1 for files and 2 for folders: Work goes on a and
                // b, and Tax on a and c.
                labels.Attach_Personal_Label(new ArrayList { fileA + "|1", fileB + "|1" }, new ArrayList { work.ToString() });
                labels.Attach_Personal_Label(new ArrayList { fileA + "|1", folderC + "|2" }, new ArrayList { tax.ToString() });
            }
            // Every message box (a modal MessageBoxForm) is read and answered.
            closer.Interval = 50;
            closer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.Modal && f.GetType().Name == "MessageBoxForm")
                    {
                        // The box's text is read from a private field, with the window title used
                        // when that field is absent.
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                        // Setting DialogResult ends the box's modal loop, and the handler that
                        // showed it continues with this reply.
                        f.DialogResult = answer;
                    }
                    else if (f.Modal && f.Visible && onModalForm != null && !driven.Contains(f))
                    {
                        driven.Add(f);
                        // Runs inside the tick, on the UI thread, while the dialog's modal loop is
                        // active; the callback must click and close so that the calling handler
                        // can resume.
                        onModalForm(f);
                    }
                }
            };
            closer.Start();
            form = new Label_Quick_Search();
            form.Show();
            // Lets the messages queued by Show run before a test touches the controls.
            Application.DoEvents();
        }

        public override void Dispose()
        {
            // The timer is stopped first, so no tick runs against a closing form.
            closer.Stop();
            form.Close();
            form.Dispose();
            base.Dispose();
        }

        private T Get<T>(string name)
        {
            // Only non-public instance fields of Label_Quick_Search are searched; the field's type
            // must fit T or the cast throws.
            return (T)typeof(Label_Quick_Search).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private void Call(string handler, params object[] args)
        {
            MethodInfo m = typeof(Label_Quick_Search).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            // With no arguments, a handler gets the form as sender and EventArgs.Empty, which
            // suits click handlers; handlers that read their event args are called with explicit
            // ones.
            m.Invoke(form, args.Length == 0 ? new object[] { form, EventArgs.Empty } : args);
            Application.DoEvents();
        }

        /// <summary>Clicks a button that starts a worker and waits until its results are shown.</summary>
        private void Run(string handler, string worker)
        {
            Call(handler);
            Wait(worker);
        }

        private void Wait(string worker)
        {
            BackgroundWorker bw = Get<BackgroundWorker>(worker);
            DateTime until = DateTime.Now.AddSeconds(30);
            // Pumps messages while the worker runs, for at most 30 seconds, because its completion
            // is delivered through the message loop.
            while (bw.IsBusy && DateTime.Now < until)
            {
                Application.DoEvents();
            }
            // Extra passes let work queued by the completed handler, such as list updates, finish
            // before the test reads results.
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
            }
        }

        private List<string> Listed()
        {
            // Paths of the current results, sorted, so assertions do not depend on the list's own
            // order.
            return Get<ArrayList>("arrlist").Cast<ListViewItem>().Select(i => i.SubItems[1].Text).OrderBy(p => p).ToList();
        }

        /// <summary>
        /// Selects rows by path, using positions in arrlist as ListView indices; this relies on the
        /// list showing arrlist's items in the same order.
        /// </summary>
        private void Select(params string[] paths)
        {
            ListView list = Get<ListView>("listView_files");
            ArrayList rows = Get<ArrayList>("arrlist");
            // Earlier selections are cleared, so only the given paths end up selected.
            list.SelectedIndices.Clear();
            for (int i = 0; i < rows.Count; i++)
            {
                if (paths.Contains(((ListViewItem)rows[i]).SubItems[1].Text))
                {
                    list.SelectedIndices.Add(i);
                }
            }
            Application.DoEvents();
        }

        [Fact]
        public void Quick_search_lists_what_carries_all_or_any_of_the_typed_labels_and_refuses_none()
        {
            // Lower-case "work" is still expected to match Work, and the empty middle box is
            // ignored.
            Get<TextBox>("txtLabel1").Text = "work";
            Get<TextBox>("txtLabel3").Text = "Tax";
            Get<RadioButton>("rdoLabelSearchCondition_AND").Checked = true;
            // With AND only a.txt, the one item carrying both labels, is listed, and lblFileName
            // shows 1.
            Run("btnSearchByLabel_Click", "backgroundWorker1");
            Assert.Equal(new[] { fileA }, Listed());
            Assert.Equal("1", Get<Label>("lblFileName").Text);

            // Enter in a label box searches too.
            Get<RadioButton>("rdoLabelSearchCondition_OR").Checked = true;
            // The KeyUp handler is called with its own sender and Enter key args, since it reads
            // the key.
            Call("txtLabel3_KeyUp", Get<TextBox>("txtLabel3"), new KeyEventArgs(Keys.Enter));
            Wait("backgroundWorker1");
            // With OR, every item with either label is listed: a, b and c.
            Assert.Equal(new[] { fileA, fileB, folderC }.OrderBy(p => p).ToList(), Listed());

            Get<TextBox>("txtLabel1").Text = " ";
            Get<TextBox>("txtLabel3").Text = "";
            // Blank boxes are refused before any worker starts, so there is no Wait and the three
            // earlier results stay.
            Call("btnSearchByLabel_Click");
            Assert.Contains("Please enter at least one label name", messages);
            Assert.Equal(3, Listed().Count);
        }

        [Fact]
        public void Label_tree_shows_the_labels_lists_a_label_and_attaches_dropped_files()
        {
            TreeView tree = Get<TreeView>("tv_labels");
            // The button text carries the number of labels, here the two made in the constructor.
            Assert.Equal("Labels(2)", Get<Button>("btnViewOption").Text);
            // Labels hang under the root node keyed "0", each keyed by its id, and are expected in
            // the order Tax, Work.
            Assert.Equal(new[] { "Tax", "Work" }, tree.Nodes["0"].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

            tree.SelectedNode = tree.Nodes["0"].Nodes[work.ToString()];
            // Double-clicking the selected node lists the items carrying that label.
            Run("tv_labels_DoubleClick", "backgroundWorker_labels");
            Assert.Equal(new[] { fileA, fileB }, Listed());

            // Dropping b.txt on "Tax" attaches Tax to it.
            TreeNode taxNode = tree.Nodes["0"].Nodes[tax.ToString()];
            // A point two pixels inside the Tax node, converted to screen coordinates as
            // DragEventArgs carries them, so the drop lands on Tax.
            System.Drawing.Point p = tree.PointToScreen(new System.Drawing.Point(taxNode.Bounds.X + 2, taxNode.Bounds.Y + 2));
            // A file drop of b.txt; afterwards Tax carries a, c and b, and its node text starts
            // with 3.
            Call("tv_labels_DragDrop", tree, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { fileB }), 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move));
            using (cls_Label labels = new cls_Label())
            {
                Assert.Equal(3, labels.Label_Documents_Display(tax.ToString()).Tables[0].Rows.Count);
            }
            Assert.StartsWith("Tax (3", taxNode.Text);

            // "Show attached count" writes the counts on the labels.
            Call("showTotalDocumentCountToolStripMenuItem_Click");
            // The count runs on its own worker, waited on here; Work then shows 2 for both
            // numbers, since it has no child labels.
            BackgroundWorker counter = Get<BackgroundWorker>("backgroundworker_ChildCount");
            while (counter.IsBusy)
            {
                Application.DoEvents();
            }
            Application.DoEvents();
            Assert.Equal("Work (2, 2)", tree.Nodes["0"].Nodes[work.ToString()].Text);
        }

        [Fact]
        public void Label_tree_adds_renames_and_deletes_labels()
        {
            TreeView tree = Get<TreeView>("tv_labels");
            // Selecting the root makes the new label top-level.
            tree.SelectedNode = tree.Nodes["0"];
            Call("addNewToolStripMenuItem_Click");
            // The new node is keyed "New node" until its edit is committed.
            TreeNode added = tree.Nodes["0"].Nodes["New node"];
            // Committing the edit as Home stores the label and raises the count to 3.
            Call("tv_labels_AfterLabelEdit", tree, new NodeLabelEditEventArgs(added, "Home"));
            Assert.Equal("Labels(3)", Get<Button>("btnViewOption").Text);

            tree.SelectedNode = added;
            // A second edit on the same node, after which House is expected among the stored
            // names.
            Call("tv_labels_AfterLabelEdit", tree, new NodeLabelEditEventArgs(added, "House"));
            using (cls_Label labels = new cls_Label())
            {
                Assert.Contains("House", labels.Label_Master_Display().Tables[0].Rows.Cast<DataRow>().Select(r => r["Label_Name"].ToString()));
            }

            // Yes answers the delete confirmation.
            answer = DialogResult.Yes;
            tree.SelectedNode = tree.Nodes["0"].Nodes[work.ToString()];
            Call("deleteToolStripMenuItem1_Click");
            // Deleting Work takes the count back to 2 and removes its node.
            Assert.Equal("Labels(2)", Get<Button>("btnViewOption").Text);
            Assert.Null(tree.Nodes["0"].Nodes[work.ToString()]);
        }

        [Fact]
        public void Bookmarks_recently_tagged_and_summarised_documents_are_listed()
        {
            using (cls_Label labels = new cls_Label())
            {
                // Only b.txt is bookmarked, so the bookmark list holds just that item.
                labels.Attach_Bookmarks(new ArrayList { fileB + "|1" });
            }
            Run("btnBookmarks_Click", "backgroundWorker_bookmarks");
            Assert.Equal(new[] { fileB }, Listed());

            // Recently tagged items include all three items labelled in the constructor.
            Run("buttonlatestlabel_Click", "backgroundworker_latestlabel");
            Assert.Equal(new[] { fileA, fileB, folderC }.OrderBy(p => p).ToList(), Listed());

            // "AI Summary" on a.txt stores its summary, and "Document summaries" lists it.
            Select(fileA);
            // The summary is made for the selected a.txt and shown in rtb_FileDetails, with no
            // worker to wait on.
            Call("btnAISummary_Click");
            Assert.StartsWith("AI summary of a.txt", Get<RichTextBox>("rtb_FileDetails").Text);
            // Document summaries then lists only a.txt, the one item summarised.
            Run("btnDocument_summaries_Latest_Click", "backgroundWorker_Document_summaries");
            Assert.Equal(new[] { fileA }, Listed());
        }

        [Fact]
        public void Result_list_renames_bookmarks_compares_sorts_and_deletes()
        {
            Get<TextBox>("txtLabel1").Text = "Work";
            Get<TextBox>("txtLabel2").Text = "Tax";
            Get<RadioButton>("rdoLabelSearchCondition_OR").Checked = true;
            Run("btnSearchByLabel_Click", "backgroundWorker1");

            Select(fileA, fileB);
            // a and b hold the same text, so the comparison reports them as duplicates in a
            // message box.
            Call("btnCompareFiles_Click");
            Assert.StartsWith("Selected files are duplicates", messages.Last());

            // Bookmarks both selected items, and the button text shows the new count.
            Call("btnBookmark_Click");
            Assert.Equal("Bookmark(2)", Get<Button>("btnBookmarks").Text);
            answer = DialogResult.Yes;
            Select(fileA);
            // Yes confirms removing the bookmark from a.txt, which leaves one.
            Call("RemoveBookmarktoolStripMenuItem_Click");
            Assert.Equal("Bookmark(1)", Get<Button>("btnBookmarks").Text);

            // Rename the folder c to e: on disk, in the list and in its label.
            int row = Get<ArrayList>("arrlist").Cast<ListViewItem>().ToList().FindIndex(i => i.SubItems[1].Text == folderC);
            // Renaming to e is expected to take effect on disk, in the result list and in Tax's
            // stored path.
            Call("listView_files_AfterLabelEdit", form, new LabelEditEventArgs(row, "e"));
            string folderE = Path.Combine(TempFolder, "e");
            Assert.True(Directory.Exists(folderE));
            Assert.Equal(new[] { fileA, fileB, folderE }, Listed());
            using (cls_Label labels = new cls_Label())
            {
                Assert.Contains(folderE, labels.Label_Documents_Display(tax.ToString()).Tables[0].Rows.Cast<DataRow>().Select(r => r["Path"].ToString()));
            }

            // After two clicks on column 0, the renamed folder e is expected first.
            Call("listView_files_ColumnClick", form, new ColumnClickEventArgs(0));
            Call("listView_files_ColumnClick", form, new ColumnClickEventArgs(0));
            Assert.Equal("e", Get<ArrayList>("arrlist").Cast<ListViewItem>().First().Text);

            Select(fileB);
            // Deleting b.txt removes the file, its row and its Work attachment, leaving Work on
            // a.txt alone.
            Call("deleteToolStripMenuItem_Click");
            Assert.False(File.Exists(fileB));
            Assert.Equal(new[] { fileA, folderE }, Listed());
            using (cls_Label labels = new cls_Label())
            {
                Assert.Equal(1, labels.Label_Documents_Display(work.ToString()).Tables[0].Rows.Count);
            }
        }

        [Fact]
        public void Find_duplicates_marks_the_files_with_the_same_content()
        {
            // c.txt, beside folder c, has different text; it is labelled Work so the search lists
            // it, but it has no duplicate.
            File.WriteAllText(folderC + ".txt", "other text");
            using (cls_Label labels = new cls_Label())
            {
                labels.Attach_Personal_Label(new ArrayList { folderC + ".txt|1" }, new ArrayList { work.ToString() });
            }
            Get<TextBox>("txtLabel1").Text = "Work";
            Run("btnSearchByLabel_Click", "backgroundWorker1");
            Get<RadioButton>("rdoAllDuplicates").Checked = true;
            Run("btnDuplicateFiles_Click", "backgroundWorker_duplicate");
            // Two duplicate files, a and b; they share one subitem 8 value, while c.txt keeps "G".
            Assert.Equal("2", Get<Label>("lblTotalDuplicationfiles").Text);
            List<ListViewItem> rows = Get<ArrayList>("arrlist").Cast<ListViewItem>().ToList();
            Assert.Equal(rows.Single(i => i.SubItems[1].Text == fileA).SubItems[8].Text, rows.Single(i => i.SubItems[1].Text == fileB).SubItems[8].Text);
            Assert.Equal("G", rows.Single(i => i.SubItems[1].Text == folderC + ".txt").SubItems[8].Text);
        }

        [Fact]
        public void Zip_then_unzip_the_selected_item_beside_it()
        {
            // The folder gets a file, so the zip has content to restore.
            File.WriteAllText(Path.Combine(folderC, "n.txt"), "note");
            Search("Tax");
            Select(folderC);
            // Zipping c is expected to write c.zip beside it; the note is then deleted, so only
            // the unzip can bring it back.
            Call("zIPUnzipToolStripMenuItem_Click");
            string zip = folderC + ".zip";
            File.Delete(Path.Combine(folderC, "n.txt"));
            using (cls_Label labels = new cls_Label())
            {
                // The zip is labelled Tax, so a Tax search lists it for selection.
                labels.Attach_Personal_Label(new ArrayList { zip + "|1" }, new ArrayList { tax.ToString() });
            }
            Search("Tax");
            Select(zip);
            Call("zIPUnzipToolStripMenuItem_Click");
            // Unzipping c.zip extracts into folder c and reports that folder.
            Assert.Equal("Unzipped to " + folderC, messages.Last());
            Assert.Equal("note", File.ReadAllText(Path.Combine(folderC, "n.txt")));
        }

        private static T Find<T>(Form f, string name) where T : Control
        {
            // Reuses the control lookup from the Readfiles tests.
            return Readfiles.ReadfilesTest.Find<T>(f, name);
        }

        private void Search(string label)
        {
            Get<TextBox>("txtLabel1").Text = label;
            Run("btnSearchByLabel_Click", "backgroundWorker1");
        }

        [Fact]
        public void Labels_button_attaches_and_the_context_menu_detaches_a_ticked_label()
        {
            Search("Work");
            string button = "btnAttach";
            // The lambda reads button when a dialog opens, so the same callback attaches now and
            // detaches after button changes.
            onModalForm = f =>
            {
                Find<TreeView>(f, "treeView1").Nodes.Find(tax.ToString(), true)[0].Checked = true;
                Find<Button>(f, button).PerformClick();
            };
            Select(fileB);
            Call("btnAttachLable_Click");
            using (cls_Label labels = new cls_Label())
            {
                // Attaching Tax to b brings Tax to three items and updates the count in the tree's
                // node text.
                Assert.Equal(3, labels.Label_Documents_Display(tax.ToString()).Tables[0].Rows.Count);
            }
            Assert.StartsWith("Tax (3", Get<TreeView>("tv_labels").Nodes.Find(tax.ToString(), true)[0].Text);

            button = "btnDetach";
            Select(fileA, fileB);
            // The context menu opens the same dialog; with btnDetach, Tax leaves a and b and only
            // folder c keeps it.
            Call("addLabelToolStripMenuItem_Click");
            using (cls_Label labels = new cls_Label())
            {
                Assert.Equal(new[] { folderC }, labels.Label_Documents_Display(tax.ToString()).Tables[0].Rows.Cast<DataRow>().Select(r => r["Path"].ToString()).ToArray());
            }
        }

        [Fact]
        public void Copy_to_and_move_to_a_chosen_folder_and_the_labels_follow_the_move()
        {
            string dest = Directory.CreateDirectory(Path.Combine(TempFolder, "dest")).FullName;
            Search("Work");
            // The folder dialog opened by both copy and move is answered with dest.
            onModalForm = f => Readfiles.ReadfilesTest.PickFolder(f, dest);
            Select(fileB);
            Call("toolStrip_CopyTo_Click");
            // Copy completes later, so the test waits for the copied file, and the source is
            // expected to stay.
            Readfiles.ReadfilesTest.WaitFor(() => File.Exists(Path.Combine(dest, "b.txt")));
            Assert.True(File.Exists(fileB));

            Select(fileA);
            Call("toolStrip_MoveTo_Click");
            string moved = Path.Combine(dest, "a.txt");
            // Waits for the status text; the moved file then replaces a.txt in the list and in
            // Tax's stored paths.
            Readfiles.ReadfilesTest.WaitFor(() => Get<Label>("lblFileName").Text == "1 of 1 items moved");
            Assert.True(File.Exists(moved) && !File.Exists(fileA));
            Assert.Equal(new[] { fileB, moved }, Listed());
            using (cls_Label labels = new cls_Label())
            {
                Assert.Contains(moved, labels.Label_Documents_Display(tax.ToString()).Tables[0].Rows.Cast<DataRow>().Select(r => r["Path"].ToString()));
            }
        }

        [Fact]
        public void Comment_on_one_or_several_selected_items()
        {
            Search("Tax");
            string text = "one";
            // text is read each time a dialog opens, so changing it between calls gives each
            // dialog its own comment.
            onModalForm = f =>
            {
                Find<TextBox>(f, "txtComments").Text = text;
                Find<Button>(f, "btnSave").PerformClick();
                f.Close();
            };
            Select(folderC);
            Call("btnComment_Click");
            text = "two";
            Select(fileA, folderC);
            // The second comment goes to a and c together, so c has two comments in save order and
            // a has one.
            Call("toolStrip_read_Write_Comments_Click");
            using (cls_Label labels = new cls_Label())
            {
                Assert.Equal(new[] { "one", "two" }, labels.Commenct_Dispaly(folderC).Tables[0].Rows.Cast<DataRow>().Select(r => r["Comments"].ToString()).ToArray());
                // Folder c's comment carries type 2.
                Assert.Equal(2L, labels.Commenct_Dispaly(folderC).Tables[0].Rows[0]["Doc_Type_ID"]);
                Assert.Equal("two", labels.Commenct_Dispaly(fileA).Tables[0].Rows[0]["Comments"]);
            }
        }

        [Fact]
        public void Export_writes_the_listed_items_to_the_chosen_file()
        {
            string csv = Path.Combine(TempFolder, "list.txt");
            // Before any search the export is refused with a message.
            Call("btnExport_Click");
            Assert.Contains("First click on get list", messages);
            Search("Work");
            onModalForm = f =>
            {
                // The export dialog gets the target path and is waited on until its status reports
                // two items.
                Find<TextBox>(f, "txtPath").Text = csv;
                Find<Button>(f, "btnExport").PerformClick();
                Readfiles.ReadfilesTest.WaitFor(() => Find<Label>(f, "lblStatus").Text.StartsWith("2 items exported"));
                f.Close();
            };
            Call("btnExport_Click");
            string[] lines = File.ReadAllLines(csv);
            // A first line plus one line per item, three in all; field 1 of each tab-separated
            // item line is the path.
            Assert.Equal(3, lines.Length);
            Assert.Equal(new[] { fileA, fileB }, lines.Skip(1).Select(l => l.Split('\t')[1]).OrderBy(p => p).ToArray());
        }

        [Fact]
        public void Missing_labelled_paths_go_to_the_path_monitor_to_mend()
        {
            string moved = Path.Combine(TempFolder, "moved.txt");
            // b.txt moves and folder c is deleted, so two labelled paths no longer exist.
            File.Move(fileB, moved);
            Directory.Delete(folderC);
            // The path monitor lists both missing paths keyed by path; b's entry is pointed at
            // moved.txt and c's is removed.
            onModalForm = f =>
            {
                ListView paths = Find<ListView>(f, "listView_paths");
                Assert.Equal(2, paths.Items.Count);
                paths.Items[fileB].Selected = true;
                Find<TextBox>(f, "txtNewPath").Text = moved;
                Find<Button>(f, "btnUpdate").PerformClick();
                paths.Items[folderC].Selected = true;
                Find<Button>(f, "btnRemove").PerformClick();
                f.Close();
            };
            Get<RadioButton>("rdoLabelSearchCondition_OR").Checked = true;
            Get<TextBox>("txtLabel2").Text = "Tax";
            // Searching Work or Tax opens the monitor; afterwards only a.txt is listed, Work's
            // stored paths are a.txt and moved.txt, and Tax keeps only a.txt.
            Search("Work");
            Assert.Equal(new[] { fileA }, Listed());
            using (cls_Label labels = new cls_Label())
            {
                Assert.Equal(new[] { fileA, moved }, labels.Label_Documents_Display(work.ToString()).Tables[0].Rows.Cast<DataRow>().Select(r => r["Path"].ToString()).OrderBy(p => p).ToArray());
                Assert.Equal(new[] { fileA }, labels.Label_Documents_Display(tax.ToString()).Tables[0].Rows.Cast<DataRow>().Select(r => r["Path"].ToString()).ToArray());
            }
        }
    }
}
