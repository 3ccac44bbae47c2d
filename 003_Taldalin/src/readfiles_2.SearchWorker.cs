/*
 * Runs the form's file search on a BackgroundWorker and handles the commands around the result
 * list. The search button validates the controls and packs each criterion into a positional
 * ArrayList. It also records the same criteria as a separator-joined history string, then starts
 * backgroundWorker1. Its DoWork unpacks the list by index and routes the run to folder listing,
 * label/comment/bookmark database filtering, Outlook search or a file walk, working through shared
 * form fields such as ds_Comment_Label, arrlist and dtPath. The completion handlers run on the UI
 * thread, refresh the list view, re-enable controls and show Path_monitor when dtPath has rows. A
 * second worker lists the documents attached to one label, turning each database row into a file,
 * folder or Outlook mail entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Data;
using LogicNP.ShellObjects;
using System.Collections;
using System.Data.SQLite;
using System.Net.Http;
using Newtonsoft.Json;
using System.Management;
using System.Linq;
using System.Security.Principal;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Security.AccessControl;

namespace Taldalin
{
    public partial class readfiles_2 : Form
    {
        /// <summary>
        /// Unpacks the ArrayList that cmdListFilesInFolder_Click passes to RunWorkerAsync. Every
        /// slot is read by position, so these indices must match the order of the ary.Add calls
        /// there: 0 path, 1 extension pattern list, 2 keywords, 3 content flag, 4 and 5 size code
        /// and value, 6 date code, 7 and 8 date range, 9 comments flag, 10 file-name flag, 11
        /// Outlook, 12 label OR, 13 folder listing, 14 keyword OR, 15 Outlook folder names, 16
        /// bookmark. It runs on a worker thread, which is why the cancel-button state is queued
        /// with BeginInvoke.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // BeginInvoke queues myEnableCancel on the UI thread with the argument true and
                // returns without waiting for it.
                this.BeginInvoke(myEnableCancel, true);
                string path = (e.Argument as System.Collections.ArrayList)[0].ToString();
                string extention = (e.Argument as System.Collections.ArrayList)[1].ToString();
                string keywords = (e.Argument as System.Collections.ArrayList)[2].ToString();
                bool isSearchInContent = System.Convert.ToBoolean((e.Argument as System.Collections.ArrayList)[3]);

                // Size code from the click handler: 0 any size, 1 under 100 KB, 2 under 1 MB, 3
                // over 1 MB, 4 or 5 for a typed size by cmbSizeType index. Slot 5 holds the typed
                // text or 0. Text that is not a number makes Convert.ToDecimal throw, and the
                // outer catch then ends the run with a message.
                int sizecondition = (int)(e.Argument as System.Collections.ArrayList)[4];
                decimal size = System.Convert.ToDecimal((e.Argument as System.Collections.ArrayList)[5]);

                // Date code from the click handler: 0 any date, 1 last week, 2 past month, 3 past
                // year, and 4, 5 or 7 for cmbDateType index 0, 1 or 2.
                int datecondition = (int)(e.Argument as System.Collections.ArrayList)[6];

                DateTime d_from = System.Convert.ToDateTime((e.Argument as System.Collections.ArrayList)[7]);
                DateTime d_to = System.Convert.ToDateTime((e.Argument as System.Collections.ArrayList)[8]);
                // Starts as the raw keywords and is replaced by genarateExtention's form only when
                // file-name search is on.
                string keywords_forPath = (e.Argument as System.Collections.ArrayList)[2].ToString();
                // Slot 9 is the comments flag, 1 when chkSearchInComments is checked and 0
                // otherwise. rdoSearch and isSearchCommentVal therefore carry the same choice,
                // once as an int and once as a bool.
                int rdoSearch = (int)(e.Argument as System.Collections.ArrayList)[9];
                bool isSearchCommentVal = System.Convert.ToBoolean((int)(e.Argument as System.Collections.ArrayList)[9]);
                bool isSearchInFileName = System.Convert.ToBoolean((e.Argument as System.Collections.ArrayList)[10]); ;
                bool isOutlook = System.Convert.ToBoolean((e.Argument as System.Collections.ArrayList)[11]);
                bool isLabelOR = System.Convert.ToBoolean((e.Argument as System.Collections.ArrayList)[12]);
                bool isFolderSearch = System.Convert.ToBoolean((e.Argument as System.Collections.ArrayList)[13]);

                bool isORCondition = System.Convert.ToBoolean((e.Argument as System.Collections.ArrayList)[14]);
                bool isBookmarkSearch = System.Convert.ToBoolean((e.Argument as System.Collections.ArrayList)[16]);

                // totlabels and arychkduplicate are form fields that outlive a run, so they are
                // reset here; RunWorkerCompleted sets arychkduplicate back to null.
                totlabels = 0;
                string[] mLocations;
                // One string can hold several folders; m_separators splits them and empty pieces
                // are dropped, so a trailing separator yields no empty folder.
                string[] folders = path.Split(m_separators, StringSplitOptions.RemoveEmptyEntries);
                string strextension = "";
                arychkduplicate = new System.Collections.ArrayList();
                CreateColumn_tblPath();

                if (isFolderSearch == false)
                {
                    // labelid_Search is a comma list of label ids built by the click handler, and
                    // totlabels is its count, e.g. "3,7" gives 2. Any count above zero skips both
                    // the Outlook search and the file walk below.
                    if (labelid_Search.Trim() != "")
                    {
                        mLocations = labelid_Search.Split(',');
                        totlabels = mLocations.Length;
                    }
                    if (isSearchInFileName == true)
                    {
                        keywords_forPath = genarateExtention(keywords);
                    }

                    // Turns the wildcard list into a quoted list. For example, "*.jpg,*.png"
                    // becomes "'jpg,'png", then "'jpg','png", and then "'jpg','png'" once the
                    // closing quote is added. The second Replace collapses a doubled quote that
                    // the closing quote can create. An empty list or "*.*" leaves strextension
                    // empty.
                    if ((extention.Trim() != "") && (extention.Trim() != "*.*"))
                    {
                        strextension = extention.Replace("*.", "'").Replace("*", "'").Replace(",", "',").Replace("''", "'") + "'";
                        strextension = strextension.Replace("''", "'");
                    }

                    // The database query runs only for label, comment or bookmark searches. Its
                    // DataSet stays in ds_Comment_Label for the filtering step at the end and is
                    // disposed in finally; the cls_Label instance is disposed right after the
                    // call.
                    if (labelid_Search.Trim() != "" || isSearchCommentVal == true || isBookmarkSearch == true)
                    {
                        using (MelriNix.Classes.cls_Label cls_lbl = new MelriNix.Classes.cls_Label()) {ds_Comment_Label = cls_lbl.Document_Search(labelid_Search.Trim(), isBookmarkSearch, isSearchCommentVal, keywords, path, strextension, isLabelOR, isORCondition);}
                    }
                }

                // Folder listing reads every folder in the path with ReadFolders, and none of the
                // label, Outlook or file-walk branches run.
                if (isFolderSearch == true)
                {
                    foreach (System.String item in folders)
                    {
                        ReadFolders(item.Trim(), isSearchInContent, sizecondition, size, datecondition, d_from, d_to, rdoSearch, isSearchInFileName, keywords, System.Convert.ToBoolean((e.Argument as System.Collections.ArrayList)[14]));
                    }
                }
                else
                {
                    bool isInSearchContentNotCheck;
                    // Outlook search first checks through cls_Email that Outlook is present and
                    // runs only when no labels are selected. Slot 15 carries the comma-terminated
                    // names of the checked Outlook folders. An error here is shown in a message
                    // box and the file search still continues.
                    if (isOutlook == true)
                    {
                        MelriNix.Classes.cls_Email artitem1 = new MelriNix.Classes.cls_Email();
                        try{if (artitem1.isMSOutlookExist() == false) { MessageBox.Show("MS Outlook is not installed in your system"); } else { if (totlabels <= 0) { SearchInOutLook(keywords, sizecondition, size, datecondition, d_from, d_to, System.Convert.ToBoolean((e.Argument as System.Collections.ArrayList)[14]), System.Convert.ToString((e.Argument as System.Collections.ArrayList)[15])); } } } catch (Exception ex) {MessageBox.Show(ex.Message);} finally { artitem1 = null;}
                    }
                    // Decides whether the file walk runs. With comments search on (rdoSearch 1)
                    // and a path given, the walk runs only if file-name or content search is also
                    // on. With both off, the first test sets false and the second leaves it; with
                    // either on, the second test sets it back to true. With comments off, the flag
                    // stays true.
                    isInSearchContentNotCheck = true;
                    // The file walk is skipped whenever labels are chosen or a bookmark search is
                    // running; those results come from the database filtering step below.
                    if (totlabels <= 0 && rdoSearch >= 0 && isBookmarkSearch==false)
                    {
                        if ((rdoSearch >= 1) && (path.Trim() != "") && (isFolderSearch == false))
                        {
                            if ((!isSearchInFileName) || (!isSearchInContent))
                            {
                                isInSearchContentNotCheck = false;
                            }
                        }
                        if ((rdoSearch >= 1) && (path.Trim() != "") && (isFolderSearch == false))
                        {
                            if ((isSearchInFileName) || (isSearchInContent))
                            {
                                isInSearchContentNotCheck = true;
                            }
                        }

                        if ((isInSearchContentNotCheck == true) && (isFolderSearch == false))
                        {
                            // Each folder from the split path is walked separately with the same
                            // criteria, passing keywords_forPath alongside the raw keywords.
                            foreach (System.String item in folders)
                            {
                                ReadFiles(item.Trim(), extention, keywords, isSearchInContent, sizecondition, size, datecondition, d_from, d_to, rdoSearch, isSearchInFileName, keywords_forPath, System.Convert.ToBoolean((e.Argument as System.Collections.ArrayList)[14]));
                            }
                        }
                    }
                }
                // Database rows are filtered against the remaining criteria only for label,
                // comment or bookmark searches, and only when the first table of the query result
                // has rows.
                if (isFolderSearch == false)
                {
                    if ((totlabels > 0 || rdoSearch != 0) || isBookmarkSearch != false) { if (ds_Comment_Label != null && ds_Comment_Label.Tables[0] != null && ds_Comment_Label.Tables[0].Rows.Count > 0) { FilterBY_Other_Than_Database(ds_Comment_Label, keywords, isORCondition, isSearchInContent, isSearchInFileName, sizecondition, size, datecondition, d_from, d_to, isOutlook, System.Convert.ToString((e.Argument as System.Collections.ArrayList)[15])); } }
                }
            }
            catch (Exception ex)
            {
                // Because the exception is caught here, RunWorkerCompleted sees no e.Error for it;
                // the user sees only this message.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // ds_Comment_Label is disposed and nulled after every run, whether it succeeded or
                // not, so a later run cannot reuse an old result set.
                if (ds_Comment_Label != null)
                {
                    ds_Comment_Label.Dispose();
                    ds_Comment_Label = null;
                }
            }
        }
        /// <summary>
        /// Validates the form, builds the criteria list for backgroundWorker1 and a history entry
        /// for back navigation, then starts the search. Each early return comes before any control
        /// is disabled, so the form stays usable after a rejected click.
        /// </summary>
        private void cmdListFilesInFolder_Click(object sender, EventArgs e) {
            using (MelriNix.Classes.cls_Manage_files f = new MelriNix.Classes.cls_Manage_files()) {
                DateTime d_from, d_to;
                // Only the date parts are kept, so the time of day on the pickers is dropped.
                d_from = new DateTime(DTPFrom.Value.Year, DTPFrom.Value.Month, DTPFrom.Value.Day).Date;
                d_to = new DateTime(DTPTO.Value.Year, DTPTO.Value.Month, DTPTO.Value.Day).Date;
                try {
                    if (radiospecifydate.Checked == true) { if (cmbDateType.SelectedIndex == -1) { MessageBox.Show("Select date type"); cmbDateType.Focus(); return; } }
                    labelid_Search = "";
                    if (rdoFolders.Checked == false) {
                        // Only the first root node of treeViewSeachLabels goes to
                        // CheckAllChildNodes, after which labelid_Search is tested. Its last
                        // character is then cut, so a list such as "3,7," ends as "3,7" before
                        // DoWork splits it on commas.
                        foreach (TreeNode tn in treeViewSeachLabels.Nodes) { CheckAllChildNodes(tn, true, true); break; } if (labelid_Search.Trim() != "") { labelid_Search = labelid_Search.Substring(0, labelid_Search.Length - 1); }
                    }
                    var arrPath = GetPathFromArrayList(arrPathlist);
                    // A comments-only search with no labels and no folder cannot use file-name or
                    // content matching, so both boxes are cleared and disabled; RunWorkerCompleted
                    // enables them again.
                    if ((labelid_Search.Trim() == "" && arrPath.Trim()=="") && (chkSearchInComments.Checked ==true && chkBookmarkSearch.Checked==false)) {
                        chkSearchInContent.Checked = false;
                        chkSearchFileName.Checked = false;
                        chkSearchInContent.Enabled = false;
                        chkSearchFileName.Enabled = false;
                    }
                    // A folder is required only for a plain file search; Outlook, comments, labels
                    // and bookmark searches can run without one. Pathduplicatecheck_rootcheck
                    // returns the path to use, and an empty result stops the click.
                    if ((chkOutlook.Checked != true) && (chkSearchInComments.Checked != true) && (labelid_Search.Trim() == "" && chkBookmarkSearch.Checked != true))
                    {
                        if (arrPath.ToString().Trim() == "") { MessageBox.Show("please select a folder"); return; }
                        string tmppath = Pathduplicatecheck_rootcheck(arrPath);
                        if (tmppath.Trim() != "") { arrPath = tmppath.Trim(); } else { return; };
                        if ((rdoFolders.Checked == false) && (rdoFiles.Checked == false)) { MessageBox.Show("Please select a listing option — folder or file"); return; }
                    }
                    MailFoldersValue = "";
                    // MailFoldersValue collects the names of checked root Outlook folder nodes,
                    // each followed by a comma, e.g. "A,B,". SelectedMailFoldersNodes is called
                    // for every root node, checked or not, on the first node that Find returns for
                    // its name across all levels.
                    if (chkOutlook.Checked == true) {
                        foreach (TreeNode t in trviewMailFolder.Nodes) { if (t.Checked == true) { MailFoldersValue = MailFoldersValue + t.Name.ToString().Trim() +","; }
                            TreeNode[] tns = null;
                            tns = trviewMailFolder.Nodes.Find(t.Name, true);
                            if (tns != null && tns.Length > 0)
                            {
                                SelectedMailFoldersNodes(tns[0]);
                            }
                        }
                        if (MailFoldersValue.Trim() == "") { MessageBox.Show("Please select atleast one folder from the outlook folder list"); return; }
                    }
                    // The checks for other extensions, date range and typed size apply only when
                    // rdoFiles is selected.
                    if (chkOthers.Checked == true && rdoFiles.Checked==true ) { if (txtOthers.Text.ToString().Trim() == "") { MessageBox.Show("Please enter file extention"); txtOthers.Focus(); return; }; }
                    // d_from is read again from the picker's date and must not be later than the
                    // To date; equal dates pass.
                    if (radiospecifydate.Checked == true && rdoFiles.Checked == true) { d_from = DTPFrom.Value.Date; if (d_from > DTPTO.Value.Date) { MessageBox.Show("The 'from' date should be earlier than the 'to' date"); DTPFrom.Focus(); return; } }
                    if (txtKeyword.Text.ToString().Trim() !="") {
                        if (chkSearchFileName.Checked == false && chkSearchInContent.Checked == false && chkOutlook.Checked == false && chkSearchInComments.Checked == false) { MessageBox.Show("Please select at least one option for keyword search"); txtKeyword.Focus(); return; }
                        // For content search, the restricted extension list is loaded into
                        // strRestrictedExtentions before the worker starts.
                        if (chkSearchInContent.Checked == true) { strRestrictedExtentions = f.GetRestrictedExtentions_forSearchInfile(); }
                    }
                    // A keyword is required for file-name, content or Outlook search; a comments
                    // search may run without one.
                    if (txtKeyword.Text.ToString().Trim() == "") { if (chkSearchFileName.Checked == true || chkSearchInContent.Checked == true || chkOutlook.Checked == true) { MessageBox.Show("Please enter keyword"); txtKeyword.Focus(); return; } }
                    if (radiospecifykb.Checked == true && rdoFiles.Checked == true) {
                        if (txtFileSize.Text.ToString().Trim() == "") { MessageBox.Show("Please enter file size"); txtFileSize.Focus(); return; }
                    }
                    // Search controls are disabled for the whole run and re-enabled in
                    // RunWorkerCompleted.
                    cmdListFilesInFolder.Enabled = false;
                    btnCancel.Enabled = true;
                    rdoFolders.Enabled = false;
                    rdoFiles.Enabled = false;
                    // Builds the extension pattern list. Each checked category name goes to
                    // GetSelected_FileExtention, and the Others text is appended after
                    // genarateExtention_ForOthers. chkAll replaces everything with "*.*", and any
                    // leading comma is stripped before the list goes to slot 1.
                    System.Collections.ArrayList arrsub = new System.Collections.ArrayList();
                    if (chkImage.Checked == true) { arrsub.Add("Image"); }
                    if (chkVideo.Checked == true) { arrsub.Add("Video"); }
                    if (chkAudio.Checked == true) { arrsub.Add("Audio"); }
                    if (chkDocuments.Checked == true) { arrsub.Add("Documents"); }
                    if (chkPresentation.Checked == true) { arrsub.Add("Presentation"); }
                    if (chkSpreadsheet.Checked == true) { arrsub.Add("Spreadsheet"); }
                    if (chkWebpage.Checked == true) { arrsub.Add("Webpage"); }
                    var str = "";
                    if (chkAll.Checked != true)
                    {
                        if (arrsub.Count != 0)
                            str = f.GetSelected_FileExtention(arrsub);
                        if (chkOthers.Checked == true) { if (str.Trim() == "") { str = genarateExtention_ForOthers(txtOthers.Text.Trim().ToLower()); } else { str = str + "," + genarateExtention_ForOthers(txtOthers.Text.Trim().ToLower()); } }
                    }
                    else { str = "*.*"; }
                    if (str.StartsWith(",")) { str = str.Substring(1); }

                    // The previous search is pushed onto the back list only when this click is not
                    // a back/forward replay and arrlist holds entries.
                    if (IsClickedOnBack_Forward == false && arrlist.Count != 0) { AddNavBackForwardItem(toolStripSplitButton_Back, strSearchCritarea_for_Back, toolStriplblTitle.Text.ToString()); }
                    strSearchCritarea_for_Back = "";
                    // strSearchCritarea_for_Back is a positional record: the "Search" tag followed
                    // by 37 fields joined by strSepratorBack. The field order is the record's
                    // layout, so new fields belong at the end and none may be left out.
                    strSearchCritarea_for_Back = "Search";
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + arrPath.ToString().Trim();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + rdoFolders.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + rdoFiles.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + chkAll.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + chkImage.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + chkVideo.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + chkAudio.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + chkDocuments.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + chkPresentation.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + chkSpreadsheet.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + chkWebpage.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + chkOthers.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + txtOthers.Text.ToString().Trim();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + txtKeyword.Text.ToString().Trim();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + chkSearchInContent.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + chkOutlook.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + chkSearchInComments.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + radioAnyDate.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + radiolastweek.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + radiopastmonth.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + radiopastyear.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + radiospecifydate.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + cmbDateType.SelectedIndex.ToString().Trim();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + DTPFrom.Text.ToString().Trim();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + DTPTO.Text.ToString().Trim();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + radioAnySize.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + radiolessthan100kb.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + radiolessthan1mb.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + radiomorethan1mb.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + cmbSizeType.SelectedIndex.ToString().Trim();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + txtFileSize.Text.ToString().Trim();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + labelid_Search.Trim();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + radioOR.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + chkSearchFileName.Checked.ToString();
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + radioKeyOr.Checked.ToString();
                    // When Outlook is off, an empty field is still written, which keeps the field
                    // count and the bookmark field's position unchanged.
                    if (chkOutlook.Checked == true) { strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + MailFoldersValue; } else { strSearchCritarea_for_Back += strSepratorBack; }
                    strSearchCritarea_for_Back = strSearchCritarea_for_Back + strSepratorBack + chkBookmarkSearch.Checked.ToString();
                    IsClickedOnBack_Forward = false;
                    // ary is read by index in backgroundWorker1_DoWork, so the order of these Add
                    // calls is the contract between the two methods.
                    var ary = new System.Collections.ArrayList();
                    ary.Add(arrPath.ToString().Trim()); ary.Add(str); ary.Add(txtKeyword.Text.ToString().Trim()); ary.Add(chkSearchInContent.Checked);
                    // Size takes two slots, a code and a value. For example, "less than 1 MB" adds
                    // 2 then 0, a typed size with cmbSizeType index 1 adds 5 then the typed text,
                    // and any size adds 0 and 0.
                    if (radiolessthan100kb.Checked == true) { ary.Add(1); ary.Add(0); } else if (radiolessthan1mb.Checked == true) { ary.Add(2); ary.Add(0); } else if (radiomorethan1mb.Checked == true) { ary.Add(3); ary.Add(0); } else if (radiospecifykb.Checked == true) { if (cmbSizeType.SelectedIndex == 0) { ary.Add(4); } else if (cmbSizeType.SelectedIndex == 1) { ary.Add(5); } else { ary.Add(0); } ary.Add(txtFileSize.Text.Trim()); } else { ary.Add(0); ary.Add(0); }
                    // Date takes one slot: 1 week, 2 month, 3 year, and 4, 5 or 7 for cmbDateType
                    // index 0, 1 or 2; any date adds 0.
                    if (radiolastweek.Checked == true) { ary.Add(1); } else if (radiopastmonth.Checked == true) { ary.Add(2); } else if (radiopastyear.Checked == true) { ary.Add(3); } else if (radiospecifydate.Checked == true) { if (cmbDateType.SelectedIndex == 0) { ary.Add(4); } else if (cmbDateType.SelectedIndex == 1) { ary.Add(5); } else if (cmbDateType.SelectedIndex == 2) { ary.Add(7); } } else { ary.Add(0); }
                    ary.Add(d_from); ary.Add(d_to);
                    // The comments flag is stored as 1 or 0, and DoWork reads it both as rdoSearch
                    // and as a bool.
                    if (chkSearchInComments.Checked == true) { ary.Add(1); } else { ary.Add(0); }
                    ary.Add(chkSearchFileName.Checked);
                    ary.Add(chkOutlook.Checked);
                    ary.Add(radioOR.Checked);
                    ary.Add(rdoFolders.Checked);
                    ary.Add(radioKeyOr.Checked);
                    ary.Add(MailFoldersValue);
                    ary.Add(chkBookmarkSearch.Checked);
                    toolStriplblTitle.Text = arrPath.ToString().Trim();
                    lblRunningFolder.Visible = true;
                    FolderStatus("Searching...");
                    // Entries from the previous run are released and a fresh list is set up before
                    // the worker starts.
                    DisposeArrayList();
                    SetArrayList(); lblTotalDuplicationfiles.Text = "..."; lblTotalDuplicationfiles.Visible = false; lblTotalDuplicateFiles_caption.Visible = false;
                    buttonDesableOnSelection();
                    buttonDesableOnClick();
                    btnClear.Enabled = false;
                    ResetDisplayLimit();
                    // RunWorkerAsync starts DoWork on a pool thread with ary as e.Argument. It
                    // throws if the worker is still busy, which the disabled search button is
                    // there to prevent.
                    backgroundWorker1.RunWorkerAsync(ary);
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
        }
        /// <summary>
        /// Passes arrlist to export_progress, shown as a modal dialog; an empty arrlist aborts with
        /// a prompt to run the listing first.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e) {
            export_progress frm = new export_progress();
            try {
                if (arrlist.Count == 0) {
                    MessageBox.Show("First click on get list");
                    return;
                }
                frm.arrSource = arrlist;
                frm.export_typeName = "File";
                frm.ShowDialog();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                frm = null;
            }
        }
        /// <summary>
        /// CancelAsync only sets CancellationPending on backgroundWorker1; the search stops only
        /// where the worker's code checks that flag.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            backgroundWorker1.CancelAsync();
        }
        /// <summary>
        /// Runs on the UI thread after DoWork ends, whether it finished, failed or was cancelled.
        /// It refreshes the list, restores the button states, and re-enables the content and
        /// file-name boxes that a comments-only search may have disabled. If dtPath gained rows
        /// during the run, Path_monitor in mode 1 shows them modally.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(this, "Background processing completed with errors: " + e.Error.Message, "ERROR!");
            }
            else if (e.Cancelled)
            {
                MessageBox.Show(this, "Background processing cancelled.", "Cancelled");
            }
            DisplayInListView_ClearSelection_Invoke();
            buttonEnableOnFinish();
            btnCancel.Enabled = false;
            btnExport.Enabled = true;
            rdoFolders.Enabled = true;
            rdoFiles.Enabled = true;
            chkSearchFileName.Enabled = true;
            chkSearchInContent.Enabled = true;
            if (listView_files.Items.Count > 0) { buttonEnableOnGetList(); } else { buttonDesableOnGetList(); }
            btnClear.Enabled = true;
            arychkduplicate = null;
            if (dtPath.Rows.Count > 0)
            {
                Path_monitor frmsrt = new Path_monitor(1);
                frmsrt.dtpath = dtPath;
                frmsrt.ShowDialog();
            }
        }
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Shows the raw ProgressPercentage number in lblFileName.
            lblFileName.Text = e.ProgressPercentage.ToString();
        }
        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {
        }
        /// <summary>
        /// Opens at most DisplayLimit (10) selected entries. A warning is shown once when more are
        /// selected, and the loop returns on reaching the eleventh. Entries with an Outlook entry
        /// id open as mail items through MAPI with their store id; all others are opened by path.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var DisplayLimit = 10;
            try {
                if (listView_files.SelectedIndices.Count > DisplayLimit) { MessageBox.Show("Not allow to open more " + DisplayLimit + " files/folders/emails at a time, it will open first "+ DisplayLimit + " files/folders/email"); }
                using (MelriNix.Classes.cls_Manage_files objManageFile = new MelriNix.Classes.cls_Manage_files()) {
                    for (int i = 0; i < listView_files.SelectedIndices.Count; i++) {
                        // Returning here leaves the using block, so objManageFile is still
                        // disposed.
                        if (i == DisplayLimit) { return; }
                        string id = "";
                        string store_id = "";
                        id = GetSelected_EntryID(i);
                        store_id = GetSelected_StoreID(i);
                        if (id != "") {
                            Outlook._Application artitem1 = new Outlook.ApplicationClass();
                            try{Outlook.MailItem realmailItem1 = (Outlook.MailItem)artitem1.GetNamespace("MAPI").GetItemFromID(id, store_id);realmailItem1.Display(realmailItem1);} catch (Exception ex) { MessageBox.Show(ex.Message); } finally { artitem1 = null;}
                        }
                        else {
                            // The selected index is used directly as an index into arrlist, so
                            // arrlist must keep the same order as the list view rows; sub-item 1
                            // is read as the path.
                            string path = ((ListViewItem)arrlist[listView_files.SelectedIndices[i]]).SubItems[1].Text.ToString();
                            objManageFile.OpenFileFolder(path);
                        };
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Opens lable_add for the selected files and emails; an empty selection is passed as null.
        /// The dialog is given the label trees and related controls. After it closes, the selection
        /// buttons, file details and preview pane are refreshed.
        /// </summary>
        private void btnAttachLable_Click(object sender, EventArgs e) {
            lable_add frm = new lable_add();
            try {
                frm.arrAttachmentFiles = GetSelected_Files_path_withEmail();
                if (frm.arrAttachmentFiles.Count == 0) { frm.arrAttachmentFiles = null; }
                frm.tv_Labels = tv_labels;
                frm.tv_treeViewSeachLabels = treeViewSeachLabels;
                frm.btnViewOption = btnViewOption;
                frm.lnkSearchBylabels = lnkSearchBylabels;
                frm.intFormType = 1;
                frm.ShowDialog();
                try {
                    if (listView_files.SelectedIndices.Count > 0) {
                        buttonEnableOnSelection();
                        displayFileDetails();
                    }
                    else {
                        buttonDesableOnSelection();
                    }
                    PreviewPaneLoad();
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); } finally { frm = null; }
        }
        /// <summary>
        /// Returns the string value of column column_index for each selected row, in the order of
        /// dgv.SelectedRows.
        /// </summary>
        System.Collections.ArrayList Get_Selected_Item_From_Datagrid(System.Windows.Forms.DataGridView dgv,int column_index) {
            System.Collections.ArrayList ret = new System.Collections.ArrayList();
            foreach (System.Windows.Forms.DataGridViewRow r in dgv.SelectedRows) { ret.Add(r.Cells[column_index].Value.ToString()); }
            return ret;
        }
        void remove_SelectedItem_Datagrid(System.Windows.Forms.DataGridView dgv) { foreach (System.Windows.Forms.DataGridViewRow r in dgv.SelectedRows) { dgv.Rows.Remove(r); } }
        /// <summary>
        /// Selects the node under the mouse, for whichever button was clicked, and moves
        /// groupBox_NodeCount to the click point.
        /// </summary>
        private void tv_labels_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
            try {
                TreeNode tn = tv_labels.GetNodeAt(e.Location);
                tv_labels.SelectedNode = tn;
                groupBox_NodeCount.Left = e.X;
                groupBox_NodeCount.Top = e.Y;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Lists the documents attached to one label, whose id arrives as e.Argument. Each row from
        /// Label_Documents_Display is typed by Doc_Type_ID: "1" is a file, "2" a folder, and
        /// anything else an Outlook mail. Existing items are added to arrlist, while missing files
        /// and folders go to AddRow_in_tblPath for the completion handler. A failure on one row is
        /// swallowed, so the remaining rows still load.
        /// </summary>
        private void backgroundWorker_labels_DoWork(object sender, DoWorkEventArgs e) {
            string label_id = (string)e.Argument;
            DataSet ds_documents = null;
            try
            {
                using (MelriNix.Classes.cls_Label o = new MelriNix.Classes.cls_Label()){ds_documents = o.Label_Documents_Display(label_id);}
                foreach (DataRow dr in ds_documents.Tables[0].Rows) {
                    // Cancellation is checked once per row; returning here still runs the finally
                    // that disposes ds_documents.
                    if (this.backgroundWorker_labels.CancellationPending) { return; };
                    string Doc_Type_ID = "";
                    try
                    {
                        Doc_Type_ID = dr["Doc_Type_ID"].ToString().Trim();
                        if (Doc_Type_ID == "1")
                        {
                            System.IO.FileInfo fileInfo1 = new System.IO.FileInfo(dr["path"].ToString().Trim());
                            if (fileInfo1.Exists == false) { AddRow_in_tblPath(dr["path"].ToString(), "File"); }
                            else
                            {
                                try
                                {
                                    arrlist.Add(Get_ListViewItem(fileInfo1.Name.ToString(), fileInfo1.FullName.ToString(), fileInfo1.CreationTime.ToString(), fileInfo1.LastWriteTime.ToString(), fileInfo1.Extension.ToString(), fileInfo1.Length, "", "", "G", "", "", ""));
                                }
                                catch { }
                            }
                        }
                        else if (Doc_Type_ID == "2")
                        {
                            System.IO.DirectoryInfo dirInfo2 = new System.IO.DirectoryInfo(dr["path"].ToString().Trim());
                            try
                            {
                                if (dirInfo2.Exists == false) { AddRow_in_tblPath(dr["path"].ToString(), "Folder"); }
                                else
                                {
                                    // A folder entry gets DirSize as its size and the counts of
                                    // its immediate subfolders and files; any exception here,
                                    // including access errors, drops that folder silently.
                                    arrlist.Add(Get_ListViewItem(dirInfo2.Name.ToString(), dirInfo2.FullName.ToString(), dirInfo2.CreationTime.ToString(), dirInfo2.LastWriteTime.ToString(), "Folder", DirSize(dirInfo2), dirInfo2.GetDirectories("*").Length.ToString(), dirInfo2.GetFiles("*").Length.ToString(), "G", "", "", ""));
                                }
                            }
                            catch { }
                        }
                        else
                        {
                            // Create a new Outlook application.
                            Outlook._Application artitem = new Outlook.ApplicationClass();
                            Outlook.NameSpace NS;
                            NS = artitem.GetNamespace("MAPI");
                            try
                            {
                                // The mail's folder is looked up by its stored entry and store
                                // ids. If that fails, the default Inbox is used instead and
                                // folderName stays empty.
                                Outlook.MAPIFolder confOlFolder = null;
                                string folderName = "";
                                try
                                {
                                    confOlFolder = NS.GetFolderFromID(dr["OutlookFolderEntryID"].ToString().Trim(), dr["OutlookFolderStoreID"].ToString().Trim());
                                    folderName = confOlFolder.Name;
                                }
                                catch
                                {
                                    confOlFolder = NS.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
                                }

                                // The mail is fetched by the entry id stored in the path column,
                                // within the store of the folder resolved above.
                                Outlook.MailItem realmailItem1 = (Outlook.MailItem)artitem.GetNamespace("MAPI").GetItemFromID(dr["path"].ToString().Trim(), confOlFolder.StoreID);
                                // For mail, the columns are reused: sender as name, subject as
                                // path, received and modified times, and folder name as type. The
                                // item's EntryID and the stored folder ids fill the last three
                                // fields.
                                arrlist.Add(Get_ListViewItem(realmailItem1.SenderName != null ? realmailItem1.SenderName : "", realmailItem1.Subject != null ? realmailItem1.Subject.ToString().Trim() : "",  realmailItem1.ReceivedTime.ToString(), realmailItem1.LastModificationTime.ToString(), folderName, realmailItem1.Size, "", "", "G", realmailItem1.EntryID, dr["OutlookFolderEntryID"]!=null? dr["OutlookFolderEntryID"].ToString().Trim():"", dr["OutlookFolderStoreID"] != null? dr["OutlookFolderStoreID"].ToString().Trim():""));
                            }
                            catch { }
                            finally { artitem = null; NS = null; }
                        }
                    }
                    catch { }
                }
                return;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); } finally 
            { ds_documents.Dispose(); 
            }
        }
        /// <summary>
        /// Completion of the label listing on the UI thread. It refreshes the list, hides the
        /// status group, re-enables buttons and, when dtPath has rows, shows them in Path_monitor
        /// mode 2.
        /// </summary>
        private void backgroundWorker_labels_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            try {
                if (e.Error != null) { System.Windows.Forms.MessageBox.Show(this, "Background processing completed with errors: " + e.Error.Message, "ERROR!"); } 
                else if (e.Cancelled) { System.Windows.Forms.MessageBox.Show(this, "Background processing cancelled.", "Cancelled"); }
                DisplayInListView_ClearSelection_Invoke();
                grpB_Status.Visible = false;
                buttonEnableOnFinish();
                if (dtPath.Rows.Count > 0)
                {
                    Path_monitor frmsrt = new Path_monitor(2);
                    frmsrt.dtpath = dtPath;
                    frmsrt.ShowDialog();
                }
                if (listView_files.Items.Count > 0) { buttonEnableOnGetList(); }
                else buttonDesableOnGetList();
                btnClear.Enabled = true;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); } 
        }
        private void dgSource_DoubleClick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Bookmarks the selected files and emails, then refreshes the bookmark count caption. An
        /// exception whose message equals Functions.Msg_NetworkNotAllowd is suppressed, and any
        /// other is shown.
        /// </summary>
        private void btnBookmark_Click(object sender, EventArgs e) {
            try {
                using (MelriNix.Classes.cls_Label o = new MelriNix.Classes.cls_Label()) { o.Attach_Bookmarks(GetSelected_Files_path_withEmail()); }
                Bookmark_Caption_Count();
            } catch (Exception ex) { if (ex.Message!= MelriNix.Classes.Functions.Msg_NetworkNotAllowd) { MessageBox.Show(ex.Message); } }
        }
    }
}
