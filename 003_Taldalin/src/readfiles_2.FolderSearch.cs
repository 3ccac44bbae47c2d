/*
 * Searches files, folders and Outlook mail folders against comma-separated keywords and date and
 * size filters, adding each hit as a list-view row to the shared arrlist (file hits also go to
 * arychkduplicate). It also keeps back/forward history in two split-button drop-downs. ReadFiles
 * and ReadFolders recurse while chkIncludeSubFolders is checked, and all three searches stop once
 * backgroundWorker1.CancellationPending is set. Per-item AND/OR results are tallied in the shared
 * fields intsearchcounter and intresultcounter, which each item resets before use. Each history
 * item's Tag holds an encoded search, label or bookmark entry; choosing an item writes those
 * fields back into the form controls and runs the search again.
 */
using MelriNix.Classes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace Taldalin
{
	public partial class readfiles_2 : Form
	{
		/// <summary>
		/// For each comma-separated folder entry, builds a Restrict filter from the date and size
		/// settings and walks the matching mail. A mail must pass the label gate and then the
		/// keyword test on Body plus Subject before a row is added. Errors inside the folder loop
		/// show a message box and end the search of the remaining folders.
		/// </summary>
		private void SearchInOutLook(string strKeyword, int filesizetype, decimal filesize, int datetype, DateTime datefrom, DateTime dateto, bool KeywordOR, string mailFolder)
		{
			// Label gate state: stays 0 when no label filter is active (totlabels is 0), and
			// becomes 1 or -1 per mail when one is. Only 0 or 1 lets a mail through.
			int num = 0;
			try
			{
				Outlook.Application applicationClass = new Outlook.Application();
				Outlook.NameSpace nameSpace = applicationClass.GetNamespace("MAPI");
				Outlook.MAPIFolder mAPIFolder = nameSpace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
				Outlook.NameSpace nameSpace2 = new Outlook.Application().GetNamespace("MAPI");
				Outlook.Folders folders = nameSpace2.Folders;
				Outlook.MailItem mailItem = null;
				char[] separator = new char[]
				{
					','
				};
				// RemoveEmptyEntries drops blanks, so "a,,b" gives two entries. Each entry is
				// trimmed before it is used as an ID.
				string[] array = mailFolder.Split(separator, StringSplitOptions.RemoveEmptyEntries);
				try
				{
					for (int i = 0; i <= array.Length - 1; i++)
					{
						// The same trimmed entry is passed to getOullokStoreID to get the store ID
						// that GetFolderFromID needs next to the entry ID.
						mAPIFolder = nameSpace.GetFolderFromID(array[i].Trim(), getOullokStoreID(array[i].Trim()));
						string restriction = "";
						restriction = this.MailbyDateFilter(datetype, datefrom, dateto, mAPIFolder.Name.ToString());
						string[] array2 = strKeyword.Split(separator, StringSplitOptions.RemoveEmptyEntries);
						// With no date filter a fallback clause is still built, so the size clause
						// can always be joined with " And ". Sent Items and Drafts are filtered on
						// CreationTime, every other folder on ReceivedTime, each up to today's
						// short date.
						if (restriction.Trim() == "")
						{
							if (mAPIFolder.Name.ToString().Trim().ToLower() == "sent items" || mAPIFolder.Name.ToString().Trim().ToLower() == "drafts")
							{
								restriction = "[CreationTime] <= '" + DateTime.Now.ToShortDateString() + "'";
							}
							else
							{
								restriction = "[ReceivedTime] <= '" + DateTime.Now.ToShortDateString() + "'";
							}
						}
						if (filesizetype > 0)
						{
							restriction = restriction + " And " + this.MailbySizeFilter(filesizetype, filesize);
						}
						// Restrict returns only the items that match, so the date and size tests
						// are done by Outlook and not in this loop.
						Outlook.Items items = mAPIFolder.Items.Restrict(restriction);
						// Outlook Items collections are 1-based, hence the loop runs from 1 to
						// Count inclusive.
						for (int itemIndex = 1; itemIndex <= items.Count; itemIndex++)
						{
							this.intresultcounter = 0;
							this.intsearchcounter = 0;
							// The "as" cast gives null for entries that aren't MailItem; those are
							// skipped by the null check below.
							mailItem = (items.Item(itemIndex) as Outlook.MailItem);
							// Checked once per item. The return leaves the whole method, and the
							// finally block still runs.
							if (this.backgroundWorker1.CancellationPending)
							{
								return;
							}
							if (mailItem != null)
							{
								// Label filter: the mail's rows in Tables[1] are matched by
								// Doc_Type_ID 3 and a path equal to its EntryID, with quotes
								// doubled for the RowFilter literal. The mail passes only when it
								// has exactly totlabels rows. Example: with totlabels 2, two rows
								// give 1 and one row gives -1.
								if (this.totlabels > 0)
								{
									if (this.ds_Comment_Label != null)
									{
										if (this.ds_Comment_Label.Tables[1].Rows.Count > 0)
										{
											DataView dataView = new DataView();
											dataView.Table = this.ds_Comment_Label.Tables[1];
											if (dataView.Table != null)
											{
												if (dataView.Table.Rows.Count > 0)
												{
													dataView.RowFilter = " Doc_Type_ID=3 and  path='" + mailItem.EntryID.Replace("'", "''") + "'";
													num = dataView.Count;
													if (num == this.totlabels)
													{
														num = 1;
													}
													else
													{
														num = -1;
													}
												}
												else
												{
													num = -1;
												}
											}
											else
											{
												num = -1;
											}
										}
										else
										{
											num = -1;
										}
									}
									else
									{
										num = -1;
									}
								}
								// Removes the first Tables[0] row recorded for this mail from the
								// shared dataset, whether or not the mail later matches.
								if (this.ds_Comment_Label != null && this.ds_Comment_Label.Tables[0].Rows.Count > 0)
								{
									DataView dataView = new DataView();
									dataView.Table = this.ds_Comment_Label.Tables[0];
									if (dataView.Table != null)
									{
										if (dataView.Table.Rows.Count > 0)
										{
											dataView.RowFilter = " Doc_Type_ID=3 and  path='" + mailItem.EntryID.Replace("'", "''") + "'";
										}
										if (dataView.Count > 0)
										{
											this.ds_Comment_Label.Tables[0].Rows.Remove(dataView[0].Row);
										}
									}
								}
								if (num == 0 || num == 1)
								{
									this.intresultcounter = 0;
									this.intsearchcounter = 0;
									// With an empty keyword list the loop does not run, the tally
									// stays 0/0 and every mail that reaches this point is added.
									for (int j = 0; j <= array2.Length - 1; j++)
									{
										this.intsearchcounter++;
										// Each keyword is matched as plain text,
										// case-insensitive, against Body followed by Subject.
										if (Regex.IsMatch(mailItem.Body + mailItem.Subject, Regex.Escape(array2[j]), RegexOptions.IgnoreCase))
										{
											this.intresultcounter++;
										}
										// In OR mode the first hit resets both tallies to 0 and
										// ends the loop, so the equality test below accepts the
										// mail. Example with "a,b": in AND mode a hit on "a" only
										// leaves 2/1 and the mail is rejected; in OR mode a hit on
										// "b" gives 0/0 and the mail is accepted.
										if (this.intresultcounter > 0 &  KeywordOR)
										{
											this.intresultcounter = 0;
											this.intsearchcounter = 0;
											break;
										}
									}
									if (this.intsearchcounter == this.intresultcounter)
									{
										// The mail, folder and store IDs go into the row so the
										// item can be located again. A null sender or subject
										// becomes an empty string.
										this.arrlist.Add(this.Get_ListViewItem((mailItem.SenderName != null) ? mailItem.SenderName : "", (mailItem.Subject != null) ? mailItem.Subject.ToString().Trim() : "", mailItem.ReceivedTime.ToString(), mailItem.LastModificationTime.ToString(), mAPIFolder.Name, mailItem.Size, "", "", "G", mailItem.EntryID, mAPIFolder.EntryID.ToString().Trim(), mAPIFolder.StoreID.ToString().Trim()));
									}
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
				finally
				{
					// Drops the references whether the loop ended normally, by cancellation or by
					// an exception.
					applicationClass = null;
					nameSpace = null;
					mAPIFolder = null;
					mailItem = null;
				}
			}
			catch (Exception ex2)
			{
				MessageBox.Show(ex2.Message.ToString());
			}
		}

		/// <summary>
		/// Returns whether a file's content matches the keywords under AND or OR logic. Restricted
		/// extensions give false. PDF and DOCX files go to cls_PDF_reader, and every other file is
		/// read whole as text and searched with KeywordSearch_Regx. A failure inside a reader gives
		/// false.
		/// </summary>
		public bool SearchInFiles(string strpath, string strKeyword, bool IsOR_Condition)
		{
			bool result;
			try
			{
				// The extension is looked up as a substring of strRestrictedExtentions. A list
				// holding ".exe" therefore also restricts ".ex", and a file with no extension
				// gives an empty string, which Contains always finds, so such a file is never
				// searched.
				if (this.strRestrictedExtentions.Trim().ToLower().Contains(Path.GetExtension(strpath.Trim()).ToLower()))
				{
					result = false;
				}
				else if (Path.GetExtension(strpath).ToLower() == ".pdf")
				{
					// Any exception from the PDF reader is turned into false rather than passed to
					// the caller.
					cls_PDF_reader cls_PDF_reader = new cls_PDF_reader();
					try
					{
						result = cls_PDF_reader.SearchInPDF(strpath, strKeyword, IsOR_Condition);
					}
					catch
					{
						result = false;
					}
					finally
					{
						cls_PDF_reader = null;
					}
				}
				else if (Path.GetExtension(strpath).ToLower() == ".docx")
				{
					cls_PDF_reader cls_PDF_reader2 = new cls_PDF_reader();
					try
					{
						result = cls_PDF_reader2.SearchInDocx(strpath, strKeyword, IsOR_Condition);
					}
					catch
					{
						result = false;
					}
					finally
					{
						cls_PDF_reader2 = null;
					}
				}
				else
				{
					// FileShare.ReadWrite lets a file that another process holds open for writing
					// still be read. An error while opening the file falls outside the inner try
					// and goes to the outer catch.
					using (FileStream fileStream = new FileStream(strpath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					{
						using (StreamReader streamReader = new StreamReader(fileStream))
						{
							try
							{
								using (cls_Manage_files cls_Manage_files = new cls_Manage_files())
								{
									result = ((MiddleTire)cls_Manage_files).KeywordSearch_Regx(streamReader.ReadToEnd(), strKeyword, IsOR_Condition);
								}
							}
							catch
							{
								result = false;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return result;
		}

		/// <summary>
		/// Lists the files of one folder that pass the date, size and keyword tests, then recurses
		/// into its subfolders. Each file is judged by comparing the intsearchcounter and
		/// intresultcounter tallies, and equal tallies mean the file is added.
		/// </summary>
		private void ReadFiles(string path, string strFileExtentions, string strKeyword, bool IsSearchInContent, int intFileSizeType, decimal intFileSize, int intFileDtType, DateTime DTFileDtFrom, DateTime DTFileDtTo, int intFileComments, bool boolSearchinFileName, string strFormatedKeyword, bool KeywordOR)
		{
			DirectoryInfo directoryInfo = new DirectoryInfo(path);
			try
			{
				// Reports the folder being scanned before its files are read.
				this.FolderStatus(new object[]
				{
					path.ToString()
				});
				char[] separator = new char[]
				{
					','
				};
				string[] array = strKeyword.Split(separator, StringSplitOptions.RemoveEmptyEntries);
				FileInfo[] array2;
				// An empty extension list takes every file; otherwise GetFiles applies the
				// extension list.
				if (strFileExtentions.Trim() == "")
				{
					array2 = directoryInfo.GetFiles();
				}
				else
				{
					array2 = this.GetFiles(directoryInfo, strFileExtentions);
				}
				FileInfo[] array3 = array2;
				for (int i = 0; i < array3.Length; i++)
				{
					FileInfo fileInfo = array3[i];
					// The empty catch skips a file that throws and moves on to the next one.
					try
					{
						// Temporary files and thumbs.db are never listed.
						if (fileInfo.Extension.ToLower() != ".tmp" && fileInfo.Name.ToLower().Trim() != "thumbs.db")
						{
							this.intresultcounter = 0;
							this.intsearchcounter = 0;
							int num = 0;
							// Each active filter adds 1 to the search tally and, when it passes, 1
							// to the result tally.
							if (intFileDtType > 0)
							{
								this.intsearchcounter++;
								if (this.isFilesbyDate(intFileDtType, fileInfo, DTFileDtFrom, DTFileDtTo))
								{
									this.intresultcounter++;
								}
							}
							// Size is only tested when the date test passed or was off. Example
							// with both filters on: the date passes (1/1), then the size fails
							// (2/1), and the file is rejected.
							if (this.intsearchcounter == this.intresultcounter && intFileSizeType > 0)
							{
								if (intFileDtType > 0 && intFileSizeType > 0)
								{
									this.intsearchcounter++;
								}
								else
								{
									this.intsearchcounter = 1;
								}
								if (this.isFilesbySize(intFileSizeType, fileInfo, intFileSize))
								{
									if (intFileDtType > 0 && intFileSizeType > 0)
									{
										this.intresultcounter++;
									}
									else
									{
										this.intresultcounter = 1;
									}
								}
							}
							if (this.intsearchcounter == this.intresultcounter)
							{
								// An empty keyword skips all name and content checks, so the
								// date/size tally decides. The same happens when neither content
								// nor name search is on.
								if (strKeyword.Trim() != "")
								{
									// When name search is also on, a name match (tally 0/0) means
									// the content is not read. A miss sets 1/0, which sends the
									// file to the content search below.
									if (IsSearchInContent)
									{
										if (boolSearchinFileName)
										{
											this.intsearchcounter = 0;
											this.intresultcounter = 0;
											for (int j = 0; j <= array.Length - 1; j++)
											{
												this.intsearchcounter++;
												if (fileInfo.Name.ToUpper().Contains(array[j].ToUpper().Trim()))
												{
													this.intresultcounter++;
													num++;
													if (KeywordOR)
													{
														this.intsearchcounter = 0;
														this.intresultcounter = 0;
														break;
													}
												}
											}
											// In AND mode the tally is collapsed to 0/0 when every
											// keyword hit the name and to 1/0 otherwise. In OR mode
											// a hit sets 0/0 and ends the loop.
											if (!KeywordOR)
											{
												if (array.Length == this.intresultcounter)
												{
													this.intsearchcounter = 0;
													this.intresultcounter = 0;
												}
												else
												{
													this.intsearchcounter = 1;
													this.intresultcounter = 0;
												}
											}
										}
										else
										{
											// Without name search, 1/0 forces the content search.
											this.intsearchcounter = 1;
											this.intresultcounter = 0;
										}
										if (this.intsearchcounter != this.intresultcounter)
										{
											this.intsearchcounter = 0;
											this.intresultcounter = 0;
											num = 0;
											// SearchInFiles applies AND/OR itself and returns a
											// single yes or no. The search tally is therefore set
											// to the keyword count, and a hit raises the result
											// tally to the same count. Example with 3 keywords: a
											// hit gives 3/3, a miss gives 3/0.
											this.intsearchcounter = array.Length;
											// The file is opened by its own path: an upper-cased
											// one is not found on a case-sensitive file system.
											if (this.SearchInFiles(fileInfo.FullName, strKeyword, KeywordOR))
											{
												this.intresultcounter = 1;
												num = array.Length;
												this.intresultcounter = array.Length;
											}
											// In OR mode the 3/3 or 3/0 tally stands as it is. In
											// AND mode it is collapsed to 0/0 or 1/0, as after the
											// name loop.
											if (!KeywordOR)
											{
												if (array.Length == this.intresultcounter)
												{
													this.intsearchcounter = 0;
													this.intresultcounter = 0;
												}
												else
												{
													this.intsearchcounter = 1;
													this.intresultcounter = 0;
												}
											}
										}
									}
									else if (boolSearchinFileName && !IsSearchInContent)
									{
										// Name-only search: the same keyword loop as above, with
										// the same AND collapse afterwards.
										this.intsearchcounter = 0;
										this.intresultcounter = 0;
										for (int j = 0; j <= array.Length - 1; j++)
										{
											this.intsearchcounter++;
											if (fileInfo.Name.ToUpper().Contains(array[j].ToUpper().Trim()))
											{
												this.intresultcounter++;
												num++;
												if (KeywordOR)
												{
													this.intsearchcounter = 0;
													this.intresultcounter = 0;
													break;
												}
											}
										}
										if (!KeywordOR)
										{
											if (array.Length == this.intresultcounter)
											{
												this.intsearchcounter = 0;
												this.intresultcounter = 0;
											}
											else
											{
												this.intsearchcounter = 1;
												this.intresultcounter = 0;
											}
										}
									}
								}
								if (this.intsearchcounter == this.intresultcounter)
								{
									// File rows carry empty mail ID fields; the full path also
									// goes into arychkduplicate.
									this.arrlist.Add(this.Get_ListViewItem(fileInfo.Name.ToString(), fileInfo.FullName.ToString().Trim(), fileInfo.CreationTime.ToString().Trim(), fileInfo.LastWriteTime.ToString().Trim(), fileInfo.Extension.ToString().Trim(), fileInfo.Length, "", "", "G", "", "", ""));
									this.arychkduplicate.Add(fileInfo.FullName.ToString());
								}
								if (this.backgroundWorker1.CancellationPending)
								{
									return;
								}
							}
							if (this.backgroundWorker1.CancellationPending)
							{
								return;
							}
						}
					}
					catch
					{
					}
				}
				// Folders named exactly WINDOWS, Program Files, Local AppData, ProgramFilesX86 or
				// Local Settings are not entered. The comparison is case-sensitive, so "Windows"
				// is still searched.
				if (this.chkIncludeSubFolders.Checked)
				{
					DirectoryInfo[] directories = directoryInfo.GetDirectories();
					for (int i = 0; i < directories.Length; i++)
					{
						DirectoryInfo directoryInfo2 = directories[i];
						if (!(directoryInfo2.Name == "WINDOWS") && !(directoryInfo2.Name == "Program Files") && !(directoryInfo2.Name == "Local AppData") && !(directoryInfo2.Name == "ProgramFilesX86") && !(directoryInfo2.Name == "Local Settings"))
						{
							this.ReadFiles(directoryInfo2.FullName, strFileExtentions, strKeyword, IsSearchInContent, intFileSizeType, intFileSize, intFileDtType, DTFileDtFrom, DTFileDtTo, intFileComments, boolSearchinFileName, strFormatedKeyword, KeywordOR);
						}
						// A cancelled recursive call returns early, and this check stops the
						// remaining siblings.
						if (this.backgroundWorker1.CancellationPending)
						{
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Errors listing this folder, such as a denied GetFiles, are reported and the
				// folder's files and subfolders are skipped.
				this.FolderStatus(new object[]
				{
					ex.Message
				});
			}
		}

		/// <summary>
		/// Throws if the file does not exist, because FileInfo.Length needs a real file.
		/// </summary>
		public long GetfileSize(string filepath)
		{
			FileInfo fileInfo = new FileInfo(filepath);
			return Convert.ToInt64(fileInfo.Length.ToString());
		}

		/// <summary>
		/// Total bytes of all files below d, recursively. A subfolder that can't be read counts as
		/// 0 bytes.
		/// </summary>
		public static long DirSize(DirectoryInfo d)
		{
			long num = 0L;
			FileInfo[] files = d.GetFiles();
			for (int i = 0; i < files.Length; i++)
			{
				FileInfo fileInfo = files[i];
				num += fileInfo.Length;
			}
			DirectoryInfo[] directories = d.GetDirectories();
			for (int i = 0; i < directories.Length; i++)
			{
				DirectoryInfo d2 = directories[i];
				// Only UnauthorizedAccessException from a subfolder is absorbed; any exception
				// from d itself, or of another type, reaches the caller.
				try
				{
					num += readfiles_2.DirSize(d2);
				}
				catch (UnauthorizedAccessException)
				{
				}
			}
			return num;
		}

		/// <summary>
		/// Lists each subfolder whose name passes the keyword test, along with its total size and
		/// its counts of direct subfolders and files. It then recurses into each subfolder, listed
		/// or not.
		/// </summary>
		public void ReadFolders(string path, bool IsSearchInContent, int intFileSizeType, decimal intFileSize, int intFileDtType, DateTime DTFileDtFrom, DateTime DTFileDtTo, int intFileComments, bool boolFileNameSearch, string strKeyword, bool KeywordOR)
		{
			DirectoryInfo directoryInfo = new DirectoryInfo(path);
			int num = 0;
			int num2 = 0;
			char[] separator = new char[]
			{
				','
			};
			string[] array = strKeyword.Split(separator, StringSplitOptions.RemoveEmptyEntries);
			try
			{
				foreach (DirectoryInfo directoryInfo2 in directoryInfo.GetDirectories("*"))
				{
					// An exception for one subfolder, for instance from DirSize or the child
					// counts, skips that folder and its recursion but not its siblings.
					try
					{
						num = 0;
						num2 = 0;
						// The keyword test runs only with a non-empty keyword and name search on;
						// otherwise the tally stays 0/0 and every folder is listed.
						if (num == num2 && strKeyword.Trim() != "" && boolFileNameSearch)
						{
							int j = 0;
							while (j <= array.Length - 1)
							{
								num++;
								if (directoryInfo2.Name.ToString().ToUpper().Contains(array[j].Trim().ToUpper()))
								{
									num2++;
								}
								// OR mode: the first hit resets to 0/0 and stops. AND mode: every
								// keyword must hit; "doc,2020" against "Docs 2020" gives 2/2 and
								// the folder is listed.
								if (num2 > 0 &  KeywordOR)
								{
									num = 0;
									num2 = 0;
									break;
								}
								else
								{
									j++;
								}
							}
						}
						if (num == num2)
						{
							// DirSize scans the whole subtree of every listed folder, so deep
							// trees are read twice when subfolders are included.
							this.arrlist.Add(this.Get_ListViewItem(directoryInfo2.Name.ToString(), directoryInfo2.FullName.ToString().Trim(), directoryInfo2.CreationTime.ToString().Trim(), directoryInfo2.LastWriteTime.ToString().Trim(), "Folder", readfiles_2.DirSize(directoryInfo2), directoryInfo2.GetDirectories("*").Length.ToString(), directoryInfo2.GetFiles("*").Length.ToString(), "G", "", "", ""));
						}
						// Cancellation is checked before descending, so a cancelled scan does not
						// enter this folder's children.
						if (this.backgroundWorker1.CancellationPending)
						{
							break;
						}
						if (this.chkIncludeSubFolders.Checked)
						{
							this.ReadFolders(directoryInfo2.FullName.ToString().Trim(), IsSearchInContent, intFileSizeType, intFileSize, intFileDtType, DTFileDtFrom, DTFileDtTo, intFileComments, boolFileNameSearch, strKeyword, KeywordOR);
						}
					}
					catch
					{
					}
				}
			}
			catch (Exception ex)
			{
				// Only a failure to list the top folder's own subfolders lands here.
				this.FolderStatus(new object[]
				{
					ex.Message
				});
			}
		}

		/// <summary>
		/// Rewrites each descendant's text as its base text from GetNodeText plus the number of all
		/// nodes below it. Example: a node with two children that each have one child shows "(4)".
		/// Errors are swallowed.
		/// </summary>
		private void changeAllChildNodescounts1(TreeNode treeNode)
		{
			try
			{
				string nodeText = "";
				foreach (TreeNode treeNode2 in treeNode.Nodes)
				{
					nodeText = this.GetNodeText(treeNode2);
					treeNode2.Text = nodeText + "(" + treeNode2.GetNodeCount(true).ToString() + ")";
					if (treeNode2.Nodes.Count > 0)
					{
						this.changeAllChildNodescounts1(treeNode2);
					}
				}
			}
			catch
			{
			}
		}

		private void set_PreviewStatus_bkp(string strstatus)
		{
			try
			{
				// Overwrites the file in the application folder. A null encoding makes
				// XmlTextWriter write UTF-8.
				XmlTextWriter xmlTextWriter = new XmlTextWriter(Path.Combine(Application.StartupPath, "status_preview_Settings.xml"), null);
				xmlTextWriter.WriteStartDocument();
				xmlTextWriter.WriteComment("xml for preview setting");
				xmlTextWriter.WriteStartElement("PreviceSetting");
				xmlTextWriter.WriteStartElement("r", "RECORD", "urn:record");
				xmlTextWriter.WriteStartElement("PreviewStatus", "");
				xmlTextWriter.WriteString(strstatus.ToString().Trim());
				xmlTextWriter.WriteEndElement();
				// WriteEndDocument closes the still-open RECORD and PreviceSetting elements.
				xmlTextWriter.WriteEndDocument();
				xmlTextWriter.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Sets the preview pane from Functions.IsPreviewPane_On_AdvanceSearch: it is collapsed
		/// when the flag is off and shown when it is on.
		/// </summary>
		private void Get_Preview_Status()
		{
			if (!Functions.IsPreviewPane_On_AdvanceSearch)
			{
				this.toolStripButton_PreviewPane.ToolTipText = "Click here to hide the preview pane from the right side";
				this.splitContainer_Result_Preview.Panel2Collapsed = true;
				return;
			}
			this.toolStripButton_PreviewPane.ToolTipText = "Click here to show a preview pane on the right side";
			this.splitContainer_Result_Preview.Panel2Collapsed = false;
		}

		/// <summary>
		/// Pushes a history entry, newest at the top, onto the given split button. Field 0 of the
		/// encoded string picks the icon: for Search entries field 2 or 3 picks it, and field 3
		/// wins if both are "True".
		/// </summary>
		private void AddNavBackForwardItem(ToolStripSplitButton button, string selectedItem, string strPath)
		{
			ArrayList arrayList = new ArrayList();
			try
			{
				ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(strPath);
				// strSepratorBack is used as a regular-expression pattern, so any regex
				// metacharacters in it act as such.
				arrayList.AddRange(Regex.Split(selectedItem.ToString(), this.strSepratorBack));
				if (arrayList[0].ToString().Trim() == "Search")
				{
					if (arrayList[2].ToString() == "True")
					{
						toolStripMenuItem.Image = this.imageList_Tree.Images[2];
					}
					if (arrayList[3].ToString() == "True")
					{
						toolStripMenuItem.Image = this.imageList_Tree.Images[3];
					}
				}
				else if (arrayList[0].ToString() == "Label")
				{
					toolStripMenuItem.Image = this.imageList_Tree.Images[0];
				}
				else if (arrayList[0].ToString() == "Bookmarked")
				{
					toolStripMenuItem.Image = this.imageList_Tree.Images[1];
				}
				// The name is the path with backslashes and pipes turned into underscores and
				// spaces removed.
				toolStripMenuItem.Name = strPath.Replace("\\", "_").Replace("|", "_").Replace(" ", "");
				toolStripMenuItem.Tag = selectedItem;
				toolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
				toolStripMenuItem.Visible = false;
				// When the list is full, the oldest (last) item is dropped before the insert, so
				// the count never exceeds maxBackForward.
				if (button.DropDownItems.Count == this.maxBackForward)
				{
					button.DropDownItems.RemoveAt(this.maxBackForward - 1);
				}
				button.DropDownItems.Insert(0, toolStripMenuItem);
				button.Enabled = true;
				// The "_new" twin of whichever button was used is enabled too.
				if (button.Name == "toolStripSplitButton_Back")
				{
					this.toolStripSplitButton_Back_new.Enabled = true;
				}
				else
				{
					this.toolStripSplitButton_Forward_new.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Replays a history entry. A Search entry restores the type, category, keyword, content,
		/// Outlook and comment settings from fields 2 to 17 and reruns the search. A Label entry
		/// loads that label's items through backgroundWorker_labels. A Bookmarked entry opens the
		/// bookmarks.
		/// </summary>
		private void ExecuteSelectedItem(object sender, EventArgs e, ToolStripMenuItem menuitem)
		{
			ArrayList arrayList = new ArrayList();
			arrayList.AddRange(Regex.Split(menuitem.Tag.ToString(), this.strSepratorBack));
			// A Tag with too few fields throws an index error here, which is not caught.
			if (arrayList[0].ToString().Trim() == "Search")
			{
				if (arrayList[2].ToString() == "True")
				{
					this.rdoFolders.Checked = true;
				}
				if (arrayList[3].ToString() == "True")
				{
					this.rdoFiles.Checked = true;
				}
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
				this.cmdListFilesInFolder_Click(sender, e);
				return;
			}
			if (arrayList[0].ToString() == "Label")
			{
				// The current view is saved to Back only when it has results.
				if (this.arrlist.Count != 0)
				{
					this.AddNavBackForwardItem(this.toolStripSplitButton_Back, this.strSearchCritarea_for_Back, this.toolStriplblTitle.Text.ToString());
				}
				this.strSearchCritarea_for_Back = "";
				this.strSearchCritarea_for_Back = "Label";
				// Builds the Back criteria as "Label", the separator and the label ID, so a later
				// Back returns to this label.
				this.strSearchCritarea_for_Back = this.strSearchCritarea_for_Back + this.strSepratorBack + arrayList[1].ToString().Trim();
				this.toolStriplblTitle.Text = menuitem.Text.ToString();
				this.arrlist.Clear();
				this.listView_files.Items.Clear();
				this.backgroundWorker_labels.RunWorkerAsync(arrayList[1].ToString().Trim());
				return;
			}
			if (arrayList[0].ToString() == "Bookmarked")
			{
				this.btnBookmarks_Click(sender, e);
			}
		}

		/// <summary>
		/// Handles clicks in both the Back and Forward drop-downs. The clicked entry is pushed onto
		/// the opposite list. Entries above it move across too, and the clicked entry is removed
		/// from its own list. Then the entry is replayed, restoring more fields (18 to 34) than
		/// ExecuteSelectedItem does.
		/// </summary>
		private void toolStripSplitButton_Back_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			try
			{
				ToolStripSplitButton toolStripSplitButton = sender as ToolStripSplitButton;
				if (sender.Equals(this.toolStripSplitButton_Back))
				{
					this.AddNavBackForwardItem(this.toolStripSplitButton_Forwrd, e.ClickedItem.Tag.ToString(), e.ClickedItem.Text.ToString());
				}
				else
				{
					this.AddNavBackForwardItem(this.toolStripSplitButton_Back, e.ClickedItem.Tag.ToString(), e.ClickedItem.Text.ToString());
				}
				// Example: clicking index 2 removes the top three items. The first two are moved
				// to the opposite list, and the third, the clicked one, is dropped because it was
				// already pushed above.
				int num = toolStripSplitButton.DropDownItems.IndexOf(e.ClickedItem);
				while (num > -1)
				{
					ToolStripItem toolStripItem = toolStripSplitButton.DropDownItems[0];
					toolStripSplitButton.DropDownItems.Remove(toolStripItem);
					num--;
					if (num > -1 && sender.Equals(this.toolStripSplitButton_Back))
					{
						this.toolStripSplitButton_Forwrd.Enabled = true;
						this.toolStripSplitButton_Forward_new.Enabled = true;
						this.toolStripSplitButton_Forwrd.DropDownItems.Insert(0, toolStripItem);
						// The opposite list is trimmed back to maxBackForward after each insert.
						if (this.toolStripSplitButton_Forwrd.DropDownItems.Count > this.maxBackForward)
						{
							this.toolStripSplitButton_Forwrd.DropDownItems.RemoveAt(this.maxBackForward);
						}
					}
					else
					{
						if (num <= -1)
						{
							continue;
						}
						this.toolStripSplitButton_Back.Enabled = true;
						this.toolStripSplitButton_Back_new.Enabled = true;
						this.toolStripSplitButton_Back.DropDownItems.Insert(0, toolStripItem);
						if (this.toolStripSplitButton_Back.DropDownItems.Count > this.maxBackForward)
						{
							this.toolStripSplitButton_Back.DropDownItems.RemoveAt(this.maxBackForward);
						}
					}
				}
				// An emptied list disables its button and the button's twin.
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
				// Marks the coming search as started from history.
				this.IsClickedOnBack_Forward = true;
				ArrayList arrayList = new ArrayList();
				arrayList.AddRange(Regex.Split(e.ClickedItem.Tag.ToString(), this.strSepratorBack));
				string[] array;
				if (arrayList[0].ToString().Trim() == "Search")
				{
					if (arrayList[2].ToString() == "True")
					{
						this.rdoFolders.Checked = true;
					}
					if (arrayList[3].ToString() == "True")
					{
						this.rdoFiles.Checked = true;
					}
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
					// A "1" or "2" selects that date type; a "0" leaves the combo as it is.
					if (arrayList[23].ToString().Trim() != "0")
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
					if (arrayList[24].ToString().Trim() != "")
					{
						// Swaps the first two slash-separated parts, so "a/b/c" becomes "b/a/c"
						// before it goes to the picker. A value with fewer than three parts throws
						// and ends up in the message box below.
						array = arrayList[24].ToString().Split(new char[]
						{
							'/'
						});
						this.DTPFrom.Text = array[1].ToString() + "/" + array[0].ToString() + "/" + array[2].ToString();
					}
					if (arrayList[25].ToString().Trim() != "")
					{
						array = arrayList[25].ToString().Split(new char[]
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
					// Only "0" or "1" change the size unit; other values leave it as it is.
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
					// A non-empty field 32 replaces arlistlabel with the trimmed comma-separated
					// label IDs. An empty field keeps the previous list. In both cases
					// selectRecursively then walks the label tree.
					if (arrayList[32].ToString().Trim() != "")
					{
						this.arlistlabel = new ArrayList();
						string[] array2 = arrayList[32].ToString().Trim().Split(new char[]
						{
							','
						});
						for (int i = 0; i <= array2.Length - 1; i++)
						{
							this.arlistlabel.Add(array2[i].ToString().Trim());
						}
						foreach (TreeNode treeNode in this.treeViewSeachLabels.Nodes)
						{
							this.selectRecursively(treeNode);
						}
					}
					else
					{
						foreach (TreeNode treeNode2 in this.treeViewSeachLabels.Nodes)
						{
							this.selectRecursively(treeNode2);
						}
					}
					// Anything but "True" selects AND.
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
					this.cmdListFilesInFolder_Click(sender, e);
					return;
				}
				if (arrayList[0].ToString() == "Label")
				{
					// Unlike ExecuteSelectedItem, the current view is not pushed to Back here
					// before the label is loaded.
					this.strSearchCritarea_for_Back = "";
					this.strSearchCritarea_for_Back = "Label";
					this.strSearchCritarea_for_Back = this.strSearchCritarea_for_Back + this.strSepratorBack + arrayList[1].ToString().Trim();
					this.toolStriplblTitle.Text = e.ClickedItem.Text.ToString();
					this.arrlist.Clear();
					this.listView_files.Items.Clear();
					this.backgroundWorker_labels.RunWorkerAsync(arrayList[1].ToString().Trim());
					return;
				}
				if (arrayList[0].ToString() == "Bookmarked")
				{
					this.btnBookmarks_Click(sender, e);
				}
			}
			catch (Exception ex)
			{
				// Any failure, such as a Tag with too few fields, is shown in a message box, and
				// the controls restored so far stay set.
				MessageBox.Show(ex.Message);
			}
		}
	}
}
