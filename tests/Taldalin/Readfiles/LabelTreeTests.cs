/*
 * Checks the label tree of the readfiles_2 window. Each test writes labels and attachments through
 * cls_Label before calling Open, so the window starts from stored data. It then runs the form's
 * private handlers by name through Click and Call. Results are read back from private controls via
 * Get, or from storage through a new cls_Label.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using MelriNix.Classes;
using Xunit;

namespace Taldalin.Tests.Readfiles
{
    public class LabelTreeTests : ReadfilesTest
    {
        /// <summary>
        /// Searches tv_labels at every depth for a node whose Name equals the given text; these
        /// tests use label ids as keys. FirstOrDefault yields null when nothing matches, so a
        /// missing node fails at the following .Text access.
        /// </summary>
        private TreeNode Node(string name)
        {
            return Get<TreeView>("tv_labels").Nodes.Find(name, true).FirstOrDefault();
        }

        [Fact]
        public void Load_fills_the_label_tree_with_counts_and_expands_sub_labels()
        {
            // Attachments are written as path, bar, kind; these tests use 1 for a file and 2 for a
            // folder.
            string file = MakeFile("a.txt", "a");
            int work, project;
            using (cls_Label labels = new cls_Label())
            {
                // Parent id 0 makes Work a top-level label; Project is created under Work, and the
                // file is attached to Project alone.
                work = labels.Label_Master_Insert_Tree("Work", 0);
                project = labels.Label_Master_Insert_Tree("Project", work);
                labels.Attach_Personal_Label(new ArrayList { file + "|1" }, new ArrayList { project.ToString() });
            }
            Open();

            // Traced: Work has nothing attached directly but its child holds one file, giving (0,
            // 1); Project holds the file itself, giving (1, 1).
            Assert.Equal("Work (0, 1)", Node(work.ToString()).Text);
            Node(work.ToString()).Expand();
            Assert.Equal("Project (1, 1)", Node(project.ToString()).Text);
            // The button's count is 2, covering both the parent and the child label.
            Assert.Equal("Labels (2)", Get<Button>("btnViewOption").Text);

            // The flat view puts every label at the top level with a single number each, here in
            // name order, Project before Work.
            Click("flatViewToolStripMenuItem_Click");
            Assert.Equal(new[] { "Project (1)", "Work (0)" }, Get<TreeView>("tv_labels").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            Click("treeViewToolStripMenuItem_Click");
            Assert.Equal("Labels", Get<TreeView>("tv_labels").Nodes[0].Text);
        }

        [Fact]
        public void Add_rename_and_delete_a_label_from_the_tree_menu()
        {
            // Adding needs a selected node; selecting the root makes the new label top-level, and
            // it is then found as the root's last child.
            Open();
            TreeView tree = Get<TreeView>("tv_labels");
            tree.SelectedNode = tree.Nodes[0];
            Click("addNewToolStripMenuItem_Click");
            TreeNode added = tree.Nodes[0].LastNode;
            // The edit is finished by calling the after-edit handler directly with the typed text;
            // the database check that follows shows this call is what stores the label.
            Call("tv_labels_AfterLabelEdit", tree, new NodeLabelEditEventArgs(added, "Invoices"));
            using (cls_Label labels = new cls_Label())
            {
                Assert.Equal("Invoices", labels.Label_Master_Display_Without_Count().Tables[0].Rows[0]["Label_Name"]);
            }
            // After saving, the node's Name no longer holds the placeholder it was created with.
            Assert.NotEqual("New node", added.Name);

            tree.SelectedNode = added;
            // Renaming uses the same after-edit handler as adding; the one stored row is updated
            // rather than a second row being added.
            Click("editToolStripMenuItem_Click");
            Call("tv_labels_AfterLabelEdit", tree, new NodeLabelEditEventArgs(added, "Bills"));
            using (cls_Label labels = new cls_Label())
            {
                Assert.Equal("Bills", labels.Label_Master_Display_Without_Count().Tables[0].Rows[0]["Label_Name"]);
            }

            // The base class presses the button named by Answer, so the delete confirmation is
            // answered Yes.
            Answer = "Yes";
            tree.SelectedNode = added;
            Click("deleteToolStripMenuItem1_Click");
            using (cls_Label labels = new cls_Label())
            {
                Assert.Equal(0, labels.Label_Master_Display_Without_Count().Tables[0].Rows.Count);
            }
            Assert.Equal("Labels (0)", Get<Button>("btnViewOption").Text);
        }

        [Fact]
        public void Double_click_on_a_label_lists_its_files_and_folders()
        {
            string file = MakeFile("report.txt", "r");
            string folder = System.IO.Path.Combine(Files, "photos");
            System.IO.Directory.CreateDirectory(folder);
            int id;
            using (cls_Label labels = new cls_Label())
            {
                id = labels.Label_Master_Insert_Tree("Tax", 0);
                // Three entries: an existing file, an existing folder, and a path that was never
                // created.
                labels.Attach_Personal_Label(new ArrayList { file + "|1", folder + "|2", System.IO.Path.Combine(Files, "gone.txt") + "|1" }, new ArrayList { id.ToString() });
            }
            Open();
            Get<TreeView>("tv_labels").SelectedNode = Node(id.ToString());
            Click("tv_labels_DoubleClick");

            // Both sides are sorted, so the listing order does not matter; the never-created path
            // is absent.
            Assert.Equal(new[] { file, folder }.OrderBy(p => p), Listed().OrderBy(p => p));
            // The missing path makes a window of type Path_monitor open; with no OnModalForm set,
            // the base class only records its text and closes it.
            Assert.Contains(Messages, m => m.StartsWith("Path_monitor"));
            Assert.Equal("Tax", Get<ToolStripLabel>("toolStriplblTitle").Text);
        }
    }
}
