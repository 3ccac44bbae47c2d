using Jam;
using LogicNP.FolderViewControl;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
namespace Taldalin
{
    public partial class readfiles_2 : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(readfiles_2));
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
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.cmdListFilesInFolder = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlOtherFiltersDetails = new System.Windows.Forms.Panel();
            this.pnlBookmark = new System.Windows.Forms.Panel();
            this.chkBookmarkSearch = new System.Windows.Forms.CheckBox();
            this.treeViewSeachLabels = new System.Windows.Forms.TreeView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radioAnd = new System.Windows.Forms.RadioButton();
            this.radioOR = new System.Windows.Forms.RadioButton();
            this.lnkSearchBylabels = new System.Windows.Forms.LinkLabel();
            this.groupboxSize = new System.Windows.Forms.GroupBox();
            this.radioAnySize = new System.Windows.Forms.RadioButton();
            this.txtFileSize = new System.Windows.Forms.TextBox();
            this.cmbSizeType = new System.Windows.Forms.ComboBox();
            this.radiospecifykb = new System.Windows.Forms.RadioButton();
            this.radiomorethan1mb = new System.Windows.Forms.RadioButton();
            this.radiolessthan1mb = new System.Windows.Forms.RadioButton();
            this.radiolessthan100kb = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lnkSearchSize = new System.Windows.Forms.LinkLabel();
            this.grpboxDate = new System.Windows.Forms.GroupBox();
            this.radioAnyDate = new System.Windows.Forms.RadioButton();
            this.DTPTO = new System.Windows.Forms.DateTimePicker();
            this.DTPFrom = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbDateType = new System.Windows.Forms.ComboBox();
            this.radiospecifydate = new System.Windows.Forms.RadioButton();
            this.radiopastyear = new System.Windows.Forms.RadioButton();
            this.radiopastmonth = new System.Windows.Forms.RadioButton();
            this.radiolastweek = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lnkSearchDate = new System.Windows.Forms.LinkLabel();
            this.grpShowAdvancedOptions = new System.Windows.Forms.GroupBox();
            this.trviewMailFolder = new System.Windows.Forms.TreeView();
            this.chkSearchFileName = new System.Windows.Forms.CheckBox();
            this.chkSearchInContent = new System.Windows.Forms.CheckBox();
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.chkSearchInComments = new System.Windows.Forms.CheckBox();
            this.chkOutlook = new System.Windows.Forms.CheckBox();
            this.pnlKewords = new System.Windows.Forms.Panel();
            this.radioKeyAnd = new System.Windows.Forms.RadioButton();
            this.radioKeyOr = new System.Windows.Forms.RadioButton();
            this.lnkAdvanced = new System.Windows.Forms.LinkLabel();
            this.pnkOtherFilters = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lnkOtherFilters = new System.Windows.Forms.LinkLabel();
            this.grp_FileType = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtOthers = new System.Windows.Forms.TextBox();
            this.chkWebpage = new System.Windows.Forms.CheckBox();
            this.chkSpreadsheet = new System.Windows.Forms.CheckBox();
            this.chkPresentation = new System.Windows.Forms.CheckBox();
            this.chkOthers = new System.Windows.Forms.CheckBox();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.chkDocuments = new System.Windows.Forms.CheckBox();
            this.chkImage = new System.Windows.Forms.CheckBox();
            this.chkAudio = new System.Windows.Forms.CheckBox();
            this.chkVideo = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkIncludeSubFolders = new System.Windows.Forms.CheckBox();
            this.rdoFiles = new System.Windows.Forms.RadioButton();
            this.rdoFolders = new System.Windows.Forms.RadioButton();
            this.btnExpandCollapse = new System.Windows.Forms.Button();
            this.bkp_FolderView = new LogicNP.FolderViewControl.FolderView();
            this.btnSearchOption = new System.Windows.Forms.Button();
            this.splitContainer_Result_Preview = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grpDeleteBox = new System.Windows.Forms.GroupBox();
            this.btnDelGroupCancel = new System.Windows.Forms.Button();
            this.lblDelGroup_path = new System.Windows.Forms.Label();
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
            this.tsm_OpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOpenWith = new System.Windows.Forms.ToolStripMenuItem();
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
            this.toolStripSplitButton_Back_new = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton_Forward_new = new System.Windows.Forms.ToolStripButton();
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
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSplitButton_Back = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSplitButton_Forwrd = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStriplblTitle = new System.Windows.Forms.ToolStripLabel();
            this.imageList_icon = new System.Windows.Forms.ImageList(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_labels = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_bookmarks = new System.ComponentModel.BackgroundWorker();
            this.process1 = new System.Diagnostics.Process();
            this.backgroundWorker_duplicate = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.imageListDrag = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.backgroundworker_ChildCount = new System.ComponentModel.BackgroundWorker();
            this.shellFileOperation1 = new LogicNP.ShellObjects.ShellFileOperation(this.components);
            this.shellUtils1 = new LogicNP.ShellObjects.ShellUtils(this.components);
            this.backgroundworker_latestlabel = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_WinOpenDocument = new System.ComponentModel.BackgroundWorker();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.backgroundWorker_Licence = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_Document_summaries = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.pnlViewOption.SuspendLayout();
            this.groupBox_NodeCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip_Tree.SuspendLayout();
            this.pnlSearchOption.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlOtherFiltersDetails.SuspendLayout();
            this.pnlBookmark.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupboxSize.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grpboxDate.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpShowAdvancedOptions.SuspendLayout();
            this.pnlKewords.SuspendLayout();
            this.pnkOtherFilters.SuspendLayout();
            this.grp_FileType.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Result_Preview)).BeginInit();
            this.splitContainer_Result_Preview.Panel1.SuspendLayout();
            this.splitContainer_Result_Preview.Panel2.SuspendLayout();
            this.splitContainer_Result_Preview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grpDeleteBox.SuspendLayout();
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
            this.splitContainer2.BackColor = System.Drawing.Color.White;
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.AutoScroll = true;
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer2.Panel1.Controls.Add(this.pnlViewOption);
            this.splitContainer2.Panel1.Controls.Add(this.btnViewOption);
            this.splitContainer2.Panel1.Controls.Add(this.btnBookmarks);
            this.splitContainer2.Panel1.Controls.Add(this.btnDocument_summaries_Latest);
            this.splitContainer2.Panel1.Controls.Add(this.btncurrentlyopendoc);
            this.splitContainer2.Panel1.Controls.Add(this.buttonlatestlabel);
            this.splitContainer2.Panel1.Controls.Add(this.pnlSearchOption);
            this.splitContainer2.Panel1.Controls.Add(this.btnSearchOption);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer_Result_Preview);
            this.splitContainer2.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer2.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer2_Panel2_Paint);
            this.splitContainer2.Size = new System.Drawing.Size(1026, 499);
            this.splitContainer2.SplitterDistance = 352;
            this.splitContainer2.TabIndex = 0;
            // 
            // pnlViewOption
            // 
            this.pnlViewOption.AutoScroll = true;
            this.pnlViewOption.AutoSize = true;
            this.pnlViewOption.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlViewOption.BackColor = System.Drawing.Color.White;
            this.pnlViewOption.Controls.Add(this.groupBox_NodeCount);
            this.pnlViewOption.Controls.Add(this.tv_labels);
            this.pnlViewOption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlViewOption.Location = new System.Drawing.Point(0, 1146);
            this.pnlViewOption.MinimumSize = new System.Drawing.Size(0, 150);
            this.pnlViewOption.Name = "pnlViewOption";
            this.pnlViewOption.Size = new System.Drawing.Size(333, 150);
            this.pnlViewOption.TabIndex = 11;
            // 
            // groupBox_NodeCount
            // 
            this.groupBox_NodeCount.BackColor = System.Drawing.SystemColors.Window;
            this.groupBox_NodeCount.Controls.Add(this.pictureBox1);
            this.groupBox_NodeCount.Location = new System.Drawing.Point(92, 88);
            this.groupBox_NodeCount.Name = "groupBox_NodeCount";
            this.groupBox_NodeCount.Size = new System.Drawing.Size(31, 36);
            this.groupBox_NodeCount.TabIndex = 10;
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
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // tv_labels
            // 
            this.tv_labels.AllowDrop = true;
            this.tv_labels.BackColor = System.Drawing.Color.White;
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
            this.tv_labels.Size = new System.Drawing.Size(333, 150);
            this.tv_labels.TabIndex = 9;
            this.tv_labels.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tv_labels_AfterLabelEdit);
            this.tv_labels.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tv_labels_BeforeExpand);
            this.tv_labels.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tv_labels_ItemDrag);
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
            this.btnViewOption.Location = new System.Drawing.Point(0, 1120);
            this.btnViewOption.Name = "btnViewOption";
            this.btnViewOption.Size = new System.Drawing.Size(333, 26);
            this.btnViewOption.TabIndex = 9;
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
            this.btnBookmarks.Location = new System.Drawing.Point(0, 1094);
            this.btnBookmarks.Name = "btnBookmarks";
            this.btnBookmarks.Size = new System.Drawing.Size(333, 26);
            this.btnBookmarks.TabIndex = 5;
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
            this.btnDocument_summaries_Latest.Location = new System.Drawing.Point(0, 1068);
            this.btnDocument_summaries_Latest.Margin = new System.Windows.Forms.Padding(2);
            this.btnDocument_summaries_Latest.Name = "btnDocument_summaries_Latest";
            this.btnDocument_summaries_Latest.Size = new System.Drawing.Size(333, 26);
            this.btnDocument_summaries_Latest.TabIndex = 15;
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
            this.btncurrentlyopendoc.Location = new System.Drawing.Point(0, 1042);
            this.btncurrentlyopendoc.Name = "btncurrentlyopendoc";
            this.btncurrentlyopendoc.Size = new System.Drawing.Size(333, 26);
            this.btncurrentlyopendoc.TabIndex = 12;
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
            this.buttonlatestlabel.Location = new System.Drawing.Point(0, 1016);
            this.buttonlatestlabel.Name = "buttonlatestlabel";
            this.buttonlatestlabel.Size = new System.Drawing.Size(333, 26);
            this.buttonlatestlabel.TabIndex = 13;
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
            this.pnlSearchOption.Controls.Add(this.panel3);
            this.pnlSearchOption.Controls.Add(this.pnlOtherFiltersDetails);
            this.pnlSearchOption.Controls.Add(this.pnkOtherFilters);
            this.pnlSearchOption.Controls.Add(this.grp_FileType);
            this.pnlSearchOption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearchOption.Location = new System.Drawing.Point(0, 26);
            this.pnlSearchOption.Name = "pnlSearchOption";
            this.pnlSearchOption.Size = new System.Drawing.Size(333, 990);
            this.pnlSearchOption.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.btnClear);
            this.panel3.Controls.Add(this.cmdListFilesInFolder);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel3.Location = new System.Drawing.Point(0, 960);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(333, 30);
            this.panel3.TabIndex = 41;
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Location = new System.Drawing.Point(170, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(85, 25);
            this.btnClear.TabIndex = 9;
            this.btnClear.Text = "Clear";
            this.toolTip1.SetToolTip(this.btnClear, "Clear");
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // cmdListFilesInFolder
            // 
            this.cmdListFilesInFolder.AutoEllipsis = true;
            this.cmdListFilesInFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdListFilesInFolder.Location = new System.Drawing.Point(5, 3);
            this.cmdListFilesInFolder.Name = "cmdListFilesInFolder";
            this.cmdListFilesInFolder.Size = new System.Drawing.Size(77, 25);
            this.cmdListFilesInFolder.TabIndex = 7;
            this.cmdListFilesInFolder.Text = "Get list";
            this.toolTip1.SetToolTip(this.cmdListFilesInFolder, "Get search results");
            this.cmdListFilesInFolder.UseVisualStyleBackColor = false;
            this.cmdListFilesInFolder.Click += new System.EventHandler(this.cmdListFilesInFolder_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(86, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Cancel");
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlOtherFiltersDetails
            // 
            this.pnlOtherFiltersDetails.AutoSize = true;
            this.pnlOtherFiltersDetails.Controls.Add(this.pnlBookmark);
            this.pnlOtherFiltersDetails.Controls.Add(this.treeViewSeachLabels);
            this.pnlOtherFiltersDetails.Controls.Add(this.panel4);
            this.pnlOtherFiltersDetails.Controls.Add(this.groupboxSize);
            this.pnlOtherFiltersDetails.Controls.Add(this.panel2);
            this.pnlOtherFiltersDetails.Controls.Add(this.grpboxDate);
            this.pnlOtherFiltersDetails.Controls.Add(this.panel1);
            this.pnlOtherFiltersDetails.Controls.Add(this.grpShowAdvancedOptions);
            this.pnlOtherFiltersDetails.Controls.Add(this.pnlKewords);
            this.pnlOtherFiltersDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOtherFiltersDetails.Location = new System.Drawing.Point(0, 323);
            this.pnlOtherFiltersDetails.Margin = new System.Windows.Forms.Padding(6);
            this.pnlOtherFiltersDetails.Name = "pnlOtherFiltersDetails";
            this.pnlOtherFiltersDetails.Size = new System.Drawing.Size(333, 637);
            this.pnlOtherFiltersDetails.TabIndex = 45;
            this.pnlOtherFiltersDetails.Visible = false;
            // 
            // pnlBookmark
            // 
            this.pnlBookmark.BackColor = System.Drawing.Color.White;
            this.pnlBookmark.Controls.Add(this.chkBookmarkSearch);
            this.pnlBookmark.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBookmark.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlBookmark.Location = new System.Drawing.Point(0, 617);
            this.pnlBookmark.Name = "pnlBookmark";
            this.pnlBookmark.Size = new System.Drawing.Size(333, 20);
            this.pnlBookmark.TabIndex = 44;
            // 
            // chkBookmarkSearch
            // 
            this.chkBookmarkSearch.AutoSize = true;
            this.chkBookmarkSearch.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBookmarkSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBookmarkSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(41)))), ((int)(((byte)(31)))));
            this.chkBookmarkSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkBookmarkSearch.Location = new System.Drawing.Point(11, 1);
            this.chkBookmarkSearch.Name = "chkBookmarkSearch";
            this.chkBookmarkSearch.Size = new System.Drawing.Size(125, 20);
            this.chkBookmarkSearch.TabIndex = 27;
            this.chkBookmarkSearch.Text = "By bookmarks";
            this.toolTip1.SetToolTip(this.chkBookmarkSearch, "Search within bookmarks");
            this.chkBookmarkSearch.UseVisualStyleBackColor = true;
            // 
            // treeViewSeachLabels
            // 
            this.treeViewSeachLabels.CheckBoxes = true;
            this.treeViewSeachLabels.Dock = System.Windows.Forms.DockStyle.Top;
            this.treeViewSeachLabels.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewSeachLabels.Location = new System.Drawing.Point(0, 463);
            this.treeViewSeachLabels.Name = "treeViewSeachLabels";
            this.treeViewSeachLabels.ShowNodeToolTips = true;
            this.treeViewSeachLabels.Size = new System.Drawing.Size(333, 154);
            this.treeViewSeachLabels.TabIndex = 43;
            this.treeViewSeachLabels.Visible = false;
            this.treeViewSeachLabels.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSeachLabels_AfterCheck);
            this.treeViewSeachLabels.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewSeachLabels_BeforeExpand);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.radioAnd);
            this.panel4.Controls.Add(this.radioOR);
            this.panel4.Controls.Add(this.lnkSearchBylabels);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel4.Location = new System.Drawing.Point(0, 443);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(333, 20);
            this.panel4.TabIndex = 42;
            // 
            // radioAnd
            // 
            this.radioAnd.AutoSize = true;
            this.radioAnd.Location = new System.Drawing.Point(188, 2);
            this.radioAnd.Name = "radioAnd";
            this.radioAnd.Size = new System.Drawing.Size(49, 20);
            this.radioAnd.TabIndex = 42;
            this.radioAnd.Text = "And";
            this.toolTip1.SetToolTip(this.radioAnd, "Find duplicates of selected files");
            this.radioAnd.UseVisualStyleBackColor = true;
            this.radioAnd.Visible = false;
            // 
            // radioOR
            // 
            this.radioOR.AutoSize = true;
            this.radioOR.Checked = true;
            this.radioOR.Location = new System.Drawing.Point(146, 2);
            this.radioOR.Name = "radioOR";
            this.radioOR.Size = new System.Drawing.Size(39, 20);
            this.radioOR.TabIndex = 41;
            this.radioOR.TabStop = true;
            this.radioOR.Text = "Or";
            this.toolTip1.SetToolTip(this.radioOR, "Find duplicates of selected files");
            this.radioOR.UseVisualStyleBackColor = true;
            this.radioOR.Visible = false;
            // 
            // lnkSearchBylabels
            // 
            this.lnkSearchBylabels.AutoSize = true;
            this.lnkSearchBylabels.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkSearchBylabels.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(41)))), ((int)(((byte)(31)))));
            this.lnkSearchBylabels.Location = new System.Drawing.Point(12, 2);
            this.lnkSearchBylabels.Name = "lnkSearchBylabels";
            this.lnkSearchBylabels.Size = new System.Drawing.Size(80, 16);
            this.lnkSearchBylabels.TabIndex = 39;
            this.lnkSearchBylabels.TabStop = true;
            this.lnkSearchBylabels.Text = "By label>>";
            this.lnkSearchBylabels.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSearchBylabels_LinkClicked);
            // 
            // groupboxSize
            // 
            this.groupboxSize.BackColor = System.Drawing.Color.White;
            this.groupboxSize.Controls.Add(this.radioAnySize);
            this.groupboxSize.Controls.Add(this.txtFileSize);
            this.groupboxSize.Controls.Add(this.cmbSizeType);
            this.groupboxSize.Controls.Add(this.radiospecifykb);
            this.groupboxSize.Controls.Add(this.radiomorethan1mb);
            this.groupboxSize.Controls.Add(this.radiolessthan1mb);
            this.groupboxSize.Controls.Add(this.radiolessthan100kb);
            this.groupboxSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupboxSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupboxSize.Location = new System.Drawing.Point(0, 312);
            this.groupboxSize.Name = "groupboxSize";
            this.groupboxSize.Size = new System.Drawing.Size(333, 131);
            this.groupboxSize.TabIndex = 34;
            this.groupboxSize.TabStop = false;
            this.groupboxSize.Text = "  Select";
            this.groupboxSize.Visible = false;
            // 
            // radioAnySize
            // 
            this.radioAnySize.AutoSize = true;
            this.radioAnySize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioAnySize.Location = new System.Drawing.Point(17, 15);
            this.radioAnySize.Name = "radioAnySize";
            this.radioAnySize.Size = new System.Drawing.Size(48, 20);
            this.radioAnySize.TabIndex = 22;
            this.radioAnySize.TabStop = true;
            this.radioAnySize.Text = "Any";
            this.radioAnySize.UseVisualStyleBackColor = true;
            // 
            // txtFileSize
            // 
            this.txtFileSize.Enabled = false;
            this.txtFileSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFileSize.Location = new System.Drawing.Point(108, 100);
            this.txtFileSize.Name = "txtFileSize";
            this.txtFileSize.Size = new System.Drawing.Size(59, 22);
            this.txtFileSize.TabIndex = 20;
            this.txtFileSize.TextChanged += new System.EventHandler(this.txtFileSize_TextChanged);
            this.txtFileSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFileSize_KeyPress);
            // 
            // cmbSizeType
            // 
            this.cmbSizeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSizeType.Enabled = false;
            this.cmbSizeType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSizeType.FormattingEnabled = true;
            this.cmbSizeType.Items.AddRange(new object[] {
            "at least",
            "at most"});
            this.cmbSizeType.Location = new System.Drawing.Point(37, 100);
            this.cmbSizeType.Name = "cmbSizeType";
            this.cmbSizeType.Size = new System.Drawing.Size(63, 24);
            this.cmbSizeType.TabIndex = 19;
            // 
            // radiospecifykb
            // 
            this.radiospecifykb.AutoSize = true;
            this.radiospecifykb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radiospecifykb.Location = new System.Drawing.Point(17, 81);
            this.radiospecifykb.Name = "radiospecifykb";
            this.radiospecifykb.Size = new System.Drawing.Size(138, 20);
            this.radiospecifykb.TabIndex = 17;
            this.radiospecifykb.TabStop = true;
            this.radiospecifykb.Text = "Specify size (in KB)";
            this.radiospecifykb.UseVisualStyleBackColor = true;
            this.radiospecifykb.CheckedChanged += new System.EventHandler(this.radiospecifykb_CheckedChanged);
            // 
            // radiomorethan1mb
            // 
            this.radiomorethan1mb.AutoSize = true;
            this.radiomorethan1mb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radiomorethan1mb.Location = new System.Drawing.Point(17, 65);
            this.radiomorethan1mb.Name = "radiomorethan1mb";
            this.radiomorethan1mb.Size = new System.Drawing.Size(163, 20);
            this.radiomorethan1mb.TabIndex = 16;
            this.radiomorethan1mb.TabStop = true;
            this.radiomorethan1mb.Text = "Large (more than 1 MB)";
            this.radiomorethan1mb.UseVisualStyleBackColor = true;
            // 
            // radiolessthan1mb
            // 
            this.radiolessthan1mb.AutoSize = true;
            this.radiolessthan1mb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radiolessthan1mb.Location = new System.Drawing.Point(17, 49);
            this.radiolessthan1mb.Name = "radiolessthan1mb";
            this.radiolessthan1mb.Size = new System.Drawing.Size(170, 20);
            this.radiolessthan1mb.TabIndex = 15;
            this.radiolessthan1mb.TabStop = true;
            this.radiolessthan1mb.Text = "Medium (less than 1 MB)";
            this.radiolessthan1mb.UseVisualStyleBackColor = true;
            // 
            // radiolessthan100kb
            // 
            this.radiolessthan100kb.AutoSize = true;
            this.radiolessthan100kb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radiolessthan100kb.Location = new System.Drawing.Point(17, 32);
            this.radiolessthan100kb.Name = "radiolessthan100kb";
            this.radiolessthan100kb.Size = new System.Drawing.Size(167, 20);
            this.radiolessthan100kb.TabIndex = 14;
            this.radiolessthan100kb.TabStop = true;
            this.radiolessthan100kb.Text = "Small (less than 100 KB)";
            this.radiolessthan100kb.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.lnkSearchSize);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel2.Location = new System.Drawing.Point(0, 292);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(333, 20);
            this.panel2.TabIndex = 40;
            // 
            // lnkSearchSize
            // 
            this.lnkSearchSize.AutoSize = true;
            this.lnkSearchSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkSearchSize.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(41)))), ((int)(((byte)(31)))));
            this.lnkSearchSize.Location = new System.Drawing.Point(11, 1);
            this.lnkSearchSize.Name = "lnkSearchSize";
            this.lnkSearchSize.Size = new System.Drawing.Size(73, 16);
            this.lnkSearchSize.TabIndex = 37;
            this.lnkSearchSize.TabStop = true;
            this.lnkSearchSize.Text = "By size>>";
            this.lnkSearchSize.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSearchSize_LinkClicked);
            // 
            // grpboxDate
            // 
            this.grpboxDate.BackColor = System.Drawing.Color.White;
            this.grpboxDate.Controls.Add(this.radioAnyDate);
            this.grpboxDate.Controls.Add(this.DTPTO);
            this.grpboxDate.Controls.Add(this.DTPFrom);
            this.grpboxDate.Controls.Add(this.label3);
            this.grpboxDate.Controls.Add(this.label5);
            this.grpboxDate.Controls.Add(this.cmbDateType);
            this.grpboxDate.Controls.Add(this.radiospecifydate);
            this.grpboxDate.Controls.Add(this.radiopastyear);
            this.grpboxDate.Controls.Add(this.radiopastmonth);
            this.grpboxDate.Controls.Add(this.radiolastweek);
            this.grpboxDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpboxDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpboxDate.Location = new System.Drawing.Point(0, 157);
            this.grpboxDate.Name = "grpboxDate";
            this.grpboxDate.Size = new System.Drawing.Size(333, 135);
            this.grpboxDate.TabIndex = 31;
            this.grpboxDate.TabStop = false;
            this.grpboxDate.Text = "  Select";
            this.grpboxDate.Visible = false;
            // 
            // radioAnyDate
            // 
            this.radioAnyDate.AutoSize = true;
            this.radioAnyDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioAnyDate.Location = new System.Drawing.Point(17, 15);
            this.radioAnyDate.Name = "radioAnyDate";
            this.radioAnyDate.Size = new System.Drawing.Size(48, 20);
            this.radioAnyDate.TabIndex = 24;
            this.radioAnyDate.TabStop = true;
            this.radioAnyDate.Text = "Any";
            this.radioAnyDate.UseVisualStyleBackColor = true;
            // 
            // DTPTO
            // 
            this.DTPTO.CustomFormat = "dd/MM/yyyy";
            this.DTPTO.Enabled = false;
            this.DTPTO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DTPTO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTPTO.Location = new System.Drawing.Point(169, 107);
            this.DTPTO.Name = "DTPTO";
            this.DTPTO.Size = new System.Drawing.Size(86, 22);
            this.DTPTO.TabIndex = 22;
            // 
            // DTPFrom
            // 
            this.DTPFrom.CustomFormat = "dd/MM/yyyy";
            this.DTPFrom.Enabled = false;
            this.DTPFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DTPFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTPFrom.Location = new System.Drawing.Point(55, 107);
            this.DTPFrom.Name = "DTPFrom";
            this.DTPFrom.Size = new System.Drawing.Size(85, 22);
            this.DTPFrom.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(140, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 16);
            this.label3.TabIndex = 20;
            this.label3.Text = "To";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(15, 109);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 16);
            this.label5.TabIndex = 19;
            this.label5.Text = "From";
            // 
            // cmbDateType
            // 
            this.cmbDateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDateType.Enabled = false;
            this.cmbDateType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDateType.FormattingEnabled = true;
            this.cmbDateType.Items.AddRange(new object[] {
            "Modified Date",
            "Created Date",
            "Accessed Date"});
            this.cmbDateType.Location = new System.Drawing.Point(121, 81);
            this.cmbDateType.Name = "cmbDateType";
            this.cmbDateType.Size = new System.Drawing.Size(107, 24);
            this.cmbDateType.TabIndex = 18;
            // 
            // radiospecifydate
            // 
            this.radiospecifydate.AutoSize = true;
            this.radiospecifydate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radiospecifydate.Location = new System.Drawing.Point(17, 82);
            this.radiospecifydate.Name = "radiospecifydate";
            this.radiospecifydate.Size = new System.Drawing.Size(107, 20);
            this.radiospecifydate.TabIndex = 17;
            this.radiospecifydate.TabStop = true;
            this.radiospecifydate.Text = "Specify dates";
            this.radiospecifydate.UseVisualStyleBackColor = true;
            this.radiospecifydate.CheckedChanged += new System.EventHandler(this.radiospecifydate_CheckedChanged);
            // 
            // radiopastyear
            // 
            this.radiopastyear.AutoSize = true;
            this.radiopastyear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radiopastyear.Location = new System.Drawing.Point(17, 64);
            this.radiopastyear.Name = "radiopastyear";
            this.radiopastyear.Size = new System.Drawing.Size(141, 20);
            this.radiopastyear.TabIndex = 16;
            this.radiopastyear.TabStop = true;
            this.radiopastyear.Text = "Within the past year";
            this.radiopastyear.UseVisualStyleBackColor = true;
            // 
            // radiopastmonth
            // 
            this.radiopastmonth.AutoSize = true;
            this.radiopastmonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radiopastmonth.Location = new System.Drawing.Point(17, 48);
            this.radiopastmonth.Name = "radiopastmonth";
            this.radiopastmonth.Size = new System.Drawing.Size(91, 20);
            this.radiopastmonth.TabIndex = 15;
            this.radiopastmonth.TabStop = true;
            this.radiopastmonth.Text = "Past month";
            this.radiopastmonth.UseVisualStyleBackColor = true;
            // 
            // radiolastweek
            // 
            this.radiolastweek.AutoSize = true;
            this.radiolastweek.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radiolastweek.Location = new System.Drawing.Point(17, 32);
            this.radiolastweek.Name = "radiolastweek";
            this.radiolastweek.Size = new System.Drawing.Size(120, 20);
            this.radiolastweek.TabIndex = 14;
            this.radiolastweek.TabStop = true;
            this.radiolastweek.Text = "Within last week";
            this.radiolastweek.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lnkSearchDate);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 137);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(333, 20);
            this.panel1.TabIndex = 39;
            // 
            // lnkSearchDate
            // 
            this.lnkSearchDate.AutoSize = true;
            this.lnkSearchDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkSearchDate.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(41)))), ((int)(((byte)(31)))));
            this.lnkSearchDate.Location = new System.Drawing.Point(11, 1);
            this.lnkSearchDate.Name = "lnkSearchDate";
            this.lnkSearchDate.Size = new System.Drawing.Size(76, 16);
            this.lnkSearchDate.TabIndex = 33;
            this.lnkSearchDate.TabStop = true;
            this.lnkSearchDate.Text = "By date>>";
            this.lnkSearchDate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSearchDate_LinkClicked);
            // 
            // grpShowAdvancedOptions
            // 
            this.grpShowAdvancedOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpShowAdvancedOptions.BackColor = System.Drawing.Color.White;
            this.grpShowAdvancedOptions.Controls.Add(this.trviewMailFolder);
            this.grpShowAdvancedOptions.Controls.Add(this.chkSearchFileName);
            this.grpShowAdvancedOptions.Controls.Add(this.chkSearchInContent);
            this.grpShowAdvancedOptions.Controls.Add(this.txtKeyword);
            this.grpShowAdvancedOptions.Controls.Add(this.chkSearchInComments);
            this.grpShowAdvancedOptions.Controls.Add(this.chkOutlook);
            this.grpShowAdvancedOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpShowAdvancedOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpShowAdvancedOptions.Location = new System.Drawing.Point(0, 20);
            this.grpShowAdvancedOptions.Name = "grpShowAdvancedOptions";
            this.grpShowAdvancedOptions.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpShowAdvancedOptions.Size = new System.Drawing.Size(333, 117);
            this.grpShowAdvancedOptions.TabIndex = 23;
            this.grpShowAdvancedOptions.TabStop = false;
            this.grpShowAdvancedOptions.Text = "  Enter and select";
            this.grpShowAdvancedOptions.Visible = false;
            // 
            // trviewMailFolder
            // 
            this.trviewMailFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trviewMailFolder.CheckBoxes = true;
            this.trviewMailFolder.Location = new System.Drawing.Point(7, 119);
            this.trviewMailFolder.Name = "trviewMailFolder";
            this.trviewMailFolder.Size = new System.Drawing.Size(324, 132);
            this.trviewMailFolder.TabIndex = 44;
            this.trviewMailFolder.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.trviewMailFolder_AfterCheck);
            // 
            // chkSearchFileName
            // 
            this.chkSearchFileName.AutoSize = true;
            this.chkSearchFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSearchFileName.Location = new System.Drawing.Point(17, 43);
            this.chkSearchFileName.Name = "chkSearchFileName";
            this.chkSearchFileName.Size = new System.Drawing.Size(164, 20);
            this.chkSearchFileName.TabIndex = 26;
            this.chkSearchFileName.Text = "Search file/folder name";
            this.toolTip1.SetToolTip(this.chkSearchFileName, "Search within file content");
            this.chkSearchFileName.UseVisualStyleBackColor = true;
            // 
            // chkSearchInContent
            // 
            this.chkSearchInContent.AutoSize = true;
            this.chkSearchInContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSearchInContent.Location = new System.Drawing.Point(17, 60);
            this.chkSearchInContent.Name = "chkSearchInContent";
            this.chkSearchInContent.Size = new System.Drawing.Size(115, 20);
            this.chkSearchInContent.TabIndex = 25;
            this.chkSearchInContent.Text = "Search content";
            this.toolTip1.SetToolTip(this.chkSearchInContent, "Search within file content");
            this.chkSearchInContent.UseVisualStyleBackColor = true;
            // 
            // txtKeyword
            // 
            this.txtKeyword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKeyword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKeyword.Location = new System.Drawing.Point(17, 20);
            this.txtKeyword.MaxLength = 450;
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(314, 22);
            this.txtKeyword.TabIndex = 23;
            this.toolTip1.SetToolTip(this.txtKeyword, "Enter keyword or file name");
            // 
            // chkSearchInComments
            // 
            this.chkSearchInComments.AutoSize = true;
            this.chkSearchInComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSearchInComments.Location = new System.Drawing.Point(17, 77);
            this.chkSearchInComments.Name = "chkSearchInComments";
            this.chkSearchInComments.Size = new System.Drawing.Size(134, 20);
            this.chkSearchInComments.TabIndex = 22;
            this.chkSearchInComments.Text = "Search comments";
            this.toolTip1.SetToolTip(this.chkSearchInComments, "Search within comments");
            this.chkSearchInComments.UseVisualStyleBackColor = true;
            // 
            // chkOutlook
            // 
            this.chkOutlook.AutoSize = true;
            this.chkOutlook.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOutlook.Location = new System.Drawing.Point(17, 94);
            this.chkOutlook.Name = "chkOutlook";
            this.chkOutlook.Size = new System.Drawing.Size(184, 20);
            this.chkOutlook.TabIndex = 21;
            this.chkOutlook.Text = "Search MS Outlook emails";
            this.toolTip1.SetToolTip(this.chkOutlook, "Search emails in MS Outlook");
            this.chkOutlook.UseVisualStyleBackColor = true;
            this.chkOutlook.CheckedChanged += new System.EventHandler(this.chkOutlook_CheckedChanged);
            // 
            // pnlKewords
            // 
            this.pnlKewords.BackColor = System.Drawing.Color.White;
            this.pnlKewords.Controls.Add(this.radioKeyAnd);
            this.pnlKewords.Controls.Add(this.radioKeyOr);
            this.pnlKewords.Controls.Add(this.lnkAdvanced);
            this.pnlKewords.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlKewords.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlKewords.Location = new System.Drawing.Point(0, 0);
            this.pnlKewords.Name = "pnlKewords";
            this.pnlKewords.Size = new System.Drawing.Size(333, 20);
            this.pnlKewords.TabIndex = 38;
            // 
            // radioKeyAnd
            // 
            this.radioKeyAnd.AutoSize = true;
            this.radioKeyAnd.Location = new System.Drawing.Point(159, 2);
            this.radioKeyAnd.Name = "radioKeyAnd";
            this.radioKeyAnd.Size = new System.Drawing.Size(49, 20);
            this.radioKeyAnd.TabIndex = 46;
            this.radioKeyAnd.Text = "And";
            this.radioKeyAnd.UseVisualStyleBackColor = true;
            this.radioKeyAnd.Visible = false;
            // 
            // radioKeyOr
            // 
            this.radioKeyOr.AutoSize = true;
            this.radioKeyOr.Checked = true;
            this.radioKeyOr.Location = new System.Drawing.Point(117, 2);
            this.radioKeyOr.Name = "radioKeyOr";
            this.radioKeyOr.Size = new System.Drawing.Size(39, 20);
            this.radioKeyOr.TabIndex = 45;
            this.radioKeyOr.TabStop = true;
            this.radioKeyOr.Text = "Or";
            this.radioKeyOr.UseVisualStyleBackColor = true;
            this.radioKeyOr.Visible = false;
            // 
            // lnkAdvanced
            // 
            this.lnkAdvanced.AutoSize = true;
            this.lnkAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkAdvanced.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(41)))), ((int)(((byte)(31)))));
            this.lnkAdvanced.Location = new System.Drawing.Point(11, 2);
            this.lnkAdvanced.Name = "lnkAdvanced";
            this.lnkAdvanced.Size = new System.Drawing.Size(103, 16);
            this.lnkAdvanced.TabIndex = 38;
            this.lnkAdvanced.TabStop = true;
            this.lnkAdvanced.Text = "By keyword>>";
            this.toolTip1.SetToolTip(this.lnkAdvanced, "Advanced search options");
            this.lnkAdvanced.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAdvanced_LinkClicked);
            // 
            // pnkOtherFilters
            // 
            this.pnkOtherFilters.BackColor = System.Drawing.Color.White;
            this.pnkOtherFilters.Controls.Add(this.label1);
            this.pnkOtherFilters.Controls.Add(this.lnkOtherFilters);
            this.pnkOtherFilters.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnkOtherFilters.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnkOtherFilters.Location = new System.Drawing.Point(0, 303);
            this.pnkOtherFilters.Name = "pnkOtherFilters";
            this.pnkOtherFilters.Size = new System.Drawing.Size(333, 20);
            this.pnkOtherFilters.TabIndex = 44;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(98, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(156, 16);
            this.label1.TabIndex = 34;
            this.label1.Text = "(keyword, date, size, etc.)";
            // 
            // lnkOtherFilters
            // 
            this.lnkOtherFilters.AutoSize = true;
            this.lnkOtherFilters.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkOtherFilters.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(41)))), ((int)(((byte)(31)))));
            this.lnkOtherFilters.Location = new System.Drawing.Point(1, 2);
            this.lnkOtherFilters.Name = "lnkOtherFilters";
            this.lnkOtherFilters.Size = new System.Drawing.Size(98, 16);
            this.lnkOtherFilters.TabIndex = 33;
            this.lnkOtherFilters.TabStop = true;
            this.lnkOtherFilters.Text = "+ Other filters";
            this.lnkOtherFilters.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkOtherFilters_LinkClicked);
            // 
            // grp_FileType
            // 
            this.grp_FileType.BackColor = System.Drawing.Color.White;
            this.grp_FileType.Controls.Add(this.groupBox3);
            this.grp_FileType.Controls.Add(this.groupBox1);
            this.grp_FileType.Controls.Add(this.btnExpandCollapse);
            this.grp_FileType.Controls.Add(this.bkp_FolderView);
            this.grp_FileType.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp_FileType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_FileType.Location = new System.Drawing.Point(0, 0);
            this.grp_FileType.Name = "grp_FileType";
            this.grp_FileType.Size = new System.Drawing.Size(333, 303);
            this.grp_FileType.TabIndex = 37;
            this.grp_FileType.TabStop = false;
            this.grp_FileType.Text = "Select folders/drives";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtOthers);
            this.groupBox3.Controls.Add(this.chkWebpage);
            this.groupBox3.Controls.Add(this.chkSpreadsheet);
            this.groupBox3.Controls.Add(this.chkPresentation);
            this.groupBox3.Controls.Add(this.chkOthers);
            this.groupBox3.Controls.Add(this.chkAll);
            this.groupBox3.Controls.Add(this.chkDocuments);
            this.groupBox3.Controls.Add(this.chkImage);
            this.groupBox3.Controls.Add(this.chkAudio);
            this.groupBox3.Controls.Add(this.chkVideo);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(3, 220);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(327, 79);
            this.groupBox3.TabIndex = 22;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Select filter";
            // 
            // txtOthers
            // 
            this.txtOthers.Enabled = false;
            this.txtOthers.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOthers.Location = new System.Drawing.Point(224, 53);
            this.txtOthers.MaxLength = 400;
            this.txtOthers.Name = "txtOthers";
            this.txtOthers.Size = new System.Drawing.Size(77, 22);
            this.txtOthers.TabIndex = 16;
            this.toolTip1.SetToolTip(this.txtOthers, "Enter file extensions in the space provided");
            // 
            // chkWebpage
            // 
            this.chkWebpage.AutoSize = true;
            this.chkWebpage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWebpage.Location = new System.Drawing.Point(65, 54);
            this.chkWebpage.Name = "chkWebpage";
            this.chkWebpage.Size = new System.Drawing.Size(87, 20);
            this.chkWebpage.TabIndex = 19;
            this.chkWebpage.Text = "Webpage";
            this.toolTip1.SetToolTip(this.chkWebpage, "Show only webpages");
            this.chkWebpage.UseVisualStyleBackColor = true;
            this.chkWebpage.CheckedChanged += new System.EventHandler(this.chkWebpage_CheckedChanged);
            // 
            // chkSpreadsheet
            // 
            this.chkSpreadsheet.AutoSize = true;
            this.chkSpreadsheet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSpreadsheet.Location = new System.Drawing.Point(158, 18);
            this.chkSpreadsheet.Name = "chkSpreadsheet";
            this.chkSpreadsheet.Size = new System.Drawing.Size(104, 20);
            this.chkSpreadsheet.TabIndex = 18;
            this.chkSpreadsheet.Text = "Spreadsheet";
            this.toolTip1.SetToolTip(this.chkSpreadsheet, "Show only spreadsheets");
            this.chkSpreadsheet.UseVisualStyleBackColor = true;
            this.chkSpreadsheet.CheckedChanged += new System.EventHandler(this.chkSpreadsheet_CheckedChanged);
            // 
            // chkPresentation
            // 
            this.chkPresentation.AutoSize = true;
            this.chkPresentation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPresentation.Location = new System.Drawing.Point(158, 36);
            this.chkPresentation.Name = "chkPresentation";
            this.chkPresentation.Size = new System.Drawing.Size(101, 20);
            this.chkPresentation.TabIndex = 17;
            this.chkPresentation.Text = "Presentation";
            this.toolTip1.SetToolTip(this.chkPresentation, "Show only presentations");
            this.chkPresentation.UseVisualStyleBackColor = true;
            this.chkPresentation.CheckedChanged += new System.EventHandler(this.chkPresentation_CheckedChanged);
            // 
            // chkOthers
            // 
            this.chkOthers.AutoSize = true;
            this.chkOthers.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOthers.Location = new System.Drawing.Point(158, 54);
            this.chkOthers.Name = "chkOthers";
            this.chkOthers.Size = new System.Drawing.Size(65, 20);
            this.chkOthers.TabIndex = 15;
            this.chkOthers.Text = "Others";
            this.toolTip1.SetToolTip(this.chkOthers, "Show given file formats. Enter file extensions in the space provided");
            this.chkOthers.UseVisualStyleBackColor = true;
            this.chkOthers.CheckedChanged += new System.EventHandler(this.chkOthers_CheckedChanged);
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAll.Location = new System.Drawing.Point(5, 17);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(41, 20);
            this.chkAll.TabIndex = 9;
            this.chkAll.Text = "All";
            this.toolTip1.SetToolTip(this.chkAll, "Show all file formats");
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // chkDocuments
            // 
            this.chkDocuments.AutoSize = true;
            this.chkDocuments.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDocuments.Location = new System.Drawing.Point(65, 36);
            this.chkDocuments.Name = "chkDocuments";
            this.chkDocuments.Size = new System.Drawing.Size(94, 20);
            this.chkDocuments.TabIndex = 13;
            this.chkDocuments.Text = "Documents";
            this.toolTip1.SetToolTip(this.chkDocuments, "Show only documents");
            this.chkDocuments.UseVisualStyleBackColor = true;
            this.chkDocuments.CheckedChanged += new System.EventHandler(this.chkDocuments_CheckedChanged);
            // 
            // chkImage
            // 
            this.chkImage.AutoSize = true;
            this.chkImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkImage.Location = new System.Drawing.Point(65, 18);
            this.chkImage.Name = "chkImage";
            this.chkImage.Size = new System.Drawing.Size(64, 20);
            this.chkImage.TabIndex = 10;
            this.chkImage.Text = "Image";
            this.toolTip1.SetToolTip(this.chkImage, "Show only images");
            this.chkImage.UseVisualStyleBackColor = true;
            this.chkImage.CheckedChanged += new System.EventHandler(this.chkImage_CheckedChanged);
            // 
            // chkAudio
            // 
            this.chkAudio.AutoSize = true;
            this.chkAudio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAudio.Location = new System.Drawing.Point(5, 35);
            this.chkAudio.Name = "chkAudio";
            this.chkAudio.Size = new System.Drawing.Size(61, 20);
            this.chkAudio.TabIndex = 12;
            this.chkAudio.Text = "Audio";
            this.toolTip1.SetToolTip(this.chkAudio, "Show only audios");
            this.chkAudio.UseVisualStyleBackColor = true;
            this.chkAudio.CheckedChanged += new System.EventHandler(this.chkAudio_CheckedChanged);
            // 
            // chkVideo
            // 
            this.chkVideo.AutoSize = true;
            this.chkVideo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkVideo.Location = new System.Drawing.Point(5, 54);
            this.chkVideo.Name = "chkVideo";
            this.chkVideo.Size = new System.Drawing.Size(62, 20);
            this.chkVideo.TabIndex = 11;
            this.chkVideo.Text = "Video";
            this.toolTip1.SetToolTip(this.chkVideo, "Show only videos");
            this.chkVideo.UseVisualStyleBackColor = true;
            this.chkVideo.CheckedChanged += new System.EventHandler(this.chkVideo_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkIncludeSubFolders);
            this.groupBox1.Controls.Add(this.rdoFiles);
            this.groupBox1.Controls.Add(this.rdoFolders);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(3, 184);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(327, 36);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select";
            // 
            // chkIncludeSubFolders
            // 
            this.chkIncludeSubFolders.AutoSize = true;
            this.chkIncludeSubFolders.Checked = true;
            this.chkIncludeSubFolders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIncludeSubFolders.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIncludeSubFolders.Location = new System.Drawing.Point(191, 13);
            this.chkIncludeSubFolders.Name = "chkIncludeSubFolders";
            this.chkIncludeSubFolders.Size = new System.Drawing.Size(138, 20);
            this.chkIncludeSubFolders.TabIndex = 17;
            this.chkIncludeSubFolders.Text = "Include sub folders";
            this.toolTip1.SetToolTip(this.chkIncludeSubFolders, "Include or exclude subfolders");
            this.chkIncludeSubFolders.UseVisualStyleBackColor = true;
            // 
            // rdoFiles
            // 
            this.rdoFiles.Checked = true;
            this.rdoFiles.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rdoFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoFiles.Location = new System.Drawing.Point(104, 11);
            this.rdoFiles.Name = "rdoFiles";
            this.rdoFiles.Size = new System.Drawing.Size(83, 24);
            this.rdoFiles.TabIndex = 16;
            this.rdoFiles.TabStop = true;
            this.rdoFiles.Text = "Get file list";
            this.toolTip1.SetToolTip(this.rdoFiles, "Select to display file list");
            this.rdoFiles.CheckedChanged += new System.EventHandler(this.rdoFiles_CheckedChanged);
            // 
            // rdoFolders
            // 
            this.rdoFolders.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rdoFolders.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoFolders.Location = new System.Drawing.Point(3, 11);
            this.rdoFolders.Name = "rdoFolders";
            this.rdoFolders.Size = new System.Drawing.Size(97, 24);
            this.rdoFolders.TabIndex = 15;
            this.rdoFolders.Text = "Get folder list";
            this.toolTip1.SetToolTip(this.rdoFolders, "Select to display folder list");
            this.rdoFolders.CheckedChanged += new System.EventHandler(this.rdoFolders_CheckedChanged);
            // 
            // btnExpandCollapse
            // 
            this.btnExpandCollapse.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnExpandCollapse.FlatAppearance.BorderSize = 0;
            this.btnExpandCollapse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExpandCollapse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExpandCollapse.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExpandCollapse.ImageIndex = 6;
            this.btnExpandCollapse.ImageList = this.imageList_Tree;
            this.btnExpandCollapse.Location = new System.Drawing.Point(3, 158);
            this.btnExpandCollapse.Name = "btnExpandCollapse";
            this.btnExpandCollapse.Size = new System.Drawing.Size(327, 26);
            this.btnExpandCollapse.TabIndex = 18;
            this.btnExpandCollapse.Text = "Expand";
            this.toolTip1.SetToolTip(this.btnExpandCollapse, "Click here to expand/collapse folders/drives list ");
            this.btnExpandCollapse.UseVisualStyleBackColor = true;
            this.btnExpandCollapse.Click += new System.EventHandler(this.btnExpandCollapse_Click);
            // 
            // bkp_FolderView
            // 
            this.bkp_FolderView.Cursor = System.Windows.Forms.Cursors.Default;
            this.bkp_FolderView.Dock = System.Windows.Forms.DockStyle.Top;
            this.bkp_FolderView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bkp_FolderView.Location = new System.Drawing.Point(3, 18);
            this.bkp_FolderView.Name = "bkp_FolderView";
            this.bkp_FolderView.ShowCheckBoxes = true;
            this.bkp_FolderView.ShowSpecialFolders = false;
            this.bkp_FolderView.Size = new System.Drawing.Size(327, 140);
            this.bkp_FolderView.TabIndex = 23;
            this.bkp_FolderView.Text = "folderView1";
            this.bkp_FolderView.AfterCheck += new LogicNP.FolderViewControl.AfterCheckHandler(this.bkp_FolderView_AfterCheck);
            this.bkp_FolderView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bkp_FolderView_MouseDown);
            this.bkp_FolderView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bkp_FolderView_MouseMove);
            this.bkp_FolderView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bkp_FolderView_MouseUp);
            // 
            // btnSearchOption
            // 
            this.btnSearchOption.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSearchOption.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSearchOption.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSearchOption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchOption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearchOption.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearchOption.ImageKey = "btn_down.gif";
            this.btnSearchOption.ImageList = this.imageList_Tree;
            this.btnSearchOption.Location = new System.Drawing.Point(0, 0);
            this.btnSearchOption.Name = "btnSearchOption";
            this.btnSearchOption.Size = new System.Drawing.Size(333, 26);
            this.btnSearchOption.TabIndex = 0;
            this.btnSearchOption.Text = "Search";
            this.btnSearchOption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnSearchOption, "Search files");
            this.btnSearchOption.UseVisualStyleBackColor = false;
            this.btnSearchOption.Click += new System.EventHandler(this.btnSearchOption_Click);
            // 
            // splitContainer_Result_Preview
            // 
            this.splitContainer_Result_Preview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer_Result_Preview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Result_Preview.Location = new System.Drawing.Point(0, 35);
            this.splitContainer_Result_Preview.Name = "splitContainer_Result_Preview";
            // 
            // splitContainer_Result_Preview.Panel1
            // 
            this.splitContainer_Result_Preview.Panel1.AutoScroll = true;
            this.splitContainer_Result_Preview.Panel1.Controls.Add(this.splitContainer1);
            // 
            // splitContainer_Result_Preview.Panel2
            // 
            this.splitContainer_Result_Preview.Panel2.AutoScroll = true;
            this.splitContainer_Result_Preview.Panel2.Controls.Add(this.splitContainer_Preview_File_Details);
            this.splitContainer_Result_Preview.Size = new System.Drawing.Size(670, 464);
            this.splitContainer_Result_Preview.SplitterDistance = 404;
            this.splitContainer_Result_Preview.SplitterWidth = 5;
            this.splitContainer_Result_Preview.TabIndex = 8;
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
            this.splitContainer1.Panel1.Controls.Add(this.grpDeleteBox);
            this.splitContainer1.Panel1.Controls.Add(this.grpB_Status);
            this.splitContainer1.Panel1.Controls.Add(this.listView_files);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(404, 464);
            this.splitContainer1.SplitterDistance = 337;
            this.splitContainer1.TabIndex = 7;
            // 
            // grpDeleteBox
            // 
            this.grpDeleteBox.BackColor = System.Drawing.Color.White;
            this.grpDeleteBox.Controls.Add(this.btnDelGroupCancel);
            this.grpDeleteBox.Controls.Add(this.lblDelGroup_path);
            this.grpDeleteBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpDeleteBox.Location = new System.Drawing.Point(80, 271);
            this.grpDeleteBox.Name = "grpDeleteBox";
            this.grpDeleteBox.Size = new System.Drawing.Size(450, 49);
            this.grpDeleteBox.TabIndex = 9;
            this.grpDeleteBox.TabStop = false;
            this.grpDeleteBox.Text = "Deleting";
            this.grpDeleteBox.Visible = false;
            // 
            // btnDelGroupCancel
            // 
            this.btnDelGroupCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelGroupCancel.Location = new System.Drawing.Point(380, 14);
            this.btnDelGroupCancel.Name = "btnDelGroupCancel";
            this.btnDelGroupCancel.Size = new System.Drawing.Size(64, 24);
            this.btnDelGroupCancel.TabIndex = 10;
            this.btnDelGroupCancel.Text = "Cancel";
            this.btnDelGroupCancel.UseVisualStyleBackColor = false;
            // 
            // lblDelGroup_path
            // 
            this.lblDelGroup_path.AutoSize = true;
            this.lblDelGroup_path.Location = new System.Drawing.Point(9, 22);
            this.lblDelGroup_path.Name = "lblDelGroup_path";
            this.lblDelGroup_path.Size = new System.Drawing.Size(19, 16);
            this.lblDelGroup_path.TabIndex = 0;
            this.lblDelGroup_path.Text = "....";
            // 
            // grpB_Status
            // 
            this.grpB_Status.BackColor = System.Drawing.SystemColors.Window;
            this.grpB_Status.Controls.Add(this.pictureBox2);
            this.grpB_Status.Controls.Add(this.btnStatusCancel);
            this.grpB_Status.Location = new System.Drawing.Point(327, 176);
            this.grpB_Status.Name = "grpB_Status";
            this.grpB_Status.Size = new System.Drawing.Size(60, 78);
            this.grpB_Status.TabIndex = 7;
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
            this.pictureBox2.TabIndex = 10;
            this.pictureBox2.TabStop = false;
            // 
            // btnStatusCancel
            // 
            this.btnStatusCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStatusCancel.Location = new System.Drawing.Point(6, 57);
            this.btnStatusCancel.Name = "btnStatusCancel";
            this.btnStatusCancel.Size = new System.Drawing.Size(48, 21);
            this.btnStatusCancel.TabIndex = 9;
            this.btnStatusCancel.Text = "Cancel";
            this.btnStatusCancel.UseVisualStyleBackColor = false;
            this.btnStatusCancel.Click += new System.EventHandler(this.btnStatusCancel_Click);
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
            this.listView_files.Size = new System.Drawing.Size(402, 335);
            this.listView_files.TabIndex = 5;
            this.listView_files.UseCompatibleStateImageBehavior = false;
            this.listView_files.View = System.Windows.Forms.View.Details;
            this.listView_files.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView_files_AfterLabelEdit);
            this.listView_files.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_files_ColumnClick);
            this.listView_files.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_files_ItemDrag);
            this.listView_files.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView_files_ItemSelectionChanged);
            this.listView_files.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listView_files_RetrieveVirtualItem);
            this.listView_files.VirtualItemsSelectionRangeChanged += new System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventHandler(this.listView_files_VirtualItemsSelectionRangeChanged);
            this.listView_files.Click += new System.EventHandler(this.listView_files_Click);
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
            this.Created_Date.Width = 98;
            // 
            // Last_Modified_Date
            // 
            this.Last_Modified_Date.Text = "Last modified date";
            this.Last_Modified_Date.Width = 128;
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
            this.tsm_OpenFolder,
            this.tsmOpenWith,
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
            this.zipEmailToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.Size = new System.Drawing.Size(212, 536);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(211, 28);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // tsm_OpenFolder
            // 
            this.tsm_OpenFolder.Name = "tsm_OpenFolder";
            this.tsm_OpenFolder.Size = new System.Drawing.Size(211, 28);
            this.tsm_OpenFolder.Text = "Open containing folder";
            this.tsm_OpenFolder.Click += new System.EventHandler(this.tsm_OpenFolder_Click);
            // 
            // tsmOpenWith
            // 
            this.tsmOpenWith.Name = "tsmOpenWith";
            this.tsmOpenWith.Size = new System.Drawing.Size(211, 28);
            this.tsmOpenWith.Text = "Open with";
            this.tsmOpenWith.Click += new System.EventHandler(this.tsmOpenWith_Click);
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
            this.splitContainer3.Size = new System.Drawing.Size(402, 121);
            this.splitContainer3.SplitterDistance = 88;
            this.splitContainer3.TabIndex = 37;
            // 
            // lblRunningFolder
            // 
            this.lblRunningFolder.AutoSize = true;
            this.lblRunningFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRunningFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRunningFolder.Image = ((System.Drawing.Image)(resources.GetObject("lblRunningFolder.Image")));
            this.lblRunningFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRunningFolder.Location = new System.Drawing.Point(112, 6);
            this.lblRunningFolder.Margin = new System.Windows.Forms.Padding(3);
            this.lblRunningFolder.Name = "lblRunningFolder";
            this.lblRunningFolder.Padding = new System.Windows.Forms.Padding(2);
            this.lblRunningFolder.Size = new System.Drawing.Size(20, 20);
            this.lblRunningFolder.TabIndex = 45;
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
            this.groupBox2.Location = new System.Drawing.Point(417, 18);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(144, 56);
            this.groupBox2.TabIndex = 44;
            this.groupBox2.TabStop = false;
            // 
            // btnDuplicateFiles
            // 
            this.btnDuplicateFiles.Enabled = false;
            this.btnDuplicateFiles.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDuplicateFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDuplicateFiles.Location = new System.Drawing.Point(5, 26);
            this.btnDuplicateFiles.Margin = new System.Windows.Forms.Padding(5);
            this.btnDuplicateFiles.Name = "btnDuplicateFiles";
            this.btnDuplicateFiles.Size = new System.Drawing.Size(135, 28);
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
            this.rdoAllDuplicates.Location = new System.Drawing.Point(84, 9);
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
            this.rdoSelectedDuplicates.Location = new System.Drawing.Point(6, 9);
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
            this.btnZipandEmail.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnZipandEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnZipandEmail.Location = new System.Drawing.Point(223, 44);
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
            this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSend.Location = new System.Drawing.Point(163, 44);
            this.btnSend.Margin = new System.Windows.Forms.Padding(5);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(58, 28);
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
            this.btnComment.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnComment.Location = new System.Drawing.Point(83, 44);
            this.btnComment.Margin = new System.Windows.Forms.Padding(5);
            this.btnComment.Name = "btnComment";
            this.btnComment.Size = new System.Drawing.Size(78, 28);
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
            this.lblTotalDuplicateFiles_caption.Location = new System.Drawing.Point(9, 23);
            this.lblTotalDuplicateFiles_caption.Name = "lblTotalDuplicateFiles_caption";
            this.lblTotalDuplicateFiles_caption.Size = new System.Drawing.Size(148, 16);
            this.lblTotalDuplicateFiles_caption.TabIndex = 36;
            this.lblTotalDuplicateFiles_caption.Text = "Total duplicate files:";
            this.lblTotalDuplicateFiles_caption.Visible = false;
            // 
            // btnCompareFiles
            // 
            this.btnCompareFiles.Enabled = false;
            this.btnCompareFiles.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCompareFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCompareFiles.Location = new System.Drawing.Point(311, 44);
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
            this.lblTotalDuplicationfiles.Location = new System.Drawing.Point(158, 23);
            this.lblTotalDuplicationfiles.Name = "lblTotalDuplicationfiles";
            this.lblTotalDuplicationfiles.Size = new System.Drawing.Size(16, 16);
            this.lblTotalDuplicationfiles.TabIndex = 35;
            this.lblTotalDuplicationfiles.Text = "...";
            this.lblTotalDuplicationfiles.Visible = false;
            // 
            // btnAttachLable
            // 
            this.btnAttachLable.Enabled = false;
            this.btnAttachLable.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAttachLable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAttachLable.Location = new System.Drawing.Point(14, 44);
            this.btnAttachLable.Margin = new System.Windows.Forms.Padding(5);
            this.btnAttachLable.Name = "btnAttachLable";
            this.btnAttachLable.Size = new System.Drawing.Size(67, 28);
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
            this.label2.Location = new System.Drawing.Point(9, 7);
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
            this.lblFileName.Location = new System.Drawing.Point(95, 7);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(16, 16);
            this.lblFileName.TabIndex = 23;
            this.lblFileName.Text = "...";
            // 
            // btnExport
            // 
            this.btnExport.Enabled = false;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Location = new System.Drawing.Point(565, 44);
            this.btnExport.Margin = new System.Windows.Forms.Padding(5);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(66, 28);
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
            this.btnBookmark.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBookmark.ImageKey = "btn_bookmark.GIF";
            this.btnBookmark.ImageList = this.imageList_Tree;
            this.btnBookmark.Location = new System.Drawing.Point(16, 37);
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
            this.splitContainer_Browser.Size = new System.Drawing.Size(402, 29);
            this.splitContainer_Browser.SplitterDistance = 179;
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
            this.splitContainer_Preview_File_Details.Size = new System.Drawing.Size(261, 464);
            this.splitContainer_Preview_File_Details.SplitterDistance = 327;
            this.splitContainer_Preview_File_Details.SplitterWidth = 1;
            this.splitContainer_Preview_File_Details.TabIndex = 1;
            // 
            // shellFilePreview1
            // 
            this.shellFilePreview1.ContextMenuStrip = this.contextMenuStrip1;
            this.shellFilePreview1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shellFilePreview1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.shellFilePreview1.ItemIdList = null;
            this.shellFilePreview1.Location = new System.Drawing.Point(0, 24);
            this.shellFilePreview1.Name = "shellFilePreview1";
            this.shellFilePreview1.Path = null;
            this.shellFilePreview1.ShellControlConnector = null;
            this.shellFilePreview1.Size = new System.Drawing.Size(259, 301);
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
            this.label4.Size = new System.Drawing.Size(259, 24);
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
            this.rtb_FileDetails.Location = new System.Drawing.Point(5, 83);
            this.rtb_FileDetails.Margin = new System.Windows.Forms.Padding(6);
            this.rtb_FileDetails.Name = "rtb_FileDetails";
            this.rtb_FileDetails.ReadOnly = true;
            this.rtb_FileDetails.Size = new System.Drawing.Size(248, 114);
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
            this.pnlDetailsOption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlDetailsOption.Location = new System.Drawing.Point(0, 24);
            this.pnlDetailsOption.Name = "pnlDetailsOption";
            this.pnlDetailsOption.Padding = new System.Windows.Forms.Padding(5);
            this.pnlDetailsOption.Size = new System.Drawing.Size(259, 54);
            this.pnlDetailsOption.TabIndex = 6;
            // 
            // btnListen
            // 
            this.btnListen.FlatAppearance.BorderSize = 0;
            this.btnListen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnListen.Image = global::Taldalin.Properties.Resources.Text_To_Speech_start22;
            this.btnListen.Location = new System.Drawing.Point(193, 3);
            this.btnListen.Margin = new System.Windows.Forms.Padding(5, 5, 10, 5);
            this.btnListen.Name = "btnListen";
            this.btnListen.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnListen.Size = new System.Drawing.Size(33, 32);
            this.btnListen.TabIndex = 89;
            this.btnListen.UseVisualStyleBackColor = false;
            this.btnListen.Click += new System.EventHandler(this.btnListen_Click);
            // 
            // btnAISummary
            // 
            this.btnAISummary.AutoEllipsis = true;
            this.btnAISummary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAISummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAISummary.Location = new System.Drawing.Point(99, 5);
            this.btnAISummary.Margin = new System.Windows.Forms.Padding(2);
            this.btnAISummary.Name = "btnAISummary";
            this.btnAISummary.Size = new System.Drawing.Size(89, 26);
            this.btnAISummary.TabIndex = 88;
            this.btnAISummary.Text = "AI Summary";
            this.btnAISummary.UseVisualStyleBackColor = false;
            this.btnAISummary.Click += new System.EventHandler(this.btnAISummary_Click);
            // 
            // BtnViewDetails
            // 
            this.BtnViewDetails.AutoEllipsis = true;
            this.BtnViewDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnViewDetails.Location = new System.Drawing.Point(2, 5);
            this.BtnViewDetails.Name = "BtnViewDetails";
            this.BtnViewDetails.Size = new System.Drawing.Size(95, 26);
            this.BtnViewDetails.TabIndex = 86;
            this.BtnViewDetails.Text = "Show details";
            this.BtnViewDetails.UseVisualStyleBackColor = false;
            this.BtnViewDetails.Click += new System.EventHandler(this.BtnViewDetails_Click);
            // 
            // pic_Bookmarks
            // 
            this.pic_Bookmarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pic_Bookmarks.Image = ((System.Drawing.Image)(resources.GetObject("pic_Bookmarks.Image")));
            this.pic_Bookmarks.Location = new System.Drawing.Point(233, 8);
            this.pic_Bookmarks.Name = "pic_Bookmarks";
            this.pic_Bookmarks.Size = new System.Drawing.Size(20, 23);
            this.pic_Bookmarks.TabIndex = 4;
            this.pic_Bookmarks.TabStop = false;
            // 
            // lblSelectedItems
            // 
            this.lblSelectedItems.AutoSize = true;
            this.lblSelectedItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedItems.Location = new System.Drawing.Point(117, 33);
            this.lblSelectedItems.Name = "lblSelectedItems";
            this.lblSelectedItems.Size = new System.Drawing.Size(16, 16);
            this.lblSelectedItems.TabIndex = 1;
            this.lblSelectedItems.Text = "...";
            // 
            // lblCap_SelectedItems
            // 
            this.lblCap_SelectedItems.AutoSize = true;
            this.lblCap_SelectedItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCap_SelectedItems.Location = new System.Drawing.Point(3, 33);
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
            this.label6.Size = new System.Drawing.Size(259, 24);
            this.label6.TabIndex = 7;
            this.label6.Text = "Details";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSplitButton_Back_new,
            this.toolStripSplitButton_Forward_new,
            this.toolStripSplitButton1,
            this.toolStripSeparator2,
            this.toolStripAddExplorer,
            this.toolStripSeparator3,
            this.toolStripAddExplorer2,
            this.toolStripSeparator1,
            this.toolStripButton_PreviewPane,
            this.toolStripSeparator4,
            this.toolStripSplitButton_Back,
            this.toolStripSplitButton_Forwrd,
            this.toolStriplblTitle});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(670, 35);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSplitButton_Back_new
            // 
            this.toolStripSplitButton_Back_new.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton_Back_new.Enabled = false;
            this.toolStripSplitButton_Back_new.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton_Back_new.Image")));
            this.toolStripSplitButton_Back_new.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripSplitButton_Back_new.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton_Back_new.Name = "toolStripSplitButton_Back_new";
            this.toolStripSplitButton_Back_new.Size = new System.Drawing.Size(33, 32);
            this.toolStripSplitButton_Back_new.Text = "toolStripButton1";
            this.toolStripSplitButton_Back_new.ToolTipText = "Back";
            this.toolStripSplitButton_Back_new.Click += new System.EventHandler(this.toolStripSplitButton_Back_new_Click);
            // 
            // toolStripSplitButton_Forward_new
            // 
            this.toolStripSplitButton_Forward_new.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton_Forward_new.Enabled = false;
            this.toolStripSplitButton_Forward_new.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton_Forward_new.Image")));
            this.toolStripSplitButton_Forward_new.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripSplitButton_Forward_new.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton_Forward_new.Name = "toolStripSplitButton_Forward_new";
            this.toolStripSplitButton_Forward_new.Size = new System.Drawing.Size(33, 32);
            this.toolStripSplitButton_Forward_new.Text = "toolStripButton2";
            this.toolStripSplitButton_Forward_new.ToolTipText = "Forward";
            this.toolStripSplitButton_Forward_new.Click += new System.EventHandler(this.toolStripSplitButton_Forward_new_Click);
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
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripSplitButton_Back
            // 
            this.toolStripSplitButton_Back.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton_Back.Enabled = false;
            this.toolStripSplitButton_Back.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton_Back.Image")));
            this.toolStripSplitButton_Back.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripSplitButton_Back.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton_Back.Name = "toolStripSplitButton_Back";
            this.toolStripSplitButton_Back.Size = new System.Drawing.Size(45, 32);
            this.toolStripSplitButton_Back.Text = "Back";
            this.toolStripSplitButton_Back.Visible = false;
            this.toolStripSplitButton_Back.ButtonClick += new System.EventHandler(this.toolStripSplitButton_Back_ButtonClick);
            this.toolStripSplitButton_Back.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripSplitButton_Back_DropDownItemClicked);
            // 
            // toolStripSplitButton_Forwrd
            // 
            this.toolStripSplitButton_Forwrd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton_Forwrd.Enabled = false;
            this.toolStripSplitButton_Forwrd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton_Forwrd.Image")));
            this.toolStripSplitButton_Forwrd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripSplitButton_Forwrd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton_Forwrd.Name = "toolStripSplitButton_Forwrd";
            this.toolStripSplitButton_Forwrd.Size = new System.Drawing.Size(45, 32);
            this.toolStripSplitButton_Forwrd.Text = "Forward";
            this.toolStripSplitButton_Forwrd.Visible = false;
            this.toolStripSplitButton_Forwrd.ButtonClick += new System.EventHandler(this.toolStripSplitButton_Back_ButtonClick);
            this.toolStripSplitButton_Forwrd.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripSplitButton_Back_DropDownItemClicked);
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
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.HelpRequest += new System.EventHandler(this.folderBrowserDialog1_HelpRequest);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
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
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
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
            // shellFileOperation1
            // 
            this.shellFileOperation1.Flags = ((LogicNP.ShellObjects.ShellFileOperationFlags)(((LogicNP.ShellObjects.ShellFileOperationFlags.Silent | LogicNP.ShellObjects.ShellFileOperationFlags.NoConfirmation) 
            | LogicNP.ShellObjects.ShellFileOperationFlags.AllowUndo)));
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
            // backgroundWorker_Licence
            // 
            this.backgroundWorker_Licence.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_Licence_DoWork);
            // 
            // backgroundWorker_Document_summaries
            // 
            this.backgroundWorker_Document_summaries.WorkerReportsProgress = true;
            this.backgroundWorker_Document_summaries.WorkerSupportsCancellation = true;
            this.backgroundWorker_Document_summaries.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_Document_summaries_DoWork);
            this.backgroundWorker_Document_summaries.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_Document_summaries_RunWorkerCompleted);
            // 
            // readfiles_2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1026, 499);
            this.Controls.Add(this.splitContainer2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "readfiles_2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Search — Advanced Search / manage";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.readfiles_2_FormClosing);
            this.Load += new System.EventHandler(this.readfiles_2_Load);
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
            this.pnlSearchOption.ResumeLayout(false);
            this.pnlSearchOption.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.pnlOtherFiltersDetails.ResumeLayout(false);
            this.pnlBookmark.ResumeLayout(false);
            this.pnlBookmark.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupboxSize.ResumeLayout(false);
            this.groupboxSize.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.grpboxDate.ResumeLayout(false);
            this.grpboxDate.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpShowAdvancedOptions.ResumeLayout(false);
            this.grpShowAdvancedOptions.PerformLayout();
            this.pnlKewords.ResumeLayout(false);
            this.pnlKewords.PerformLayout();
            this.pnkOtherFilters.ResumeLayout(false);
            this.pnkOtherFilters.PerformLayout();
            this.grp_FileType.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.splitContainer_Result_Preview.Panel1.ResumeLayout(false);
            this.splitContainer_Result_Preview.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Result_Preview)).EndInit();
            this.splitContainer_Result_Preview.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.grpDeleteBox.ResumeLayout(false);
            this.grpDeleteBox.PerformLayout();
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
