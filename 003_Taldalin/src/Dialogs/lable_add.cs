/*
 * Lists the stored labels with check boxes and attaches the ticked ones to the given items, or
 * detaches them. The caller sets arrAttachmentFiles and intFormType, and for the search forms its
 * label tree and related controls. Load fills treeView1 through cls_Label. Attach and Detach first
 * gather the ticked label ids. They pass them with the items to cls_Label, and on success refresh
 * the caller's labels and close with OK. A result of zero changes keeps the dialog open with a
 * message.
 */
using MelriNix.Classes;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Taldalin
{
    /// <summary>
    /// Attach or detach labels. treeView1 holds the database labels with check boxes (node key =
    /// Label_ID); every ticked label is attached to, or detached from, every item of
    /// arrAttachmentFiles ("path|type" or "EntryID|3|folderEntryID|storeID"). Opened by the
    /// advanced search (intFormType 1), the quick search (2), the Office add-in and the Explorer
    /// "Label" verb (0). For 1 and 2 the caller's label trees get the new counts.
    /// </summary>
    public class lable_add : Form
    {
        /// <summary>
        /// Item strings in the caller's format; when there is exactly one, Load shows it in
        /// lblItems.
        /// </summary>
        public ArrayList arrAttachmentFiles;
        /// <summary>
        /// The caller's controls; any of them may be null, and they are touched only when
        /// intFormType is 1 or 2.
        /// </summary>
        public TreeView tv_Labels;
        public TreeView tv_treeViewSeachLabels;
        public Button btnViewOption;
        public LinkLabel lnkSearchBylabels;
        public int intFormType;

        private TreeView treeView1;
        private Label lblItems;
        private Button btnAttach;
        private Button btnDetach;
        private Button btnClose;

        public lable_add()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Label ids of every ticked node, at any depth.
        /// </summary>
        private void Get_Checked_Labels(TreeNodeCollection nodes, ArrayList arrLabels)
        {
            // Depth-first, each node judged by its own box: a ticked parent adds only its own id,
            // not its children's.
            foreach (TreeNode tn in nodes)
            {
                if (tn.Checked)
                {
                    // The node key, which is the id passed on to cls_Label.
                    arrLabels.Add(tn.Name);
                }
                Get_Checked_Labels(tn.Nodes, arrLabels);
            }
        }

        /// <summary>
        /// Returns the ticked labels, or null after telling the user why nothing can be done.
        /// </summary>
        private ArrayList Get_Labels_To_Apply()
        {
            ArrayList arrLabels = new ArrayList();
            // Items are checked before labels, so a call with neither shows the items message.
            if (arrAttachmentFiles == null || arrAttachmentFiles.Count == 0)
            {
                MessageBox.Show("Please select at least one file, folder or email");
                return null;
            }
            Get_Checked_Labels(treeView1.Nodes, arrLabels);
            if (arrLabels.Count == 0)
            {
                MessageBox.Show("Please select at least one label");
                return null;
            }
            return arrLabels;
        }

        /// <summary>
        /// Gives each changed label, and the labels above it, its new "Name (Count1, Count2)" text
        /// in the caller's label tree, the way the advanced search writes its label counts. No
        /// label is made or removed here, so the search tree and the counters keep their content
        /// and are only redrawn.
        /// </summary>
        private void Refresh_Caller(ArrayList arrLabels)
        {
            // Any other form type gets no refresh.
            if (intFormType != 1 && intFormType != 2)
            {
                return;
            }
            if (tv_Labels != null)
            {
                using (cls_Label objLabel = new cls_Label())
                {
                    foreach (string strLabelID in arrLabels)
                    {
                        // Searches by key at every depth; only the first match is used, and a
                        // label absent from the caller's tree is skipped.
                        TreeNode[] found = tv_Labels.Nodes.Find(strLabelID, true);
                        // Walks from the changed node up to the root; a label under P under root R
                        // makes three queries, for it, P and R.
                        for (TreeNode tn = (found.Length > 0 ? found[0] : null); tn != null; tn = tn.Parent)
                        {
                            DataSet ds = objLabel.Label_Master_Get_tree_For_Left(tn.Name, "C");
                            // With no row the node keeps its old text.
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                DataRow dr = ds.Tables[0].Rows[0];
                                // E.g. a label Work with counts 3 and 1 reads "Work (3, 1)".
                                tn.Text = dr["Label_Name"].ToString().Trim() + " (" + dr["Count1"].ToString().Trim() + ", " + dr["Count2"].ToString().Trim() + ")";
                            }
                            ds.Dispose();
                        }
                    }
                }
            }
            // The array may hold nulls, as each control is optional; only non-null ones are
            // redrawn.
            foreach (Control ctl in new Control[] { tv_Labels, tv_treeViewSeachLabels, btnViewOption, lnkSearchBylabels })
            {
                if (ctl != null)
                {
                    ctl.Refresh();
                }
            }
        }

        private void lable_add_Load(object sender, EventArgs e)
        {
            try
            {
                using (cls_Label objLabel = new cls_Label())
                {
                    objLabel.GetLables_inTree(0, treeView1.Nodes);
                }
                // Everything is expanded so nested labels can be ticked without opening branches.
                treeView1.ExpandAll();
                int intCount = (arrAttachmentFiles == null ? 0 : arrAttachmentFiles.Count);
                // The first item is read only when the count is exactly 1, so an empty or null
                // list shows "0 items selected" without an index error.
                lblItems.Text = intCount == 1 ? Functions.Get_path_OR_EntryID(arrAttachmentFiles[0].ToString()) : intCount.ToString() + " items selected";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnAttach_Click(object sender, EventArgs e)
        {
            try
            {
                ArrayList arrLabels = Get_Labels_To_Apply();
                if (arrLabels == null)
                {
                    return;
                }
                int intAttached;
                using (cls_Label objLabel = new cls_Label())
                {
                    // The returned count of new attachments decides the outcome; 0 leaves the
                    // dialog open.
                    intAttached = objLabel.Attach_Personal_Label(arrAttachmentFiles, arrLabels);
                }
                if (intAttached == 0)
                {
                    MessageBox.Show("Label already attached");
                    return;
                }
                Refresh_Caller(arrLabels);
                // OK tells the caller that labels changed.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // The network refusal has already been shown by cls_Label.
                if (ex.Message != Functions.Msg_NetworkNotAllowd)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void btnDetach_Click(object sender, EventArgs e)
        {
            try
            {
                ArrayList arrLabels = Get_Labels_To_Apply();
                if (arrLabels == null)
                {
                    return;
                }
                int intDetached;
                using (cls_Label objLabel = new cls_Label())
                {
                    // Same flow as attach, with the count of removed attachments.
                    intDetached = objLabel.Detach_Personal_Label(arrAttachmentFiles, arrLabels);
                }
                if (intDetached == 0)
                {
                    MessageBox.Show("Label is not attached");
                    return;
                }
                Refresh_Caller(arrLabels);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Every exception is shown as its message, and the dialog stays open.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// CheckBoxes on treeView1 provide the ticks that Get_Checked_Labels reads. Enter triggers
        /// Attach and Escape triggers Close.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeView1 = new TreeView();
            this.lblItems = new Label();
            this.btnAttach = new Button();
            this.btnDetach = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblItems
            // 
            this.lblItems.AutoEllipsis = true;
            this.lblItems.Location = new Point(12, 9);
            this.lblItems.Name = "lblItems";
            this.lblItems.Size = new Size(340, 20);
            // 
            // treeView1
            // 
            this.treeView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.treeView1.CheckBoxes = true;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new Point(12, 32);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new Size(340, 300);
            this.treeView1.TabIndex = 0;
            // 
            // btnAttach
            // 
            this.btnAttach.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAttach.Location = new Point(112, 342);
            this.btnAttach.Name = "btnAttach";
            this.btnAttach.Size = new Size(75, 26);
            this.btnAttach.TabIndex = 1;
            this.btnAttach.Text = "Attach";
            this.btnAttach.Click += new EventHandler(this.btnAttach_Click);
            // 
            // btnDetach
            // 
            this.btnDetach.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDetach.Location = new Point(194, 342);
            this.btnDetach.Name = "btnDetach";
            this.btnDetach.Size = new Size(75, 26);
            this.btnDetach.TabIndex = 2;
            this.btnDetach.Text = "Detach";
            this.btnDetach.Click += new EventHandler(this.btnDetach_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new Point(277, 342);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 26);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // lable_add
            // 
            this.AcceptButton = this.btnAttach;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(364, 380);
            this.Controls.Add(this.lblItems);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.btnAttach);
            this.Controls.Add(this.btnDetach);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.Name = "lable_add";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Attach / detach labels";
            this.Load += new EventHandler(this.lable_add_Load);
            this.ResumeLayout(false);
        }
    }
}
