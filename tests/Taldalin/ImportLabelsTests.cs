/*
 * Drives the Restore_Labels screen as a user would. The constructor seeds two root labels, opens
 * the screen as an MDI child through the main window's menu and keeps its two trees: treeView1
 * with the database labels and treeView2 with labels read from an XML file. Tests tick, drag, edit
 * and paste nodes, calling the screen's private handlers through FormDriver and waiting until a
 * button is enabled again. They then compare FormDriver.Label_Paths with the expected slash-joined
 * label paths, listed in alphabetical order. FormDriver.Messages collects the messages shown, and
 * driver.Answer sets the reply to a confirmation.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelriNix.Classes.dbLayer;
using Xunit;

namespace Taldalin.Tests.Taldalin
{
    /// <summary>
    /// "Import labels" opened from the main window's menu, on a temporary database and XML file.
    /// </summary>
    public class ImportLabelsTests : TempDatabaseTest
    {
        /// <summary>
        /// Four labels in the layout the screen reads: Label_ID numbers each label and P_Label_ID
        /// names its parent, 0 for a root, so Projects and Invoices sit under Work and Home stands
        /// alone.
        /// </summary>
        private const string Xml = "<NewDataSet>"
            + "<Table><Label_ID>1</Label_ID><Label_Name>Work</Label_Name><P_Label_ID>0</P_Label_ID></Table>"
            + "<Table><Label_ID>2</Label_ID><Label_Name>Projects</Label_Name><P_Label_ID>1</P_Label_ID></Table>"
            + "<Table><Label_ID>3</Label_ID><Label_Name>Invoices</Label_Name><P_Label_ID>1</P_Label_ID></Table>"
            + "<Table><Label_ID>4</Label_ID><Label_Name>Home</Label_Name><P_Label_ID>0</P_Label_ID></Table>"
            + "</NewDataSet>";

        private readonly FormDriver driver = new FormDriver();
        private readonly Restore_Labels screen;
        private readonly TreeView dbTree;
        private readonly TreeView xmlTree;

        public ImportLabelsTests()
        {
            // Two root labels, parent 0, are stored before the screen opens so its database tree
            // shows them; the tests find them by name.
            using (Label_dbl labels = new Label_dbl())
            {
                labels.Label_Master_Insert("Archive", 0);
                labels.Label_Master_Insert("Notes", 0);
            }
            frmMain main = new frmMain(100);
            main.Show();
            // Every top-level menu is searched for the item by its text, so the item may sit under
            // any of them.
            foreach (ToolStripMenuItem menu in main.MainMenuStrip.Items)
            {
                foreach (ToolStripItem item in menu.DropDownItems)
                {
                    if (item.Text == "Import labels")
                    {
                        item.PerformClick();
                    }
                }
            }
            // The wait ends as soon as an MDI child is active or when the 3000 limit runs out, and
            // the cast below expects the screen to have come up.
            FormDriver.Pump(() => main.ActiveMdiChild != null, 3000);
            screen = (Restore_Labels)main.ActiveMdiChild;
            // Private fields are reached by name: treeView1 holds the database labels and
            // treeView2 the labels loaded from XML.
            dbTree = FormDriver.Field<TreeView>(screen, "treeView1");
            xmlTree = FormDriver.Field<TreeView>(screen, "treeView2");
        }

        public override void Dispose()
        {
            driver.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// Writes the XML to the test folder, puts its path in the screen's text box and clicks
        /// btnAdd, then pumps messages until the button is enabled again and the XML tree has a
        /// node.
        /// </summary>
        private void Load_Xml()
        {
            string path = Path.Combine(TempFolder, "labels.xml");
            File.WriteAllText(path, Xml);
            FormDriver.Field<TextBox>(screen, "txtfilepath").Text = path;
            Button btnAdd = FormDriver.Field<Button>(screen, "btnAdd");
            btnAdd.PerformClick();
            FormDriver.Pump(() => btnAdd.Enabled && xmlTree.Nodes.Count > 0);
        }

        private void Wait_Transfer()
        {
            Button btntransfer = FormDriver.Field<Button>(screen, "btntransfer");
            // This Pump's condition is never true, so it just keeps messages flowing for its whole
            // 200 limit before the next Pump waits for btntransfer to be enabled again.
            FormDriver.Pump(() => false, 200);
            FormDriver.Pump(() => btntransfer.Enabled);
        }

        /// <summary>
        /// Clicks a context menu item found by its field name, then DoEvents handles messages the
        /// click posted before the test checks the result.
        /// </summary>
        private void Menu(string name)
        {
            FormDriver.Field<ToolStripMenuItem>(screen, name).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void Loads_the_labels_of_an_XML_file()
        {
            Load_Xml();
            // The XML tree has one top node whose text carries the number of labels in the file,
            // four here.
            Assert.Equal(new[] { "Labels(4)" }, new[] { xmlTree.Nodes[0].Text });
            Assert.StartsWith("Work", FormDriver.Find(xmlTree, "Work").Text);
            Assert.StartsWith("Home", FormDriver.Find(xmlTree, "Home").Text);
            Assert.Empty(driver.Messages);
        }

        [Fact]
        public void Transfers_the_ticked_labels_under_the_selected_label()
        {
            Load_Xml();
            TreeNode work = FormDriver.Find(xmlTree, "Work");
            work.Checked = true;
            // Setting Checked from code raises AfterCheck with an Unknown action, so the handler
            // is called with ByMouse as a user's tick would send it.
            FormDriver.Call(screen, "treeView2_AfterCheck", xmlTree, new TreeViewEventArgs(work, TreeViewAction.ByMouse));
            dbTree.SelectedNode = FormDriver.Find(dbTree, "Archive");
            FormDriver.Field<Button>(screen, "btntransfer").PerformClick();
            Wait_Transfer();
            Assert.Empty(driver.Messages);
            // Work arrives under Archive with both children, while the unticked Home stays out.
            Assert.Equal(new[] { "Archive", "Archive/Work", "Archive/Work/Invoices", "Archive/Work/Projects", "Notes" }, FormDriver.Label_Paths());
        }

        [Fact]
        public void Drops_an_XML_label_with_its_children_onto_a_database_label()
        {
            Load_Xml();
            // The screen's dragNode field is set to the XML node Work before the drop handler
            // runs.
            FormDriver.SetField(screen, "dragNode", FormDriver.Find(xmlTree, "Work"));
            TreeNode target = FormDriver.Find(dbTree, "Notes");
            dbTree.SelectedNode = target;
            // DragEventArgs carries screen coordinates, so a point two pixels inside the target
            // node's bounds is converted with PointToScreen.
            Point screenPoint = dbTree.PointToScreen(new Point(target.Bounds.X + 2, target.Bounds.Y + 2));
            FormDriver.Call(screen, "treeView1_DragDrop", dbTree, new DragEventArgs(new DataObject(), 0, screenPoint.X, screenPoint.Y, DragDropEffects.Move, DragDropEffects.Move));
            Wait_Transfer();
            Assert.Empty(driver.Messages);
            Assert.Equal(new[] { "Archive", "Notes", "Notes/Work", "Notes/Work/Invoices", "Notes/Work/Projects" }, FormDriver.Label_Paths());
        }

        [Fact]
        public void Adds_renames_and_deletes_a_database_label()
        {
            dbTree.SelectedNode = FormDriver.Find(dbTree, "Archive");
            Menu("addNewToolStripMenuItem");
            // The new node is the last child of the selected Archive node; finishing its edit with
            // the name Taxes stores it.
            TreeNode added = dbTree.SelectedNode.LastNode;
            FormDriver.Call(screen, "treeView1_AfterLabelEdit", dbTree, new NodeLabelEditEventArgs(added, "Taxes"));
            Assert.Contains("Archive/Taxes", FormDriver.Label_Paths());

            dbTree.SelectedNode = added;
            Menu("editToolStripMenuItem");
            FormDriver.Call(screen, "treeView1_BeforeLabelEdit", dbTree, new NodeLabelEditEventArgs(added));
            FormDriver.Call(screen, "treeView1_AfterLabelEdit", dbTree, new NodeLabelEditEventArgs(added, "Tax 2026"));
            Assert.Contains("Archive/Tax 2026", FormDriver.Label_Paths());

            // Answers yes to the delete confirmation, which is the one message expected
            // afterwards.
            driver.Answer = DialogResult.Yes;
            dbTree.SelectedNode = added;
            Menu("deleteToolStripMenuItem");
            Assert.Equal(new[] { "Archive", "Notes" }, FormDriver.Label_Paths());
            // A node removed from its tree has no TreeView, so this shows the node itself was
            // taken out as well as the stored label.
            Assert.Null(added.TreeView);
            Assert.Single(driver.Messages);

            // A name that is taken is refused and editing starts again; the next name is saved.
            dbTree.SelectedNode = dbTree.Nodes[0];
            // dbTree.Nodes[0] is the top node whose children are the root labels, so a label added
            // or pasted under it has no parent label.
            Menu("addNewToolStripMenuItem");
            TreeNode again = dbTree.Nodes[0].LastNode;
            FormDriver.Call(screen, "treeView1_AfterLabelEdit", dbTree, new NodeLabelEditEventArgs(again, "notes"));
            // Index 1 because the delete confirmation came first; "notes" is refused although the
            // stored label is Notes, so the name check ignores case.
            Assert.Equal("Label is already exist, please add with another name.", driver.Messages[1]);
            Assert.True(again.IsEditing);
            // The edit box is the tree's only TextBox child; typing into it and ending the edit
            // without cancelling saves the name.
            dbTree.Controls.OfType<TextBox>().Single().Text = "Taxes";
            again.EndEdit(false);
            Assert.Equal(new[] { "Archive", "Notes", "Taxes" }, FormDriver.Label_Paths());
        }

        [Fact]
        public void Cuts_a_label_and_pastes_it_at_the_top()
        {
            using (Label_dbl labels = new Label_dbl())
            {
                // Parent id 1 is taken to be Archive, the first label the constructor inserted, so
                // Old starts as Archive's child.
                labels.Label_Master_Insert("Old", 1);
            }
            // The screen loaded its trees before Old was inserted, so its Load handler is called
            // again to show it.
            FormDriver.Call(screen, "lable_add_Load", screen, System.EventArgs.Empty);
            TreeNode archive = FormDriver.Find(dbTree, "Archive");
            archive.Expand();
            dbTree.SelectedNode = FormDriver.Find(dbTree, "Old");
            Menu("cutToolStripMenuItem");
            dbTree.SelectedNode = dbTree.Nodes[0];
            Menu("pasteToolStripMenuItem");
            Assert.Empty(driver.Messages);
            Assert.Equal(new[] { "Archive", "Notes", "Old" }, FormDriver.Label_Paths());
            // Archive has no children left and Old hangs from the top node, so the paste made it a
            // root label.
            Assert.Equal(0, archive.Nodes.Count);
            Assert.Same(dbTree.Nodes[0], FormDriver.Find(dbTree, "Old").Parent);
        }

        [Fact]
        public void Copies_and_pastes_a_label_with_its_children()
        {
            using (Label_dbl labels = new Label_dbl())
            {
                // Parent id 2 puts Ideas (old) under Notes, the second label inserted.
                labels.Label_Master_Insert("Ideas (old)", 2);
            }
            FormDriver.Call(screen, "lable_add_Load", screen, System.EventArgs.Empty);
            dbTree.SelectedNode = FormDriver.Find(dbTree, "Notes");
            Menu("copyToolStripMenuItem");
            dbTree.SelectedNode = FormDriver.Find(dbTree, "Archive");
            Menu("pasteToolStripMenuItem");
            Assert.Empty(driver.Messages);
            // The copy carries the child along, and the original Notes keeps its own.
            Assert.Equal(new[] { "Archive", "Archive/Notes", "Archive/Notes/Ideas (old)", "Notes", "Notes/Ideas (old)" }, FormDriver.Label_Paths());
        }

        [Fact]
        public void Drags_a_database_label_onto_another_to_move_it()
        {
            FormDriver.SetField(screen, "dragNode", FormDriver.Find(dbTree, "Notes"));
            TreeNode target = FormDriver.Find(dbTree, "Archive");
            Point screenPoint = dbTree.PointToScreen(new Point(target.Bounds.X + 2, target.Bounds.Y + 2));
            FormDriver.Call(screen, "treeView1_DragDrop", dbTree, new DragEventArgs(new DataObject(), 0, screenPoint.X, screenPoint.Y, DragDropEffects.Move, DragDropEffects.Move));
            Assert.Empty(driver.Messages);
            // Moving leaves no Notes at the root.
            Assert.Equal(new[] { "Archive", "Archive/Notes" }, FormDriver.Label_Paths());
        }
    }
}
