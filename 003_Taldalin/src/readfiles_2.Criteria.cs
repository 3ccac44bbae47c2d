/*
 * Replays back/forward navigation history and supplies the search-criteria helpers for the
 * readfiles_2 form. Each history entry keeps its serialized criteria in its Tag. A click moves
 * that entry to the opposite button, restores the form's controls from the entry's fields, and
 * reruns either the folder search or a label lookup on a background worker. The remaining methods
 * turn extension lists into wildcard patterns, test files, folders and mail items against shared
 * numeric size codes (1–5) and date codes (1–3 fixed ranges, above 3 a custom range), build
 * matching mail filter text, and switch the criteria controls on or off.
 */
using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Taldalin
{
	public partial class readfiles_2 : Form
	{
		/// <summary>
		/// Shared handler for the Back and Forward split buttons. It takes the newest entry,
		/// DropDownItems[0], pushes the current criteria onto the opposite button, and drops that
		/// entry from this button. It then decodes the entry's Tag, field 0 being its kind. A
		/// "Search" entry is restored control by control and the search is rerun. A "Label" entry
		/// starts the label worker. The other known kinds call their button's click handler.
		/// </summary>
		private void toolStripSplitButton_Back_ButtonClick(object sender, EventArgs e)
		{
			try
			{
				// If sender is not a ToolStripSplitButton the cast gives null and the next line
				// throws; an empty drop-down also throws there. Both land in the catch at the end.
				ToolStripSplitButton toolStripSplitButton = sender as ToolStripSplitButton;
				ToolStripItem toolStripItem = toolStripSplitButton.DropDownItems[0];
				// Going back pushes onto Forward, and going forward pushes onto Back. The pushed
				// entry is the current criteria, titled with toolStriplblTitle, when
				// strSearchCritarea_for_Back holds any. Otherwise it is a copy of the popped
				// entry's own Tag and Text.
				if (sender.Equals(this.toolStripSplitButton_Back))
				{
					if (this.strSearchCritarea_for_Back != "")
					{
						this.AddNavBackForwardItem(this.toolStripSplitButton_Forwrd, this.strSearchCritarea_for_Back, this.toolStriplblTitle.Text.ToString());
					}
					else
					{
						this.AddNavBackForwardItem(this.toolStripSplitButton_Forwrd, toolStripItem.Tag.ToString(), toolStripItem.Text.ToString());
					}
				}
				else if (this.strSearchCritarea_for_Back != "")
				{
					this.AddNavBackForwardItem(this.toolStripSplitButton_Back, this.strSearchCritarea_for_Back, this.toolStriplblTitle.Text.ToString());
				}
				else
				{
					this.AddNavBackForwardItem(this.toolStripSplitButton_Back, toolStripItem.Tag.ToString(), toolStripItem.Text.ToString());
				}
				// The entry is removed only after it has been copied across. The matching "_new"
				// button is chosen by the control's Name string, so any name other than
				// "toolStripSplitButton_Back" takes the Forward branch.
				toolStripSplitButton.DropDownItems.Remove(toolStripItem);
				if (toolStripSplitButton.DropDownItems.Count == 0)
				{
					toolStripSplitButton.Enabled = false;
					if (toolStripSplitButton.Name == "toolStripSplitButton_Back")
					{
						this.toolStripSplitButton_Back_new.Enabled = false;
					}
					else
					{
						this.toolStripSplitButton_Forward_new.Enabled = false;
					}
				}
				// Set before any control is changed and before the search is rerun, so code
				// reading it during those steps sees true; this method never sets it back.
				this.IsClickedOnBack_Forward = true;
				ArrayList arrayList = new ArrayList();
				// Regex.Split reads strSepratorBack as a regex pattern, so any metacharacters in
				// it keep their regex meaning. A "Search" tag is positional, with fields 1 to 37
				// read below. A shorter tag throws ArgumentOutOfRangeException at the first
				// missing index.
				arrayList.AddRange(Regex.Split(toolStripItem.Tag.ToString(), this.strSepratorBack));
				// Only this kind test trims field 0; the other kinds must match exactly.
				if (arrayList[0].ToString().Trim() == "Search")
				{
					// Field 1 is the folder path, selected again in bkp_FolderView. Fields 2 and 3
					// can only set their radio button and never clear it, so when both are "False"
					// the folder/file choice stays as it was.
					this.FolderView_Select(arrayList[1].ToString().Trim(), this.bkp_FolderView);
					if (arrayList[2].ToString() == "True")
					{
						this.rdoFolders.Checked = true;
					}
					if (arrayList[3].ToString() == "True")
					{
						this.rdoFiles.Checked = true;
					}
					// Fields 4 to 12 map one-to-one onto the file-type checkboxes. Any text other
					// than exactly "True", "true" included, unchecks the box.
					if (arrayList[4].ToString() == "True")
					{
						this.chkAll.Checked = true;
					}
					else
					{
						this.chkAll.Checked = false;
					}
					if (arrayList[5].ToString() == "True")
					{
						this.chkImage.Checked = true;
					}
					else
					{
						this.chkImage.Checked = false;
					}
					if (arrayList[6].ToString() == "True")
					{
						this.chkVideo.Checked = true;
					}
					else
					{
						this.chkVideo.Checked = false;
					}
					if (arrayList[7].ToString() == "True")
					{
						this.chkAudio.Checked = true;
					}
					else
					{
						this.chkAudio.Checked = false;
					}
					if (arrayList[8].ToString() == "True")
					{
						this.chkDocuments.Checked = true;
					}
					else
					{
						this.chkDocuments.Checked = false;
					}
					if (arrayList[9].ToString() == "True")
					{
						this.chkPresentation.Checked = true;
					}
					else
					{
						this.chkPresentation.Checked = false;
					}
					if (arrayList[10].ToString() == "True")
					{
						this.chkSpreadsheet.Checked = true;
					}
					else
					{
						this.chkSpreadsheet.Checked = false;
					}
					if (arrayList[11].ToString() == "True")
					{
						this.chkWebpage.Checked = true;
					}
					else
					{
						this.chkWebpage.Checked = false;
					}
					if (arrayList[12].ToString() == "True")
					{
						this.chkOthers.Checked = true;
					}
					else
					{
						this.chkOthers.Checked = false;
					}
					// Fields 13 and 14 are free text, the extra extensions and the keyword,
					// restored trimmed.
					this.txtOthers.Text = arrayList[13].ToString().Trim();
					this.txtKeyword.Text = arrayList[14].ToString().Trim();
					if (arrayList[15].ToString() == "True")
					{
						this.chkSearchInContent.Checked = true;
					}
					else
					{
						this.chkSearchInContent.Checked = false;
					}
					if (arrayList[16].ToString() == "True")
					{
						this.chkOutlook.Checked = true;
					}
					else
					{
						this.chkOutlook.Checked = false;
					}
					if (arrayList[17].ToString() == "True")
					{
						this.chkSearchInComments.Checked = true;
					}
					else
					{
						this.chkSearchInComments.Checked = false;
					}
					// Fields 18 to 22 set each date radio button on its own, with no test that
					// exactly one of them is "True".
					if (arrayList[18].ToString() == "True")
					{
						this.radioAnyDate.Checked = true;
					}
					else
					{
						this.radioAnyDate.Checked = false;
					}
					if (arrayList[19].ToString() == "True")
					{
						this.radiolastweek.Checked = true;
					}
					else
					{
						this.radiolastweek.Checked = false;
					}
					if (arrayList[20].ToString() == "True")
					{
						this.radiopastmonth.Checked = true;
					}
					else
					{
						this.radiopastmonth.Checked = false;
					}
					if (arrayList[21].ToString() == "True")
					{
						this.radiopastyear.Checked = true;
					}
					else
					{
						this.radiopastyear.Checked = false;
					}
					if (arrayList[22].ToString() == "True")
					{
						this.radiospecifydate.Checked = true;
					}
					else
					{
						this.radiospecifydate.Checked = false;
					}
					// Field 23 is the cmbDateType index. Only "0", "1" or "2" change the
					// selection, and any other non-empty value leaves the combo as it is.
					if (arrayList[23].ToString().Trim() != "")
					{
						if (arrayList[23].ToString().Trim() == "0")
						{
							this.cmbDateType.SelectedIndex = 0;
						}
						else if (arrayList[23].ToString().Trim() == "1")
						{
							this.cmbDateType.SelectedIndex = 1;
						}
						else if (arrayList[23].ToString().Trim() == "2")
						{
							this.cmbDateType.SelectedIndex = 2;
						}
					}
					// Fields 24 and 25 are split on '/' and their first two parts swapped, so
					// "A/B/C" is assigned to the picker as "B/A/C". A value with fewer than three
					// parts throws IndexOutOfRangeException.
					if (arrayList[24].ToString().Trim() != "")
					{
						string[] array = arrayList[24].ToString().Split(new char[]
						{
							'/'
						});
						this.DTPFrom.Text = array[1].ToString() + "/" + array[0].ToString() + "/" + array[2].ToString();
					}
					if (arrayList[25].ToString().Trim() != "")
					{
						string[] array = arrayList[25].ToString().Split(new char[]
						{
							'/'
						});
						this.DTPTO.Text = array[1].ToString() + "/" + array[0].ToString() + "/" + array[2].ToString();
					}
					if (arrayList[26].ToString() == "True")
					{
						this.radioAnySize.Checked = true;
					}
					else
					{
						this.radioAnySize.Checked = false;
					}
					if (arrayList[27].ToString() == "True")
					{
						this.radiolessthan100kb.Checked = true;
					}
					else
					{
						this.radiolessthan100kb.Checked = false;
					}
					if (arrayList[28].ToString() == "True")
					{
						this.radiolessthan1mb.Checked = true;
					}
					else
					{
						this.radiolessthan1mb.Checked = false;
					}
					if (arrayList[29].ToString() == "True")
					{
						this.radiomorethan1mb.Checked = true;
					}
					else
					{
						this.radiomorethan1mb.Checked = false;
					}
					// Field 30 is not trimmed, unlike field 23, and only "0" or "1" select an
					// index in cmbSizeType.
					if (arrayList[30].ToString() != "")
					{
						if (arrayList[30].ToString() == "0")
						{
							this.cmbSizeType.SelectedIndex = 0;
						}
						else if (arrayList[30].ToString() == "1")
						{
							this.cmbSizeType.SelectedIndex = 1;
						}
					}
					if (arrayList[31].ToString() != "")
					{
						this.txtFileSize.Text = arrayList[31].ToString().Trim();
					}
					// Field 32 is a comma-separated list of label names. They are trimmed into a
					// new arlistlabel, and then selectRecursively walks every root node of
					// treeViewSeachLabels. When the field is empty, arlistlabel is not replaced
					// and the walk uses whatever list it already held.
					if (arrayList[32].ToString().Trim() != "")
					{
						this.arlistlabel = new ArrayList();
						string[] array = arrayList[32].ToString().Trim().Split(new char[]
						{
							','
						});
						for (int i = 0; i <= array.Length - 1; i++)
						{
							this.arlistlabel.Add(array[i].ToString().Trim());
						}
						foreach (object obj in this.treeViewSeachLabels.Nodes)
						{
							TreeNode node = (TreeNode)obj;
							this.selectRecursively(node);
						}
					}
					else
					{
						foreach (object obj2 in this.treeViewSeachLabels.Nodes)
						{
							TreeNode node2 = (TreeNode)obj2;
							this.selectRecursively(node2);
						}
					}
					// Fields 33 and 35 each choose one of a pair of radio buttons. Any text other
					// than "True" selects the And button.
					if (arrayList[33].ToString() == "True")
					{
						this.radioOR.Checked = true;
					}
					else
					{
						this.radioAnd.Checked = true;
					}
					if (arrayList[34].ToString() == "True")
					{
						this.chkSearchFileName.Checked = true;
					}
					else
					{
						this.chkSearchFileName.Checked = false;
					}
					if (arrayList[35].ToString() == "True")
					{
						this.radioKeyOr.Checked = true;
					}
					else
					{
						this.radioKeyAnd.Checked = true;
					}
					// A non-empty field 36 turns chkOutlook back on whatever field 16 said, and
					// its raw text goes to uncheckEmailFolder1. An empty field unchecks it.
					if (arrayList[36].ToString().Trim() != "")
					{
						this.chkOutlook.Checked = true;
						this.uncheckEmailFolder1(arrayList[36].ToString());
					}
					else
					{
						this.chkOutlook.Checked = false;
					}
					if (arrayList[37].ToString() == "True")
					{
						this.chkBookmarkSearch.Checked = true;
					}
					else
					{
						this.chkBookmarkSearch.Checked = false;
					}
					// Reruns the search with the restored controls, passing on this click's sender
					// and event args.
					this.cmdListFilesInFolder_Click(sender, e);
				}
				else if (arrayList[0].ToString() == "Label")
				{
					// The net value is "Label", the separator, and the label name. It becomes the
					// current criteria that the next Back or Forward click pushes onto the other
					// button.
					this.strSearchCritarea_for_Back = "";
					this.strSearchCritarea_for_Back = "Label";
					this.strSearchCritarea_for_Back = this.strSearchCritarea_for_Back + this.strSepratorBack + arrayList[1].ToString().Trim();
					this.toolStriplblTitle.Text = toolStripItem.Text.ToString();
					this.lblRunningFolder.Visible = true;
					this.FolderStatus(new object[]
					{
						"Retrieving Labeled items"
					});
					// The result table and lists are prepared before the worker starts.
					// RunWorkerAsync throws InvalidOperationException if backgroundWorker_labels
					// is still busy, and the catch shows that.
					this.CreateColumn_tblPath();
					this.DisposeArrayList();
					this.SetArrayList();
					this.backgroundWorker_labels.RunWorkerAsync(arrayList[1].ToString().Trim());
				}
				else if (arrayList[0].ToString() == "Bookmarked")
				{
					// The other kinds replay by calling their button's click handler. A kind not
					// listed here does nothing beyond the history move above.
					this.btnBookmarks_Click(sender, e);
				}
				else if (arrayList[0].ToString() == "RecentTagged")
				{
					this.buttonlatestlabel_Click(sender, e);
				}
				else if (arrayList[0].ToString() == "RecentDocument")
				{
					this.btncurrentlyopendoc_Click(sender, e);
				}
				else if (arrayList[0].ToString() == "RecentDocument_summaries")
				{
					this.btnDocument_summaries_Latest_Click(sender, e);
				}
			}
			catch (Exception ex)
			{
				// The entry has already been moved between the buttons by the time any later step
				// fails, so a failed replay still changes the history.
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Wraps each comma-separated entry in "*" at both ends where one is missing, then joins
		/// the entries with commas. For " doc, *pdf ", "doc" becomes "*doc*" (flag set, then "*"
		/// appended) and "*pdf" becomes "*pdf*" (flag unset, so the trimmed entry plus "*"), giving
		/// "*doc*,*pdf*".
		/// </summary>
		private string genarateExtention(string strExtention)
		{
            try
            {
                string[] array = strExtention.ToString().Trim().Split(new char[] { ',' });
                int i = 0;
                string text;
                bool flag;
                string text2;

                text = "";
                flag = false;
                text2 = "";
                // Empty or whitespace-only input skips the loop and returns "".
                if (strExtention.Trim() != "")
                {
                    for (i = 0; i <= array.Length - 1; i++)
                    {
                        text = "";
                        flag = false;
                        if (array[i].Trim() != "")
                        {
                            // Substring(0, 1) is reached only for a non-empty trimmed entry. flag
                            // records that a leading "*" was already added, so the trailing-star
                            // step appends to text instead of rebuilding it.
                            if (array[i].Trim().Substring(0, 1) != "*")
                            {
                                text = "*" + array[i].Trim();
                                flag = true;
                            }
                            if (array[i].Trim().Substring(array[i].Trim().Length - 1, 1) != "*")
                            {
                                if (flag)
                                {
                                    text += "*";
                                }
                                else
                                {
                                    text = array[i].Trim() + "*";
                                }
                            }
                        }
                        // text stays empty when the entry already starts and ends with "*", a lone
                        // "*" included. The trimmed entry is then appended unchanged. An empty
                        // entry appends just a comma.
                        if (text.Trim() != "")
                        {
                            text2 = text2 + text.Trim() + ",";
                        }
                        else
                        {
                            text2 = text2 + array[i].Trim() + ",";
                        }
                    }
                    // Drops the trailing comma. The guard needs more than two characters, so the
                    // input "," returns ",," unchanged.
                    if (text2.Length > 2)
                    {
                        text2 = text2.Substring(0, text2.Length - 1);
                    }
                }
                return text2;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

		/// <summary>
		/// Normalizes each comma-separated entry to "*.ext" form and joins them with commas,
		/// skipping empty entries. "*.txt" is kept, "*txt" becomes "*.txt", ".txt" becomes "*.txt"
		/// and "txt" becomes "*.txt". A lone "*" becomes "*.".
		/// </summary>
		private string genarateExtention_ForOthers(string strExtention)
		{
            try
            {
                string[] array;
                string text;

                array = strExtention.ToString().Trim().Split(new char[] { ',' });
                text = "";
                if (strExtention.Trim() != "")
                {
                    for (int i = 0; i <= array.Length - 1; i++)
                    {
                        if (array[i].Trim() != "")
                        {
                            // The "*." test must come before the "*" test. Otherwise "*.txt" would
                            // take the "*" branch and become "*..txt".
                            if (array[i].Trim().StartsWith("*."))
                            {
                                text = text + "," + array[i].Trim();
                            }
                            else if (array[i].Trim().StartsWith("*"))
                            {
                                text = text + ",*." + array[i].Trim().Substring(1);
                            }
                            else if (array[i].Trim().StartsWith("."))
                            {
                                text = text + ",*" + array[i].Trim();
                            }
                            else
                            {
                                text = text + ",*." + array[i].Trim();
                            }
                        }
                    }
                }
                // Each entry is written with a leading comma, so only the first one needs
                // stripping. Input with no usable entries returns "".
                if (text.StartsWith(","))
                {
                    text = text.Substring(1);
                }
                return text;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

		/// <summary>
		/// Size codes: 1 is under 102400 bytes (100 × 1024), 2 is under 1048576 (1024 × 1024), and
		/// 3 is over 1048576. Codes 4 and 5 compare with fileSize given in kilobytes, as an
		/// inclusive minimum and maximum. Any other code returns false.
		/// </summary>
		private bool isFilesbySize(int intFileSizeType, FileInfo f, decimal fileSize)
		{
            bool result;

            result = false;
            try
            {
                if (intFileSizeType == 1)
                {
                    if (f.Length < 102400L)
                    {
                        result = true;
                    }
                }
                else if (intFileSizeType == 2)
                {
                    if (f.Length < 1048576L)
                    {
                        result = true;
                    }
                }
                else if (intFileSizeType == 3)
                {
                    // A file of exactly 1048576 bytes matches neither code 2 nor code 3.
                    if (f.Length > 1048576L)
                    {
                        result = true;
                    }
                }
                else if (intFileSizeType == 4)
                {
                    // fileSize is in kilobytes: 50 gives a 51200-byte bound, so a 51200-byte file
                    // passes both code 4 and code 5.
                    if (f.Length >= fileSize * 1024m)
                    {
                        result = true;
                    }
                }
                else if (intFileSizeType == 5 && f.Length <= fileSize * 1024m)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                f = null;
            }
            return result;
        }

		/// <summary>
		/// Uses the same size codes as isFilesbySize. foldersize is the folder's total in bytes and
		/// foldersize1 is the kilobyte figure for codes 4 and 5. Code 1 uses &lt;= here, so exactly
		/// 102400 bytes matches.
		/// </summary>
		private bool isDirbySize(int intFileSizeType, decimal foldersize1, decimal foldersize)
		{
            bool result;

            result = false;
            try
            {
                if (intFileSizeType == 1)
                {
                    if (foldersize <= 102400m)
                    {
                        result = true;
                    }
                }
                else if (intFileSizeType == 2)
                {
                    if (foldersize < 1048576m)
                    {
                        result = true;
                    }
                }
                else if (intFileSizeType == 3)
                {
                    if (foldersize > 1048576m)
                    {
                        result = true;
                    }
                }
                else if (intFileSizeType == 4)
                {
                    if (foldersize >= foldersize1 * 1024m)
                    {
                        result = true;
                    }
                }
                else if (intFileSizeType == 5 && foldersize <= foldersize1 * 1024m)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

		/// <summary>
		/// Date codes 1, 2 and 3 accept a last-write day from seven days, one month or one year ago
		/// up to today, both ends included, so future timestamps fail. Above 3, a timestamp is
		/// picked by code and compared with DtFrom..DtTo, inclusive and taken as passed. Code 0 or
		/// less returns false.
		/// </summary>
		private bool isFilesbyDate(int DtFiletype, FileInfo f, DateTime DtFrom, DateTime DtTo)
		{
            bool result;

            result = false;
            try
            {
                DateTime date;
                DateTime date2;

                // Only the date part is kept, so the compare is by calendar day.
                date = f.LastWriteTime.Date;
                // This value is read only in codes 1 to 3, and each of those assigns it first.
                date2 = new DateTime(1999, 1, 1);
                if (DtFiletype == 1)
                {
                    // AddDays runs on the full current time, and Date then drops the time, so the
                    // window starts at midnight seven calendar days back.
                    date2 = DateTime.Now.AddDays(-7.0).Date;
                    if (date >= date2 && date <= DateTime.Now.Date)
                    {
                        result = true;
                    }
                }
                else if (DtFiletype == 2)
                {
                    date2 = DateTime.Now.AddMonths(-1).Date;
                    if (date >= date2 && date <= DateTime.Now.Date)
                    {
                        result = true;
                    }
                }
                else if (DtFiletype == 3)
                {
                    date2 = DateTime.Now.AddYears(-1).Date;
                    if (date >= date2 && date <= DateTime.Now.Date)
                    {
                        result = true;
                    }
                }
                else if (DtFiletype > 3)
                {
                    // Code 4 is last write, 5 is creation and 6 is last access, each cut to its
                    // day. Codes above 6 keep the last-write day set at the top.
                    if (DtFiletype == 4)
                    {
                        date = f.LastWriteTime.Date;
                    }
                    else if (DtFiletype == 5)
                    {
                        date = f.CreationTime.Date;
                    }
                    else if (DtFiletype == 6)
                    {
                        date = f.LastAccessTime.Date;
                    }
                    if (date >= DtFrom && date <= DtTo)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                f = null;
            }
            return result;
        }

		/// <summary>
		/// Applies the date rules of isFilesbyDate to a DirectoryInfo, with the same codes, bounds
		/// and fallback to the last-write day above code 6.
		/// </summary>
		private bool isDirsbyDate(int DtFiletype, DirectoryInfo f, DateTime DtFrom, DateTime DtTo)
		{
            bool result;

            result = false;
            try
            {
                DateTime date;
                DateTime date2;

                date = f.LastWriteTime.Date;
                date2 = new DateTime(1999, 1, 1);
                if (DtFiletype == 1)
                {
                    date2 = DateTime.Now.AddDays(-7.0).Date;
                    if (date >= date2 && date <= DateTime.Now.Date)
                    {
                        result = true;
                    }
                }
                else if (DtFiletype == 2)
                {
                    date2 = DateTime.Now.AddMonths(-1).Date;
                    if (date >= date2 && date <= DateTime.Now.Date)
                    {
                        result = true;
                    }
                }
                else if (DtFiletype == 3)
                {
                    date2 = DateTime.Now.AddYears(-1).Date;
                    if (date >= date2 && date <= DateTime.Now.Date)
                    {
                        result = true;
                    }
                }
                else if (DtFiletype > 3)
                {
                    if (DtFiletype == 4)
                    {
                        date = f.LastWriteTime.Date;
                    }
                    else if (DtFiletype == 5)
                    {
                        date = f.CreationTime.Date;
                    }
                    else if (DtFiletype == 6)
                    {
                        date = f.LastAccessTime.Date;
                    }
                    if (date >= DtFrom && date <= DtTo)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                f = null;
            }
            return result;
        }

		/// <summary>
		/// Same date codes as isFilesbyDate, but FileDate is compared as passed, with no .Date. For
		/// codes 1 to 3 the upper bound is midnight today, so an item dated today matches only when
		/// FileDate has no time of day.
		/// </summary>
		private bool isMailbyDate(int DtFiletype, DateTime FileDate, DateTime DtFrom, DateTime DtTo)
		{
            bool result;

            result = false;
            try
            {
                DateTime date;

                date = new DateTime(1999, 1, 1);
                if (DtFiletype == 1)
                {
                    date = DateTime.Now.AddDays(-7.0).Date;
                    if (FileDate >= date && FileDate <= DateTime.Now.Date)
                    {
                        result = true;
                    }
                }
                else if (DtFiletype == 2)
                {
                    date = DateTime.Now.AddMonths(-1).Date;
                    if (FileDate >= date && FileDate <= DateTime.Now.Date)
                    {
                        result = true;
                    }
                }
                else if (DtFiletype == 3)
                {
                    date = DateTime.Now.AddYears(-1).Date;
                    if (FileDate >= date && FileDate <= DateTime.Now.Date)
                    {
                        result = true;
                    }
                }
                else if (DtFiletype > 3 && FileDate >= DtFrom && FileDate <= DtTo)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

		/// <summary>
		/// Same size codes as isFilesbySize, applied to the mail item's Size in bytes. Size is an
		/// int, so codes 4 and 5 cast it to decimal before comparing with fileSize × 1024.
		/// </summary>
		private bool isMailbySize(int intFileSizeType, Outlook.MailItem m, decimal fileSize)
		{
            bool result;

            result = false;
            try
            {
                if (intFileSizeType == 1)
                {
                    if (m.Size < 102400)
                    {
                        result = true;
                    }
                }
                else if (intFileSizeType == 2)
                {
                    if (m.Size < 1048576)
                    {
                        result = true;
                    }
                }
                else if (intFileSizeType == 3)
                {
                    if (m.Size > 1048576)
                    {
                        result = true;
                    }
                }
                else if (intFileSizeType == 4)
                {
                    if ((decimal)m.Size >= fileSize * 1024m)
                    {
                        result = true;
                    }
                }
                else if (intFileSizeType == 5 && (decimal)m.Size <= fileSize * 1024m)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

		/// <summary>
		/// Turns a size code into bracketed filter text with the same thresholds as isMailbySize.
		/// Code 4 with fileSize 50 gives "[Size] &gt;= 51200", and code 1 gives "[Size] &lt;
		/// 102400". Codes outside 1 to 5 return "".
		/// </summary>
		private string MailbySizeFilter(int intFileSizeType, decimal fileSize)
		{
            string result;

            result = "";
            try
            {
                decimal num;

                num = default(decimal);
                if (intFileSizeType == 1)
                {
                    num = 102400m;
                    result = "[Size] < " + num.ToString();
                }
                else if (intFileSizeType == 2)
                {
                    num = 1048576m;
                    result = "[Size] < " + num.ToString();
                }
                else if (intFileSizeType == 3)
                {
                    num = 1048576m;
                    result = "[Size] > " + num.ToString();
                }
                else if (intFileSizeType == 4)
                {
                    // decimal.ToString uses the current culture and keeps the scale of the
                    // product. A fractional entry such as 2.5 gives "2560.0", or "2560,0" under a
                    // comma-decimal culture.
                    num = fileSize * 1024m;
                    result = "[Size] >= " + num.ToString();
                }
                else if (intFileSizeType == 5)
                {
                    num = fileSize * 1024m;
                    result = "[Size] <= " + num.ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

		/// <summary>
		/// Builds a ReceivedTime range filter, "[ReceivedTime] &gt;= 'from' and
		/// [ReceivedTime]&lt;='to'", using the same date codes as isMailbyDate. Codes 1 to 3 run
		/// from the computed start day to today, and codes above 3 use DtFrom and DtTo. Code 0 or
		/// less returns "".
		/// </summary>
		private string MailbyDateFilter(int DtFiletype, DateTime DtFrom, DateTime DtTo)
		{
            string result;

            result = "";
            try
            {
                DateTime date;

                date = new DateTime(1999, 1, 1);
                if (DtFiletype == 1)
                {
                    DateTime now = DateTime.Now;
                    now = now.AddDays(-7.0);
                    date = now.Date;
                    // ToShortDateString formats in the current culture, so the filter text changes
                    // with the machine's regional settings.
                    result = string.Concat(new string[]
                    {
                        "[ReceivedTime] >= '",
                        date.ToShortDateString(),
                        "' and [ReceivedTime]<='",
                        DateTime.Now.Date.ToShortDateString(),
                        "'"
                    });
                }
                else if (DtFiletype == 2)
                {
                    DateTime now = DateTime.Now;
                    now = now.AddMonths(-1);
                    date = now.Date;
                    result = string.Concat(new string[]
                    {
                        "[ReceivedTime] >= '",
                        date.ToShortDateString(),
                        "' and [ReceivedTime]<='",
                        DateTime.Now.Date.ToShortDateString(),
                        "'"
                    });
                }
                else if (DtFiletype == 3)
                {
                    DateTime now = DateTime.Now;
                    now = now.AddYears(-1);
                    date = now.Date;
                    result = string.Concat(new string[]
                    {
                        "[ReceivedTime] >= '",
                        date.ToShortDateString(),
                        "' and [ReceivedTime]<='",
                        DateTime.Now.Date.ToShortDateString(),
                        "'"
                    });
                }
                else if (DtFiletype > 3)
                {
                    // Only the day of DtFrom and DtTo reaches the text, so any time of day they
                    // carry is dropped here.
                    result = "[ReceivedTime] >= '" + DtFrom.ToShortDateString() + "' and [ReceivedTime]<='" + DtTo.ToShortDateString() + "'";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

		/// <summary>
		/// Sets Enabled on every criteria control at once. Disabling also hides the date, size and
		/// label panels and unchecks the content and comments searches. Enabling restores none of
		/// that visibility or those checks.
		/// </summary>
		private void ActivateDeactivateCtrls(bool EnableStatus)
		{
            try
            {
                this.chkAll.Enabled = EnableStatus;
                this.chkImage.Enabled = EnableStatus;
                this.chkVideo.Enabled = EnableStatus;
                this.chkAudio.Enabled = EnableStatus;
                this.chkDocuments.Enabled = EnableStatus;
                this.chkPresentation.Enabled = EnableStatus;
                this.chkSpreadsheet.Enabled = EnableStatus;
                this.chkWebpage.Enabled = EnableStatus;
                this.chkOthers.Enabled = EnableStatus;
                this.chkSearchInContent.Enabled = EnableStatus;
                this.chkOutlook.Enabled = EnableStatus;
                this.chkSearchInComments.Enabled = EnableStatus;
                this.chkSearchInContent.Enabled = EnableStatus;
                this.lnkSearchSize.Enabled = EnableStatus;
                this.lnkSearchDate.Enabled = EnableStatus;
                this.lnkSearchBylabels.Enabled = EnableStatus;
                this.radioOR.Enabled = EnableStatus;
                this.radioAnd.Enabled = EnableStatus;
                this.txtOthers.Enabled = EnableStatus;
                // Hides and unchecks only on the disable path. On the enable path those panels and
                // boxes keep whatever state they had.
                if (!EnableStatus)
                {
                    this.grpboxDate.Visible = EnableStatus;
                    this.groupboxSize.Visible = EnableStatus;
                    this.treeViewSeachLabels.Visible = EnableStatus;
                    this.chkSearchInContent.Checked = EnableStatus;
                    this.chkSearchInComments.Checked = EnableStatus;
                }
            }
            catch (Exception ex)
            {
                // Errors here are shown to the user and not rethrown, unlike the helper methods
                // above, whose catch blocks throw again.
                MessageBox.Show(ex.Message);
            }
        }
	}
}
