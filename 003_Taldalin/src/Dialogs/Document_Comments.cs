using MelriNix.Classes;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Taldalin
{
    /// <summary>
    /// Reads and writes comments. The item comes as a file (file_doc, from the add-in), a result
    /// row (lvi_doc, in the 13-column layout of the search lists), one mail (arrEmail: EntryID,
    /// subject, size, folder name, received, modified, folder EntryID, StoreID, as
    /// cls_Addin.DoComments_Outlook builds it) or several items (arlistFiles_Folder_Email, in the
    /// "path|type|entryID|storeID" form). The list shows the stored comments of every item; a new
    /// comment goes to all of them.
    /// </summary>
    public class Document_Comments : Form
    {
        public FileInfo file_doc;
        public ListViewItem lvi_doc;
        public ArrayList arrEmail;
        public ArrayList arlistFiles_Folder_Email;

        /// <summary>
        /// The items in "path|type|entryID|storeID" form, built on Load from whichever member the
        /// caller set.
        /// </summary>
        private ArrayList arrItems = new ArrayList();

        private Label lblItem;
        private ListView listView_comments;
        private ColumnHeader colItem;
        private ColumnHeader colComment;
        private ColumnHeader colDate;
        private Label lblNew;
        private TextBox txtComments;
        private Button btnSave;
        private Button btnDelete;
        private Button btnClose;

        public Document_Comments()
        {
            this.InitializeComponent();
        }

        private void Set_Items()
        {
            arrItems.Clear();
            if (file_doc != null)
            {
                arrItems.Add(file_doc.FullName + "|1");
                lblItem.Text = file_doc.Name;
            }
            else if (lvi_doc != null)
            {
                // Same encoding as GetSelected_Files_path_withEmail: column 9 holds a mail's
                // EntryID, column 4 "Folder" marks a folder.
                if (lvi_doc.SubItems[9].Text.Trim() != "")
                {
                    arrItems.Add(lvi_doc.SubItems[9].Text.Trim() + "|3|" + lvi_doc.SubItems[11].Text.Trim() + "|" + lvi_doc.SubItems[12].Text.Trim());
                }
                else
                {
                    arrItems.Add(lvi_doc.SubItems[1].Text.Trim() + (lvi_doc.SubItems[4].Text.Trim() == "Folder" ? "|2" : "|1"));
                }
                lblItem.Text = lvi_doc.Text;
            }
            else if (arrEmail != null)
            {
                arrItems.Add(arrEmail[0].ToString().Trim() + "|3|" + arrEmail[6].ToString().Trim() + "|" + arrEmail[7].ToString().Trim());
                lblItem.Text = arrEmail[1].ToString() + "  (" + arrEmail[3].ToString() + ", " + arrEmail[4].ToString() + ")";
            }
            else if (arlistFiles_Folder_Email != null)
            {
                arrItems.AddRange(arlistFiles_Folder_Email);
                lblItem.Text = arrItems.Count == 1 ? Functions.Get_path_OR_EntryID(arrItems[0].ToString()) : arrItems.Count.ToString() + " items selected";
            }
            else
            {
                lblItem.Text = "No item selected";
            }
        }

        /// <summary>
        /// Lists the stored comments of every item, newest first per item; the row's Tag is the
        /// comment ID.
        /// </summary>
        private void Display_Comments()
        {
            listView_comments.BeginUpdate();
            listView_comments.Items.Clear();
            try
            {
                using (cls_Label objLabel = new cls_Label())
                {
                    foreach (string strItem in arrItems)
                    {
                        string strPath = Functions.Get_path_OR_EntryID(strItem);
                        string strName = Functions.Get_Item_Type_ID(strItem) != "3" ? Path.GetFileName(strPath.TrimEnd('\\', '/')) : (arrItems.Count == 1 ? lblItem.Text : "E-mail");
                        DataSet ds = objLabel.Commenct_Dispaly(strPath);
                        DataView dv = ds.Tables[0].DefaultView;
                        dv.Sort = "ID DESC";
                        foreach (DataRowView dr in dv)
                        {
                            string strDate = dr["Date1"].ToString();
                            try
                            {
                                strDate = Functions.Convert_GMT_To_LocalTime(strDate).ToString();
                            }
                            catch
                            {
                            }
                            ListViewItem lvi = new ListViewItem(new string[] { strName, dr["Comments"].ToString(), strDate });
                            lvi.Tag = dr["ID"].ToString();
                            listView_comments.Items.Add(lvi);
                        }
                        ds.Dispose();
                    }
                }
            }
            finally
            {
                listView_comments.EndUpdate();
            }
        }

        private void Document_Comments_Load(object sender, EventArgs e)
        {
            try
            {
                Set_Items();
                Display_Comments();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (arrItems.Count == 0)
                {
                    MessageBox.Show("Please select at least one file, folder or email");
                    return;
                }
                if (txtComments.Text.Trim() == "")
                {
                    MessageBox.Show("Please write a comment");
                    txtComments.Focus();
                    return;
                }
                using (cls_Label objLabel = new cls_Label())
                {
                    if (arrEmail != null && file_doc == null && lvi_doc == null)
                    {
                        objLabel.Attach_Personal_Comments_Email(txtComments.Text.Trim(), arrItems[0].ToString());
                    }
                    else
                    {
                        objLabel.Attach_Personal_Comments(arrItems, txtComments.Text.Trim());
                    }
                }
                txtComments.Text = "";
                Display_Comments();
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

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (listView_comments.SelectedItems.Count == 0)
                {
                    MessageBox.Show("Please select a comment to delete");
                    return;
                }
                using (cls_Label objLabel = new cls_Label())
                {
                    foreach (ListViewItem lvi in listView_comments.SelectedItems)
                    {
                        objLabel.Detach_Personal_Comments(lvi.Tag.ToString());
                    }
                }
                Display_Comments();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblItem = new Label();
            this.listView_comments = new ListView();
            this.colItem = new ColumnHeader();
            this.colComment = new ColumnHeader();
            this.colDate = new ColumnHeader();
            this.lblNew = new Label();
            this.txtComments = new TextBox();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblItem
            // 
            this.lblItem.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblItem.AutoEllipsis = true;
            this.lblItem.Font = new Font(this.Font, FontStyle.Bold);
            this.lblItem.Location = new Point(12, 9);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new Size(476, 20);
            // 
            // listView_comments
            // 
            this.colItem.Text = "Item";
            this.colItem.Width = 120;
            this.colComment.Text = "Comment";
            this.colComment.Width = 220;
            this.colDate.Text = "Date";
            this.colDate.Width = 130;
            this.listView_comments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listView_comments.Columns.AddRange(new ColumnHeader[] { this.colItem, this.colComment, this.colDate });
            this.listView_comments.FullRowSelect = true;
            this.listView_comments.HideSelection = false;
            this.listView_comments.Location = new Point(12, 32);
            this.listView_comments.Name = "listView_comments";
            this.listView_comments.Size = new Size(476, 200);
            this.listView_comments.TabIndex = 0;
            this.listView_comments.View = View.Details;
            // 
            // lblNew
            // 
            this.lblNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblNew.Location = new Point(12, 240);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new Size(200, 18);
            this.lblNew.Text = "New comment:";
            // 
            // txtComments
            // 
            this.txtComments.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtComments.Location = new Point(12, 260);
            this.txtComments.MaxLength = 4000;
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.ScrollBars = ScrollBars.Vertical;
            this.txtComments.Size = new Size(476, 70);
            this.txtComments.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new Point(248, 340);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 26);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDelete.Location = new Point(330, 340);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(75, 26);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new Point(413, 340);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 26);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // Document_Comments
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(500, 378);
            this.Controls.Add(this.lblItem);
            this.Controls.Add(this.listView_comments);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.txtComments);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.Name = "Document_Comments";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Comments";
            this.Load += new EventHandler(this.Document_Comments_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
