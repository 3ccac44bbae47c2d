/*
 * Manages a label hierarchy with two trees: treeView1 shows the labels already stored through
 * cls_Label and Import_Label_bal, and treeView2 shows labels read from a chosen XML file. On
 * treeView1 the user can add, rename, delete, cut, copy, paste and drag labels; each change is
 * written to the data layer first, and the "Name (count)" node texts are then reloaded from it.
 * The XML file is parsed on backgroundWorker_LoadXML into lst_Label_Master and drawn into
 * treeView2, where labels are checked. Checked labels go under a treeView1 label on
 * backgroundWorker_TreasnferLabel, started by the transfer button or by dragging a treeView2 node
 * onto treeView1. Fields such as dragNode, intpos, TNCopy_PasteSource and boolcut carry state from
 * one event handler to the next, so the handlers rely on running in the order the UI raises them.
 */
using Taldalin;
using MelriNix.Classes;
using MelriNix.Classes.dbLayer;
using MelriNix.Classes.Entity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

namespace Taldalin
{
    /// <summary>
    /// In treeView1 a node's Name holds its label ID as a string, and Convert.ToInt32 is applied to
    /// it before every data-layer call. The root is named "0", a node added but not yet saved is
    /// named "New node", and an empty child named "Temp" plus the parent's ID is a placeholder that
    /// gives a node an expand box before its children are loaded. Node Text is the label name
    /// followed by " (count)". GetNodeText removes that count wherever only the name is wanted.
    /// </summary>
    public class Restore_Labels : Form
    {
        /// <summary>
        /// Parent label ID used while a copy is pasted. PastetoDestination first sets it to the
        /// target's Name and then to the ID of the new top copy. TransferNodesDragDrop falls back
        /// to it when it has no usable parent ID. It is set back to "" in PastetoDestination's
        /// finally block.
        /// </summary>
        private string DestinationNode = "";
        private string ParentNode = "";
        /// <summary>
        /// Name of the edited node's parent, recorded by treeView1_BeforeLabelEdit and passed as
        /// the parent ID when AfterLabelEdit saves a rename.
        /// </summary>
        private string str_parentID_ForEdit;
        /// <summary>
        /// Node being dragged, set by the ItemDrag handler of either tree. treeView1_DragDrop reads
        /// its TreeView.Name to choose between moving an existing label and importing an XML label.
        /// </summary>
        private TreeNode dragNode;
        /// <summary>
        /// Node most recently selected by a DragOver handler. The selection changes only when the
        /// node under the pointer differs from this one, which avoids hiding and redrawing the drag
        /// image on every mouse move.
        /// </summary>
        private TreeNode tempDropNode;
        private DataRow dr;
        private DataRow dr1;
        private object key;
        /// <summary>
        /// Node picked by Cut or Copy. It stays null until one of them runs, and PastetoDestination
        /// refuses to paste while it is null.
        /// </summary>
        private TreeNode TNCopy_PasteSource;
        /// <summary>
        /// Parent of the node last picked by Cut. It is assigned only in
        /// cutToolStripMenuItem_Click, and after each paste PastetoDestination refreshes this
        /// node's count from the database whenever it is set.
        /// </summary>
        private TreeNode TNCopy_PasteSource_Parent;
        /// <summary>
        /// True after Cut and false after Copy. PastetoDestination uses it to choose between moving
        /// the label in the database and inserting a duplicate subtree.
        /// </summary>
        private bool boolcut;
        private DataTable DTSelectedNode;
        /// <summary>
        /// When TempTreenode is set, treeView1_KeyUp writes strtemTnodtext back as its text and
        /// then clears both fields. treeView1_AfterLabelEdit also clears both.
        /// </summary>
        private TreeNode TempTreenode;
        private string strtemTnodtext = "";
        /// <summary>
        /// Tells the drag handlers where the current drag began. treeView1_ItemDrag and the finally
        /// block of treeView1_DragDrop reset it to 0. treeView2_DragEnter sets it to a vertical
        /// offset, after which treeView1_DragEnter skips starting its own drag image and
        /// treeView1_DragOver uses its second placement formula.
        /// </summary>
        private int intpos;
        private Thread thredlabeltransfer;
        /// <summary>
        /// Labels parsed from the XML file. The LoadXML worker fills it, treeView2_AfterCheck
        /// updates it through treeViewXML_AfterCheck, and the transfer worker reads it. Background
        /// threads and UI handlers therefore share the same list instance.
        /// </summary>
        private List<Label_Master> lst_Label_Master = new List<Label_Master>();
        /// <summary>
        /// Result returned by Label_Master_SetData_FromXML_Async. When it is true,
        /// treeView2_BeforeExpand skips computing child counts.
        /// </summary>
        private bool IsXML_has_LabelCount;
        /// <summary>
        /// Error text shared by both background workers. Each DoWork clears it at the start and
        /// fills it when an exception is caught. The matching RunWorkerCompleted handler shows it
        /// and returns before updating any trees.
        /// </summary>
        private string BackgroundWorker_ErrorMessage = "";
        /// <summary>
        /// Set when the user confirms closing while a worker is busy. Each RunWorkerCompleted
        /// handler closes the form once its work ends, provided no error message was stored.
        /// </summary>
        private bool isFormRequested_ToClose;

        /// <summary>
        /// Container that owns the context menu, both image lists and the timer, so that Dispose
        /// releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem addNewToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ImageList imageList_Tree;
        private System.Windows.Forms.Timer timer1;
        private ImageList imageListDrag;
        private TreeView treeView1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private TreeView treeView2;
        private ListBox listBox1;
        private Label label6;
        private TextBox txtfilepath;
        private Button btnBrowse;
        private Button btnAdd;
        private OpenFileDialog openFileDialog1;
        private Button btntransfer;
        private TreeView treeView3;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ProgressBar progressBar1;
        private ProgressBar progressBar2;
        private ProgressBar progressBar3;
        private System.ComponentModel.BackgroundWorker backgroundWorker_LoadXML;
        private Label lblPrcentage_LoadXML;
        private System.ComponentModel.BackgroundWorker backgroundWorker_TreasnferLabel;
        private Label lblPercentage_Transfer;

        public Restore_Labels()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Reloads one label from the database into an existing node.
        /// Label_Master_Get_tree_Single(ID) returns rows holding Label_Name, Count1 and Label_ID.
        /// For each row the node's children are cleared, its text becomes the name followed by the
        /// count, and a single "Temp"+ID placeholder is added when Count1 is not "0"; then the node
        /// is collapsed. For example, a row holding "Work", 3 and 12 gives "Work (3)" with one
        /// empty child named "Temp12". If the query returns no rows, the node keeps its old text
        /// and children.
        /// </summary>
        private void GetLables_inTree_single(int LabelID, TreeNode TreeNode_Temp)
        {
            DataSet ds = new DataSet();
            try
            {
                using (cls_Label objLabel = new cls_Label())
                    ds = objLabel.Label_Master_Get_tree_Single(LabelID.ToString());

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    TreeNode_Temp.Nodes.Clear();
                    TreeNode_Temp.Text = dr["Label_Name"].ToString().Trim() + " (" + dr["Count1"].ToString() + ")";
                    if (dr["Count1"].ToString().Trim() != "0")
                    {
                        TreeNode_Temp.Nodes.Add("Temp" + dr["Label_ID"].ToString().Trim(), "");
                    }
                    TreeNode_Temp.Collapse();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The DataSet is disposed in the finally block whether the query succeeded or
                // threw.
                ds.Dispose();
            }
        }

        /// <summary>
        /// Recursively inserts copies of all descendants of node under the newly created copy of
        /// node. Parentiddb is the database ID of node's copy. Each child is inserted or found with
        /// Label_Master_Exists_insert_GetID, and the ID returned becomes the parent ID for that
        /// child's own children. The walk only reaches children that are currently loaded in the
        /// tree, which is why PastetoDestination expands the whole subtree before calling this
        /// method.
        /// </summary>
        private void TransferNodesDragDrop(TreeNode node, string Parentid, string Parentiddb)
        {
            string strRetunvalue = "";
            string Parentid1 = "0";
            try
            {
                using (cls_Label objLabel = new cls_Label())
                {
                    foreach (TreeNode subnode in node.Nodes)
                    {
                        if (subnode != null)
                        {
                            // Together, these three checks pick Parentiddb unless it is "0" or
                            // empty, and DestinationNode otherwise; the Parentid argument passed
                            // in is always overwritten. For example, pasting A (with child B,
                            // which has child C) under label 7 inserts A as ID 40 in
                            // PastetoDestination, which then calls this method with "40". B is
                            // inserted under 40 and becomes 41, and the recursive call with "41"
                            // inserts C under 41.
                            if (subnode.Nodes.Count > 1 || Parentiddb != "0")
                            {
                                Parentid = Parentiddb;
                            }
                            if (Parentiddb == "0")
                            {
                                Parentid = DestinationNode;
                            }
                            if (Parentid == "")
                            {
                                Parentid = DestinationNode;
                            }
                            try
                            {
                                // The name is saved without its " (n)" count suffix.
                                strRetunvalue = GetNodeText(subnode).Trim();
                                Parentid1 = objLabel.Label_Master_Exists_insert_GetID(strRetunvalue.ToString(), Convert.ToInt32(Parentid)).ToString();
                            }
                            catch (Exception ex)
                            {
                                // A failed insert is reported in a message box, and the loop
                                // continues with the next child.
                                MessageBox.Show(ex.Message);
                            }
                            TransferNodesDragDrop(subnode, subnode.Parent.Name, Parentid1.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns a node's label name without its trailing count. Callers use it to compare names
        /// for duplicates and to pass names to the data layer.
        /// </summary>
        private string GetNodeText(TreeNode node1)
        {
            try
            {
                string[] strtaskdata1;
                // Everything from the last '(' on is dropped, and the pieces before it are joined
                // with their '(' characters kept. "Work (3)" gives "Work " (callers trim), "A(b)
                // (2)" gives "A(b) ", and text with no '(' comes back whole. Split never returns an
                // empty array, so the Length check always passes.
                strtaskdata1 = node1.Text.Split('(');
                bool boolexist = false;
                string strbg = "";
                if (strtaskdata1.Length != 0)
                {
                    strbg = "";
                    for (int i = 0; i <= strtaskdata1.Length - 2; i++)
                    {
                        if (i > 0)
                            strbg += "(";
                        strbg += strtaskdata1[i].ToString();
                        boolexist = true;
                    }
                }
                if (!boolexist)
                {
                    strbg = strtaskdata1[0];
                }
                return strbg;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Pastes the node saved by Cut or Copy under treeView1's selected node. The checks run in
        /// this order: a source must exist; the target must not be the source or lie inside it; a
        /// cut cannot be pasted onto the same label; the target must not already be the source's
        /// parent; and the target must be above level 20. A cut moves the label's parent in the
        /// database. A copy inserts the top label and then the whole subtree. Either way the
        /// affected counts are reloaded afterwards.
        /// </summary>
        private void PastetoDestination()
        {
            try
            {
                string strRetunvalue = "";
                string strRetunvalue1 = "";
                TreeNode TNtemp;
                TreeNode[] TNNodestemp;
                if (TNCopy_PasteSource == null)
                {
                    MessageBox.Show("Please cut/copy label first then past");
                }
                else
                {
                    // A descendant's FullPath starts with its ancestor's FullPath, so this test
                    // rejects pasting the source into itself or into any node below it.
                    if (treeView1.SelectedNode.FullPath.StartsWith(TNCopy_PasteSource.FullPath))
                    {
                        MessageBox.Show("You can't paste in the same root");
                    }
                    else if ((TNCopy_PasteSource.Name.Trim() == treeView1.SelectedNode.Name.Trim()) && boolcut == true)
                    {
                        MessageBox.Show("You can't paste in the same label");
                    }
                    else if (TNCopy_PasteSource.Parent.Name.Trim() == treeView1.SelectedNode.Name.Trim())
                    {
                        MessageBox.Show("Label already exist");
                    }
                    else
                    {
                        // Level counts from 0 at the root, so targets at level 20 or deeper are
                        // rejected.
                        if (treeView1.SelectedNode.Level < 20)
                        {
                            if (TNCopy_PasteSource != null)
                            {
                                DestinationNode = treeView1.SelectedNode.Name;
                                strRetunvalue1 = GetNodeText(TNCopy_PasteSource);
                                // Cut: Label_Master_Update(id, newParentId) moves the label in the
                                // database. The tree node is then detached and kept in TNtemp so
                                // it can be re-added if the target is the root.
                                if (boolcut == true)
                                {
                                    using (cls_Label objLabel = new cls_Label())
                                        objLabel.Label_Master_Update(Convert.ToInt32(TNCopy_PasteSource.Name.ToString()), Convert.ToInt32(DestinationNode));

                                    TNtemp = TNCopy_PasteSource;
                                    TNtemp.BackColor = Color.White;
                                    TNCopy_PasteSource.Remove();
                                }
                                else
                                {
                                    // Copy: the top label is inserted under the target, and
                                    // DestinationNode becomes its new ID. The Expand/Collapse
                                    // calls raise BeforeExpand on the source and on every
                                    // descendant, so their children are present before
                                    // TransferNodesDragDrop walks them.
                                    using (cls_Label objLabel = new cls_Label())
                                        strRetunvalue = objLabel.Label_Master_Insert_Tree(strRetunvalue1, Convert.ToInt32(DestinationNode)).ToString();

                                    DestinationNode = strRetunvalue;
                                    TNCopy_PasteSource.Expand();
                                    TNCopy_PasteSource.Collapse();
                                    ExpandCollapsAllChildNodes_ForCopy(TNCopy_PasteSource);
                                    TransferNodesDragDrop(TNCopy_PasteSource, "0", strRetunvalue);
                                    TNtemp = TNCopy_PasteSource;
                                    TNtemp.BackColor = Color.White;
                                }
                                // For a target other than the root, the target node is reloaded
                                // from the database. The pasted label then appears as a child when
                                // the target is expanded again, instead of being added to the tree
                                // directly.
                                if (treeView1.SelectedNode.Name.Trim() != "0")
                                {
                                    if (boolcut == true)
                                    {
                                        TNCopy_PasteSource.Remove();
                                    }
                                    GetFirstNode(treeView1.SelectedNode);

                                    GetLables_inTree_single(Convert.ToInt32(treeView1.SelectedNode.Name.ToString().Trim()), treeView1.SelectedNode);
                                }
                                else
                                {
                                    // For the root target the node is added directly. A cut
                                    // re-adds the same detached node object. A copy adds a new
                                    // node keyed by the new ID, finds it again with Find, and
                                    // reloads it so it gets its count and placeholder.
                                    if (boolcut == true)
                                    {
                                        treeView1.SelectedNode.Nodes.Add(TNtemp);
                                    }
                                    else
                                    {
                                        treeView1.SelectedNode.Nodes.Add(strRetunvalue.ToString().Trim(), strRetunvalue1);
                                        TNNodestemp = treeView1.Nodes.Find(strRetunvalue.ToString().Trim(), true);
                                        if (TNNodestemp != null)
                                        {
                                            if (TNNodestemp.Length != 0)
                                            {
                                                GetLables_inTree_single(Convert.ToInt32(TNNodestemp[0].Name.ToString().Trim()), TNNodestemp[0]);
                                            }
                                        }
                                    }
                                }
                                // Only a copy changes the total number of labels, so the root
                                // caption is recomputed only in that case.
                                if (!boolcut)
                                {
                                    using (cls_Label objLabel = new cls_Label())
                                        treeView1.Nodes[0].Text = "Labels (" + objLabel.Label_Master_Get_Total_Count().ToString() + ")";
                                }
                                // Reloads the counts of the target and its ancestors, and of the
                                // cut source's former parent when one is recorded.
                                MaintainTreeNodecountFromDB(treeView1.SelectedNode);
                                if (TNCopy_PasteSource_Parent != null)
                                {
                                    MaintainTreeNodecountFromDB(TNCopy_PasteSource_Parent);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Please cut/copy label first then past");
                            }
                        }
                        else
                        {
                            MessageBox.Show("You can add  20 levels only");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Clearing DestinationNode here keeps a later paste or transfer from reusing a
                // stale parent ID, even when an error occurred.
                DestinationNode = "";
            }
        }

        /// <summary>
        /// Returns the top-level label that contains paramnode, meaning the ancestor whose parent
        /// is the root named "0". It returns paramnode itself when paramnode is already top-level.
        /// For Labels(0) &gt; A &gt; B &gt; C, calling it with C walks B, then A, and stops when
        /// the next step reaches the root, returning A. paramnode must have a parent, because for a
        /// root node finalnode stays null when it is dereferenced.
        /// </summary>
        private TreeNode GetFirstNode(TreeNode paramnode)
        {
            try
            {
                TreeNode tmpnode = null;
                TreeNode finalnode = null;
                if (paramnode.Parent != null)
                {
                    tmpnode = paramnode.Parent;
                    finalnode = tmpnode;
                    do
                    {
                        finalnode = tmpnode;
                        if (tmpnode.Parent == null)
                            break;
                        tmpnode = tmpnode.Parent;
                    }
                    while (tmpnode.Name != "0");
                }
                if (finalnode.Name.ToString().Trim() == "0")
                    return paramnode;
                else
                    return finalnode;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rewrites node texts with counts from the database, without touching any children. For a
        /// node below top level, it refreshes the node and then each ancestor up to, but not
        /// including, the root named "0". It then sets the root caption from
        /// Label_Master_Get_Total_Count and expands the root. For a top-level node or the root,
        /// only that node is refreshed. For example, with Labels &gt; A &gt; B, calling it on B
        /// updates B, then A, then "Labels (total)".
        /// </summary>
        private void MaintainTreeNodecountFromDB(TreeNode paramnode)
        {
            TreeNode tmpnode = null;
            DataSet ds = new DataSet();
            try
            {
                using (cls_Label objLabel = new cls_Label())
                {
                    if ((paramnode.Parent != null) && paramnode.Parent.Name.ToString().Trim() != "0")
                    {
                        ds = new DataSet();
                        ds = objLabel.Label_Master_Get_tree_Single(paramnode.Name.ToString().Trim());
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            paramnode.Text = dr["Label_Name"].ToString().Trim() + " (" + dr["Count1"].ToString() + ")";
                        }
                        tmpnode = paramnode.Parent;
                        do
                        {
                            // Reaching a node with no parent before any node named "0" means the
                            // tree has no "0" root above this node. In that case only paramnode is
                            // refreshed again, and the method returns without touching the root
                            // caption.
                            if (tmpnode.Parent == null)
                            {
                                ds = new DataSet();
                                ds = objLabel.Label_Master_Get_tree_Single(paramnode.Name.ToString().Trim());
                                foreach (DataRow dr in ds.Tables[0].Rows)
                                {
                                    paramnode.Text = dr["Label_Name"].ToString().Trim() + " (" + dr["Count1"].ToString() + ")";
                                }
                                tmpnode = paramnode.Parent;
                                return;
                            }
                            else
                            {
                                ds = new DataSet();
                                ds = objLabel.Label_Master_Get_tree_Single(tmpnode.Name.ToString().Trim());
                                foreach (DataRow dr in ds.Tables[0].Rows)
                                {
                                    tmpnode.Text = dr["Label_Name"].ToString().Trim() + " (" + dr["Count1"].ToString() + ")";
                                }
                                tmpnode = tmpnode.Parent;
                            }
                        }
                        while (tmpnode.Name != "0");
                        treeView1.Nodes[0].Text = "Labels (" + objLabel.Label_Master_Get_Total_Count().ToString() + ")";
                        treeView1.Nodes[0].Expand();
                    }
                    else
                    {
                        ds = new DataSet();
                        ds = objLabel.Label_Master_Get_tree_Single(paramnode.Name.ToString().Trim());
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            paramnode.Text = dr["Label_Name"].ToString().Trim() + " (" + dr["Count1"].ToString() + ")";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                tmpnode = null;
                ds.Dispose();
            }
        }

        /// <summary>
        /// Scrolls treeView1 while something is dragged over it. The timer runs every 200 ms
        /// between a DragEnter and the matching DragLeave or drop. When the pointer is within 30
        /// pixels of the top or bottom edge, the neighbouring visible node is scrolled into view.
        /// The drag image is hidden during the scroll and repaint and shown again afterwards.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Point cp = PointToClient(Control.MousePosition);
            TreeNode tnTarget = treeView1.GetNodeAt(cp);
            if (tnTarget == null)
                return;

            if (cp.Y < 30)
            {
                // We're in the top 30 pixels, so aren't at the bottom - snap to the top
                if (tnTarget.PrevVisibleNode != null)
                {
                    tnTarget = tnTarget.PrevVisibleNode;
                    cls_TreeView_Drag_Drop.ImageList_DragShowNolock(false);
                    tnTarget.EnsureVisible();
                    treeView1.Refresh();
                    cls_TreeView_Drag_Drop.ImageList_DragShowNolock(true);
                }
            }
            else if (cp.Y > (treeView1.Size.Height - 30))
            {
                // We're within the bottom 30 pixels
                if (tnTarget.NextVisibleNode != null)
                {
                    tnTarget = tnTarget.NextVisibleNode;
                    cls_TreeView_Drag_Drop.ImageList_DragShowNolock(false);
                    tnTarget.EnsureVisible();
                    treeView1.Refresh();
                    cls_TreeView_Drag_Drop.ImageList_DragShowNolock(true);
                }
            }
        }

        /// <summary>
        /// Expands and then collapses every node in the subtree. Each Expand raises treeView1's
        /// BeforeExpand, which passes the node to GetLables_BeforeExpand. The recursion then
        /// descends into whatever children each node has afterwards, so the whole subtree is
        /// visited and left collapsed as it was.
        /// </summary>
        private void ExpandCollapsAllChildNodes_ForCopy(TreeNode treeNode)
        {
            try
            {
                foreach (TreeNode tnWork in treeNode.Nodes)
                {
                    tnWork.Expand();
                    tnWork.Collapse();
                    if (tnWork.Nodes.Count > 0)
                    {
                        ExpandCollapsAllChildNodes_ForCopy(tnWork);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Applies the light control colour from Application_Color_PL to the three buttons.
        /// </summary>
        private void Set_Color()
        {
            using (Application_Color_PL objon = new Application_Color_PL())
            {
                objon.Set_Control_Color_light(this.btnBrowse);
                objon.Set_Control_Color_light(this.btnAdd);
                objon.Set_Control_Color_light(this.btntransfer);
            }
        }

        /// <summary>
        /// Applies the colours and fills treeView1 from the root ID 0 through Import_Label_bal.
        /// Errors are shown rather than thrown, so the form still opens with an empty tree.
        /// </summary>
        private void lable_add_Load(object sender, System.EventArgs e)
        {
            try
            {
                Set_Color();
                using (MelriNix.Classes.baLayer.Import_Label_bal objLabel = new MelriNix.Classes.baLayer.Import_Label_bal())
                {
                    objLabel.GetLables_inTree(0, treeView1);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Tag is set before the busy checks, so it is already "Removed" even when the close is
        /// then cancelled. While either worker is running the close is cancelled. If the user
        /// answers Yes, the worker is asked to cancel and isFormRequested_ToClose is set, so the
        /// worker's RunWorkerCompleted handler calls Close later. When both workers are busy, the
        /// question is asked once for each.
        /// </summary>
        private void Restore_Labels_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                this.Tag = "Removed";
                if (backgroundWorker_LoadXML.IsBusy)
                {
                    // Cancel the asynchronous operation.
                    e.Cancel = true;
                    if (MessageBox.Show("Label importing is in progress, you want to close this window?", "Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        isFormRequested_ToClose = true;
                        backgroundWorker_LoadXML.CancelAsync();
                    }
                }


                if (backgroundWorker_TreasnferLabel.IsBusy)
                {
                    // Cancel the asynchronous operation.
                    e.Cancel = true;
                    if (MessageBox.Show("Label importing is in progress, you want to close this window?", "Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        isFormRequested_ToClose = true;
                        backgroundWorker_TreasnferLabel.CancelAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Level 0 is refused, so root nodes cannot be copied. The previous source's highlight is
        /// cleared. Unlike Cut, Copy leaves the new source's colour as it is.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (treeView1.SelectedNode.Level != 0)
                {
                    boolcut = false;
                    if (TNCopy_PasteSource != null)
                    {
                        TNCopy_PasteSource.BackColor = Color.White;
                        TNCopy_PasteSource = null;
                    }
                    TNCopy_PasteSource = treeView1.SelectedNode;
                }
                else
                {
                    MessageBox.Show("You can't copy the top node.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The data layer reports a duplicate name as an exception whose message equals
        /// Functions.Msg_AlreadyExist. That case gets its own message; any other error is shown as
        /// is.
        /// </summary>
        private void pasteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                PastetoDestination();
            }
            catch (Exception ex) when (ex.Message == Functions.Msg_AlreadyExist)
            {
                MessageBox.Show("Label already exist");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Marks the node dark grey until a paste or another Cut/Copy. It also records the parent
        /// whose count must change once the label has moved.
        /// </summary>
        private void cutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (treeView1.SelectedNode.Level != 0)
                {
                    boolcut = true;
                    if (TNCopy_PasteSource != null)
                    {
                        TNCopy_PasteSource.BackColor = Color.White;
                        TNCopy_PasteSource = null;
                    }
                    if (treeView1.SelectedNode.Parent != null)
                    {
                        TNCopy_PasteSource_Parent = treeView1.SelectedNode.Parent;
                    }
                    TNCopy_PasteSource = treeView1.SelectedNode;
                    treeView1.SelectedNode.BackColor = Color.DimGray;
                }
                else
                {
                    MessageBox.Show("You can't cut the top node.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// LabelEdit is turned on only while an edit is in progress, and AfterLabelEdit turns it
        /// off again. With nothing selected a root named "0" is created. Otherwise a child with
        /// Name and Text "New node" is appended and opened for editing, and AfterLabelEdit
        /// recognises that Name as a label not yet saved. Parents above level 20 are refused.
        /// </summary>
        private void addNewToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            treeView1.LabelEdit = true;
            try
            {
                TreeNode tnSelectedNode = treeView1.SelectedNode;
                if (tnSelectedNode == null)
                {
                    treeView1.Nodes.Add("0", "Labels");
                }
                else
                {
                    if (treeView1.SelectedNode.Level <= 20)
                    {
                        tnSelectedNode.Expand();
                        treeView1.SelectedNode.Nodes.Add("New node", "New node");
                        treeView1.SelectedNode.LastNode.BeginEdit();
                    }
                    else
                    {
                        MessageBox.Show("You can add  20 levels only");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Bound to F2. The count suffix is removed from the text before BeginEdit starts editing,
        /// so the user edits only the name.
        /// </summary>
        private void editToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                treeView1.LabelEdit = true;
                if (!treeView1.SelectedNode.IsEditing)
                {
                    if (treeView1.SelectedNode == null)
                    {
                        MessageBox.Show("Please slected node");
                    }
                    else if (treeView1.SelectedNode.Text == treeView1.TopNode.Text)
                    {
                        MessageBox.Show("You are not allowed to edit the top node ,  select the node");
                    }
                    else if (treeView1.SelectedNode.Text.Trim() != "")
                    {
                        string[] strtaskdata1;
                        // As in GetNodeText, the pieces are rejoined with '(' and the last one
                        // trimmed, so inner brackets survive: "Work (a) (3)" becomes "Work (a) ".
                        // The count is stripped so only the name is edited; AfterLabelEdit puts it
                        // back from the database.
                        strtaskdata1 = treeView1.SelectedNode.Text.Split('(');
                        bool boolexist = false;
                        if (strtaskdata1.Length != 0)
                        {
                            treeView1.SelectedNode.Text = "";
                            for (int i = 0; i <= strtaskdata1.Length - 2; i++)
                            {
                                treeView1.SelectedNode.Text += strtaskdata1[i].ToString();
                                treeView1.SelectedNode.Text += "(";
                                boolexist = true;
                            }
                            if (boolexist)
                            {
                                treeView1.SelectedNode.Text = treeView1.SelectedNode.Text.Substring(0, treeView1.SelectedNode.Text.Length - 1);
                            }
                        }
                        if (!boolexist)
                        {
                            treeView1.SelectedNode.Text = strtaskdata1[0];
                        }
                        treeView1.SelectedNode.BeginEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// After confirmation, the label is deleted from the database unless its Name is still "New
        /// node", which means it was never saved. The parent's text is first set using
        /// GetNodeCount(true), the number of tree nodes currently loaded under it, counted before
        /// the removal. Then the top-level ancestor is reloaded from the database; that reload
        /// replaces the text, or discards it together with the ancestor's children. When the parent
        /// is the root, only the node is removed and the total caption is recomputed.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode tnup = null;
            TreeNode tnfinal = null;
            try
            {
                if (treeView1.SelectedNode.Level != 0)
                {
                    if (MessageBox.Show("Warning: Deleting the label will result in the deletion of sub-labels. Also, this label may be attached to many files / folders Deleting the label will permanently detach the tag. \nAre you sure you want to delete?", "Lable", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        using (cls_Label objLabel = new cls_Label())
                        {
                            if (treeView1.SelectedNode.Name.Trim() != "New node")
                            {
                                objLabel.Label_Master_Delete(Convert.ToInt32(treeView1.SelectedNode.Name.ToString()));
                            }
                            if (treeView1.SelectedNode.Parent != null)
                            {
                                if (treeView1.SelectedNode.Parent.Name != "0")
                                {
                                    tnup = treeView1.SelectedNode.Parent;
                                    tnup.Text = GetNodeText(tnup).Trim() + " (" + tnup.GetNodeCount(true).ToString() + ")";
                                    treeView1.SelectedNode.Remove();
                                    tnfinal = GetFirstNode(tnup);
                                    GetLables_inTree_single(Convert.ToInt32(tnfinal.Name.ToString().Trim()), tnfinal);
                                    treeView1.Nodes[0].Text = "Labels (" + objLabel.Label_Master_Get_Total_Count().ToString() + ")";
                                }
                                else
                                {
                                    treeView1.SelectedNode.Remove();
                                    treeView1.Nodes[0].Text = "Labels (" + objLabel.Label_Master_Get_Total_Count().ToString() + ")";
                                }
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("You can't delete the top node.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// When intpos is 0 the drag began in treeView1. The drag image and the auto-scroll timer
        /// start, and drops on treeView2 are turned off so a label cannot be dropped there;
        /// treeView2_Enter turns them back on.
        /// </summary>
        private void treeView1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (intpos == 0)
            {
                cls_TreeView_Drag_Drop.ImageList_DragEnter(treeView1.Handle, e.X - treeView1.Left, e.Y - treeView1.Top);
                timer1.Enabled = true;
                treeView2.AllowDrop = false;
            }
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Handles a drop on treeView1. A node dragged from treeView1 is moved under the target,
        /// both in the tree and in the database. A node dragged from treeView2 starts the transfer
        /// worker. Targets at level 20 or deeper are refused, and a move is refused when the target
        /// already has a child with the same name.
        /// </summary>
        private void treeView1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            ArrayList arFilterCond = new ArrayList();
            TreeNode[] originalnodes;
            TreeNode[] duplicateTNnode;
            TreeNode tnParentNode = null;
            try
            {
                Point targetPoint = treeView1.PointToClient(new System.Drawing.Point(e.X, e.Y));
                TreeNode targetNode = treeView1.GetNodeAt(targetPoint);
                if (targetNode.Level >= 20)
                {
                    MessageBox.Show("You can add  20 levels only");
                }
                else
                {
                    if (dragNode.TreeView.Name == "treeView1")
                    {
                        if (dragNode.Parent != null)
                        {
                            tnParentNode = dragNode.Parent;
                        }

                        cls_TreeView_Drag_Drop.ImageList_DragLeave(treeView1.Handle);
                        string _dragNodeText = GetNodeText(dragNode);
                        foreach (TreeNode _TreeNode in targetNode.Nodes)
                        {
                            if (GetNodeText(_TreeNode) == _dragNodeText)
                            {
                                MessageBox.Show("Label already exist");
                                return;
                            }
                        }
                        if (targetNode.Name.ToString() != "0")
                        {
                            targetNode.Collapse();
                        }
                        // Dropping a node onto itself changes nothing. Expanding the target raises
                        // BeforeExpand for it before the dragged node is added, and the target is
                        // collapsed again unless it is the root.
                        if (dragNode != targetNode)
                        {
                            if (dragNode.Parent == null)
                            {
                                treeView1.Nodes.Remove(dragNode);
                            }
                            else
                            {
                                dragNode.Parent.Nodes.Remove(dragNode);
                            }
                            targetNode.Expand();
                            using (cls_Label objLabel = new cls_Label())
                            {
                                if (targetNode.Name.ToString() != "0")
                                {
                                    targetNode.Collapse();
                                }
                                // Add the node to the new location. 
                                targetNode.Nodes.Add(dragNode);
                                // If no "Temp"+ID placeholder exists anywhere and the moved node
                                // has no loaded children, a placeholder is added so the node keeps
                                // an expand box and can be reloaded.
                                originalnodes = treeView1.Nodes.Find(dragNode.Name.ToString().Trim(), true);
                                if (originalnodes != null)
                                {
                                    if (originalnodes.Length != 0)
                                    {
                                        duplicateTNnode = treeView1.Nodes.Find("Temp" + dragNode.Name.ToString().Trim(), true);
                                        if (duplicateTNnode != null)
                                        {
                                            if (duplicateTNnode.Length == 0)
                                            {
                                                if (originalnodes[0].Nodes.Count <= 0)
                                                {
                                                    originalnodes[0].Nodes.Add("Temp" + dragNode.Name.ToString().Trim(), "");
                                                }
                                            }
                                        }
                                    }
                                }
                                // The parent is changed in the database only after the tree has
                                // been rearranged. Counts are then reloaded for the target and for
                                // the original parent saved in tnParentNode.
                                objLabel.Label_Master_Update(Convert.ToInt32(dragNode.Name.ToString()), Convert.ToInt32(targetNode.Name.ToString()));
                            }
                            MaintainTreeNodecountFromDB(targetNode);
                            if (dragNode.Parent != null)
                            {
                                MaintainTreeNodecountFromDB(tnParentNode);
                            }
                            dragNode = null;
                            timer1.Enabled = false;
                        }
                    }
                    else if (dragNode.TreeView.Name == "treeView2")
                    {
                        // The argument list is read by position in
                        // backgroundWorker_TreasnferLabel_DoWork: option, treeView1 target ID,
                        // dragged XML node ID. For example, dragging XML node 5 onto label 12
                        // sends "Drag", 12, 5. The transfer button sends "Button", the selected
                        // ID, 0. The tree and the button stay disabled until RunWorkerCompleted.
                        // By then treeView1_DragOver has made the drop target the selected node,
                        // so that is the node the completed handler reloads.
                        string strTransferoption = "Drag";
                        int intDestNodeID = Convert.ToInt32(dragNode.Name);
                        int intParentNodeID = Convert.ToInt32(targetNode.Name);

                        arFilterCond = new ArrayList();
                        arFilterCond.Add(strTransferoption);
                        arFilterCond.Add(intParentNodeID);
                        arFilterCond.Add(intDestNodeID);


                        btntransfer.Enabled = false;
                        progressBar2.Visible = true;
                        lblPercentage_Transfer.Visible = true;
                        treeView1.Enabled = false;

                        backgroundWorker_TreasnferLabel.RunWorkerAsync(arFilterCond);
                    }
                }
            }
            catch (Exception ex) when (ex.Message == Functions.Msg_AlreadyExist)
            {
                MessageBox.Show("Label already exists");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Resets intpos on every drop, including refused ones and failures, so the next
                // drag starts in treeView1 mode.
                intpos = 0;
            }
        }

        /// <summary>
        /// Starts a drag from treeView1. intpos is reset to 0, the dragged node is selected, and a
        /// drag image is drawn: the first tree icon at the left and the node text after one indent,
        /// in a bitmap the width of the node plus the indent. The horizontal hotspot is capped at
        /// 536 and the vertical one is shifted by 20. DoDragDrop returns only when the drag ends,
        /// so ImageList_EndDrag runs after the drop handlers.
        /// </summary>
        private void treeView1_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            intpos = 0;
            // Set the drag node and initiate the DragDrop  
            dragNode = (TreeNode)e.Item;
            treeView1.SelectedNode = dragNode;
            imageListDrag.Images.Clear();
            imageListDrag.ImageSize = new Size(dragNode.Bounds.Size.Width + treeView1.Indent, dragNode.Bounds.Height);
            Bitmap bmp = new Bitmap(dragNode.Bounds.Width + treeView1.Indent, dragNode.Bounds.Height);
            Graphics gfx = Graphics.FromImage(bmp);
            gfx.DrawImage(imageList_Tree.Images[0], 0, 0);
            gfx.DrawString(dragNode.Text, treeView1.Font, new SolidBrush(treeView1.ForeColor), (float)treeView1.Indent, 1.0F);
            imageListDrag.Images.Add(bmp);
            Point pSource = treeView1.PointToClient(Control.MousePosition);
            int intdrawposX = 0;
            intdrawposX = pSource.X + treeView2.Right + treeView1.Indent + dragNode.Bounds.Left;
            if (intdrawposX > 536)
            {
                intdrawposX = 536;
            }
            int intdrawposY = pSource.Y - dragNode.Bounds.Top;
            intdrawposY = intdrawposY + 20;
            bool started = cls_TreeView_Drag_Drop.ImageList_BeginDrag(imageListDrag.Handle, 0, intdrawposX, intdrawposY);
            if (started)
            {
                treeView1.DoDragDrop(bmp, DragDropEffects.Move);
                cls_TreeView_Drag_Drop.ImageList_EndDrag();
            }
        }

        /// <summary>
        /// Selects the node under a click, including a right-click, so the context menu acts on
        /// that node. A click on empty space sets the selection to null.
        /// </summary>
        private void treeView1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                TreeNode tn;
                tn = treeView1.GetNodeAt(e.Location);
                treeView1.SelectedNode = tn;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// After any key is released, puts back a node text saved in strtemTnodtext, if one was
        /// saved.
        /// </summary>
        private void treeView1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (TempTreenode != null)
                {
                    TempTreenode.Text = strtemTnodtext;
                    strtemTnodtext = "";
                    TempTreenode = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Passes the expanding node to Import_Label_bal.GetLables_BeforeExpand, which fills in its
        /// children. The cut, copy and drag code all rely on this handler, through the Expand calls
        /// they make.
        /// </summary>
        private void treeView1_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            try
            {
                using (MelriNix.Classes.baLayer.Import_Label_bal objLabel = new MelriNix.Classes.baLayer.Import_Label_bal())
                {
                    objLabel.GetLables_BeforeExpand(e, treeView1);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Saves the result of an edit. For an unsaved "New node", the typed name, or "New node"
        /// when the edit returned no label, is inserted under the parent's ID and the returned ID
        /// becomes the node's Name. For an existing label, a changed name is saved with the parent
        /// recorded in BeforeLabelEdit. In both cases CancelEdit keeps the TreeView from applying
        /// the raw typed text, because the text is then rebuilt from the database with its count.
        /// </summary>
        private void treeView1_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            string strlabeltext = "";
            try
            {
                if (e.Node.Name == "New node")
                {
                    if (e.Label != null)
                    {
                        strlabeltext = e.Label.ToString();
                    }
                    else
                    {
                        strlabeltext = "New node";
                    }
                    // A new node under a parent that is itself unsaved has no parent ID to store
                    // under, so nothing is inserted.
                    if (e.Node.Parent.Name.ToString().Trim() == "New node")
                    {
                        return;
                    }
                    int keysequence;
                    using (cls_Label objLabel = new cls_Label())
                    {
                        keysequence = objLabel.Label_Master_Insert_Tree(strlabeltext, Convert.ToInt32(e.Node.Parent.Name.ToString()));
                    }
                    e.Node.Name = keysequence.ToString();
                    e.CancelEdit = true;
                    MaintainTreeNodecountFromDB(e.Node);
                }
                else
                {
                    if (e.Label != null)
                    {
                        using (cls_Label objLabel = new cls_Label())
                        {
                            objLabel.Label_Master_Update(Convert.ToInt32(e.Node.Name.ToString()), e.Label.ToString(), Convert.ToInt32(str_parentID_ForEdit));
                        }
                        e.CancelEdit = true;
                        strlabeltext = e.Label.ToString();
                        GetLables_inTree_single(Convert.ToInt32(e.Node.Name.ToString().Trim()), e.Node);
                    }
                    else
                    {
                        // With no label the edit was cancelled or left unchanged, so reloading
                        // only restores the count suffix removed by the Edit command.
                        GetLables_inTree_single(Convert.ToInt32(e.Node.Name.ToString().Trim()), e.Node);
                    }

                }
            }
            catch (Exception ex) when (ex.Message == Functions.Msg_AlreadyExist)
            {
                // The data layer reports a duplicate name with Msg_AlreadyExist. An unsaved
                // node with no typed text is dropped; otherwise editing restarts so another
                // name can be entered.
                MessageBox.Show("Label is already exist, please add with another name.");
                if (e.Label == null)
                {
                    e.Node.Remove();
                }
                else
                {
                    e.CancelEdit = true;
                    e.Node.Text = e.Node.Text;
                    e.Node.BeginEdit();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after every edit. It turns LabelEdit off so that only the menu commands
                // start edits, and it re-enables "Add new", which BeforeLabelEdit disabled.
                treeView1.SelectedNode = e.Node;
                strtemTnodtext = "";
                TempTreenode = null;
                treeView1.LabelEdit = false;
                addNewToolStripMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// Records the parent ID needed by AfterLabelEdit and disables "Add new" until the edit
        /// finishes. Exceptions raised here are ignored.
        /// </summary>
        private void treeView1_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            DataSet ds = new DataSet();
            try
            {
                if (e.Node == treeView1.TopNode)
                {
                    MessageBox.Show("You are not allowed to edit the top node ,  select the node");
                }
                else
                {
                    str_parentID_ForEdit = e.Node.Parent.Name;
                    addNewToolStripMenuItem.Enabled = false;
                    e.CancelEdit = false;
                }
            }
            catch
            {
            }
            finally
            {
                ds.Dispose();
            }
        }

        /// <summary>
        /// Stops the drag image and the auto-scroll timer when the pointer leaves treeView1 without
        /// dropping.
        /// </summary>
        private void treeView1_DragLeave(object sender, System.EventArgs e)
        {
            cls_TreeView_Drag_Drop.ImageList_DragLeave(treeView1.Handle);
            timer1.Enabled = false;
        }

        /// <summary>
        /// Moves the drag image with the pointer, using one formula for drags that began in
        /// treeView1 (intpos 0) and another for drags from treeView2. It selects the node under the
        /// pointer as the visible drop target. With no node under the pointer the drop is refused.
        /// </summary>
        private void treeView1_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Point screenPoint = PointToClient(new System.Drawing.Point(e.X, e.Y));
            if (intpos == 0)
            {
                cls_TreeView_Drag_Drop.ImageList_DragMove(screenPoint.X - treeView1.Left, screenPoint.Y - treeView1.Top - 30);
            }
            else
            {
                cls_TreeView_Drag_Drop.ImageList_DragMove(screenPoint.X + treeView1.Left + 90, e.Y + 50);
            }
            Point targetPoint = treeView1.PointToClient(new System.Drawing.Point(e.X, e.Y));
            // Select the node at the mouse position.  
            TreeNode targetNode = treeView1.GetNodeAt(targetPoint);
            if (targetNode == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = DragDropEffects.Move;
            if (tempDropNode != targetNode)
            {
                cls_TreeView_Drag_Drop.ImageList_DragShowNolock(false);
                treeView1.SelectedNode = targetNode;
                cls_TreeView_Drag_Drop.ImageList_DragShowNolock(true);
                tempDropNode = targetNode;
            }
            // Refuses a drop on any node inside the dragged node's subtree. For example, when A is
            // dragged over C in A > B > C, C's parent B does not match but B's parent A does, so
            // the effect becomes None.
            for (TreeNode node = targetNode; node.Parent != null; node = node.Parent)
            {
                if (node.Parent == dragNode) e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Runs the hit test and the subtree check twice: once against treeView2 and then against
        /// treeView1 at the same screen point. The effect left in place is the one set by the
        /// treeView1 test, because it runs last. The drag image is moved twice, with X measured
        /// from treeView2's left edge and then from treeView1's.
        /// </summary>
        private void treeView2_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Point screenPoint = PointToClient(new System.Drawing.Point(e.X, e.Y));
            cls_TreeView_Drag_Drop.ImageList_DragMove(screenPoint.X - treeView2.Left, screenPoint.Y - treeView1.Top - 30);
            cls_TreeView_Drag_Drop.ImageList_DragMove(screenPoint.X - treeView1.Left, screenPoint.Y - treeView1.Top - 30);


            Point targetPoint = treeView2.PointToClient(new System.Drawing.Point(e.X, e.Y));
            // Select the node at the mouse position.  
            TreeNode targetNode = treeView2.GetNodeAt(targetPoint);
            if (targetNode == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = DragDropEffects.Move;

            if (tempDropNode != targetNode)
            {
                cls_TreeView_Drag_Drop.ImageList_DragShowNolock(false);
                treeView2.SelectedNode = targetNode;
                cls_TreeView_Drag_Drop.ImageList_DragShowNolock(true);
                tempDropNode = targetNode;
            }
            TreeNode tmpNode = targetNode;
            while (tmpNode.Parent != null)
            {
                if (tmpNode.Parent == dragNode)
                { e.Effect = DragDropEffects.None; }
                tmpNode = tmpNode.Parent;
            }
            Point targetPoint1 = treeView1.PointToClient(new System.Drawing.Point(e.X, e.Y));

            // Select the node at the mouse position.  
            TreeNode targetNode1 = treeView1.GetNodeAt(targetPoint1);
            if (targetNode1 == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = DragDropEffects.Move;

            if (tempDropNode != targetNode1)
            {
                cls_TreeView_Drag_Drop.ImageList_DragShowNolock(false);
                treeView2.SelectedNode = targetNode1;
                cls_TreeView_Drag_Drop.ImageList_DragShowNolock(true);
                tempDropNode = targetNode1;
            }

            TreeNode tmpNode1 = targetNode1;
            while (tmpNode1.Parent != null)
            {
                if (tmpNode1.Parent == dragNode)
                { e.Effect = DragDropEffects.None; }
                tmpNode1 = tmpNode1.Parent;
            }
        }

        /// <summary>
        /// For a Move the default drag cursors are turned off and treeView1's cursor is set to the
        /// normal arrow, so only the custom drag image shows the move. Other effects keep the
        /// system cursors.
        /// </summary>
        private void treeView1_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e)
        {
            if (e.Effect == DragDropEffects.Move)
            {
                // Set the custom cursor based upon the effect.  
                e.UseDefaultCursors = false;
                treeView1.Cursor = Cursors.Default;
            }
            else
                e.UseDefaultCursors = true;
        }

        /// <summary>
        /// When the XML file carried no label counts, they are computed the first time a node is
        /// expanded. Label_Tree_Node_Count_XML is called for the children only while the first
        /// child's trimmed text still equals its trimmed Tag.
        /// </summary>
        private void treeView2_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            if (IsXML_has_LabelCount)
                return;
            MelriNix.Classes.baLayer.Import_Label_bal objLabel = new MelriNix.Classes.baLayer.Import_Label_bal();
            try
            {
                if (e.Node.Nodes.Count > 0)
                    if (e.Node.Nodes[0].Text.Trim() == e.Node.Nodes[0].Tag.ToString().Trim())
                        objLabel.Label_Tree_Node_Count_XML(e.Node.Nodes);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                objLabel = null;
            }
        }

        /// <summary>
        /// Turns drops back on for treeView2, since treeView1_DragEnter turns them off during drags
        /// from treeView1.
        /// </summary>
        private void treeView2_Enter(object sender, EventArgs e)
        {
            treeView2.Refresh();
            treeView2.AllowDrop = true;
        }

        /// <summary>
        /// Starts the drag image and the timer for a drag over treeView2. It also makes intpos
        /// non-zero: e.Y minus the tree's top plus 30 the first time, minus 20 on later entries.
        /// For example, e.Y = 300 with Top = 23 gives 307. The non-zero value switches treeView1's
        /// DragEnter and DragOver to their treeView2 behaviour. MdiParent.Refresh assumes the form
        /// is shown as an MDI child.
        /// </summary>
        private void treeView2_DragEnter(object sender, DragEventArgs e)
        {
            cls_TreeView_Drag_Drop.ImageList_DragEnter(treeView2.Handle, e.X + treeView2.Left, e.Y - treeView2.Top);
            timer1.Enabled = true;
            if (intpos == 0)
            {
                intpos = e.Y - treeView2.Top + 30;
            }
            else
            {
                intpos = e.Y - treeView2.Top - 20;
            }
            this.Refresh();
            treeView2.Refresh();
            treeView1.Refresh();
            MdiParent.Refresh();
            treeView2.AllowDrop = true;
        }

        /// <summary>
        /// Stops the drag image and timer and repaints the form, both trees and the MDI parent,
        /// clearing any image left behind.
        /// </summary>
        private void treeView2_DragLeave(object sender, EventArgs e)
        {
            try
            {
                cls_TreeView_Drag_Drop.ImageList_DragLeave(treeView2.Handle);
                timer1.Enabled = false;
                this.Refresh();
                treeView2.Refresh();
                treeView1.Refresh();
                MdiParent.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same cursor rule as treeView1_GiveFeedback, also applied to treeView1's cursor.
        /// </summary>
        private void treeView2_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            try
            {
                if (e.Effect == DragDropEffects.Move)
                {
                    e.UseDefaultCursors = false;
                    treeView1.Cursor = Cursors.Default;
                }
                else
                    e.UseDefaultCursors = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Starts a drag of an XML label. The drag image is built as in treeView1_ItemDrag, except
        /// that any horizontal hotspot over 32 becomes 52 and the vertical shift is 40. intpos is
        /// not reset here; treeView2_DragEnter sets it as soon as the pointer enters treeView2.
        /// </summary>
        private void treeView2_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                // Set the drag node and initiate the DragDrop
                dragNode = (TreeNode)e.Item;
                treeView2.SelectedNode = dragNode;

                imageListDrag.Images.Clear();
                imageListDrag.ImageSize = new Size(dragNode.Bounds.Size.Width + treeView1.Indent, dragNode.Bounds.Height);
                Bitmap bmp = new Bitmap(dragNode.Bounds.Width + treeView2.Indent, dragNode.Bounds.Height);
                Graphics gfx = Graphics.FromImage(bmp);
                gfx.DrawImage(imageList_Tree.Images[0], 0, 0);

                gfx.DrawString(dragNode.Text, treeView1.Font, new SolidBrush(treeView2.ForeColor), (float)treeView2.Indent, 1.0F);
                imageListDrag.Images.Add(bmp);
                Point pSource = treeView2.PointToClient(Control.MousePosition);
                int intdrawposX = 0;
                intdrawposX = pSource.X + treeView1.Right + treeView1.Indent + dragNode.Bounds.Left;
                if (intdrawposX > 32)
                {
                    intdrawposX = 52;
                }
                int intdrawposY = pSource.Y - dragNode.Bounds.Top;
                intdrawposY = intdrawposY + 40;
                bool started = cls_TreeView_Drag_Drop.ImageList_BeginDrag(imageListDrag.Handle, 0, intdrawposX, intdrawposY);
                if (started)
                {
                    treeView2.DoDragDrop(bmp, DragDropEffects.Move);

                    cls_TreeView_Drag_Drop.ImageList_EndDrag();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A drop on treeView2 changes no data. The point is hit-tested on treeView1, and unless
        /// the node found is the dragged one, dragNode is cleared and the timer stopped. Exceptions
        /// are ignored.
        /// </summary>
        private void treeView2_DragDrop(object sender, DragEventArgs e)
        {
            try
            {

                cls_TreeView_Drag_Drop.ImageList_DragLeave(treeView1.Handle);
                Point targetPoint = treeView1.PointToClient(new System.Drawing.Point(e.X, e.Y));
                TreeNode targetNode = treeView1.GetNodeAt(targetPoint);
                if (dragNode != targetNode)
                {
                    dragNode = null;
                    timer1.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Check changes made in code arrive with Action Unknown and are skipped. Without that, the
        /// state updates made by treeViewXML_AfterCheck would start this handler again. User
        /// changes are applied to lst_Label_Master while treeView2 redrawing is suspended.
        /// </summary>
        private void treeView2_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown)
            {
                return;
            }
            else
            {
                try
                {
                    treeView2.BeginUpdate();
                    using (MelriNix.Classes.baLayer.Import_Label_bal objLabel = new MelriNix.Classes.baLayer.Import_Label_bal())
                    {
                        objLabel.treeViewXML_AfterCheck(e, lst_Label_Master);
                    }
                    treeView2.EndUpdate();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("treeView_LabelXML_AfterCheck" + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Checks that the path is present and passes IsValid_FilePath. It then disables the
        /// button, suspends treeView2's drawing and starts the load worker with the trimmed path.
        /// EndUpdate and the button are restored in RunWorkerCompleted, or in the catch block if
        /// the start fails.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtfilepath.Text.ToString().Trim() == "")
                {
                    MessageBox.Show("Please select file path");
                    txtfilepath.Focus();
                    return;
                }
                using (MelriNix.Classes.baLayer.Import_Label_bal ibal = new MelriNix.Classes.baLayer.Import_Label_bal())
                {
                    if (!ibal.IsValid_FilePath(txtfilepath.Text.ToString().Trim()))
                    {
                        MessageBox.Show("Please select valid file path");
                        txtfilepath.Focus();
                        return;
                    }
                }
                btnAdd.Enabled = false;
                treeView2.BeginUpdate();
                progressBar1.Visible = true;
                lblPrcentage_LoadXML.Visible = true;
                backgroundWorker_LoadXML.WorkerReportsProgress = true;
                backgroundWorker_LoadXML.RunWorkerAsync(txtfilepath.Text.ToString().Trim());
            }
            catch (Exception ex)
            {
                btnAdd.Enabled = true;
                treeView2.EndUpdate();
                progressBar1.Visible = false;
                lblPrcentage_LoadXML.Visible = false;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lets the user pick only .xml files and puts the chosen path in the text box. A cancelled
        /// dialog leaves the text box unchanged.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "XML (*.xml) |*.xml";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtfilepath.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Runs on a worker thread. The XML is parsed into lst_Label_Master, which returns whether
        /// the file included counts. treeView2 is then built from ID 0 with that flag, and the
        /// worker is passed along for progress reports. Exceptions are stored in
        /// BackgroundWorker_ErrorMessage instead of reaching e.Error.
        /// </summary>
        private void backgroundWorker_LoadXML_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            MelriNix.Classes.baLayer.Import_Label_bal objlabel = new MelriNix.Classes.baLayer.Import_Label_bal();
            try
            {
                BackgroundWorker_ErrorMessage = "";
                string strXMLfile_path = e.Argument.ToString().Trim();
                IsXML_has_LabelCount = objlabel.Label_Master_SetData_FromXML_Async(strXMLfile_path, lst_Label_Master, backgroundWorker_LoadXML);
                objlabel.GetLables_inTree_Async(0, treeView2, lst_Label_Master, IsXML_has_LabelCount, backgroundWorker_LoadXML);
            }
            catch (Exception ex)
            {
                BackgroundWorker_ErrorMessage = ex.Message.Trim();
            }
            finally
            {
                objlabel = null;
            }
        }

        /// <summary>
        /// Runs on the UI thread. ProgressBar.Value accepts only numbers between Minimum and
        /// Maximum, 0 to 100 here, so a report outside that range throws.
        /// </summary>
        private void backgroundWorker_LoadXML_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Change the value of the ProgressBar to the BackgroundWorker progress.
            progressBar1.Value = e.ProgressPercentage;
            // Set the text.
            lblPrcentage_LoadXML.Text = e.ProgressPercentage.ToString() + "% Loaded";
        }

        /// <summary>
        /// On a stored error the message is shown and the method returns, but the finally block
        /// still resumes treeView2 drawing and re-enables the controls. Otherwise the first XML
        /// node is expanded, so at least one node must have been loaded, and the form closes if a
        /// close was requested during the load.
        /// </summary>
        private void backgroundWorker_LoadXML_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(BackgroundWorker_ErrorMessage))
                {
                    MessageBox.Show(BackgroundWorker_ErrorMessage);
                    return;
                }
                treeView2.Nodes[0].Expand();
                if (isFormRequested_ToClose)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("backgroundWorker_LoadXML_RunWorkerCompleted: " + ex.Message);
            }
            finally
            {
                treeView2.EndUpdate();
                btnAdd.Enabled = true;
                progressBar1.Visible = false;
                lblPrcentage_LoadXML.Visible = false;
            }
        }

        /// <summary>
        /// Sends "Button", the selected label's Name and 0 to the transfer worker. With no node
        /// selected an exception is thrown and the controls disabled here are enabled again.
        /// </summary>
        private void btntransfer_Click(object sender, System.EventArgs e)
        {
            try
            {
                ArrayList arFilterCond = new ArrayList();
                arFilterCond.Add("Button");
                arFilterCond.Add(treeView1.SelectedNode.Name);
                arFilterCond.Add(0);

                btntransfer.Enabled = false;
                progressBar2.Visible = true;
                lblPercentage_Transfer.Visible = true;
                treeView1.Enabled = false;

                backgroundWorker_TreasnferLabel.RunWorkerAsync(arFilterCond);
            }
            catch (Exception ex)
            {
                btntransfer.Enabled = true;
                progressBar2.Visible = false;
                lblPercentage_Transfer.Visible = false;
                treeView1.Enabled = true;

                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Reads the arguments by position: slot 1 is always the treeView1 label that receives the
        /// labels, and slot 2 is the dragged XML node's ID, or 0 for the button. "Button" transfers
        /// through Label_Master_Transfer_FromXML_Async with the target and the list. Any other
        /// option goes through the drag method with the XML node ID, the target and the list.
        /// </summary>
        private void backgroundWorker_TreasnferLabel_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            MelriNix.Classes.baLayer.Import_Label_bal objLabel_dbl = new MelriNix.Classes.baLayer.Import_Label_bal();
            try
            {
                BackgroundWorker_ErrorMessage = "";

                string strTransferoption = (e.Argument as ArrayList)[0].ToString().Trim();
                int intDestNodeID = Convert.ToInt32((e.Argument as ArrayList)[1].ToString().Trim());
                int intParentNodeID = Convert.ToInt32((e.Argument as ArrayList)[2].ToString().Trim());

                if (strTransferoption.Trim() == "Button")
                {
                    objLabel_dbl.Label_Master_Transfer_FromXML_Async(intDestNodeID, lst_Label_Master, backgroundWorker_TreasnferLabel);
                }
                else
                {
                    objLabel_dbl.Label_Master_Insert_Update_Copy_Paste_DragAndDrop_FromXML_Async(intParentNodeID, intDestNodeID, lst_Label_Master, backgroundWorker_TreasnferLabel);
                }
            }
            catch (Exception ex)
            {
                BackgroundWorker_ErrorMessage = ex.Message;
            }
            finally
            {
                objLabel_dbl = null;
            }
        }

        /// <summary>
        /// Runs on the UI thread. progressBar2 has the default 0 to 100 range, so the reported
        /// percentage must stay within it.
        /// </summary>
        private void backgroundWorker_TreasnferLabel_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            progressBar2.Value = e.ProgressPercentage;
            lblPercentage_Transfer.Text = e.ProgressPercentage.ToString() + "% completed";
        }

        /// <summary>
        /// After a successful transfer, the selected treeView1 node's children are cleared and
        /// rebuilt from the database, and its counts are updated. On a stored error, the finally
        /// block still re-enables the tree and the transfer button.
        /// </summary>
        private void backgroundWorker_TreasnferLabel_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            MelriNix.Classes.baLayer.Import_Label_bal objlabel = new MelriNix.Classes.baLayer.Import_Label_bal();
            try
            {
                if (!string.IsNullOrEmpty(BackgroundWorker_ErrorMessage.Trim()))
                {
                    MessageBox.Show(BackgroundWorker_ErrorMessage);
                    return;
                }

                if (isFormRequested_ToClose)
                {
                    this.Close();
                }


                treeView1.SelectedNode.Nodes.Clear();
                objlabel.GetLables_inTree(Convert.ToInt32(treeView1.SelectedNode.Name), treeView1.SelectedNode.Nodes);
                objlabel.Treeview_Update_Count(treeView1.SelectedNode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                treeView1.Enabled = true;
                btntransfer.Enabled = true;
                progressBar2.Visible = false;
                lblPercentage_Transfer.Visible = false;
                objlabel = null;
            }
        }

        /// <summary>
        /// Disposes the designer container, and with it the context menu, the image lists and the
        /// timer created with it, before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every handler used above. treeView1 gets the context menu
        /// with its shortcut keys, drag-and-drop, label editing and lazy expansion. treeView2 gets
        /// check boxes, drag-and-drop and lazy counts. The timer is set to 200 ms. Both workers
        /// report progress and accept cancellation requests, and the form's Load and FormClosing
        /// events are hooked here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Restore_Labels));
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.addNewToolStripMenuItem = new ToolStripMenuItem();
            this.editToolStripMenuItem = new ToolStripMenuItem();
            this.deleteToolStripMenuItem = new ToolStripMenuItem();
            this.cutToolStripMenuItem = new ToolStripMenuItem();
            this.copyToolStripMenuItem = new ToolStripMenuItem();
            this.pasteToolStripMenuItem = new ToolStripMenuItem();
            this.imageList_Tree = new ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.imageListDrag = new ImageList(this.components);
            this.treeView1 = new TreeView();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.listBox1 = new ListBox();
            this.treeView2 = new TreeView();
            this.label6 = new Label();
            this.txtfilepath = new TextBox();
            this.btnBrowse = new Button();
            this.btnAdd = new Button();
            this.openFileDialog1 = new OpenFileDialog();
            this.btntransfer = new Button();
            this.treeView3 = new TreeView();
            this.groupBox3 = new GroupBox();
            this.groupBox4 = new GroupBox();
            this.lblPercentage_Transfer = new Label();
            this.progressBar2 = new ProgressBar();
            this.progressBar1 = new ProgressBar();
            this.progressBar3 = new ProgressBar();
            this.backgroundWorker_LoadXML = new System.ComponentModel.BackgroundWorker();
            this.lblPrcentage_LoadXML = new Label();
            this.backgroundWorker_TreasnferLabel = new System.ComponentModel.BackgroundWorker();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.addNewToolStripMenuItem,
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(177, 136);
            // 
            // addNewToolStripMenuItem
            // 
            this.addNewToolStripMenuItem.Name = "addNewToolStripMenuItem";
            this.addNewToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.N)));
            this.addNewToolStripMenuItem.Size = new Size(176, 22);
            this.addNewToolStripMenuItem.Text = "Add new";
            this.addNewToolStripMenuItem.Click += new System.EventHandler(this.addNewToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.ShortcutKeys = Keys.F2;
            this.editToolStripMenuItem.Size = new Size(176, 22);
            this.editToolStripMenuItem.Text = "Edit";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.Delete)));
            this.deleteToolStripMenuItem.Size = new Size(176, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.Control | Keys.Shift) | Keys.X)));
            this.cutToolStripMenuItem.Size = new Size(176, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.Control | Keys.Shift) | Keys.C)));
            this.copyToolStripMenuItem.Size = new Size(176, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = ((Keys)(((Keys.Control | Keys.Shift) | Keys.V)));
            this.pasteToolStripMenuItem.Size = new Size(176, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // imageList_Tree
            // 
            this.imageList_Tree.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList_Tree.ImageStream")));
            this.imageList_Tree.TransparentColor = Color.Transparent;
            this.imageList_Tree.Images.SetKeyName(0, "Label_16x16.gif");
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // imageListDrag
            // 
            this.imageListDrag.ColorDepth = ColorDepth.Depth8Bit;
            this.imageListDrag.ImageSize = new Size(16, 16);
            this.imageListDrag.TransparentColor = Color.Transparent;
            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.Font = new Font("Microsoft Sans Serif", 9.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList_Tree;
            this.treeView1.ItemHeight = 21;
            this.treeView1.Location = new Point(9, 23);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new Size(244, 376);
            this.treeView1.TabIndex = 11;
            this.treeView1.BeforeLabelEdit += new NodeLabelEditEventHandler(this.treeView1_BeforeLabelEdit);
            this.treeView1.AfterLabelEdit += new NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.BeforeExpand += new TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
            this.treeView1.ItemDrag += new ItemDragEventHandler(this.treeView1_ItemDrag);
            this.treeView1.DragDrop += new DragEventHandler(this.treeView1_DragDrop);
            this.treeView1.DragEnter += new DragEventHandler(this.treeView1_DragEnter);
            this.treeView1.DragOver += new DragEventHandler(this.treeView1_DragOver);
            this.treeView1.DragLeave += new System.EventHandler(this.treeView1_DragLeave);
            this.treeView1.GiveFeedback += new GiveFeedbackEventHandler(this.treeView1_GiveFeedback);
            this.treeView1.KeyUp += new KeyEventHandler(this.treeView1_KeyUp);
            this.treeView1.MouseClick += new MouseEventHandler(this.treeView1_MouseClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.treeView1);
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 9.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new Point(540, 106);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(9);
            this.groupBox1.Size = new Size(262, 408);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Existing labels";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.listBox1);
            this.groupBox2.Controls.Add(this.treeView2);
            this.groupBox2.Font = new Font("Microsoft Sans Serif", 9.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new Point(6, 106);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(9);
            this.groupBox2.Size = new Size(346, 410);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "New labels";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 15;
            this.listBox1.Location = new Point(446, 10);
            this.listBox1.Name = "listBox1";
            this.listBox1.SelectionMode = SelectionMode.MultiExtended;
            this.listBox1.Size = new Size(44, 34);
            this.listBox1.TabIndex = 0;
            this.listBox1.Visible = false;
            // 
            // treeView2
            // 
            this.treeView2.AllowDrop = true;
            this.treeView2.CheckBoxes = true;
            this.treeView2.Dock = DockStyle.Fill;
            this.treeView2.Font = new Font("Microsoft Sans Serif", 9.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.treeView2.ImageIndex = 0;
            this.treeView2.ImageList = this.imageList_Tree;
            this.treeView2.Indent = 19;
            this.treeView2.ItemHeight = 21;
            this.treeView2.Location = new Point(9, 23);
            this.treeView2.Name = "treeView2";
            this.treeView2.SelectedImageIndex = 0;
            this.treeView2.Size = new Size(328, 378);
            this.treeView2.TabIndex = 0;
            this.treeView2.AfterCheck += new TreeViewEventHandler(this.treeView2_AfterCheck);
            this.treeView2.BeforeExpand += new TreeViewCancelEventHandler(this.treeView2_BeforeExpand);
            this.treeView2.ItemDrag += new ItemDragEventHandler(this.treeView2_ItemDrag);
            this.treeView2.DragDrop += new DragEventHandler(this.treeView2_DragDrop);
            this.treeView2.DragEnter += new DragEventHandler(this.treeView2_DragEnter);
            this.treeView2.DragOver += new DragEventHandler(this.treeView2_DragOver);
            this.treeView2.DragLeave += new System.EventHandler(this.treeView2_DragLeave);
            this.treeView2.GiveFeedback += new GiveFeedbackEventHandler(this.treeView2_GiveFeedback);
            this.treeView2.Enter += new System.EventHandler(this.treeView2_Enter);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 9.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(10, 28);
            this.label6.Name = "label6";
            this.label6.Size = new Size(87, 16);
            this.label6.TabIndex = 4;
            this.label6.Text = "Select the file";
            // 
            // txtfilepath
            // 
            this.txtfilepath.Font = new Font("Microsoft Sans Serif", 9.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtfilepath.Location = new Point(99, 24);
            this.txtfilepath.Name = "txtfilepath";
            this.txtfilepath.Size = new Size(297, 21);
            this.txtfilepath.TabIndex = 5;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Font = new Font("Microsoft Sans Serif", 9.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.Location = new Point(402, 23);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(87, 27);
            this.btnBrowse.TabIndex = 6;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new Font("Microsoft Sans Serif", 9.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new Point(496, 23);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(118, 27);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "Get Labels";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.RestoreDirectory = true;
            // 
            // btntransfer
            // 
            this.btntransfer.Location = new Point(6, 140);
            this.btntransfer.Name = "btntransfer";
            this.btntransfer.Size = new Size(161, 30);
            this.btntransfer.TabIndex = 0;
            this.btntransfer.Text = "Transfer Label>>";
            this.btntransfer.UseVisualStyleBackColor = false;
            this.btntransfer.Click += new System.EventHandler(this.btntransfer_Click);
            // 
            // treeView3
            // 
            this.treeView3.AllowDrop = true;
            this.treeView3.CheckBoxes = true;
            this.treeView3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.treeView3.ImageIndex = 0;
            this.treeView3.ImageList = this.imageList_Tree;
            this.treeView3.Indent = 19;
            this.treeView3.ItemHeight = 21;
            this.treeView3.LabelEdit = true;
            this.treeView3.Location = new Point(69, 140);
            this.treeView3.Name = "treeView3";
            this.treeView3.SelectedImageIndex = 0;
            this.treeView3.Size = new Size(20, 11);
            this.treeView3.TabIndex = 8;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.btnAdd);
            this.groupBox3.Controls.Add(this.txtfilepath);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.btnBrowse);
            this.groupBox3.Font = new Font("Microsoft Sans Serif", 9.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new Point(6, 5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(796, 70);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Select";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.groupBox4.Controls.Add(this.lblPercentage_Transfer);
            this.groupBox4.Controls.Add(this.btntransfer);
            this.groupBox4.Controls.Add(this.progressBar2);
            this.groupBox4.Controls.Add(this.treeView3);
            this.groupBox4.Location = new Point(359, 106);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(175, 409);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            // 
            // lblPercentage_Transfer
            // 
            this.lblPercentage_Transfer.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblPercentage_Transfer.Location = new Point(3, 91);
            this.lblPercentage_Transfer.Name = "lblPercentage_Transfer";
            this.lblPercentage_Transfer.Size = new Size(164, 27);
            this.lblPercentage_Transfer.TabIndex = 14;
            this.lblPercentage_Transfer.Text = "0%";
            this.lblPercentage_Transfer.TextAlign = ContentAlignment.MiddleCenter;
            this.lblPercentage_Transfer.Visible = false;
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new Point(3, 118);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new Size(164, 15);
            this.progressBar2.TabIndex = 11;
            this.progressBar2.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(6, 82);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(346, 18);
            this.progressBar1.TabIndex = 10;
            this.progressBar1.Visible = false;
            // 
            // progressBar3
            // 
            this.progressBar3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.progressBar3.Location = new Point(540, 81);
            this.progressBar3.Maximum = 5000;
            this.progressBar3.Name = "progressBar3";
            this.progressBar3.Size = new Size(263, 19);
            this.progressBar3.TabIndex = 12;
            this.progressBar3.Visible = false;
            // 
            // backgroundWorker_LoadXML
            // 
            this.backgroundWorker_LoadXML.WorkerReportsProgress = true;
            this.backgroundWorker_LoadXML.WorkerSupportsCancellation = true;
            this.backgroundWorker_LoadXML.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_LoadXML_DoWork);
            this.backgroundWorker_LoadXML.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_LoadXML_ProgressChanged);
            this.backgroundWorker_LoadXML.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_LoadXML_RunWorkerCompleted);
            // 
            // lblPrcentage_LoadXML
            // 
            this.lblPrcentage_LoadXML.AutoSize = true;
            this.lblPrcentage_LoadXML.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblPrcentage_LoadXML.Location = new Point(357, 85);
            this.lblPrcentage_LoadXML.Name = "lblPrcentage_LoadXML";
            this.lblPrcentage_LoadXML.Size = new Size(23, 13);
            this.lblPrcentage_LoadXML.TabIndex = 13;
            this.lblPrcentage_LoadXML.Text = "0%";
            this.lblPrcentage_LoadXML.Visible = false;
            // 
            // backgroundWorker_TreasnferLabel
            // 
            this.backgroundWorker_TreasnferLabel.WorkerReportsProgress = true;
            this.backgroundWorker_TreasnferLabel.WorkerSupportsCancellation = true;
            this.backgroundWorker_TreasnferLabel.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_TreasnferLabel_DoWork);
            this.backgroundWorker_TreasnferLabel.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_TreasnferLabel_ProgressChanged);
            this.backgroundWorker_TreasnferLabel.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_TreasnferLabel_RunWorkerCompleted);
            // 
            // Restore_Labels
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(816, 522);
            this.Controls.Add(this.lblPrcentage_LoadXML);
            this.Controls.Add(this.progressBar3);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Font = new Font("Microsoft Sans Serif", 9.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Restore_Labels";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Import labels";
            this.FormClosing += new FormClosingEventHandler(this.Restore_Labels_FormClosing);
            this.Load += new System.EventHandler(this.lable_add_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
