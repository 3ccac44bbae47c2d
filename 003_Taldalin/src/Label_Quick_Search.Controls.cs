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
        // Token: 0x04000BD8 RID: 3032
        private System.ComponentModel.IContainer components = null;

        // Token: 0x04000BD9 RID: 3033
        private TreeView tv_labels;

        // Token: 0x04000BDA RID: 3034
        private ImageList imageList_icon;

        // Token: 0x04000BDB RID: 3035
        private Panel pnlViewOption;

        // Token: 0x04000BDC RID: 3036
        private FlowLayoutPanel flowLayoutPanel_Documents;

        // Token: 0x04000BDD RID: 3037
        private PictureBox pictureBox_DocIcon;

        // Token: 0x04000BDE RID: 3038
        private Label lbl_DocName;

        // Token: 0x04000BDF RID: 3039
        private ImageList imageList_Tree;

        // Token: 0x04000BE0 RID: 3040
        private Button btnViewOption;

        // Token: 0x04000BE1 RID: 3041
        private Button btnBookmarks;

        // Token: 0x04000BE2 RID: 3042
        private Panel pnlSearchOption;

        // Token: 0x04000BE3 RID: 3043
        private PictureBox picturebx_Label;

        // Token: 0x04000BE4 RID: 3044
        private PictureBox picturebox_Bookmark;

        // Token: 0x04000BE5 RID: 3045
        private Label lblCap_SelectedItems;

        // Token: 0x04000BE6 RID: 3046
        private Label lblSelectedItems;

        // Token: 0x04000BE7 RID: 3047
        private FolderBrowserDialog folderBrowserDialog1;

        // Token: 0x04000BE8 RID: 3048
        private Panel pnlDetailsOption;

        // Token: 0x04000BE9 RID: 3049
        private PictureBox pic_Bookmarks;

        // Token: 0x04000BEA RID: 3050
        private Label label4;

        // Token: 0x04000BEB RID: 3051
        private Label label6;

        // Token: 0x04000BEC RID: 3052
        private Button btn_Search_by_Label;

        // Token: 0x04000BED RID: 3053
        private Label label1;

        // Token: 0x04000BEE RID: 3054
        private Button handle_right_panel;

        // Token: 0x04000BEF RID: 3055
        private TextBox txtLabel1;

        // Token: 0x04000BF0 RID: 3056
        private RichTextBox textBox_item_properties;

        // Token: 0x04000BF1 RID: 3057
        private PictureBox pictureBox2;

        // Token: 0x04000BF2 RID: 3058
        private PictureBox picture_refresh;

        // Token: 0x04000BF3 RID: 3059
        private PictureBox pictureBox1;

        // Token: 0x04000BF4 RID: 3060
        private Button reverse;

        // Token: 0x04000BF5 RID: 3061
        private Button refresh;

        // Token: 0x04000BF6 RID: 3062
        private BackgroundWorker backgroundWorker_labels;

        // Token: 0x04000BF7 RID: 3063
        private GroupBox groupBox1;

        // Token: 0x04000BF8 RID: 3064
        private RadioButton rdoLabelSearchCondition_AND;

        // Token: 0x04000BF9 RID: 3065
        private RadioButton rdoLabelSearchCondition_OR;

        // Token: 0x04000BFA RID: 3066
        private Button btnSearchByLabel;

        // Token: 0x04000BFB RID: 3067
        private GroupBox groupBox_NodeCount;

        // Token: 0x04000BFC RID: 3068
        private TextBox txtLabel6;

        // Token: 0x04000BFD RID: 3069
        private TextBox txtLabel5;

        // Token: 0x04000BFE RID: 3070
        private TextBox txtLabel4;

        // Token: 0x04000BFF RID: 3071
        private TextBox txtLabel3;

        // Token: 0x04000C00 RID: 3072
        private TextBox txtLabel2;

        // Token: 0x04000C01 RID: 3073
        private BackgroundWorker backgroundWorker_bookmarks;

        // Token: 0x04000C02 RID: 3074
        private Button btnExport;

        // Token: 0x04000C03 RID: 3075
        private Label lblFileName;

        // Token: 0x04000C04 RID: 3076
        private Button btnAttachLable;

        // Token: 0x04000C05 RID: 3077
        private Process process1;

        // Token: 0x04000C06 RID: 3078
        private GroupBox groupBox2;

        // Token: 0x04000C07 RID: 3079
        private Button btnDuplicateFiles;

        // Token: 0x04000C08 RID: 3080
        private RadioButton rdoSelectedDuplicates;

        // Token: 0x04000C09 RID: 3081
        private RadioButton rdoAllDuplicates;

        // Token: 0x04000C0A RID: 3082
        private Label lblTotalDuplicateFiles_caption;

        // Token: 0x04000C0B RID: 3083
        private BackgroundWorker backgroundWorker_duplicate;

        // Token: 0x04000C0C RID: 3084
        private Label lblTotalDuplicationfiles;

        // Token: 0x04000C0D RID: 3085
        private Button btnBookmark;

        // Token: 0x04000C0E RID: 3086
        private Label label2;

        /// <summary>
        /// One of twenty items in contextMenuStrip1, the menu shared by listView_files,
        /// shellFilePreview1, the Preview and Details captions and pnlDetailsOption, so its Click
        /// handler can be reached from any of those surfaces and cannot assume the list view has
        /// focus.
        /// </summary>
        private ToolStripMenuItem cutToolStripMenuItem;

        // Token: 0x04000C10 RID: 3088
        private ContextMenuStrip contextMenuStrip1;

        // Token: 0x04000C11 RID: 3089
        private ToolStripMenuItem openToolStripMenuItem;

        // Token: 0x04000C12 RID: 3090
        private ToolStripMenuItem tsmOpenWith;

        // Token: 0x04000C13 RID: 3091
        private ToolStripMenuItem tsmOpenfolder;

        // Token: 0x04000C14 RID: 3092
        private ToolStripMenuItem renameToolStripMenuItem;

        // Token: 0x04000C15 RID: 3093
        private ToolStripMenuItem toolStrip_CopyTo;

        // Token: 0x04000C16 RID: 3094
        private ToolStripMenuItem toolStrip_MoveTo;

        // Token: 0x04000C17 RID: 3095
        private ToolStripMenuItem deleteToolStripMenuItem;

        // Token: 0x04000C18 RID: 3096
        private ToolStripMenuItem bookmarksToolStripMenuItem;

        // Token: 0x04000C19 RID: 3097
        private ToolStripMenuItem toolStrip_read_Write_Comments;

        // Token: 0x04000C1A RID: 3098
        private ToolStripMenuItem addLabelToolStripMenuItem;

        // Token: 0x04000C1B RID: 3099
        private ToolStripMenuItem compareFilesToolStripMenuItem;

        // Token: 0x04000C1C RID: 3100
        private ToolStripMenuItem zIPUnzipToolStripMenuItem;

        // Token: 0x04000C1D RID: 3101
        private ToolStripMenuItem copyToolStripMenuItem;

        // Token: 0x04000C1E RID: 3102
        private System.Windows.Forms.Timer timer1;

        // Token: 0x04000C1F RID: 3103
        private Label lblCap_Found;

        // Token: 0x04000C20 RID: 3104
        private Label lblTotalFound;

        // Token: 0x04000C21 RID: 3105
        private Label lblRunningFolder;

        // Token: 0x04000C22 RID: 3106
        private ImageList imageListDrag;

        // Token: 0x04000C23 RID: 3107
        private GroupBox grpB_Status;

        // Token: 0x04000C24 RID: 3108
        private Button btnStatusCancel;

        // Token: 0x04000C25 RID: 3109
        private Button btnComment;

        // Token: 0x04000C26 RID: 3110
        private Button btnZipandEmail;

        // Token: 0x04000C27 RID: 3111
        private Button btnSend;

        // Token: 0x04000C28 RID: 3112
        private ToolTip toolTip1;

        // Token: 0x04000C29 RID: 3113
        private LogicNP.ShellObjects.ShellFileOperation shellFileOperation1;

        // Token: 0x04000C2A RID: 3114
        private ToolStripMenuItem RemoveBookmarktoolStripMenuItem;

        // Token: 0x04000C2B RID: 3115
        private BackgroundWorker backgroundworker_ChildCount;

        // Token: 0x04000C2E RID: 3118
        private Button btncurrentlyopendoc;

        // Token: 0x04000C2F RID: 3119
        private BackgroundWorker backgroundWorker1;

        // Token: 0x04000C30 RID: 3120
        private Button buttonlatestlabel;

        // Token: 0x04000C31 RID: 3121
        private BackgroundWorker backgroundworker_latestlabel;

        // Token: 0x04000C32 RID: 3122
        private Label lblRecTotal;

        // Token: 0x04000C33 RID: 3123
        private GroupBox btnsmallButton;

        // Token: 0x04000C34 RID: 3124
        private ToolStripMenuItem sendToolStripMenuItem;

        // Token: 0x04000C35 RID: 3125
        private ToolStripMenuItem zipEmailToolStripMenuItem;

        // Token: 0x04000C38 RID: 3128
        private ToolStripMenuItem aISummaryToolStripMenuItem;

        // Token: 0x04000C39 RID: 3129
        private ToolStripMenuItem textToSpeechToolStripMenuItem;

        // Token: 0x04000C3D RID: 3133
        private BackgroundWorker backgroundWorker_WinOpenDocument;

        // Token: 0x04000C3F RID: 3135
        internal static Thread th_files = null;

        // Token: 0x04000C40 RID: 3136
        public static System.Threading.Timer th_thread_duplicate = null;

        // Token: 0x04000C46 RID: 3142
        private ToolStripMenuItem flatViewToolStripMenuItem;

        // Token: 0x04000C47 RID: 3143
        private ToolStripMenuItem treeViewToolStripMenuItem;

        // Token: 0x04000C49 RID: 3145
        private ToolStripMenuItem detailsToolStripMenuItem1;

        // Token: 0x04000C4A RID: 3146
        private ToolStripMenuItem showTotalDocumentCountToolStripMenuItem;

        // Token: 0x04000C4B RID: 3147
        private ContextMenuStrip contextMenuStrip_Tree;

        // Token: 0x04000C4C RID: 3148
        private ToolStripMenuItem edit_toolStripMenuItem;

        // Token: 0x04000C4D RID: 3149
        private ToolStripMenuItem delete_toolStripMenuItem;

        // Token: 0x04000C4E RID: 3150
        private ToolStripMenuItem Show_toolStripMenuItem;

        // Token: 0x04000C4F RID: 3151
        private int GtotalFilesAndFolder;

        // Token: 0x04000C51 RID: 3153
        private ToolStripMenuItem addNewToolStripMenuItem;

        // Token: 0x04000C52 RID: 3154
        private ToolStripMenuItem editToolStripMenuItem;

        // Token: 0x04000C53 RID: 3155
        private ToolStripMenuItem deleteToolStripMenuItem1;

        // Token: 0x04000C56 RID: 3158
        private BackgroundWorker backgroundWorker_Document_summaries;

        // Token: 0x04000C5F RID: 3167
        private Button btnDocument_summaries_Latest;

        // Token: 0x04000C61 RID: 3169
        private LogicNP.ShellObjects.ShellUtils shellUtils1;

        // Token: 0x04000C62 RID: 3170
        internal bool backPressed = false;

        // Token: 0x04000C65 RID: 3173
        private string Prev_Page = "";

        // Token: 0x04000C67 RID: 3175
        private bool M_bSearchActive = false;

        // Token: 0x04000C68 RID: 3176
        private string m_CutFilePath = "";

        // Token: 0x04000C69 RID: 3177
        private int sortColumn = -1;

        // Token: 0x04000C6A RID: 3178
        private bool M_isMouseDown = false;

        // Token: 0x04000C6B RID: 3179
        private bool M_isMouseDown_ToolBox = false;

        // Token: 0x04000C6C RID: 3180
        private Point lastPoint;

        // Token: 0x04000C6D RID: 3181

        // Token: 0x04000C71 RID: 3185

        // Token: 0x04000C72 RID: 3186

        // Token: 0x04000C73 RID: 3187

        // Token: 0x04000C75 RID: 3189
        private bool bCurrentSpeechplaying = false;

        // Token: 0x04000C76 RID: 3190
        private bool bSpeechIsComplete = false;

        // Token: 0x04000C89 RID: 3209
        private bool bAIRequestIsComplete = true;

        // Token: 0x04000C8A RID: 3210
        private bool bGrokAIRequestIsComplete = true;

        // Token: 0x04000C8B RID: 3211
        private bool bSpeechError = false;

        // Token: 0x04000C8C RID: 3212
        private bool bAISummaryBtnClick = false;

        // Token: 0x04000C8D RID: 3213
        private bool bListenBtnClick = false;

        // Token: 0x04000C8E RID: 3214
        private string WrittenTextFilePath = "";

        // Token: 0x04000C8F RID: 3215
        private string WrittenHtmlFilePath = "listen";

        // Token: 0x04000C90 RID: 3216
        private string Current_Path = "";

        // Token: 0x04000C91 RID: 3217
        private string Decendant_Path = "";

        // Token: 0x04000C92 RID: 3218
        private string Found_Path = "";

        // Token: 0x04000C93 RID: 3219
        private bool bRestore_treeStatus = false;

        // Token: 0x04000C94 RID: 3220
        private string Found_ID = "";

        // Token: 0x04000C95 RID: 3221
        private string Found_ParentPath = "";

        // Token: 0x04000C96 RID: 3222
        private bool bSortingCourseofReverse = false;

        // Token: 0x04000C9F RID: 3231
        private ColumnHeader EmailEntryID;

        // Token: 0x04000CA0 RID: 3232
        private ColumnHeader size_Internal;

        // Token: 0x04000CA2 RID: 3234
        private SplitContainer splitContainer_Result_Preview;

        // Token: 0x04000CA4 RID: 3236
        private SplitContainer splitContainer_Preview_File_Details;

        // Token: 0x04000CA5 RID: 3237
        private Jam.Shell.ShellFilePreview shellFilePreview1;

        // Token: 0x04000CA7 RID: 3239
        private SplitContainer splitContainer1;

        // Token: 0x04000CA8 RID: 3240
        private SplitContainer splitContainer4;

        // Token: 0x04000CA9 RID: 3241
        private Quatelix_listView listView_files;

        // Token: 0x04000CAA RID: 3242
        private ColumnHeader file_name;

        // Token: 0x04000CAB RID: 3243
        private ColumnHeader path;

        // Token: 0x04000CAC RID: 3244
        private ColumnHeader Created_Date;

        // Token: 0x04000CAD RID: 3245
        private ColumnHeader Last_Modified_Date;

        // Token: 0x04000CAE RID: 3246
        private ColumnHeader File_Type;

        // Token: 0x04000CAF RID: 3247
        private ColumnHeader Size;

        // Token: 0x04000CB0 RID: 3248
        private ColumnHeader No_of_sub_folders;

        // Token: 0x04000CB1 RID: 3249
        private ColumnHeader No_of_files;

        // Token: 0x04000CB2 RID: 3250
        private ColumnHeader color;

        // Token: 0x04000CB4 RID: 3252
        private SplitContainer splitContainer3;

        // Token: 0x04000CB5 RID: 3253
        private ColumnHeader OutlookFolderEntryID;

        // Token: 0x04000CB6 RID: 3254
        private SplitContainer splitContainer2;

        // Token: 0x04000CB7 RID: 3255
        private ColumnHeader OutlookFolderStoreID;

        // Token: 0x04000CB8 RID: 3256
        public Label lblMessage;

        // Token: 0x04000CB9 RID: 3257
        public ToolStripMenuItem compress_Encrypt_toolStripMenuItem;

        // Token: 0x04000CBB RID: 3259
        public ToolStripSeparator toolStripMenuItem_Sep1;

        // Token: 0x04000CBC RID: 3260
        public ToolStripSeparator toolStripMenuItem_Sep2;

        // Token: 0x04000CBD RID: 3261
        public ToolStripSeparator toolStripMenuItem_Sep3;

        // Token: 0x04000CBE RID: 3262
        public ToolStripSeparator toolStripMenuItem_Sep4;

        // Token: 0x04000CBF RID: 3263
        public ToolStripSeparator toolStripMenuItem_Sep5;

        // Token: 0x04000CC0 RID: 3264
        public ToolStripSeparator toolStripMenuItem_Sep7;

        // Token: 0x04000CC1 RID: 3265
        public ToolStripSeparator toolStripMenuItem_Sep9;

        // Token: 0x04000CC3 RID: 3267
        public ToolStripMenuItem compress_Encrypt_DocSvrtoolStripMenuItem;

        // Token: 0x04000CD4 RID: 3284
        private ToolStrip toolStrip1;

        // Token: 0x04000CD5 RID: 3285
        private ToolStripButton tsb_LeftExpendCollaps;

        // Token: 0x04000CD6 RID: 3286
        private ToolStripSeparator toolStripSeparator4;

        // Token: 0x04000CD7 RID: 3287
        private ToolStripSplitButton toolStripSplitButton1;

        // Token: 0x04000CD8 RID: 3288
        private ToolStripMenuItem detailsToolStripMenuItem;

        // Token: 0x04000CD9 RID: 3289
        private ToolStripMenuItem listToolStripMenuItem;

        // Token: 0x04000CDA RID: 3290
        private ToolStripMenuItem iconToolStripMenuItem;

        // Token: 0x04000CDB RID: 3291
        private ToolStripSeparator toolStripSeparator2;

        // Token: 0x04000CDC RID: 3292
        private ToolStripButton toolStripAddExplorer;

        // Token: 0x04000CDD RID: 3293
        private ToolStripSeparator toolStripSeparator3;

        // Token: 0x04000CDE RID: 3294
        private ToolStripButton toolStripAddExplorer2;

        // Token: 0x04000CDF RID: 3295
        private ToolStripSeparator toolStripSeparator1;

        // Token: 0x04000CE0 RID: 3296
        private ToolStripButton toolStripButton_PreviewPane;

        // Token: 0x04000CE1 RID: 3297
        private ToolStripLabel toolStriplblTitle;

        // Token: 0x04000CE2 RID: 3298
        private ToolStripSeparator toolStripSeparator5;
        /// <summary>
        /// Starts disabled. Its tooltip promises a check of two selected files for duplication, so
        /// whatever enables it should match that count. It sits in splitContainer3.Panel1 at x 309,
        /// between btnZipandEmail (220, width 86) and groupBox2 (418), so a change in width shifts
        /// nothing else but can overlap its neighbours.
        /// </summary>
        private Button btnCompareFiles;
        /// <summary>
        /// Docked to fill splitContainer3.Panel2, which is only 105 - 76 = 29 pixels high at design
        /// size, leaving the browser strip about 25 pixels. InitializeComponent adds no controls to
        /// either of its panels; the splitter sits at 229 of 525.
        /// </summary>
        private SplitContainer splitContainer_Browser;
        /// <summary>
        /// Read-only and anchored on all four sides, so it grows with the Details panel rather than
        /// docking. Its top at y 82 sits just under the two top-docked controls above it: label6
        /// (26 high) plus pnlDetailsOption (57 high) ends at 83, a one-pixel overlap. Resize either
        /// of those and this box must move too.
        /// </summary>
        private RichTextBox rtb_FileDetails;
        /// <summary>
        /// Image-only button with no text, using the same Text_To_Speech_start22 resource as the
        /// "Text to speech" context menu item, so the two read as one action. It is placed at x 222
        /// just left of pic_Bookmarks (259), which is anchored to the right while this button is
        /// not; a narrow Details panel can make them overlap.
        /// </summary>
        private Button btnListen;
        /// <summary>
        /// AutoEllipsis trims the caption when the 101-pixel width is too small for the font,
        /// rather than wrapping. It mirrors the "AI Summary" entry in contextMenuStrip1.
        /// </summary>
        private Button btnAISummary;
        /// <summary>
        /// Shares the top row of pnlDetailsOption with btnAISummary and btnListen; the three sit at
        /// x 4, 114 and 222 with fixed widths, so widening one means shifting the others by hand.
        /// </summary>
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
