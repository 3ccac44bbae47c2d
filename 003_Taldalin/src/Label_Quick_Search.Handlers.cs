/*
 * Fills a virtual list of files, folders and Outlook mails from stored labels, bookmarks, recently
 * tagged items, document summaries or the user's Recent folder, then acts on the selected rows.
 * Every listing takes one path: a button calls Start_Listing, which clears state and starts a
 * BackgroundWorker. Its DoWork fetches a DataSet and passes it to List_Documents, which drops
 * duplicate rows and lets AddRow_From_Document append items to arrlist or record missing paths in
 * dtPath. RunWorkerCompleted then calls Finish_Listing, which redraws the list, re-enables buttons
 * and shows any missing paths. The label tree loads lazily, and a separate worker writes label
 * counts onto its nodes through calls marshalled to the UI thread. Selection handlers map list
 * indices back into arrlist to copy, move, delete, zip, mail, bookmark, compare, summarise or read
 * items aloud.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MelriNix.Classes;
using MelriNix.Classes.dbLayer;

namespace Taldalin
{
    /// <summary>
    /// The part of "Quick search" that the first commit lacks: its constructor and data fields,
    /// the callback delegates, the helpers its other parts call, and the handlers its Designer
    /// wires. Handlers that readfiles_2 also has are written the same way.
    /// </summary>
    public partial class Label_Quick_Search : System.Windows.Forms.Form
    {
        #region Fields
        /// <summary>
        /// The rows behind the virtual list, in the column layout of Get_ListViewItem.
        /// </summary>
        private ArrayList arrlist;
        /// <summary>
        /// Supplies the small and large image lists the list view draws from, and the icon index
        /// for each path; Dispose releases it with the form.
        /// </summary>
        private System.Windows.Forms.cls_System_icons objicons;
        private int intSleepLimitation;
        private int intTotalSleepLimitation;
        /// <summary>
        /// Paths that no longer exist, collected by the workers and shown in Path_monitor.
        /// </summary>
        private DataTable dtPath;
        /// <summary>
        /// Created on the first Listen click and kept, so a later click can cancel the speech it
        /// started.
        /// </summary>
        private System.Speech.Synthesis.SpeechSynthesizer objSpeech = null;
        #endregion

        /// <summary>
        /// Sets up arrlist, the icon lists and an empty dtPath, so handlers work before any search
        /// has run; InitializeComponent must come first because it creates listView_files.
        /// </summary>
        public Label_Quick_Search()
        {
            InitializeComponent();
            arrlist = new ArrayList();
            intSleepLimitation = 500;
            intTotalSleepLimitation = intSleepLimitation;
            objicons = new System.Windows.Forms.cls_System_icons();
            listView_files.SmallImageList = objicons.SmallIconsImageList;
            listView_files.LargeImageList = objicons.LargeIconsImageList;
            // dtPath must exist before any worker calls AddRow_in_tblPath; Start_Listing replaces
            // it for each listing.
            CreateColumn_tblPath();
        }

        /// <summary>
        /// Releases the designer components and the icon lists only when called with disposing
        /// true; a finalizer call runs only the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (objicons != null)
                {
                    objicons.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region REGION DELGATES
        /// <summary>
        /// Delegate types for Invoke calls that move work onto the UI thread; ChildDocCountStatus
        /// shows the pattern with SetLabelChildDocCount.
        /// </summary>
        private delegate void SetCallback_DisplayInListView(string objects);
        private delegate void SetCallback_DisplayInListView_ClearSelection(string objects);
        private delegate void SetCallback_DisplayFileCount(string objects);
        private delegate void SetCallbackClear_listView(params object[] objects);
        private delegate void SetCallbackBeginUpdate_listView(params object[] objects);
        private delegate void SetCallbackEndUpdate_listView(params object[] objects);
        private delegate void SetCallbackSetColor(params object[] objects);
        private delegate void SetCallbackStatus(params object[] objects);
        private delegate void SetCallbackFolderStatus(params object[] objects);
        /// <summary>
        /// Matches ChildDocCountStatus, which passes itself through this type when called from
        /// backgroundworker_ChildCount.
        /// </summary>
        private delegate void SetLabelChildDocCount(string labeltext, int label_id);
        #endregion

        #region Helpers
        /// <summary>
        /// The list is virtual, so a selected index is looked up in arrlist to get the row; returns
        /// its sub-item 9 trimmed, which displayFileDetails treats as non-empty only for mails.
        /// </summary>
        private string GetSelected_EntryID(int i)
        {
            return ((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[9].Text.ToString().Trim();
        }

        /// <summary>
        /// Same index mapping as GetSelected_EntryID, reading sub-item 12 instead.
        /// </summary>
        private string GetSelected_StoreID(int i)
        {
            return ((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[12].Text.ToString().Trim();
        }

        /// <summary>
        /// Selected rows whose path still exists as a file or a folder; mail rows drop out.
        /// </summary>
        private System.Collections.ArrayList GetSelected_Files_path()
        {
            // Walks SelectedIndices rather than selected items, because each index is resolved
            // through arrlist.
            System.Collections.ArrayList arrselpath = new System.Collections.ArrayList();
            for (int i = 0; i < this.listView_files.SelectedIndices.Count; i++)
            {
                string strpath = ((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[1].Text.ToString();
                // A mail row holds its subject in sub-item 1 (displayFileDetails captions it
                // "Subject:"), which names no file or folder, so mails drop out here; paths
                // deleted since the listing drop out too.
                if (System.IO.File.Exists(strpath) || System.IO.Directory.Exists(strpath))
                {
                    arrselpath.Add(strpath);
                }
            }
            return arrselpath;
        }

        /// <summary>
        /// The selected files and folders as FileDrop data, or null when only mails are selected.
        /// </summary>
        private string[] GetSelection()
        {
            System.Collections.ArrayList arr = GetSelected_Files_path();
            // ArrayList.ToArray(typeof(string)) returns an array that casts to string[]; two files
            // and one mail selected give a two-element array, one mail alone gives null, which
            // callers test before building a DataObject.
            return arr.Count == 0 ? null : (string[])arr.ToArray(typeof(string));
        }

        /// <summary>
        /// Reads one label's row with its two counts, first with mode "C" and, when that returns no
        /// rows, with mode "R", then writes "Name (Count1, Count2)" onto the node keyed by
        /// ParentID. Called from backgroundworker_ChildCount and from tv_labels_DragDrop, so the
        /// node update goes through ChildDocCountStatus.
        /// </summary>
        private void GetLables_ChildDocCount(int ParentID)
        {
            DataSet TaldalinApp_ds2 = new DataSet();
            try
            {
                using (cls_Label Taldalin_SQlHelper = new cls_Label())
                {
                    TaldalinApp_ds2 = ((MelriNix.Classes.dbLayer.Label_dbl)Taldalin_SQlHelper).Label_Master_Get_tree_For_Left(ParentID.ToString().Trim(), "C");
                    // Only the first row is used; the break stops after it, e.g. a name "Work"
                    // with counts 4 and 7 sets the node text "Work (4, 7)".
                    foreach (DataRow item in TaldalinApp_ds2.Tables[0].Rows)
                    {
                        ChildDocCountStatus(item["Label_Name"].ToString().Trim() + " (" + item["Count1"].ToString().Trim() + ", " + item["Count2"].ToString().Trim() + ")", ParentID);
                        break;
                    }
                    // The row count is zero only when the "C" query found nothing, so the "R"
                    // query runs only as a fallback.
                    if (TaldalinApp_ds2.Tables[0].Rows.Count <= 0)
                    {
                        TaldalinApp_ds2 = ((MelriNix.Classes.dbLayer.Label_dbl)Taldalin_SQlHelper).Label_Master_Get_tree_For_Left(ParentID.ToString().Trim(), "R");
                        foreach (DataRow item in TaldalinApp_ds2.Tables[0].Rows)
                        {
                            ChildDocCountStatus(item["Label_Name"].ToString().Trim() + " (" + item["Count1"].ToString().Trim() + ", " + item["Count2"].ToString().Trim() + ")", ParentID);
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                TaldalinApp_ds2.Dispose();
            }
        }

        /// <summary>
        /// Can be called from any thread: off the UI thread it re-invokes itself through
        /// SetLabelChildDocCount, and Invoke blocks the caller until the UI thread has run it.
        /// </summary>
        public void ChildDocCountStatus(string labeltext, int label_id)
        {
            try
            {
                if (this.tv_labels.InvokeRequired)
                {
                    this.Invoke(new SetLabelChildDocCount(ChildDocCountStatus), new object[] { labeltext, label_id });
                }
                else
                {
                    // Find with searchAllChildren true matches node Name, which holds the label id
                    // as text; a node not loaded yet under a collapsed parent is not found, and
                    // the call changes nothing.
                    TreeNode[] foundNodes = this.tv_labels.Nodes.Find(label_id.ToString().Trim(), true);
                    if (foundNodes != null && foundNodes.Length > 0)
                    {
                        foundNodes[0].Text = labeltext;
                        foundNodes[0].Tag = "C";
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A node's name without its " (count)" suffix, as Restore_Labels reads it.
        /// </summary>
        private string GetNodeText(TreeNode node1)
        {
            // Drops the last "(" and what follows by joining all split pieces but the last with
            // "(" again; e.g. "Tax (old) (3, 5)" splits into "Tax ", "old) ", "3, 5)" and returns
            // "Tax (old) ", so callers trim the result.
            string[] strtaskdata1 = node1.Text.Split('(');
            bool boolexist = false;
            string strbg = "";
            for (int i = 0; i <= strtaskdata1.Length - 2; i++)
            {
                if (i > 0)
                    strbg += "(";
                strbg += strtaskdata1[i].ToString();
                boolexist = true;
            }
            // Text without "(" splits into one piece, the loop never runs, and the whole text is
            // returned unchanged.
            if (!boolexist)
            {
                strbg = strtaskdata1[0];
            }
            return strbg;
        }

        /// <summary>
        /// The label tree: a root "Labels" keyed "0" and its first level; deeper levels load on
        /// expanding (tv_labels_BeforeExpand).
        /// </summary>
        private void GetLabels_list(TreeView tv)
        {
            // BeginUpdate stops redraws while nodes are rebuilt; the finally makes EndUpdate run
            // even when loading throws.
            tv.BeginUpdate();
            try
            {
                tv.Nodes.Clear();
                tv.ShowLines = true;
                tv.ShowPlusMinus = true;
                tv.ShowRootLines = true;
                // The key "0" marks the root; other handlers test Name == "0" to refuse editing,
                // deleting, listing or attaching on it.
                TreeNode root = tv.Nodes.Add("0", "Labels");
                using (cls_Label objLabel = new cls_Label())
                {
                    // Loads only the children of id 0; tv_labels_BeforeExpand later replaces a
                    // lone child whose name starts with "Temp" with the real children.
                    objLabel.GetLables_inTree_Parents(0, root.Nodes);
                }
                root.Expand();
            }
            finally
            {
                tv.EndUpdate();
            }
        }

        /// <summary>
        /// Shows the number of labels on the button and, while "Show attached count" is on, fills
        /// the counts of the loaded labels in the background.
        /// </summary>
        private void FillLabelCounter(TreeView tv, Button btn)
        {
            // The total comes from a database count rather than from counting nodes, so it does
            // not depend on how much of the tree is loaded.
            using (cls_Label objLabel = new cls_Label())
            {
                btn.Text = "Labels(" + objLabel.Label_Master_Get_Total_Count().ToString() + ")";
            }
            // The count fill is skipped when the option is off, when the tree is empty, or while
            // an earlier fill still runs, since RunWorkerAsync throws on a busy worker.
            if (showTotalDocumentCountToolStripMenuItem.Checked && tv.Nodes.Count > 0 && !backgroundworker_ChildCount.IsBusy)
            {
                ArrayList arrIDs = new ArrayList();
                // Ids are gathered on the UI thread from the nodes loaded now, so the worker never
                // walks the tree itself.
                Collect_Label_IDs(tv.Nodes, arrIDs);
                backgroundworker_ChildCount.RunWorkerAsync(arrIDs);
            }
        }

        /// <summary>
        /// Depth-first walk adding each node whose Name parses as a positive integer; the root "0",
        /// "Temp" placeholders and "New node" fail that test and are skipped, but their children
        /// are still visited.
        /// </summary>
        private void Collect_Label_IDs(TreeNodeCollection nodes, ArrayList arrIDs)
        {
            foreach (TreeNode tn in nodes)
            {
                int id;
                if (int.TryParse(tn.Name, out id) && id > 0)
                {
                    arrIDs.Add(id);
                }
                Collect_Label_IDs(tn.Nodes, arrIDs);
            }
        }

        /// <summary>
        /// The table of missing paths that Path_monitor shows: one row per path, with its kind
        /// ("File" or "Folder").
        /// </summary>
        private void CreateColumn_tblPath()
        {
            // Recreated for each listing so paths from an earlier search never reach the next
            // Path_monitor.
            dtPath = new DataTable("tblPath");
            dtPath.Columns.Add("Path", typeof(string));
            dtPath.Columns.Add("Type", typeof(string));
        }

        private void AddRow_in_tblPath(string strPath, string strType)
        {
            // Workers add rows off the UI thread; the lock serialises additions to the shared
            // table.
            lock (dtPath)
            {
                dtPath.Rows.Add(strPath, strType);
            }
        }

        /// <summary>
        /// Adds one stored item (a Label_Documents, Bookmarks_doc or Doc_Comments row) to arrlist:
        /// Doc_Type_ID 1 a file, 2 a folder, any other an Outlook mail whose EntryID is the path.
        /// Files and folders that are gone go to tblPath.
        /// </summary>
        private void AddRow_From_Document(DataRow dr)
        {
            // Both values are compared as trimmed text, so the type must arrive as exactly "1" or
            // "2"; the Recent-files worker builds its rows that way.
            string strPath = dr["Path"].ToString().Trim();
            string strType = dr["Doc_Type_ID"].ToString().Trim();
            try
            {
                if (strType == "1")
                {
                    FileInfo fileInfo = new FileInfo(strPath);
                    // A missing file is not listed; it goes to dtPath so Finish_Listing can show
                    // it in Path_monitor.
                    if (!File.Exists(strPath))
                    {
                        AddRow_in_tblPath(strPath, "File");
                    }
                    else
                    {
                        // Files get empty folder and file counts and empty mail fields; the "G"
                        // argument is the marker value backgroundWorker_duplicate_DoWork looks for
                        // before comparing a row.
                        arrlist.Add(Get_ListViewItem(fileInfo.Name, fileInfo.FullName, fileInfo.CreationTime.ToString(), fileInfo.LastWriteTime.ToString(), fileInfo.Extension, fileInfo.Length, "", "", "G", "", "", ""));
                    }
                }
                else if (strType == "2")
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(strPath);
                    if (!Directory.Exists(strPath))
                    {
                        AddRow_in_tblPath(strPath, "Folder");
                    }
                    else
                    {
                        // A folder's size comes from DirSize, and its counts cover only direct
                        // subfolders and files, because GetDirectories and GetFiles with "*"
                        // search the top directory by default.
                        arrlist.Add(Get_ListViewItem(dirInfo.Name, dirInfo.FullName, dirInfo.CreationTime.ToString(), dirInfo.LastWriteTime.ToString(), "Folder", DirSize(dirInfo), dirInfo.GetDirectories("*").Length.ToString(), dirInfo.GetFiles("*").Length.ToString(), "G", "", "", ""));
                    }
                }
                else
                {
                    // Any other type id is read as a mail through Outlook's MAPI namespace; a new
                    // Application object is requested for every such row.
                    Outlook.Application olApp = new Outlook.Application();
                    Outlook.NameSpace olSession = olApp.GetNamespace("MAPI");
                    Outlook.MAPIFolder fldr = null;
                    string strOutlookFolderName = "";
                    try
                    {
                        // Looks up the stored folder by its entry and store ids; if that throws,
                        // the default Inbox is used and the folder name stays empty.
                        fldr = olSession.GetFolderFromID(dr["OutlookFolderEntryID"].ToString().Trim(), dr["OutlookFolderStoreID"].ToString().Trim());
                        strOutlookFolderName = fldr.Name;
                    }
                    catch
                    {
                        fldr = olSession.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
                    }
                    // The mail's EntryID is stored in Path and the store id is taken from the
                    // folder found above; a failed lookup or an item that is not a MailItem throws
                    // into the outer catch, and the row is not listed.
                    Outlook.MailItem obj = (Outlook.MailItem)olSession.GetItemFromID(strPath, fldr.StoreID);
                    // Sender and subject can be null on a mail, so both fall back to ""; the
                    // mail's EntryID and the stored folder ids fill the last three fields, and a
                    // non-empty entry id is how later handlers recognise a mail row.
                    arrlist.Add(Get_ListViewItem(obj.SenderName != null ? obj.SenderName : "", obj.Subject != null ? obj.Subject.Trim() : "", obj.ReceivedTime.ToString(), obj.LastModificationTime.ToString(), strOutlookFolderName, obj.Size, "", "", "G",
                        obj.EntryID, dr["OutlookFolderEntryID"].ToString().Trim(), dr["OutlookFolderStoreID"].ToString().Trim()));
                }
            }
            catch (Exception ex)
            {
                // Failures are logged per row, so one bad item does not stop the rest of the
                // listing.
                Functions.ErrorReport(ex.ToString());
            }
        }

        /// <summary>
        /// Lists the rows of one result set on a worker, one item per path.
        /// </summary>
        private void List_Documents(DataSet ds, BackgroundWorker worker, DoWorkEventArgs e)
        {
            // Keys are the lower-cased path plus type, e.g. "C:\Docs\A.txt" and "c:\docs\a.txt"
            // with type 1 both give "c:\docs\a.txt|1", so the second is skipped, while the same
            // path with type 2 is kept.
            Hashtable listed = new Hashtable();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Checked before each row; setting e.Cancel makes RunWorkerCompleted report
                // Cancelled, and rows added before that stay in arrlist.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                string strKey = dr["Path"].ToString().Trim().ToLower() + "|" + dr["Doc_Type_ID"].ToString().Trim();
                if (!listed.ContainsKey(strKey))
                {
                    listed.Add(strKey, null);
                    AddRow_From_Document(dr);
                }
            }
        }

        /// <summary>
        /// Clears the list, shows the status line and starts a worker that fills arrlist.
        /// </summary>
        private void Start_Listing(BackgroundWorker worker, string strTitle, string strStatus, object argument)
        {
            // A busy worker is left alone, so a second click during a listing does nothing at all.
            if (worker.IsBusy)
            {
                return;
            }
            this.toolStriplblTitle.Text = strTitle;
            this.lblRunningFolder.Visible = true;
            FolderStatus(new object[] { strStatus });
            // These two calls run before RunWorkerAsync because the worker only appends to arrlist
            // and never empties it.
            DisposeArrayList();
            SetArrayList();
            this.lblTotalDuplicationfiles.Text = "...";
            this.lblTotalDuplicationfiles.Visible = false;
            this.lblTotalDuplicateFiles_caption.Visible = false;
            // A fresh dtPath per listing: the worker fills it and Finish_Listing reads it.
            CreateColumn_tblPath();
            // Both button groups stay off until Finish_Listing re-enables the run buttons; the
            // selection buttons return through Selection_Changed.
            buttonDesableOnSelection();
            buttonDesableOnClick();
            // The argument reaches DoWork as e.Argument; backgroundWorker_labels reads it as the
            // label id string, and the other listing workers here do not read theirs.
            worker.RunWorkerAsync(argument);
        }

        /// <summary>
        /// What every listing worker does when it ends: report, show the rows, show the missing
        /// paths, and enable the buttons again.
        /// </summary>
        private void Finish_Listing(RunWorkerCompletedEventArgs e, int intPathMonitorMode)
        {
            // An exception thrown in DoWork arrives here as e.Error; the list is still redrawn
            // afterwards with whatever rows had been added.
            if (e.Error != null)
            {
                MessageBox.Show(this, "Background processing completed with errors: " + e.Error.Message, "ERROR!");
            }
            else if (e.Cancelled)
            {
                MessageBox.Show(this, "Background processing cancelled.", "Cancelled");
            }
            // Runs on the UI thread after the worker ends; Selection_Changed follows so the
            // selection buttons and details match the redrawn list.
            DisplayInListView_ClearSelection_Invoke();
            Selection_Changed();
            this.grpB_Status.Visible = false;
            this.lblRunningFolder.Visible = false;
            buttonEnableOnFinish();
            // Path_monitor opens modally only when some stored paths were missing, and gets
            // intPathMonitorMode unchanged from the caller.
            if (dtPath.Rows.Count > 0)
            {
                Path_monitor frmsrt = new Path_monitor(intPathMonitorMode);
                frmsrt.dtpath = dtPath;
                frmsrt.ShowDialog();
            }
        }

        private void buttonDesableOnSelection()
        {
            Enable_Selection_Buttons(false);
        }

        private void buttonEnableOnSelection()
        {
            Enable_Selection_Buttons(true);
        }

        /// <summary>
        /// The buttons that act on selected rows; Selection_Changed turns them on only while at
        /// least one row is selected.
        /// </summary>
        private void Enable_Selection_Buttons(bool enabled)
        {
            this.btnAttachLable.Enabled = enabled;
            this.btnComment.Enabled = enabled;
            this.btnSend.Enabled = enabled;
            this.btnZipandEmail.Enabled = enabled;
            this.btnCompareFiles.Enabled = enabled;
            this.btnBookmark.Enabled = enabled;
            this.btnAISummary.Enabled = enabled;
            this.btnListen.Enabled = enabled;
            this.BtnViewDetails.Enabled = enabled;
        }

        /// <summary>
        /// While a worker runs, nothing else may start one.
        /// </summary>
        private void buttonDesableOnClick()
        {
            Enable_Run_Buttons(false);
        }

        /// <summary>
        /// Enable_Run_Buttons turns Export and duplicate search on, and the two lines after it turn
        /// them off again when arrlist is empty, so this order matters.
        /// </summary>
        private void buttonEnableOnFinish()
        {
            Enable_Run_Buttons(true);
            this.btnExport.Enabled = arrlist.Count > 0;
            this.btnDuplicateFiles.Enabled = arrlist.Count > 0;
        }

        private void Enable_Run_Buttons(bool enabled)
        {
            this.btnSearchByLabel.Enabled = enabled;
            this.btnBookmarks.Enabled = enabled;
            this.buttonlatestlabel.Enabled = enabled;
            this.btncurrentlyopendoc.Enabled = enabled;
            this.btnDocument_summaries_Latest.Enabled = enabled;
            this.btnDuplicateFiles.Enabled = enabled;
            this.btnExport.Enabled = enabled;
        }

        /// <summary>
        /// The Details pane: how many rows are selected and, for the first one, its columns and
        /// the labels, bookmark and comments stored for it.
        /// </summary>
        private void displayFileDetails()
        {
            // The count is written even for an empty selection; the picture and text are cleared
            // first so an empty selection leaves a blank pane.
            this.lblSelectedItems.Text = this.listView_files.SelectedIndices.Count.ToString();
            this.pic_Bookmarks.Visible = false;
            this.rtb_FileDetails.Clear();
            if (this.listView_files.SelectedIndices.Count == 0)
            {
                return;
            }
            System.Windows.Forms.ListViewItem lvi = (System.Windows.Forms.ListViewItem)arrlist[this.listView_files.SelectedIndices[0]];
            // A non-empty sub-item 9 marks a mail; that switches the captions, e.g. "From:"
            // instead of "Name:", and the lookup key from the path to that entry id.
            bool IsMail = lvi.SubItems[9].Text.Trim() != "";
            string strDetails = (IsMail ? "From: " : "Name: ") + lvi.SubItems[0].Text + "\n"
                + (IsMail ? "Subject: " : "Path: ") + lvi.SubItems[1].Text + "\n"
                + (IsMail ? "Received: " : "Created: ") + lvi.SubItems[2].Text + "\n"
                + "Modified: " + lvi.SubItems[3].Text + "\n"
                + (IsMail ? "Folder: " : "Type: ") + lvi.SubItems[4].Text + "\n"
                + "Size: " + lvi.SubItems[5].Text + "\n";
            // Get_File_Folder_Details is read as three tables, labels, bookmark rows and comments;
            // Tables[1] and Tables[2] are indexed without checks, so all three must be returned.
            using (Label_dbl objLabel = new Label_dbl())
            using (DataSet ds = objLabel.Get_File_Folder_Details(IsMail ? lvi.SubItems[9].Text.Trim() : lvi.SubItems[1].Text.Trim()))
            {
                string strLabels = "";
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Joins label names with ", ", e.g. "Work" and "Tax" give "Work, Tax"; with no
                    // rows the line reads "Labels: " with nothing after it.
                    strLabels = strLabels + (strLabels == "" ? "" : ", ") + dr["Label_Name"].ToString();
                }
                strDetails = strDetails + "Labels: " + strLabels + "\n";
                // Any bookmark row counts as bookmarked, and the picture and the text follow the
                // same test.
                this.pic_Bookmarks.Visible = ds.Tables[1].Rows.Count > 0;
                strDetails = strDetails + "Bookmarked: " + (ds.Tables[1].Rows.Count > 0 ? "Yes" : "No") + "\n";
                foreach (DataRow dr in ds.Tables[2].Rows)
                {
                    strDetails = strDetails + "Comment (" + dr["Date1"].ToString() + "): " + dr["Comments"].ToString() + "\n";
                }
            }
            this.rtb_FileDetails.Text = strDetails;
        }

        /// <summary>
        /// The single reaction to selection changes, called by three list events, after listings
        /// and after the comments dialog; errors are logged through Functions.ErrorReport instead
        /// of shown.
        /// </summary>
        private void Selection_Changed()
        {
            try
            {
                if (this.listView_files.SelectedIndices.Count > 0)
                {
                    buttonEnableOnSelection();
                }
                else
                {
                    buttonDesableOnSelection();
                }
                displayFileDetails();
                // PreviewPaneLoad runs last, after the details, on the same selection.
                PreviewPaneLoad();
            }
            catch (Exception ex)
            {
                Functions.ErrorReport(ex.ToString());
            }
        }
        #endregion

        #region Quick search by labels
        private void btnSearchByLabel_Click(object sender, EventArgs e)
        {
            try
            {
                // The six boxes are read in order; empty boxes still add "" to arrLabelParam, so
                // position n always stands for box n.
                TextBox[] txtLabels = new TextBox[] { txtLabel1, txtLabel2, txtLabel3, txtLabel4, txtLabel5, txtLabel6 };
                bool IsOR = this.rdoLabelSearchCondition_OR.Checked;
                ArrayList arrLabelParam = new ArrayList();
                string strLabelNames = "";
                string strCaption = "";
                foreach (TextBox txt in txtLabels)
                {
                    arrLabelParam.Add(txt.Text.Trim());
                    if (txt.Text.Trim() != "")
                    {
                        // Each name is quoted with inner quotes doubled, e.g. It's becomes
                        // 'It''s', and names are joined by commas for the query; the caption keeps
                        // the raw text joined by OR or AND.
                        strLabelNames = strLabelNames + (strLabelNames == "" ? "" : ",") + "'" + txt.Text.Trim().Replace("'", "''") + "'";
                        strCaption = strCaption + (strCaption == "" ? "" : (IsOR ? " OR " : " AND ")) + txt.Text.Trim();
                    }
                }
                // The AND query takes seven names; the seventh box does not exist.
                arrLabelParam.Add("");
                // Validation runs before the busy check, so empty input always gets the message.
                if (strLabelNames == "")
                {
                    MessageBox.Show("Please enter at least one label name");
                    this.txtLabel1.Focus();
                    return;
                }
                // backgroundWorker1 cannot run twice; a click while it runs is ignored.
                if (backgroundWorker1.IsBusy)
                {
                    return;
                }
                // Index 1 is the OR flag and 3-8 the six texts, as SetTextInLabels reads them.
                ArrayList arrPara_labelSearch = new ArrayList();
                // Index 0 holds the quoted name list and index 2 the seven plain texts that the
                // AND query takes.
                arrPara_labelSearch.Add(strLabelNames);
                arrPara_labelSearch.Add(IsOR);
                arrPara_labelSearch.Add(arrLabelParam);
                for (int i = 0; i < txtLabels.Length; i++)
                {
                    arrPara_labelSearch.Add(txtLabels[i].Text.Trim());
                }
                // SearchBy_multiple_labels gets the list and the caption; backgroundWorker1_DoWork
                // later reads indices 0, 1 and 2 from the same list.
                SearchBy_multiple_labels(arrPara_labelSearch, "Labels: " + strCaption);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Enter in any of the six label boxes runs the search as if the button were clicked; the
        /// six handlers below only forward their key event here.
        /// </summary>
        private void txtLabel_KeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnSearchByLabel_Click(this.btnSearchByLabel, EventArgs.Empty);
            }
        }

        private void txtLabel1_KeyUp(object sender, KeyEventArgs e)
        {
            txtLabel_KeyUp(e);
        }

        private void txtLabel2_KeyUp(object sender, KeyEventArgs e)
        {
            txtLabel_KeyUp(e);
        }

        private void txtLabel3_KeyUp(object sender, KeyEventArgs e)
        {
            txtLabel_KeyUp(e);
        }

        private void txtLabel4_KeyUp(object sender, KeyEventArgs e)
        {
            txtLabel_KeyUp(e);
        }

        private void txtLabel5_KeyUp(object sender, KeyEventArgs e)
        {
            txtLabel_KeyUp(e);
        }

        private void txtLabel6_KeyUp(object sender, KeyEventArgs e)
        {
            txtLabel_KeyUp(e);
        }

        /// <summary>
        /// OR lists what carries any of the labels, AND what carries all of them.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // The ArrayList built by btnSearchByLabel_Click, with the layout described there.
            ArrayList arrPara_labelSearch = (ArrayList)e.Argument;
            DataSet ds = null;
            try
            {
                using (Label_dbl objLabel = new Label_dbl())
                {
                    // Index 1 is the boxed IsOR flag.
                    if (Convert.ToBoolean(arrPara_labelSearch[1]))
                    {
                        ds = objLabel.GetLabelDocDetails_UsingLabelName_Or(arrPara_labelSearch[0].ToString());
                    }
                    else
                    {
                        // The AND query also gets the seven-name list stored at index 2.
                        ds = objLabel.GetLabelDocDetails_UsingLabelName_And(arrPara_labelSearch[0].ToString(), (ArrayList)arrPara_labelSearch[2]);
                    }
                }
                // Listing starts after the data layer object is disposed; ds is held in the outer
                // variable so the finally disposes it even when listing throws.
                List_Documents(ds, backgroundWorker1, e);
            }
            finally
            {
                if (ds != null)
                {
                    ds.Dispose();
                }
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Uses Finish_Listing with the same Path_monitor mode as the other label listings.
            Finish_Listing(e, 2);
        }
        #endregion

        #region Label tree
        private void tv_labels_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // Children load once: a node whose only child has a Name starting with "Temp" is
                // not filled yet; after the first expansion the placeholder is gone and this test
                // fails.
                if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Name.StartsWith("Temp"))
                {
                    e.Node.Nodes.Clear();
                    using (cls_Label objLabel = new cls_Label())
                    {
                        // The count option picks the loader, so children loaded later match the
                        // current display mode.
                        if (showTotalDocumentCountToolStripMenuItem.Checked)
                        {
                            // Node names are label ids; Convert.ToInt32 throws on anything else,
                            // and the catch shows that message.
                            objLabel.GetLables_inTree_Parents_DocumentCount(Convert.ToInt32(e.Node.Name), e.Node.Nodes);
                        }
                        else
                        {
                            objLabel.GetLables_inTree_Parents(Convert.ToInt32(e.Node.Name), e.Node.Nodes);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tv_labels_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The root "Labels" can get children but can't be renamed or deleted.
            bool IsLabel = e.Node != null && e.Node.Name != "0";
            // Show_toolStripMenuItem calls tv_labels_DoubleClick, which refuses the root on its
            // own as well.
            this.editToolStripMenuItem.Enabled = IsLabel;
            this.deleteToolStripMenuItem1.Enabled = IsLabel;
            this.Show_toolStripMenuItem.Enabled = IsLabel;
        }

        private void tv_labels_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // A right click does not change a TreeView's selected node by itself, so the node
                // under the mouse is selected here before any context menu reads SelectedNode.
                TreeNode tn = tv_labels.GetNodeAt(e.Location);
                tv_labels.SelectedNode = tn;
                // e.X and e.Y are relative to tv_labels, and groupBox_NodeCount is placed at those
                // values.
                groupBox_NodeCount.Left = e.X;
                groupBox_NodeCount.Top = e.Y;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lists what the double-clicked label is attached to.
        /// </summary>
        private void tv_labels_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                TreeNode tn = this.tv_labels.SelectedNode;
                // Refuses no selection, the root, a "Temp" placeholder and a node still named "New
                // node"; any other node's Name is taken as its label id.
                if (tn == null || tn.Name == "0" || tn.Name.StartsWith("Temp") || tn.Name == "New node")
                {
                    return;
                }
                // The title is the node text without its count suffix, trimmed, e.g. "Work (4, 7)"
                // becomes "Work"; the node Name goes to the worker as the label id string.
                Start_Listing(this.backgroundWorker_labels, GetNodeText(tn).Trim(), "Retrieving Labeled items", tn.Name);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Show_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            tv_labels_DoubleClick(sender, e);
        }

        private void backgroundWorker_labels_DoWork(object sender, DoWorkEventArgs e)
        {
            // e.Argument is the label id string from tv_labels_DoubleClick; the cast to string
            // fails for anything else.
            using (cls_Label objLabel = new cls_Label())
            {
                using (DataSet ds = objLabel.Label_Documents_Display((string)e.Argument))
                {
                    List_Documents(ds, backgroundWorker_labels, e);
                }
            }
        }

        private void backgroundWorker_labels_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Finish_Listing(e, 2);
        }

        private void flatViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The count option stays disabled while the flat view is shown, until
                // treeViewToolStripMenuItem_Click enables it again.
                showTotalDocumentCountToolStripMenuItem.Enabled = false;
                using (cls_Label objLabel = new cls_Label())
                {
                    objLabel.GetLables_ListView(this.tv_labels);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void treeViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                showTotalDocumentCountToolStripMenuItem.Enabled = true;
                // Rebuilds the tree from the root, then refreshes the button total and, when the
                // option is on, the counts.
                GetLabels_list(tv_labels);
                FillLabelCounter(this.tv_labels, this.btnViewOption);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Turns the "(attached, attached below)" counts after each label on or off.
        /// </summary>
        private void showTotalDocumentCountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The check is flipped first because GetLabels_list and FillLabelCounter read it;
                // the tree is rebuilt so every node shows the new mode.
                showTotalDocumentCountToolStripMenuItem.Checked = !showTotalDocumentCountToolStripMenuItem.Checked;
                GetLabels_list(tv_labels);
                FillLabelCounter(this.tv_labels, this.btnViewOption);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void backgroundworker_ChildCount_DoWork(object sender, DoWorkEventArgs e)
        {
            // Ids come from Collect_Label_IDs; each costs one or two queries and one blocking
            // Invoke onto the UI thread.
            foreach (int label_id in (ArrayList)e.Argument)
            {
                // Stops between labels when cancelled, for example on form closing; counts already
                // written stay on their nodes.
                if (backgroundworker_ChildCount.CancellationPending)
                {
                    return;
                }
                GetLables_ChildDocCount(label_id);
            }
        }

        private void backgroundworker_ChildCount_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Errors are only logged; counts written before the error remain on the tree.
            if (e.Error != null)
            {
                Functions.ErrorReport(e.Error.ToString());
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

        private void deleteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                using (cls_Label objLabel = new cls_Label())
                {
                    objLabel.TreeViewPersonalLabel_Delete(this.tv_labels, e);
                }
                // After a delete the button total and the counts are refreshed and SetatuoComplete
                // is run again.
                FillLabelCounter(this.tv_labels, this.btnViewOption);
                SetatuoComplete();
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
                    objLabel.TreeViewPersonalLabel_AfterLabelEdit(this.tv_labels, e);
                }
                // Same refresh as after a delete: total, counts and SetatuoComplete.
                FillLabelCounter(this.tv_labels, this.btnViewOption);
                SetatuoComplete();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tsb_LeftExpendCollaps_Click(object sender, EventArgs e)
        {
            // Toggles whether splitContainer2's left panel, which holds the label tree, is
            // collapsed.
            this.splitContainer2.Panel1Collapsed = !this.splitContainer2.Panel1Collapsed;
        }
        #endregion

        #region Drag_Drop
        private void listView_files_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Only files and folders can be dragged; with only mails selected GetSelection returns
            // null and no drag starts.
            var data = GetSelection();
            if (data != null)
                DoDragDrop(new DataObject(DataFormats.FileDrop, data), DragDropEffects.Move | DragDropEffects.Copy);
        }

        private void listView_files_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
        }

        private void tv_labels_DragEnter(object sender, DragEventArgs e)
        {
            // Only FileDrop data is accepted; without an Effect set here the drop is refused and
            // tv_labels_DragDrop never runs.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Attaches the label under the drop point to the dropped files and folders and to the
        /// selected mails.
        /// </summary>
        private void tv_labels_DragDrop(object sender, DragEventArgs e)
        {
            // list collects "path|type" entries and array_node the one target label id, the two
            // shapes Attach_Personal_Label takes.
            ArrayList list = new ArrayList();
            ArrayList array_node = new ArrayList();
            try
            {
                using (cls_Label objLabel = new cls_Label())
                {
                    var data = (string[])e.Data.GetData(DataFormats.FileDrop);
                    // e.X and e.Y are screen coordinates, so they are converted to tree client
                    // coordinates before hit-testing; a drop on empty space ends quietly.
                    TreeNode tn = this.tv_labels.GetNodeAt(this.tv_labels.PointToClient(new System.Drawing.Point(e.X, e.Y)));
                    if (tn == null)
                    {
                        return;
                    }
                    array_node.Add(tn.Name);
                    // The root check comes after array_node is filled, but the return stops before
                    // anything is attached.
                    if (tn.Name.ToString().Trim() == "0")
                    {
                        MessageBox.Show("Can't Attach/Detach with root node, please select another node.");
                        return;
                    }
                    foreach (string sItem in data)
                    {
                        // One network path anywhere in the drop cancels the whole drop before
                        // anything is attached.
                        if (objLabel.IsNetworkPath_Manage_file(sItem))
                        {
                            MessageBox.Show("This action is allowed across a network only in the enterprise version");
                            return;
                        }
                        // Each dropped item becomes "path|1" for a file or "path|2" for a folder,
                        // e.g. folder C:\Docs gives "C:\Docs|2"; items that no longer exist are
                        // skipped.
                        if (File.Exists(sItem))
                        {
                            list.Add(sItem + "|" + "1");
                        }
                        else if (Directory.Exists(sItem))
                        {
                            list.Add(sItem + "|" + "2");
                        }
                    }
                    // Selected mails are attached as well, though they were not part of the
                    // dragged data; only entries whose type id is "3" are kept.
                    foreach (string strSelctedEmail in GetSelected_Email())
                    {
                        if (Functions.Get_Item_Type_ID(strSelctedEmail).ToString().Trim() == "3")
                        {
                            list.Add(strSelctedEmail);
                        }
                    }
                    // A zero result from Attach_Personal_Label is reported as the label being
                    // attached already.
                    if (objLabel.Attach_Personal_Label(list, array_node) > 0)
                    {
                        // Refreshes the target node's count text, then the button total, then the
                        // details so the selection's label list shows the new label.
                        GetLables_ChildDocCount(Convert.ToInt32(array_node[0].ToString().Trim()));
                        FillLabelCounter(this.tv_labels, this.btnViewOption);
                        displayFileDetails();
                    }
                    else
                    {
                        MessageBox.Show("Label already attached");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void tv_labels_ItemDrag(object sender, ItemDragEventArgs e)
        {
        }

        private void tv_labels_DragLeave(object sender, EventArgs e)
        {
        }

        private void tv_labels_DragOver(object sender, DragEventArgs e)
        {
        }

        private void tv_labels_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
        }

        private void btnBookmarks_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Bookmarks the files and folders dropped on the Bookmarks button.
        /// </summary>
        private void btnBookmarks_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                ArrayList list = new ArrayList();
                // Same "path|type" encoding as tv_labels_DragDrop; missing items are skipped and
                // selected mails are not added here.
                foreach (string sItem in (string[])e.Data.GetData(DataFormats.FileDrop))
                {
                    if (File.Exists(sItem))
                    {
                        list.Add(sItem + "|1");
                    }
                    else if (Directory.Exists(sItem))
                    {
                        list.Add(sItem + "|2");
                    }
                }
                using (cls_Label objLabel = new cls_Label())
                {
                    objLabel.Attach_Bookmarks(list);
                }
                Bookmark_Caption_Count();
            }
            catch (Exception ex)
            {
                // An exception carrying Functions.Msg_NetworkNotAllowd is swallowed silently; any
                // other message is shown.
                if (ex.Message != Functions.Msg_NetworkNotAllowd)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        #endregion

        #region Bookmarks, recently tagged, recent files, document summaries
        private void btnBookmarks_Click(object sender, EventArgs e)
        {
            try
            {
                Start_Listing(this.backgroundWorker_bookmarks, "Bookmarked", "Retrieving bookmarked items", "1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void backgroundWorker_bookmarks_DoWork(object sender, DoWorkEventArgs e)
        {
            using (cls_Label objLabel = new cls_Label())
            {
                using (DataSet ds = objLabel.Bookmarks_Display())
                {
                    List_Documents(ds, backgroundWorker_bookmarks, e);
                }
            }
        }

        private void backgroundWorker_bookmarks_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Finish_Listing(e, 1);
        }

        /// <summary>
        /// The latest 300 items given a label, a bookmark or a comment, newest first.
        /// </summary>
        private void buttonlatestlabel_Click(object sender, EventArgs e)
        {
            try
            {
                Start_Listing(this.backgroundworker_latestlabel, "Recently tagged items", "Retrieving recently tagged items", null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void backgroundworker_latestlabel_DoWork(object sender, DoWorkEventArgs e)
        {
            using (cls_Label objLabel = new cls_Label())
            {
                using (DataSet ds = objLabel.Label_Documents_Display_Latest())
                {
                    List_Documents(ds, backgroundworker_latestlabel, e);
                }
            }
        }

        private void backgroundworker_latestlabel_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Finish_Listing(e, 2);
        }

        /// <summary>
        /// The files and folders of the user's Recent folder, newest first.
        /// </summary>
        private void btncurrentlyopendoc_Click(object sender, EventArgs e)
        {
            try
            {
                // Progress reporting is turned on before RunWorkerAsync, since ReportProgress
                // throws while it is off.
                this.backgroundWorker_WinOpenDocument.WorkerReportsProgress = true;
                Start_Listing(this.backgroundWorker_WinOpenDocument, "Windows - Recent files", "Retrieving recent files", null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void backgroundWorker_WinOpenDocument_DoWork(object sender, DoWorkEventArgs e)
        {
            // When the Recent folder does not exist the worker ends with no rows, and
            // Finish_Listing shows an empty list.
            string strRecent = Get_Recent_Folder();
            if (!Directory.Exists(strRecent))
            {
                return;
            }
            FileInfo[] shortcuts = new DirectoryInfo(strRecent).GetFiles();
            // Compares b with a, so the newest shortcut comes first, e.g. write times 9:00, 11:00,
            // 10:00 become 11:00, 10:00, 9:00.
            Array.Sort(shortcuts, (a, b) => b.LastWriteTime.CompareTo(a.LastWriteTime));
            using (DataSet ds = new DataSet())
            {
                // A one-table DataSet with just the Path and Doc_Type_ID columns, the two that
                // List_Documents and AddRow_From_Document read, so local results take the same
                // listing path as database results.
                DataTable dt = ds.Tables.Add();
                dt.Columns.Add("Path");
                dt.Columns.Add("Doc_Type_ID");
                for (int i = 0; i < shortcuts.Length; i++)
                {
                    try
                    {
                        string strTarget = Get_Shortcut_Target(shortcuts[i].FullName);
                        if (strTarget != "")
                        {
                            // Get_Shortcut_Target returns only existing paths, so a target that is
                            // not a file is taken as a folder, type "2".
                            dt.Rows.Add(strTarget, File.Exists(strTarget) ? "1" : "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // A shortcut that cannot be read is logged and skipped, and the loop goes
                        // on with the next.
                        Functions.ErrorReport(ex.ToString());
                    }
                    // Integer percent after each shortcut, e.g. shortcut 3 of 8 reports 3*100/8 =
                    // 37; the loop body runs only when the array is not empty, so the division
                    // never sees zero.
                    backgroundWorker_WinOpenDocument.ReportProgress((i + 1) * 100 / shortcuts.Length);
                }
                // Two shortcuts to the same target give equal keys in List_Documents, so the
                // target is listed once.
                List_Documents(ds, backgroundWorker_WinOpenDocument, e);
            }
        }

        /// <summary>The user's Recent folder (the one ShellUtils.AddToRecentList writes to).</summary>
        private static string Get_Recent_Folder()
        {
            // An empty result falls back to a "Recent" folder under the roaming application data
            // folder.
            string strRecent = Environment.GetFolderPath(Environment.SpecialFolder.Recent);
            if (strRecent == "")
            {
                strRecent = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Recent");
            }
            return strRecent;
        }

        /// <summary>
        /// The target of a shortcut of the Recent folder: the first text in it that names an
        /// existing file or folder ("" when none does).
        /// </summary>
        private static string Get_Shortcut_Target(string strShortcut)
        {
            // Scans the whole shortcut file instead of parsing its format: the bytes are decoded
            // once with the default ANSI code page and once as UTF-16, so both narrow and wide
            // path strings can be found.
            byte[] data = File.ReadAllBytes(strShortcut);
            foreach (string strText in new string[] { System.Text.Encoding.Default.GetString(data), System.Text.Encoding.Unicode.GetString(data) })
            {
                // Candidates are runs of three or more characters with no control characters
                // (codes 0 to 31), so NUL bytes and other control bytes split the decoded text
                // into separate runs.
                foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(strText, @"[^\x00-\x1f]{3,}"))
                {
                    string strCandidate = m.Value.Trim();
                    // The first candidate that exists wins, ANSI text before UTF-16; the existence
                    // test is what rejects fragments that are not paths.
                    if (File.Exists(strCandidate) || Directory.Exists(strCandidate))
                    {
                        return strCandidate;
                    }
                }
            }
            // No existing path in either decoding gives "", which the worker skips.
            return "";
        }

        private void backgroundWorker_WinOpenDocument_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread; e.g. 37 shows "Retrieving recent files 37%".
            FolderStatus(new object[] { "Retrieving recent files " + e.ProgressPercentage.ToString() + "%" });
        }

        private void backgroundWorker_WinOpenDocument_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Finish_Listing(e, 1);
        }

        /// <summary>
        /// The documents that have an AI summary, newest first.
        /// </summary>
        private void btnDocument_summaries_Latest_Click(object sender, EventArgs e)
        {
            try
            {
                Start_Listing(this.backgroundWorker_Document_summaries, "Document summaries", "Retrieving document summaries", null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void backgroundWorker_Document_summaries_DoWork(object sender, DoWorkEventArgs e)
        {
            using (cls_Manage_files objManageFile = new cls_Manage_files())
            {
                using (DataSet ds = objManageFile.AI_Summary_Display())
                {
                    List_Documents(ds, backgroundWorker_Document_summaries, e);
                }
            }
        }

        private void backgroundWorker_Document_summaries_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Finish_Listing(e, 1);
        }
        #endregion

        #region Result list
        private void listView_files_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                // The list is virtual: it asks for each visible row by index and receives the
                // ListViewItem stored in arrlist, so arrlist order is the display order.
                e.Item = (ListViewItem)this.arrlist[e.ItemIndex];
                // Mails get the icon registered for a ".eml" name and other rows the icon for
                // their own path; errors leave the request without an item.
                e.Item.ImageIndex = objicons.GetIconIndex(e.Item.SubItems[9].Text.ToString().Trim() != "" ? "mailicon.eml" : e.Item.SubItems[1].Text.ToString().Trim());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Three events route to Selection_Changed because a virtual list reports range selections
        /// through VirtualItemsSelectionRangeChanged and single changes through the other two.
        /// </summary>
        private void listView_files_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            Selection_Changed();
        }

        private void listView_files_SelectedIndexChanged(object sender, EventArgs e)
        {
            Selection_Changed();
        }

        private void listView_files_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            Selection_Changed();
        }

        private void listView_files_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A double click does what the Open menu item does.
                openToolStripMenuItem_Click(sender, e);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clicking the same column again toggles the order; column 5 sorts by the raw bytes.
        /// </summary>
        private void listView_files_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            int sort_by = 0;
            try
            {
                // Reversal happens only on a second click of the same column, e.g. clicking column
                // 3 twice passes 0 then 1 to the comparer, and a click on another column starts
                // again at 0.
                bSortingCourseofReverse = sortColumn == e.Column && !bSortingCourseofReverse;
                sortColumn = e.Column;
                int int_column = e.Column;
                // Mode 2 for columns 2 and 3, mode 1 for columns 5, 6 and 7, mode 0 for all
                // others; column 5 is read from sub-item 10.
                if (e.Column == 2 || e.Column == 3)
                {
                    sort_by = 2;
                }
                else if (e.Column == 5)
                {
                    sort_by = 1;
                    int_column = 10;
                }
                else if (e.Column == 6 || e.Column == 7)
                {
                    sort_by = 1;
                }
                arrlist.Sort(new cls_Sort_Arrylist_ListView(bSortingCourseofReverse ? 1 : 0, int_column, sort_by));
                // The sort reorders arrlist in place, so the list is redrawn and its selection
                // cleared because old indices now point at different rows.
                DisplayInListView_ClearSelection_Invoke();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void detailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.listView_files.View = System.Windows.Forms.View.Details;
        }

        private void listToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.listView_files.View = System.Windows.Forms.View.List;
        }

        private void iconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.listView_files.View = System.Windows.Forms.View.LargeIcon;
        }

        private void tsmOpenWith_Click(object sender, EventArgs e)
        {
            try
            {
                // Takes the first selected path that is a file and stops there; folders and mails
                // are passed over.
                foreach (string strpath in GetSelected_Files_path())
                {
                    if (File.Exists(strpath))
                    {
                        OpenwithFile(strpath);
                        return;
                    }
                }
                MessageBox.Show("Please select a file.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the folder holding each selected file or folder (at most 10).
        /// </summary>
        private void tsmOpenfolder_Click(object sender, EventArgs e)
        {
            try
            {
                using (cls_Manage_files objcls_Manage_files = new cls_Manage_files())
                {
                    int j = 0;
                    foreach (string strpath in GetSelected_Files_path())
                    {
                        // j counts folders opened; reaching the eleventh path stops the loop, so
                        // at most 10 folders open.
                        if (j++ == 10)
                        {
                            return;
                        }
                        // Trailing separators are trimmed so a folder yields its parent, e.g.
                        // "C:\Docs\Sub\" opens "C:\Docs".
                        objcls_Manage_files.OpenFileFolder(Path.GetDirectoryName(strpath.TrimEnd('\\', '/')));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts label editing on the focused row; listView_files_AfterLabelEdit does the
                // rename.
                this.listView_files.Items[this.listView_files.FocusedItem.Index].BeginEdit();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void listView_files_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            using (cls_Manage_files objMngFile = new cls_Manage_files())
            {
                string newname = "";
                try
                {
                    // A null Label means the edit was cancelled or left unchanged, and nothing
                    // happens.
                    if (e.Label != null)
                    {
                        // The preview pane is unloaded around the rename and loaded again
                        // afterwards, for files and mails alike; after an exception it stays
                        // unloaded.
                        PreviewPaneUnload();
                        string path = ((System.Windows.Forms.ListViewItem)this.arrlist[e.Item]).SubItems[1].Text.ToString();
                        if (((System.Windows.Forms.ListViewItem)this.arrlist[e.Item]).SubItems[9].Text.ToString() == "")
                        {
                            if (((System.Windows.Forms.ListViewItem)this.arrlist[e.Item]).SubItems[4].Text.ToString().Trim() == "Folder")
                            {
                                // Folders are renamed within their parent, e.g. C:\Docs\Old with
                                // the text New becomes C:\Docs\New.
                                newname = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), e.Label.ToString());
                                Directory.Move(path, newname);
                            }
                            else
                            {
                                // Files go through RenameFile, and its returned path is the one
                                // stored and shown.
                                newname = objMngFile.RenameFile(path, e.Label.ToString());
                            }
                            // The database path is updated to the new one before arrlist's row
                            // takes the new name and path.
                            objMngFile.Update_path_FromDatabase(path, newname);
                            ((System.Windows.Forms.ListViewItem)this.arrlist[e.Item]).SubItems[1].Text = newname;
                            ((System.Windows.Forms.ListViewItem)this.arrlist[e.Item]).SubItems[0].Text = e.Label.ToString();
                            // The list shows arrlist's row, not the edited text.
                            e.CancelEdit = true;
                            DisplayInListView_ClearSelection_Invoke();
                        }
                        else
                        {
                            // Mails cannot be renamed here; the edit is undone.
                            e.CancelEdit = true;
                            MessageBox.Show("Can't rename email");
                        }
                        PreviewPaneLoad();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure cancels the edit, so the row keeps its old name.
                    e.CancelEdit = true;
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        private void toolStrip_CopyTo_Click(object sender, EventArgs e)
        {
            System.Collections.ArrayList arrlist_copymove = new System.Collections.ArrayList();
            try
            {
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Mails are included here, unlike GetSelected_Files_path; copy_files receives
                    // the items and the target folder and does the copying in its own window.
                    arrlist_copymove = GetSelected_Files_path_withEmail();
                    if (arrlist_copymove.Count == 0)
                    {
                        MessageBox.Show("Please select atleast one item");
                        return;
                    }
                    copy_files clsObj = new copy_files();
                    clsObj.arrSource = arrlist_copymove;
                    clsObj.strDestinationPath = dlg.SelectedPath;
                    clsObj.Show();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                arrlist_copymove = null;
            }
        }

        private void toolStrip_MoveTo_Click(object sender, EventArgs e)
        {
            try
            {
                PreviewPaneUnload();
                MoveWithShell();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is removed unless the user answers Yes.
                DialogResult result = MessageBox.Show("Are you sure you want to delete this selection? Doing so will delete the files / folders from your hard disk.", "Delete file or folder", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    PreviewPaneUnload();
                    // Only existing files and folders are deleted; selected mails are skipped by
                    // GetSelected_Files_path.
                    foreach (string strpath in GetSelected_Files_path())
                    {
                        // A zero result from MoveToResycleBIN counts as success, and only then are
                        // the stored records and the list row removed; on failure both stay.
                        if (MoveToResycleBIN(strpath.ToString().Trim()) == 0)
                        {
                            using (cls_Manage_files objManageFile = new cls_Manage_files())
                            {
                                objManageFile.delete_path_FromDatabase(strpath.ToString().Trim());
                            }
                            Remove_Selected_Item_FromListView(strpath);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Access denied - Cannot delete " + strpath + "file. ");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void btnBookmark_Click(object sender, EventArgs e)
        {
            try
            {
                using (cls_Label o = new cls_Label())
                {
                    // Bookmarks files, folders and mails alike, and the button caption count is
                    // refreshed afterwards.
                    o.Attach_Bookmarks(GetSelected_Files_path_withEmail());
                }
                Bookmark_Caption_Count();
            }
            catch (Exception ex)
            {
                if (ex.Message != Functions.Msg_NetworkNotAllowd)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void bookmarksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnBookmark_Click(sender, e);
        }

        private void RemoveBookmarktoolStripMenuItem_Click(object sender, EventArgs e)
        {
            int intcount = 0;
            try
            {
                string strWhrclause = "";
                foreach (String strSelctedPath in GetSelected_Files_path_withEmail())
                {
                    // Builds one clause per item, e.g. two items give " path = 'a' or  path = 'b'
                    // or ", with quotes doubled as in the label search.
                    strWhrclause = strWhrclause + " path = '" + Functions.Get_path_OR_EntryID(strSelctedPath).ToString().Replace("'", "''").Trim() + "' or ";
                    intcount++;
                }
                // An empty selection leaves the string empty and ends with a message.
                if (strWhrclause.Length > 1)
                {
                    // Cuts the last three characters, "or ", and pads with two spaces.
                    strWhrclause = strWhrclause.Substring(0, strWhrclause.Length - 3) + "  ";
                }
                else
                {
                    MessageBox.Show("Please select the files.");
                    return;
                }
                using (cls_Label objLabel = new cls_Label())
                {
                    // Asks for confirmation only if at least one selected item is bookmarked;
                    // otherwise the message depends on whether one or several items were selected.
                    if (objLabel.Bookmarks_Count(strWhrclause) > 0)
                    {
                        DialogResult result = MessageBox.Show("Are you sure you want to remove the bookmark(s)?", "Remove bookmarks", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            objLabel.Detach_Bookmarks(GetSelected_Files_path_withEmail());
                            Bookmark_Caption_Count();
                        }
                    }
                    else if (intcount == 1)
                    {
                        MessageBox.Show("File/folder not bookmarked.");
                    }
                    else if (intcount > 1)
                    {
                        MessageBox.Show("Files/folders not bookmarked.");
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void toolStrip_read_Write_Comments_Click(object sender, EventArgs e)
        {
            Document_Comments ObjComments = null;
            try
            {
                ObjComments = new Document_Comments();
                // Several selected rows go to the dialog as a list and exactly one as its
                // ListViewItem; with none selected the dialog opens with neither.
                if (listView_files.SelectedIndices.Count > 1)
                {
                    ObjComments.arlistFiles_Folder_Email = GetSelected_Files_path_withEmail();
                }
                else if (listView_files.SelectedIndices.Count == 1)
                {
                    ObjComments.lvi_doc = (System.Windows.Forms.ListViewItem)this.arrlist[listView_files.SelectedIndices[0]];
                }
                ObjComments.ShowDialog();
                // After the dialog closes the details pane is redrawn so new comments show.
                Selection_Changed();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                ObjComments = null;
            }
        }

        private void btnComment_Click(object sender, EventArgs e)
        {
            toolStrip_read_Write_Comments_Click(sender, e);
        }

        private void addLabelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnAttachLable_Click(sender, e);
        }

        private void btnCompareFiles_Click(object sender, EventArgs e)
        {
            System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
            try
            {
                foreach (string strSelctedPath in GetSelected_Files_path_withEmail())
                {
                    arrlist.Add(strSelctedPath.ToString().Trim());
                }
                // Exactly two rows must be selected and both must have type id "1"; arrlist in
                // this method is a local that hides the field.
                if (listView_files.SelectedIndices.Count == 2)
                {
                    if (Functions.Get_Item_Type_ID(arrlist[0].ToString().Trim()) != "1" || Functions.Get_Item_Type_ID(arrlist[1].ToString().Trim()) != "1")
                    {
                        MessageBox.Show("We can compare files only, please select files only");
                        return;
                    }
                    using (cls_Manage_files objManageFile = new cls_Manage_files())
                    {
                        // FileCompare decides, and either way both paths are shown in the message.
                        if (objManageFile.FileCompare(Functions.Get_path_OR_EntryID(arrlist[0].ToString().Trim()), Functions.Get_path_OR_EntryID(arrlist[1].ToString().Trim())))
                        {
                            MessageBox.Show("Selected files are duplicates: " + Functions.Get_path_OR_EntryID(arrlist[0].ToString().Trim()) + " AND " + Functions.Get_path_OR_EntryID(arrlist[1].ToString().Trim()));
                        }
                        else
                        {
                            MessageBox.Show("Selected files are not duplicates: " + Functions.Get_path_OR_EntryID(arrlist[0].ToString().Trim()) + " AND " + Functions.Get_path_OR_EntryID(arrlist[1].ToString().Trim()));
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Please select two files for comparison, folders/emails are not allowed to compare");
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void compareFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnCompareFiles_Click(sender, e);
        }

        /// <summary>
        /// One selected .zip is unzipped into a folder of its name beside it; any other selection
        /// is zipped, one archive per item, beside the item.
        /// </summary>
        private void zIPUnzipToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ArrayList arrPaths = GetSelected_Files_path();
                if (arrPaths.Count == 0)
                {
                    MessageBox.Show("Please select the files.");
                    return;
                }
                cls_Email objZip = new cls_Email();
                string strFirst = arrPaths[0].ToString();
                // Unzips only when exactly one item is selected and its extension is .zip in any
                // case; every other selection is zipped.
                if (arrPaths.Count == 1 && Path.GetExtension(strFirst).ToLower() == ".zip")
                {
                    // strDest is used only for the message, e.g. C:\Docs\a.zip gives C:\Docs\a.
                    string strDest = Path.Combine(Path.GetDirectoryName(strFirst), Path.GetFileNameWithoutExtension(strFirst));
                    // Extract_ZipFile makes the folder named after the zip inside the folder it is given.
                    objZip.Extract_ZipFile(strFirst, Path.GetDirectoryName(strFirst), "", "");
                    MessageBox.Show("Unzipped to " + strDest);
                }
                else
                {
                    foreach (string strpath in arrPaths)
                    {
                        // Each item is zipped beside itself with ".zip" appended, e.g. folder
                        // C:\Docs\Sub\ gives C:\Docs\Sub.zip; the first failure stops the loop and
                        // later items stay unzipped.
                        if (!objZip.Create_Zip(strpath, strpath.TrimEnd('\\', '/') + ".zip"))
                        {
                            MessageBox.Show("Could not zip " + strpath);
                            return;
                        }
                    }
                    MessageBox.Show("Zipped " + arrPaths.Count.ToString() + " item(s)");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Copy and Cut put the selected files and folders on the clipboard the way Explorer
        /// reads them (Cut marks them to be moved).
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Selection_To_Clipboard(DragDropEffects.Copy);
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Selection_To_Clipboard(DragDropEffects.Move);
        }

        private void Selection_To_Clipboard(DragDropEffects effect)
        {
            try
            {
                // Mails are not included; a selection of mails only gets the message.
                string[] data = GetSelection();
                if (data == null)
                {
                    MessageBox.Show("Please select the files.");
                    return;
                }
                DataObject obj = new DataObject(DataFormats.FileDrop, data);
                // "Preferred DropEffect" is the format the Windows shell reads to tell a cut from
                // a copy; it holds the effect as a four-byte integer, Move being 2 and Copy 1.
                obj.SetData("Preferred DropEffect", new MemoryStream(BitConverter.GetBytes((int)effect)));
                // The true argument keeps the data on the clipboard after the application exits.
                Clipboard.SetDataObject(obj, true);
                // A cut remembers its paths joined by "|", e.g. "C:\a.txt|C:\b.txt"; a copy sets
                // m_CutFilePath to "".
                m_CutFilePath = effect == DragDropEffects.Move ? string.Join("|", data) : "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A new Outlook mail holding the selected files, and their comments in its body.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                // Only files and folders are attached; selected mails are left out.
                ArrayList arrPaths = GetSelected_Files_path();
                if (arrPaths.Count == 0)
                {
                    MessageBox.Show("Please select the files.");
                    return;
                }
                string strBody = "";
                using (Label_dbl objLabel = new Label_dbl())
                {
                    foreach (string strpath in arrPaths)
                    {
                        // Each stored comment adds one line "name: comment", so a.txt with two
                        // comments adds two lines.
                        using (DataSet ds = objLabel.Commenct_Dispaly(strpath))
                        {
                            foreach (DataRow dr in ds.Tables[0].Rows)
                            {
                                strBody = strBody + Path.GetFileName(strpath) + ": " + dr["Comments"].ToString() + "\r\n";
                            }
                        }
                    }
                }
                Send_Mail(arrPaths, strBody);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void sendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnSend_Click(sender, e);
        }

        /// <summary>
        /// Zips the selected files and folders into the temporary folder and mails the archive.
        /// </summary>
        private void btnZipandEmail_Click(object sender, EventArgs e)
        {
            try
            {
                ArrayList arrPaths = GetSelected_Files_path();
                if (arrPaths.Count == 0)
                {
                    MessageBox.Show("Please select the files.");
                    return;
                }
                // The trailing separator is removed because the folder and the returned archive
                // name are combined again below.
                string strZipFolder = Path.GetTempPath().TrimEnd('\\', '/');
                string strZipName = new cls_Email().Create_Zip_For_Email(arrPaths, strZipFolder, "");
                // An empty name from Create_Zip_For_Email is treated as failure and nothing is
                // mailed.
                if (strZipName == "")
                {
                    MessageBox.Show("Could not create the zip file.");
                    return;
                }
                Send_Mail(new ArrayList { Path.Combine(strZipFolder, strZipName) }, "");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void zipEmailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnZipandEmail_Click(sender, e);
        }

        private void Send_Mail(ArrayList arrAttachments, string strBody)
        {
            // Opens a new mail through the Outlook object model with every path attached, and
            // Display(false) shows it without blocking so the user can edit and send it.
            Outlook.Application olApp = new Outlook.Application();
            Outlook.MailItem objMail = (Outlook.MailItem)olApp.CreateItem(Outlook.OlItemType.olMailItem);
            foreach (string strpath in arrAttachments)
            {
                objMail.Attachments.Add(strpath);
            }
            objMail.Body = strBody;
            objMail.Display(false);
        }

        private void btnDuplicateFiles_Click(object sender, EventArgs e)
        {
            try
            {
                // With neither option chosen the message shows and neither branch below runs.
                if (rdoSelectedDuplicates.Checked == false && rdoAllDuplicates.Checked == false)
                {
                    MessageBox.Show("Please select radio button (Selected / All)");
                }
                if (rdoSelectedDuplicates.Checked == true && listView_files.SelectedIndices.Count == 0)
                {
                    MessageBox.Show("Please select at least one file from the list.");
                    return;
                }
                if (rdoSelectedDuplicates.Checked == true)
                {
                    System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
                    for (int row = 0; row < this.listView_files.SelectedIndices.Count; row++)
                    {
                        // Only file rows pass IsFile; the worker receives ListViewItems, not
                        // paths.
                        if (IsFile((System.Windows.Forms.ListViewItem)this.arrlist[this.listView_files.SelectedIndices[row]]))
                        {
                            arrlist.Add((System.Windows.Forms.ListViewItem)this.arrlist[this.listView_files.SelectedIndices[row]]);
                        }
                    }
                    if (arrlist.Count > 0)
                    {
                        this.grpB_Status.Visible = true;
                        this.lblTotalDuplicateFiles_caption.Visible = true;
                        this.lblTotalDuplicateFiles_caption.Text = "Searching for duplicate files...";
                        this.lblTotalDuplicationfiles.Visible = true;
                        buttonDesableOnClick();
                        // The selected items reach the worker as e.Argument; for All the argument
                        // is null and the worker uses the whole arrlist.
                        backgroundWorker_duplicate.RunWorkerAsync(arrlist);
                    }
                    else
                    {
                        MessageBox.Show("Please select at least one file from the list. folders/emails are not allowed to find duplicate");
                    }
                }
                else if (rdoAllDuplicates.Checked == true)
                {
                    this.grpB_Status.Visible = true;
                    this.lblTotalDuplicateFiles_caption.Visible = true;
                    this.lblTotalDuplicateFiles_caption.Text = "Searching for duplicate files...";
                    this.lblTotalDuplicationfiles.Visible = true;
                    buttonDesableOnClick();
                    backgroundWorker_duplicate.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void backgroundWorker_duplicate_DoWork(object sender, DoWorkEventArgs e)
        {
            // Every candidate is compared with every file row of arrlist, so the work grows with
            // candidates times list size.
            System.Collections.ArrayList arrlistFiles_Folder = e.Argument != null ? (System.Collections.ArrayList)e.Argument : this.arrlist;
            Boolean IsSet = false;
            Random ran = new Random();
            int marker = 1;
            int dummy = 0;
            using (cls_Manage_files objManageFile = new cls_Manage_files())
            {
                foreach (System.Windows.Forms.ListViewItem mitem in arrlistFiles_Folder)
                {
                    if (!IsFile(mitem))
                    {
                        continue;
                    }
                    dummy++;
                    // One random colour per candidate, redrawn until its brightness is at least
                    // 0.4; matching rows share the candidate's colour and marker.
                    System.Drawing.Color colornumber = System.Drawing.Color.FromArgb(ran.Next(255), ran.Next(255), ran.Next(255));
                    while (colornumber.GetBrightness() < 0.4)
                    {
                        colornumber = System.Drawing.Color.FromArgb(ran.Next(255), ran.Next(255), ran.Next(255));
                    }
                    // Only rows whose sub-item 8 is "G" take part, on both sides of the
                    // comparison.
                    if (mitem.SubItems[8].Text.ToString().Trim() == "G")
                    {
                        foreach (System.Windows.Forms.ListViewItem sitem in this.arrlist)
                        {
                            if (IsFile(sitem) && mitem.SubItems[1].Text.ToString().Trim() != sitem.SubItems[1].Text.ToString().Trim() && sitem.SubItems[8].Text.ToString().Trim() == "G")
                            {
                                try
                                {
                                    // Sub-item 10, the value column 5 sorts by, must be equal
                                    // first, so FileCompare reads content only for rows with
                                    // matching values there.
                                    if (mitem.SubItems[10].Text.ToString().Trim() == sitem.SubItems[10].Text.ToString().Trim() && objManageFile.FileCompare(mitem.SubItems[1].Text.ToString(), sitem.SubItems[1].Text.ToString()))
                                    {
                                        SetColor(new object[] { sitem, colornumber, marker });
                                        IsSet = true;
                                    }
                                }
                                catch { }
                            }
                            if (this.backgroundWorker_duplicate.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                    // The candidate is coloured only if at least one other row matched it, and the
                    // flag is reset for the next candidate.
                    if (IsSet == true)
                    {
                        SetColor(new object[] { mitem, colornumber, marker });
                        IsSet = false;
                    }
                    // marker advances once per file candidate, whether or not it matched.
                    marker++;
                }
            }
            // dummy counts file candidates, so zero means the selection or list held no files.
            if (dummy <= 0)
            {
                MessageBox.Show("There are no files to find duplicate, folders/emails are not allowed to find duplicate");
            }
        }

        private void backgroundWorker_duplicate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(this, "Background processing completed with errors: " + e.Error.Message, "ERROR!");
            }
            else if (e.Cancelled)
            {
                MessageBox.Show(this, "Background processing cancelled.", "Cancelled");
            }
            this.grpB_Status.Visible = false;
            buttonEnableOnFinish();
            DisplayFileCount_Invoke();
            // Start_Listing sets the label to "..."; any other text is read as a count, and more
            // than zero sorts arrlist on sub-item 8 and redraws it.
            if (this.lblTotalDuplicationfiles.Text.ToString() != "..." && Convert.ToInt32(this.lblTotalDuplicationfiles.Text.ToString()) > 0)
            {
                this.lblTotalDuplicateFiles_caption.Text = "Total duplicate files:";
                arrlist.Sort(new cls_Sort_Arrylist_ListView(0, 8, 0));
                DisplayInListView_ClearSelection_Invoke();
            }
            else
            {
                this.lblTotalDuplicateFiles_caption.Text = "No duplicate files found";
                this.lblTotalDuplicationfiles.Visible = false;
            }
        }

        private void btnStatusCancel_Click(object sender, EventArgs e)
        {
            // Cancels only the first busy worker in this order and returns;
            // backgroundworker_ChildCount is not in this list.
            foreach (BackgroundWorker worker in new BackgroundWorker[] { backgroundWorker_bookmarks, backgroundWorker1, backgroundWorker_labels, backgroundWorker_duplicate, backgroundworker_latestlabel, backgroundWorker_WinOpenDocument, backgroundWorker_Document_summaries })
            {
                if (worker.IsBusy)
                {
                    worker.CancelAsync();
                    return;
                }
            }
        }

        /// <summary>
        /// "Show details": opens the right pane on the Details of the selection.
        /// </summary>
        private void BtnViewDetails_Click(object sender, EventArgs e)
        {
            try
            {
                // Both right-hand panels are uncollapsed so the details pane is visible.
                this.splitContainer_Result_Preview.Panel2Collapsed = false;
                this.splitContainer_Preview_File_Details.Panel2Collapsed = false;
                displayFileDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void detailsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            BtnViewDetails_Click(sender, e);
        }
        #endregion

        #region Preview, Explorer, AI summary, text to speech
        private void toolStripButton_PreviewPane_Click(object sender, EventArgs e)
        {
            try
            {
                // The preview setting is a shared flag in Functions; it is flipped, saved as "1"
                // or "0", read back, and the preview and details are redrawn.
                Functions.IsPreviewPane_On_QuickSearch = !Functions.IsPreviewPane_On_QuickSearch;
                set_PreviewStatus_bkp(Functions.IsPreviewPane_On_QuickSearch ? "1" : "0");
                Get_Preview_Status();
                PreviewPaneLoad();
                displayFileDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void shellFilePreview1_LoadPreview(object sender, Jam.Shell.LoadPreviewEventArgs e)
        {
            // Trailing separators are trimmed so a folder yields its own name, e.g. "C:\Docs\"
            // shows "Docs".
            label4.Text = "Preview: " + Path.GetFileName(e.Path.TrimEnd('\\', '/'));
        }

        /// <summary>
        /// Opens the system file browser on the folder of the selected item, or on the user's
        /// documents when nothing is selected.
        /// </summary>
        private void toolStripAddExplorer_Click(object sender, EventArgs e)
        {
            try
            {
                string strFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // Opens the selected path if it is a folder, otherwise its parent; a selected mail
                // or no selection opens the documents folder.
                if (listView_files.SelectedIndices.Count > 0 && GetSelected_EntryID(0) == "")
                {
                    string strPath = ((ListViewItem)arrlist[listView_files.SelectedIndices[0]]).SubItems[1].Text.Trim();
                    strFolder = Directory.Exists(strPath) ? strPath : Path.GetDirectoryName(strPath);
                }
                using (cls_Manage_files objManageFile = new cls_Manage_files())
                {
                    objManageFile.OpenFileFolder(strFolder);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void toolStripAddExplorer2_Click(object sender, EventArgs e)
        {
            toolStripAddExplorer_Click(sender, e);
        }

        /// <summary>The text of a document: PDF and DOCX through cls_PDF_reader, other files as text.</summary>
        private static string Get_Document_Text(string strPath)
        {
            string strExt = Path.GetExtension(strPath).ToLower();
            // The extension test ignores case; any file that is not PDF or DOCX is read whole as
            // text, whatever its format.
            cls_PDF_reader objReader = new cls_PDF_reader();
            if (strExt == ".pdf")
            {
                return objReader.GetText_PDF(strPath);
            }
            if (strExt == ".docx")
            {
                return objReader.GetText_Docx(strPath);
            }
            return File.ReadAllText(strPath);
        }

        /// <summary>The one selected file, or "" with a message.</summary>
        private string Get_Single_Selected_File()
        {
            // Exactly one row, and it must be a file; otherwise the user is told, and "" tells
            // callers to stop.
            if (listView_files.SelectedIndices.Count != 1 || !IsFile(arrlist[listView_files.SelectedIndices[0]]))
            {
                MessageBox.Show("Please select one file.");
                return "";
            }
            return ((ListViewItem)arrlist[listView_files.SelectedIndices[0]]).SubItems[1].Text.Trim();
        }

        /// <summary>Summarises the selected document, stores the summary and shows it in the details pane.</summary>
        private void btnAISummary_Click(object sender, EventArgs e)
        {
            try
            {
                string strPath = Get_Single_Selected_File();
                if (strPath == "")
                {
                    return;
                }
                // Summarize gets the extracted text and the value 3; a blank result stops before
                // anything is stored.
                string strSummary = new AI_Summary_Service.Summarizer().Summarize(Get_Document_Text(strPath), 3);
                if (strSummary.Trim() == "")
                {
                    MessageBox.Show("The document has no text to summarise.");
                    return;
                }
                using (cls_Manage_files objManageFile = new cls_Manage_files())
                {
                    // The summary is saved for the path before it is shown.
                    objManageFile.AI_Summary_Save(strPath, strSummary);
                }
                splitContainer_Result_Preview.Panel2Collapsed = false;
                // The details pane shows the summary until the next selection redraws it.
                rtb_FileDetails.Text = "AI summary of " + Path.GetFileName(strPath) + ":\n\n" + strSummary;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void aISummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnAISummary_Click(sender, e);
        }

        /// <summary>Reads the selected document aloud; a second click stops it.</summary>
        private void btnListen_Click(object sender, EventArgs e)
        {
            try
            {
                // A running speech is cancelled and the click ends there, so the same button
                // starts and stops reading.
                if (objSpeech != null && objSpeech.State == System.Speech.Synthesis.SynthesizerState.Speaking)
                {
                    objSpeech.SpeakAsyncCancelAll();
                    return;
                }
                string strPath = Get_Single_Selected_File();
                if (strPath == "")
                {
                    return;
                }
                if (objSpeech == null)
                {
                    // One synthesizer is reused across clicks; SpeakAsync returns at once while
                    // reading continues in the background.
                    objSpeech = new System.Speech.Synthesis.SpeechSynthesizer();
                }
                objSpeech.SpeakAsync(Get_Document_Text(strPath));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void textToSpeechToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnListen_Click(sender, e);
        }
        #endregion

        private void Label_Quick_Search_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks every worker, the count worker included, to stop; CancelAsync only sets
            // CancellationPending, so each loop ends at its next check.
            foreach (BackgroundWorker worker in new BackgroundWorker[] { backgroundWorker_bookmarks, backgroundWorker1, backgroundWorker_labels, backgroundWorker_duplicate, backgroundworker_latestlabel, backgroundWorker_WinOpenDocument, backgroundWorker_Document_summaries, backgroundworker_ChildCount })
            {
                if (worker.IsBusy)
                {
                    worker.CancelAsync();
                }
            }
            // The preview pane is unloaded as the form closes.
            PreviewPaneUnload();
        }
    }
}
