/*
 * Holds the controls and state of the quick-search form, whose InitializeComponent in the other
 * part of this class creates them, lays them out and wires their events. The root split puts a
 * fixed-width column of five top-docked buttons above the label tree on the left. On the right it
 * puts a toolbar over the result list, its action strip, a preview and a details pane. Separate
 * BackgroundWorkers for labels, bookmarks, duplicates, child counts, latest labels, recent
 * documents and summaries get their DoWork and RunWorkerCompleted handlers there. The flag and
 * path fields below carry state between those handlers.
 */
using Jam.Shell;
using LogicNP.ShellObjects;
using Newtonsoft.Json;
using MelriNix;
using Taldalin.Controls;
using Taldalin.Properties;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Files;
using System.ComponentModel;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Net.Http;
using System.Threading;
using System.Windows.Forms;
using Button = System.Windows.Forms.Button;
using TextBox = System.Windows.Forms.TextBox;

namespace Taldalin
{
    public partial class Label_Quick_Search : Form
    {
        /// <summary>
        /// Container passed to the context menus, image lists, timer, tooltip and shell components
        /// that InitializeComponent creates, so they share one owner.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Fills pnlViewOption and takes its icons from imageList_Tree and its menu from
        /// contextMenuStrip_Tree; it accepts drops, with handlers for drag, label edit, expand,
        /// select and click.
        /// </summary>
        private TreeView tv_labels;

        /// <summary>
        /// Set to 16x16 pixels at 8-bit depth; InitializeComponent adds no images to it.
        /// </summary>
        private ImageList imageList_icon;

        /// <summary>
        /// Added first to the left panel, so Fill docking gives it only the space the five
        /// Top-docked 26-pixel buttons leave: 5 × 26 = 130, hence its y of 130 and height of 488 −
        /// 130 = 358.
        /// </summary>
        private Panel pnlViewOption;

        private FlowLayoutPanel flowLayoutPanel_Documents;

        private PictureBox pictureBox_DocIcon;

        private Label lbl_DocName;

        private ImageList imageList_Tree;

        /// <summary>
        /// Header button for the label tree, lowest of the five at y 104, showing btn_down.gif from
        /// imageList_Tree.
        /// </summary>
        private Button btnViewOption;

        /// <summary>
        /// Accepts drops, with DragEnter and DragDrop handlers of its own besides Click.
        /// </summary>
        private Button btnBookmarks;

        /// <summary>
        /// Auto-sizes with GrowAndShrink and has no children, so it starts at zero height.
        /// </summary>
        private Panel pnlSearchOption;

        private PictureBox picturebx_Label;

        private PictureBox picturebox_Bookmark;

        private Label lblCap_SelectedItems;

        private Label lblSelectedItems;

        private FolderBrowserDialog folderBrowserDialog1;

        /// <summary>
        /// Top-docked 57-pixel strip in the details pane holding the Show details, AI Summary and
        /// Listen buttons, the bookmark picture and the selected-items caption.
        /// </summary>
        private Panel pnlDetailsOption;

        private PictureBox pic_Bookmarks;

        private Label label4;

        private Label label6;

        private Button btn_Search_by_Label;

        private Label label1;

        private Button handle_right_panel;

        /// <summary>
        /// First of six label entry boxes; only this one suggests from the recently-used list, and
        /// each box has its own KeyUp handler.
        /// </summary>
        private TextBox txtLabel1;

        private RichTextBox textBox_item_properties;

        private PictureBox pictureBox2;

        private PictureBox picture_refresh;

        private PictureBox pictureBox1;

        private Button reverse;

        private Button refresh;

        /// <summary>
        /// Supports progress reports and cancellation, yet, like every worker here except
        /// backgroundWorker_WinOpenDocument, it has only DoWork and RunWorkerCompleted handlers.
        /// </summary>
        private BackgroundWorker backgroundWorker_labels;

        private GroupBox groupBox1;

        /// <summary>
        /// Shares groupBox1 with the OR button, so the two are exclusive; AND is the one checked at
        /// start.
        /// </summary>
        private RadioButton rdoLabelSearchCondition_AND;

        private RadioButton rdoLabelSearchCondition_OR;

        private Button btnSearchByLabel;

        /// <summary>
        /// Hidden 31x36 box over the tree at (84, 86) holding a single picture.
        /// </summary>
        private GroupBox groupBox_NodeCount;

        /// <summary>
        /// Rightmost entry box; from txtLabel2 at x 193 the boxes step about 121 pixels to 679,
        /// with tab order 0 to 5 left to right.
        /// </summary>
        private TextBox txtLabel6;

        private TextBox txtLabel5;

        private TextBox txtLabel4;

        private TextBox txtLabel3;

        private TextBox txtLabel2;

        private BackgroundWorker backgroundWorker_bookmarks;

        /// <summary>
        /// Starts disabled, like the other action buttons in the strip under the result list.
        /// </summary>
        private Button btnExport;

        private Label lblFileName;

        private Button btnAttachLable;

        /// <summary>
        /// SynchronizingObject is the form, so the component raises its Exited event on the UI
        /// thread.
        /// </summary>
        private Process process1;

        private GroupBox groupBox2;

        private Button btnDuplicateFiles;

        /// <summary>
        /// Neither duplicate-scope button is checked at start.
        /// </summary>
        private RadioButton rdoSelectedDuplicates;

        private RadioButton rdoAllDuplicates;

        private Label lblTotalDuplicateFiles_caption;

        /// <summary>
        /// Supports cancellation but not progress reports.
        /// </summary>
        private BackgroundWorker backgroundWorker_duplicate;

        private Label lblTotalDuplicationfiles;

        /// <summary>
        /// Starts both hidden and disabled.
        /// </summary>
        private Button btnBookmark;

        private Label label2;

        private ToolStripMenuItem cutToolStripMenuItem;

        /// <summary>
        /// Shared by listView_files, the preview, both pane headers and pnlDetailsOption; of its
        /// twenty items only ZIP / unzip starts hidden.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;

        private ToolStripMenuItem openToolStripMenuItem;

        private ToolStripMenuItem tsmOpenWith;

        private ToolStripMenuItem tsmOpenfolder;

        private ToolStripMenuItem renameToolStripMenuItem;

        private ToolStripMenuItem toolStrip_CopyTo;

        private ToolStripMenuItem toolStrip_MoveTo;

        private ToolStripMenuItem deleteToolStripMenuItem;

        private ToolStripMenuItem bookmarksToolStripMenuItem;

        private ToolStripMenuItem toolStrip_read_Write_Comments;

        private ToolStripMenuItem addLabelToolStripMenuItem;

        private ToolStripMenuItem compareFilesToolStripMenuItem;

        private ToolStripMenuItem zIPUnzipToolStripMenuItem;

        private ToolStripMenuItem copyToolStripMenuItem;

        private System.Windows.Forms.Timer timer1;

        private Label lblCap_Found;

        private Label lblTotalFound;

        private Label lblRunningFolder;

        private ImageList imageListDrag;

        /// <summary>
        /// Hidden 60x78 box at (11, 93) over the result list holding a picture and a Cancel button.
        /// </summary>
        private GroupBox grpB_Status;

        private Button btnStatusCancel;

        private Button btnComment;

        private Button btnZipandEmail;

        private Button btnSend;

        /// <summary>
        /// All four delays are zero.
        /// </summary>
        private ToolTip toolTip1;

        /// <summary>
        /// Its flags combine Silent, NoConfirmation and AllowUndo.
        /// </summary>
        private LogicNP.ShellObjects.ShellFileOperation shellFileOperation1;

        private ToolStripMenuItem RemoveBookmarktoolStripMenuItem;

        private BackgroundWorker backgroundworker_ChildCount;

        private Button btncurrentlyopendoc;

        private BackgroundWorker backgroundWorker1;

        private Button buttonlatestlabel;

        private BackgroundWorker backgroundworker_latestlabel;

        private Label lblRecTotal;

        private GroupBox btnsmallButton;

        private ToolStripMenuItem sendToolStripMenuItem;

        private ToolStripMenuItem zipEmailToolStripMenuItem;

        private ToolStripMenuItem aISummaryToolStripMenuItem;

        private ToolStripMenuItem textToSpeechToolStripMenuItem;

        /// <summary>
        /// The only worker here with a ProgressChanged handler attached.
        /// </summary>
        private BackgroundWorker backgroundWorker_WinOpenDocument;

        /// <summary>
        /// Static, so one thread reference is shared by every instance of this form.
        /// </summary>
        internal static Thread th_files = null;

        /// <summary>
        /// Static like th_files, so one timer is shared across instances.
        /// </summary>
        public static System.Threading.Timer th_thread_duplicate = null;

        private ToolStripMenuItem flatViewToolStripMenuItem;

        private ToolStripMenuItem treeViewToolStripMenuItem;

        private ToolStripMenuItem detailsToolStripMenuItem1;

        private ToolStripMenuItem showTotalDocumentCountToolStripMenuItem;

        /// <summary>
        /// Tree menu with seven items: Show, List view, Tree view, Show attached count, Add new,
        /// Edit and Delete.
        /// </summary>
        private ContextMenuStrip contextMenuStrip_Tree;

        private ToolStripMenuItem edit_toolStripMenuItem;

        private ToolStripMenuItem delete_toolStripMenuItem;

        private ToolStripMenuItem Show_toolStripMenuItem;

        private int GtotalFilesAndFolder;

        private ToolStripMenuItem addNewToolStripMenuItem;

        private ToolStripMenuItem editToolStripMenuItem;

        private ToolStripMenuItem deleteToolStripMenuItem1;

        private BackgroundWorker backgroundWorker_Document_summaries;

        private Button btnDocument_summaries_Latest;

        private LogicNP.ShellObjects.ShellUtils shellUtils1;

        internal bool backPressed = false;

        private string Prev_Page = "";

        private bool M_bSearchActive = false;

        private string m_CutFilePath = "";

        /// <summary>
        /// Starts at -1, outside the indexes 0 to 12 of the thirteen columns of listView_files.
        /// </summary>
        private int sortColumn = -1;

        private bool M_isMouseDown = false;

        private bool M_isMouseDown_ToolBox = false;

        private Point lastPoint;





        private bool bCurrentSpeechplaying = false;

        private bool bSpeechIsComplete = false;

        /// <summary>
        /// This and the next request flag start true, while the speech and click flags around them
        /// start false.
        /// </summary>
        private bool bAIRequestIsComplete = true;

        private bool bGrokAIRequestIsComplete = true;

        private bool bSpeechError = false;

        private bool bAISummaryBtnClick = false;

        private bool bListenBtnClick = false;

        private string WrittenTextFilePath = "";

        /// <summary>
        /// Starts as "listen", while WrittenTextFilePath starts empty.
        /// </summary>
        private string WrittenHtmlFilePath = "listen";

        private string Current_Path = "";

        private string Decendant_Path = "";

        private string Found_Path = "";

        private bool bRestore_treeStatus = false;

        private string Found_ID = "";

        private string Found_ParentPath = "";

        private bool bSortingCourseofReverse = false;

        /// <summary>
        /// Hidden by a width of 0 and no header text; size_Internal and the two Outlook columns are
        /// hidden by width 0 as well.
        /// </summary>
        private ColumnHeader EmailEntryID;

        private ColumnHeader size_Internal;

        /// <summary>
        /// Splits the results from the preview side at 527 of 820 pixels.
        /// </summary>
        private SplitContainer splitContainer_Result_Preview;

        /// <summary>
        /// Horizontal split with a fixed 300-pixel top panel for the preview and a 1-pixel splitter
        /// above the details pane.
        /// </summary>
        private SplitContainer splitContainer_Preview_File_Details;

        /// <summary>
        /// Starts with no path or item list; its LoadPreview event goes to
        /// shellFilePreview1_LoadPreview.
        /// </summary>
        private Jam.Shell.ShellFilePreview shellFilePreview1;

        private SplitContainer splitContainer1;

        /// <summary>
        /// Its top panel, fixed at 77 pixels, holds the label entry boxes and search options; the
        /// bottom holds listView_files and the status box.
        /// </summary>
        private SplitContainer splitContainer4;

        /// <summary>
        /// Custom list shown in Details view with in-place renaming, one-click activation and
        /// reorderable columns, using contextMenuStrip1.
        /// </summary>
        private Quatelix_listView listView_files;

        private ColumnHeader file_name;

        private ColumnHeader path;

        private ColumnHeader Created_Date;

        private ColumnHeader Last_Modified_Date;

        private ColumnHeader File_Type;

        private ColumnHeader Size;

        /// <summary>
        /// DisplayIndex reorders columns: color (index 8) shows at position 6, pushing
        /// No_of_sub_folders (index 6) to 7 and No_of_files (index 7) to 8.
        /// </summary>
        private ColumnHeader No_of_sub_folders;

        private ColumnHeader No_of_files;

        private ColumnHeader color;

        /// <summary>
        /// Top panel fixed at 76 pixels holds the item count and action buttons; the bottom holds
        /// splitContainer_Browser.
        /// </summary>
        private SplitContainer splitContainer3;

        private ColumnHeader OutlookFolderEntryID;

        /// <summary>
        /// Root container filling the form; its left panel is fixed, so resizing the form changes
        /// only the right side, starting from a 267-pixel split.
        /// </summary>
        private SplitContainer splitContainer2;

        private ColumnHeader OutlookFolderStoreID;

        public Label lblMessage;

        public ToolStripMenuItem compress_Encrypt_toolStripMenuItem;

        public ToolStripSeparator toolStripMenuItem_Sep1;

        public ToolStripSeparator toolStripMenuItem_Sep2;

        public ToolStripSeparator toolStripMenuItem_Sep3;

        public ToolStripSeparator toolStripMenuItem_Sep4;

        public ToolStripSeparator toolStripMenuItem_Sep5;

        public ToolStripSeparator toolStripMenuItem_Sep7;

        public ToolStripSeparator toolStripMenuItem_Sep9;

        public ToolStripMenuItem compress_Encrypt_DocSvrtoolStripMenuItem;

        /// <summary>
        /// Sits above splitContainer_Result_Preview, whose y of 35 equals this strip's height; its
        /// grip is hidden.
        /// </summary>
        private ToolStrip toolStrip1;

        private ToolStripButton tsb_LeftExpendCollaps;

        private ToolStripSeparator toolStripSeparator4;

        /// <summary>
        /// Drop-down offering Details, List and Icon items.
        /// </summary>
        private ToolStripSplitButton toolStripSplitButton1;

        private ToolStripMenuItem detailsToolStripMenuItem;

        private ToolStripMenuItem listToolStripMenuItem;

        private ToolStripMenuItem iconToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator2;

        private ToolStripButton toolStripAddExplorer;

        private ToolStripSeparator toolStripSeparator3;

        /// <summary>
        /// Starts disabled, while toolStripAddExplorer starts enabled.
        /// </summary>
        private ToolStripButton toolStripAddExplorer2;

        private ToolStripSeparator toolStripSeparator1;

        private ToolStripButton toolStripButton_PreviewPane;

        /// <summary>
        /// Starts as a single space.
        /// </summary>
        private ToolStripLabel toolStriplblTitle;

        private ToolStripSeparator toolStripSeparator5;
        private Button btnCompareFiles;
        /// <summary>
        /// Gets no child controls in InitializeComponent.
        /// </summary>
        private SplitContainer splitContainer_Browser;
        /// <summary>
        /// Read-only and anchored on all four sides, so it stretches with the details pane.
        /// </summary>
        private RichTextBox rtb_FileDetails;
        private Button btnListen;
        private Button btnAISummary;
        private Button BtnViewDetails;
        private Panel panel1;
        private ListView listView_shellFile;
        private ColumnHeader Document_Name_toc;
        private ColumnHeader Document_Type;
        private ColumnHeader Document_Path;
        private ColumnHeader Document_Location_Row_Number;
        private ContextMenuStrip contextMenuStrip_Document_summaries;
        private ToolStripMenuItem addLabelToolStripMenuItem1;
        private ToolStripMenuItem deleteToolStripMenuItem2;
        private ToolStripMenuItem bookmarksToolStripMenuItem1;
        private ToolStripMenuItem removeBookmarksToolStripMenuItem;
        private ToolStripMenuItem toolStrip_Add_ReadWriteComments;
        private ToolStripMenuItem detailsToolStripMenuItem2;
        private ContextMenuStrip contextMenuStrip_Label_Bookmarks_DragAndDrop;
        private ToolStripMenuItem openToolStripMenuItem1;
        private ToolStripMenuItem renameToolStripMenuItem1;
        private ToolStripMenuItem addLabelToolStripMenuItem2;
        private ToolStripMenuItem compress_Encrypt_toolStripMenuItem1;
        private ToolStripMenuItem removeBookmarkToolStripMenuItem;
        private ToolStripMenuItem toolStrip_read_Write_Comments1;
        private ContextMenuStrip contextMenuStrip_Document_summaries_cursor;
        private ToolStripMenuItem toolStrip_openFile;
        private ToolStripMenuItem listenToolStripMenuItem;
        private ToolStripMenuItem aISummaryToolStripMenuItem1;
        private ToolStripMenuItem opendocument_WithToolStripMenuItem;
        private ToolStripMenuItem opendocument_InBrowserToolStripMenuItem;
        private ToolStripMenuItem toolStrip_openDocument;
        private ToolStripMenuItem toolStrip_RenameSelected;
        private Panel panelComment_add;
        private Label label5;
        private RichTextBox rtbPath;
    }
}
