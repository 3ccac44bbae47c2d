/*
 * Checks importing labels from a saved label XML file. A five-label tree is written out with its
 * counts, read back into a list and a check-box tree, and the ticks on that tree decide which
 * labels are copied under a new parent label. Load_Backup must run before Tick, because Tick finds
 * nodes in the tree that Load_Backup fills. The same list is passed to every tick and every
 * transfer, so it carries the choices from one to the next. Tree reads the resulting database tree
 * back as a nested string for comparison.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelriNix.Classes.baLayer;
using MelriNix.Classes.Entity;
using Xunit;

namespace Taldalin.Tests.MelriNix
{
    public class LabelImportTests : TempDatabaseTest
    {
        private readonly Import_Label_bal labels;
        private readonly List<Label_Master> list = new List<Label_Master>();
        private readonly TreeView tree = new TreeView { CheckBoxes = true };
        /// <summary>
        /// Label IDs kept from Load_Backup so that the tests can tick Work and Tax by ID.
        /// </summary>
        private int work, tax;

        public LabelImportTests()
        {
            labels = new Import_Label_bal();
        }

        /// <summary>Home, Work, Work/Mail, Work/Tax, Work/Tax/2024 saved as a label XML file and loaded into the tree.</summary>
        private void Load_Backup()
        {
            labels.Label_Master_Insert("Home", 0);
            work = labels.Label_Master_Insert("Work", 0);
            labels.Label_Master_Insert("Mail", work);
            tax = labels.Label_Master_Insert("Tax", work);
            labels.Label_Master_Insert("2024", tax);
            string xml = Path.Combine(TempFolder, "labels.xml");
            labels.Label_Master_Display_Backup_With_Count().WriteXml(xml);

            bool hasCount = labels.Label_Master_SetData_FromXML(xml, list);
            // Parent 0 starts at the top, and the tree gets a top node named "0". Work's text
            // "Work(3)" then counts the three labels below it: Mail, Tax and 2024.
            labels.GetLables_inTree(0, tree, list, hasCount);
            Assert.True(hasCount);
            Assert.Equal("Work(3)", tree.Nodes["0"].Nodes[work.ToString()].Text);
        }

        private void Tick(int labelId, bool ticked)
        {
            // Find searches every level by node name, which holds the label ID, and takes the
            // first match.
            TreeNode node = tree.Nodes.Find(labelId.ToString(), true)[0];
            node.Checked = ticked;
            // The handler is called by hand with ByMouse, so the list gets the update a click on
            // the box would give.
            labels.treeViewXML_AfterCheck(new TreeViewEventArgs(node, TreeViewAction.ByMouse), list);
        }

        private string Tree(int parentId)
        {
            // Recurses through Label_Master_Display and writes each child as Name(children). For
            // example, Work with Mail, and Tax holding 2024, reads "Work(Mail(),Tax(2024()))".
            return string.Join(",", labels.Label_Master_Display(parentId).Tables[0].Rows.Cast<DataRow>()
                .Select(r => r["Label_Name"] + "(" + Tree(System.Convert.ToInt32(r["Label_ID"])) + ")"));
        }

        [Fact]
        public void Ticked_labels_from_a_label_file_are_transferred_under_a_label()
        {
            Load_Backup();
            Tick(work, true);
            int imported = labels.Label_Master_Insert("Imported", 0);

            // Ticking Work alone is expected to bring its whole subtree along.
            labels.Label_Master_Transfer_FromXML(imported, list);

            Assert.Equal("Work(Mail(),Tax(2024()))", Tree(imported));
        }

        [Fact]
        public void An_unticked_child_of_a_ticked_label_stays_out_and_a_ticked_child_goes_alone()
        {
            // The async transfer is called directly on this thread rather than through
            // RunWorkerAsync, so the assertion that follows sees its result.
            BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };
            Load_Backup();
            Tick(work, true);
            // Unticking Tax after Work leaves Tax and its 2024 child out, so only Mail follows
            // Work.
            Tick(tax, false);
            int imported = labels.Label_Master_Insert("Imported", 0);
            labels.Label_Master_Transfer_FromXML_Async(imported, list, worker);
            Assert.Equal("Work(Mail())", Tree(imported));

            // The ticks are reversed here. Tax alone is ticked, so it goes under Second with its
            // child, and Work does not come along.
            Tick(work, false);
            Tick(tax, true);
            int second = labels.Label_Master_Insert("Second", 0);
            labels.Label_Master_Transfer_FromXML_Async(second, list, worker);
            Assert.Equal("Tax(2024())", Tree(second));
        }

        public override void Dispose()
        {
            tree.Dispose();
            labels.Dispose();
            base.Dispose();
        }
    }
}
