/*
 * Drives the result list of the readfiles_2 form. It loads bookmarked files, folders and Outlook
 * mails on one background worker and searches for duplicate files on another. It also handles the
 * list's menu actions (rename, delete to the Recycle Bin, compare, copy, move, zip, comments and
 * bookmark removal), the type filter boxes, view and sort options, and drag and drop onto labels.
 * The ArrayList field arrlist holds the ListViewItems behind the virtual listView_files: workers
 * append to it or scan it, and the completion handlers on the UI thread redisplay it through
 * DisplayInListView_ClearSelection_Invoke. Each worker is started after buttons are disabled, and
 * its completion handler enables them again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Data.SQLite;
using MelriNix.Classes;
using MelriNix.Classes.dbLayer;

namespace Taldalin
{
    public partial class readfiles_2 : System.Windows.Forms.Form
    {
        #region Bookmarking
        /// <summary>
        /// Switches the result list to bookmarked items: records the current view for Back
        /// navigation, empties the list, disables controls, then starts backgroundWorker_bookmarks,
        /// whose completion handler shows the items and enables the buttons again.
        /// </summary>
        private void btnBookmarks_Click(object sender, EventArgs e)
        {
            try
            {
                // A Back entry is pushed only when the user did not arrive through Back/Forward
                // and the list currently has items, so an empty list or a history replay adds no
                // entry.
                if (IsClickedOnBack_Forward == false && arrlist.Count != 0)
                {
                    AddNavBackForwardItem(this.toolStripSplitButton_Back, strSearchCritarea_for_Back, toolStriplblTitle.Text.ToString());
                }
                // The criteria saved for Back end up as "Bookmarked", the separator, then "1";
                // only the last assignment counts.
                strSearchCritarea_for_Back = "";
                strSearchCritarea_for_Back = "Bookmarked";
                strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + "1";
                // The flag is cleared so the next navigation away from this view records history
                // again.
                IsClickedOnBack_Forward = false;

                this.toolStriplblTitle.Text = "Bookmarked";
                // Both run before RunWorkerAsync, because the worker appends to arrlist as soon as
                // it starts.
                DisposeArrayList();
                SetArrayList();

                this.lblRunningFolder.Visible = true;

                FolderStatus(new object[] { "Retrieving bookmarked items" });

                // The duplicate-count label goes back to the "..." placeholder, which
                // backgroundWorker_duplicate_RunWorkerCompleted reads as no duplicates found.
                this.lblTotalDuplicationfiles.Text = "...";
                this.lblTotalDuplicationfiles.Visible = false;
                this.lblTotalDuplicateFiles_caption.Visible = false;
                this.btnBookmarks.Enabled = false;
                // CreateColumn_tblPath runs before the worker starts, because the worker calls
                // AddRow_in_tblPath for each bookmarked path that no longer exists and the
                // completion handler shows those rows.
                CreateColumn_tblPath();
                buttonDesableOnSelection();
                this.btnClear.Enabled = false;
                buttonDesableOnClick();
                ResetDisplayLimit();
                // The string "1" reaches DoWork as e.Argument; RunWorkerAsync throws if the worker
                // is already busy, and the catch below shows that message.
                this.backgroundWorker_bookmarks.RunWorkerAsync("1");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs on a worker thread. It loads bookmark rows through cls_Label.Bookmarks_Display and
        /// turns each row into a ListViewItem appended to arrlist, chosen by Doc_Type_ID: "1" a
        /// file, "2" a folder, any other value an Outlook mail item.
        /// </summary>
        private void backgroundWorker_bookmarks_DoWork(object sender, DoWorkEventArgs e)
        {
            string data = (string)e.Argument;
            FileInfo fileInfo;
            DataSet ds = null;
            try
            {
                using (cls_Label objLabel = new cls_Label())
                {
                    ds = objLabel.Bookmarks_Display();
                }
                // Only the first table of the DataSet is read; each row has its own try, so a
                // failing row skips only itself.
                foreach (DataRow drow in ds.Tables[0].Rows)
                {
                    string strType = "";
                    // Cancellation is checked once per row; returning keeps the items already
                    // added to arrlist, and the completion handler still runs and displays them.
                    if (this.backgroundWorker_bookmarks.CancellationPending)
                    {
                        return;
                    }
                    try
                    {
                        strType = drow["Doc_Type_ID"].ToString().Trim();
                        if (strType == "1")
                        {
                            fileInfo = new FileInfo(drow["path"].ToString().Trim());
                            // A file bookmark whose trimmed path does not exist goes to the
                            // missing-path table with its untrimmed path, and is not listed.
                            if (!fileInfo.Exists)
                            {
                                AddRow_in_tblPath(drow["path"].ToString(), "File");
                            }
                            else
                            {
                                // Existing files are listed with empty folder counts and empty
                                // email fields, plus the marker "G" that the duplicate search
                                // tests for.
                                arrlist.Add(Get_ListViewItem(fileInfo.Name.ToString(), fileInfo.FullName.ToString(), fileInfo.CreationTime.ToString(), fileInfo.LastWriteTime.ToString(), fileInfo.Extension.ToString(),
                                       fileInfo.Length, "", "", "G", "", "", ""));
                            }
                        }
                        else if (strType == "2")
                        {

                            // For a folder the size comes from DirSize, and the "*" pattern counts
                            // only its direct subfolders and files, so nested items are not
                            // included in those counts.
                            DirectoryInfo dirInfo = new DirectoryInfo(drow["path"].ToString().Trim());
                            // Any error while reading the folder, such as denied access, drops the
                            // bookmark without a message; it is neither listed nor recorded as
                            // missing.
                            try
                            {
                                if (!dirInfo.Exists)
                                {
                                    AddRow_in_tblPath(drow["path"].ToString(), "Folder");
                                }
                                else
                                {
                                    arrlist.Add(Get_ListViewItem(dirInfo.Name.ToString(), dirInfo.FullName.ToString(), dirInfo.CreationTime.ToString(), dirInfo.LastWriteTime.ToString(), "Folder",
                                                   DirSize(dirInfo), dirInfo.GetDirectories("*").Length.ToString(), dirInfo.GetFiles("*").Length.ToString(), "G", "", "", ""));
                                }
                            }
                            catch
                            {

                            }
                            finally
                            {
                                dirInfo = null;
                            }
                        }
                        else
                        {
                            // Each email row creates its own Outlook application object and MAPI
                            // namespace; both references are cleared in the finally block after
                            // that row.
                            Outlook.Application olApp = new Outlook.Application();
                            {
                                Outlook.NameSpace olSession = olApp.GetNamespace("MAPI");
                                {
                                    try
                                    {
                                        Outlook.MAPIFolder fldr = null;
                                        string strOutlookFolderName = "";
                                        try
                                        {
                                            // The folder is looked up from the stored entry and
                                            // store IDs; if that throws, the default Inbox is used
                                            // and the folder name stays empty.
                                            fldr = olSession.GetFolderFromID(drow["OutlookFolderEntryID"].ToString().Trim(), drow["OutlookFolderStoreID"].ToString().Trim());
                                            strOutlookFolderName = fldr.Name;
                                        }
                                        catch
                                        {
                                            fldr = olSession.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
                                        }
                                        // The mail is fetched by the entry ID stored in the path
                                        // column, within the store of the folder found above; a
                                        // failed lookup or an item that is not a MailItem makes
                                        // the cast throw, and the row is dropped silently.
                                        Outlook.MailItem obj = (Outlook.MailItem)olApp.GetNamespace("MAPI").GetItemFromID(drow["path"].ToString().Trim(), fldr.StoreID);
                                        // For emails the first two values are the sender and
                                        // trimmed subject, the folder name takes the place of the
                                        // extension, and the entry ID and both folder IDs are
                                        // kept; files and folders pass empty strings in those
                                        // three positions.
                                        arrlist.Add(Get_ListViewItem((obj.SenderName != null ? obj.SenderName : ""), (obj.Subject != null ? obj.Subject.ToString().Trim() : ""), obj.ReceivedTime.ToString(),
                                           obj.LastModificationTime.ToString(), strOutlookFolderName, obj.Size, "", "", "G",
                                            obj.EntryID, drow["OutlookFolderEntryID"] != null ? drow["OutlookFolderEntryID"].ToString().Trim() : "",
                                            drow["OutlookFolderStoreID"] != null ? drow["OutlookFolderStoreID"].ToString().Trim() : ""));
                                    }
                                    catch { }
                                    finally
                                    {
                                        olApp = null;
                                        olSession = null;
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
                fileInfo = null;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                ds.Dispose();
            }


        }

        /// <summary>
        /// Background process complete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker_bookmarks_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception that escaped DoWork arrives here as e.Error; after the message the list
            // is still refreshed with whatever arrlist holds.
            if (e.Error != null)
            {
                MessageBox.Show(this, "Background processing completed with errors: " + e.Error.Message,
                    "ERROR!");
            }
            else if (e.Cancelled)
            {
                MessageBox.Show(this, "Background processing cancelled.", "Cancelled");
            }
            // This handler runs on the UI thread, so the list view is refreshed here and not in
            // DoWork.
            this.DisplayInListView_ClearSelection_Invoke();
            buttonEnableOnFinish();
            this.grpB_Status.Visible = false;
            // Bookmarks whose files or folders were missing on disk are shown in a modal
            // Path_monitor dialog before the list buttons are set.
            if (dtPath.Rows.Count > 0)
            {
                Path_monitor pm = new Path_monitor(1);
                pm.dtpath = dtPath;
                pm.ShowDialog();
            }
            // The list-dependent buttons follow the result: enabled when at least one bookmark was
            // listed, disabled when none was.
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
        #endregion

        #region Listview1_pass_off Events
        /// <summary>
        /// Starts in-place editing of the focused row, and listView_files_AfterLabelEdit then
        /// performs the rename; with no focused item FocusedItem is null and the resulting
        /// exception is shown.
        /// </summary>
        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.listView_files.Items[this.listView_files.FocusedItem.Index].BeginEdit();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// After confirmation each selected path is sent to MoveToResycleBIN. Only a path for which
        /// it returns 0 is also removed from the database and the list; any other result reports
        /// access denied and leaves that item in place.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
            try
            {
                DialogResult result = MessageBox.Show("Are you sure you want to delete this selection? Doing so will delete the files / folders from your hard disk.", "Delete file or folder", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // The preview pane is unloaded before any item is removed.
                    PreviewPaneUnload();
                    foreach (string strpath in GetSelected_Files_path())
                    {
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

        private void bookmarksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shares its logic with the bookmark toolbar button.
            btnBookmark_Click(sender, e);
        }

        private void addLabelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnAttachLable_Click(sender, e);
        }

        /// <summary>
        /// Reports whether exactly two selected items have identical content; both entries must
        /// resolve to type ID "1", and folders or emails stop with a message before FileCompare is
        /// called.
        /// </summary>
        private void btnCompareFiles_Click(object sender, EventArgs e)
        {
            System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
            try
            {
                foreach (string strSelctedPath in GetSelected_Files_path_withEmail())
                {
                    arrlist.Add(strSelctedPath.ToString().Trim());
                }
                // The count is taken from the list view's selected indices; any count other than
                // two leads to the else branch.
                if (listView_files.SelectedIndices.Count == 2)
                {
                    if (Functions.Get_Item_Type_ID(arrlist[0].ToString().Trim()) != "1")
                    {
                        MessageBox.Show("We can compare files only, please select files only");
                        return;
                    }
                    if (Functions.Get_Item_Type_ID(arrlist[1].ToString().Trim()) != "1")
                    {
                        MessageBox.Show("We can compare files only, please select files only");
                        return;
                    }
                    using (cls_Manage_files objManageFile = new cls_Manage_files())
                    {
                        // Functions.Get_path_OR_EntryID extracts the bare path from each selection
                        // entry, both for the comparison and for the result message.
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

        #endregion

        #region Find Duplicate

        /// <summary>
        /// Starts backgroundWorker_duplicate over either the selected files or the whole list,
        /// depending on the Selected/All radio buttons.
        /// </summary>
        private void btnDuplicateFiles_Click(object sender, EventArgs e)
        {
            try
            {
                // With neither radio checked the message is shown but execution continues; no
                // later branch matches, so no search starts.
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
                    // This local list hides the field arrlist; the selected indices are looked up
                    // in the field, which backs the virtual list view, and only file items are
                    // copied.
                    System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
                    for (int row = 0; row < this.listView_files.SelectedIndices.Count; row++)
                    {
                        if (IsFile((System.Windows.Forms.ListViewItem)this.arrlist[this.listView_files.SelectedIndices[row]]))
                        {
                            arrlist.Add((System.Windows.Forms.ListViewItem)this.arrlist[this.listView_files.SelectedIndices[row]]);
                        }
                    }
                    // If the selection held only folders or emails, nothing is started.
                    if (arrlist.Count > 0)
                    {
                        this.grpB_Status.Visible = true;

                        this.lblTotalDuplicateFiles_caption.Visible = true;
                        this.lblTotalDuplicateFiles_caption.Text = "Searching for duplicate files...";
                        this.lblTotalDuplicationfiles.Visible = true;
                        buttonDesableOnClick();
                        // The selected files reach DoWork as e.Argument; only this branch passes
                        // an argument.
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
                    this.btnClear.Enabled = false;
                    buttonDesableOnClick();
                    // No argument is passed, so DoWork receives null and scans the whole arrlist.
                    backgroundWorker_duplicate.RunWorkerAsync();
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Compares each file item of the source list with every other file item in arrlist and
        /// tags matches with a shared color and group number through SetColor. The marker grows by
        /// one for every file item, matched or not, so group numbers can skip values.
        /// </summary>
        private void backgroundWorker_duplicate_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Collections.ArrayList arrlistFiles_Folder = new System.Collections.ArrayList();
            try
            {
                Boolean IsSet = false;
                // A single Random instance serves the whole run, so successive items get different
                // colors.
                Random ran = new Random();
                int marker = 1;
                if (e.Argument != null)
                {
                    arrlistFiles_Folder = (System.Collections.ArrayList)e.Argument;
                }
                else
                {
                    arrlistFiles_Folder = this.arrlist;
                }
                // dummy counts the file items processed; zero at the end means the source held
                // only folders or emails.
                int dummy = 0;
                using (cls_Manage_files objManageFile = new cls_Manage_files())
                {
                    foreach (System.Windows.Forms.ListViewItem mitem in arrlistFiles_Folder)
                    {
                        if (IsFile(mitem))
                        {
                            dummy++;
                            // Random.Next(255) gives 0 to 254 per channel. GetBrightness is the
                            // HSL lightness (max+min)/2/255: (30,40,50) gives 80/2/255 ≈ 0.16 and
                            // is drawn again, while (200,100,150) gives 300/2/255 ≈ 0.59 and is
                            // kept. Colors are redrawn until the lightness reaches 0.4.
                            System.Drawing.Color colornumber = System.Drawing.Color.FromArgb(ran.Next(255), ran.Next(255), ran.Next(255));
                            float brightness = colornumber.GetBrightness();
                            if (brightness < 0.4)
                            {
                                while (brightness < 0.4)
                                {
                                    colornumber = System.Drawing.Color.FromArgb(ran.Next(255), ran.Next(255), ran.Next(255));
                                    brightness = colornumber.GetBrightness();
                                }
                            }

                            // Only an item whose sub-item 8 reads "G" serves as the base of a
                            // comparison, and the same test applies to the items it is compared
                            // with.
                            if (mitem.SubItems[8].Text.ToString().Trim() == "G")
                            {
                                foreach (System.Windows.Forms.ListViewItem sitem in this.arrlist)
                                {
                                    if (IsFile(sitem))
                                    {
                                        // Items with the same path in sub-item 1 are skipped, so
                                        // an item is never reported as a duplicate of itself.
                                        if (mitem.SubItems[1].Text.ToString().Trim() != sitem.SubItems[1].Text.ToString().Trim() && sitem.SubItems[8].Text.ToString().Trim() == "G")
                                        {
                                            try
                                            {
                                                // The equality of sub-item 10 is tested first, and
                                                // && short-circuits, so FileCompare reads contents
                                                // only for items that already agree on that value;
                                                // an exception from FileCompare, such as an
                                                // unreadable file, skips only that pair.
                                                if (mitem.SubItems[10].Text.ToString().Trim() == sitem.SubItems[10].Text.ToString().Trim() && objManageFile.FileCompare(mitem.SubItems[1].Text.ToString(), sitem.SubItems[1].Text.ToString()))
                                                {
                                                    SetColor(new object[] { sitem, colornumber, marker });
                                                    IsSet = true;
                                                }
                                            }
                                            catch { }
                                        }
                                        // Cancellation is checked after every inner comparison as
                                        // well as after each outer item, because one outer item
                                        // can lead to comparisons with the whole list.
                                        if (this.backgroundWorker_duplicate.CancellationPending)
                                        {
                                            return;
                                        }
                                    }
                                }
                            }
                            // The base item is colored only after its scan found at least one
                            // match, with the same color and marker as its matches; IsSet is then
                            // reset for the next item.
                            if (IsSet == true)
                            {
                                SetColor(new object[] { mitem, colornumber, marker });
                                IsSet = false;
                            }
                            marker++;
                            if (this.backgroundWorker_duplicate.CancellationPending)
                            {
                                return;
                            }
                        }
                    }
                }
                // With no file items at all, the user gets a message instead of an empty result.
                if (dummy <= 0)
                {
                    MessageBox.Show("There are no files to find duplicate, folders/emails are not allowed to find duplicate");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                arrlistFiles_Folder = null;
            }
        }


        /// <summary>
        /// Runs on the UI thread after the duplicate search: hides the status group, enables
        /// buttons, refreshes the file count, and either reports no duplicates or sorts arrlist and
        /// redisplays it.
        /// </summary>
        private void backgroundWorker_duplicate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(this, "Background processing completed with errors: " + e.Error.Message,
                    "ERROR!");
            }
            else if (e.Cancelled)
            {
                MessageBox.Show(this, "Background processing cancelled.", "Cancelled");
            }

            this.grpB_Status.Visible = false;
            buttonEnableOnFinish();
            DisplayFileCount_Invoke();
            // The "..." placeholder from btnBookmarks_Click is read as no duplicates; any other
            // text must parse as an integer, since Convert.ToInt32 throws otherwise and this
            // handler has no catch.
            if (this.lblTotalDuplicationfiles.Text.ToString() == "...")
            {
                this.lblTotalDuplicateFiles_caption.Text = "No duplicate files found";
                this.lblTotalDuplicationfiles.Visible = false;
            }
            else if (Convert.ToInt32(this.lblTotalDuplicationfiles.Text.ToString()) > 0)
            {
                this.lblTotalDuplicateFiles_caption.Text = "Total duplicate files:";
                // The arguments are sortOrder 0, sub-item 8 and mode 0, the same ones
                // listView_files_ColumnClick passes on a first click on column 8, which sorts on
                // the sub-item the search tests for "G".
                arrlist.Sort(new cls_Sort_Arrylist_ListView(0, 8, 0));
                DisplayInListView_ClearSelection_Invoke();
            }
            else
            {
                this.lblTotalDuplicateFiles_caption.Text = "No duplicate files found";
                this.lblTotalDuplicationfiles.Visible = false;
            }
            this.btnClear.Enabled = true;
        }

        #endregion

        #region Copy / Move
        /// <summary>
        /// Asks for a destination folder first, then collects the selection; the copying itself is
        /// done by the modeless copy_files form, which receives the source list and the destination
        /// path.
        /// </summary>
        private void toolStrip_CopyTo_Click(object sender, EventArgs e)
        {
            System.Collections.ArrayList arrlist_copymove = new System.Collections.ArrayList();
            try
            {
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    arrlist_copymove = GetSelected_Files_path_withEmail();
                    // An empty selection is rejected only after the folder dialog has been
                    // answered.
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
                // Setting the local variable to null does not affect the list already handed to
                // copy_files.
                arrlist_copymove = null;
            }
        }

        /// <summary>
        /// Moving is left to MoveWithShell after the preview pane is unloaded.
        /// </summary>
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

        #endregion
        private void compareFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnCompareFiles_Click(sender, e);
        }

        private void dgSource_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void zIPUnzipToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any exception from Zip_Unzip_Selected is shown in a message box.
            try { Zip_Unzip_Selected(); } catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Preview Function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPreviewOnOff_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds an OR condition over the selected paths, asks cls_Label how many are bookmarked,
        /// and only then confirms and detaches. When none is bookmarked the message depends on how
        /// many items were selected, and with no selection neither message appears.
        /// </summary>
        private void RemoveBookmarktoolStripMenuItem_Click(object sender, EventArgs e)
        {
            int intcount = 0;
            try
            {
                string strWhrclause = "";
                foreach (String strSelctedPath in GetSelected_Files_path_withEmail())
                {
                    // Each path is taken from its selection entry, single quotes are doubled (it's
                    // becomes it''s), and " path = '...' or " is appended; for paths a and b the
                    // text is " path = 'a' or  path = 'b' or ".
                    strWhrclause = strWhrclause + " path = '" + Functions.Get_path_OR_EntryID(strSelctedPath).ToString().Replace("'", "''").Trim() + "' or ";
                    intcount++;
                }
                // The last three characters, "or ", are cut and two spaces appended, giving " path
                // = 'a' or  path = 'b'   "; with no selection the string stays empty and is passed
                // as it is.
                if (strWhrclause.Length > 1)
                {
                    strWhrclause = strWhrclause.Substring(0, strWhrclause.Length - 3) + "  ";

                }
                using (cls_Label objLabel = new cls_Label())
                {
                    if (objLabel.Bookmarks_Count(strWhrclause) > 0)
                    {
                        DialogResult result = MessageBox.Show("Are you sure you want to remove the bookmark(s)?", "Remove bookmarks", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (result == DialogResult.Yes)
                        {
                            // Detach_Bookmarks receives the selection, read again here, not the
                            // condition string; the bookmark caption count is refreshed
                            // afterwards.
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

        /// <summary>
        /// Checking All clears all eight category boxes; each cleared box fires its own handler,
        /// which does nothing on unchecking except that chkOthers_CheckedChanged disables
        /// txtOthers.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAll.Checked)
            {
                this.chkImage.Checked = false;
                this.chkVideo.Checked = false;
                this.chkAudio.Checked = false;
                this.chkDocuments.Checked = false;
                this.chkOthers.Checked = false;
                this.chkPresentation.Checked = false;
                this.chkSpreadsheet.Checked = false;
                this.chkWebpage.Checked = false;
            }
        }

        /// <summary>
        /// Checking any category clears All; chkAll_CheckedChanged then does nothing because All is
        /// unchecked, so the handlers do not loop.
        /// </summary>
        private void chkImage_CheckedChanged(object sender, EventArgs e)
        {
            if (chkImage.Checked)
            {
                this.chkAll.Checked = false;
            }
        }

        private void chkVideo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkVideo.Checked)
            {
                this.chkAll.Checked = false;
            }
        }

        private void chkAudio_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAudio.Checked)
            {
                this.chkAll.Checked = false;
            }
        }

        private void chkDocuments_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDocuments.Checked)
            {
                this.chkAll.Checked = false;
            }
        }

        /// <summary>
        /// txtOthers is usable only while Others is checked, and it gets focus when Others becomes
        /// checked.
        /// </summary>
        private void chkOthers_CheckedChanged(object sender, EventArgs e)
        {
            if (chkOthers.Checked)
            {
                txtOthers.Enabled = true;
                txtOthers.Focus();
                this.chkAll.Checked = false;
            }
            else
            {
                txtOthers.Enabled = false;
            }
        }

        private void chkPresentation_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPresentation.Checked)
            {
                this.chkAll.Checked = false;
            }
        }

        private void chkSpreadsheet_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSpreadsheet.Checked)
            {
                this.chkAll.Checked = false;
            }
        }

        private void chkWebpage_CheckedChanged(object sender, EventArgs e)
        {
            if (chkWebpage.Checked)
            {
                this.chkAll.Checked = false;
            }
        }

        /// <summary>
        /// Shows the labels as a flat list filled by cls_Label.GetLables_ListView. The
        /// document-count menu item is disabled in this view and enabled again by
        /// treeViewToolStripMenuItem_Click, and exceptions are rethrown rather than shown.
        /// </summary>
        private void flatViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                showTotalDocumentCountToolStripMenuItem.Enabled = false;
                using (cls_Label objLabel = new cls_Label())
                {
                    objLabel.GetLables_ListView(this.tv_labels);
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Rebuilds the labels as a tree and refreshes the counters for both label trees.
        /// </summary>
        private void treeViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                showTotalDocumentCountToolStripMenuItem.Enabled = true;
                GetLabels_list(tv_labels);
                FillLabelCounter(this.tv_labels, this.treeViewSeachLabels, this.btnViewOption, this.lnkSearchBylabels);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void detailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The three view handlers change only the display mode; the rows still come from
            // arrlist.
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

        /// <summary>
        /// Applies an in-place rename to disk, database and arrlist; e.Item is an index into
        /// arrlist, the store behind the virtual list.
        /// </summary>
        private void listView_files_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {

            using (cls_Manage_files objMngFile = new cls_Manage_files())
            {
                string newname = "";
                try
                {
                    // A null label means the edit was cancelled or left unchanged, and nothing is
                    // done.
                    if (e.Label != null)
                    {
                        PreviewPaneUnload();
                        string path = ((System.Windows.Forms.ListViewItem)this.arrlist[e.Item]).SubItems[1].Text.ToString();
                        // Only items with an empty sub-item 9 are renamed; a non-empty one marks
                        // an email.
                        if (((System.Windows.Forms.ListViewItem)this.arrlist[e.Item]).SubItems[9].Text.ToString() == "")
                        {
                            if (((System.Windows.Forms.ListViewItem)this.arrlist[e.Item]).SubItems[4].Text.ToString().Trim() == "Folder")
                            {
                                // Folders are renamed within their parent: renaming C:\data\old to
                                // new moves it to C:\data\new. Files go through RenameFile, which
                                // returns the new full path.
                                newname = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), e.Label.ToString());
                                Directory.Move(path, newname);
                            }
                            else
                            {
                                newname = objMngFile.RenameFile(path, e.Label.ToString());
                            }
                            // The database path changes before the in-memory item does, and the
                            // list is redrawn from arrlist afterwards.
                            objMngFile.Update_path_FromDatabase(path, newname);
                            ((System.Windows.Forms.ListViewItem)this.arrlist[e.Item]).SubItems[1].Text = newname;
                            ((System.Windows.Forms.ListViewItem)this.arrlist[e.Item]).SubItems[0].Text = e.Label.ToString();
                            DisplayInListView_ClearSelection_Invoke();
                        }
                        else
                        {
                            MessageBox.Show("Can't rename email");
                        }
                        // This follows both branches, so the preview is reloaded for emails as
                        // well.
                        PreviewPaneLoad();
                    }
                }
                catch (Exception ex)
                {
                    // On failure, such as a name already in use, the error is shown and editing
                    // restarts on the focused row so another name can be entered.
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                    try
                    {
                        this.listView_files.Items[this.listView_files.FocusedItem.Index].BeginEdit();
                    }
                    catch (Exception ex2)
                    {
                        System.Windows.Forms.MessageBox.Show(ex2.Message);
                    }
                }
            }


        }

        private void listView_files_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A double-click opens the item through the same handler as the Open menu entry.
                openToolStripMenuItem_Click(sender, e);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The list view is virtual, so each row is served from arrlist by index on demand. The
        /// arrlist order is therefore the display order, and sorting means sorting arrlist and
        /// redisplaying it.
        /// </summary>
        private void listView_files_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                e.Item = (ListViewItem)this.arrlist[e.ItemIndex];
                // Emails all take the icon for the fixed name mailicon.eml; other rows take the
                // icon for their path. Any exception is swallowed.
                if (e.Item.SubItems[9].Text.ToString().Trim() != "")
                {
                    e.Item.ImageIndex = objicons.GetIconIndex("mailicon.eml");
                }
                else
                {
                    e.Item.ImageIndex = objicons.GetIconIndex(e.Item.SubItems[1].Text.ToString().Trim());
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Cancels only the first busy worker in this order; the cancellation takes effect when
        /// that worker next checks CancellationPending.
        /// </summary>
        private void btnStatusCancel_Click(object sender, EventArgs e)
        {
            if (this.backgroundWorker_bookmarks.IsBusy)
            {
                this.backgroundWorker_bookmarks.CancelAsync();
            }
            else if (this.backgroundWorker1.IsBusy)
            {
                this.backgroundWorker1.CancelAsync();
            }
            else if (this.backgroundWorker_labels.IsBusy)
            {
                this.backgroundWorker_labels.CancelAsync();
            }
            else if (this.backgroundWorker_duplicate.IsBusy)
            {
                this.backgroundWorker_duplicate.CancelAsync();
            }

        }

        private void listView_files_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clicking the same column again flips sortOrder between 0 and 1, and a different column
        /// starts at 0; prev_column and sortOrder are fields, so they persist between clicks.
        /// Example: column 3 gives 0, column 3 again gives 1, then column 4 gives 0.
        /// </summary>
        private void listView_files_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            int sort_by = 0;
            try
            {

                if (prev_column == e.Column)
                {
                    if (sortOrder == 0)
                    {
                        sortOrder = 1;
                    }
                    else
                    {
                        sortOrder = 0;
                    }
                }
                else
                {
                    sortOrder = 0;
                }
                prev_column = e.Column;
                int int_column = e.Column;
                // Columns 2 and 3 use mode 2, columns 6 and 7 mode 1, and all others mode 0;
                // column 5 uses mode 1 but sorts on sub-item 10 instead of its own sub-item.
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
                else
                {
                    sort_by = 0;
                }

                arrlist.Sort(new cls_Sort_Arrylist_ListView(sortOrder, int_column, sort_by));
                DisplayInListView_ClearSelection_Invoke();
            }
            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }

        private void btnAddBrowse_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Comments
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStrip_read_Write_Comments_Click(object sender, EventArgs e)
        {
            Document_Comments ObjComments = null;
            try
            {
                ObjComments = new Document_Comments();
                // Several selected items are passed as a path list and a single one as its
                // ListViewItem from arrlist; with none selected the dialog opens with neither set.
                if (listView_files.SelectedIndices.Count > 1)
                {
                    ObjComments.arlistFiles_Folder_Email = GetSelected_Files_path_withEmail();
                }
                else if (listView_files.SelectedIndices.Count == 1)
                {
                    ObjComments.lvi_doc = (System.Windows.Forms.ListViewItem)this.arrlist[listView_files.SelectedIndices[0]];
                }
                // ShowDialog blocks until the comments dialog closes, so the buttons, details and
                // preview below reflect any changes made in it.
                ObjComments.ShowDialog();
                try
                {
                    if (listView_files.SelectedIndices.Count > 0)
                    {
                        buttonEnableOnSelection();
                        displayFileDetails();
                    }
                    else
                    {
                        buttonDesableOnSelection();
                    }
                    PreviewPaneLoad();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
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

        #region Advance Option

        private void lnkAdvanced_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Toggles the advanced options group and keeps the OR/AND keyword radios visible
            // exactly when the group is.
            if (this.grpShowAdvancedOptions.Visible)
            {
                this.grpShowAdvancedOptions.Visible = false;
                this.radioKeyOr.Visible = false;
                this.radioKeyAnd.Visible = false;
            }
            else
            {
                this.grpShowAdvancedOptions.Visible = true;
                this.radioKeyOr.Visible = true;
                this.radioKeyAnd.Visible = true;
            }
        }

        #endregion
        #region Drag_Drop

        private void listView_files_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The current selection is dragged as FileDrop data allowing Move or Copy; when
            // GetSelection returns null no drag starts.
            var data = GetSelection();

            if (data != null)
                DoDragDrop(new DataObject(DataFormats.FileDrop, data), DragDropEffects.Move | DragDropEffects.Copy);

        }

        private void listView_files_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = true;
        }

        private void tv_labels_DragEnter(object sender, DragEventArgs e)
        {
            // Only FileDrop data is accepted, with the Move effect; for anything else Effect stays
            // None and the drop is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Attaches the label under the drop point to the dropped files and folders and to selected
        /// emails, then refreshes that label's counts.
        /// </summary>
        private void tv_labels_DragDrop(object sender, DragEventArgs e)
        {
            DataSet ds = new DataSet();
            ArrayList list = new ArrayList();
            ArrayList array_node = new ArrayList();
            try
            {
                using (cls_Label objLabel = new cls_Label())
                {
                    var data = (string[])e.Data.GetData(DataFormats.FileDrop);
                    // Drop coordinates arrive in screen space and are converted to tree
                    // coordinates; a drop on empty space gives a null node, and the resulting
                    // exception is shown.
                    TreeNode tn = this.tv_labels.GetNodeAt(this.tv_labels.PointToClient(new System.Drawing.Point(e.X, e.Y)));
                    array_node.Add(tn.Name);

                    // The node named "0" is the root and cannot take items.
                    if (tn.Name.ToString().Trim() == "0")
                    {
                        MessageBox.Show("Can't Attach/Detach with root node, please select another node.");
                        return;
                    }
                    foreach (string sItem in data)
                    {
                        // A single network path aborts the whole drop before anything is attached.
                        if (objLabel.IsNetworkPath_Manage_file(sItem))
                        {
                            MessageBox.Show("This action is allowed across a network only in the enterprise version");
                            return;
                        }
                        // Entries are tagged "|1" for files and "|2" for folders, for example
                        // C:\a.txt|1; paths that exist as neither are skipped.
                        if (File.Exists(sItem))
                        {
                            list.Add(sItem + "|" + "1");
                        }
                        else if (Directory.Exists(sItem))
                        {
                            list.Add(sItem + "|" + "2");
                        }
                    }
                    // Emails come from the current list selection, not from the dropped data, and
                    // only entries whose type ID is "3" are added, unchanged.
                    foreach (string strSelctedEmail in GetSelected_Email())
                    {
                        if (Functions.Get_Item_Type_ID(strSelctedEmail).ToString().Trim() == "3")
                        {
                            list.Add(strSelctedEmail);
                        }
                    }
                    // A result above zero means something was attached; the node name, parsed as
                    // an integer label ID, selects which label's document count is refreshed. Zero
                    // is reported as the label being already attached.
                    if (objLabel.Attach_Personal_Label(list, array_node) > 0)
                    {
                        GetLables_ChildDocCount(Convert.ToInt32(array_node[0].ToString().Trim()));
                        FillLabelCounter(this.tv_labels, this.treeViewSeachLabels, this.btnViewOption, this.lnkSearchBylabels);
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
            finally
            {
                ds.Dispose();
                list = null;
                array_node = null;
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


        #region New - 28-Oct-2014



        /// <summary>
        /// Accepts FileDrop data with the Move effect, as tv_labels_DragEnter does.
        /// </summary>
        private void btnBookmarks_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Move;
        }

        #endregion

        #endregion
    }
}
