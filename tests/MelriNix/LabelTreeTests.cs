/*
 * Exercises label storage through cls_Label against the temporary database. It creates, renames,
 * moves, copies and deletes labels, builds a tree with document counts, and checks that duplicate
 * names are refused. Names joins the Label_Name values of a query's first table with commas, in
 * the order the query returns them.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MelriNix.Classes;
using MelriNix.Classes.dbLayer;
using Xunit;

namespace Taldalin.Tests.MelriNix
{
    public class LabelTreeTests : TempDatabaseTest
    {
        private static string Names(DataSet ds)
        {
            return string.Join(",", ds.Tables[0].Rows.Cast<DataRow>().Select(r => r["Label_Name"].ToString()));
        }

        [Fact]
        public void Create_rename_move_copy_and_delete_a_label_with_its_children()
        {
            using (cls_Label labels = new cls_Label())
            {
                int work = labels.Label_Master_Insert("Work", 0);
                int tax = labels.Label_Master_Insert("Taxes", work);
                int year = labels.Label_Master_Insert("2024", tax);
                // The three-argument update renames Taxes to Tax and keeps it under Work. The
                // two-argument form below only moves a label.
                labels.Label_Master_Update(tax, "Tax", work);
                int archive = labels.Label_Master_Insert("Archive", 0);
                // Attaches one document to 2024 so that the later delete can be shown to leave no
                // label on that path.
                labels.Attach_Personal_Label(new ArrayList { "/docs/a.pdf|1" }, new ArrayList { year.ToString() });

                // Moves 2024 from Tax up to Work, so Work now lists two children; the expected
                // string gives them in name order.
                labels.Label_Master_Update(year, work);
                Assert.Equal("2024,Tax", Names(labels.Label_Master_Display(work)));
                // Copies Work with its children under Archive. The copy gets a new ID, which is
                // found again by name and parent.
                labels.Label_Master_Insert_Update_Copy_Paste(work, archive);
                int copy = labels.IsLabelExists_returnLabel_ID("Work", archive);
                Assert.Equal("2024,Tax", Names(labels.Label_Master_Display(copy)));

                // Deleting Work removes only the original. The full listing still holds Archive
                // and the copies of Work, Tax and 2024, and the document attached to the deleted
                // 2024 is left without a label.
                labels.Label_Master_Delete(work);
                Assert.Equal("2024,Archive,Tax,Work", Names(labels.Label_Master_Display()));
                Assert.Equal(0, labels.Label_Master_Display_ByPath("/docs/a.pdf").Tables[0].Rows.Count);
            }
        }

        [Fact]
        public void The_tree_shows_each_label_with_its_own_and_its_subtree_document_counts()
        {
            using (cls_Label labels = new cls_Label())
            using (TreeView tree = new TreeView())
            {
                int work = labels.Label_Master_Insert("Work", 0);
                int tax = labels.Label_Master_Insert("Tax", work);
                labels.Attach_Personal_Label(new ArrayList { "/d/a.pdf|1", "/d/b.pdf|1" }, new ArrayList { tax.ToString() });
                labels.Attach_Personal_Label(new ArrayList { "/d/c.pdf|1" }, new ArrayList { work.ToString() });

                // Builds from the top (parent 0). Each node shows its own document count and its
                // subtree count: Work has 1 of its own and 3 in total (1 plus Tax's 2), and Tax
                // has 2 and 2. Node names hold label IDs.
                labels.GetLables_inTree_DocumentCount(0, tree.Nodes);

                Assert.Equal("Work (1, 3)", tree.Nodes[0].Text);
                Assert.Equal("Tax (2, 2)", tree.Nodes[0].Nodes[0].Text);
                Assert.Equal(tax.ToString(), tree.Nodes[0].Nodes[0].Name);
            }
        }

        [Fact]
        public void A_duplicate_name_under_the_same_parent_is_refused()
        {
            using (cls_Label labels = new cls_Label())
            {
                labels.Label_Master_Insert("Work", 0);
                int home = labels.Label_Master_Insert("Home", 0);
                labels.Label_Master_Insert("Work", home);

                // Names are compared without regard to case, so "work" clashes with the top-level
                // Work. The Work under Home was allowed because its parent differs.
                Exception ex = Assert.Throws<Exception>(() => labels.Label_Master_Insert("work", 0));
                Assert.Equal(Functions.Msg_AlreadyExist, ex.Message);
                // A rename to an existing name under the same parent is refused too, and the
                // listing below shows nothing changed.
                Assert.Throws<Exception>(() => labels.Label_Master_Update(home, "Work", 0));
                Assert.Equal("Home,Work,Work", Names(labels.Label_Master_Display()));
            }
        }
    }
}
