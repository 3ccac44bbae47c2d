using System;

namespace Taldalin
{
    public partial class Label_Quick_Search : System.Windows.Forms.Form
    {
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Label_Quick_Search));
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.pnlViewOption = new System.Windows.Forms.Panel();
            this.groupBox_NodeCount = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tv_labels = new System.Windows.Forms.TreeView();
            this.contextMenuStrip_Tree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Show_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flatViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showTotalDocumentCountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList_Tree = new System.Windows.Forms.ImageList(this.components);
            this.btnViewOption = new System.Windows.Forms.Button();
            this.btnBookmarks = new System.Windows.Forms.Button();
            this.btnDocument_summaries_Latest = new System.Windows.Forms.Button();
            this.btncurrentlyopendoc = new System.Windows.Forms.Button();
            this.buttonlatestlabel = new System.Windows.Forms.Button();
            this.pnlSearchOption = new System.Windows.Forms.Panel();
            this.splitContainer_Result_Preview = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.txtLabel6 = new System.Windows.Forms.TextBox();
            this.txtLabel5 = new System.Windows.Forms.TextBox();
            this.txtLabel4 = new System.Windows.Forms.TextBox();
            this.txtLabel3 = new System.Windows.Forms.TextBox();
            this.txtLabel2 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSearchByLabel = new System.Windows.Forms.Button();
            this.rdoLabelSearchCondition_OR = new System.Windows.Forms.RadioButton();
            this.rdoLabelSearchCondition_AND = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtLabel1 = new System.Windows.Forms.TextBox();
            this.grpB_Status = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnStatusCancel = new System.Windows.Forms.Button();
            this.listView_files = new Taldalin.Controls.Quatelix_listView();
            this.file_name = new System.Windows.Forms.ColumnHeader();
            this.path = new System.Windows.Forms.ColumnHeader();
            this.Created_Date = new System.Windows.Forms.ColumnHeader();
            this.Last_Modified_Date = new System.Windows.Forms.ColumnHeader();
            this.File_Type = new System.Windows.Forms.ColumnHeader();
            this.Size = new System.Windows.Forms.ColumnHeader();
            this.No_of_sub_folders = new System.Windows.Forms.ColumnHeader();
            this.No_of_files = new System.Windows.Forms.ColumnHeader();
            this.color = new System.Windows.Forms.ColumnHeader();
            this.EmailEntryID = new System.Windows.Forms.ColumnHeader();
            this.size_Internal = new System.Windows.Forms.ColumnHeader();
            this.OutlookFolderEntryID = new System.Windows.Forms.ColumnHeader();
            this.OutlookFolderStoreID = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOpenWith = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOpenfolder = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip_CopyTo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip_MoveTo = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aISummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textToSpeechToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bookmarksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RemoveBookmarktoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip_read_Write_Comments = new System.Windows.Forms.ToolStripMenuItem();
            this.addLabelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compareFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zIPUnzipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zipEmailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.lblRunningFolder = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnDuplicateFiles = new System.Windows.Forms.Button();
            this.rdoAllDuplicates = new System.Windows.Forms.RadioButton();
            this.rdoSelectedDuplicates = new System.Windows.Forms.RadioButton();
            this.btnZipandEmail = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnComment = new System.Windows.Forms.Button();
            this.lblTotalDuplicateFiles_caption = new System.Windows.Forms.Label();
            this.btnCompareFiles = new System.Windows.Forms.Button();
            this.lblTotalDuplicationfiles = new System.Windows.Forms.Label();
            this.btnAttachLable = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnBookmark = new System.Windows.Forms.Button();
            this.splitContainer_Browser = new System.Windows.Forms.SplitContainer();
            this.splitContainer_Preview_File_Details = new System.Windows.Forms.SplitContainer();
            this.shellFilePreview1 = new Jam.Shell.ShellFilePreview();
            this.label4 = new System.Windows.Forms.Label();
            this.rtb_FileDetails = new System.Windows.Forms.RichTextBox();
            this.pnlDetailsOption = new System.Windows.Forms.Panel();
            this.btnListen = new System.Windows.Forms.Button();
            this.btnAISummary = new System.Windows.Forms.Button();
            this.BtnViewDetails = new System.Windows.Forms.Button();
            this.pic_Bookmarks = new System.Windows.Forms.PictureBox();
            this.lblSelectedItems = new System.Windows.Forms.Label();
            this.lblCap_SelectedItems = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsb_LeftExpendCollaps = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripAddExplorer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripAddExplorer2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_PreviewPane = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStriplblTitle = new System.Windows.Forms.ToolStripLabel();
            this.imageList_icon = new System.Windows.Forms.ImageList(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.backgroundWorker_labels = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_bookmarks = new System.ComponentModel.BackgroundWorker();
            this.process1 = new System.Diagnostics.Process();
            this.backgroundWorker_duplicate = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.imageListDrag = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.backgroundworker_ChildCount = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.shellFileOperation1 = new LogicNP.ShellObjects.ShellFileOperation(this.components);
            this.shellUtils1 = new LogicNP.ShellObjects.ShellUtils(this.components);
            this.backgroundworker_latestlabel = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_WinOpenDocument = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_Document_summaries = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.pnlViewOption.SuspendLayout();
            this.groupBox_NodeCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip_Tree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Result_Preview)).BeginInit();
            this.splitContainer_Result_Preview.Panel1.SuspendLayout();
            this.splitContainer_Result_Preview.Panel2.SuspendLayout();
            this.splitContainer_Result_Preview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpB_Status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Browser)).BeginInit();
            this.splitContainer_Browser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Preview_File_Details)).BeginInit();
            this.splitContainer_Preview_File_Details.Panel1.SuspendLayout();
            this.splitContainer_Preview_File_Details.Panel2.SuspendLayout();
            this.splitContainer_Preview_File_Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shellFilePreview1)).BeginInit();
            this.pnlDetailsOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Bookmarks)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.AutoScroll = true;
            this.splitContainer2.Panel1.Controls.Add(this.pnlViewOption);
            this.splitContainer2.Panel1.Controls.Add(this.btnViewOption);
            this.splitContainer2.Panel1.Controls.Add(this.btnBookmarks);
            this.splitContainer2.Panel1.Controls.Add(this.btnDocument_summaries_Latest);
            this.splitContainer2.Panel1.Controls.Add(this.btncurrentlyopendoc);
            this.splitContainer2.Panel1.Controls.Add(this.buttonlatestlabel);
            this.splitContainer2.Panel1.Controls.Add(this.pnlSearchOption);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer_Result_Preview);
            this.splitContainer2.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer2.Size = new System.Drawing.Size(1093, 490);
            this.splitContainer2.SplitterDistance = 267;
            this.splitContainer2.TabIndex = 9;
            // 
            // pnlViewOption
            // 
            this.pnlViewOption.AutoScroll = true;
            this.pnlViewOption.AutoSize = true;
            this.pnlViewOption.Controls.Add(this.groupBox_NodeCount);
            this.pnlViewOption.Controls.Add(this.tv_labels);
            this.pnlViewOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlViewOption.Location = new System.Drawing.Point(0, 130);
            this.pnlViewOption.Name = "pnlViewOption";
            this.pnlViewOption.Size = new System.Drawing.Size(265, 358);
            this.pnlViewOption.TabIndex = 10;
            // 
            // groupBox_NodeCount
            // 
            this.groupBox_NodeCount.BackColor = System.Drawing.SystemColors.Window;
            this.groupBox_NodeCount.Controls.Add(this.pictureBox1);
            this.groupBox_NodeCount.Location = new System.Drawing.Point(84, 86);
            this.groupBox_NodeCount.Name = "groupBox_NodeCount";
            this.groupBox_NodeCount.Size = new System.Drawing.Size(31, 36);
            this.groupBox_NodeCount.TabIndex = 11;
            this.groupBox_NodeCount.TabStop = false;
            this.groupBox_NodeCount.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(25, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // tv_labels
            // 
            this.tv_labels.AllowDrop = true;
            this.tv_labels.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tv_labels.ContextMenuStrip = this.contextMenuStrip_Tree;
            this.tv_labels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_labels.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tv_labels.FullRowSelect = true;
            this.tv_labels.HideSelection = false;
            this.tv_labels.ImageIndex = 0;
            this.tv_labels.ImageList = this.imageList_Tree;
            this.tv_labels.ItemHeight = 22;
            this.tv_labels.Location = new System.Drawing.Point(0, 0);
            this.tv_labels.Name = "tv_labels";
            this.tv_labels.SelectedImageIndex = 0;
            this.tv_labels.Size = new System.Drawing.Size(265, 358);
            this.tv_labels.TabIndex = 13;
            this.tv_labels.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tv_labels_AfterLabelEdit);
            this.tv_labels.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tv_labels_BeforeExpand);
            this.tv_labels.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tv_labels_ItemDrag);
            this.tv_labels.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_labels_AfterSelect);
            this.tv_labels.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tv_labels_NodeMouseClick);
            this.tv_labels.DragDrop += new System.Windows.Forms.DragEventHandler(this.tv_labels_DragDrop);
            this.tv_labels.DragEnter += new System.Windows.Forms.DragEventHandler(this.tv_labels_DragEnter);
            this.tv_labels.DragOver += new System.Windows.Forms.DragEventHandler(this.tv_labels_DragOver);
            this.tv_labels.DragLeave += new System.EventHandler(this.tv_labels_DragLeave);
            this.tv_labels.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.tv_labels_GiveFeedback);
            this.tv_labels.DoubleClick += new System.EventHandler(this.tv_labels_DoubleClick);
            // 
            // contextMenuStrip_Tree
            // 
            this.contextMenuStrip_Tree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Show_toolStripMenuItem,
            this.flatViewToolStripMenuItem,
            this.treeViewToolStripMenuItem,
            this.showTotalDocumentCountToolStripMenuItem,
            this.addNewToolStripMenuItem,
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem1});
            this.contextMenuStrip_Tree.Name = "contextMenuStrip_Tree";
            this.contextMenuStrip_Tree.Size = new System.Drawing.Size(187, 158);
            // 
            // Show_toolStripMenuItem
            // 
            this.Show_toolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.Show_toolStripMenuItem.Name = "Show_toolStripMenuItem";
            this.Show_toolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.Show_toolStripMenuItem.Text = "Show";
            this.Show_toolStripMenuItem.Click += new System.EventHandler(this.Show_toolStripMenuItem_Click);
            // 
            // flatViewToolStripMenuItem
            // 
            this.flatViewToolStripMenuItem.Name = "flatViewToolStripMenuItem";
            this.flatViewToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.flatViewToolStripMenuItem.Text = "List view";
            this.flatViewToolStripMenuItem.Click += new System.EventHandler(this.flatViewToolStripMenuItem_Click);
            // 
            // treeViewToolStripMenuItem
            // 
            this.treeViewToolStripMenuItem.Name = "treeViewToolStripMenuItem";
            this.treeViewToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.treeViewToolStripMenuItem.Text = "Tree view";
            this.treeViewToolStripMenuItem.Click += new System.EventHandler(this.treeViewToolStripMenuItem_Click);
            // 
            // showTotalDocumentCountToolStripMenuItem
            // 
            this.showTotalDocumentCountToolStripMenuItem.Name = "showTotalDocumentCountToolStripMenuItem";
            this.showTotalDocumentCountToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.showTotalDocumentCountToolStripMenuItem.Text = "Show attached count";
            this.showTotalDocumentCountToolStripMenuItem.Click += new System.EventHandler(this.showTotalDocumentCountToolStripMenuItem_Click);
            // 
            // addNewToolStripMenuItem
            // 
            this.addNewToolStripMenuItem.Name = "addNewToolStripMenuItem";
            this.addNewToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.addNewToolStripMenuItem.Text = "Add new";
            this.addNewToolStripMenuItem.Click += new System.EventHandler(this.addNewToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.editToolStripMenuItem.Text = "Edit";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem1
            // 
            this.deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
            this.deleteToolStripMenuItem1.Size = new System.Drawing.Size(186, 22);
            this.deleteToolStripMenuItem1.Text = "Delete";
            this.deleteToolStripMenuItem1.Click += new System.EventHandler(this.deleteToolStripMenuItem1_Click);
            // 
            // imageList_Tree
            // 
            this.imageList_Tree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Tree.ImageStream")));
            this.imageList_Tree.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Tree.Images.SetKeyName(0, "Label_16x16.gif");
            this.imageList_Tree.Images.SetKeyName(1, "Bookmark.GIF");
            this.imageList_Tree.Images.SetKeyName(2, "folder.gif");
            this.imageList_Tree.Images.SetKeyName(3, "view_icon_1.gif");
            this.imageList_Tree.Images.SetKeyName(4, "btn_views.gif");
            this.imageList_Tree.Images.SetKeyName(5, "btn_up.gif");
            this.imageList_Tree.Images.SetKeyName(6, "btn_down.gif");
            // 
            // btnViewOption
            // 
            this.btnViewOption.BackColor = System.Drawing.Color.Gainsboro;
            this.btnViewOption.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnViewOption.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnViewOption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewOption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewOption.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnViewOption.ImageKey = "btn_down.gif";
            this.btnViewOption.ImageList = this.imageList_Tree;
            this.btnViewOption.Location = new System.Drawing.Point(0, 104);
            this.btnViewOption.Name = "btnViewOption";
            this.btnViewOption.Size = new System.Drawing.Size(265, 26);
            this.btnViewOption.TabIndex = 13;
            this.btnViewOption.Text = "Labels";
            this.btnViewOption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnViewOption.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.btnViewOption, "Show labelled items");
            this.btnViewOption.UseVisualStyleBackColor = false;
            this.btnViewOption.Click += new System.EventHandler(this.btnViewOption_Click);
            // 
            // btnBookmarks
            // 
            this.btnBookmarks.AllowDrop = true;
            this.btnBookmarks.BackColor = System.Drawing.Color.Gainsboro;
            this.btnBookmarks.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnBookmarks.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnBookmarks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBookmarks.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBookmarks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBookmarks.ImageKey = "btn_bookmark.GIF";
            this.btnBookmarks.ImageList = this.imageList_Tree;
            this.btnBookmarks.Location = new System.Drawing.Point(0, 78);
            this.btnBookmarks.Name = "btnBookmarks";
            this.btnBookmarks.Size = new System.Drawing.Size(265, 26);
            this.btnBookmarks.TabIndex = 14;
            this.btnBookmarks.Text = "Bookmarks";
            this.btnBookmarks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBookmarks.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnBookmarks, "Show bookmarked items");
            this.btnBookmarks.UseVisualStyleBackColor = false;
            this.btnBookmarks.Click += new System.EventHandler(this.btnBookmarks_Click);
            this.btnBookmarks.DragDrop += new System.Windows.Forms.DragEventHandler(this.btnBookmarks_DragDrop);
            this.btnBookmarks.DragEnter += new System.Windows.Forms.DragEventHandler(this.btnBookmarks_DragEnter);
            // 
            // btnDocument_summaries_Latest
            // 
            this.btnDocument_summaries_Latest.AllowDrop = true;
            this.btnDocument_summaries_Latest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(73)))), ((int)(((byte)(125)))));
            this.btnDocument_summaries_Latest.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDocument_summaries_Latest.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(99)))), ((int)(((byte)(159)))));
            this.btnDocument_summaries_Latest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDocument_summaries_Latest.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDocument_summaries_Latest.ForeColor = System.Drawing.Color.White;
            this.btnDocument_summaries_Latest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDocument_summaries_Latest.ImageKey = "btn_bookmark.GIF";
            this.btnDocument_summaries_Latest.ImageList = this.imageList_Tree;
            this.btnDocument_summaries_Latest.Location = new System.Drawing.Point(0, 52);
            this.btnDocument_summaries_Latest.Margin = new System.Windows.Forms.Padding(2);
            this.btnDocument_summaries_Latest.Name = "btnDocument_summaries_Latest";
            this.btnDocument_summaries_Latest.Size = new System.Drawing.Size(265, 26);
            this.btnDocument_summaries_Latest.TabIndex = 32;
            this.btnDocument_summaries_Latest.Text = "Document summaries";
            this.btnDocument_summaries_Latest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDocument_summaries_Latest.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnDocument_summaries_Latest, "This will show a list of files you have recently tagged (with bookmarks, labels o" +
        "r comments).");
            this.btnDocument_summaries_Latest.UseVisualStyleBackColor = false;
            this.btnDocument_summaries_Latest.Click += new System.EventHandler(this.btnDocument_summaries_Latest_Click);
            // 
            // btncurrentlyopendoc
            // 
            this.btncurrentlyopendoc.AllowDrop = true;
            this.btncurrentlyopendoc.BackColor = System.Drawing.Color.Gainsboro;
            this.btncurrentlyopendoc.Dock = System.Windows.Forms.DockStyle.Top;
            this.btncurrentlyopendoc.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btncurrentlyopendoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btncurrentlyopendoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btncurrentlyopendoc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btncurrentlyopendoc.ImageKey = "btn_bookmark.GIF";
            this.btncurrentlyopendoc.ImageList = this.imageList_Tree;
            this.btncurrentlyopendoc.Location = new System.Drawing.Point(0, 26);
            this.btncurrentlyopendoc.Name = "btncurrentlyopendoc";
            this.btncurrentlyopendoc.Size = new System.Drawing.Size(265, 26);
            this.btncurrentlyopendoc.TabIndex = 29;
            this.btncurrentlyopendoc.Text = "Windows - Recent files";
            this.btncurrentlyopendoc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btncurrentlyopendoc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btncurrentlyopendoc, "Show list of recently opened files");
            this.btncurrentlyopendoc.UseVisualStyleBackColor = false;
            this.btncurrentlyopendoc.Click += new System.EventHandler(this.btncurrentlyopendoc_Click);
            // 
            // buttonlatestlabel
            // 
            this.buttonlatestlabel.AllowDrop = true;
            this.buttonlatestlabel.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonlatestlabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonlatestlabel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonlatestlabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonlatestlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonlatestlabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonlatestlabel.ImageKey = "btn_bookmark.GIF";
            this.buttonlatestlabel.ImageList = this.imageList_Tree;
            this.buttonlatestlabel.Location = new System.Drawing.Point(0, 0);
            this.buttonlatestlabel.Name = "buttonlatestlabel";
            this.buttonlatestlabel.Size = new System.Drawing.Size(265, 26);
            this.buttonlatestlabel.TabIndex = 30;
            this.buttonlatestlabel.Text = "Recently tagged items";
            this.buttonlatestlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonlatestlabel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonlatestlabel, "This will show a list of files you have recently tagged (with bookmarks, labels o" +
        "r comments).");
            this.buttonlatestlabel.UseVisualStyleBackColor = false;
            this.buttonlatestlabel.Click += new System.EventHandler(this.buttonlatestlabel_Click);
            // 
            // pnlSearchOption
            // 
            this.pnlSearchOption.AutoSize = true;
            this.pnlSearchOption.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlSearchOption.BackColor = System.Drawing.SystemColors.Control;
            this.pnlSearchOption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearchOption.Location = new System.Drawing.Point(0, 0);
            this.pnlSearchOption.Name = "pnlSearchOption";
            this.pnlSearchOption.Size = new System.Drawing.Size(265, 0);
            this.pnlSearchOption.TabIndex = 28;
            // 
            // splitContainer_Result_Preview
            // 
            this.splitContainer_Result_Preview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Result_Preview.Location = new System.Drawing.Point(0, 35);
            this.splitContainer_Result_Preview.Name = "splitContainer_Result_Preview";
            // 
            // splitContainer_Result_Preview.Panel1
            // 
            this.splitContainer_Result_Preview.Panel1.Controls.Add(this.splitContainer1);
            // 
            // splitContainer_Result_Preview.Panel2
            // 
            this.splitContainer_Result_Preview.Panel2.Controls.Add(this.splitContainer_Preview_File_Details);
            this.splitContainer_Result_Preview.Size = new System.Drawing.Size(820, 453);
            this.splitContainer_Result_Preview.SplitterDistance = 527;
            this.splitContainer_Result_Preview.TabIndex = 30;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer4);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(527, 453);
            this.splitContainer1.SplitterDistance = 342;
            this.splitContainer1.TabIndex = 29;
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer4.Panel1.Controls.Add(this.txtLabel6);
            this.splitContainer4.Panel1.Controls.Add(this.txtLabel5);
            this.splitContainer4.Panel1.Controls.Add(this.txtLabel4);
            this.splitContainer4.Panel1.Controls.Add(this.txtLabel3);
            this.splitContainer4.Panel1.Controls.Add(this.txtLabel2);
            this.splitContainer4.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer4.Panel1.Controls.Add(this.label1);
            this.splitContainer4.Panel1.Controls.Add(this.txtLabel1);
            this.splitContainer4.Panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.grpB_Status);
            this.splitContainer4.Panel2.Controls.Add(this.listView_files);
            this.splitContainer4.Size = new System.Drawing.Size(527, 342);
            this.splitContainer4.SplitterDistance = 77;
            this.splitContainer4.TabIndex = 30;
            // 
            // txtLabel6
            // 
            this.txtLabel6.Location = new System.Drawing.Point(679, 10);
            this.txtLabel6.Name = "txtLabel6";
            this.txtLabel6.Size = new System.Drawing.Size(119, 22);
            this.txtLabel6.TabIndex = 5;
            this.txtLabel6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLabel6_KeyUp);
            // 
            // txtLabel5
            // 
            this.txtLabel5.Location = new System.Drawing.Point(558, 10);
            this.txtLabel5.Name = "txtLabel5";
            this.txtLabel5.Size = new System.Drawing.Size(119, 22);
            this.txtLabel5.TabIndex = 4;
            this.txtLabel5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLabel5_KeyUp);
            // 
            // txtLabel4
            // 
            this.txtLabel4.Location = new System.Drawing.Point(437, 10);
            this.txtLabel4.Name = "txtLabel4";
            this.txtLabel4.Size = new System.Drawing.Size(119, 22);
            this.txtLabel4.TabIndex = 3;
            this.txtLabel4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLabel4_KeyUp);
            // 
            // txtLabel3
            // 
            this.txtLabel3.Location = new System.Drawing.Point(315, 10);
            this.txtLabel3.Name = "txtLabel3";
            this.txtLabel3.Size = new System.Drawing.Size(119, 22);
            this.txtLabel3.TabIndex = 2;
            this.txtLabel3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLabel3_KeyUp);
            // 
            // txtLabel2
            // 
            this.txtLabel2.Location = new System.Drawing.Point(193, 10);
            this.txtLabel2.Name = "txtLabel2";
            this.txtLabel2.Size = new System.Drawing.Size(119, 22);
            this.txtLabel2.TabIndex = 1;
            this.txtLabel2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLabel2_KeyUp);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSearchByLabel);
            this.groupBox1.Controls.Add(this.rdoLabelSearchCondition_OR);
            this.groupBox1.Controls.Add(this.rdoLabelSearchCondition_AND);
            this.groupBox1.Location = new System.Drawing.Point(85, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(271, 38);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            // 
            // btnSearchByLabel
            // 
            this.btnSearchByLabel.BackColor = System.Drawing.Color.White;
            this.btnSearchByLabel.Location = new System.Drawing.Point(143, 9);
            this.btnSearchByLabel.Name = "btnSearchByLabel";
            this.btnSearchByLabel.Size = new System.Drawing.Size(122, 28);
            this.btnSearchByLabel.TabIndex = 8;
            this.btnSearchByLabel.Text = "Search";
            this.btnSearchByLabel.UseVisualStyleBackColor = false;
            this.btnSearchByLabel.Click += new System.EventHandler(this.btnSearchByLabel_Click);
            // 
            // rdoLabelSearchCondition_OR
            // 
            this.rdoLabelSearchCondition_OR.AutoSize = true;
            this.rdoLabelSearchCondition_OR.Location = new System.Drawing.Point(9, 15);
            this.rdoLabelSearchCondition_OR.Name = "rdoLabelSearchCondition_OR";
            this.rdoLabelSearchCondition_OR.Size = new System.Drawing.Size(45, 20);
            this.rdoLabelSearchCondition_OR.TabIndex = 6;
            this.rdoLabelSearchCondition_OR.Text = "OR";
            this.rdoLabelSearchCondition_OR.UseVisualStyleBackColor = true;
            // 
            // rdoLabelSearchCondition_AND
            // 
            this.rdoLabelSearchCondition_AND.AutoSize = true;
            this.rdoLabelSearchCondition_AND.Checked = true;
            this.rdoLabelSearchCondition_AND.Location = new System.Drawing.Point(64, 15);
            this.rdoLabelSearchCondition_AND.Name = "rdoLabelSearchCondition_AND";
            this.rdoLabelSearchCondition_AND.Size = new System.Drawing.Size(54, 20);
            this.rdoLabelSearchCondition_AND.TabIndex = 7;
            this.rdoLabelSearchCondition_AND.TabStop = true;
            this.rdoLabelSearchCondition_AND.Text = "AND";
            this.rdoLabelSearchCondition_AND.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 16);
            this.label1.TabIndex = 32;
            this.label1.Text = "Enter label:";
            // 
            // txtLabel1
            // 
            this.txtLabel1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtLabel1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.RecentlyUsedList;
            this.txtLabel1.Location = new System.Drawing.Point(85, 10);
            this.txtLabel1.Name = "txtLabel1";
            this.txtLabel1.Size = new System.Drawing.Size(104, 22);
            this.txtLabel1.TabIndex = 0;
            this.txtLabel1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLabel1_KeyUp);
            // 
            // grpB_Status
            // 
            this.grpB_Status.BackColor = System.Drawing.SystemColors.Window;
            this.grpB_Status.Controls.Add(this.pictureBox2);
            this.grpB_Status.Controls.Add(this.btnStatusCancel);
            this.grpB_Status.Location = new System.Drawing.Point(11, 93);
            this.grpB_Status.Name = "grpB_Status";
            this.grpB_Status.Size = new System.Drawing.Size(60, 78);
            this.grpB_Status.TabIndex = 37;
            this.grpB_Status.TabStop = false;
            this.grpB_Status.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(6, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(48, 48);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 38;
            this.pictureBox2.TabStop = false;
            // 
            // btnStatusCancel
            // 
            this.btnStatusCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStatusCancel.Location = new System.Drawing.Point(6, 57);
            this.btnStatusCancel.Name = "btnStatusCancel";
            this.btnStatusCancel.Size = new System.Drawing.Size(48, 21);
            this.btnStatusCancel.TabIndex = 39;
            this.btnStatusCancel.Text = "Cancel";
            this.btnStatusCancel.UseVisualStyleBackColor = false;
            // 
            // listView_files
            // 
            this.listView_files.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listView_files.AllowColumnReorder = true;
            this.listView_files.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.file_name,
            this.path,
            this.Created_Date,
            this.Last_Modified_Date,
            this.File_Type,
            this.Size,
            this.No_of_sub_folders,
            this.No_of_files,
            this.color,
            this.EmailEntryID,
            this.size_Internal,
            this.OutlookFolderEntryID,
            this.OutlookFolderStoreID});
            this.listView_files.ContextMenuStrip = this.contextMenuStrip1;
            this.listView_files.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_files.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView_files.HideSelection = false;
            this.listView_files.LabelEdit = true;
            this.listView_files.Location = new System.Drawing.Point(0, 0);
            this.listView_files.Name = "listView_files";
            this.listView_files.Size = new System.Drawing.Size(525, 259);
            this.listView_files.TabIndex = 9;
            this.listView_files.UseCompatibleStateImageBehavior = false;
            this.listView_files.View = System.Windows.Forms.View.Details;
            this.listView_files.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView_files_AfterLabelEdit);
            this.listView_files.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_files_ColumnClick);
            this.listView_files.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_files_ItemDrag);
            this.listView_files.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView_files_ItemSelectionChanged);
            this.listView_files.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listView_files_RetrieveVirtualItem);
            this.listView_files.SelectedIndexChanged += new System.EventHandler(this.listView_files_SelectedIndexChanged);
            this.listView_files.VirtualItemsSelectionRangeChanged += new System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventHandler(this.listView_files_VirtualItemsSelectionRangeChanged);
            this.listView_files.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.listView_files_GiveFeedback);
            this.listView_files.DoubleClick += new System.EventHandler(this.listView_files_DoubleClick);
            // 
            // file_name
            // 
            this.file_name.Text = "Name";
            this.file_name.Width = 250;
            // 
            // path
            // 
            this.path.Text = "Path";
            this.path.Width = 150;
            // 
            // Created_Date
            // 
            this.Created_Date.Text = "Created date";
            this.Created_Date.Width = 116;
            // 
            // Last_Modified_Date
            // 
            this.Last_Modified_Date.Text = "Last modified date";
            this.Last_Modified_Date.Width = 129;
            // 
            // File_Type
            // 
            this.File_Type.Text = "Type";
            // 
            // Size
            // 
            this.Size.Text = "Size";
            this.Size.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // No_of_sub_folders
            // 
            this.No_of_sub_folders.DisplayIndex = 7;
            this.No_of_sub_folders.Text = "No of sub folders";
            this.No_of_sub_folders.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // No_of_files
            // 
            this.No_of_files.DisplayIndex = 8;
            this.No_of_files.Text = "No of files";
            this.No_of_files.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // color
            // 
            this.color.DisplayIndex = 6;
            this.color.Text = "Color";
            this.color.Width = 0;
            // 
            // EmailEntryID
            // 
            this.EmailEntryID.Width = 0;
            // 
            // size_Internal
            // 
            this.size_Internal.Text = "size_Internal";
            this.size_Internal.Width = 0;
            // 
            // OutlookFolderEntryID
            // 
            this.OutlookFolderEntryID.Text = "";
            this.OutlookFolderEntryID.Width = 0;
            // 
            // OutlookFolderStoreID
            // 
            this.OutlookFolderStoreID.Text = "";
            this.OutlookFolderStoreID.Width = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.tsmOpenWith,
            this.tsmOpenfolder,
            this.renameToolStripMenuItem,
            this.toolStrip_CopyTo,
            this.toolStrip_MoveTo,
            this.deleteToolStripMenuItem,
            this.aISummaryToolStripMenuItem,
            this.textToSpeechToolStripMenuItem,
            this.bookmarksToolStripMenuItem,
            this.RemoveBookmarktoolStripMenuItem,
            this.toolStrip_read_Write_Comments,
            this.addLabelToolStripMenuItem,
            this.compareFilesToolStripMenuItem,
            this.zIPUnzipToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.cutToolStripMenuItem,
            this.sendToolStripMenuItem,
            this.zipEmailToolStripMenuItem,
            this.detailsToolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.Size = new System.Drawing.Size(212, 564);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(211, 28);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // tsmOpenWith
            // 
            this.tsmOpenWith.Name = "tsmOpenWith";
            this.tsmOpenWith.Size = new System.Drawing.Size(211, 28);
            this.tsmOpenWith.Text = "Open with";
            this.tsmOpenWith.Click += new System.EventHandler(this.tsmOpenWith_Click);
            // 
            // tsmOpenfolder
            // 
            this.tsmOpenfolder.Name = "tsmOpenfolder";
            this.tsmOpenfolder.Size = new System.Drawing.Size(211, 28);
            this.tsmOpenfolder.Text = "Open containing folder";
            this.tsmOpenfolder.Click += new System.EventHandler(this.tsmOpenfolder_Click);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(211, 28);
            this.renameToolStripMenuItem.Text = "Rename";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // toolStrip_CopyTo
            // 
            this.toolStrip_CopyTo.Name = "toolStrip_CopyTo";
            this.toolStrip_CopyTo.Size = new System.Drawing.Size(211, 28);
            this.toolStrip_CopyTo.Text = "Copy to";
            this.toolStrip_CopyTo.Click += new System.EventHandler(this.toolStrip_CopyTo_Click);
            // 
            // toolStrip_MoveTo
            // 
            this.toolStrip_MoveTo.Name = "toolStrip_MoveTo";
            this.toolStrip_MoveTo.Size = new System.Drawing.Size(211, 28);
            this.toolStrip_MoveTo.Text = "Move to";
            this.toolStrip_MoveTo.Click += new System.EventHandler(this.toolStrip_MoveTo_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(211, 28);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // aISummaryToolStripMenuItem
            // 
            this.aISummaryToolStripMenuItem.Image = global::Taldalin.Properties.Resources.AI_Summary_22;
            this.aISummaryToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.aISummaryToolStripMenuItem.Name = "aISummaryToolStripMenuItem";
            this.aISummaryToolStripMenuItem.Size = new System.Drawing.Size(211, 28);
            this.aISummaryToolStripMenuItem.Text = "AI Summary";
            this.aISummaryToolStripMenuItem.Click += new System.EventHandler(this.aISummaryToolStripMenuItem_Click);
            // 
            // textToSpeechToolStripMenuItem
            // 
            this.textToSpeechToolStripMenuItem.Image = global::Taldalin.Properties.Resources.Text_To_Speech_start22;
            this.textToSpeechToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.textToSpeechToolStripMenuItem.Name = "textToSpeechToolStripMenuItem";
            this.textToSpeechToolStripMenuItem.Size = new System.Drawing.Size(211, 28);
            this.textToSpeechToolStripMenuItem.Text = "Text to speech";
            this.textToSpeechToolStripMenuItem.Click += new System.EventHandler(this.textToSpeechToolStripMenuItem_Click);
            // 
            // bookmarksToolStripMenuItem
            // 
            this.bookmarksToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("bookmarksToolStripMenuItem.Image")));
            this.bookmarksToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bookmarksToolStripMenuItem.Name = "bookmarksToolStripMenuItem";
            this.bookmarksToolStripMenuItem.Size = new System.Drawing.Size(211, 28);
            this.bookmarksToolStripMenuItem.Text = "Bookmark";
            this.bookmarksToolStripMenuItem.Click += new System.EventHandler(this.bookmarksToolStripMenuItem_Click);
            // 
            // RemoveBookmarktoolStripMenuItem
            // 
            this.RemoveBookmarktoolStripMenuItem.Name = "RemoveBookmarktoolStripMenuItem";
            this.RemoveBookmarktoolStripMenuItem.Size = new System.Drawing.Size(211, 28);
            this.RemoveBookmarktoolStripMenuItem.Text = "Remove bookmark(s)";
            this.RemoveBookmarktoolStripMenuItem.Click += new System.EventHandler(this.RemoveBookmarktoolStripMenuItem_Click);
            // 
            // toolStrip_read_Write_Comments
            // 
            this.toolStrip_read_Write_Comments.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_read_Write_Comments.Image")));
            this.toolStrip_read_Write_Comments.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStrip_read_Write_Comments.Name = "toolStrip_read_Write_Comments";
            this.toolStrip_read_Write_Comments.Size = new System.Drawing.Size(211, 28);
            this.toolStrip_read_Write_Comments.Text = "Read / write comment(s)";
            this.toolStrip_read_Write_Comments.Click += new System.EventHandler(this.toolStrip_read_Write_Comments_Click);
            // 
            // addLabelToolStripMenuItem
            // 
            this.addLabelToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addLabelToolStripMenuItem.Image")));
            this.addLabelToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.addLabelToolStripMenuItem.Name = "addLabelToolStripMenuItem";
            this.addLabelToolStripMenuItem.Size = new System.Drawing.Size(211, 28);
            this.addLabelToolStripMenuItem.Text = "Attach / detach label(s)";
            this.addLabelToolStripMenuItem.Click += new System.EventHandler(this.addLabelToolStripMenuItem_Click);
            // 
            // compareFilesToolStripMenuItem
            // 
            this.compareFilesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("compareFilesToolStripMenuItem.Image")));
            this.compareFilesToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.compareFilesToolStripMenuItem.Name = "compareFilesToolStripMenuItem";
            this.compareFilesToolStripMenuItem.Size = new System.Drawing.Size(211, 28);
            this.compareFilesToolStripMenuItem.Text = "Compare files";
            this.compareFilesToolStripMenuItem.Click += new System.EventHandler(this.compareFilesToolStripMenuItem_Click);
            // 
            // zIPUnzipToolStripMenuItem
            // 
            this.zIPUnzipToolStripMenuItem.Name = "zIPUnzipToolStripMenuItem";
            this.zIPUnzipToolStripMenuItem.Size = new System.Drawing.Size(211, 28);
            this.zIPUnzipToolStripMenuItem.Text = "ZIP / unzip";
            this.zIPUnzipToolStripMenuItem.Visible = false;
            this.zIPUnzipToolStripMenuItem.Click += new System.EventHandler(this.zIPUnzipToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(211, 28);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(211, 28);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // sendToolStripMenuItem
            // 
            this.sendToolStripMenuItem.Name = "sendToolStripMenuItem";
            this.sendToolStripMenuItem.Size = new System.Drawing.Size(211, 28);
            this.sendToolStripMenuItem.Text = "Send";
            this.sendToolStripMenuItem.Click += new System.EventHandler(this.sendToolStripMenuItem_Click);
            // 
            // zipEmailToolStripMenuItem
            // 
            this.zipEmailToolStripMenuItem.Name = "zipEmailToolStripMenuItem";
            this.zipEmailToolStripMenuItem.Size = new System.Drawing.Size(211, 28);
            this.zipEmailToolStripMenuItem.Text = "Zip && email";
            this.zipEmailToolStripMenuItem.Click += new System.EventHandler(this.zipEmailToolStripMenuItem_Click);
            // 
            // detailsToolStripMenuItem1
            // 
            this.detailsToolStripMenuItem1.Name = "detailsToolStripMenuItem1";
            this.detailsToolStripMenuItem1.Size = new System.Drawing.Size(211, 28);
            this.detailsToolStripMenuItem1.Text = "Details";
            this.detailsToolStripMenuItem1.Click += new System.EventHandler(this.detailsToolStripMenuItem1_Click);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.AutoScroll = true;
            this.splitContainer3.Panel1.Controls.Add(this.lblRunningFolder);
            this.splitContainer3.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer3.Panel1.Controls.Add(this.btnZipandEmail);
            this.splitContainer3.Panel1.Controls.Add(this.btnSend);
            this.splitContainer3.Panel1.Controls.Add(this.btnComment);
            this.splitContainer3.Panel1.Controls.Add(this.lblTotalDuplicateFiles_caption);
            this.splitContainer3.Panel1.Controls.Add(this.btnCompareFiles);
            this.splitContainer3.Panel1.Controls.Add(this.lblTotalDuplicationfiles);
            this.splitContainer3.Panel1.Controls.Add(this.btnAttachLable);
            this.splitContainer3.Panel1.Controls.Add(this.label2);
            this.splitContainer3.Panel1.Controls.Add(this.lblFileName);
            this.splitContainer3.Panel1.Controls.Add(this.btnExport);
            this.splitContainer3.Panel1.Controls.Add(this.btnBookmark);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.AutoScroll = true;
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer_Browser);
            this.splitContainer3.Size = new System.Drawing.Size(525, 105);
            this.splitContainer3.SplitterDistance = 76;
            this.splitContainer3.TabIndex = 37;
            // 
            // lblRunningFolder
            // 
            this.lblRunningFolder.AutoSize = true;
            this.lblRunningFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRunningFolder.Image = ((System.Drawing.Image)(resources.GetObject("lblRunningFolder.Image")));
            this.lblRunningFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRunningFolder.Location = new System.Drawing.Point(140, 4);
            this.lblRunningFolder.Margin = new System.Windows.Forms.Padding(3);
            this.lblRunningFolder.Name = "lblRunningFolder";
            this.lblRunningFolder.Padding = new System.Windows.Forms.Padding(2);
            this.lblRunningFolder.Size = new System.Drawing.Size(20, 17);
            this.lblRunningFolder.TabIndex = 46;
            this.lblRunningFolder.Text = "...";
            this.lblRunningFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRunningFolder.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnDuplicateFiles);
            this.groupBox2.Controls.Add(this.rdoAllDuplicates);
            this.groupBox2.Controls.Add(this.rdoSelectedDuplicates);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(418, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(146, 61);
            this.groupBox2.TabIndex = 44;
            this.groupBox2.TabStop = false;
            // 
            // btnDuplicateFiles
            // 
            this.btnDuplicateFiles.Enabled = false;
            this.btnDuplicateFiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDuplicateFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDuplicateFiles.Location = new System.Drawing.Point(7, 28);
            this.btnDuplicateFiles.Margin = new System.Windows.Forms.Padding(5);
            this.btnDuplicateFiles.Name = "btnDuplicateFiles";
            this.btnDuplicateFiles.Size = new System.Drawing.Size(132, 28);
            this.btnDuplicateFiles.TabIndex = 32;
            this.btnDuplicateFiles.Text = "Find duplicate files";
            this.btnDuplicateFiles.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnDuplicateFiles, "Find all duplicate files");
            this.btnDuplicateFiles.UseVisualStyleBackColor = false;
            this.btnDuplicateFiles.Click += new System.EventHandler(this.btnDuplicateFiles_Click);
            // 
            // rdoAllDuplicates
            // 
            this.rdoAllDuplicates.AutoSize = true;
            this.rdoAllDuplicates.Location = new System.Drawing.Point(88, 11);
            this.rdoAllDuplicates.Name = "rdoAllDuplicates";
            this.rdoAllDuplicates.Size = new System.Drawing.Size(40, 20);
            this.rdoAllDuplicates.TabIndex = 39;
            this.rdoAllDuplicates.TabStop = true;
            this.rdoAllDuplicates.Text = "All";
            this.toolTip1.SetToolTip(this.rdoAllDuplicates, "Find duplicates of all files in the list");
            this.rdoAllDuplicates.UseVisualStyleBackColor = true;
            // 
            // rdoSelectedDuplicates
            // 
            this.rdoSelectedDuplicates.AutoSize = true;
            this.rdoSelectedDuplicates.Location = new System.Drawing.Point(8, 11);
            this.rdoSelectedDuplicates.Name = "rdoSelectedDuplicates";
            this.rdoSelectedDuplicates.Size = new System.Drawing.Size(79, 20);
            this.rdoSelectedDuplicates.TabIndex = 40;
            this.rdoSelectedDuplicates.TabStop = true;
            this.rdoSelectedDuplicates.Text = "Selected";
            this.toolTip1.SetToolTip(this.rdoSelectedDuplicates, "Find duplicates of selected files");
            this.rdoSelectedDuplicates.UseVisualStyleBackColor = true;
            // 
            // btnZipandEmail
            // 
            this.btnZipandEmail.Enabled = false;
            this.btnZipandEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZipandEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnZipandEmail.Location = new System.Drawing.Point(220, 41);
            this.btnZipandEmail.Margin = new System.Windows.Forms.Padding(5);
            this.btnZipandEmail.Name = "btnZipandEmail";
            this.btnZipandEmail.Size = new System.Drawing.Size(86, 28);
            this.btnZipandEmail.TabIndex = 43;
            this.btnZipandEmail.Text = "Zip && email";
            this.btnZipandEmail.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnZipandEmail, "Zip and send files via email with labels, bookmark, comments");
            this.btnZipandEmail.UseVisualStyleBackColor = false;
            this.btnZipandEmail.Click += new System.EventHandler(this.btnZipandEmail_Click);
            // 
            // btnSend
            // 
            this.btnSend.Enabled = false;
            this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSend.Location = new System.Drawing.Point(160, 41);
            this.btnSend.Margin = new System.Windows.Forms.Padding(5);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(57, 28);
            this.btnSend.TabIndex = 42;
            this.btnSend.Text = "Send";
            this.btnSend.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnSend, "Send file with comments");
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnComment
            // 
            this.btnComment.Enabled = false;
            this.btnComment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnComment.Location = new System.Drawing.Point(76, 41);
            this.btnComment.Margin = new System.Windows.Forms.Padding(5);
            this.btnComment.Name = "btnComment";
            this.btnComment.Size = new System.Drawing.Size(81, 28);
            this.btnComment.TabIndex = 41;
            this.btnComment.Text = "Comment";
            this.btnComment.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnComment, "Read/write comments");
            this.btnComment.UseVisualStyleBackColor = false;
            this.btnComment.Click += new System.EventHandler(this.btnComment_Click);
            // 
            // lblTotalDuplicateFiles_caption
            // 
            this.lblTotalDuplicateFiles_caption.AutoSize = true;
            this.lblTotalDuplicateFiles_caption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalDuplicateFiles_caption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotalDuplicateFiles_caption.Location = new System.Drawing.Point(8, 22);
            this.lblTotalDuplicateFiles_caption.Name = "lblTotalDuplicateFiles_caption";
            this.lblTotalDuplicateFiles_caption.Size = new System.Drawing.Size(148, 16);
            this.lblTotalDuplicateFiles_caption.TabIndex = 36;
            this.lblTotalDuplicateFiles_caption.Text = "Total duplicate files:";
            this.lblTotalDuplicateFiles_caption.Visible = false;
            // 
            // btnCompareFiles
            // 
            this.btnCompareFiles.Enabled = false;
            this.btnCompareFiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCompareFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCompareFiles.Location = new System.Drawing.Point(309, 41);
            this.btnCompareFiles.Margin = new System.Windows.Forms.Padding(5);
            this.btnCompareFiles.Name = "btnCompareFiles";
            this.btnCompareFiles.Size = new System.Drawing.Size(103, 28);
            this.btnCompareFiles.TabIndex = 29;
            this.btnCompareFiles.Text = "Compare files";
            this.btnCompareFiles.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnCompareFiles, "Compare two selected files to check for duplication");
            this.btnCompareFiles.UseVisualStyleBackColor = false;
            this.btnCompareFiles.Click += new System.EventHandler(this.btnCompareFiles_Click);
            // 
            // lblTotalDuplicationfiles
            // 
            this.lblTotalDuplicationfiles.AutoSize = true;
            this.lblTotalDuplicationfiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalDuplicationfiles.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotalDuplicationfiles.Location = new System.Drawing.Point(158, 22);
            this.lblTotalDuplicationfiles.Name = "lblTotalDuplicationfiles";
            this.lblTotalDuplicationfiles.Size = new System.Drawing.Size(16, 16);
            this.lblTotalDuplicationfiles.TabIndex = 35;
            this.lblTotalDuplicationfiles.Text = "...";
            this.lblTotalDuplicationfiles.Visible = false;
            // 
            // btnAttachLable
            // 
            this.btnAttachLable.Enabled = false;
            this.btnAttachLable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttachLable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAttachLable.Location = new System.Drawing.Point(13, 41);
            this.btnAttachLable.Margin = new System.Windows.Forms.Padding(5);
            this.btnAttachLable.Name = "btnAttachLable";
            this.btnAttachLable.Size = new System.Drawing.Size(61, 28);
            this.btnAttachLable.TabIndex = 26;
            this.btnAttachLable.Text = "Labels";
            this.btnAttachLable.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnAttachLable, "Attach / detach labels of selected items");
            this.btnAttachLable.UseVisualStyleBackColor = false;
            this.btnAttachLable.Click += new System.EventHandler(this.btnAttachLable_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(8, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 16);
            this.label2.TabIndex = 34;
            this.label2.Text = "Total items:";
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFileName.Location = new System.Drawing.Point(96, 7);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(16, 16);
            this.lblFileName.TabIndex = 23;
            this.lblFileName.Text = "...";
            // 
            // btnExport
            // 
            this.btnExport.Enabled = false;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Location = new System.Drawing.Point(569, 41);
            this.btnExport.Margin = new System.Windows.Forms.Padding(5);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(63, 28);
            this.btnExport.TabIndex = 9;
            this.btnExport.Text = "Export";
            this.btnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnExport, "Click to export list to spreadsheet");
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnBookmark
            // 
            this.btnBookmark.Enabled = false;
            this.btnBookmark.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnBookmark.FlatAppearance.BorderSize = 2;
            this.btnBookmark.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBookmark.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Olive;
            this.btnBookmark.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBookmark.ImageKey = "btn_bookmark.GIF";
            this.btnBookmark.ImageList = this.imageList_Tree;
            this.btnBookmark.Location = new System.Drawing.Point(77, 37);
            this.btnBookmark.Margin = new System.Windows.Forms.Padding(5);
            this.btnBookmark.Name = "btnBookmark";
            this.btnBookmark.Size = new System.Drawing.Size(64, 28);
            this.btnBookmark.TabIndex = 25;
            this.btnBookmark.Text = "Bookmark";
            this.btnBookmark.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnBookmark, "Bookmark selected items");
            this.btnBookmark.UseVisualStyleBackColor = false;
            this.btnBookmark.Visible = false;
            this.btnBookmark.Click += new System.EventHandler(this.btnBookmark_Click);
            // 
            // splitContainer_Browser
            // 
            this.splitContainer_Browser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer_Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Browser.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Browser.Name = "splitContainer_Browser";
            this.splitContainer_Browser.Size = new System.Drawing.Size(525, 25);
            this.splitContainer_Browser.SplitterDistance = 229;
            this.splitContainer_Browser.TabIndex = 0;
            // 
            // splitContainer_Preview_File_Details
            // 
            this.splitContainer_Preview_File_Details.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer_Preview_File_Details.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Preview_File_Details.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_Preview_File_Details.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Preview_File_Details.Name = "splitContainer_Preview_File_Details";
            this.splitContainer_Preview_File_Details.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_Preview_File_Details.Panel1
            // 
            this.splitContainer_Preview_File_Details.Panel1.Controls.Add(this.shellFilePreview1);
            this.splitContainer_Preview_File_Details.Panel1.Controls.Add(this.label4);
            // 
            // splitContainer_Preview_File_Details.Panel2
            // 
            this.splitContainer_Preview_File_Details.Panel2.AutoScroll = true;
            this.splitContainer_Preview_File_Details.Panel2.Controls.Add(this.rtb_FileDetails);
            this.splitContainer_Preview_File_Details.Panel2.Controls.Add(this.pnlDetailsOption);
            this.splitContainer_Preview_File_Details.Panel2.Controls.Add(this.label6);
            this.splitContainer_Preview_File_Details.Size = new System.Drawing.Size(289, 453);
            this.splitContainer_Preview_File_Details.SplitterDistance = 300;
            this.splitContainer_Preview_File_Details.SplitterWidth = 1;
            this.splitContainer_Preview_File_Details.TabIndex = 2;
            // 
            // shellFilePreview1
            // 
            this.shellFilePreview1.ContextMenuStrip = this.contextMenuStrip1;
            this.shellFilePreview1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shellFilePreview1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.shellFilePreview1.ItemIdList = null;
            this.shellFilePreview1.Location = new System.Drawing.Point(0, 26);
            this.shellFilePreview1.Name = "shellFilePreview1";
            this.shellFilePreview1.Path = null;
            this.shellFilePreview1.ShellControlConnector = null;
            this.shellFilePreview1.Size = new System.Drawing.Size(287, 272);
            this.shellFilePreview1.TabIndex = 15;
            this.shellFilePreview1.Text = "shellFilePreview1";
            this.shellFilePreview1.LoadPreview += new System.EventHandler<Jam.Shell.LoadPreviewEventArgs>(this.shellFilePreview1_LoadPreview);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label4.ContextMenuStrip = this.contextMenuStrip1;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(4);
            this.label4.Size = new System.Drawing.Size(287, 26);
            this.label4.TabIndex = 0;
            this.label4.Text = "Preview";
            // 
            // rtb_FileDetails
            // 
            this.rtb_FileDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_FileDetails.BackColor = System.Drawing.SystemColors.Window;
            this.rtb_FileDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtb_FileDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtb_FileDetails.Location = new System.Drawing.Point(2, 82);
            this.rtb_FileDetails.Margin = new System.Windows.Forms.Padding(6);
            this.rtb_FileDetails.Name = "rtb_FileDetails";
            this.rtb_FileDetails.ReadOnly = true;
            this.rtb_FileDetails.Size = new System.Drawing.Size(422, 271);
            this.rtb_FileDetails.TabIndex = 87;
            this.rtb_FileDetails.Text = "";
            // 
            // pnlDetailsOption
            // 
            this.pnlDetailsOption.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlDetailsOption.BackColor = System.Drawing.SystemColors.Window;
            this.pnlDetailsOption.ContextMenuStrip = this.contextMenuStrip1;
            this.pnlDetailsOption.Controls.Add(this.btnListen);
            this.pnlDetailsOption.Controls.Add(this.btnAISummary);
            this.pnlDetailsOption.Controls.Add(this.BtnViewDetails);
            this.pnlDetailsOption.Controls.Add(this.pic_Bookmarks);
            this.pnlDetailsOption.Controls.Add(this.lblSelectedItems);
            this.pnlDetailsOption.Controls.Add(this.lblCap_SelectedItems);
            this.pnlDetailsOption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDetailsOption.Location = new System.Drawing.Point(0, 26);
            this.pnlDetailsOption.Name = "pnlDetailsOption";
            this.pnlDetailsOption.Padding = new System.Windows.Forms.Padding(5);
            this.pnlDetailsOption.Size = new System.Drawing.Size(287, 57);
            this.pnlDetailsOption.TabIndex = 6;
            // 
            // btnListen
            // 
            this.btnListen.FlatAppearance.BorderSize = 0;
            this.btnListen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnListen.Image = global::Taldalin.Properties.Resources.Text_To_Speech_start22;
            this.btnListen.Location = new System.Drawing.Point(222, 1);
            this.btnListen.Margin = new System.Windows.Forms.Padding(5, 5, 10, 5);
            this.btnListen.Name = "btnListen";
            this.btnListen.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnListen.Size = new System.Drawing.Size(31, 28);
            this.btnListen.TabIndex = 91;
            this.btnListen.UseVisualStyleBackColor = false;
            this.btnListen.Click += new System.EventHandler(this.btnListen_Click);
            // 
            // btnAISummary
            // 
            this.btnAISummary.AutoEllipsis = true;
            this.btnAISummary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAISummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAISummary.Location = new System.Drawing.Point(114, 3);
            this.btnAISummary.Margin = new System.Windows.Forms.Padding(2);
            this.btnAISummary.Name = "btnAISummary";
            this.btnAISummary.Size = new System.Drawing.Size(101, 26);
            this.btnAISummary.TabIndex = 90;
            this.btnAISummary.Text = "AI Summary";
            this.btnAISummary.UseVisualStyleBackColor = false;
            this.btnAISummary.Click += new System.EventHandler(this.btnAISummary_Click);
            // 
            // BtnViewDetails
            // 
            this.BtnViewDetails.AutoEllipsis = true;
            this.BtnViewDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnViewDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnViewDetails.Location = new System.Drawing.Point(4, 3);
            this.BtnViewDetails.Name = "BtnViewDetails";
            this.BtnViewDetails.Size = new System.Drawing.Size(105, 25);
            this.BtnViewDetails.TabIndex = 86;
            this.BtnViewDetails.Text = "Show details";
            this.BtnViewDetails.UseVisualStyleBackColor = false;
            this.BtnViewDetails.Click += new System.EventHandler(this.BtnViewDetails_Click);
            // 
            // pic_Bookmarks
            // 
            this.pic_Bookmarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pic_Bookmarks.Image = ((System.Drawing.Image)(resources.GetObject("pic_Bookmarks.Image")));
            this.pic_Bookmarks.Location = new System.Drawing.Point(259, 8);
            this.pic_Bookmarks.Name = "pic_Bookmarks";
            this.pic_Bookmarks.Size = new System.Drawing.Size(20, 16);
            this.pic_Bookmarks.TabIndex = 4;
            this.pic_Bookmarks.TabStop = false;
            // 
            // lblSelectedItems
            // 
            this.lblSelectedItems.AutoSize = true;
            this.lblSelectedItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedItems.Location = new System.Drawing.Point(116, 34);
            this.lblSelectedItems.Name = "lblSelectedItems";
            this.lblSelectedItems.Size = new System.Drawing.Size(16, 16);
            this.lblSelectedItems.TabIndex = 1;
            this.lblSelectedItems.Text = "...";
            // 
            // lblCap_SelectedItems
            // 
            this.lblCap_SelectedItems.AutoSize = true;
            this.lblCap_SelectedItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCap_SelectedItems.Location = new System.Drawing.Point(1, 34);
            this.lblCap_SelectedItems.Name = "lblCap_SelectedItems";
            this.lblCap_SelectedItems.Size = new System.Drawing.Size(114, 16);
            this.lblCap_SelectedItems.TabIndex = 0;
            this.lblCap_SelectedItems.Text = "Selected items:";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label6.ContextMenuStrip = this.contextMenuStrip1;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(4);
            this.label6.Size = new System.Drawing.Size(287, 26);
            this.label6.TabIndex = 7;
            this.label6.Text = "Details";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_LeftExpendCollaps,
            this.toolStripSeparator4,
            this.toolStripSplitButton1,
            this.toolStripSeparator2,
            this.toolStripAddExplorer,
            this.toolStripSeparator3,
            this.toolStripAddExplorer2,
            this.toolStripSeparator1,
            this.toolStripButton_PreviewPane,
            this.toolStripSeparator5,
            this.toolStriplblTitle});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(820, 35);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsb_LeftExpendCollaps
            // 
            this.tsb_LeftExpendCollaps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_LeftExpendCollaps.Image = ((System.Drawing.Image)(resources.GetObject("tsb_LeftExpendCollaps.Image")));
            this.tsb_LeftExpendCollaps.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsb_LeftExpendCollaps.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_LeftExpendCollaps.Name = "tsb_LeftExpendCollaps";
            this.tsb_LeftExpendCollaps.Size = new System.Drawing.Size(28, 32);
            this.tsb_LeftExpendCollaps.Text = "Expand / Collapse";
            this.tsb_LeftExpendCollaps.Click += new System.EventHandler(this.tsb_LeftExpendCollaps_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.detailsToolStripMenuItem,
            this.listToolStripMenuItem,
            this.iconToolStripMenuItem});
            this.toolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.Image")));
            this.toolStripSplitButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(45, 32);
            this.toolStripSplitButton1.Text = "Display options";
            this.toolStripSplitButton1.ToolTipText = "Display options";
            // 
            // detailsToolStripMenuItem
            // 
            this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
            this.detailsToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.detailsToolStripMenuItem.Text = "Details";
            this.detailsToolStripMenuItem.Click += new System.EventHandler(this.detailsToolStripMenuItem_Click);
            // 
            // listToolStripMenuItem
            // 
            this.listToolStripMenuItem.Name = "listToolStripMenuItem";
            this.listToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.listToolStripMenuItem.Text = "List";
            this.listToolStripMenuItem.Click += new System.EventHandler(this.listToolStripMenuItem_Click);
            // 
            // iconToolStripMenuItem
            // 
            this.iconToolStripMenuItem.Name = "iconToolStripMenuItem";
            this.iconToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.iconToolStripMenuItem.Text = "Icon";
            this.iconToolStripMenuItem.Click += new System.EventHandler(this.iconToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripAddExplorer
            // 
            this.toolStripAddExplorer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAddExplorer.Image = ((System.Drawing.Image)(resources.GetObject("toolStripAddExplorer.Image")));
            this.toolStripAddExplorer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripAddExplorer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAddExplorer.Name = "toolStripAddExplorer";
            this.toolStripAddExplorer.Size = new System.Drawing.Size(25, 32);
            this.toolStripAddExplorer.Text = "Open Windows Explorer";
            this.toolStripAddExplorer.ToolTipText = "Open Windows Explorer in Taldalin";
            this.toolStripAddExplorer.Click += new System.EventHandler(this.toolStripAddExplorer_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripAddExplorer2
            // 
            this.toolStripAddExplorer2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAddExplorer2.Enabled = false;
            this.toolStripAddExplorer2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripAddExplorer2.Image")));
            this.toolStripAddExplorer2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripAddExplorer2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAddExplorer2.Name = "toolStripAddExplorer2";
            this.toolStripAddExplorer2.Size = new System.Drawing.Size(25, 32);
            this.toolStripAddExplorer2.Text = "Open Windows Explorer";
            this.toolStripAddExplorer2.ToolTipText = "Open Windows Explorer in Taldalin";
            this.toolStripAddExplorer2.Click += new System.EventHandler(this.toolStripAddExplorer2_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripButton_PreviewPane
            // 
            this.toolStripButton_PreviewPane.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_PreviewPane.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_PreviewPane.Image")));
            this.toolStripButton_PreviewPane.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_PreviewPane.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_PreviewPane.Name = "toolStripButton_PreviewPane";
            this.toolStripButton_PreviewPane.Size = new System.Drawing.Size(28, 32);
            this.toolStripButton_PreviewPane.Text = "Show/hide preview pane";
            this.toolStripButton_PreviewPane.Click += new System.EventHandler(this.toolStripButton_PreviewPane_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStriplblTitle
            // 
            this.toolStriplblTitle.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.toolStriplblTitle.Name = "toolStriplblTitle";
            this.toolStriplblTitle.Size = new System.Drawing.Size(11, 32);
            this.toolStriplblTitle.Text = " ";
            // 
            // imageList_icon
            // 
            this.imageList_icon.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList_icon.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_icon.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // backgroundWorker_labels
            // 
            this.backgroundWorker_labels.WorkerReportsProgress = true;
            this.backgroundWorker_labels.WorkerSupportsCancellation = true;
            this.backgroundWorker_labels.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_labels_DoWork);
            this.backgroundWorker_labels.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_labels_RunWorkerCompleted);
            // 
            // backgroundWorker_bookmarks
            // 
            this.backgroundWorker_bookmarks.WorkerReportsProgress = true;
            this.backgroundWorker_bookmarks.WorkerSupportsCancellation = true;
            this.backgroundWorker_bookmarks.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_bookmarks_DoWork);
            this.backgroundWorker_bookmarks.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_bookmarks_RunWorkerCompleted);
            // 
            // process1
            // 
            this.process1.StartInfo.Domain = "";
            this.process1.StartInfo.LoadUserProfile = false;
            this.process1.StartInfo.Password = null;
            this.process1.StartInfo.StandardErrorEncoding = null;
            this.process1.StartInfo.StandardOutputEncoding = null;
            this.process1.StartInfo.UserName = "";
            this.process1.SynchronizingObject = this;
            // 
            // backgroundWorker_duplicate
            // 
            this.backgroundWorker_duplicate.WorkerSupportsCancellation = true;
            this.backgroundWorker_duplicate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_duplicate_DoWork);
            this.backgroundWorker_duplicate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_duplicate_RunWorkerCompleted);
            // 
            // imageListDrag
            // 
            this.imageListDrag.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListDrag.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListDrag.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 0;
            this.toolTip1.AutoPopDelay = 0;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.ReshowDelay = 0;
            // 
            // backgroundworker_ChildCount
            // 
            this.backgroundworker_ChildCount.WorkerSupportsCancellation = true;
            this.backgroundworker_ChildCount.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundworker_ChildCount_DoWork);
            this.backgroundworker_ChildCount.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundworker_ChildCount_RunWorkerCompleted);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // shellFileOperation1
            // 
            this.shellFileOperation1.Flags = ((LogicNP.ShellObjects.ShellFileOperationFlags)((LogicNP.ShellObjects.ShellFileOperationFlags.Silent | LogicNP.ShellObjects.ShellFileOperationFlags.NoConfirmation | LogicNP.ShellObjects.ShellFileOperationFlags.AllowUndo)));
            // 
            // backgroundworker_latestlabel
            // 
            this.backgroundworker_latestlabel.WorkerReportsProgress = true;
            this.backgroundworker_latestlabel.WorkerSupportsCancellation = true;
            this.backgroundworker_latestlabel.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundworker_latestlabel_DoWork);
            this.backgroundworker_latestlabel.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundworker_latestlabel_RunWorkerCompleted);
            // 
            // backgroundWorker_WinOpenDocument
            // 
            this.backgroundWorker_WinOpenDocument.WorkerReportsProgress = true;
            this.backgroundWorker_WinOpenDocument.WorkerSupportsCancellation = true;
            this.backgroundWorker_WinOpenDocument.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_WinOpenDocument_DoWork);
            this.backgroundWorker_WinOpenDocument.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_WinOpenDocument_ProgressChanged);
            this.backgroundWorker_WinOpenDocument.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_WinOpenDocument_RunWorkerCompleted);
            // 
            // backgroundWorker_Document_summaries
            // 
            this.backgroundWorker_Document_summaries.WorkerReportsProgress = true;
            this.backgroundWorker_Document_summaries.WorkerSupportsCancellation = true;
            this.backgroundWorker_Document_summaries.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_Document_summaries_DoWork);
            this.backgroundWorker_Document_summaries.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_Document_summaries_RunWorkerCompleted);
            // 
            // Label_Quick_Search
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1093, 490);
            this.Controls.Add(this.splitContainer2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Label_Quick_Search";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Search — Quick search";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Label_Quick_Search_FormClosing);
            this.Load += new System.EventHandler(this.Label_Quick_Search_Load);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.pnlViewOption.ResumeLayout(false);
            this.groupBox_NodeCount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip_Tree.ResumeLayout(false);
            this.splitContainer_Result_Preview.Panel1.ResumeLayout(false);
            this.splitContainer_Result_Preview.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Result_Preview)).EndInit();
            this.splitContainer_Result_Preview.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpB_Status.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Browser)).EndInit();
            this.splitContainer_Browser.ResumeLayout(false);
            this.splitContainer_Preview_File_Details.Panel1.ResumeLayout(false);
            this.splitContainer_Preview_File_Details.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Preview_File_Details)).EndInit();
            this.splitContainer_Preview_File_Details.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shellFilePreview1)).EndInit();
            this.pnlDetailsOption.ResumeLayout(false);
            this.pnlDetailsOption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Bookmarks)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

 
    }
}
