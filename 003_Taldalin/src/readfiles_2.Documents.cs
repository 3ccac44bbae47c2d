/*
 * Drives the list and the side panes of the search form. Each "recent" button goes through
 * Start_Listing, which saves the back history, resets arrlist and starts a BackgroundWorker. That
 * worker feeds rows through Add_Stored_Items and Add_Stored_Item into arrlist, and
 * Listing_Completed then shows the list and sets the buttons. The other handlers act on the
 * current selection, read through listView_files.SelectedIndices as positions in arrlist: they
 * summarise, speak, mail, zip, preview, copy or open it. Mail items are told apart from files and
 * folders by a non-empty entry ID (SubItems[9] or GetSelected_EntryID).
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using MelriNix.Classes;

namespace Taldalin
{
    /// <summary>
    /// "Search — Advanced Search / manage": recent items, document summaries, AI summary, text to
    /// speech, send and zip &amp; email, zip / unzip, preview and details, and the shell actions.
    /// </summary>
    public partial class readfiles_2 : Form
    {
        /// <summary>
        /// Stays null until the first Listen click, then the same synthesizer is reused so that a
        /// later click can find it speaking and cancel it.
        /// </summary>
        private System.Speech.Synthesis.SpeechSynthesizer objSpeech = null;

        #region Recent items and document summaries

        /// <summary>Starts a listing worker the way the Bookmarks button does, under a history key.</summary>
        private void Start_Listing(string strKey, string strTitle, BackgroundWorker worker)
        {
            // RunWorkerAsync throws on a busy BackgroundWorker, so a second click during a listing
            // is refused here before any state is touched.
            if (worker.IsBusy)
            {
                MessageBox.Show("Please wait, your previous action is still being processed.");
                return;
            }
            // The search on screen goes into the Back history only when this listing is a fresh
            // click (not a Back/Forward replay) and something was listed; an empty list is not
            // worth returning to.
            if (IsClickedOnBack_Forward == false && arrlist.Count != 0)
            {
                AddNavBackForwardItem(this.toolStripSplitButton_Back, strSearchCritarea_for_Back, toolStriplblTitle.Text.ToString());
            }
            // The key of the new listing, joined to "1" by strSepratorBack, becomes what the next
            // listing will push onto the Back history.
            strSearchCritarea_for_Back = strKey + strSepratorBack + "1";
            IsClickedOnBack_Forward = false;
            this.toolStriplblTitle.Text = strTitle;
            // arrlist is emptied and rebuilt before the worker starts, because the worker appends
            // to it from its own thread.
            DisposeArrayList();
            SetArrayList();
            this.lblRunningFolder.Visible = true;
            FolderStatus(new object[] { "Retrieving " + strTitle.ToLower() });
            // The table of missing paths is prepared before the worker, since Add_Stored_Item
            // hands unreachable paths to AddRow_in_tblPath.
            CreateColumn_tblPath();
            buttonDesableOnSelection();
            // Clear stays disabled until Listing_Completed enables it again, so the list can't be
            // cleared while the worker is filling it.
            this.btnClear.Enabled = false;
            buttonDesableOnClick();
            ResetDisplayLimit();
            worker.RunWorkerAsync();
        }

        /// <summary>Adds one stored item (path, Doc_Type_ID 1 file / 2 folder / 3 mail) to the list.</summary>
        private void Add_Stored_Item(DataRow dr)
        {
            // Rows carry Path and Doc_Type_ID; mail rows also carry OutlookFolderEntryID and
            // OutlookFolderStoreID, which are read only in the mail branch.
            string strType = dr["Doc_Type_ID"].ToString().Trim();
            string strPath = dr["Path"].ToString().Trim();
            if (strType == "1")
            {
                FileInfo fileInfo = new FileInfo(strPath);
                // A file that no longer exists is not listed; its path goes to AddRow_in_tblPath
                // instead.
                if (!fileInfo.Exists)
                {
                    AddRow_in_tblPath(strPath, "File");
                    return;
                }
                arrlist.Add(Get_ListViewItem(fileInfo.Name, fileInfo.FullName, fileInfo.CreationTime.ToString(), fileInfo.LastWriteTime.ToString(), fileInfo.Extension, fileInfo.Length, "", "", "G", "", "", ""));
            }
            else if (strType == "2")
            {
                DirectoryInfo dirInfo = new DirectoryInfo(strPath);
                if (!dirInfo.Exists)
                {
                    AddRow_in_tblPath(strPath, "Folder");
                    return;
                }
                // The size comes from DirSize, and the two counts are of the folder's direct
                // subfolders and files only, because GetDirectories and GetFiles with one pattern
                // search only the top level.
                arrlist.Add(Get_ListViewItem(dirInfo.Name, dirInfo.FullName, dirInfo.CreationTime.ToString(), dirInfo.LastWriteTime.ToString(), "Folder", DirSize(dirInfo), dirInfo.GetDirectories("*").Length.ToString(), dirInfo.GetFiles("*").Length.ToString(), "G", "", "", ""));
            }
            else
            {
                // For a mail row the Path column holds the item's entry ID: the folder is found
                // from its stored entry and store IDs, then the item inside that store. A deleted
                // or moved item throws here, and the caller's per-row catch reports it and skips
                // the row.
                Outlook.NameSpace olSession = new Outlook.Application().GetNamespace("MAPI");
                Outlook.MAPIFolder fldr = olSession.GetFolderFromID(dr["OutlookFolderEntryID"].ToString().Trim(), dr["OutlookFolderStoreID"].ToString().Trim());
                Outlook.MailItem obj = (Outlook.MailItem)olSession.GetItemFromID(strPath, fldr.StoreID);
                // For a mail the name column gets the sender and the second column the subject in
                // place of a path; the type column gets the folder name. The three IDs go last so
                // that later actions can find the item again.
                arrlist.Add(Get_ListViewItem(obj.SenderName ?? "", (obj.Subject ?? "").Trim(), obj.ReceivedTime.ToString(), obj.LastModificationTime.ToString(), fldr.Name, obj.Size, "", "", "G", obj.EntryID, fldr.EntryID, fldr.StoreID));
            }
        }

        /// <summary>
        /// Adds every row of the DataSet and takes ownership of it: the finally disposes it on
        /// completion, on cancellation and on error alike.
        /// </summary>
        private void Add_Stored_Items(DataSet ds, BackgroundWorker worker, DoWorkEventArgs e)
        {
            try
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Cancellation is checked once per row, so a cancel stops after the current
                    // item and marks the worker result as cancelled.
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Each row has its own try, so one unreadable file or missing mail is reported
                    // and the rest of the rows are still listed.
                    try
                    {
                        Add_Stored_Item(dr);
                    }
                    catch (Exception ex)
                    {
                        Functions.ErrorReport(ex.ToString());
                    }
                }
            }
            finally
            {
                ds.Dispose();
            }
        }

        /// <summary>The end of a listing: the list, the buttons, and the paths found missing.</summary>
        private void Listing_Completed(RunWorkerCompletedEventArgs e)
        {
            // An error is shown but the rest still runs, so whatever was collected before the
            // failure is displayed and the buttons are restored.
            if (e.Error != null)
            {
                MessageBox.Show(this, "Background processing completed with errors: " + e.Error.Message, "ERROR!");
            }
            this.DisplayInListView_ClearSelection_Invoke();
            buttonEnableOnFinish();
            this.grpB_Status.Visible = false;
            this.lblRunningFolder.Visible = false;
            // The missing-path dialog is modal: the list-dependent buttons below are set only
            // after the user closes it.
            if (dtPath.Rows.Count > 0)
            {
                Path_monitor pm = new Path_monitor(1);
                pm.dtpath = dtPath;
                pm.ShowDialog();
            }
            if (this.listView_files.Items.Count > 0)
            {
                buttonEnableOnGetList();
            }
            else
            {
                buttonDesableOnGetList();
            }
            this.btnClear.Enabled = true;
        }

        private void buttonlatestlabel_Click(object sender, EventArgs e)
        {
            try
            {
                // Each recent button only chooses a history key, a title and its worker; the
                // shared steps are in Start_Listing.
                Start_Listing("RecentTagged", "Recently tagged items", backgroundworker_latestlabel);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>The items most recently labelled, bookmarked or commented.</summary>
        private void backgroundworker_latestlabel_DoWork(object sender, DoWorkEventArgs e)
        {
            // The cls_Label instance is disposed when the worker is done; the DataSet it returns
            // is disposed by Add_Stored_Items.
            using (cls_Label objLabel = new cls_Label())
            {
                Add_Stored_Items(objLabel.Label_Documents_Display_Latest(), backgroundworker_latestlabel, e);
            }
        }

        private void backgroundworker_latestlabel_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Listing_Completed(e);
        }

        private void btncurrentlyopendoc_Click(object sender, EventArgs e)
        {
            try
            {
                Start_Listing("RecentDocument", "Windows - Recent files", backgroundWorker_WinOpenDocument);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>The user's Recent folder (the one ShellUtils.AddToRecentList writes to).</summary>
        private static string Get_Recent_Folder()
        {
            // When GetFolderPath returns an empty string for Recent, the path is built by hand as
            // the Recent folder under the roaming application data folder.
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
            // A shortcut file is read as raw bytes and decoded twice, once with the system code
            // page and once as UTF-16. Either text may hold the target path, and the first
            // decoding that yields an existing path wins.
            byte[] data = File.ReadAllBytes(strShortcut);
            foreach (string strText in new string[] { Encoding.Default.GetString(data), Encoding.Unicode.GetString(data) })
            {
                // The pattern finds runs of three or more characters outside the control range
                // 0x00–0x1F. A UTF-16 path read with the code page has a NUL between its letters,
                // so "C:\a.txt" breaks into one-character pieces and never matches; the Unicode
                // pass joins it back into one run that does.
                foreach (Match m in Regex.Matches(strText, @"[^\x00-\x1f]{3,}"))
                {
                    string strCandidate = m.Value.Trim();
                    // Only text that names a file or folder existing right now is accepted, so the
                    // targets of stale shortcuts come back as "" and are skipped.
                    if (File.Exists(strCandidate) || Directory.Exists(strCandidate))
                    {
                        return strCandidate;
                    }
                }
            }
            return "";
        }

        /// <summary>The files and folders of the Recent folder that still exist, newest first.</summary>
        private void backgroundWorker_WinOpenDocument_DoWork(object sender, DoWorkEventArgs e)
        {
            string strRecent = Get_Recent_Folder();
            if (!Directory.Exists(strRecent))
            {
                // With no Recent folder the worker ends at once and Listing_Completed shows an
                // empty list.
                return;
            }
            FileInfo[] shortcuts = new DirectoryInfo(strRecent).GetFiles();
            // Sorts by the shortcut's own last write time, descending, so the most recently used
            // items come first.
            Array.Sort(shortcuts, (a, b) => b.LastWriteTime.CompareTo(a.LastWriteTime));
            ArrayList arrSeen = new ArrayList();
            int n = 0;
            foreach (FileInfo shortcut in shortcuts)
            {
                if (backgroundWorker_WinOpenDocument.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                try
                {
                    string strTarget = Get_Shortcut_Target(shortcut.FullName);
                    // arrSeen holds targets already listed: when several shortcuts point to one
                    // file, only the newest is shown.
                    if (strTarget == "" || arrSeen.Contains(strTarget))
                    {
                        continue;
                    }
                    arrSeen.Add(strTarget);
                    // A one-row table with just Path and Doc_Type_ID lets Add_Stored_Item be
                    // reused; the Outlook columns are never read for types 1 and 2. The target is
                    // known to exist, so a path that is not a file is a folder.
                    DataTable dt = new DataTable();
                    dt.Columns.Add("Path");
                    dt.Columns.Add("Doc_Type_ID");
                    dt.Rows.Add(strTarget, File.Exists(strTarget) ? "1" : "2");
                    Add_Stored_Item(dt.Rows[0]);
                    n++;
                    // The running count of items added so far goes out as the progress state, and
                    // the ProgressChanged handler shows it in lblFileName.
                    backgroundWorker_WinOpenDocument.ReportProgress(0, n);
                }
                catch (Exception ex)
                {
                    // A shortcut that can't be read or resolved is reported and skipped; the loop
                    // goes on with the next one.
                    Functions.ErrorReport(ex.ToString());
                }
            }
        }

        private void backgroundWorker_WinOpenDocument_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lblFileName.Text = Convert.ToString(e.UserState);
        }

        private void backgroundWorker_WinOpenDocument_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Listing_Completed(e);
        }

        private void btnDocument_summaries_Latest_Click(object sender, EventArgs e)
        {
            try
            {
                Start_Listing("RecentDocument_summaries", "Document summaries", backgroundWorker_Document_summaries);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>The documents that have an AI summary, newest first.</summary>
        private void backgroundWorker_Document_summaries_DoWork(object sender, DoWorkEventArgs e)
        {
            using (cls_Manage_files objManageFile = new cls_Manage_files())
            {
                Add_Stored_Items(objManageFile.AI_Summary_Display(), backgroundWorker_Document_summaries, e);
            }
        }

        private void backgroundWorker_Document_summaries_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Listing_Completed(e);
        }

        #endregion

        #region AI summary and text to speech

        /// <summary>The text of a document: PDF and DOCX through cls_PDF_reader, other files as text.</summary>
        private static string Get_Document_Text(string strPath)
        {
            // The extension is lower-cased, so ".PDF" and ".Docx" take the reader paths too; every
            // other extension is read whole as text.
            string strExt = Path.GetExtension(strPath).ToLower();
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
            // Exactly one item must be selected, and Isfile(0) must accept it, so folders and
            // mails are refused. The returned "" is the signal callers test for.
            if (listView_files.SelectedIndices.Count != 1 || !Isfile(0))
            {
                MessageBox.Show("Please select one file.");
                return "";
            }
            // SelectedIndices holds positions in arrlist, and SubItems[1] of a file item is its
            // full path.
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
                // The text is extracted on the UI thread before summarising, so a large document
                // holds up the form until both steps finish.
                string strSummary = new AI_Summary_Service.Summarizer().Summarize(Get_Document_Text(strPath), 3);
                // A blank summary is neither saved nor shown, so an empty document leaves the
                // stored summaries untouched.
                if (strSummary.Trim() == "")
                {
                    MessageBox.Show("The document has no text to summarise.");
                    return;
                }
                using (cls_Manage_files objManageFile = new cls_Manage_files())
                {
                    // The summary is saved before it is displayed; if saving throws, the catch
                    // shows the message and the details pane keeps its old text.
                    objManageFile.AI_Summary_Save(strPath, strSummary);
                }
                splitContainer_Result_Preview.Panel2Collapsed = false;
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
                // A click while speech is running only stops it and returns, so a button acts as a
                // toggle. In any other state the click starts reading the current selection.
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
                    objSpeech = new System.Speech.Synthesis.SpeechSynthesizer();
                }
                // SpeakAsync returns at once, so the form stays usable while reading; the text is
                // still extracted synchronously first.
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

        #region Send, zip and email, zip / unzip

        /// <summary>A new Outlook mail with the files attached, shown to the user.</summary>
        private void Send_Mail(ArrayList arrFiles)
        {
            Outlook._Application objApp = new Outlook.ApplicationClass();
            Outlook.MailItem objMail = (Outlook.MailItem)objApp.CreateItem(Outlook.OlItemType.olMailItem);
            string strNames = "";
            foreach (string strFile in arrFiles)
            {
                objMail.Attachments.Add(strFile);
                // The subject is the attached file names joined by ", ": "a.txt" and "b.pdf" give
                // "a.txt, b.pdf".
                strNames = strNames + (strNames == "" ? "" : ", ") + Path.GetFileName(strFile);
            }
            objMail.Subject = strNames;
            // Display(false) opens the mail without blocking, so the user edits and sends it and
            // this method returns right away.
            objMail.Display(false);
        }

        /// <summary>The selected files (folders and mails can't be attached), or null with a message.</summary>
        private ArrayList Get_Selected_Files_Only()
        {
            ArrayList arrFiles = new ArrayList();
            // i is a position in the selection, not in arrlist; Isfile(i) checks the i-th selected
            // item, and only files are kept.
            for (int i = 0; i < listView_files.SelectedIndices.Count; i++)
            {
                if (Isfile(i))
                {
                    arrFiles.Add(((ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[1].Text.Trim());
                }
            }
            // When files and folders are mixed, the folders are dropped silently; the message
            // appears only when no file at all is left. Callers test for null.
            if (arrFiles.Count == 0)
            {
                MessageBox.Show("Please select at least one file, folders/emails can't be attached");
                return null;
            }
            return arrFiles;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                ArrayList arrFiles = Get_Selected_Files_Only();
                if (arrFiles != null)
                {
                    Send_Mail(arrFiles);
                }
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

        /// <summary>The selected files zipped into one file in the temporary folder, attached to a new mail.</summary>
        private void btnZipandEmail_Click(object sender, EventArgs e)
        {
            try
            {
                ArrayList arrFiles = Get_Selected_Files_Only();
                if (arrFiles == null)
                {
                    return;
                }
                // Any trailing separator is trimmed from the temp path so that the folder is
                // passed in the same form as the other folder paths; the result is joined back
                // with Path.Combine.
                string strFolder = Path.GetTempPath().TrimEnd('\\', '/');
                string strZip;
                using (cls_Email objEmail = new cls_Email())
                {
                    strZip = objEmail.Create_Zip_For_Email(arrFiles, strFolder, "");
                }
                // Create_Zip_For_Email gives back the zip's file name, or "" when the zip could
                // not be made, and nothing is mailed then.
                if (strZip == "")
                {
                    MessageBox.Show("The zip file could not be made.");
                    return;
                }
                // The mail gets the single zip as its only attachment, so its subject is the zip's
                // file name.
                Send_Mail(new ArrayList(new string[] { Path.Combine(strFolder, strZip) }));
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

        /// <summary>
        /// A selected .zip is unpacked into a folder of its name beside it; other selected items
        /// are packed into a .zip beside themselves.
        /// </summary>
        private void Zip_Unzip_Selected()
        {
            // Every selected item is handled in turn, and each one shows its own result message.
            ArrayList arrPaths = GetSelected_Files_path();
            if (arrPaths.Count == 0)
            {
                MessageBox.Show("Please select atleast one item");
                return;
            }
            using (cls_Email objEmail = new cls_Email())
            {
                foreach (string strPath in arrPaths)
                {
                    // The trailing separator is trimmed first so that a folder path yields its own
                    // name. For "C:\Docs\a.zip" strBase is "C:\Docs\a", and for "C:\Docs\Proj\" it
                    // is "C:\Docs\Proj".
                    string strBase = Path.Combine(Path.GetDirectoryName(strPath.TrimEnd('\\', '/')), Path.GetFileNameWithoutExtension(strPath.TrimEnd('\\', '/')));
                    // Only an existing file ending in .zip, in any letter case, is unpacked; a
                    // folder named "x.zip" fails File.Exists and is packed instead.
                    if (File.Exists(strPath) && Path.GetExtension(strPath).ToLower() == ".zip")
                    {
                        // Extract_ZipFile makes the folder named after the zip inside the folder it is given.
                        objEmail.Extract_ZipFile(strPath, Path.GetDirectoryName(strPath), "", "");
                        MessageBox.Show("Unzipped to " + strBase);
                    }
                    else
                    {
                        // A folder is packed next to itself under its own name ("C:\Docs\Proj\" →
                        // "C:\Docs\Proj.zip"); a file is packed under its name without extension
                        // ("C:\Docs\b.txt" → "C:\Docs\b.zip").
                        string strZip = (Directory.Exists(strPath) ? strPath.TrimEnd('\\', '/') : strBase) + ".zip";
                        if (objEmail.Create_Zip(Directory.Exists(strPath) ? strPath : strPath, strZip))
                        {
                            MessageBox.Show("Zipped to " + strZip);
                        }
                        else
                        {
                            MessageBox.Show("The zip file could not be made: " + strZip);
                        }
                    }
                }
            }
        }

        #endregion

        #region Preview and details

        /// <summary>Reads the preview pane setting that set_PreviewStatus_bkp writes ("1" shown).</summary>
        private void Read_Preview_Status()
        {
            try
            {
                // The settings file sits in the application's startup folder; when it is missing,
                // the current flag is left unchanged.
                string strFile = Path.Combine(Application.StartupPath, "status_preview_Settings.xml");
                if (File.Exists(strFile))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(strFile);
                    XmlNodeList nodes = doc.GetElementsByTagName("PreviewStatus");
                    // The pane is on only when the first PreviewStatus element holds exactly "1";
                    // a missing element or any other value turns it off.
                    Functions.IsPreviewPane_On_AdvanceSearch = nodes.Count > 0 && nodes[0].InnerText.Trim() == "1";
                }
            }
            catch (Exception ex)
            {
                // Errors are reported rather than shown, so a bad settings file does not stop the
                // form.
                Functions.ErrorReport(ex.ToString());
            }
        }

        private void toolStripButton_PreviewPane_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is flipped and saved first; Get_Preview_Status then applies it, and
                // only after that are the preview and details reloaded for the current selection.
                Functions.IsPreviewPane_On_AdvanceSearch = !Functions.IsPreviewPane_On_AdvanceSearch;
                set_PreviewStatus_bkp(Functions.IsPreviewPane_On_AdvanceSearch ? "1" : "0");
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
            // The trailing separator is trimmed because GetFileName of a folder path ending in one
            // is "", which would leave the label without a name.
            label4.Text = "Preview: " + Path.GetFileName(e.Path.TrimEnd('\\', '/'));
        }

        /// <summary>Opens the details pane and shows the details of the selection in it.</summary>
        private void BtnViewDetails_Click(object sender, EventArgs e)
        {
            // The pane is uncollapsed before it is filled, so the details and preview are drawn
            // into a visible panel.
            splitContainer_Result_Preview.Panel2Collapsed = false;
            displayFileDetails();
            PreviewPaneLoad();
        }

        /// <summary>
        /// The details pane: the number of selected items, and for one item its name, path,
        /// dates, size, labels, bookmark and comments.
        /// </summary>
        private void displayFileDetails()
        {
            try
            {
                int count = listView_files.SelectedIndices.Count;
                lblSelectedItems.Text = count.ToString();
                // The bookmark picture is hidden first, so it never lingers from an earlier
                // selection when nothing, several items, or a failing lookup follows.
                pic_Bookmarks.Visible = false;
                // With no selection or with several items, only the count is shown and the text is
                // cleared.
                if (count != 1)
                {
                    rtb_FileDetails.Text = "";
                    return;
                }
                ListViewItem item = (ListViewItem)arrlist[listView_files.SelectedIndices[0]];
                // Labels, bookmark and comments are stored by key: the entry ID (SubItems[9]) for
                // a mail, the path for a file or folder.
                string strKey = item.SubItems[9].Text.Trim() != "" ? item.SubItems[9].Text.Trim() : item.SubItems[1].Text.Trim();
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Name: " + item.SubItems[0].Text);
                // For a mail the second column holds the subject, so the caption follows the same
                // test as the key.
                sb.AppendLine((item.SubItems[9].Text.Trim() != "" ? "Subject: " : "Path: ") + item.SubItems[1].Text);
                sb.AppendLine("Created: " + item.SubItems[2].Text);
                sb.AppendLine("Modified: " + item.SubItems[3].Text);
                sb.AppendLine("Type: " + item.SubItems[4].Text);
                sb.AppendLine("Size: " + item.SubItems[5].Text);
                using (cls_Label objLabel = new cls_Label())
                {
                    string strLabels = "";
                    using (DataSet ds = objLabel.Label_Master_Display_ByPath(strKey))
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            // Label names are joined with ", "; with no labels the line reads
                            // "Labels: " with nothing after it.
                            strLabels = strLabels + (strLabels == "" ? "" : ", ") + dr["Label_Name"].ToString().Trim();
                        }
                    }
                    sb.AppendLine("Labels: " + strLabels);
                    bool isBookmarked = objLabel.IsBookmarksAttached(strKey);
                    pic_Bookmarks.Visible = isBookmarked;
                    sb.AppendLine("Bookmarked: " + (isBookmarked ? "Yes" : "No"));
                    using (DataSet ds = objLabel.Commenct_Dispaly(strKey))
                    {
                        sb.AppendLine("Comments:");
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            sb.AppendLine("  " + dr["Comments"].ToString().Trim());
                        }
                    }
                }
                rtb_FileDetails.Text = sb.ToString();
            }
            catch (Exception ex)
            {
                // This runs on every selection change, so errors are only reported; a message box
                // here would interrupt each click.
                Functions.ErrorReport(ex.ToString());
            }
        }

        /// <summary>A new selection: its buttons, its details and its preview.</summary>
        private void Selection_Changed()
        {
            // Buttons follow the selection: any selected item enables them, none disables them;
            // the details and preview then refresh to match.
            if (listView_files.SelectedIndices.Count > 0)
            {
                buttonEnableOnSelection();
            }
            else
            {
                buttonDesableOnSelection();
            }
            displayFileDetails();
            PreviewPaneLoad();
        }

        private void listView_files_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            Selection_Changed();
        }

        /// <summary>
        /// A range selection in a virtual ListView raises this event instead of one
        /// ItemSelectionChanged per item, so both events lead to the same refresh.
        /// </summary>
        private void listView_files_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            Selection_Changed();
        }

        #endregion

        #region Shell actions

        private void tsm_OpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens with no selection or when the first selected item is a mail,
                // which has no folder on disk.
                if (listView_files.SelectedIndices.Count == 0 || GetSelected_EntryID(0) != "")
                {
                    return;
                }
                string strPath = ((ListViewItem)arrlist[listView_files.SelectedIndices[0]]).SubItems[1].Text.Trim();
                using (cls_Manage_files objManageFile = new cls_Manage_files())
                {
                    // The trim makes a selected folder open its parent, with the folder listed
                    // inside it, just as a file opens the folder that holds it.
                    objManageFile.OpenFileFolder(Path.GetDirectoryName(strPath.TrimEnd('\\', '/')));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tsmOpenWith_Click(object sender, EventArgs e)
        {
            try
            {
                // Open With is offered only for exactly one selected file; any other selection is
                // ignored without a message.
                if (listView_files.SelectedIndices.Count == 1 && Isfile(0))
                {
                    using (cls_Manage_files objcls_Manage_files = new cls_Manage_files())
                    {
                        objcls_Manage_files.Windows_OpenWith_file_DailogBox(((ListViewItem)arrlist[listView_files.SelectedIndices[0]]).SubItems[1].Text.Trim());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>The selected files and folders to the clipboard, to be pasted (copied or moved) elsewhere.</summary>
        private void Selection_To_Clipboard(DragDropEffects effect)
        {
            // GetSelection returns null when there is nothing to put on the clipboard.
            string[] paths = GetSelection();
            if (paths == null)
            {
                MessageBox.Show("Please select atleast one item");
                return;
            }
            DataObject data = new DataObject(DataFormats.FileDrop, paths);
            // "Preferred DropEffect" is the shell clipboard format that tells a paste target
            // whether to copy or move. It is written as the 4-byte integer of the effect, so Copy
            // | Link gives 5 and Move gives 2.
            data.SetData("Preferred DropEffect", new MemoryStream(BitConverter.GetBytes((int)effect)));
            // Passing true keeps the data on the clipboard after this application exits.
            Clipboard.SetDataObject(data, true);
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Copy and Link are offered together, so the paste target may make either a copy
                // or a shortcut.
                Selection_To_Clipboard(DragDropEffects.Copy | DragDropEffects.Link);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Selection_To_Clipboard(DragDropEffects.Move);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Opens the folder of the selection (or of the list) in the system's file manager.</summary>
        private void toolStripAddExplorer_Click(object sender, EventArgs e)
        {
            try
            {
                string strFolder = "";
                // A selected file or folder chooses the folder (a folder opens itself, a file its
                // parent); a mail or an empty selection falls back to the first entry of
                // arrPathlist, and then to the Documents folder.
                if (listView_files.SelectedIndices.Count > 0 && GetSelected_EntryID(0) == "")
                {
                    string strPath = ((ListViewItem)arrlist[listView_files.SelectedIndices[0]]).SubItems[1].Text.Trim();
                    strFolder = Directory.Exists(strPath) ? strPath : Path.GetDirectoryName(strPath);
                }
                else if (arrPathlist.Count > 0)
                {
                    strFolder = arrPathlist[0].ToString();
                }
                else
                {
                    strFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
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

        private void toolStripSplitButton_Back_new_Click(object sender, EventArgs e)
        {
            // Both new buttons call the Back handler and differ only in the sender they pass,
            // which that handler uses to tell Back from Forward.
            toolStripSplitButton_Back_ButtonClick(this.toolStripSplitButton_Back, e);
        }

        private void toolStripSplitButton_Forward_new_Click(object sender, EventArgs e)
        {
            toolStripSplitButton_Back_ButtonClick(this.toolStripSplitButton_Forwrd, e);
        }

        /// <summary>Files and folders dropped on the Bookmarks button are bookmarked.</summary>
        private void btnBookmarks_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                ArrayList list = new ArrayList();
                // Each dropped path is tagged "|1" for a file or "|2" for a folder, the same codes
                // as Doc_Type_ID; paths that are neither are left out.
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
                // The caption is refreshed right after attaching, so the new count shows without
                // waiting for the timer.
                Bookmark_Caption_Count();
            }
            catch (Exception ex)
            {
                // An exception whose message equals Functions.Msg_NetworkNotAllowd is swallowed;
                // every other failure is shown.
                if (ex.Message != Functions.Msg_NetworkNotAllowd)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void btnComment_Click(object sender, EventArgs e)
        {
            toolStrip_read_Write_Comments_Click(sender, e);
        }

        /// <summary>Keeps the bookmark count up to date while the timer runs.</summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick recounts the bookmarks, so bookmarks attached from elsewhere show up in
            // the caption too.
            Bookmark_Caption_Count();
        }

        private void folderBrowserDialog1_HelpRequest(object sender, EventArgs e)
        {
        }

        private void splitContainer2_Panel2_Paint(object sender, PaintEventArgs e)
        {
        }

        #endregion
    }
}
