/*
 * Drives the lable_add dialog, which attaches ticked labels to, or detaches them from, items given
 * as "path|type" strings. Open creates a two-level label tree (Work with its child Project), fills
 * the dialog's inputs and shows it. Each test ticks treeView1 nodes found by label id, clicks a
 * button, and counts the stored rows through Label_Documents_Display. When a caller TreeView is
 * passed, the form type is 1 and the test expects the dialog to rewrite the counts in that tree's
 * node texts.
 */
using System.Collections;
using System.Windows.Forms;
using MelriNix.Classes;
using Xunit;

namespace Taldalin.Tests.Dialogs
{
    public class LabelAddTests : DialogTest
    {
        /// <summary>
        /// Label ids set by Open; they also serve as node keys in both trees.
        /// </summary>
        private int work;
        private int project;

        private lable_add Open(ArrayList items, TreeView callerTree)
        {
            using (cls_Label labels = new cls_Label())
            {
                // Parent id 0 makes Work top-level; Project is inserted under the id just
                // returned.
                work = labels.Label_Master_Insert("Work", 0);
                project = labels.Label_Master_Insert("Project", work);
            }
            lable_add frm = new lable_add();
            frm.arrAttachmentFiles = items;
            frm.tv_Labels = callerTree;
            // Form type follows whether a caller tree is given: 0 without one, 1 with one.
            frm.intFormType = callerTree == null ? 0 : 1;
            frm.Show();
            return frm;
        }

        /// <summary>
        /// Counts only the items attached to that label itself, which is why Work reads 0 after
        /// Project gets three.
        /// </summary>
        private static int Rows(int labelId)
        {
            using (cls_Label labels = new cls_Label())
            {
                return labels.Label_Documents_Display(labelId.ToString()).Tables[0].Rows.Count;
            }
        }

        [Fact]
        public void Attach_ticked_label_to_every_item_and_refresh_the_callers_tree()
        {
            string file = NewFile("docs/a.txt");
            // One file, its folder, and a mail that carries its two folder ids after further bars.
            ArrayList items = new ArrayList { file + "|1", System.IO.Path.GetDirectoryName(file) + "|2", "MAILID|3|FOLDERID|STOREID" };
            TreeView caller = new TreeView();
            lable_add frm = Open(items, caller);
            // The caller tree is filled after Open with the same keys and "Name (x, y)" texts, so
            // the dialog has nodes to update.
            caller.Nodes.Add(work.ToString(), "Work (0, 0)").Nodes.Add(project.ToString(), "Project (0, 0)");

            TreeNode[] nodes = Find<TreeView>(frm, "treeView1").Nodes.Find(project.ToString(), true);
            nodes[0].Checked = true;
            Find<Button>(frm, "btnAttach").PerformClick();

            Assert.Equal(3, Rows(project));
            Assert.Equal(0, Rows(work));
            // Both Project numbers become 3; Work keeps 0 first and gets 3 second, so the second
            // number adds in the items of child labels.
            Assert.Equal("Project (3, 3)", caller.Nodes[0].Nodes[0].Text);
            Assert.Equal("Work (0, 3)", caller.Nodes[0].Text);
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Empty(Messages);
        }

        [Fact]
        public void Detach_ticked_label()
        {
            string file = NewFile("b.txt");
            ArrayList items = new ArrayList { file + "|1" };
            lable_add frm = Open(items, null);
            using (cls_Label labels = new cls_Label())
            {
                // Both labels are attached outside the dialog first, so the detach has rows to
                // remove.
                labels.Attach_Personal_Label(items, new ArrayList { work.ToString(), project.ToString() });
            }

            Find<TreeView>(frm, "treeView1").Nodes.Find(work.ToString(), true)[0].Checked = true;
            // Only the ticked Work loses its row; the unticked Project keeps one.
            Find<Button>(frm, "btnDetach").PerformClick();

            Assert.Equal(0, Rows(work));
            Assert.Equal(1, Rows(project));
        }

        [Fact]
        public void Refuses_no_label_no_item_and_a_label_already_attached()
        {
            string file = NewFile("c.txt");
            lable_add frm = Open(new ArrayList { file + "|1" }, null);
            // Nothing is ticked yet, so the first click is refused.
            Find<Button>(frm, "btnAttach").PerformClick();
            Assert.Equal(new[] { "Please select at least one label" }, Messages);

            Find<TreeView>(frm, "treeView1").Nodes.Find(work.ToString(), true)[0].Checked = true;
            using (cls_Label labels = new cls_Label())
            {
                // Attaching Work directly first makes the dialog's attach a duplicate.
                labels.Attach_Personal_Label(new ArrayList { file + "|1" }, new ArrayList { work.ToString() });
            }
            Find<Button>(frm, "btnAttach").PerformClick();
            Assert.Equal("Label already attached", Messages[1]);
            // A refused attach leaves the dialog open.
            Assert.True(frm.Visible);
            frm.Close();

            // A dialog with no items gets its own refusal; Messages keeps growing through the
            // test, hence the indexes 1 and 2.
            lable_add empty = new lable_add();
            empty.Show();
            Find<Button>(empty, "btnAttach").PerformClick();
            Assert.Equal("Please select at least one file, folder or email", Messages[2]);
            empty.Close();
        }
    }
}
