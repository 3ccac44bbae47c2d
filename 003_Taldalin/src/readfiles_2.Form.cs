/*
 * Runs the search-and-manage window. It keeps the label tree and its counters, the folder and
 * label ticks that make up the search criteria, and the result rows. Construction sets up the
 * cancel delegate and the missing-path table. Load then prepares the preview state, the icon set,
 * the label tree and the button states before any listing can start. Each new listing resets the
 * per-run state in a fixed order: CreateColumn_tblPath, then DisposeArrayList, then SetArrayList.
 * The work itself runs on BackgroundWorkers, and the list view reads its rows from arrlist by
 * index. Ticked folders go into arrPathlist and ticked labels into labelid_Search, which the
 * search reads later. Closing the window asks the running workers to cancel and empties the
 * preview.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MelriNix.Classes;

namespace Taldalin
{
    /// <summary>
    /// "Search — Advanced Search / manage": the part of the form that the other files lack: its
    /// controls and state, its construction, Load and FormClosing.
    /// </summary>
    public partial class readfiles_2 : Form
    {
        #region Controls (created in InitializeComponent)
        /// <summary>
        /// The designer's container of components. Dispose releases it together with the icon set
        /// and the speech object.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel pnlViewOption;
        private System.Windows.Forms.GroupBox groupBox_NodeCount;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TreeView tv_labels;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Tree;
        private System.Windows.Forms.ToolStripMenuItem Show_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem flatViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem treeViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showTotalDocumentCountToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addNewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem1;
        private System.Windows.Forms.ImageList imageList_Tree;
        private System.Windows.Forms.Button btnViewOption;
        private System.Windows.Forms.Button btnBookmarks;
        private System.Windows.Forms.Button btnDocument_summaries_Latest;
        private System.Windows.Forms.Button btncurrentlyopendoc;
        private System.Windows.Forms.Button buttonlatestlabel;
        private System.Windows.Forms.Panel pnlSearchOption;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button cmdListFilesInFolder;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlOtherFiltersDetails;
        private System.Windows.Forms.Panel pnlBookmark;
        private System.Windows.Forms.CheckBox chkBookmarkSearch;
        private System.Windows.Forms.TreeView treeViewSeachLabels;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton radioAnd;
        private System.Windows.Forms.RadioButton radioOR;
        private System.Windows.Forms.LinkLabel lnkSearchBylabels;
        private System.Windows.Forms.GroupBox groupboxSize;
        private System.Windows.Forms.RadioButton radioAnySize;
        private System.Windows.Forms.TextBox txtFileSize;
        private System.Windows.Forms.ComboBox cmbSizeType;
        private System.Windows.Forms.RadioButton radiospecifykb;
        private System.Windows.Forms.RadioButton radiomorethan1mb;
        private System.Windows.Forms.RadioButton radiolessthan1mb;
        private System.Windows.Forms.RadioButton radiolessthan100kb;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.LinkLabel lnkSearchSize;
        private System.Windows.Forms.GroupBox grpboxDate;
        private System.Windows.Forms.RadioButton radioAnyDate;
        private System.Windows.Forms.DateTimePicker DTPTO;
        private System.Windows.Forms.DateTimePicker DTPFrom;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbDateType;
        private System.Windows.Forms.RadioButton radiospecifydate;
        private System.Windows.Forms.RadioButton radiopastyear;
        private System.Windows.Forms.RadioButton radiopastmonth;
        private System.Windows.Forms.RadioButton radiolastweek;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LinkLabel lnkSearchDate;
        private System.Windows.Forms.GroupBox grpShowAdvancedOptions;
        private System.Windows.Forms.TreeView trviewMailFolder;
        private System.Windows.Forms.CheckBox chkSearchFileName;
        private System.Windows.Forms.CheckBox chkSearchInContent;
        private System.Windows.Forms.TextBox txtKeyword;
        private System.Windows.Forms.CheckBox chkSearchInComments;
        private System.Windows.Forms.CheckBox chkOutlook;
        private System.Windows.Forms.Panel pnlKewords;
        private System.Windows.Forms.RadioButton radioKeyAnd;
        private System.Windows.Forms.RadioButton radioKeyOr;
        private System.Windows.Forms.LinkLabel lnkAdvanced;
        private System.Windows.Forms.Panel pnkOtherFilters;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel lnkOtherFilters;
        private System.Windows.Forms.GroupBox grp_FileType;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtOthers;
        private System.Windows.Forms.CheckBox chkWebpage;
        private System.Windows.Forms.CheckBox chkSpreadsheet;
        private System.Windows.Forms.CheckBox chkPresentation;
        private System.Windows.Forms.CheckBox chkOthers;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.CheckBox chkDocuments;
        private System.Windows.Forms.CheckBox chkImage;
        private System.Windows.Forms.CheckBox chkAudio;
        private System.Windows.Forms.CheckBox chkVideo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkIncludeSubFolders;
        private System.Windows.Forms.RadioButton rdoFiles;
        private System.Windows.Forms.RadioButton rdoFolders;
        private System.Windows.Forms.Button btnExpandCollapse;
        private LogicNP.FolderViewControl.FolderView bkp_FolderView;
        private System.Windows.Forms.Button btnSearchOption;
        private System.Windows.Forms.SplitContainer splitContainer_Result_Preview;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox grpDeleteBox;
        private System.Windows.Forms.Button btnDelGroupCancel;
        private System.Windows.Forms.Label lblDelGroup_path;
        private System.Windows.Forms.GroupBox grpB_Status;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button btnStatusCancel;
        private Taldalin.Controls.Quatelix_listView listView_files;
        private System.Windows.Forms.ColumnHeader file_name;
        private System.Windows.Forms.ColumnHeader path;
        private System.Windows.Forms.ColumnHeader Created_Date;
        private System.Windows.Forms.ColumnHeader Last_Modified_Date;
        private System.Windows.Forms.ColumnHeader File_Type;
        private new System.Windows.Forms.ColumnHeader Size;
        private System.Windows.Forms.ColumnHeader No_of_sub_folders;
        private System.Windows.Forms.ColumnHeader No_of_files;
        private System.Windows.Forms.ColumnHeader color;
        private System.Windows.Forms.ColumnHeader EmailEntryID;
        private System.Windows.Forms.ColumnHeader size_Internal;
        private System.Windows.Forms.ColumnHeader OutlookFolderEntryID;
        private System.Windows.Forms.ColumnHeader OutlookFolderStoreID;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsm_OpenFolder;
        private System.Windows.Forms.ToolStripMenuItem tsmOpenWith;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStrip_CopyTo;
        private System.Windows.Forms.ToolStripMenuItem toolStrip_MoveTo;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aISummaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem textToSpeechToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bookmarksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RemoveBookmarktoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStrip_read_Write_Comments;
        private System.Windows.Forms.ToolStripMenuItem addLabelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compareFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zIPUnzipToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zipEmailToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Label lblRunningFolder;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnDuplicateFiles;
        private System.Windows.Forms.RadioButton rdoAllDuplicates;
        private System.Windows.Forms.RadioButton rdoSelectedDuplicates;
        private System.Windows.Forms.Button btnZipandEmail;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnComment;
        private System.Windows.Forms.Label lblTotalDuplicateFiles_caption;
        private System.Windows.Forms.Button btnCompareFiles;
        private System.Windows.Forms.Label lblTotalDuplicationfiles;
        private System.Windows.Forms.Button btnAttachLable;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnBookmark;
        private System.Windows.Forms.SplitContainer splitContainer_Browser;
        private System.Windows.Forms.SplitContainer splitContainer_Preview_File_Details;
        private Jam.Shell.ShellFilePreview shellFilePreview1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RichTextBox rtb_FileDetails;
        private System.Windows.Forms.Panel pnlDetailsOption;
        private System.Windows.Forms.Button btnListen;
        private System.Windows.Forms.Button btnAISummary;
        private System.Windows.Forms.Button BtnViewDetails;
        private System.Windows.Forms.PictureBox pic_Bookmarks;
        private System.Windows.Forms.Label lblSelectedItems;
        private System.Windows.Forms.Label lblCap_SelectedItems;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripSplitButton_Back_new;
        private System.Windows.Forms.ToolStripButton toolStripSplitButton_Forward_new;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iconToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripAddExplorer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripAddExplorer2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton_PreviewPane;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton_Back;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton_Forwrd;
        private System.Windows.Forms.ToolStripLabel toolStriplblTitle;
        private System.Windows.Forms.ImageList imageList_icon;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.BackgroundWorker backgroundWorker_labels;
        private System.ComponentModel.BackgroundWorker backgroundWorker_bookmarks;
        private System.Diagnostics.Process process1;
        private System.ComponentModel.BackgroundWorker backgroundWorker_duplicate;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ImageList imageListDrag;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.BackgroundWorker backgroundworker_ChildCount;
        private LogicNP.ShellObjects.ShellFileOperation shellFileOperation1;
        private LogicNP.ShellObjects.ShellUtils shellUtils1;
        private System.ComponentModel.BackgroundWorker backgroundworker_latestlabel;
        private System.ComponentModel.BackgroundWorker backgroundWorker_WinOpenDocument;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.ComponentModel.BackgroundWorker backgroundWorker_Licence;
        private System.ComponentModel.BackgroundWorker backgroundWorker_Document_summaries;
        #endregion

        #region State
        /// <summary>The rows of the result list (ListViewItems in the 13-column layout of Get_ListViewItem).</summary>
        private ArrayList arrlist = new ArrayList();
        /// <summary>Paths already listed by the running search, so that none is listed twice.</summary>
        private ArrayList arychkduplicate = new ArrayList();
        /// <summary>Label ids to tick again in the label search tree (Back/Forward).</summary>
        private ArrayList arlistlabel = new ArrayList();
        /// <summary>The folders and drives ticked in the folder tree.</summary>
        private ArrayList arrPathlist = new ArrayList();
        /// <summary>The label, comment and bookmark rows of the running search (Document_Search).</summary>
        private DataSet ds_Comment_Label = null;
        /// <summary>Paths found missing while listing, shown in Path_monitor afterwards.</summary>
        private DataTable dtPath = new DataTable();
        private int totlabels = 0;
        private int intresultcounter = 0;
        private int intsearchcounter = 0;
        private int maxBackForward = 10;
        private int intSleepLimitation = 500;
        private int intTotalSleepLimitation = 500;
        /// <summary>
        /// Starts at -1, which matches no column index, so no column counts as sorted when the
        /// window opens.
        /// </summary>
        private int prev_column = -1;
        private int sortOrder = 0;
        private string strRestrictedExtentions = "";
        /// <summary>
        /// Built by CheckAllChildNodes as "id,id," with a trailing comma. Only btnClear resets it,
        /// so the builder appends to whatever is already there.
        /// </summary>
        private string labelid_Search = "";
        /// <summary>
        /// Cleared together with labelid_Search when the criteria are reset.
        /// </summary>
        private string MailFoldersValue = "";
        /// <summary>
        /// The criteria of the current listing, kept so they can be pushed onto the Back list when
        /// a new listing replaces it. tv_labels_DoubleClick sets it to "Label~#~12" for label 12.
        /// </summary>
        private string strSearchCritarea_for_Back = "";
        /// <summary>Joins the fields of a Back/Forward entry (split with Regex.Split).</summary>
        private string strSepratorBack = "~#~";
        /// <summary>Joins the ticked folders of a search.</summary>
        private char[] m_separators = new char[] { '|' };
        /// <summary>
        /// While this is true, tv_labels_DoubleClick does not push the current criteria onto the
        /// Back list. The handler sets it back to false right after that check, so it holds for one
        /// listing only.
        /// </summary>
        private bool IsClickedOnBack_Forward = false;
        /// <summary>
        /// Created by SetArrayList and disposed by DisposeArrayList and Dispose. The list view's
        /// small and large image lists come from whatever set is current.
        /// </summary>
        private System.Windows.Forms.cls_System_icons objicons = null;
        /// <summary>
        /// Built in the constructor around OnEnableCancel.
        /// </summary>
        private EnableCancel myEnableCancel;
        #endregion

        /// <summary>
        /// InitializeComponent must run first, because every later step uses controls it creates.
        /// </summary>
        public readfiles_2()
        {
            InitializeComponent();
            myEnableCancel = new EnableCancel(OnEnableCancel);
            // Replaces the column-less DataTable from the field initializer with the Path/Type
            // schema. Without it, AddRow_in_tblPath would pass two values to a table that has no
            // columns, and Rows.Add would throw.
            CreateColumn_tblPath();
        }

        /// <summary>
        /// Disposes the designer container, the current icon set and objSpeech only when called
        /// with disposing true. Form then releases its own resources in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // objicons is null only if the window was never loaded, because SetArrayList
                // creates it during Load.
                if (objicons != null)
                {
                    objicons.Dispose();
                }
                if (objSpeech != null)
                {
                    objSpeech.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Form

        private void readfiles_2_Load(object sender, EventArgs e)
        {
            try
            {
                // The preview state is read first and then applied, before the rest of the window
                // is prepared.
                Read_Preview_Status();
                this.Get_Preview_Status();
                // Must run before any listing: it gives the list view its image lists and a fresh,
                // empty arrlist.
                SetArrayList();
                // DoubleBuffered is not public on ListView, so it is set through reflection to cut
                // flicker while the virtual list refreshes.
                typeof(ListView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this.listView_files, true, null);
                // The tree gets its root "0" here. FillLabelCounter counts only when that root is
                // present, so this call has to come first.
                this.GetLabels_list(this.tv_labels);
                this.FillLabelCounter(this.tv_labels, this.treeViewSeachLabels, this.btnViewOption, this.lnkSearchBylabels);
                this.Bookmark_Caption_Count();
                // Both button groups start disabled, because nothing is selected and no list
                // exists yet.
                this.buttonDesableOnSelection();
                this.buttonDesableOnGetList();
                // As an MDI child the window takes the parent's icon and opens maximized. On its
                // own it keeps its own icon and size.
                if (MdiParent != null)
                {
                    this.Icon = this.MdiParent.Icon;
                    this.WindowState = FormWindowState.Maximized;
                }
                // Runs only when Functions says a check is due and the worker is idle. Calling
                // RunWorkerAsync on a busy worker would throw InvalidOperationException.
                if (Functions.IsLicenceRequire_To_Check && !backgroundWorker_Licence.IsBusy)
                {
                    backgroundWorker_Licence.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                // Errors during Load are shown as a message, not rethrown, so the window still
                // opens.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>A running search or listing is asked to stop when the window closes.</summary>
        private void readfiles_2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every listed worker that is busy and supports cancellation gets CancelAsync.
            // CancelAsync throws on a worker without cancellation support, which is why that
            // property is checked. backgroundWorker_Licence is not in the list and keeps running.
            foreach (BackgroundWorker worker in new BackgroundWorker[] { backgroundWorker1, backgroundWorker_labels, backgroundWorker_bookmarks, backgroundWorker_duplicate, backgroundworker_ChildCount, backgroundworker_latestlabel, backgroundWorker_WinOpenDocument, backgroundWorker_Document_summaries })
            {
                if (worker.IsBusy && worker.WorkerSupportsCancellation)
                {
                    worker.CancelAsync();
                }
            }
            // The preview path is set to "" before the window goes.
            PreviewPaneUnload();
        }

        /// <summary>The monthly licence re-check, off the UI thread.</summary>
        private void backgroundWorker_Licence_DoWork(object sender, DoWorkEventArgs e)
        {
            // Failures go to Functions.ErrorReport instead of e.Error. The worker therefore always
            // completes without an error, and the user sees nothing.
            try
            {
                using (Taldalin.Product_validation.Classes.cls_Validation objValidation = new Taldalin.Product_validation.Classes.cls_Validation())
                {
                    objValidation.Licence_Validation_EveryMonth();
                }
            }
            catch (Exception ex)
            {
                Functions.ErrorReport(ex.ToString());
            }
        }

        #endregion

        #region Label tree

        /// <summary>
        /// Fills the tree with the root "Labels" (key "0") and its first level; deeper levels are
        /// loaded when a node is expanded.
        /// </summary>
        private void GetLabels_list(TreeView tv)
        {
            // BeginUpdate pairs with the EndUpdate in finally, so the tree redraws even when
            // loading fails.
            try
            {
                tv.BeginUpdate();
                tv.Nodes.Clear();
                tv.ShowLines = true;
                tv.ShowPlusMinus = true;
                tv.ShowRootLines = true;
                // The key "0" marks the root. FillLabelCounter, tv_labels_DoubleClick and
                // Collect_Label_IDs rely on it to tell the root from a real label.
                TreeNode root = tv.Nodes.Add("0", "Labels");
                using (cls_Label objLabel = new cls_Label())
                {
                    // Parent id 0 loads only the first level; tv_labels_BeforeExpand loads deeper
                    // levels later.
                    objLabel.GetLables_inTree_Parents(0, root.Nodes);
                }
                root.Expand();
            }
            catch (Exception ex)
            {
                // Rethrown to the caller; Load shows it as a message.
                throw ex;
            }
            finally
            {
                tv.EndUpdate();
            }
        }

        /// <summary>
        /// Brings the label counters up to date: the attached counts of the loaded nodes of the
        /// label tree, the total on the Labels button and the search link, and the label tree of
        /// the search criteria.
        /// </summary>
        private void FillLabelCounter(TreeView tv_labels, TreeView treeViewSeachLabels, Button btnViewOption, LinkLabel lnkSearchBylabels)
        {
            try
            {
                // One total feeds both captions. With 10 labels the button reads "Labels (10)" and
                // the link reads "By label (10)>>".
                int intTotal = 0;
                using (cls_Label objLabel = new cls_Label())
                {
                    intTotal = objLabel.Label_Master_Get_Total_Count();
                    // Each control argument may be null, which lets a caller refresh only some of
                    // the targets.
                    if (treeViewSeachLabels != null)
                    {
                        // The search tree is cleared and rebuilt in full with GetLables_inTree, so
                        // any label ticks in it are lost.
                        treeViewSeachLabels.BeginUpdate();
                        treeViewSeachLabels.Nodes.Clear();
                        TreeNode root = treeViewSeachLabels.Nodes.Add("0", "Labels");
                        objLabel.GetLables_inTree(0, root.Nodes);
                        root.Expand();
                        treeViewSeachLabels.EndUpdate();
                    }
                }
                if (btnViewOption != null)
                {
                    btnViewOption.Text = "Labels (" + intTotal.ToString() + ")";
                }
                if (lnkSearchBylabels != null)
                {
                    lnkSearchBylabels.Text = "By label (" + intTotal.ToString() + ")>>";
                }
                // Counting runs only on a tree whose first node is the root "0", that is, only
                // after GetLabels_list has filled it.
                if (tv_labels != null && tv_labels.Nodes.Count > 0 && tv_labels.Nodes[0].Name == "0")
                {
                    Count_Label_Nodes(tv_labels.Nodes[0]);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>Counts the documents of the loaded labels under node, in the background.</summary>
        private void Count_Label_Nodes(TreeNode node)
        {
            // Gathers the id of node and of every loaded label below it, depth first.
            ArrayList arrIDs = new ArrayList();
            Collect_Label_IDs(node, arrIDs);
            // Nothing to count, for example the root alone, since its id 0 is skipped.
            if (arrIDs.Count == 0)
            {
                return;
            }
            // When the worker is already busy, the counts run right here on the UI thread instead
            // of waiting, because a second RunWorkerAsync would throw.
            if (backgroundworker_ChildCount.IsBusy)
            {
                foreach (int id in arrIDs)
                {
                    GetLables_ChildDocCount(id);
                }
                return;
            }
            // The group box stays visible until RunWorkerCompleted hides it.
            groupBox_NodeCount.Visible = true;
            backgroundworker_ChildCount.RunWorkerAsync(arrIDs);
        }

        /// <summary>
        /// Skips names that are not positive integers, such as the root "0" and the
        /// "Temp&lt;id&gt;" placeholders. Root "0" with children "5" and "7", where "5" holds the
        /// placeholder "Temp5", gives [5, 7].
        /// </summary>
        private void Collect_Label_IDs(TreeNode node, ArrayList arrIDs)
        {
            int id;
            if (int.TryParse(node.Name, out id) && id > 0)
            {
                arrIDs.Add(id);
            }
            foreach (TreeNode child in node.Nodes)
            {
                Collect_Label_IDs(child, arrIDs);
            }
        }

        /// <summary>
        /// Checks for cancellation, disposal and a missing handle before each id. That way a count
        /// never calls Invoke on a window that is closing.
        /// </summary>
        private void backgroundworker_ChildCount_DoWork(object sender, DoWorkEventArgs e)
        {
            foreach (int id in (ArrayList)e.Argument)
            {
                if (backgroundworker_ChildCount.CancellationPending || this.IsDisposed || !this.IsHandleCreated)
                {
                    e.Cancel = true;
                    return;
                }
                // The count is written into the tree on the thread that owns it.
                int label_id = id;
                // Invoke blocks the worker until the UI thread has finished this count, so counts
                // run one at a time and in order.
                tv_labels.Invoke(new MethodInvoker(delegate { GetLables_ChildDocCount(label_id); }));
            }
        }

        /// <summary>
        /// Runs whether the counting finished, was cancelled or failed, so the progress box always
        /// disappears. e.Error carries any exception from DoWork or from the invoked count.
        /// </summary>
        private void backgroundworker_ChildCount_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            groupBox_NodeCount.Visible = false;
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
        }

        /// <summary>A label's first expand loads its sub labels in place of the "Temp" placeholder.</summary>
        private void tv_labels_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // The first expand finds exactly one child named "Temp" plus the node's name, for
                // example "Temp12" under node "12". After loading, that child is gone, so later
                // expands load nothing again.
                if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Name == "Temp" + e.Node.Name)
                {
                    e.Node.Nodes.Clear();
                    using (cls_Label objLabel = new cls_Label())
                    {
                        // A node name that is not a number makes Convert.ToInt32 throw; the catch
                        // below shows the error.
                        objLabel.GetLables_inTree_Parents(Convert.ToInt32(e.Node.Name), e.Node.Nodes);
                    }
                    // Counts are fetched for the newly loaded children only while the show-count
                    // menu item is enabled.
                    if (showTotalDocumentCountToolStripMenuItem.Enabled)
                    {
                        foreach (TreeNode child in e.Node.Nodes)
                        {
                            GetLables_ChildDocCount(Convert.ToInt32(child.Name));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Lists the files, folders and mails that carry the double-clicked label.</summary>
        private void tv_labels_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                TreeNode tn = tv_labels.SelectedNode;
                // No selection, or the root "0", lists nothing.
                if (tn == null || tn.Name.Trim() == "0")
                {
                    return;
                }
                // Only one label listing can run at a time, because RunWorkerAsync on a busy
                // worker would throw.
                if (backgroundWorker_labels.IsBusy)
                {
                    MessageBox.Show("Please wait, your previous action is still being processed.");
                    return;
                }
                // The criteria being replaced go onto the Back list only when a list exists and
                // this listing did not come from Back or Forward.
                if (IsClickedOnBack_Forward == false && arrlist.Count != 0)
                {
                    AddNavBackForwardItem(this.toolStripSplitButton_Back, strSearchCritarea_for_Back, toolStriplblTitle.Text.ToString());
                }
                strSearchCritarea_for_Back = "Label" + strSepratorBack + tn.Name.Trim();
                IsClickedOnBack_Forward = false;
                // The title shows the label's name without its count suffix.
                toolStriplblTitle.Text = GetNodeText(tn).Trim();
                lblRunningFolder.Visible = true;
                FolderStatus(new object[] { "Retrieving Labeled items" });
                // The order matters. A fresh missing-path table comes first. DisposeArrayList then
                // disposes the old icons and rows, and SetArrayList gives the list view a new icon
                // set and an empty arrlist.
                CreateColumn_tblPath();
                DisposeArrayList();
                SetArrayList();
                // Selection buttons, listing buttons and Clear stay off while the worker runs.
                buttonDesableOnSelection();
                buttonDesableOnClick();
                btnClear.Enabled = false;
                ResetDisplayLimit();
                // The worker receives the label id as a string.
                backgroundWorker_labels.RunWorkerAsync(tn.Name.Trim());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tv_labels_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                using (cls_Label objLabel = new cls_Label())
                {
                    // cls_Label receives the tree and the event, so it can act on the edited node.
                    objLabel.TreeViewPersonalLabel_AfterLabelEdit(this.tv_labels, e);
                }
                // The counts and the search tree follow once the edit has ended.
                this.BeginInvoke(new MethodInvoker(delegate { FillLabelCounter(this.tv_labels, this.treeViewSeachLabels, this.btnViewOption, this.lnkSearchBylabels); }));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void addNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (cls_Label objLabel = new cls_Label())
            {
                objLabel.TreeViewPersonalLabel_Add(this.tv_labels);
            }
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (cls_Label objLabel = new cls_Label())
            {
                objLabel.TreeViewPersonalLabel_Edit(this.tv_labels, e, true);
            }
        }

        /// <summary>
        /// After a delete, FillLabelCounter brings the total, the search tree and the loaded counts
        /// back in line with the labels that remain.
        /// </summary>
        private void deleteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                using (cls_Label objLabel = new cls_Label())
                {
                    objLabel.TreeViewPersonalLabel_Delete(this.tv_labels, e);
                }
                FillLabelCounter(this.tv_labels, this.treeViewSeachLabels, this.btnViewOption, this.lnkSearchBylabels);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>"Show", the menu's bold default entry, lists the label's items as a double-click does.</summary>
        private void Show_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes through the same guards as a double-click, including the busy check and the
            // root check.
            tv_labels_DoubleClick(sender, e);
        }

        /// <summary>Counts the attached items of the selected label and the labels loaded under it.</summary>
        private void showTotalDocumentCountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected the root is counted, which covers every loaded label.
                TreeNode tn = tv_labels.SelectedNode;
                if (tn == null && tv_labels.Nodes.Count > 0)
                {
                    tn = tv_labels.Nodes[0];
                }
                if (tn != null)
                {
                    Count_Label_Nodes(tn);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Image 5 marks the panel hidden and image 6 marks it shown, the same pair that
        /// btnSearchOption uses.
        /// </summary>
        private void btnViewOption_Click(object sender, System.EventArgs e)
        {
            if (this.pnlViewOption.Visible == true)
            {
                this.pnlViewOption.Visible = false;
                this.btnViewOption.ImageIndex = 5;
            }
            else
            {
                this.pnlViewOption.Visible = true;
                this.btnViewOption.ImageIndex = 6;
            }
        }

        /// <summary>A node's label name without the " (count)" that the counters add.</summary>
        private string GetNodeText(TreeNode node)
        {
            // Only a trailing " (...)" is cut, found with LastIndexOf. "Invoices (12)" gives
            // "Invoices" and "Notes (old) (3)" gives "Notes (old)". "(5)" has no " (", so it stays
            // whole.
            string strText = node.Text.Trim();
            int pos = strText.LastIndexOf(" (");
            if (strText.EndsWith(")") && pos > 0)
            {
                return strText.Substring(0, pos);
            }
            return strText;
        }

        #endregion

        #region Search criteria

        private void btnSearchOption_Click(object sender, EventArgs e)
        {
            // The image index follows the new visibility: 6 when open, 5 when closed.
            this.pnlSearchOption.Visible = !this.pnlSearchOption.Visible;
            this.btnSearchOption.ImageIndex = this.pnlSearchOption.Visible ? 6 : 5;
        }

        /// <summary>Makes the folder tree taller or gives it back its first height.</summary>
        private void btnExpandCollapse_Click(object sender, EventArgs e)
        {
            // The button's text is the state. Multiplying before dividing gives back the exact
            // height, for example 100 to 300 and back to 100, as long as nothing else resized the
            // tree in between.
            if (this.btnExpandCollapse.Text == "Expand")
            {
                this.bkp_FolderView.Height = this.bkp_FolderView.Height * 3;
                this.btnExpandCollapse.Text = "Collapse";
                this.btnExpandCollapse.ImageIndex = 5;
            }
            else
            {
                this.bkp_FolderView.Height = this.bkp_FolderView.Height / 3;
                this.btnExpandCollapse.Text = "Expand";
                this.btnExpandCollapse.ImageIndex = 6;
            }
        }

        /// <summary>
        /// A ticked folder joins arrPathlist; folders above and below it are unticked, since the
        /// search reaches them through it (or it through them).
        /// </summary>
        private void bkp_FolderView_AfterCheck(object sender, LogicNP.FolderViewControl.FolderViewEventArgs e)
        {
            try
            {
                // The path is trimmed, so it matches the entries that FolderView_Select and
                // Pathduplicatecheck_rootcheck produce.
                string strPath = e.Node.Path.Trim();
                if (e.Node.Checked)
                {
                    // A path is listed once, however often it is ticked.
                    if (!arrPathlist.Contains(strPath))
                    {
                        arrPathlist.Add(strPath);
                    }
                    using (cls_Manage_files objManageFile = new cls_Manage_files())
                    {
                        // UncheckParrentNode receives both the event and arrPathlist, so it can
                        // untick the folders above this one.
                        objManageFile.UncheckParrentNode(e, arrPathlist);
                    }
                    // Unticking every loaded folder below keeps a folder and its sub folders from
                    // both being ticked.
                    Uncheck_Child_Folders(e.Node);
                }
                else
                {
                    // Removing a path that is not in the list leaves the ArrayList unchanged.
                    arrPathlist.Remove(strPath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Walks every loaded level, not just the direct children, and assigns only where a box is
        /// ticked.
        /// </summary>
        private void Uncheck_Child_Folders(TreeNode node)
        {
            foreach (TreeNode child in node.Nodes)
            {
                if (child.Checked)
                {
                    child.Checked = false;
                }
                Uncheck_Child_Folders(child);
            }
        }

        /// <summary>A right click selects the folder under the pointer.</summary>
        private void bkp_FolderView_MouseDown(object sender, MouseEventArgs e)
        {
            // The selection follows a right click, so later actions apply to the folder under the
            // pointer.
            TreeNode tn = this.bkp_FolderView.GetNodeAt(e.X, e.Y);
            if (tn != null && e.Button == MouseButtons.Right)
            {
                this.bkp_FolderView.SelectedNode = tn;
            }
        }

        /// <summary>The pointer shows the full path of the folder under it.</summary>
        private void bkp_FolderView_MouseMove(object sender, MouseEventArgs e)
        {
            LogicNP.FolderViewControl.FOVTreeNode tn = this.bkp_FolderView.GetNodeAt(e.X, e.Y) as LogicNP.FolderViewControl.FOVTreeNode;
            // Empty space under the pointer gives an empty tip, which clears it.
            string strTip = tn != null ? tn.Path : "";
            // Set only when the text changes, so the tooltip is not reset on every mouse move.
            if (this.toolTip1.GetToolTip(this.bkp_FolderView) != strTip)
            {
                this.toolTip1.SetToolTip(this.bkp_FolderView, strTip);
            }
        }

        private void bkp_FolderView_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>Ticks the folders of a '|'-joined path list in the folder tree, and only those.</summary>
        private void FolderView_Select(string strPaths, LogicNP.FolderViewControl.FolderView folderView)
        {
            try
            {
                // Every top-level node and all loaded nodes below it are unticked before
                // arrPathlist is emptied, so no earlier tick survives.
                foreach (TreeNode tn in folderView.Nodes)
                {
                    tn.Checked = false;
                    Uncheck_Child_Folders(tn);
                }
                arrPathlist.Clear();
                // "" yields no paths, so btnClear leaves nothing ticked. "C:\\A|D:\\B" ticks two
                // folders.
                foreach (string strPath in strPaths.Split(m_separators, StringSplitOptions.RemoveEmptyEntries))
                {
                    TreeNode tn = Find_Folder_Node(folderView.Nodes, strPath.Trim());
                    if (tn != null)
                    {
                        // The tick goes through the folder view's AfterCheck handling like a user
                        // tick.
                        tn.Checked = true;
                    }
                    else if (!arrPathlist.Contains(strPath.Trim()))
                    {
                        // A path with no node in the tree is still added to arrPathlist, so the
                        // search keeps it.
                        arrPathlist.Add(strPath.Trim());
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private TreeNode Find_Folder_Node(TreeNodeCollection nodes, string strPath)
        {
            // Trailing separators are trimmed from both sides, so "C:\\Data\\" matches the node
            // "C:\\Data".
            string target = strPath.TrimEnd('\\', '/');
            foreach (TreeNode tn in nodes)
            {
                LogicNP.FolderViewControl.FOVTreeNode fn = tn as LogicNP.FolderViewControl.FOVTreeNode;
                if (fn == null)
                {
                    continue;
                }
                string nodePath = fn.Path.TrimEnd('\\', '/');
                if (string.Equals(nodePath, target, StringComparison.OrdinalIgnoreCase))
                {
                    return fn;
                }
                // A node whose path is a prefix of the target, followed by a separator, is
                // expanded so its children exist, and the search goes down into it.
                // "C:\\Data\\Reports" passes through "C:" and "C:\\Data" before matching. A node
                // with an empty path is always entered.
                if (target.StartsWith(nodePath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase) || target.StartsWith(nodePath + "\\", StringComparison.OrdinalIgnoreCase) || nodePath == "")
                {
                    fn.Expand();
                    return Find_Folder_Node(fn.Nodes, strPath);
                }
            }
            return null;
        }

        /// <summary>The ticked folders joined with '|'.</summary>
        private string GetPathFromArrayList(ArrayList arrPath)
        {
            // ["C:\\A", "D:\\B"] gives "C:\\A|D:\\B". An empty list gives "", and TrimEnd removes
            // only the final '|'.
            string strPath = "";
            foreach (string item in arrPath)
            {
                strPath = strPath + item.Trim() + m_separators[0];
            }
            return strPath.TrimEnd(m_separators);
        }

        /// <summary>
        /// Drops the folders that are listed twice or that lie under another ticked folder (when
        /// sub folders are included, the search reaches them anyway), and those that no longer
        /// exist. Gives "" when no folder is left.
        /// </summary>
        private string Pathduplicatecheck_rootcheck(string strPaths)
        {
            // Works on the trimmed paths and keeps their first-seen order.
            ArrayList arrKeep = new ArrayList();
            string[] paths = strPaths.Split(m_separators, StringSplitOptions.RemoveEmptyEntries);
            foreach (string item in paths)
            {
                string strPath = item.Trim();
                // Each missing folder shows its own message and is left out of the result.
                if (!Directory.Exists(strPath))
                {
                    MessageBox.Show("Folder not found: " + strPath);
                    continue;
                }
                bool isCovered = false;
                foreach (string other in paths)
                {
                    string strRoot = other.Trim().TrimEnd('\\', '/');
                    // A folder counts as covered only while sub folders are included and another
                    // entry is its real ancestor. The separator in the prefix test keeps "C:\\AB"
                    // from counting as inside "C:\\A". With sub folders, "C:\\A|C:\\A\\B|C:\\A"
                    // gives "C:\\A"; without them it gives "C:\\A|C:\\A\\B".
                    if (chkIncludeSubFolders.Checked && strRoot != strPath.TrimEnd('\\', '/')
                        && (strPath.StartsWith(strRoot + "\\", StringComparison.OrdinalIgnoreCase) || strPath.StartsWith(strRoot + "/", StringComparison.OrdinalIgnoreCase)))
                    {
                        isCovered = true;
                    }
                }
                if (!isCovered && !arrKeep.Contains(strPath))
                {
                    arrKeep.Add(strPath);
                }
            }
            return GetPathFromArrayList(arrKeep);
        }

        /// <summary>
        /// With IsSearch, appends "id," of every ticked label under treeNode to labelid_Search;
        /// otherwise sets every label under it to nodeChecked.
        /// </summary>
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked, bool IsSearch)
        {
            // Visits only the nodes below treeNode, never treeNode itself. With labels 3 and 8
            // ticked, search mode appends "3,8," to whatever labelid_Search already holds.
            foreach (TreeNode node in treeNode.Nodes)
            {
                if (IsSearch)
                {
                    if (node.Checked == nodeChecked && node.Name.Trim() != "0")
                    {
                        labelid_Search = labelid_Search + node.Name.Trim() + ",";
                    }
                }
                else
                {
                    // Ticks set this way reach AfterCheck handlers with TreeViewAction.Unknown.
                    node.Checked = nodeChecked;
                }
                if (node.Nodes.Count > 0)
                {
                    CheckAllChildNodes(node, nodeChecked, IsSearch);
                }
            }
        }

        /// <summary>Ticks the labels of arlistlabel (Back/Forward), and only those.</summary>
        private void selectRecursively(TreeNode treeNode)
        {
            // Compares node names as strings, so arlistlabel has to hold the ids as strings. An
            // int in it would never match. A null list unticks everything.
            treeNode.Checked = arlistlabel != null && arlistlabel.Contains(treeNode.Name.Trim());
            foreach (TreeNode node in treeNode.Nodes)
            {
                selectRecursively(node);
            }
        }

        /// <summary>The root "Labels" is no label and can't be ticked.</summary>
        private void treeViewSeachLabels_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Unticking raises AfterCheck again with Checked false, which fails this test, so the
            // handler does not loop.
            if (e.Node.Name.Trim() == "0" && e.Node.Checked)
            {
                e.Node.Checked = false;
            }
        }

        private void treeViewSeachLabels_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
        }

        private void lnkSearchBylabels_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The AND/OR choice is shown and hidden together with the label tree it applies to.
            bool isVisible = !this.treeViewSeachLabels.Visible;
            this.treeViewSeachLabels.Visible = isVisible;
            this.radioAnd.Visible = isVisible;
            this.radioOR.Visible = isVisible;
        }

        private void lnkSearchDate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.grpboxDate.Visible = !this.grpboxDate.Visible;
        }

        private void lnkSearchSize_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.groupboxSize.Visible = !this.groupboxSize.Visible;
        }

        private void lnkOtherFilters_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.pnlOtherFiltersDetails.Visible = !this.pnlOtherFiltersDetails.Visible;
            // The link text marks the panel's state: "-" when open, "+" when closed.
            this.lnkOtherFilters.Text = this.pnlOtherFiltersDetails.Visible ? "- Other filters" : "+ Other filters";
        }

        private void radiospecifydate_CheckedChanged(object sender, EventArgs e)
        {
            // The date pickers and the date-type box are usable only while the specify-date option
            // is chosen.
            this.DTPFrom.Enabled = radiospecifydate.Checked;
            this.DTPTO.Enabled = radiospecifydate.Checked;
            this.cmbDateType.Enabled = radiospecifydate.Checked;
        }

        private void radiospecifykb_CheckedChanged(object sender, EventArgs e)
        {
            // The size box and the unit box are usable only while the specify-size option is
            // chosen.
            this.txtFileSize.Enabled = radiospecifykb.Checked;
            this.cmbSizeType.Enabled = radiospecifykb.Checked;
        }

        /// <summary>Only digits and one decimal separator can be typed as a size.</summary>
        private void txtFileSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses the current culture's decimal separator, so "12.5" and "12,5" are each accepted
            // only where that is the separator. A separator longer than one character can never
            // match a single key.
            string strSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Control characters pass, which lets Backspace and the paste shortcut through.
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
            {
                return;
            }
            // A separator is accepted only while the text has none, so "1.2.3" cannot be typed.
            if (e.KeyChar.ToString() == strSeparator && !txtFileSize.Text.Contains(strSeparator))
            {
                return;
            }
            e.Handled = true;
        }

        /// <summary>Pasted text that is no size is taken out again.</summary>
        private void txtFileSize_TextChanged(object sender, EventArgs e)
        {
            decimal d;
            // Text that does not parse, such as pasted "abc", is cleared. Setting "" raises this
            // handler again, where the empty-text check ends it. "1,000" parses in a culture that
            // uses ',' for thousands and stays.
            if (txtFileSize.Text.Trim() != "" && !decimal.TryParse(txtFileSize.Text.Trim(), out d))
            {
                txtFileSize.Text = "";
            }
        }

        /// <summary>A folder list has no file type, content, date or size filter.</summary>
        private void rdoFolders_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both radios on a switch, so each acts only for the one that
            // became checked.
            if (rdoFolders.Checked)
            {
                ActivateDeactivateCtrls(false);
            }
        }

        private void rdoFiles_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoFiles.Checked)
            {
                ActivateDeactivateCtrls(true);
                // After the file controls are re-enabled, the other-types box follows its own
                // check box.
                this.txtOthers.Enabled = this.chkOthers.Checked;
            }
        }

        /// <summary>Shows the Outlook mail folders to tick while Outlook is searched.</summary>
        private void chkOutlook_CheckedChanged(object sender, EventArgs e)
        {
            // FillOutlookFolders runs on every tick, not just the first.
            if (chkOutlook.Checked)
            {
                FillOutlookFolders();
            }
            trviewMailFolder.Visible = chkOutlook.Checked;
        }

        /// <summary>A ticked mail folder ticks its sub folders.</summary>
        private void trviewMailFolder_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only the user's ticks cascade to sub folders. The ticks that CheckAllChildNodes
            // makes arrive as Unknown, which stops a second pass.
            if (e.Action != TreeViewAction.Unknown)
            {
                CheckAllChildNodes(e.Node, e.Node.Checked, false);
            }
        }

        /// <summary>Puts every search criterion back to how the window opened.</summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty path list unticks every folder and empties arrPathlist.
                FolderView_Select("", this.bkp_FolderView);
                // Choosing rdoFiles re-enables the file filters through its CheckedChanged
                // handler.
                rdoFiles.Checked = true;
                chkIncludeSubFolders.Checked = true;
                foreach (CheckBox chk in new CheckBox[] { chkAll, chkImage, chkVideo, chkAudio, chkDocuments, chkPresentation, chkSpreadsheet, chkWebpage, chkOthers, chkSearchFileName, chkSearchInContent, chkSearchInComments, chkOutlook, chkBookmarkSearch })
                {
                    chk.Checked = false;
                }
                txtOthers.Text = "";
                txtKeyword.Text = "";
                radioKeyOr.Checked = true;
                radioAnyDate.Checked = true;
                // SelectedIndex -1 leaves the combo box with no choice.
                cmbDateType.SelectedIndex = -1;
                radioAnySize.Checked = true;
                cmbSizeType.SelectedIndex = -1;
                txtFileSize.Text = "";
                radioOR.Checked = true;
                // The roots and all their loaded children are unticked. Assigning a value that is
                // already set raises no new AfterCheck.
                foreach (TreeNode tn in treeViewSeachLabels.Nodes)
                {
                    tn.Checked = false;
                    CheckAllChildNodes(tn, false, false);
                }
                foreach (TreeNode tn in trviewMailFolder.Nodes)
                {
                    tn.Checked = false;
                    CheckAllChildNodes(tn, false, false);
                }
                labelid_Search = "";
                MailFoldersValue = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Filters the label, comment and bookmark rows of the search (ds_Comment_Label) by the
        /// other criteria and lists those that pass. Document_Search has already applied the label
        /// rule (AND/OR) in its query and returns no per-label rows, so it is not applied again.
        /// </summary>
        private void FilterBY_Other_Than_Database(DataSet ds, string strKeyword, bool KeywordOR, bool IsSearchInContent, bool boolSearchinFileName, int intFileSizeType, decimal intFileSize, int intFileDtType, DateTime DTFileDtFrom, DateTime DTFileDtTo, bool IsSearchInOutlook, string mailFolder)
        {
            // ds is stored in ds_Comment_Label, where SearchInComment_LabelDetails reads it.
            ds_Comment_Label = ds;
            // strKeyword goes into three argument positions. The comment check box becomes 1 or 0,
            // and the bookmark check box is read here and not passed in by the caller.
            SearchInComment_LabelDetails(strKeyword, intFileSizeType, intFileSize, intFileDtType, DTFileDtFrom, DTFileDtTo, "", IsSearchInContent, strKeyword, boolSearchinFileName, IsSearchInOutlook, strKeyword,
                true, chkSearchInComments.Checked ? 1 : 0, IsSearchInOutlook, KeywordOR, mailFolder, chkBookmarkSearch.Checked);
        }

        /// <summary>The date filter of a mail folder: Sent Items and Drafts go by CreationTime.</summary>
        private string MailbyDateFilter(int DtFiletype, DateTime DtFrom, DateTime DtTo, string strFolderName)
        {
            // The three-argument overload builds the filter. For a folder named "Sent Items" or
            // "Drafts", in any case and with surrounding spaces trimmed, each "[ReceivedTime]" in
            // it becomes "[CreationTime]".
            string result = MailbyDateFilter(DtFiletype, DtFrom, DtTo);
            if (strFolderName.Trim().ToLower() == "sent items" || strFolderName.Trim().ToLower() == "drafts")
            {
                result = result.Replace("[ReceivedTime]", "[CreationTime]");
            }
            return result;
        }

        /// <summary>Starts the table of paths found missing while listing: Path, Type ("File"/"Folder").</summary>
        private void CreateColumn_tblPath()
        {
            // Each call makes a new table, which drops the missing paths of the previous listing.
            dtPath = new DataTable("tblPath");
            dtPath.Columns.Add("Path", typeof(string));
            dtPath.Columns.Add("Type", typeof(string));
        }

        private void AddRow_in_tblPath(string strPath, string strType)
        {
            // The lock serializes writers on the table object, because DataTable is not safe for
            // concurrent writes.
            lock (dtPath)
            {
                dtPath.Rows.Add(strPath.Trim(), strType);
            }
        }

        #endregion

        #region Result list

        public void DisposeArrayList()
        {
            try
            {
                // Disposes the current icon set before the list is cleared. SetArrayList has to
                // follow to give the list view new image lists.
                if (objicons != null)
                {
                    objicons.Dispose();
                }
                this.Clear_listView(new object[] { "" });
                System.GC.SuppressFinalize(arrlist);
                // A full collection and a 100 ms pause follow the clear on the calling thread
                // before the next run starts.
                System.GC.Collect();
                System.Threading.Thread.Sleep(100);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void SetArrayList()
        {
            // Icons are rebuilt on each search because DisposeArrayList disposed the previous set.
            objicons = new System.Windows.Forms.cls_System_icons();
            // Both view sizes take their image lists from the new set, replacing those of the
            // disposed one.
            listView_files.SmallImageList = objicons.SmallIconsImageList;
            listView_files.LargeImageList = objicons.LargeIconsImageList;
            // A new ArrayList, not Clear, so any holder of the old reference, such as an open
            // Move_File window, keeps the old rows.
            arrlist = new ArrayList();
            // The displayed count follows the now-empty list.
            DisplayFileCount_Invoke();
        }

        /// <summary>The buttons that act on selected items.</summary>
        private void buttonEnableOnSelection()
        {
            Set_Enabled(true, btnAttachLable, btnComment, btnSend, btnZipandEmail, btnCompareFiles, btnBookmark);
        }

        private void buttonDesableOnSelection()
        {
            Set_Enabled(false, btnAttachLable, btnComment, btnSend, btnZipandEmail, btnCompareFiles, btnBookmark);
        }

        /// <summary>The buttons that start a listing are off while one runs.</summary>
        private void buttonDesableOnClick()
        {
            Set_Enabled(false, cmdListFilesInFolder, btnBookmarks, buttonlatestlabel, btncurrentlyopendoc, btnDocument_summaries_Latest, btnDuplicateFiles, btnExport);
        }

        private void buttonEnableOnFinish()
        {
            // Duplicate and Export are not re-enabled here; they wait for buttonEnableOnGetList.
            Set_Enabled(true, cmdListFilesInFolder, btnBookmarks, buttonlatestlabel, btncurrentlyopendoc, btnDocument_summaries_Latest);
        }

        /// <summary>The buttons that need a list.</summary>
        private void buttonEnableOnGetList()
        {
            Set_Enabled(true, btnDuplicateFiles, btnExport);
        }

        private void buttonDesableOnGetList()
        {
            Set_Enabled(false, btnDuplicateFiles, btnExport);
        }

        /// <summary>
        /// Sets every given control to the same state. With no controls passed, nothing happens.
        /// </summary>
        private static void Set_Enabled(bool enabled, params Control[] controls)
        {
            foreach (Control c in controls)
            {
                c.Enabled = enabled;
            }
        }

        /// <summary>The selected files and folders, for a drag (null when none).</summary>
        private string[] GetSelection()
        {
            // null, rather than an empty array, signals that nothing is selected and there is
            // nothing to drag.
            ArrayList arrPaths = GetSelected_Files_path();
            if (arrPaths.Count == 0)
            {
                return null;
            }
            // The cast to string[] throws InvalidCastException if any entry is not a string.
            return (string[])arrPaths.ToArray(typeof(string));
        }

        /// <summary>
        /// Source files are cleared in finally so a failed delete does not carry this path into the
        /// next operation on the shared component. Returns the shell error code, where 0 means
        /// success.
        /// </summary>
        private int MoveToResycleBIN(String path)
        {
            try
            {
                // One path per call. ErrorCode is read before finally clears the sources.
                this.shellFileOperation1.SourceFiles.Add(path);
                this.shellFileOperation1.Delete();
                return this.shellFileOperation1.ErrorCode;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.shellFileOperation1.SourceFiles.Clear();
            }
        }

        /// <summary>
        /// The selection uses the mixed path encoding, so Move_File has to handle files, folders
        /// and e-mails. It also gets arrlist and the list view so it can update the results
        /// itself.
        /// </summary>
        private void MoveWithShell()
        {
            FolderBrowserDialog objFolderBrowserDialog = new FolderBrowserDialog();
            System.Collections.ArrayList arrSource = new System.Collections.ArrayList();
            try
            {
                // The selection includes e-mails as well as files and folders.
                arrSource = this.GetSelected_Files_path_withEmail();
                if (arrSource.Count > 0)
                {
                    // A cancelled dialog moves nothing and shows no message.
                    if (objFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                    {
                        Move_File objMove_File = new Move_File();
                        objMove_File.arrSource = arrSource;
                        objMove_File.strDestinationPath = objFolderBrowserDialog.SelectedPath;
                        objMove_File.tistView_files = this.listView_files;
                        // Move_File receives the same arrlist object and list view, not copies. If
                        // SetArrayList later replaces arrlist, Move_File keeps working on the list
                        // it was given.
                        objMove_File.arrlist = this.arrlist;
                        objMove_File.lblfileName = this.lblFileName;
                        // Shown without blocking, so this method returns while the move window is
                        // still open.
                        objMove_File.Show();
                    }
                }
                else
                {
                    // With nothing selected, no folder dialog appears.
                    System.Windows.Forms.MessageBox.Show("Please select the files.");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                arrSource = null;
                objFolderBrowserDialog = null;
            }
        }

        /// <summary>
        /// The pane previews only when exactly one row is selected and the pane is open. Any other
        /// selection count empties the preview.
        /// </summary>
        private void PreviewPaneLoad()
        {
            // While the pane is collapsed nothing changes, and the previous path stays set.
            if (!this.splitContainer_Result_Preview.Panel2Collapsed)
            {
                if (listView_files.SelectedIndices.Count == 1)
                {
                    // SelectedIndices index straight into arrlist, and SubItems[1] is the path
                    // column. Selecting row 4 previews the path of arrlist[4].
                    string fullpath = ((System.Windows.Forms.ListViewItem)arrlist[this.listView_files.SelectedIndices[0]]).SubItems[1].Text.ToString();
                    shellFilePreview1.Path = fullpath;
                }
                else if (listView_files.SelectedIndices.Count == 0)
                {
                    // No selection and a multiple selection both clear the preview.
                    shellFilePreview1.Path = "";
                }
                else
                {
                    shellFilePreview1.Path = "";
                }
            }
        }

        private void PreviewPaneUnload()
        {
            // An empty path clears the preview. FormClosing calls this so nothing is shown when
            // the window goes.
            shellFilePreview1.Path = "";
        }

        #endregion
    }
}
