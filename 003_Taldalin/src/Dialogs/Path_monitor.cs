/*
 * Lists the database paths in dtpath that no longer exist on disk, and lets the user point one at
 * a new location or drop selected ones from the database. Load keeps a row only when its trimmed
 * first column is non-empty, not yet listed, and not found as a file or folder. Each row's Name
 * holds its path, which makes the duplicate check work and is what the Update and Remove handlers
 * pass to MiddleTire. Browse opens a folder or file picker depending on the selected row's Type,
 * Update needs exactly one selected row and an existing new path, and Remove acts on the
 * selection.
 */
using MelriNix.Classes;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Taldalin
{
    /// <summary>
    /// Lists the paths of dtpath (column 0 the path, column 1 "File" or "Folder") that no longer
    /// exist, and lets the user point one at its new place or remove it from the database. Mode 1
    /// is opened after a search or the bookmarks view, mode 2 after listing a label.
    /// </summary>
    public class Path_monitor : Form
    {
        /// <summary>
        /// Must be set before the form is shown, because it is read only in Load. Null leaves the
        /// list empty. A second column, if present, supplies the Type text.
        /// </summary>
        public DataTable dtpath;

        /// <summary>
        /// Only changes the wording of the intro label: 2 mentions labelled items, and any other
        /// value gets the general text.
        /// </summary>
        private int intMode;

        private Label lblInfo;
        private ListView listView_paths;
        private ColumnHeader colPath;
        private ColumnHeader colType;
        private Label lblNewPath;
        private TextBox txtNewPath;
        private Button btnBrowse;
        private Button btnUpdate;
        private Button btnRemove;
        private Button btnClose;

        public Path_monitor(int mode)
        {
            this.intMode = mode;
            this.InitializeComponent();
        }

        private void Path_monitor_Load(object sender, EventArgs e)
        {
            try
            {
                lblInfo.Text = (intMode == 2 ? "These labelled items" : "These items")
                    + " are in the database but no longer on disk. Point one at its new place, or remove it from the database.";
                if (dtpath == null)
                {
                    return;
                }
                foreach (DataRow dr in dtpath.Rows)
                {
                    string strPath = dr[0].ToString().Trim();
                    // With a one-column table the type is empty, so Browse falls back to the file
                    // dialog for that row.
                    string strType = dtpath.Columns.Count > 1 ? dr[1].ToString().Trim() : "";
                    // Example: two rows for a missing "C:\a.txt" add one entry, because the second
                    // is found by ContainsKey through the Name set below. Rows whose path still
                    // exists are never listed.
                    if (strPath == "" || listView_paths.Items.ContainsKey(strPath) || File.Exists(strPath) || Directory.Exists(strPath))
                    {
                        continue;
                    }
                    ListViewItem lvi = new ListViewItem(new string[] { strPath, strType });
                    lvi.Name = strPath;
                    listView_paths.Items.Add(lvi);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the exact text "Folder" picks the folder dialog. No selection, or any other
                // type, opens the file dialog.
                if (listView_paths.SelectedItems.Count > 0 && listView_paths.SelectedItems[0].SubItems[1].Text == "Folder")
                {
                    using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                    {
                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            txtNewPath.Text = dlg.SelectedPath;
                        }
                    }
                }
                else
                {
                    using (OpenFileDialog dlg = new OpenFileDialog())
                    {
                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            txtNewPath.Text = dlg.FileName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // Exactly one row is required, because a single new location can replace only one
                // old path.
                if (listView_paths.SelectedItems.Count != 1)
                {
                    MessageBox.Show("Please select one path");
                    return;
                }
                string strNewPath = txtNewPath.Text.Trim();
                // The new path must exist now, as either a file or a folder. Whether it is the
                // same kind as the selected row is not checked.
                if (strNewPath == "" || (!File.Exists(strNewPath) && !Directory.Exists(strNewPath)))
                {
                    MessageBox.Show("Please choose the new location of the item");
                    return;
                }
                ListViewItem lvi = listView_paths.SelectedItems[0];
                using (MiddleTire objMT = new MiddleTire())
                {
                    // The old path comes from the row's Name, not its display text.
                    objMT.Update_path_FromDatabase_missingpathForm(lvi.Name, strNewPath);
                }
                // The row is removed only after the database call returns. If the call throws, the
                // catch shows the message and the row stays listed.
                listView_paths.Items.Remove(lvi);
                txtNewPath.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (listView_paths.SelectedItems.Count == 0)
                {
                    MessageBox.Show("Please select at least one path");
                    return;
                }
                // One MiddleTire instance serves every selected row and is disposed after the
                // loop.
                using (MiddleTire objMT = new MiddleTire())
                {
                    foreach (ListViewItem lvi in listView_paths.SelectedItems)
                    {
                        objMT.delete_path_FromDatabase(lvi.Name);
                        listView_paths.Items.Remove(lvi);
                    }
                }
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

        /// <summary>
        /// CancelButton makes Escape act like Close. The anchors let the list grow with the form
        /// while the bottom controls stay pinned.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.listView_paths = new ListView();
            this.colPath = new ColumnHeader();
            this.colType = new ColumnHeader();
            this.lblNewPath = new Label();
            this.txtNewPath = new TextBox();
            this.btnBrowse = new Button();
            this.btnUpdate = new Button();
            this.btnRemove = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblInfo.Location = new Point(12, 9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(536, 34);
            // 
            // listView_paths
            // 
            this.colPath.Text = "Path";
            this.colPath.Width = 440;
            this.colType.Text = "Type";
            this.colType.Width = 70;
            this.listView_paths.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listView_paths.Columns.AddRange(new ColumnHeader[] { this.colPath, this.colType });
            this.listView_paths.FullRowSelect = true;
            this.listView_paths.HideSelection = false;
            this.listView_paths.Location = new Point(12, 46);
            this.listView_paths.Name = "listView_paths";
            this.listView_paths.Size = new Size(536, 220);
            this.listView_paths.TabIndex = 0;
            this.listView_paths.View = View.Details;
            // 
            // lblNewPath
            // 
            this.lblNewPath.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblNewPath.Location = new Point(12, 279);
            this.lblNewPath.Name = "lblNewPath";
            this.lblNewPath.Size = new Size(90, 18);
            this.lblNewPath.Text = "New location:";
            // 
            // txtNewPath
            // 
            this.txtNewPath.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtNewPath.Location = new Point(104, 276);
            this.txtNewPath.Name = "txtNewPath";
            this.txtNewPath.Size = new Size(404, 20);
            this.txtNewPath.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnBrowse.Location = new Point(514, 274);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(34, 24);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnUpdate.Location = new Point(218, 310);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(100, 26);
            this.btnUpdate.TabIndex = 3;
            this.btnUpdate.Text = "Update path";
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnRemove.Location = new Point(324, 310);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(140, 26);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Text = "Remove from database";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new Point(473, 310);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 26);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // Path_monitor
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(560, 348);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.listView_paths);
            this.Controls.Add(this.lblNewPath);
            this.Controls.Add(this.txtNewPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.Name = "Path_monitor";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Missing paths";
            this.Load += new EventHandler(this.Path_monitor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
