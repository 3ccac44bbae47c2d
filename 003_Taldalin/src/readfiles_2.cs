/*
 * Backs a file-comparison form: rows are kept in arrlist and shown through a virtual ListView,
 * beside a label tree and an Outlook mail-folder tree. Worker threads build rows with
 * Get_ListViewItem, which now and then calls DisplayInListView_Invoke so the virtual list size
 * catches up with arrlist. The display, status and colour helpers move themselves onto the UI
 * thread with Invoke or BeginInvoke when called from another thread. The GetSelected_* readers
 * turn selected indices back into arrlist items and read fixed subitem positions, so they rely on
 * the column order Get_ListViewItem builds. Mail folders come from Outlook's MAPI namespace, keyed
 * by EntryID with the StoreID in Tag.
 */
using Microsoft.Win32;
namespace Taldalin
{
    #region Using Directives
	using System;
	using System.IO;
	using System.Windows.Forms;
	using System.Data;
    using System.Linq;
    using System.Threading;
    using System.Configuration.Install;
    using MelriNix.Classes;
    using DataTable = System.Data.DataTable;
    using Hashtable = System.Collections.Hashtable;
    using Drawing = System.Drawing;
    using System.Collections.Generic;
    using MelriNix.Classes.dbLayer;
    using System.Security.Policy;

    #endregion

    public partial class readfiles_2 : System.Windows.Forms.Form
    {
        #region Common Functions 

        #region Labels

        /// <summary>
        /// Asks the label layer for the "C" rows of ParentID and, if there are none, for the "R"
        /// rows. It writes the first row's name and two counts into the tree node whose key is
        /// ParentID, for example "Work (12, 3)". Only one row is ever used, because each loop
        /// breaks after its first pass.
        /// </summary>
        private void GetLables_ChildDocCount(int ParentID)
        {
            // Created before the try so the finally block can always dispose whatever set the
            // variable last holds.
            DataSet TaldalinApp_ds2 = new DataSet();
            try
            {
                using (cls_Label Taldalin_SQlHelper = new cls_Label())
                {
                    TaldalinApp_ds2 = ((MelriNix.Classes.dbLayer.Label_dbl)Taldalin_SQlHelper).Label_Master_Get_tree_For_Left(ParentID.ToString().Trim(), "C");
                    foreach (DataRow item in TaldalinApp_ds2.Tables[0].Rows)
                    {
                        ChildDocCountStatus(item["Label_Name"].ToString().Trim() + " (" + item["Count1"].ToString().Trim() + ", " + item["Count2"].ToString().Trim() + ")", ParentID);
                        break;
                    }
                    // The "R" query runs only when the "C" query returned no rows at all. If both
                    // are empty, the node text is left unchanged.
                    if (TaldalinApp_ds2.Tables[0].Rows.Count <= 0)
                    {
                        TaldalinApp_ds2 = new DataSet();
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
        /// When called from a worker thread it re-enters itself on the UI thread through Invoke. It
        /// then finds the first node anywhere in tv_labels whose key is the id, sets its text and
        /// marks its Tag "C". If no node has that key, nothing changes.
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
                    // Nodes.Find with true searches every level of the tree, so labels are matched
                    // by key and not by position.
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

        #endregion labels

        #region Listview

        /// <summary>
        /// GetSelected_EntryID
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private string GetSelected_EntryID(int i)
        {
            // Selected indices are positions in arrlist, the list whose count becomes the virtual
            // list size, so the item is fetched from arrlist. Subitem 9 holds the mail EntryID in
            // the column order Get_ListViewItem builds.
            return ((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[9].Text.ToString().Trim();
        }

        private string GetSelected_StoreID(int i)
        {
            // Subitem 12 holds the Outlook folder store id written by Get_ListViewItem.
            return ((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[12].Text.ToString().Trim();
        }

        /// <summary>
        /// GetSelected_Tpye
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private string GetSelected_Tpye(int i)
        {
            // Subitem 4 is the extension column; folder rows carry the text "Folder" there.
            return ((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[4].Text.ToString().Trim();
        }

        /// <summary>
        /// GetSelected_Files_path
        /// </summary>
        /// <returns></returns>
        private System.Collections.ArrayList GetSelected_Files_path()
        {
            // Only paths that still exist on disk as a file or a directory are returned, so rows
            // whose item has since disappeared are left out silently.
            System.Collections.ArrayList arrselpath = new System.Collections.ArrayList();

            try
            {
                for (int i = 0; i < this.listView_files.SelectedIndices.Count; i++)
                {
                    // Subitem 1 is the full path column. It is not trimmed here, so the exists
                    // checks receive it exactly as stored.
                    string strpath = ((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[1].Text.ToString();

                    if (System.IO.File.Exists(strpath))
                        arrselpath.Add(strpath);
                    else if (System.IO.Directory.Exists(strpath))
                        arrselpath.Add(strpath);
                }
                return arrselpath;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A row counts as a file only when it has no mail EntryID and its type column is not
        /// "Folder". Mail rows and folder rows both give false.
        /// </summary>
        private bool Isfile(int i)
        {
            try
            {
                if (((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[9].Text.ToString() == "")
                {
                    if (((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[4].Text.ToString().Trim() == "Folder")
                        return false;
                    else
                        return true;
                }
                return false;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetSelected_Files_path_withEmail
        /// </summary>
        /// <returns></returns>
        private System.Collections.ArrayList GetSelected_Files_path_withEmail()
        {
            // Encodes each selected row as a pipe-separated string whose second field gives the
            // kind. A file gives "path|1", a folder gives "path|2", and a mail gives
            // "entryID|3|folderEntryID|storeID". Callers split on '|' and switch on the second
            // field.
            System.Collections.ArrayList arrselpath = new System.Collections.ArrayList();
            try
            {
                for (int i = 0; i < this.listView_files.SelectedIndices.Count; i++)
                {
                    string strpath = "";
                    // An empty subitem 9 means the row is not a mail item, so the path column is
                    // used and the type column decides between 1 and 2.
                    if (((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[9].Text.ToString() == "")
                    {
                        if (((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[4].Text.ToString().Trim() == "Folder")
                            strpath = ((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[1].Text.ToString().Trim() + "|2";
                        else
                            strpath = ((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[1].Text.ToString().Trim() + "|1";  // 1 file
                    }
                    else
                        strpath = ((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[9].Text.ToString().Trim() + "|3" + "|" + ((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[11].Text.ToString().Trim()
                                                                                                                                                               + "|" + ((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[12].Text.ToString().Trim(); // 3 for MAIL 
                    arrselpath.Add(strpath);

                }
                return arrselpath;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetSelected_Email
        /// </summary>
        /// <returns></returns>
        private System.Collections.ArrayList GetSelected_Email()
        {
            // Gives the same "entryID|3|folderEntryID|storeID" strings as
            // GetSelected_Files_path_withEmail but only for mail rows; file and folder rows are
            // skipped.
            System.Collections.ArrayList arrselpath = new System.Collections.ArrayList();

            try
            {
                for (int i = 0; i < this.listView_files.SelectedIndices.Count; i++)
                {
                    string strpath = "";
                    if (((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[9].Text.ToString() != "")
                    {
                        strpath = ((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[9].Text.ToString().Trim() + "|3" + "|" + ((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[11].Text.ToString().Trim()
                                                                                                                                                               + "|" + ((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[12].Text.ToString().Trim();

                        arrselpath.Add(strpath);
                    }
                }
                return arrselpath;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Applies the same rule as Isfile, but to an arrlist item passed in directly rather than
        /// to a selected index.
        /// </summary>
        private bool IsFile(object objItem)
        {
            if (((System.Windows.Forms.ListViewItem)objItem).SubItems[9].Text.ToString() == "" && ((System.Windows.Forms.ListViewItem)objItem).SubItems[4].Text.ToString().Trim() != "Folder")
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// GetSelected_Files_Name
        /// </summary>
        /// <returns></returns>
        private System.Collections.ArrayList GetSelected_Files_Name()
        {
            // Collects subitem 0, the display name each row was created with, for every selected
            // row in selection order. Nothing is filtered out.
            System.Collections.ArrayList arrselpath = new System.Collections.ArrayList();
            try
            {
                for (int i = 0; i < this.listView_files.SelectedIndices.Count; i++)
                {
                    string strfilename = ((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[0].Text.ToString();
                    arrselpath.Add(strfilename);
                }
                return arrselpath;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes from arrlist the first selected non-mail row, that is one whose subitem 11 is
        /// empty, whose trimmed path equals the given path. It then resizes the view and clears the
        /// selection, because the remaining indices have shifted.
        /// </summary>
        private void Remove_Selected_Item_FromListView(string path)
        {
            try
            {
                for (int i = 0; i < this.listView_files.SelectedIndices.Count; i++)
                {
                    // Mail rows carry an Outlook folder EntryID in subitem 11, so only rows where
                    // it is empty can match a file-system path.
                    if (((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[11].Text.ToString().Trim() == "")
                    {
                        ((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[1].Text.ToString().Trim();

                        if (((System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[1].Text.ToString().Trim() == path)
                        {
                            System.Windows.Forms.ListViewItem l_listviewitem = (System.Windows.Forms.ListViewItem)arrlist[listView_files.SelectedIndices[i]];
                            arrlist.Remove(l_listviewitem);
                            break;
                        }
                    }
                }
                DisplayInListView_ClearSelection_Invoke();
            }
            catch (System.Exception _ex)
            {
                // Failures are shown to the user rather than passed to the caller.
                MessageBox.Show(_ex.Message.ToString());
            }
        }

        /// <summary>
        /// Removes every selected row from arrlist in two passes.
        /// </summary>
        private void Remove_Selected_Item_FromListView()
        {
            try
            {
                for (int i = 0; i < this.listView_files.SelectedIndices.Count; i++)
                {
                    // Selected slots are only set to null at first. Removing items during the loop
                    // would shift the positions that the later selected indices still point at.
                    arrlist[listView_files.SelectedIndices[i]] = null;
                }
                // ArrayList.Remove drops one match per call, so the loop repeats until no null
                // slots remain.
                while (arrlist.Contains(null))
                    arrlist.Remove(null);
                // The selection is cleared together with the resize because the old indices would
                // now point at different rows.
                DisplayInListView_ClearSelection_Invoke();
            }
            catch (System.Exception _ex)
            {
                MessageBox.Show(_ex.Message.ToString());
            }
        }

        #endregion Listview

        #region Set thred statusbar
       
       /// <summary>
       /// Sets the bookmark button caption from the label layer's bookmark count, for example
       /// "Bookmark(7)", then refreshes the file details. Unlike the helpers below it touches
       /// controls directly, with no Invoke check.
       /// </summary>
       public void Bookmark_Caption_Count()
        {
            try
            {
                using (cls_Label Taldalin = new cls_Label())
                {
                    btnBookmarks.Text = "Bookmark(" + ((Label_dbl)Taldalin).Bookmarks_Count().ToString() + ")";
                }
                displayFileDetails();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Thred use for Status text
        /// </summary>
        /// <param name="objects"></param>
        public void Status(params object[] objects)
        {
            try
            {
                // Off the UI thread the call re-enters itself through Invoke. The params array is
                // wrapped as the single element of a new object[], so it arrives intact as the
                // objects parameter.
                if (this.lblFileName.InvokeRequired)
                {
                    SetCallbackStatus d = new SetCallbackStatus(Status);
                    this.lblFileName.Invoke(d, new object[] { objects });
                }
                else
                {
                    // Returns quietly once the label is disposed or has no handle, which covers
                    // calls that arrive while the form is closing.
                    if (this.lblFileName.IsDisposed)
                        return;
                    if (!lblFileName.IsHandleCreated)
                        return;

                    // Only the first argument is shown, after the "Comparing from: " prefix.
                    lblFileName.Text = "Comparing from: " + objects.GetValue(0).ToString().Trim();
                }
            }
            catch (System.Exception e)
            {
                // Errors go to Functions.ErrorReport instead of being rethrown, so a status update
                // never stops the worker that sent it.
                Functions.ErrorReport(e.ToString());
            }
        }

        public void ClearAllRow(params object[] objects)
        {
        }

        public void Sort_DG_desc(params object[] objects)
        {
        }
        #endregion Set thred statusbar

        #region  Directory and Subdirectory

        #region Modulers

        /// <summary>
        /// The string argument is the number of rows in arrlist. In virtual mode the ListView draws
        /// only that many rows, so this call is what makes newly added arrlist items visible.
        /// </summary>
        public void DisplayInListView(string objects)
        {
            try
            {
                if (listView_files.InvokeRequired)
                {
                    SetCallback_DisplayInListView d = new SetCallback_DisplayInListView(DisplayInListView);
                    listView_files.Invoke(d, new object[] { objects });
                }
                else
                {
                    if (listView_files.IsDisposed)
                        return;
                    if (!listView_files.IsHandleCreated)
                        return;
                    listView_files.VirtualMode = true;
                    // Convert.ToInt32 fails on text that is not a number, and that error ends in
                    // the message box below.
                    listView_files.VirtualListSize = Convert.ToInt32(objects.ToString());
                    listView_files.Refresh();
                }
            }
            catch (OutOfMemoryException)
            {
                // Running out of memory while resizing is not reported; the thread pauses 200 ms
                // and this refresh is dropped.
                System.Threading.Thread.Sleep(200);
            }
            catch (System.Exception _ex)
            {
                MessageBox.Show(_ex.Message);
            }
        }


        /// <summary>
        /// Works like DisplayInListView but also clears the selection after resizing. It is the one
        /// used after rows are removed, when the old selected indices no longer match the same
        /// items.
        /// </summary>
        public void DisplayInListView_ClearSelection(string objects)
        {
            try
            {
                if (listView_files.InvokeRequired)
                {
                    SetCallback_DisplayInListView_ClearSelection d = new SetCallback_DisplayInListView_ClearSelection(DisplayInListView_ClearSelection);
                    listView_files.Invoke(d, new object[] { objects });
                }
                else
                {
                    // These checks look at the form rather than the list view, unlike the other
                    // helpers.
                    if (this.IsDisposed)
                        return;
                    if (!this.IsHandleCreated)
                        return;
                    listView_files.VirtualMode = true;
                    listView_files.VirtualListSize = Convert.ToInt32(objects.ToString());
                    listView_files.Refresh();

                    listView_files.SelectedIndices.Clear();
                }
            }
            catch (OutOfMemoryException)
            {
                System.Threading.Thread.Sleep(200);
            }
            catch (System.Exception _ex)
            {
                MessageBox.Show(_ex.Message);
            }
        }


        /// <summary>
        /// Shows the given count text in lblFileName, replacing any status text Status wrote there.
        /// Every failure except OutOfMemoryException is swallowed without a report.
        /// </summary>
        public void DisplayFileCount(string objects)
        {
            try
            {
                if (this.lblFileName.InvokeRequired)
                {
                    SetCallback_DisplayFileCount d = new SetCallback_DisplayFileCount(DisplayFileCount);
                    this.lblFileName.Invoke(d, new object[] { objects });
                }
                else
                {
                    if (this.lblFileName.IsDisposed)
                        return;
                    if (!this.lblFileName.IsHandleCreated)
                        return;
                    lblFileName.Text = objects.ToString();
                }
            }
            catch (OutOfMemoryException)
            {
                System.Threading.Thread.Sleep(200);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Reads arrlist.Count on the calling thread, resizes the virtual list and updates the
        /// count label. Any error is swallowed.
        /// </summary>
        public void DisplayInListView_Invoke()
        {
            try
            {
                DisplayInListView(arrlist.Count.ToString());
                DisplayFileCount_Invoke();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Same as DisplayInListView_Invoke, but it also clears the selection; the removal methods
        /// use this one.
        /// </summary>
        public void DisplayInListView_ClearSelection_Invoke()
        {
            try
            {
                DisplayInListView_ClearSelection(arrlist.Count.ToString());
                DisplayFileCount_Invoke();
            }
            catch (System.Exception)
            {
            }
        }

        public void DisplayFileCount_Invoke()
        {
            try
            {
                DisplayFileCount(arrlist.Count.ToString());
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Must be paired with EndUpdate_listView. Invoke is synchronous, so the ListView has
        /// stopped redrawing by the time a worker thread's call returns.
        /// </summary>
        public void BeginUpdate_listView(params object[] objects)
        {
            try
            {
                if (this.listView_files.InvokeRequired)
                {
                    SetCallbackBeginUpdate_listView d = new SetCallbackBeginUpdate_listView(BeginUpdate_listView);
                    listView_files.Invoke(d, new object[] { objects });
                }
                else
                {
                    listView_files.BeginUpdate();
                }
            }
            catch (System.Exception e)
            {
                Functions.ErrorReport(e.ToString());
            }
        }

        public void EndUpdate_listView(params object[] objects)
        {
            try
            {
                if (this.listView_files.InvokeRequired)
                {
                    SetCallbackEndUpdate_listView d = new SetCallbackEndUpdate_listView(EndUpdate_listView);
                    listView_files.Invoke(d, new object[] { objects });
                }
                else
                {
                    listView_files.EndUpdate();
                }
            }
            catch (System.Exception e)
            {
                Functions.ErrorReport(e.ToString());
            }
        }

        /// <summary>
        /// Empties both the view and arrlist. VirtualListSize is reset to zero and virtual mode is
        /// switched off before Items.Clear, because the Items collection cannot be changed while
        /// the list is virtual.
        /// </summary>
        public void Clear_listView(params object[] objects)
        {
            try
            {
                if (this.listView_files.InvokeRequired)
                {
                    SetCallbackClear_listView d = new SetCallbackClear_listView(Clear_listView);
                    listView_files.Invoke(d, new object[] { objects });
                }
                else
                {
                    if (listView_files.IsDisposed)
                        return;
                    if (!listView_files.IsHandleCreated)
                        return;
                    listView_files.VirtualListSize = 0;
                    listView_files.VirtualMode = false;
                    // arrlist is cleared here as well, so later count-based refreshes start again
                    // from zero.
                    arrlist.Clear();
                    listView_files.Items.Clear();
                    listView_files.Items.Clear();
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Expects objects[0] to be an ArrayList of ListViewItem. Unlike the other helpers it uses
        /// BeginInvoke, so a worker thread queues the rows and goes on without waiting for them to
        /// be added.
        /// </summary>
        public void AddRow(params object[] objects)
        {
            try
            {
                if (listView_files.InvokeRequired)
                {
                    this.listView_files.BeginInvoke(new SetCallbackAddRow(AddRow), new object[] { objects });

                }
                else
                {
                    if (listView_files.IsDisposed)
                    {
                        return;
                    }

                    if (!listView_files.IsHandleCreated)
                        return;
                    // Rows are added to the Items collection directly, which only works while
                    // VirtualMode is off, the state Clear_listView leaves behind.
                    foreach (ListViewItem Item in (System.Collections.ArrayList)objects.GetValue(0))
                    {
                        listView_files.Items.Add(Item);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Functions.ErrorReport(ex.ToString());
            }
        }

        /// <summary>
        /// Shows the first argument in lblRunningFolder behind six leading spaces. Errors are
        /// swallowed.
        /// </summary>
        public void FolderStatus(params object[] objects)
        {
            try
            {
                if (this.lblRunningFolder.InvokeRequired)
                {
                    SetCallbackFolderStatus d = new SetCallbackFolderStatus(FolderStatus);
                    this.lblRunningFolder.Invoke(d, new object[] { objects });
                }
                else
                {
                    if (this.lblRunningFolder.IsDisposed)
                        return;
                    if (!lblRunningFolder.IsHandleCreated)
                        return;
                    lblRunningFolder.Text = "      " + objects.GetValue(0).ToString();
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Expects objects[0] to be a ListViewItem, objects[1] a System.Drawing.Color and
        /// objects[2] the text for subitem 8, the colour column. Each call also adds one to the
        /// duplicate total label.
        /// </summary>
        public void SetColor(params object[] objects)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    SetCallbackSetColor d = new SetCallbackSetColor(SetColor);
                    this.Invoke(d, new object[] { objects });
                }
                else
                {
                    if (this.IsDisposed)
                        return;
                    if (!this.IsHandleCreated)
                        return;
                    ((System.Windows.Forms.ListViewItem)objects.GetValue(0)).SubItems[8].Text = objects.GetValue(2).ToString();
                    ((System.Windows.Forms.ListViewItem)objects.GetValue(0)).BackColor = (System.Drawing.Color)objects.GetValue(1);

                    // "..." is the label's placeholder; it is turned into "0" first so the integer
                    // parse below succeeds. For example "..." becomes "0" and then "1", and "4"
                    // becomes "5".
                    if (lblTotalDuplicationfiles.Text.ToString().Trim() == "...")
                        lblTotalDuplicationfiles.Text = "0";
                    lblTotalDuplicationfiles.Text = Convert.ToString(Convert.ToInt32(lblTotalDuplicationfiles.Text.ToString()) + 1);

                }
            }
            catch (System.Exception e)
            {
                Functions.ErrorReport(e.ToString());
            }
        }

        #endregion  Modulers

        protected void OnEnableCancel(bool enabled)
        {
            btnCancel.Enabled = enabled;
        }

        /// <summary>
        /// Runs each comma-separated pattern against the directory, in the order set by
        /// cls_ArraySortByLengh. A pattern is skipped when one of its prefixes of three or more
        /// characters equals a pattern already queried. For example, if "*.do" was queried, then
        /// "*.doc" has the prefix "*.do" and is skipped. Patterns shorter than three characters are
        /// always queried. Files found by more than one pattern are kept twice.
        /// </summary>
        public FileInfo[] GetFiles_BKP(DirectoryInfo dir, string searchPatterns)
        {
            char[] seperators = { ',' };
            List<FileInfo> matches = new List<FileInfo>();
            System.Collections.ArrayList arrSearchPatterns = new System.Collections.ArrayList();
            bool bIsWildCardcharExists = false;
            System.Collections.ArrayList arrWildcard = new System.Collections.ArrayList();

            try
            {
                arrSearchPatterns.AddRange(searchPatterns.Split(seperators, StringSplitOptions.RemoveEmptyEntries));
                arrSearchPatterns.Sort(new cls_ArraySortByLengh());

                foreach (string searchPattern in arrSearchPatterns)
                {
                    bIsWildCardcharExists = false;
                    // The first pattern is always queried, because no earlier patterns exist to
                    // compare against.
                    if (arrWildcard.Count > 0)
                    {
                        for (int i = 3; i <= searchPattern.Trim().Length; i++)
                        {
                            // Compares trimmed prefixes against patterns stored as they were
                            // split. A stored pattern with surrounding spaces therefore never
                            // matches.
                            if (arrWildcard.Contains(searchPattern.Trim().Substring(0, i).Trim()))
                            {
                                bIsWildCardcharExists = true;
                                break;
                            }
                        }
                    }
                    else
                        bIsWildCardcharExists = false;

                    if (!bIsWildCardcharExists)
                    {
                        arrWildcard.Add(searchPattern);
                        matches.AddRange(dir.GetFiles(searchPattern.Trim()));
                    }
                }

                return matches.ToArray();
            }
            catch (System.Exception _ex)
            {
                throw _ex;
            }
            finally
            {
                arrWildcard = null;
                arrSearchPatterns = null;
            }
        }

        /// <summary>
        /// Queries the directory once for each comma-separated pattern and merges the results,
        /// keeping each file only once by FullName. With "*.txt,*.*", for example, a.txt is
        /// returned once. Files appear in the order in which their first matching pattern ran.
        /// </summary>
        public FileInfo[] GetFiles(DirectoryInfo dir, string searchPatterns)
        {
            char[] seperators = { ',' };
            List<FileInfo> matches = new List<FileInfo>();
            System.Collections.ArrayList arrSearchPatterns = new System.Collections.ArrayList();
            FileInfo[] dirInfo2Array;

            try
            {
                // RemoveEmptyEntries drops the empty pieces left by doubled or trailing commas, as
                // in "*.txt,,*.doc,".
                arrSearchPatterns.AddRange(searchPatterns.Split(seperators, StringSplitOptions.RemoveEmptyEntries));

                arrSearchPatterns.Sort(new cls_ArraySortByLengh());

                foreach (string searchPattern in arrSearchPatterns)
                {
                    dirInfo2Array = dir.GetFiles(searchPattern.Trim());

                    for (int i = 0; i < dirInfo2Array.Length; i++)
                    {
                        FileInfo fileinfo = dirInfo2Array[i];
                        // The duplicate check scans every match found so far, so its cost grows
                        // with the square of the number of files.
                        if (!matches.Exists(x => x.FullName == fileinfo.FullName))
                        {
                            matches.Add(fileinfo);
                        }
                    }
                }

                dirInfo2Array = matches.ToArray();
                return dirInfo2Array;
            }
            catch (System.Exception _ex)
            {
                throw _ex;
            }
            finally
            {
                arrSearchPatterns = null;
            }
        }

        /// <summary>
        /// Picks a unit by size and divides by 1024, 1048576 or 1073741824. For example, 1536 bytes
        /// gives 1536 / 1024 = 1.5, shown with at most two decimals plus " KB". Because the first
        /// test is &lt;= 1024, exactly 1024 bytes is shown as "1024 Bytes".
        /// </summary>
        private string FileSize_Convert(long sizeinbytes)
        {
            if (sizeinbytes <= 1024)
                return sizeinbytes.ToString() + " Bytes";
            else if (sizeinbytes >= 1024 && sizeinbytes < 1048576)
                return string.Format("{0:##.## ; -##.# ; 0.0#}", Convert.ToDouble(sizeinbytes) / 1024) + " KB";

            else if (sizeinbytes >= 1048576 && sizeinbytes < 1073741824)
                return string.Format("{0:##.## ; -##.# ; 0.0#}", Convert.ToDouble(sizeinbytes) / 1048576) + " MB";
            else
                return string.Format("{0:##.## ; -##.# ; 0.0#}", Convert.ToDouble(sizeinbytes) / 1073741824) + " GB";
        }

        /// <summary>
        /// Puts the refresh threshold used by Get_ListViewItem back to its first step, so a new
        /// scan refreshes the view at the same row counts as the last.
        /// </summary>
        public void ResetDisplayLimit()
        {
            intTotalSleepLimitation = intSleepLimitation;
        }

        /// <summary>
        /// Builds a row whose subitems follow a fixed order that the GetSelected_* readers depend
        /// on. The order is: 0 name, 1 path, 2 created, 3 modified, 4 extension or "Folder", 5
        /// formatted size, 6 subfolder count, 7 file count, 8 colour, 9 mail EntryID, 10 raw byte
        /// size, 11 Outlook folder EntryID, 12 Outlook store id. Changing this order breaks those
        /// readers.
        /// </summary>
        private System.Windows.Forms.ListViewItem Get_ListViewItem(string strfilename,
                          string strpath, string strCreationTime, string strLastWriteTime,
                          string strExtention, long strFileSize, string strNo_of_sub_folders, string strNo_of_files, string strcolor,
                          string strEntryID, string stroutlookfolderEntryID, string stroutlookfolderStockID)
        {

            System.Windows.Forms.ListViewItem objlistViewItem = new System.Windows.Forms.ListViewItem(strfilename.Trim());
            try
            {
                // arrlist.Count is checked before the returned row is added. When it reaches the
                // threshold, the threshold moves up one step and the view is resized. With a step
                // of 500, for example, the view refreshes at 500, 1000, 1500 rows and so on, not
                // once per row.
                if (arrlist.Count == intTotalSleepLimitation)
                {
                    intTotalSleepLimitation = intTotalSleepLimitation + intSleepLimitation;
                    DisplayInListView_Invoke();
                }
                objlistViewItem.SubItems.Add(strpath.Trim());
                objlistViewItem.SubItems.Add(strCreationTime.Trim());
                objlistViewItem.SubItems.Add(strLastWriteTime.Trim());
                objlistViewItem.SubItems.Add(strExtention.Trim());
                objlistViewItem.SubItems.Add(FileSize_Convert(strFileSize).ToString());
                objlistViewItem.SubItems.Add(strNo_of_sub_folders.Trim());
                objlistViewItem.SubItems.Add(strNo_of_files.Trim());
                objlistViewItem.SubItems.Add(strcolor.Trim());
                objlistViewItem.SubItems.Add(strEntryID.Trim());
                // Subitem 10 keeps the raw byte count next to the formatted text in subitem 5, so
                // the exact size can still be read back.
                objlistViewItem.SubItems.Add(strFileSize.ToString());
                objlistViewItem.SubItems.Add(stroutlookfolderEntryID.Trim());
                objlistViewItem.SubItems.Add(stroutlookfolderStockID.Trim());
                return objlistViewItem;
            }
            catch (System.OutOfMemoryException ex)
            {
                // After running out of memory the user is told, the thread pauses and null is
                // returned, so callers must be ready for a null row.
                MessageBox.Show("Get_ListViewItem :: " + ex.Message);
                System.Threading.Thread.Sleep(200);
                return null;
            }
            catch (System.Exception ex)
            {
                throw (ex);
            }
            finally
            {
                objlistViewItem = null;
            }
        }
        #endregion Directory and Subdirectory

        #region  Outlook Mail Folder

        /// <summary>
        /// Outlook collections are 1-based, so the loop runs from 1 to Count. The name is compared
        /// without regard to case, and true is returned at the first folder named "inbox".
        /// </summary>
        private bool IsContainInbox(Outlook.Folders oFolders)
        {

            for (int i = 1; i <= oFolders.Count; i++)
            {
                if (oFolders.Item(i).Name.ToLower().Trim() == "inbox")
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Hides four special Outlook folders by name, ignoring case and surrounding spaces; every
        /// other name is shown.
        /// </summary>
        private bool IsOutLookFolder_To_Display(string strFolderName)
        {
            switch (strFolderName.ToLower().Trim())
            {
                case "rss feeds":
                    return false;
                case "conversation action settings":
                    return false;
                case "quick step settings":
                    return false;
                case "news feed":
                    return false;
                default:
                    return true;
            }
        }


        /// <summary>
        /// Rebuilds trviewMailFolder from Outlook's MAPI namespace. Each top-level folder becomes a
        /// root node whose key is its EntryID and whose Tag is its StoreID. Its mail subfolders are
        /// added recursively and the root is expanded.
        /// </summary>
        private void FillOutlookFolders()
        {
            Outlook.NameSpace ons = new Outlook.Application().GetNamespace("MAPI");
            try
            {
                trviewMailFolder.Nodes.Clear();
                for (int i = 1; i <= ons.Folders.Count; i++)
                {
                    // Keying nodes by EntryID is what lets getOullokStoreID and the check helpers
                    // find them later with Nodes.Find.
                    trviewMailFolder.Nodes.Add(ons.Folders.Item(i).EntryID.ToString(), ons.Folders.Item(i).Name);
                    trviewMailFolder.Nodes[trviewMailFolder.Nodes.Count - 1].Tag = ons.Folders.Item(i).StoreID.ToString();

                    FillOutlookFolders1(ons.Folders.Item(i).Folders, trviewMailFolder.Nodes[trviewMailFolder.Nodes.Count - 1].Nodes);
                    trviewMailFolder.Nodes[trviewMailFolder.Nodes.Count - 1].Expand();
                }
            }
            catch (System.Exception _ex)
            {
                MessageBox.Show(_ex.Message);
            }
            finally
            {
                ons = null;
            }
        }

        /// <summary>
        /// Adds only folders whose default item type is mail and whose name is not hidden. A
        /// skipped folder's whole subtree is skipped too, even if it holds mail folders.
        /// </summary>
        private void FillOutlookFolders1(Outlook.Folders oFolders, TreeNodeCollection tree_Node)
        {
            try
            {

                for (int i = 1; i <= oFolders.Count; i++)
                {

                    if (oFolders.Item(i).DefaultItemType == Outlook.OlItemType.olMailItem && IsOutLookFolder_To_Display(oFolders.Item(i).Name))
                    {
                        Outlook.MAPIFolder sfl = oFolders.Item(i);
                        // The node is added last in tree_Node, so tree_Node[Count - 1] in the
                        // recursive call below is this folder's own node.
                        tree_Node.Add(oFolders.Item(i).EntryID.ToString(), oFolders.Item(i).Name);

                        TreeNode[] foundNodes = null;
                        // Find returns the first node with this key at or below this level; that
                        // node's Tag receives the StoreID.
                        foundNodes = tree_Node.Find(oFolders.Item(i).EntryID.ToString(), true);
                        if (foundNodes != null && foundNodes.Length > 0)
                        {
                            foundNodes[0].Tag = oFolders.Item(i).StoreID.ToString();
                        }


                        if (sfl.Folders.Count > 0)
                            FillOutlookFolders1(sfl.Folders, tree_Node[tree_Node.Count - 1].Nodes);
                    }
                }
            }
            catch (Exception ex)
            {
                // An error is shown and ends only this level's loop, so the folders that follow at
                // this level are left out of the tree.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Walks the subtree depth-first and appends the key, that is the EntryID, of each checked
        /// node plus a comma to MailFoldersValue, for example "id1,id2,". The node passed in is not
        /// itself tested. The field is appended to and never reset here, so the caller must clear
        /// it first.
        /// </summary>
        private void SelectedMailFoldersNodes(TreeNode treeNode)
        {
            foreach (TreeNode tn in treeNode.Nodes)
            {
                if (tn.Checked)
                {
                    MailFoldersValue = MailFoldersValue + tn.Name.ToString().Trim() + ",";
                }
                if (tn.Nodes.Count > 0)
                {
                    SelectedMailFoldersNodes(tn);
                }
            }
        }

        /// <summary>
        /// Returns the StoreID kept in the Tag of the first node anywhere in trviewMailFolder whose
        /// key matches. The result is an empty string when no node matches. Called from another
        /// thread, it runs itself on the UI thread through Invoke and returns that result.
        /// </summary>
        public string getOullokStoreID(string nodename)
        {
            string strReturn = "";
            try
            {
                if (!this.trviewMailFolder.InvokeRequired)
                {
                    TreeNode[] foundNodes = trviewMailFolder.Nodes.Find(nodename, true);
                    if (foundNodes != null && foundNodes.Length > 0)
                    {
                        strReturn = foundNodes[0].Tag.ToString();
                    }
                }
                else
                {
                    OutlokStoreID objStoreID = new OutlokStoreID(getOullokStoreID);
                    strReturn = (string)trviewMailFolder.Invoke(objStoreID, new Object[] { nodename });
                }
                return strReturn;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Unchecks every root and every node below it, then checks the folders named in the
        /// comma-separated EntryID list. After the call, exactly the listed folders that exist in
        /// the tree are checked.
        /// </summary>
        private void uncheckEmailFolder1(string MailFolder)
        {
            try
            {
                foreach (TreeNode tn in trviewMailFolder.Nodes)
                {
                    tn.Checked = false;

                    TreeNode[] foundNodes = null;
                    // Looks up the root again by its key and clears everything beneath the first
                    // node found with that key.
                    foundNodes = trviewMailFolder.Nodes.Find(tn.Name, true);
                    if (foundNodes != null && foundNodes.Length > 0)
                    {
                        uncheckEmailFolder2(foundNodes[0]);
                    }
                }
                checkEmailFolder3(MailFolder);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unchecks every node below treeNode, depth-first; treeNode itself is left as it is.
        /// </summary>
        private void uncheckEmailFolder2(TreeNode treeNode)
        {
            try
            {

                foreach (TreeNode tn in treeNode.Nodes)
                {
                    tn.Checked = false;
                    if (tn.Nodes.Count > 0)
                    {
                        uncheckEmailFolder2(tn);
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For each EntryID in the comma-separated list, it first tests the roots. When a root
        /// matches, it is checked and the scan for that id stops. Otherwise the search goes down
        /// through each root in turn, and it continues through later roots even after a deeper
        /// match.
        /// </summary>
        private void checkEmailFolder3(string MailFolders)
        {
            try
            {
                char[] seperator = { ',' };

                string[] emailfolder = MailFolders.Split(seperator, StringSplitOptions.RemoveEmptyEntries);

                for (int j = 0; j <= emailfolder.Length - 1; j++)
                {
                    foreach (TreeNode tn in trviewMailFolder.Nodes)
                    {
                        if (tn.Name.ToString().Trim() == emailfolder[j].Trim())
                        {
                            tn.Checked = true;
                            break;
                        }
                        else
                        {
                            TreeNode[] foundNodes = null;
                            foundNodes = trviewMailFolder.Nodes.Find(tn.Name, true);
                            if (foundNodes != null && foundNodes.Length > 0)
                            {
                                checkEmailFolder4(foundNodes[0], emailfolder[j].Trim());
                            }

                        }
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Depth-first search below treeNode for the node with the given key. A match is checked
        /// and stops the scan at its own level only; parent levels go on scanning their remaining
        /// siblings.
        /// </summary>
        private void checkEmailFolder4(TreeNode treeNode, string searchfolderEntryID)
        {
            try
            {

                foreach (TreeNode tn in treeNode.Nodes)
                {
                    if (tn.Name.ToString().Trim() == searchfolderEntryID)
                    {
                        tn.Checked = true;
                        break;
                    }
                    if (tn.Nodes.Count > 0)
                    {
                        checkEmailFolder4(tn, searchfolderEntryID);
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Outlook Mail Folder
        #endregion Common Functions

    }
}
