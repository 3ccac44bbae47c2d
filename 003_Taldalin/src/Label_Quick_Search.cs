/*
 * Backs a label-based file and email search form whose results live in arrlist, a list of
 * ListViewItem rows that listView_files shows in virtual mode, so every selected index is read
 * back through arrlist. Each row stores name, path, dates, extension, sizes, counts, a colour note
 * and, for emails, three identifiers in fixed sub-item positions that the selection, open, move
 * and preview methods all read. Worker-thread callers update the grid and labels through the
 * Invoke-based methods, which resize the virtual list to arrlist.Count and refresh the count
 * label. A new search resets the list and icons, disables buttons and hands the label criteria to
 * backgroundWorker1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MelriNix.Classes;
using System.IO;
using MelriNix.Classes.dbLayer;
using Taldalin;
using Taldalin.Shell_Classes;
using System.Xml;

namespace Taldalin
{
	public partial class Label_Quick_Search : System.Windows.Forms.Form
	{
		

		/// <summary>
		/// Builds one tagged string per selected row for move and label operations. A row with an
		/// empty EntryID column (9) becomes its path plus "|2" for a folder or "|1" for anything
		/// else; a row with an EntryID becomes "EntryID|3|folderEntryID|stockID" from columns 9, 11
		/// and 12. The order of the result follows SelectedIndices, and an empty selection gives an
		/// empty list.
		/// </summary>
		private System.Collections.ArrayList GetSelected_Files_path_withEmail()
		{
            System.Collections.ArrayList arr_paths = new System.Collections.ArrayList();
            try
            {
                for (int i = 0; i < this.listView_files.SelectedIndices.Count; i++)
                {
                    string strfullpath = "";
                    // Column 9 is compared untrimmed, so a value holding only spaces counts as an
                    // email row here.
                    if(((System.Windows.Forms.ListViewItem)this.arrlist[this.listView_files.SelectedIndices[i]]).SubItems[9].Text.ToString()==string.Empty)
                    {
                        // Column 4 is the extension column; folder rows carry the literal text
                        // "Folder" there.
                        if (((System.Windows.Forms.ListViewItem)this.arrlist[this.listView_files.SelectedIndices[i]]).SubItems[4].Text.ToString().Trim() == "Folder")
                        {
                            strfullpath =((System.Windows.Forms.ListViewItem)this.arrlist[this.listView_files.SelectedIndices[i]]).SubItems[1].Text.ToString().Trim()+"|2";
                        }
                        else
                        {
                            strfullpath = ((System.Windows.Forms.ListViewItem)this.arrlist[this.listView_files.SelectedIndices[i]]).SubItems[1].Text.ToString().Trim()+"|1";
                        }
                    }
                    else
                    {
                        strfullpath =((System.Windows.Forms.ListViewItem)this.arrlist[this.listView_files.SelectedIndices[i]]).SubItems[9].Text.ToString().Trim()+"|3|"+((System.Windows.Forms.ListViewItem)this.arrlist[this.listView_files.SelectedIndices[i]]).SubItems[11].Text.ToString().Trim()+"|"+((System.Windows.Forms.ListViewItem)this.arrlist[this.listView_files.SelectedIndices[i]]).SubItems[12].Text.ToString().Trim() ;
                       

                    }
                    arr_paths.Add(strfullpath);
                }
                return arr_paths;
            }
            catch (Exception ex)
            {
                throw ex;
            }
		}

        /// <summary>
        /// Same email format as the email branch of GetSelected_Files_path_withEmail, but file and
        /// folder rows are left out, so the result can be shorter than the selection or empty.
        /// </summary>
        private System.Collections.ArrayList GetSelected_Email()
        {
            System.Collections.ArrayList arr_paths = new System.Collections.ArrayList();
            try
            {
                for (int i = 0; i < this.listView_files.SelectedIndices.Count; i++)
                {
                    string strfullpath = "";
                    if (((System.Windows.Forms.ListViewItem)this.arrlist[this.listView_files.SelectedIndices[i]]).SubItems[9].Text.ToString() !=string.Empty)
                    {
                        strfullpath = ((System.Windows.Forms.ListViewItem)this.arrlist[this.listView_files.SelectedIndices[i]]).SubItems[9].Text.ToString().Trim() + "|3|" + ((System.Windows.Forms.ListViewItem)this.arrlist[this.listView_files.SelectedIndices[i]]).SubItems[11].Text.ToString().Trim() + "|" + ((System.Windows.Forms.ListViewItem)this.arrlist[this.listView_files.SelectedIndices[i]]).SubItems[12].Text.ToString().Trim();
                        arr_paths.Add(strfullpath);
                    }
                }
                return arr_paths;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// A row counts as a file only when it has no EntryID and its extension column is not
        /// "Folder"; email rows and folder rows both give false.
        /// </summary>
        private Boolean IsFile(Object objItem)
        {
            if (((System.Windows.Forms.ListViewItem)objItem).SubItems[9].Text.ToString() == "" &&  ((System.Windows.Forms.ListViewItem)objItem).SubItems[4].Text.ToString().Trim() !="Folder")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the display text (sub-item 0, the name) of each selected row in selection order,
        /// untrimmed.
        /// </summary>
        private System.Collections.ArrayList GetSelected_Files_Name()
		{
			try 
			{
				System.Collections.ArrayList arr_paths = new System.Collections.ArrayList();
				for(int i = 0; i < this.listView_files.SelectedIndices.Count; i++)
				{
                    string strfullpath = ((System.Windows.Forms.ListViewItem)this.arrlist[this.listView_files.SelectedIndices[i]]).SubItems[0].Text.ToString();
                    arr_paths.Add(strfullpath);
				}
				return arr_paths;
			}
			catch(Exception ex) 
			{
				throw ex;
			}
		}

		/// <summary>
		/// Removes the first selected non-email row whose path matches the argument exactly after
		/// trimming, then redraws with the selection cleared; rows with a value in column 11 are
		/// never matched.
		/// </summary>
		private void Remove_Selected_Item_FromListView(string path)
		{
			try 
			{
				for(int i = 0; i < this.listView_files.SelectedIndices.Count; i++)
				{
                    if (((System.Windows.Forms.ListViewItem)this.arrlist[this.listView_files.SelectedIndices[i]]).SubItems[11].Text.ToString().Trim() == "")
                    {
                        string strfullpath = ((System.Windows.Forms.ListViewItem)this.arrlist[this.listView_files.SelectedIndices[i]]).SubItems[1].Text.ToString().Trim();
                        if (((System.Windows.Forms.ListViewItem)this.arrlist[this.listView_files.SelectedIndices[i]]).SubItems[1].Text.ToString().Trim() == path)
                        {
                            System.Windows.Forms.ListViewItem tmp_intem = (System.Windows.Forms.ListViewItem)this.arrlist[this.listView_files.SelectedIndices[i]];
                            // The loop stops right after removing, because the removal shifts
                            // later arrlist entries and the selected indices would no longer line
                            // up with them.
                            arrlist.Remove(tmp_intem);
                            break;
                        }
                    }
				}

                // Runs even when nothing matched, so the selection is cleared and the count label
                // refreshed either way.
                DisplayInListView_ClearSelection_Invoke();
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
			}
		}

        /// <summary>
        /// Removes every selected row in two passes so that selected indices stay valid while they
        /// are being read.
        /// </summary>
        private void Remove_Selected_Item_FromListView()
        {
            try
            {
                for (int i = 0; i < this.listView_files.SelectedIndices.Count; i++)
                {
                    // First pass only blanks the slots; removing here would shift arrlist and make
                    // later SelectedIndices point at the wrong rows.
                    arrlist[this.listView_files.SelectedIndices[i]] = null;
                }
                for (int i = 0; i < arrlist.Count; i++)
                {
                    if (((System.Windows.Forms.ListViewItem)arrlist[i]) == null)
                    {
                        // Second pass compacts the list. The i-- makes the loop check the same
                        // index again after the shift: for [a, null, null, d] it removes index 1,
                        // checks index 1 again, removes the second null and ends with [a, d].
                        arrlist.RemoveAt(i);
                        i--;
                    }
                }
                DisplayInListView_ClearSelection_Invoke();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Asks cls_Label for the current bookmark count, shows it as "Bookmark(n)" on the button,
        /// then refreshes the details panel; any failure is rethrown to the caller.
        /// </summary>
        public void Bookmark_Caption_Count()
        {
            try
            {
                using (cls_Label clab = new cls_Label())
                {
                    btnBookmarks.Text = "Bookmark(" + clab.Bookmarks_Count().ToString() + ")";
                }
                displayFileDetails();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Marshals to the UI thread when needed and shows the first argument after the "Comparing
        /// from:" prefix; an empty argument array or a null first element ends in ErrorReport
        /// rather than an exception to the caller.
        /// </summary>
        public void Status(params Object[] objects)
        {
            try
            {
                if (this.lblFileName.InvokeRequired)
                {
                    SetCallbackStatus d = new SetCallbackStatus(Status);
                    // The argument array is wrapped as one element so the re-entered call receives
                    // the same params array.
                    this.Invoke(d, new object[] { objects });
                }
                else
                {
                    this.lblFileName.Text = "Comparing from: "+objects.GetValue(0).ToString().Trim();
              
                }
            }
            catch (Exception ex)
            {
                Functions.ErrorReport(ex.ToString());
            }

        }
		
        public void ClearAllRow(params Object[] objects)
        {
		}
		
        public void Sort_DG_desc(params Object[] objects)
        {
		}

        /// <summary>
        /// Takes the row count as a string and sets it as the virtual list size; in virtual mode
        /// the ListView asks for rows on demand instead of holding them in Items. A non-numeric
        /// string throws FormatException, and a disposed or handle-less list is left alone.
        /// </summary>
        public void DisplayInListView(string objects)
		{
            if (this.listView_files.InvokeRequired)
            {
                SetCallback_DisplayInListView d = new SetCallback_DisplayInListView(DisplayInListView);
                this.listView_files.Invoke(d, new object[] { objects });
            }
            else
            {

                if (this.listView_files.IsDisposed)
                {
                    return;
                }
                // Without a window handle the control cannot accept the new size, so the update is
                // skipped, not queued.
                if (!this.listView_files.IsHandleCreated)
                {
                    return;
                }
                this.listView_files.VirtualMode = true;
                this.listView_files.VirtualListSize = Convert.ToInt32(objects.ToString());
              
                this.listView_files.Refresh();
            }
		}

        /// <summary>
        /// Same resize as DisplayInListView, followed by clearing the selection, because after rows
        /// are removed the old indices may point past the new end or at different items. The
        /// disposed and handle checks look at the form, not the list.
        /// </summary>
        public void DisplayInListView_ClearSelection(string objects)
        {
            if (this.listView_files.InvokeRequired)
            {
                SetCallback_DisplayInListView_ClearSelection d = new SetCallback_DisplayInListView_ClearSelection(DisplayInListView_ClearSelection);
                listView_files.Invoke(d, new object[] { objects });
            }
            else
            {
                if (this.IsDisposed)
                {
                    return;
                }
                if (!this.IsHandleCreated)
                {
                    return;
                }
                this.listView_files.VirtualMode = true;
                this.listView_files.VirtualListSize = Convert.ToInt32(objects.ToString());
                this.listView_files.Refresh();
                // Cleared after the resize so the selection is emptied against the new row count.
                this.listView_files.SelectedIndices.Clear();
            }
        }

        /// <summary>
        /// Writes the given text to lblFileName from any thread; errors are shown in a message box,
        /// not rethrown.
        /// </summary>
        public void DisplayFileCount(string objects)
        {
           try 
           {
               if (this.lblFileName.InvokeRequired)
               {
                   SetCallback_DisplayFileCount d = new SetCallback_DisplayFileCount(DisplayFileCount);
                   this.lblFileName.Invoke(d, new object[] { objects});
               }
               else
               {
                   if (this.lblFileName.IsDisposed)
                   {
                       return;
                   }
                   if (!this.lblFileName.IsHandleCreated)
                   {
                       return;
                   }
                   this.lblFileName.Text = objects.ToString();
               }
           }
		   catch(Exception ex) 
           {
			   MessageBox.Show(ex.Message);
		   }
            
		}

        /// <summary>
        /// Resizes the virtual list to arrlist.Count and then shows that same count in lblFileName,
        /// so the label always reflects the row total after this call.
        /// </summary>
        public void DisplayInListView_Invoke() 
        {
            try
            {
                this.DisplayInListView(arrlist.Count.ToString());
                this.DisplayFileCount_Invoke();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("DisplayInListView_Invoke:: " + ex.Message);
            }
        }

        /// <summary>
        /// Same as DisplayInListView_Invoke but also drops the selection; used after rows are taken
        /// out of arrlist.
        /// </summary>
        public void DisplayInListView_ClearSelection_Invoke()
        {
            try
            {
                this.DisplayInListView_ClearSelection(arrlist.Count.ToString());
                this.DisplayFileCount_Invoke();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("DisplayInListView_ClearSelection_Invoke:: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes only the number, so any earlier status text in lblFileName is replaced by the
        /// plain count.
        /// </summary>
        public void DisplayFileCount_Invoke()
        {
            try
            {
                this.DisplayFileCount(arrlist.Count.ToString());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("DisplayFileCount_Invoke" + ex.Message);
            }
        }
		
        /// <summary>
        /// Suspends list redraw on the UI thread; each call should be matched by EndUpdate_listView
        /// or the list stops repainting.
        /// </summary>
        public void BeginUpdate_listView(params Object[] objects)
        {
            try
            {
                if (this.listView_files.InvokeRequired)
                {
                    SetCallbackBeginUpdate_listView d = new SetCallbackBeginUpdate_listView(BeginUpdate_listView);
                    this.listView_files.Invoke(d, new object[] { objects });
                }
                else
                {
                    this.listView_files.BeginUpdate();
                    
                }
            }
            catch (Exception ex) 
            {
                Functions.ErrorReport(ex.ToString());
            }
        }     
		
        /// <summary>
        /// Resumes redraw paused by BeginUpdate_listView; errors go to ErrorReport.
        /// </summary>
        public void EndUpdate_listView(params Object[] objects)
        {
            try
            {
                if (this.listView_files.InvokeRequired)
                {
                    SetCallbackEndUpdate_listView d = new SetCallbackEndUpdate_listView(EndUpdate_listView);
                    this.listView_files.Invoke(d, new object[] { objects });
                }
                else
                {
                    this.listView_files.EndUpdate();
                   
                }
            }
            catch (Exception ex)
            {
                Functions.ErrorReport(ex.ToString());
            }
        }

        /// <summary>
        /// Empties both the control and arrlist on the UI thread. The virtual size is set to 0
        /// before virtual mode is turned off so the control asks for no rows while arrlist is being
        /// emptied. Every exception is swallowed.
        /// </summary>
        public void Clear_listView(params Object[] objects)
        {
            try
            {
                if (this.listView_files.InvokeRequired)
                {
                    SetCallbackClear_listView d = new SetCallbackClear_listView(Clear_listView);
                    this.listView_files.Invoke(d, new object[] { objects });
                }
                else
                {
                    if (this.listView_files.IsDisposed)
                    {
                        return;
                    }
                    if (!this.listView_files.IsHandleCreated)
                    {
                        return;
                    }
                    this.listView_files.VirtualListSize = 0;
                    this.listView_files.VirtualMode = false;
                    // arrlist is cleared in place, so any other form holding the same reference,
                    // such as Move_File, sees it emptied too.
                    this.arrlist.Clear();
                    this.listView_files.Items.Clear();
                    this.listView_files.Items.Clear();
                }
            }
            catch (Exception) 
            {
            }
        }

        /// <summary>
        /// Shows the first argument in lblRunningFolder with a fixed leading indent; errors,
        /// including an empty argument array, are swallowed.
        /// </summary>
        public void FolderStatus(params Object[] objects)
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
                    {
                        return;
                    }
                    if (!this.lblRunningFolder.IsHandleCreated)
                    {
                        return;
                    }

                    this.lblRunningFolder.Text = "      " + objects.GetValue(0).ToString();

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Marks one row as a duplicate: argument 0 is the ListViewItem, argument 1 its back colour
        /// and argument 2 the text for column 8. Each call adds one to the duplicate total in
        /// lblTotalDuplicationfiles.
        /// </summary>
        public void SetColor(params Object[] objects)
        {
            try
            {
                if (this.listView_files.InvokeRequired)
                {
                    SetCallbackSetColor d = new SetCallbackSetColor(SetColor);
                    this.Invoke(d, new object[] { objects });
                }
                else
                {
                    ((System.Windows.Forms.ListViewItem)objects.GetValue(0)).SubItems[8].Text = objects.GetValue(2).ToString();
                    ((System.Windows.Forms.ListViewItem)objects.GetValue(0)).BackColor = (Color)objects.GetValue(1);
                    // "..." is the placeholder set when a search starts, so the first call turns
                    // it into "0" and then counts it up to "1".
                    if (this.lblTotalDuplicationfiles.Text.ToString().Trim() == "...")
                     {
                         this.lblTotalDuplicationfiles.Text = "0";
                     }
                     this.lblTotalDuplicationfiles.Text = Convert.ToString(Convert.ToInt32(this.lblTotalDuplicationfiles.Text.ToString()) + 1);

                }
            }
            catch (Exception ex)
            {
                Functions.ErrorReport(ex.ToString());
            }

        }

        /// <summary>
        /// Collects files from one folder (not subfolders) for a comma-separated list of patterns.
        /// Each distinct pattern string is searched once, and the pattern "*.html" is skipped. For
        /// "*.doc,*.txt,*.doc,*.html" it runs GetFiles for "*.doc" and "*.txt" only.
        /// </summary>
        public FileInfo[] GetFiles(DirectoryInfo dir, string searchPatterns)
        {
            char[] semiColon = { ',' };
            List<FileInfo> files = new List<FileInfo>();
            ArrayList strFileSearchPattern = new ArrayList();
            bool is_Already_include =false;
            // Empty entries from doubled or trailing commas are dropped, so an empty pattern
            // string gives an empty result.
            string[] patterns = searchPatterns.Split(semiColon, StringSplitOptions.RemoveEmptyEntries);

            try
            {
                foreach (var pattern in patterns)
                {
                    is_Already_include = false;
                    if (strFileSearchPattern.Count <= 0)
                    {
                        is_Already_include = false;
                    }
                    else if (strFileSearchPattern.Contains(pattern))
                    {
                        is_Already_include = true;
                    }
                    else
                    {
                        is_Already_include = false;
                    }
                    //for html no search individual files, as it will increase the time
                    if (!is_Already_include && pattern.Trim() != "*.html")
                    {
                        strFileSearchPattern.Add(pattern);
                        // DirectoryInfo.GetFiles throws for a missing or inaccessible folder, and
                        // that exception is passed up to the caller.
                        files.AddRange(dir.GetFiles(pattern.Trim()));
                    }
                   
                }
                return files.ToArray();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strFileSearchPattern = null;
            }
        }


        /// <summary>
        /// Turns a byte count into a short text with a unit. Up to 1024 bytes it stays in bytes, so
        /// 1024 gives "1024 Bytes"; 1536 divides to 1.5 and takes the KB branch. The format string
        /// has three sections, for positive, negative and zero values, and the spaces inside them
        /// are kept in the output.
        /// </summary>
        private string FileSize_Convert(long sizeinbytes)
        {
            if (sizeinbytes <= 1024)
            {
                return sizeinbytes.ToString() + " Bytes";
            }
            else if (sizeinbytes >= 1024 && sizeinbytes < 1048576)
            {
                return string.Format("{0:##.## ; -##.# ; 0.0#}", (Convert.ToDouble(sizeinbytes) / 1024)) +" KB";
            }
            else if (sizeinbytes >= 1048576 && sizeinbytes < 1073741824)
            {
                return string.Format("{0:##.## ; -##.# ; 0.0#}", (Convert.ToDouble(sizeinbytes) / 1048576)) +" MB";
            }
            else 
            {
                // Everything from 1 GB upward stays in GB; there is no larger unit.
                return string.Format("{0:##.## ; -##.# ; 0.0#}", (Convert.ToDouble(sizeinbytes) / 1073741824)) + " GB";
            }
        }

        /// <summary>
        /// Builds a result row whose sub-item order sets the column indices the rest of the form
        /// reads: 0 name, 1 path, 2 created, 3 last written, 4 extension, 5 readable size, 6
        /// subfolders, 7 files, 8 colour, 9 EntryID, 10 raw size, 11 folder EntryID, 12 stock ID.
        /// Adding or reordering sub-items shifts every one of those indices.
        /// </summary>
        private System.Windows.Forms.ListViewItem Get_ListViewItem(string strfilename, string strpath,string strCreationTime,string strLastWriteTime, 
                                        string strExtention, long strFileSize,string strNo_of_sub_folders,
		                                string strNo_of_files,string strcolor,string strEntryID,
                                        string stroutlookfolderEntryID,string stroutlookfolderStockID)
		{
			System.Windows.Forms.ListViewItem objItem = new System.Windows.Forms.ListViewItem(strfilename.Trim());
            try
            {
                // Refreshes the visible list in batches while results are still arriving. With a
                // threshold of 500 and a step of 500, the list redraws when arrlist holds 500 rows
                // and again at 1000, instead of after every row.
                if (arrlist.Count == intTotalSleepLimitation)
                {
                    intTotalSleepLimitation = intTotalSleepLimitation + intSleepLimitation;
                    DisplayInListView_Invoke();
                }
                objItem.SubItems.Add(strpath.Trim());
                objItem.SubItems.Add(strCreationTime.Trim());
                objItem.SubItems.Add(strLastWriteTime.Trim());
                objItem.SubItems.Add(strExtention.Trim());
                objItem.SubItems.Add(FileSize_Convert(strFileSize).ToString());
                objItem.SubItems.Add(strNo_of_sub_folders.Trim());
                objItem.SubItems.Add(strNo_of_files.Trim());
                objItem.SubItems.Add(strcolor.Trim());
                objItem.SubItems.Add(strEntryID.Trim());
                // Column 10 keeps the raw byte count next to the formatted one, so the exact size
                // stays in the row for later reads.
                objItem.SubItems.Add(strFileSize.ToString());
                objItem.SubItems.Add(stroutlookfolderEntryID.Trim());
                objItem.SubItems.Add(stroutlookfolderStockID.Trim());
                return objItem;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally 
            {
                // The return value is already taken before this runs, so the caller still receives
                // the item.
                objItem = null;
            }
		}


        /// <summary>
        /// Reads FileInfo.Length, which throws FileNotFoundException when the path does not exist.
        /// </summary>
        public long GetfileSize(string filepath)
        {
            System.IO.FileInfo v1 = new System.IO.FileInfo(filepath);
            return Convert.ToInt64(v1.Length.ToString());
        }
        
        /// <summary>
        /// Adds up the sizes of all files in the folder and, recursively, in every subfolder. Any
        /// access error in the tree stops the whole sum and propagates, and each level of nesting
        /// adds one level of recursion.
        /// </summary>
        public static long DirSize(DirectoryInfo d)
        {
            long Size = 0;
            // Add file sizes.
            FileInfo[] fis = d.GetFiles();
            foreach (FileInfo fi in fis)
            {
                Size += fi.Length;
            }
            // Add subdirectory sizes.
            DirectoryInfo[] dis = d.GetDirectories();
            foreach (DirectoryInfo di in dis)
            {
                Size += DirSize(di);
            }
            return Size;
        }
		
		/// <summary>
		/// Recursively appends to each descendant node its total descendant count from
		/// GetNodeCount(true). A node with two children that each have one child shows "(4)".
		/// GetNodeText supplies the base text so an earlier count is not appended twice; errors
		/// stop the walk silently.
		/// </summary>
		private void changeAllChildNodescounts1(System.Windows.Forms.TreeNode treeNode)
		{
			try
			{
				string strNodeText = "";
				foreach (System.Windows.Forms.TreeNode node in treeNode.Nodes)
				{
					strNodeText = this.GetNodeText(node);
					node.Text = strNodeText+"("+node.GetNodeCount(true) + ")";
					if(node.Nodes.Count > 0)
						this.changeAllChildNodescounts1(node);
				}
			}
			catch
			{
			}
		}
        
        /// <summary>
        /// Overwrites the preview setting file in the current working directory with a
        /// PreviceSetting root, an r:RECORD element in namespace urn:record and a PreviewStatus
        /// element holding the trimmed status. WriteEndDocument closes the still-open elements
        /// before the file is closed.
        /// </summary>
        private void set_PreviewStatus_bkp(string strstatus)
		{
			try
			{
				XmlTextWriter textWritter;
                textWritter = new XmlTextWriter("status_preview_Settings_Quick_Search.xml",null);
				textWritter.WriteStartDocument();
				textWritter.WriteComment("xml for preview setting");
				textWritter.WriteStartElement("PreviceSetting");
				textWritter.WriteStartElement("r", "RECORD", "urn:record");
				textWritter.WriteStartElement("PreviewStatus", "");
				textWritter.WriteString(strstatus.ToString().Trim());
				textWritter.WriteEndElement();
				textWritter.WriteEndDocument();
				textWritter.Close();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Shows or collapses the preview panel from the global quick-search flag: false collapses
		/// the right panel, true shows it, and the button tooltip changes with it.
		/// </summary>
		private void Get_Preview_Status()
		{
			if(!MelriNix.Classes.Functions.IsPreviewPane_On_QuickSearch)
			{
				this.toolStripButton_PreviewPane.ToolTipText = "Click here to hide the preview pane from the right side";
                splitContainer_Result_Preview.Panel2Collapsed = true;
			}
			else
			{
                this.toolStripButton_PreviewPane.ToolTipText = "Click here to show a preview pane on the right side";
                this.splitContainer_Result_Preview.Panel2Collapsed = false;
			}
		}

		/// <summary>
		/// Converts bytes to KB: the value is rounded to two decimals, and if its first decimal
		/// digit is 5 or more it is rounded to a whole number instead. 1536 gives 1.5, first digit
		/// 5, so Math.Round(1.5) yields 2; 1126 gives 1.1 and stays 1.1. Math.Round rounds halves
		/// to even, so 2560 gives 2.5 and ends as 2.
		/// </summary>
		private double getFileSizeInKB(long filesizeinByte) 
		{
			double actfilesizeinKB = 0;
			string[] round_value = null;
            double temp_doublevarfilesize, temp_Sub_Dec_double;
			try
			{
				temp_doublevarfilesize = Convert.ToDouble(filesizeinByte);
                // Values under about 0.005 KB round to 0 and skip the branch, so tiny files and 0
                // bytes return 0.
                if (Math.Round((temp_doublevarfilesize / 1024), 2) > 0)
                {
                    temp_Sub_Dec_double = Convert.ToDouble(System.Convert.ToString((Math.Round((temp_doublevarfilesize / 1024), 2))));
                    // The split uses '.', but ToString follows the current culture; with a comma
                    // decimal separator there is only one part, the digit stays 0 and two decimals
                    // are kept.
                    round_value = temp_Sub_Dec_double.ToString().Split('.');
                    if ((round_value.Length > 1))
                    {
                        actfilesizeinKB = Convert.ToDouble(round_value[1].ToString().Substring(0, 1));
                    }
    			
                    if (actfilesizeinKB >= 5) 
                    {
                        actfilesizeinKB = Math.Round((temp_doublevarfilesize / 1024), 0);
				    }
                    else
                    {
                        actfilesizeinKB = Math.Round((temp_doublevarfilesize / 1024), 2);
                    }
                }
                return actfilesizeinKB;
			}
			catch(Exception exp)
			{
				throw exp;
			}
			finally
			{
				round_value = null;
			}
		}

		/// <summary>
		/// Runs the shell delete for a single path and returns the component's ErrorCode. The
		/// source list is cleared in finally, so every call starts with an empty list even after a
		/// failure.
		/// </summary>
		private int MoveToResycleBIN(String path)
		{
		   try 
           {
               this.shellFileOperation1.SourceFiles.Add(path);
               this.shellFileOperation1.Delete();
               return this.shellFileOperation1.ErrorCode;
		   }
		   catch(Exception ex) 
           {
			   throw ex;
		   }
		   finally 
           {
               this.shellFileOperation1.SourceFiles.Clear();
		   }
		}

        

		/// <summary>
		/// Hands the path to cls_Manage_files to show the Windows "Open with" dialog and disposes
		/// the helper afterwards.
		/// </summary>
		private void OpenwithFile(string path)
		{
			try 
			{
                using (cls_Manage_files objcls_Manage_files = new cls_Manage_files())
                {
                    objcls_Manage_files.Windows_OpenWith_file_DailogBox(path);
                }
			}
			catch(Exception ex) 
			{
				throw ex;
			}
		}

		 /// <summary>
		 /// Opens Move_File for the selected rows in the tagged form from
		 /// GetSelected_Files_path_withEmail, after the user picks a target folder. Move_File
		 /// receives the same listView_files, arrlist and lblFileName instances so it can update
		 /// the results itself. It is opened with Show, so this method returns while the move form
		 /// is still open.
		 /// </summary>
		 private void MoveWithShell()
        {
			FolderBrowserDialog objFolderBrowserDialog = new FolderBrowserDialog();
			System.Collections.ArrayList arrSource = new System.Collections.ArrayList();
			try 
			{
				arrSource = this.GetSelected_Files_path_withEmail();
				if(arrSource.Count > 0)
				{
					if(objFolderBrowserDialog.ShowDialog() == DialogResult.OK)
					{
						Move_File objMove_File = new Move_File();
						objMove_File.arrSource = arrSource;
                        objMove_File.strDestinationPath = objFolderBrowserDialog.SelectedPath;
                        objMove_File.tistView_files = this.listView_files;
                        objMove_File.arrlist = this.arrlist;
                        objMove_File.lblfileName = this.lblFileName;
						 objMove_File.Show();
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Please select the files.");
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally 
			{
				arrSource = null;
				objFolderBrowserDialog = null;
			}
        }

        #region Keyword Setting

        /// <summary>
        /// Loads every label name from the first table returned by cls_Label and uses one shared
        /// suggestion collection for all six label boxes. The DataSet is disposed in finally
        /// whether or not loading worked.
        /// </summary>
        private void SetatuoComplete()
        {            
            DataSet ds_tmp = new DataSet();
			try 
			{
				System.Windows.Forms.AutoCompleteStringCollection autocomplete = new System.Windows.Forms.AutoCompleteStringCollection();
                using (cls_Label clab = new cls_Label())
                {
                    ds_tmp = clab.Label_Master_Display_Without_Count();
                }
				foreach(DataRow dr in ds_tmp.Tables[0].Rows)
				{
					autocomplete.Add(dr["Label_Name"].ToString().Trim());
				}

                txtLabel1.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtLabel1.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtLabel1.AutoCompleteCustomSource = autocomplete;

                txtLabel2.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtLabel2.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtLabel2.AutoCompleteCustomSource = autocomplete;
				
                txtLabel3.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtLabel3.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtLabel3.AutoCompleteCustomSource = autocomplete;

                txtLabel4.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtLabel4.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtLabel4.AutoCompleteCustomSource = autocomplete;

                txtLabel5.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtLabel5.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtLabel5.AutoCompleteCustomSource = autocomplete;

                txtLabel6.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtLabel6.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtLabel6.AutoCompleteCustomSource = autocomplete;
				return;
			}
			catch(Exception ex) 
			{
				MessageBox.Show(ex.Message);
				return;
			}
			finally 
			{
                ds_tmp.Dispose();
			}
        }

        /// <summary>
        /// Fills the six label boxes from entries 3 to 8 of the search arguments, and picks OR when
        /// entry 1 is true, otherwise AND. A list with fewer than nine entries ends in a message
        /// box, and any boxes filled before that keep their new text.
        /// </summary>
        private void SetTextInLabels(System.Collections.ArrayList arrPara_labelSearch)
        {
                try
                {
                    this.txtLabel1.Text = arrPara_labelSearch[3].ToString();
                    this.txtLabel2.Text = arrPara_labelSearch[4].ToString();
                    this.txtLabel3.Text = arrPara_labelSearch[5].ToString();
                    this.txtLabel4.Text = arrPara_labelSearch[6].ToString();
                    this.txtLabel5.Text = arrPara_labelSearch[7].ToString();
                    this.txtLabel6.Text = arrPara_labelSearch[8].ToString();
                    if (Convert.ToBoolean(arrPara_labelSearch[1]))
                    {
                        this.rdoLabelSearchCondition_OR.Checked = true;
                    }
                    else
                    {
                        this.rdoLabelSearchCondition_AND.Checked = true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
        }
        #endregion

        /// <summary>
        /// Starts a label search. The running-folder label is shown, results and icons are reset,
        /// the duplicate counter is hidden and set to "..." for SetColor, and buttons are disabled.
        /// Only then are the criteria handed to backgroundWorker1. RunWorkerAsync throws
        /// InvalidOperationException if the worker is still busy.
        /// </summary>
        private void SearchBy_multiple_labels(System.Collections.ArrayList arrPara_labelSearch, string strLabel_Names_Caption)
        {
            this.toolStriplblTitle.Text = strLabel_Names_Caption;
            this.lblRunningFolder.Visible = true;

            this.FolderStatus(new Object[] { "Searching..." });
            this.DisposeArrayList();
            this.SetArrayList();
            this.lblTotalDuplicationfiles.Text = "...";
            this.lblTotalDuplicationfiles.Visible = false;
            this.lblTotalDuplicateFiles_caption.Visible = false;
            this.CreateColumn_tblPath();
            buttonDesableOnSelection();
            buttonDesableOnClick();
            backgroundWorker1.RunWorkerAsync(arrPara_labelSearch);
        }




		#region "Function"
		/// <summary>
		/// Disposes the current icon holder, empties the list and arrlist through Clear_listView,
		/// then forces a garbage collection and sleeps 100 ms on the calling thread. SetArrayList
		/// must run afterwards, because objicons is left disposed and the image lists still point
		/// at it.
		/// </summary>
		public void DisposeArrayList()
		{
			try
			{
                if (objicons != null)
                {
                    objicons.Dispose();
                }
                this.Clear_listView(new object[] { "" });
				System.GC.SuppressFinalize(arrlist);
				System.GC.Collect();
                System.Threading.Thread.Sleep(100);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

        /// <summary>
        /// Creates a new icon holder, attaches its image lists to the ListView, replaces arrlist
        /// with a new empty list and shows a count of 0. Forms that still hold the previous arrlist
        /// reference keep the old list.
        /// </summary>
        public void SetArrayList()
        {
            objicons = new System.Windows.Forms.cls_System_icons();
            listView_files.SmallImageList = objicons.SmallIconsImageList;
            listView_files.LargeImageList = objicons.LargeIconsImageList;
            arrlist = new ArrayList();
            DisplayFileCount_Invoke();
        }

		/// <summary>
		/// Only when the preview panel is visible: exactly one selected row previews its path
		/// column; no selection or several selected rows clear the preview.
		/// </summary>
		private void PreviewPaneLoad()
		{
			if(!this.splitContainer_Result_Preview.Panel2Collapsed)
			{                
				if(listView_files.SelectedIndices.Count == 1)
				{
					string fullpath=((System.Windows.Forms.ListViewItem)arrlist[this.listView_files.SelectedIndices[0]]).SubItems[1].Text.ToString();
                    shellFilePreview1.Path = fullpath;
				}
				else if(listView_files.SelectedIndices.Count == 0)
				{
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
            shellFilePreview1.Path = "";
		}

        /// <summary>
        /// Applies the menu renderer and the light or normal colour scheme to the toolbar, buttons
        /// and labels listed here.
        /// </summary>
        private void Set_Color()
        {
            contextMenuStrip1.Renderer = new Taldalin.Shell_Classes.Menu_Render_Color_Professional();
            contextMenuStrip_Tree.Renderer = new Taldalin.Shell_Classes.Menu_Render_Color_Professional();
            using (Application_Color_PL cls_color = new Application_Color_PL())
            {
                cls_color.Set_Control_Color_light(this.toolStrip1);
                cls_color.Set_Control_Color(this.buttonlatestlabel);
                cls_color.Set_Control_Color(this.btnDocument_summaries_Latest);
                cls_color.Set_Control_Color(this.btncurrentlyopendoc);
                cls_color.Set_Control_Color(this.btnBookmarks);
                cls_color.Set_Control_Color(this.btnViewOption);
                cls_color.Set_Control_Color(this.label4);
                cls_color.Set_Control_Color(this.label6);
                cls_color.Set_Control_Color_light(this.BtnViewDetails);
                cls_color.Set_Control_Color_light(this.btnAttachLable);
                cls_color.Set_Control_Color_light(this.btnComment);
                cls_color.Set_Control_Color_light(this.btnSend);
                cls_color.Set_Control_Color_light(this.btnZipandEmail);
                cls_color.Set_Control_Color_light(this.btnCompareFiles);
                cls_color.Set_Control_Color_light(this.btnDuplicateFiles);
                cls_color.Set_Control_Color_light(this.btnExport);
                cls_color.Set_Control_Color_light(this.btnSearchByLabel);
                cls_color.Set_Control_Color_light(this.btnAISummary);
            }
        }

        
		#endregion

		/// <summary>
		/// Toggles the view options panel and swaps the button image to match its new state.
		/// </summary>
		private void btnViewOption_Click(object sender, System.EventArgs e)
		{
			if(this.pnlViewOption.Visible == true)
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

      
        /// <summary>
        /// Sets up the form in order: colours, preview, the label tree, then the bookmark count and
        /// label counters. It then collapses the browser and side panels, disables buttons and
        /// loads autocomplete. Any failure shows a message and leaves the rest of the setup undone.
        /// </summary>
        private void Label_Quick_Search_Load(object sender, EventArgs e)
        {
            try
            {
                this.Set_Color();
                PreviewPaneLoad();
                this.Get_Preview_Status();
                this.GetLabels_list(this.tv_labels);
                // DoubleBuffered is a protected ListView property, so it is set through reflection
                // to reduce flicker while the virtual list redraws.
                typeof(ListView).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this.listView_files, true, null);
                this.Bookmark_Caption_Count();
                this.FillLabelCounter(this.tv_labels, this.btnViewOption);
                splitContainer_Browser.Panel1Collapsed = true;
                splitContainer_Browser.Panel2Collapsed = true;
                splitContainer3.Panel2Collapsed = true;
                splitContainer2.Panel1Collapsed = true;
                this.pnlDetailsOption.Visible = false;
                this.buttonDesableOnSelection();
                this.SetatuoComplete();
                if (MdiParent != null)
                {
                    this.Icon = this.MdiParent.Icon;
                }
                this.WindowState = FormWindowState.Maximized;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Exports the whole result list, not just the selection, through a modal progress form; an
        /// empty list only shows a message.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            export_progress objform_export = new export_progress();
            try
            {
                if (arrlist.Count == 0)
                {
                    MessageBox.Show("First click on get list");
                    return;
                }
                objform_export.arrSource = arrlist;
                objform_export.export_typeName = "File";
                objform_export.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                objform_export = null;
            }
        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Opens up to ten selected rows. While grpB_Status is visible nothing opens. With more
        /// than ten selected, the user is warned and the loop returns at the eleventh. Rows with an
        /// EntryID open as Outlook mail items from the EntryID and StoreID through MAPI
        /// GetItemFromID; all other rows open their path column.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int max_allowtoopen = 10;
            try
            {
                if (this.grpB_Status.Visible)
                {
                    MessageBox.Show("Please wait, your previous action is still being processed.");
                    return;
                }
                if (this.listView_files.SelectedIndices.Count > max_allowtoopen)
                {
                    System.Windows.Forms.MessageBox.Show("Not allow to open more " + max_allowtoopen.ToString() + " files/folders/emails at a time, it will open first " + max_allowtoopen.ToString() + " files/folders/email");
                }
                using (cls_Manage_files objcls_Manage_files = new cls_Manage_files())
                {
                    for (int j = 0; j < this.listView_files.SelectedIndices.Count; j++)
                    {
                        if (j == max_allowtoopen)
                            return;
                        string v_EntryID = "";
                        string v_StoreID = "";
                        v_EntryID = this.GetSelected_EntryID(j);
                        v_StoreID = this.GetSelected_StoreID(j);

                        if (v_EntryID != "")
                        {
                            // A new Outlook application object is created for each email row, and
                            // a failure on one email shows a message and moves on to the next row.
                            Outlook._Application Appobj = new Outlook.ApplicationClass();
                            try
                            {
                                Outlook.MailItem objmail = (Outlook.MailItem)Appobj.GetNamespace("MAPI").GetItemFromID(v_EntryID, v_StoreID);
                                ((Outlook._MailItem)objmail).Display(objmail);
                            }
                            catch (Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show(ex.Message);
                            }
                            finally
                            {
                                Appobj = null;
                            }
                        }
                        else
                        {
                            string fullpath = ((System.Windows.Forms.ListViewItem)arrlist[this.listView_files.SelectedIndices[j]]).SubItems[1].Text.ToString();
                            objcls_Manage_files.OpenFileFolder(fullpath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the label dialog modally with the tagged selection, or null when nothing is
        /// selected. After it closes, buttons, details and preview are refreshed for whatever is
        /// selected at that time.
        /// </summary>
        private void btnAttachLable_Click(object sender, EventArgs e)
        {
            lable_add objlable_add = new lable_add();
            try
            {
                objlable_add.arrAttachmentFiles = GetSelected_Files_path_withEmail();
                if (objlable_add.arrAttachmentFiles.Count == 0)
                {
                    objlable_add.arrAttachmentFiles = null;
                }
                objlable_add.tv_Labels = this.tv_labels;
                objlable_add.tv_treeViewSeachLabels = null;
                objlable_add.btnViewOption = this.btnViewOption;
                objlable_add.lnkSearchBylabels = null;
                objlable_add.intFormType = 2;
                objlable_add.ShowDialog();
                try
                {
                    if (this.listView_files.SelectedIndices.Count > 0)
                    {
                        this.buttonEnableOnSelection();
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
                objlable_add = null;
            }
        }

        /// <summary>
        /// Returns the chosen column's value as text for each selected grid row in SelectedRows
        /// order; a null cell value throws NullReferenceException.
        /// </summary>
        private System.Collections.ArrayList Get_Selected_Item_From_Datagrid(DataGridView dgv, int column_index)
        {
            System.Collections.ArrayList arr_paths = new System.Collections.ArrayList();
            foreach (DataGridViewRow dgvr in dgv.SelectedRows)
            {
                arr_paths.Add(dgvr.Cells[column_index].Value.ToString());
            }
            return arr_paths;
        }
	}
}
