/*
 * Walks the stored records in table 0 of the form's ds_Comment_Label dataset and decides, one
 * record at a time, whether a file, folder or Outlook mail meets the criteria passed in. Each
 * record passes through the same gates in order: an all-labels test against the assignments in
 * table 1, a check that the item still exists or can be looked up, date and size predicates, and a
 * keyword test over comments, names and content. A record that clears every gate becomes a row in
 * arrlist, built by Get_ListViewItem. The form fields ds_Comment_Label, totlabels, arychkduplicate
 * and arrlist are shared with the rest of the class. The dataset must therefore hold both tables
 * before the call, and any key already in arychkduplicate blocks that item from being added again.
 * The loop polls backgroundWorker1 for cancellation, and any failure inside a single record is
 * swallowed, so one bad record does not stop the search.
 */
using System;
using System.IO;
using System.Data;

using Taldalin.Properties;
using Microsoft.Win32;
using System.Windows.Forms;
using LogicNP.ShellObjects;


using MelriNix.Classes;



using System.Linq;

using System.Management;

namespace Taldalin
{
public partial class readfiles_2 : System.Windows.Forms.Form
{

    /// <summary>
    /// Searches the comment label_details.
    /// </summary>
    /// <param name="strkeyword">The strkeyword.</param>
    /// <param name="intFileSizeType">Type of the int file size.</param>
    /// <param name="intFileSize">Size of the int file.</param>
    /// <param name="intFileDtType">Type of the int file dt.</param>
    /// <param name="DTFileDtFrom">From DT file dt.</param>
    /// <param name="DTFileDtTo">To DT file dt.</param>
    /// <param name="strFileExtentions">The STR file extentions.</param>
    /// <param name="IsSearchInContent">if set to <c>true</c> [is search in content].</param>
    /// <param name="strKeyword">The STR keyword.</param>
    /// <param name="boolSearchinFileName">if set to <c>true</c> [bool search in file name].</param>
    /// <param name="boolSearchinOutlook">if set to <c>true</c> [bool search in outlook].</param>
    /// <param name="strFormatedKeyword">The STR formated keyword.</param>
    /// <param name="labelsearch_or_and">if set to <c>true</c> [labelsearch_or_and].</param>
    /// <param name="filecomments">The filecomments.</param>
    /// <param name="IsSearchInOutlook">if set to <c>true</c> [is search in outlook].</param>
    /// <param name="KeywordOR">if set to <c>true</c> [keyword or].</param>
    /// <param name="mailFolder">The mail folder.</param>
    /// <param name="bollsearchbookmark">if set to <c>true</c> [bollsearchbookmark].</param>
    private void SearchInComment_LabelDetails(string strkeyword, int intFileSizeType, decimal intFileSize, int intFileDtType, DateTime DTFileDtFrom, DateTime DTFileDtTo, string strFileExtentions, bool IsSearchInContent, string strKeyword, bool boolSearchinFileName, bool boolSearchinOutlook, string strFormatedKeyword, bool labelsearch_or_and, int filecomments, bool IsSearchInOutlook, bool KeywordOR, string mailFolder, bool bollsearchbookmark)
    {
        // Per-record search: each row of table 0 of ds_Comment_Label is a stored file (Doc_Type_ID
        // "1"), folder ("2") or Outlook mail ("3"). A row that passes every active criterion is
        // added to arrlist as a list row, and its key goes into arychkduplicate so it is added
        // only once. A file or folder path that no longer exists is handed to AddRow_in_tblPath
        // instead.
        DataView dv_Comment_Label = new DataView();
        // Holds the FileInfo of the current file record. The variable is reused across loop passes
        // and is only meaningful inside the doc type "1" branch, where it is assigned afresh
        // before each use.
        FileInfo file = null;
        // Holds the DirectoryInfo of the current folder record and is assigned afresh for each doc
        // type "2" row. Like file, it is cleared in the finally block at the end.
        DirectoryInfo dir = null;
        // Receives the dataset returned by each CommentExistCheck call. It starts as null so that
        // the finally block can tell whether any comment lookup ran before it disposes the
        // dataset.
        DataSet ds_content = null;
        // The outer try exists mainly for its finally block. Cleanup runs whether the loop ends
        // normally, returns on cancellation, or an exception escapes the per-row handler.
        try
        {


            // Keeps the trimmed Doc_Type_ID of the current row. Because the comparison is by
            // string after trimming, a stored value such as " 2 " still selects the folder branch.
            string strDocType = "";
            // iTotCriteria counts the criteria applied and iCountCriteria counts those met. Equal
            // values mean a pass. For example, a date test that passes followed by a size test
            // that fails leaves 2 against 1, which rejects the record.
            int iTotCriteria = 0;
            int iCountCriteria = 0;
            // A value of 0 means no label test was applied. The label blocks turn it into 1 for a
            // full match or -1 for a failure, and only 0 or 1 lets the record go on.
            int icountlabelmatch = 0;
            // Flags whether the current item's key is already recorded. It is set again before
            // each duplicate test, so a value left from an earlier row has no effect.
            bool chk = false;
            // The same comma separator splits both the keyword string and the list of selected
            // mail folder IDs in the mail branch.
            char[] charSeparator = new char[] { ',' };
            // Keywords are comma separated and empty entries are dropped, so "a,,b" gives two
            // tokens. With no tokens every keyword loop below is skipped: AND mode then passes
            // because 0 == 0, and OR mode also ends on 0/0.
            string[] tokens = strKeyword.Split(charSeparator, StringSplitOptions.RemoveEmptyEntries);
            // Throughout the loop, iTotCriteria == iCountCriteria means the row still passes. Each
            // keyword block collapses its result to 0/0 for a pass or 1/0 for a fail, so a later
            // block can test "!=" to see whether the earlier one failed.
            foreach (DataRow dr in ds_Comment_Label.Tables[0].Rows)
            {
                // The per-row state is reset here so that a result from the previous record cannot
                // carry over into this one.
                strDocType = "";
                // The counters are reset before the cancellation check, so even a row that is
                // abandoned starts from a clean 0/0.
                iTotCriteria = 0;
                iCountCriteria = 0;
                icountlabelmatch = 0;

                //check cancel request.
                if (backgroundWorker1.CancellationPending == true)
                {
                    // Returning here ends the whole search, not just this row. Rows already added
                    // to arrlist stay there, and the finally block still disposes the view and
                    // clears the locals.
                    return;
                }


                // Get Values from Dataset is set into string variables
                try
                {
                    // A DBNull Doc_Type_ID becomes an empty string, which matches none of the
                    // three branches. Such a row is skipped without being reported through
                    // AddRow_in_tblPath.
                    strDocType = dr["Doc_Type_ID"].ToString().Trim();


                    // In a doc type "1" record, the path column holds the file's full path on
                    // disk, and that same string is used as the label filter key below.
                    if (strDocType == "1")
                    {

                        // A file is only examined when at least one file-relevant criterion is
                        // active. A label-only search also covers files, but only when it is not
                        // limited to Outlook.
                        if (boolSearchinFileName || IsSearchInContent || filecomments > 0 || bollsearchbookmark || (!IsSearchInOutlook && totlabels > 0))
                        {

                            // labelsearch_or_and false means every selected label must be on the
                            // item. Table 1 of ds_Comment_Label holds the label assignments, and
                            // the row count for this path must equal totlabels.
                            if (!labelsearch_or_and && totlabels > 0)
                            {

                                // The null test guards only the label lookup; it does not change
                                // the flow for a dataset that is present.
                                if (ds_Comment_Label != null)
                                {
                                    // Tables[1] must exist in the dataset. If it does not, the
                                    // indexer throws, the per-row catch swallows the error, and
                                    // this record is skipped without any result.
                                    if (ds_Comment_Label.Tables[1].Rows.Count > 0)
                                    {
                                        // A fresh view over table 1 is built for each label test,
                                        // so a RowFilter set for an earlier record never narrows
                                        // the view used for this one.
                                        dv_Comment_Label = new DataView();
                                        dv_Comment_Label.Table = ds_Comment_Label.Tables[1];
                                        if (dv_Comment_Label.Table != null)
                                        {
                                            // Table 1 can hold assignments for every kind of item.
                                            // The filter below narrows it to rows for this path
                                            // with a positive Label_Id and doc type 1.
                                            if (dv_Comment_Label.Table.Rows.Count > 0)
                                            {
                                                // Single quotes in the path are doubled so that the
                                                // DataView filter literal stays well formed. For
                                                // example, a path containing a'b.txt becomes
                                                // 'a''b.txt' inside the filter.
                                                dv_Comment_Label.RowFilter = " Doc_Type_ID=1 and Label_Id >0 and  path='" + dr["path"].ToString().Replace("'", "''") + "'";

                                                // icountlabelmatch ends as 1 when all labels match,
                                                // -1 when the label test fails, and 0 when no label
                                                // test was applied. Only 0 and 1 let the record go
                                                // further.
                                                icountlabelmatch = dv_Comment_Label.Count;
                                                // The enclosing test already requires totlabels > 0,
                                                // so this branch is always taken, and the raw view
                                                // count is always turned into either 1 or -1.
                                                if (totlabels > 0)
                                                {
                                                    // Example: with totlabels = 3, a path carrying 3 of
                                                    // the labels gives 1, and a path carrying 2 of them
                                                    // gives -1.
                                                    if (icountlabelmatch == totlabels)
                                                    {
                                                        // Marks a full label match, so the record goes on to
                                                        // the disk check.
                                                        icountlabelmatch = 1;
                                                    }
                                                    else
                                                    {
                                                        icountlabelmatch = -1;
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                // An empty assignment table means no item carries
                                                // any label. An all-labels search then cannot be
                                                // met, and the record is rejected before the disk is
                                                // touched.
                                                icountlabelmatch = -1;
                                            }

                                        }
                                        else
                                        {
                                            // A view with no underlying table is also treated as a
                                            // failed label match.
                                            icountlabelmatch = -1;
                                        }


                                    }
                                    else
                                    {
                                        // The same rejection applies when table 1 of the dataset
                                        // has no rows at all.
                                        icountlabelmatch = -1;
                                    }

                                }
                                else
                                {
                                    // A null dataset also gives -1, so the file is never probed on
                                    // disk.
                                    icountlabelmatch = -1;
                                }

                            }

                            // The label test runs before the disk is touched, so records that fail
                            // on labels never trigger a FileInfo probe.
                            if ((icountlabelmatch == 1 || icountlabelmatch == 0))
                            {

                                // The raw path is used without trimming. An empty or malformed
                                // path makes the FileInfo constructor throw. The per-row catch
                                // then skips the record, and it is not reported through
                                // AddRow_in_tblPath.
                                file = new FileInfo(dr["path"].ToString());

                                // A stored path that no longer exists on disk is not matched. It
                                // is reported through AddRow_in_tblPath further down.
                                if (file.Exists)
                                {
                                    // From here on the date and size criteria count toward the
                                    // running tally. Size is only tested when the date test, if
                                    // there is one, has passed.
                                    iTotCriteria = 0;
                                    // The label stage never touches these counters, so this reset
                                    // and the one at the top of the row leave the same 0/0 start.
                                    iCountCriteria = 0;
                                    // File Size and Date 

                                        if (intFileDtType > 0)
                                        {
                                            // The date criterion is counted as applied before it
                                            // is evaluated. A date miss therefore leaves 1/0, and
                                            // the size block below is skipped because the pair is
                                            // unequal.
                                            iTotCriteria++;
                                            //This is for Date Criteria
                                            if (isFilesbyDate(intFileDtType, file, DTFileDtFrom, DTFileDtTo))
                                                iCountCriteria++;
                                            //endof Date Citeria
                                        }



                                        // When a date criterion is active, size adds to the tally,
                                        // giving 2 criteria in total. Without a date criterion the
                                        // tally is set to exactly 1. The count follows the same
                                        // rule, so a size match makes the pair equal and a miss
                                        // leaves them one apart.
                                        if (iTotCriteria == iCountCriteria && (intFileSizeType > 0))
                                        {

                                            // Worked cases: with the date test on and passed, the
                                            // pair is 1/1, and size then makes it 2/2 on a hit or
                                            // 2/1 on a miss. With the date test off, the pair is
                                            // 0/0, and size makes it 1/1 or 1/0.
                                            if (intFileDtType > 0 && intFileSizeType > 0)
                                            {
                                                iTotCriteria++;
                                            }
                                            else
                                            {
                                                // Setting the tally to 1 has the same effect as
                                                // incrementing, because without a date criterion
                                                // both counters are still 0 at this point.
                                                iTotCriteria = 1;
                                            }

                                            // The byte-size comparison itself happens inside
                                            // isFilesbySize, which is given the size type and
                                            // intFileSize.
                                            if (isFilesbySize(intFileSizeType, file, intFileSize))
                                            {
                                                // The count follows the same branch choice as the
                                                // tally so the two stay comparable. With the date
                                                // test on, a size hit moves the count from 1 to 2.
                                                if (intFileDtType > 0 && intFileSizeType > 0)
                                                {
                                                    iCountCriteria++;
                                                }
                                                else
                                                {
                                                    // Without a date criterion, a size hit makes the
                                                    // pair 1/1, a pass.
                                                    iCountCriteria = 1;
                                                }
                                            }
                                        }

                                    // CommmonData Filter

                                    if (iTotCriteria == iCountCriteria)
                                    {

                                        // When filecomments > 0, the stored comment is tried
                                        // first. The file name and the file content are then tried
                                        // only if the comment test failed, so any one of the three
                                        // sources can satisfy the keywords.
                                        if (filecomments > 0)
                                        {
                                            // This branch checks the comment text held on the
                                            // record itself. Matching is case-insensitive and
                                            // trims both sides; each token counts once.
                                            if (IsSearchInContent == true)
                                            {
                                                // If reading the Comments column throws partway
                                                // through, the empty catch keeps whatever tally had
                                                // been reached. A throw on the first token leaves
                                                // 1/0, a fail, so the name and content fallbacks
                                                // below still get their turn.
                                                try
                                                {
                                                    // This reset drops the date and size results, which
                                                    // had already passed to reach this point, so from
                                                    // here only keyword hits are counted.
                                                    iTotCriteria = 0;
                                                    iCountCriteria = 0;


                                                    // The bound i <= Length - 1 is the usual i < Length.
                                                    // With no tokens the loop body never runs, and AND
                                                    // mode then passes because the count 0 equals
                                                    // tokens.Length 0.
                                                    for (int i = 0; i <= tokens.Length - 1; i++)
                                                    {
                                                        iTotCriteria++;
                                                        // A DBNull comment becomes an empty string, which
                                                        // contains no non-blank token. A token made only of
                                                        // spaces trims to an empty string, which every
                                                        // comment contains. For example, "tax, " yields the
                                                        // tokens "tax" and " ", and the second always
                                                        // matches.
                                                        if (dr["Comments"].ToString().Trim().ToUpper().Contains(tokens[i].ToString().Trim().ToUpper()))
                                                        {
                                                            iCountCriteria++;
                                                            // In OR mode the first token that matches settles
                                                            // it, and 0/0 marks a pass. If the loop finishes
                                                            // without a match, the tally stays at
                                                            // tokens.Length/0, which is a fail unless there were
                                                            // no tokens.
                                                            if (KeywordOR)
                                                            {
                                                                iTotCriteria = 0;
                                                                iCountCriteria = 0;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    // In AND mode every token must be present. Example:
                                                    // with tokens "tax,2019" and a comment holding only
                                                    // "tax", the count is 1 against a length of 2,
                                                    // giving 1/0, a fail.
                                                    if (!KeywordOR)
                                                    {
                                                        // Comparing with tokens.Length gives the same result
                                                        // as comparing with iTotCriteria here, because in
                                                        // AND mode the loop never breaks and so runs once
                                                        // per token.
                                                        if (tokens.Length == iCountCriteria)
                                                        {
                                                            iTotCriteria = 0;
                                                            iCountCriteria = 0;
                                                        }
                                                        else
                                                        {
                                                            // 1/0 is the common fail marker. It keeps the pair
                                                            // unequal, so both the fallback stages and the final
                                                            // gate see the failure, and any later stage
                                                            // overwrites it from scratch.
                                                            iTotCriteria = 1;
                                                            iCountCriteria = 0;
                                                        }
                                                    }


                                                }
                                                catch
                                                {

                                                }

                                            }
                                            else
                                            {
                                                
                                                // Otherwise the comment lookup goes through
                                                // cls_Label.CommentExistCheck, run once per token
                                                // for this file's full path. A "commentcount" above
                                                // 0 in any returned row counts as a hit for that
                                                // token.
                                                ds_content = new DataSet();
                                                // Resetting here discards the date and size tally,
                                                // so the lookup loop below starts from 0/0.
                                                iTotCriteria = 0;
                                                iCountCriteria = 0;
                                                // Each pass counts one token as applied before its
                                                // lookup. A token whose lookup returns no positive
                                                // row therefore leaves the tally one ahead of the
                                                // count.
                                                for (int i = 0; i <= tokens.Length - 1; i++)
                                                {
                                                    iTotCriteria++;

                                                    // A new cls_Label is created and disposed for each
                                                    // token, so each lookup stands alone.
                                                    using (cls_Label lbl = new cls_Label())
                                                    {
                                                        // The file's full path is the key into the comment
                                                        // store, and the token is trimmed before the lookup.
                                                        // The result replaces ds_content, so only the latest
                                                        // lookup is held at any time.
                                                        ds_content = lbl.CommentExistCheck(file.FullName.ToString(), tokens[i].ToString().Trim());

                                                    }


                                                        // Every row of the first result table is scanned. A
                                                        // DBNull commentcount makes Convert.ToInt32 throw
                                                        // InvalidCastException, which ends this record in
                                                        // the per-row catch.
                                                        foreach (DataRow dr1 in ds_content.Tables[0].Rows)
                                                        {
                                                            if (Convert.ToInt32(dr1["commentcount"]) > 0)
                                                            {
                                                                iCountCriteria++;
                                                                // The break only leaves the scan of result rows for
                                                                // this token.
                                                                if (KeywordOR)
                                                                    break;
                                                            }
                                                        }
                                                    
                                                    // In OR mode this block leaves the token loop at
                                                    // the first token with a stored comment and marks
                                                    // a pass with 0/0.
                                                    if (iCountCriteria > 0 && KeywordOR)
                                                    {
                                                        iTotCriteria = 0;
                                                        iCountCriteria = 0;
                                                        // This break leaves the token loop. The inner break
                                                        // above only ended the scan of result rows.
                                                        break;
                                                    }
                                                }
                                                // Worked example for AND mode: with tokens "a,b", a
                                                // hit for a and none for b gives a count of 1
                                                // against a length of 2. The pair becomes 1/0, and
                                                // the fallbacks below may still accept the file.
                                                if (!KeywordOR)
                                                {
                                                    if (tokens.Length == iCountCriteria)
                                                    {
                                                        iTotCriteria = 0;
                                                        iCountCriteria = 0;
                                                    }
                                                    else
                                                    {
                                                        iTotCriteria = 1;
                                                        iCountCriteria = 0;
                                                    }

                                                }
                                            }
                                           

                                            // This is the fallback after the comment stage, used
                                            // when both name and content searching are on. The
                                            // name is tried first; content is read only if the
                                            // name also fails.
                                            if (boolSearchinFileName && IsSearchInContent)
                                            {
                                                // The name test runs only if the comment test left
                                                // the tally unequal, meaning it failed. A record
                                                // that already passed keeps its 0/0 result.
                                                if (iTotCriteria != iCountCriteria)
                                                {


                                                    // The name fallback restarts the tally so that the
                                                    // failed comment result does not count against the
                                                    // name.
                                                    iTotCriteria = 0;
                                                    iCountCriteria = 0;
                                                    for (int i = 0; i <= tokens.Length - 1; i++)
                                                    {
                                                        // Each token is counted as applied before the name
                                                        // is tested. In AND mode the tally therefore ends at
                                                        // tokens.Length.
                                                        iTotCriteria++;
                                                        // The file name test uses FileInfo.Name, which
                                                        // includes the extension, so a token such as ".pdf"
                                                        // can match by name.
                                                        if (file.Name.ToUpper().Contains(tokens[i].ToUpper().Trim()))
                                                        {
                                                            iCountCriteria++;
                                                            if (KeywordOR)
                                                            {
                                                                // In OR mode the first token found in the name
                                                                // settles the result, and the remaining tokens are
                                                                // not checked.
                                                                iTotCriteria = 0;
                                                                iCountCriteria = 0;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    if (!KeywordOR)
                                                    {
                                                        // AND collapse for the name stage: all tokens in the
                                                        // name give 0/0, and any shortfall gives 1/0, which
                                                        // lets the content fallback run.
                                                        if (tokens.Length == iCountCriteria)
                                                        {
                                                            iTotCriteria = 0;
                                                            iCountCriteria = 0;
                                                        }
                                                        else
                                                        {
                                                            iTotCriteria = 1;
                                                            iCountCriteria = 0;
                                                        }
                                                    }
                                                }

                                                // The content fallback runs only when both the
                                                // comment and the name tests failed. It is the
                                                // costliest step because it reads the file through
                                                // SearchInFiles.
                                                if (IsSearchInContent && iTotCriteria != iCountCriteria)
                                                {
                                                    // The reset before the tally is set to tokens.Length
                                                    // discards the failed name result.
                                                    iTotCriteria = 0;
                                                    iCountCriteria = 0;

                                                    // SearchInFiles judges all tokens at once with the
                                                    // AND/OR flag, so a single true result is counted as
                                                    // every token matching. The upper-cased full path is
                                                    // passed.
                                                    iTotCriteria = tokens.Length;
                                                    // Example: with 3 tokens in AND mode, a true result
                                                    // makes it 3/3, which collapses to 0/0; a false
                                                    // result leaves 3/0, which collapses to 1/0.
                                                    if (SearchInFiles(file.FullName.ToUpper(), strKeyword, KeywordOR))
                                                    {
                                                        // In AND mode the count is raised to tokens.Length
                                                        // so that the collapse below treats every token as
                                                        // met. In OR mode the pair is zeroed at once.
                                                        iCountCriteria = tokens.Length;
                                                        if (KeywordOR)
                                                        {
                                                            iTotCriteria = 0;
                                                            iCountCriteria = 0;
                                                        }
                                                    }
                                                    if (!KeywordOR)
                                                    {
                                                        if (tokens.Length == iCountCriteria)
                                                        {
                                                            // A true result from SearchInFiles in AND mode lands
                                                            // here and passes the file.
                                                            iTotCriteria = 0;
                                                            iCountCriteria = 0;
                                                        }
                                                        else
                                                        {
                                                            iTotCriteria = 1;
                                                            iCountCriteria = 0;
                                                        }
                                                    }
                                                }



                                            }
                                            else if (boolSearchinFileName && !IsSearchInContent)
                                            {


                                                // Name-only fallback: with content search off, the
                                                // file name is the only second chance after a failed
                                                // comment test.
                                                if (iTotCriteria != iCountCriteria)
                                                {
                                                    iTotCriteria = 0;
                                                    iCountCriteria = 0;
                                                    for (int i = 0; i <= tokens.Length - 1; i++)
                                                    {
                                                        iTotCriteria++;
                                                        // Here the name is trimmed as well as upper-cased,
                                                        // and the token is trimmed before it is upper-cased.
                                                        // Contains then compares the two strings ordinally.
                                                        if (file.Name.Trim().ToUpper().Contains(tokens[i].Trim().ToUpper()))
                                                        {
                                                            iCountCriteria++;
                                                            if (KeywordOR)
                                                            {
                                                                iTotCriteria = 0;
                                                                iCountCriteria = 0;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    if (!KeywordOR)
                                                    {
                                                        if (tokens.Length == iCountCriteria)
                                                        {
                                                            // The name matched every token, so the file now
                                                            // passes even though the comment stage failed.
                                                            iTotCriteria = 0;
                                                            iCountCriteria = 0;
                                                        }
                                                        else
                                                        {
                                                            iTotCriteria = 1;
                                                            iCountCriteria = 0;
                                                        }
                                                    }
                                                }
                                            }
                                            else if (!boolSearchinFileName && IsSearchInContent)
                                            {
                                                // Content-only fallback: a failed comment test is
                                                // retried by reading the file, with no name check.
                                                if (iTotCriteria != iCountCriteria)
                                                {
                                                    iTotCriteria = 0;
                                                    iCountCriteria = 0;

                                                    // The tally is set to the token count. With no
                                                    // tokens it stays 0, so the pair ends at 0/0
                                                    // whatever SearchInFiles returns.
                                                    iTotCriteria = tokens.Length;
                                                    if (SearchInFiles(file.FullName.ToUpper(), strKeyword, KeywordOR))
                                                    {
                                                        // Only a true result moves the count. A false result
                                                        // in OR mode leaves tokens.Length/0, a fail.
                                                        iCountCriteria = tokens.Length;
                                                        if (KeywordOR)
                                                        {
                                                            iTotCriteria = 0;
                                                            iCountCriteria = 0;
                                                        }
                                                    }
                                                    if (!KeywordOR)
                                                    {
                                                        if (tokens.Length == iCountCriteria)
                                                        {
                                                            iTotCriteria = 0;
                                                            iCountCriteria = 0;
                                                        }
                                                        else
                                                        {
                                                            iTotCriteria = 1;
                                                            iCountCriteria = 0;
                                                        }
                                                    }
                                                }
                                            }



                                        }
                                        else if (filecomments <= 0)
                                        {
                                            // With no comment criterion, the keyword test depends
                                            // only on the name and content flags. When both flags
                                            // are off, none of the branches below runs and the
                                            // tally keeps the date and size result. A date-, size-
                                            // or label-only search is then decided by those tests
                                            // alone.
                                            if (boolSearchinFileName && IsSearchInContent)
                                            {

                                                // This inner check always holds here, because the
                                                // enclosing condition already requires
                                                // boolSearchinFileName.
                                                if (boolSearchinFileName)
                                                {
                                                    // The inner condition is always true here, so this
                                                    // name loop always runs before any content read.
                                                    iTotCriteria = 0;
                                                    iCountCriteria = 0;
                                                    for (int i = 0; i <= tokens.Length - 1; i++)
                                                    {
                                                        // The tally is reset before this loop so that the
                                                        // date and size results do not count as keyword
                                                        // hits.
                                                        iTotCriteria++;
                                                        // The token is upper-cased before it is trimmed, and
                                                        // the name is upper-cased without trimming. Contains
                                                        // then makes an ordinal comparison of the two
                                                        // upper-case strings.
                                                        if (file.Name.ToUpper().Contains(tokens[i].ToUpper().Trim()))
                                                        {
                                                            iCountCriteria++;
                                                            if (KeywordOR)
                                                            {
                                                                iTotCriteria = 0;
                                                                iCountCriteria = 0;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    if (!KeywordOR)
                                                    {
                                                        // Worked example: tokens "plan,v2" against the name
                                                        // PLAN_V2.DOCX give a count of 2, equal to the
                                                        // length, so the file passes and is never opened.
                                                        if (tokens.Length == iCountCriteria)
                                                        {
                                                            iTotCriteria = 0;
                                                            iCountCriteria = 0;
                                                        }
                                                        else
                                                        {
                                                            iTotCriteria = 1;
                                                            iCountCriteria = 0;
                                                        }
                                                    }
                                                }

                                                // Content is read only if the name did not match, so
                                                // a name match avoids opening the file.
                                                if (IsSearchInContent && iTotCriteria != iCountCriteria)
                                                {
                                                    // Resetting here discards the failed name result
                                                    // before the content test sets its own tally.
                                                    iTotCriteria = 0;
                                                    iCountCriteria = 0;

                                                    iTotCriteria = tokens.Length;
                                                    // SearchInFiles receives the raw keyword string with
                                                    // its commas, not the tokens, together with the OR
                                                    // flag. How the keywords are split and matched is
                                                    // therefore decided inside that method.
                                                    if (SearchInFiles(file.FullName.ToUpper(), strKeyword, KeywordOR))
                                                    {
                                                        iCountCriteria = tokens.Length;
                                                        if (KeywordOR)
                                                        {
                                                            iTotCriteria = 0;
                                                            iCountCriteria = 0;
                                                        }
                                                    }
                                                    if (!KeywordOR)
                                                    {
                                                        if (tokens.Length == iCountCriteria)
                                                        {
                                                            iTotCriteria = 0;
                                                            iCountCriteria = 0;
                                                        }
                                                        else
                                                        {
                                                            // If the content test also fails, the pair stays 1/0
                                                            // and the final gate rejects the file.
                                                            iTotCriteria = 1;
                                                            iCountCriteria = 0;
                                                        }
                                                    }
                                                }
                                            }
                                            else if (boolSearchinFileName && !IsSearchInContent)
                                            {

                                                // Name-only search: the result of this loop alone
                                                // decides whether the file passes.
                                                iTotCriteria = 0;
                                                iCountCriteria = 0;
                                                // Worked example in OR mode: with tokens "rep,inv"
                                                // and the name INVOICE.PDF, REP misses and INV hits,
                                                // so the pair is zeroed and the file passes.
                                                for (int i = 0; i <= tokens.Length - 1; i++)
                                                {
                                                    iTotCriteria++;
                                                    if (file.Name.ToUpper().Contains(tokens[i].ToUpper().Trim()))
                                                    {
                                                        iCountCriteria++;
                                                        if (KeywordOR)
                                                        {
                                                            iTotCriteria = 0;
                                                            iCountCriteria = 0;
                                                            break;
                                                        }
                                                    }
                                                }
                                                if (!KeywordOR)
                                                {
                                                    if (tokens.Length == iCountCriteria)
                                                    {
                                                        iTotCriteria = 0;
                                                        iCountCriteria = 0;
                                                    }
                                                    else
                                                    {
                                                        iTotCriteria = 1;
                                                        iCountCriteria = 0;
                                                    }
                                                }
                                            }
                                            else if (!boolSearchinFileName && IsSearchInContent)
                                            {
                                                // Content-only search: SearchInFiles alone decides
                                                // whether the file passes.
                                                iCountCriteria = 0;
                                                // Setting the tally outright to tokens.Length
                                                // overwrites the date and size tally, which had
                                                // already passed to reach this point.
                                                iTotCriteria = tokens.Length;
                                                if (SearchInFiles(file.FullName.ToUpper(), strKeyword, KeywordOR))
                                                {
                                                    iCountCriteria = tokens.Length;
                                                    if (KeywordOR)
                                                    {
                                                        iTotCriteria = 0;
                                                        iCountCriteria = 0;
                                                    }
                                                }
                                                if (!KeywordOR)
                                                {
                                                    if (tokens.Length == iCountCriteria)
                                                    {
                                                        // In AND mode, a true result from SearchInFiles
                                                        // makes the count equal to the length, and the pair
                                                        // collapses to a pass.
                                                        iTotCriteria = 0;
                                                        iCountCriteria = 0;
                                                    }
                                                    else
                                                    {
                                                        iTotCriteria = 1;
                                                        iCountCriteria = 0;
                                                    }
                                                }
                                            }




                                        }

                                    }

                                    // The final gate: equal counters mean every active criterion
                                    // passed. This includes the case where no criterion ran at
                                    // all, such as a label-only search where the tally stays at
                                    // 0/0.
                                    if (iTotCriteria == iCountCriteria)
                                    {
                                        // Clearing chk before the test ensures the duplicate
                                        // decision is made only for this file's key.
                                        chk = false;

                                        // The duplicate key for files is the full path. The Count
                                        // check only skips the Contains call when the list is
                                        // empty.
                                        if (arychkduplicate.Count <= 0)
                                        {
                                            chk = false;
                                        }
                                        else if (arychkduplicate.Contains(file.FullName.ToString()))
                                        {
                                            chk = true;
                                        }


                                        // Several records in table 0 can carry the same full path.
                                        // Only the first of them that passes adds a row.
                                        if (chk == false)
                                        {

                                            // The key is recorded as soon as the file qualifies.
                                            // Any later record with the same full path in this
                                            // loop, or in a later call that keeps arychkduplicate,
                                            // is then skipped.
                                            arychkduplicate.Add(file.FullName.ToString());

                                            // "G" and the empty strings fill the list-row columns
                                            // that only folders or mails use, such as subfolder
                                            // and file counts and the Outlook IDs.
                                            arrlist.Add(Get_ListViewItem(file.Name.ToString(), file.FullName.ToString(), file.CreationTime.ToString(), file.LastWriteTime.ToString(), file.Extension.ToString(), file.Length, "", "", "G", "", "", ""));



                                        }


                                    }


                                }
                                else
                                {
                                    // An existing record whose file is gone is reported as missing
                                    // rather than matched.
                                    AddRow_in_tblPath(dr["path"].ToString(), "File");

                                }

                            }
                        }
                    }



                    else if (strDocType == "2")
                    {
                        // Folders have no content search of their own. They are examined only for
                        // name, comment or label criteria.
                        if ((boolSearchinFileName || filecomments > 0 || (!IsSearchInOutlook && totlabels > 0)))
                        {

                            // Unlike the file branch, the folder path is trimmed before use, so
                            // surrounding spaces in the stored value do not make the folder look
                            // missing.
                            dir = new DirectoryInfo(dr["path"].ToString().Trim());
                            // DirectoryInfo.Exists is false for a path that names a file, so such
                            // a record is reported as a missing folder.
                            if (dir.Exists)
                            {
                                // Any failure while reading the folder, such as a permission error
                                // in DirSize or GetFiles, is swallowed and the folder is skipped.
                                try
                                {

                                    iTotCriteria = 0;
                                    iCountCriteria = 0;
                                    // The label marker is reset again inside this try, so the
                                    // folder's label test starts from 0, meaning no label
                                    // criterion has been applied yet.
                                    icountlabelmatch = 0;

                                    // The label test works as it does for files, but filters on
                                    // Doc_Type_ID=2. Here a count that differs from totlabels is
                                    // always -1, including a count of zero.
                                    if (!labelsearch_or_and && totlabels > 0)
                                    {

                                        // The null and empty checks follow the file branch, and
                                        // any of them failing rejects the folder with -1.
                                        if (ds_Comment_Label != null)
                                        {
                                            if (ds_Comment_Label.Tables[1].Rows.Count > 0)
                                            {
                                                dv_Comment_Label = new DataView();
                                                dv_Comment_Label.Table = ds_Comment_Label.Tables[1];
                                                if (dv_Comment_Label.Table != null)
                                                {
                                                    if (dv_Comment_Label.Table.Rows.Count > 0)
                                                    {
                                                        // The Doc_Type_ID=2 condition keeps an assignment
                                                        // made to a file with the same path from counting
                                                        // for the folder.
                                                        dv_Comment_Label.RowFilter = " Doc_Type_ID=2 and Label_Id >0 and path='" + dr["path"].ToString().Replace("'", "''") + "'";
                                                        icountlabelmatch = dv_Comment_Label.Count;
                                                        // There is no totlabels > 0 guard here, because the
                                                        // enclosing test already requires it. Example:
                                                        // totlabels = 2 with one assignment row for this
                                                        // folder gives -1.
                                                        if (icountlabelmatch == totlabels)
                                                        {
                                                            icountlabelmatch = 1;
                                                        }
                                                        else
                                                        { icountlabelmatch = -1; }

                                                    }
                                                    else
                                                    {
                                                        icountlabelmatch = -1;
                                                    }
                                                }
                                                else
                                                {
                                                    icountlabelmatch = -1;
                                                }

                                            }
                                            else
                                            {
                                                icountlabelmatch = -1;
                                            }
                                        }
                                        else
                                        {
                                            icountlabelmatch = -1;
                                        }
                                    }

                                    // A folder whose label test failed skips the date, size and
                                    // keyword tests and is never added.
                                    if (icountlabelmatch == 1 || icountlabelmatch == 0)
                                    {
                                        // For folders, the date test uses isDirsbyDate on the
                                        // DirectoryInfo.
                                        if (intFileDtType > 0)
                                        {
                                            // Counting the date criterion first means a date miss
                                            // leaves 1/0 and blocks the size test that follows.
                                            iTotCriteria++;



                                            // isDirsbyDate receives the DirectoryInfo itself, so
                                            // the choice of which folder timestamp to compare is
                                            // made inside that method.
                                            if (isDirsbyDate(intFileDtType, dir, DTFileDtFrom, DTFileDtTo))
                                                iCountCriteria++;
                                        }

                                        // The size rules match those for files, but the size
                                        // compared is DirSize(dir), the folder's total as computed
                                        // by that method, cast to decimal.
                                        if ((iTotCriteria == iCountCriteria) && (intFileSizeType > 0))
                                        {

                                            // The same one-or-two criteria rule as for files
                                            // applies here. With the date test on, size is the
                                            // second criterion; without it, size is the only one.
                                            if (intFileDtType > 0 && intFileSizeType > 0)
                                            {
                                                iTotCriteria++;
                                            }
                                            else
                                            {
                                                iTotCriteria = 1;
                                            }

                                            // isDirbySize is given a size value rather than the
                                            // folder object, so the folder is measured here by
                                            // DirSize and the result is cast to decimal. DirSize
                                            // is called again when the list row is built.
                                            if (isDirbySize(intFileSizeType, intFileSize, (decimal)DirSize(dir)))
                                            {
                                                if (intFileDtType > 0 && intFileSizeType > 0)
                                                {
                                                    iCountCriteria++;
                                                }
                                                else
                                                {
                                                    iCountCriteria = 1;
                                                }

                                            }
                                        }

                                        // Only a folder that passed the date and size tests
                                        // reaches the keyword stage.
                                        if (iTotCriteria == iCountCriteria)
                                        {
                                            // For folders, "content" means the comment text stored
                                            // on the record, because no files inside the folder
                                            // are read here.
                                            if (filecomments > 0)
                                            {
                                                // As for files, the content flag switches the
                                                // comment test between the record's own Comments
                                                // column and a per-token lookup in the comment
                                                // store.
                                                if (IsSearchInContent == true)
                                                {
                                                    try
                                                    {
                                                        iTotCriteria = 0;
                                                        iCountCriteria = 0;
                                                        for (int i = 0; i <= tokens.Length - 1; i++)
                                                        {
                                                            iTotCriteria++;

                                                            // The Comments column and the token are both trimmed
                                                            // and upper-cased. As for files, a blank token
                                                            // matches every comment.
                                                            if (dr["Comments"].ToString().Trim().ToUpper().Contains(tokens[i].ToUpper().Trim()))
                                                            {
                                                                iCountCriteria++;
                                                                if (KeywordOR)
                                                                {
                                                                    iTotCriteria = 0;
                                                                    iCountCriteria = 0;
                                                                    break;

                                                                }
                                                            }



                                                        }
                                                        if (!KeywordOR)
                                                        {
                                                            // Every token must appear in the folder's stored
                                                            // comment for the pair to become 0/0.
                                                            if (tokens.Length == iCountCriteria)
                                                            {
                                                                iTotCriteria = 0;
                                                                iCountCriteria = 0;
                                                            }
                                                            else
                                                            {
                                                                iTotCriteria = 1;
                                                                iCountCriteria = 0;
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {

                                                    }
                                                }
                                                else
                                                {


                                                    // The per-token comment lookup uses the folder's
                                                    // full path as the key for CommentExistCheck.
                                                    iTotCriteria = 0;
                                                    iCountCriteria = 0;
                                                    // One CommentExistCheck call is made per token until
                                                    // OR mode finds a hit, so the number of lookups
                                                    // grows with the number of tokens.
                                                    for (int i = 0; i <= tokens.Length - 1; i++)
                                                    {
                                                        iTotCriteria++;

                                                        // A throwaway dataset is assigned before each lookup
                                                        // and is replaced at once by the lookup result.
                                                        ds_content = new DataSet();
                                                        using (cls_Label lbl = new cls_Label())
                                                        {
                                                            // The key is the folder's full path as DirectoryInfo
                                                            // reports it, not the raw stored string, so spacing
                                                            // in the stored value does not matter here.
                                                            ds_content = lbl.CommentExistCheck(dir.FullName.ToString(), tokens[i].Trim());

                                                        }

                                                            // Each row with a positive commentcount raises the
                                                            // count, and in OR mode the first such row ends the
                                                            // row scan.
                                                            foreach (DataRow dr1 in ds_content.Tables[0].Rows)
                                                            {
                                                                if (Convert.ToInt32(dr1["commentcount"]) > 0)
                                                                {
                                                                    iCountCriteria++;
                                                                    if (KeywordOR)
                                                                        break;
                                                                        
                                                                }
                                                            }
                                                      



                                                        // In OR mode the loop stops at the first token with
                                                        // a stored comment and marks a pass.
                                                        if (iCountCriteria > 0 && KeywordOR)
                                                        {
                                                            iTotCriteria = 0;
                                                            iCountCriteria = 0;
                                                            break;
                                                        }


                                                    }
                                                    // AND collapse: a count equal to tokens.Length gives
                                                    // 0/0, and anything else gives 1/0, which lets the
                                                    // name fallback below run.
                                                    if (!KeywordOR)
                                                    {
                                                        if (tokens.Length == iCountCriteria)
                                                        {
                                                            iTotCriteria = 0;
                                                            iCountCriteria = 0;
                                                        }
                                                        else
                                                        {
                                                            iTotCriteria = 1;
                                                            iCountCriteria = 0;
                                                        }
                                                    }
                                                }


                                                // Name fallback: if the comment stage failed, the
                                                // folder's own name, without its parent path, is
                                                // tested against the tokens.
                                                if (boolSearchinFileName && iTotCriteria != iCountCriteria)
                                                {

                                                    // The fallback restarts the tally so that the failed
                                                    // comment stage does not weigh against the name.
                                                    iTotCriteria = 0;
                                                    iCountCriteria = 0;
                                                    for (int i = 0; i <= tokens.Length - 1; i++)
                                                    {
                                                        iTotCriteria++;
                                                        // dir.Name is the last segment of the path. For a
                                                        // drive root it is the root itself, so the tokens
                                                        // are tested against a string such as "C:\".
                                                        if (dir.Name.Trim().ToUpper().Contains(tokens[i].Trim().ToUpper()))
                                                        {
                                                            iCountCriteria++;
                                                            if (KeywordOR)
                                                            {
                                                                iTotCriteria = 0;
                                                                iCountCriteria = 0;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    if (!KeywordOR)
                                                    {
                                                        if (tokens.Length == iCountCriteria)
                                                        {
                                                            iTotCriteria = 0;
                                                            iCountCriteria = 0;
                                                        }
                                                        else
                                                        {
                                                            iTotCriteria = 1;
                                                            iCountCriteria = 0;
                                                        }
                                                    }
                                                }


                                            }
                                            else if (filecomments <= 0)
                                            {
                                                // Without a comment criterion, folders are matched
                                                // on name only, whatever the content flag says.
                                                iTotCriteria = 0;
                                                iCountCriteria = 0;
                                                // Example in AND mode: a folder named "Reports Q3"
                                                // with tokens "rep,q3" matches both tokens, giving
                                                // 0/0 and a pass.
                                                for (int i = 0; i <= tokens.Length - 1; i++)
                                                {
                                                    iTotCriteria++;
                                                    if (dir.Name.Trim().ToUpper().Contains(tokens[i].Trim().ToUpper()))
                                                    {
                                                        iCountCriteria++;
                                                        if (KeywordOR)
                                                        {
                                                            iTotCriteria = 0;
                                                            iCountCriteria = 0;
                                                            break;
                                                        }
                                                    }
                                                }
                                                // AND collapse for the folder name: all tokens
                                                // present gives 0/0, and any shortfall gives 1/0.
                                                if (!KeywordOR)
                                                {
                                                    if (tokens.Length == iCountCriteria)
                                                    {
                                                        iTotCriteria = 0;
                                                        iCountCriteria = 0;
                                                    }
                                                    else
                                                    {
                                                        iTotCriteria = 1;
                                                        iCountCriteria = 0;
                                                    }
                                                }
                                                // When content-only search is requested, a folder
                                                // cannot satisfy it. Raising the tally makes it
                                                // unequal, so the folder is excluded even when its
                                                // name matched.
                                                if (iTotCriteria == iCountCriteria)
                                                {
                                                    if (IsSearchInContent && !boolSearchinFileName)
                                                    {
                                                        // Raising only the tally turns 0/0 into 1/0, a fail.
                                                        // When name search is also on, this step is skipped
                                                        // and the name result stands.
                                                        iTotCriteria++;
                                                    }

                                                }

                                            }

                                        }

                                        // The final gate for folders works like the one for files.
                                        if (iTotCriteria == iCountCriteria)
                                        {

                                            chk = false;


                                            // The duplicate key for folders is dir.FullName, the
                                            // folder's full path.
                                            if (arychkduplicate.Count <= 0)
                                            {
                                                // An empty list cannot hold the key, so the Contains
                                                // call is skipped.
                                                chk = false;
                                            }
                                            else if (arychkduplicate.Contains(dir.FullName.ToString()))
                                            {
                                                chk = true;
                                            }




                                            // Only a folder path not yet recorded reaches this
                                            // block, so each folder is listed at most once.
                                            if (chk == false)
                                            {
                                                arychkduplicate.Add(dir.FullName.ToString());
                                                // Counting subfolders and files reads the directory
                                                // again here. An error there is caught by the
                                                // surrounding catch, and the row is not added.
                                                arrlist.Add(Get_ListViewItem(dir.Name.ToString(), dir.FullName.ToString(), dir.CreationTime.ToString(), dir.LastWriteTime.ToString(), "Folder", DirSize(dir), dir.GetDirectories("*").Length.ToString(), dir.GetFiles("*").Length.ToString(), "G", "", "", ""));
                                            }
                                        }

                                    }




                                }
                                catch
                                {

                                }
                            }
                            else
                            {
                                // An existing record whose folder is gone is reported as missing.
                                AddRow_in_tblPath(dr["path"].ToString(), "Folder");

                            }



                        }
                    }
                    else if (strDocType == "3")
                    {
                        // Mail records are always examined, whatever the criteria flags, and each
                        // one starts its own Outlook application object.
                        icountlabelmatch = 0;
                        // mapi is the MAPI namespace of the Outlook application created below, and
                        // every folder and item lookup in this branch goes through it.
                        Outlook.NameSpace mapi = null;

                        // A new Outlook application object is created for each mail record. If
                        // Outlook cannot be started, the constructor throws before the inner try,
                        // and the per-row catch skips the mail.
                        Outlook.ApplicationClass oApp = new Outlook.ApplicationClass();
                        mapi = oApp.GetNamespace("MAPI");
                        Outlook.MAPIFolder mapiFolder = null;
                        // outlookfoldername stays empty unless the stored folder IDs resolve. The
                        // empty value then fills the type column of the list row.
                        string outlookfoldername = "";

                        // This try covers only the folder lookup. Its catch replaces a folder that
                        // cannot be found with the default Inbox.
                        try
                        {
                            // The folder is resolved from the stored entry and store IDs. If that
                            // fails, the default Inbox is used, so the store ID comes from the
                            // Inbox and the folder name stays empty.
                            mapiFolder = mapi.GetFolderFromID(dr["OutlookFolderEntryID"].ToString(), dr["OutlookFolderStoreID"].ToString());
                            // Name is read inside the same try, so a folder that resolves but
                            // cannot report its name also falls back to the Inbox.
                            outlookfoldername = mapiFolder.Name;
                        }
                        catch (Exception)
                        {
                            // The fallback folder supplies only a StoreID for the item lookup
                            // below, and its name is not copied into outlookfoldername.
                            mapiFolder = mapi.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);

                        }
                        // The mail is looked up by the EntryID kept in the path column. If this
                        // cast or lookup throws, it lands in the per-row catch and the mail is
                        // skipped.
                        Outlook.MailItem oMailItem = (Outlook.MailItem)mapi.GetItemFromID(dr["path"].ToString().Trim(), mapiFolder.StoreID);
                        // The selected mail folders arrive as a comma separated list of folder
                        // entry IDs.
                        string[] mail_folder_token = mailFolder.Split(charSeparator, StringSplitOptions.RemoveEmptyEntries);
                        // Everything from the label test to adding the row runs inside this try,
                        // and its empty catch skips the mail on any failure. Examples are a
                        // selected folder ID that no longer resolves, or a null subject passed to
                        // Regex.IsMatch.
                        try
                        {
                            // The label test works as it does for folders, filtered on
                            // Doc_Type_ID=3 and keyed by the mail's EntryID.
                            if (!labelsearch_or_and && totlabels > 0)
                            {

                                // Label test for mails: it uses the same null and empty checks as
                                // the file and folder branches.
                                if (ds_Comment_Label != null)
                                {
                                    if (ds_Comment_Label.Tables[1].Rows.Count > 0)
                                    {
                                        dv_Comment_Label = new DataView();
                                        dv_Comment_Label.Table = ds_Comment_Label.Tables[1];
                                        if (dv_Comment_Label.Table != null)
                                        {
                                            if (dv_Comment_Label.Table.Rows.Count > 0)
                                            {
                                                // For mails the path column holds the EntryID, so
                                                // the filter matches label assignments by EntryID.
                                                dv_Comment_Label.RowFilter = " Doc_Type_ID=3 and Label_Id >0 and path='" + dr["path"].ToString().Replace("'", "''") + "'";
                                                icountlabelmatch = dv_Comment_Label.Count;
                                                // As for folders, any count other than totlabels,
                                                // including zero, gives -1.
                                                if (icountlabelmatch == totlabels)
                                                {
                                                    icountlabelmatch = 1;
                                                }
                                                else
                                                {
                                                    icountlabelmatch = -1;
                                                }

                                            }
                                            else
                                            {
                                                icountlabelmatch = -1;
                                            }
                                        }
                                        else
                                        {
                                            icountlabelmatch = -1;
                                        }

                                    }
                                    else
                                    {
                                        icountlabelmatch = -1;
                                    }
                                }
                                else
                                {
                                    icountlabelmatch = -1;
                                }
                            }
                            // islabelsearch records whether the mail's store is among the stores
                            // of the selected folders. It starts as false for each mail.
                            bool islabelsearch = false;
                            if ((icountlabelmatch == 1 || icountlabelmatch == 0))
                            {
                                // The mail passes this stage if any selected folder lives in the
                                // same store as the mail's folder. Comparing by store means any
                                // folder within that store qualifies, not only the exact folder.
                                for (int fol_sr = 0; fol_sr <= mail_folder_token.Length - 1; fol_sr++)
                                {
                                    // Each selected folder is opened from its entry ID together
                                    // with the store ID returned by getOullokStoreID. A folder
                                    // that cannot be opened throws, which ends this mail through
                                    // the catch below instead of skipping only that folder.
                                    Outlook.MAPIFolder mapiFolder_chk = mapi.GetFolderFromID(mail_folder_token[fol_sr].Trim(), getOullokStoreID(mail_folder_token[fol_sr].Trim()));

                                    // Both StoreIDs are trimmed before the comparison, so
                                    // surrounding spaces do not cause a mismatch. The loop keeps
                                    // going after a match, so every selected folder is still
                                    // opened.
                                    if (mapiFolder_chk.StoreID.Trim() == mapiFolder.StoreID.Trim())
                                    {
                                        islabelsearch = true;
                                    }
                                }

                                // When no mail folders are selected, every store qualifies.
                                if (mail_folder_token.Length == 0) { islabelsearch = true; }

                                // A null item means nothing is added for this mail, even when its
                                // store qualified.
                                if (oMailItem != null)
                                {
                                    if (islabelsearch)
                                    {


                                        // The mail tally starts from 0/0 here; the label and store
                                        // stages do not use these counters.
                                        iTotCriteria = 0;
                                        iCountCriteria = 0;



                                        // Date test for mails: the criterion is counted first, and
                                        // then the chosen mail timestamp is checked.
                                        if (intFileDtType > 0)
                                        {
                                            iTotCriteria++;
                                            // For sent mail, the creation date stands in for the
                                            // received date. Only the date part is compared.
                                            if (mapiFolder.Name.ToLower() == "sent items")
                                            {
                                                if (isMailbyDate(intFileDtType, oMailItem.CreationTime.Date, DTFileDtFrom, DTFileDtTo))
                                                    iCountCriteria++;
                                            }
                                            else
                                            {
                                                // Every folder whose lower-cased name is not exactly
                                                // "sent items", including the Inbox fallback, is
                                                // judged by ReceivedTime.
                                                if (isMailbyDate(intFileDtType, oMailItem.ReceivedTime.Date, DTFileDtFrom, DTFileDtTo))
                                                    iCountCriteria++;
                                            }

                                        }
                                        // For mail, the size test adds to the tally.
                                        if (iTotCriteria == iCountCriteria)
                                        {
                                            // Unlike files and folders, mail size simply adds one
                                            // criterion: with the date test on the tally becomes
                                            // 2, and with it off the tally becomes 1. Example: a
                                            // passed date and a missed size give 2/1.
                                            if ((intFileSizeType > 0))
                                            {
                                                iTotCriteria++;
                                                // isMailbySize receives the MailItem itself, so the
                                                // choice of which size value to compare is made
                                                // inside that method.
                                                if (isMailbySize(intFileSizeType, oMailItem, intFileSize))
                                                    iCountCriteria++;
                                            }
                                        }

                                        // Only a mail that passed the date and size tests reaches
                                        // the keyword stage.
                                        if (iTotCriteria == iCountCriteria)
                                        {
                                            // Mail records follow the same three-source order as
                                            // files: the stored comment first, then the subject,
                                            // then the body.
                                            if (filecomments > 0)
                                            {
                                                // With the content flag on, the record's own
                                                // Comments column is searched. Otherwise the comment
                                                // store is queried once per token, keyed by EntryID.
                                                if (IsSearchInContent == true)
                                                {
                                                    try
                                                    {
                                                        // The tally is reset here so that the date/size
                                                        // values do not count as keyword hits.
                                                        iTotCriteria = 0;
                                                        iCountCriteria = 0;
                                                        for (int i = 0; i <= tokens.Length - 1; i++)
                                                        {
                                                            iTotCriteria++;
                                                            // Both sides are trimmed and upper-cased before
                                                            // Contains, as in the file and folder branches.
                                                            if (dr["Comments"].ToString().Trim().ToUpper().Contains(tokens[i].ToUpper().Trim()))
                                                            {
                                                                iCountCriteria++;
                                                                if (KeywordOR)
                                                                {
                                                                    iTotCriteria = 0;
                                                                    iCountCriteria = 0;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        if (!KeywordOR)
                                                        {
                                                            if (tokens.Length == iCountCriteria)
                                                            {
                                                                iTotCriteria = 0;
                                                                iCountCriteria = 0;
                                                            }
                                                            else
                                                            {
                                                                iTotCriteria = 1;
                                                                iCountCriteria = 0;
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {

                                                    }
                                                }
                                                else
                                                {
                                                    iTotCriteria = 0;
                                                    iCountCriteria = 0;
                                                    // One lookup is made per token, and in OR mode the
                                                    // loop stops once a token has a stored comment.
                                                    for (int i = 0; i <= tokens.Length - 1; i++)
                                                    {
                                                        iTotCriteria++;

                                                        ds_content = new DataSet();
                                                        using (cls_Label lbl = new cls_Label())
                                                        {
                                                            // The comment lookup for a mail uses the mail's
                                                            // EntryID as its key.
                                                            ds_content = lbl.CommentExistCheck(oMailItem.EntryID, tokens[i].Trim());
                                                        }
                                                            // Each row of the first result table with a positive
                                                            // commentcount adds to the count.
                                                            foreach (DataRow dr1 in ds_content.Tables[0].Rows)
                                                            {
                                                                if (Convert.ToInt32(dr1["commentcount"]) > 0)
                                                                {
                                                                    iCountCriteria++;
                                                                    if (KeywordOR)
                                                                        break;
                                                                }
                                                            }
                                                       

                                                        // In OR mode the loop stops at the first token with
                                                        // a stored comment and marks a pass.
                                                        if (iCountCriteria > 0 && KeywordOR)
                                                        {
                                                            iTotCriteria = 0;
                                                            iCountCriteria = 0;
                                                            break;
                                                        }


                                                    }
                                                    // AND collapse: a pass needs the count to reach
                                                    // tokens.Length, and a shortfall leaves 1/0 for the
                                                    // subject and body fallbacks.
                                                    if (!KeywordOR)
                                                    {
                                                        if (tokens.Length == iCountCriteria)
                                                        {
                                                            iTotCriteria = 0;
                                                            iCountCriteria = 0;
                                                        }
                                                        else
                                                        {
                                                            iTotCriteria = 1;
                                                            iCountCriteria = 0;
                                                        }
                                                    }


                                                }
                                                // This is the fallback after the comment stage for
                                                // mails, used when both subject and body searching
                                                // are on.
                                                if (boolSearchinFileName && IsSearchInContent)
                                                {

                                                    // The subject and body fallbacks run only when the
                                                    // comment stage failed.
                                                    if (iTotCriteria != iCountCriteria)
                                                    {
                                                        iTotCriteria = 0;
                                                        iCountCriteria = 0;

                                                        // This check always holds, because the enclosing
                                                        // condition already requires boolSearchinFileName.
                                                        if (boolSearchinFileName)
                                                        {
                                                            // The subject loop counts each token as applied. In
                                                            // AND mode it runs for every token, so iTotCriteria
                                                            // ends at tokens.Length.
                                                            for (int i = 0; i <= tokens.Length - 1; i++)
                                                            {
                                                                iTotCriteria++;
                                                                // Tokens are matched as plain text with case
                                                                // ignored; "." or "(" stand for themselves.
                                                                if (System.Text.RegularExpressions.Regex.IsMatch(oMailItem.Subject, System.Text.RegularExpressions.Regex.Escape(tokens[i]), System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                                                                {
                                                                    iCountCriteria++;
                                                                    if (KeywordOR)
                                                                    {
                                                                        iTotCriteria = 0;
                                                                        iCountCriteria = 0;
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                            if (!KeywordOR)
                                                            {
                                                                if (tokens.Length == iCountCriteria)
                                                                {
                                                                    iTotCriteria = 0;
                                                                    iCountCriteria = 0;
                                                                }
                                                                else
                                                                {
                                                                    iTotCriteria = 1;
                                                                    iCountCriteria = 0;
                                                                }
                                                            }
                                                        }

                                                        // The body is searched only when the subject stage
                                                        // left the pair unequal.
                                                        if (IsSearchInContent && iTotCriteria != iCountCriteria)
                                                        {
                                                            iTotCriteria = 0;
                                                            iCountCriteria = 0;

                                                            // The tally starts at 1 and only the count rises. In
                                                            // OR mode the first body hit resets both to 0 and
                                                            // passes; in AND mode the collapse compares the
                                                            // count with tokens.Length.
                                                            iTotCriteria++;
                                                            for (int i = 0; i <= tokens.Length - 1; i++)
                                                            {
                                                                // Example in AND mode: when the body holds both
                                                                // tokens of "a,b", the count reaches 2, equal to
                                                                // tokens.Length, and the pair collapses to 0/0. A
                                                                // single hit collapses to 1/0.
                                                                if (System.Text.RegularExpressions.Regex.IsMatch(oMailItem.Body, System.Text.RegularExpressions.Regex.Escape(tokens[i]), System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                                                                {
                                                                    iCountCriteria++;
                                                                    if (KeywordOR)
                                                                    {
                                                                        iTotCriteria = 0;
                                                                        iCountCriteria = 0;
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                            if (!KeywordOR)
                                                            {
                                                                if (tokens.Length == iCountCriteria)
                                                                {
                                                                    iTotCriteria = 0;
                                                                    iCountCriteria = 0;
                                                                }
                                                                else
                                                                {
                                                                    iTotCriteria = 1;
                                                                    iCountCriteria = 0;
                                                                }
                                                            }
                                                        }

                                                    }

                                                }
                                                else if (boolSearchinFileName && !IsSearchInContent)
                                                {
                                                    // Subject-only fallback after a failed comment
                                                    // stage.
                                                    if (iTotCriteria != iCountCriteria)
                                                    {
                                                        iTotCriteria = 0;
                                                        iCountCriteria = 0;

                                                        // The tally starts at 1 rather than counting each
                                                        // token. In OR mode a subject hit zeroes both
                                                        // counters and passes, while a miss leaves 1/0. In
                                                        // AND mode the collapse below compares the count
                                                        // with tokens.Length.
                                                        iTotCriteria++;
                                                        for (int i = 0; i <= tokens.Length - 1; i++)
                                                        {
                                                            if (System.Text.RegularExpressions.Regex.IsMatch(oMailItem.Subject, System.Text.RegularExpressions.Regex.Escape(tokens[i]), System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                                                            {
                                                                iCountCriteria++;
                                                                if (KeywordOR)
                                                                {
                                                                    iTotCriteria = 0;
                                                                    iCountCriteria = 0;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        if (!KeywordOR)
                                                        {
                                                            if (tokens.Length == iCountCriteria)
                                                            {
                                                                iTotCriteria = 0;
                                                                iCountCriteria = 0;
                                                            }
                                                            else
                                                            {
                                                                iTotCriteria = 1;
                                                                iCountCriteria = 0;
                                                            }
                                                        }
                                                    }

                                                }
                                                else if (!boolSearchinFileName && IsSearchInContent)
                                                {
                                                    // Body-only fallback after a failed comment stage.
                                                    // It uses the same tally that starts at 1 as the
                                                    // subject-only branch.
                                                    if (iTotCriteria != iCountCriteria)
                                                    {
                                                        iTotCriteria = 0;
                                                        iCountCriteria = 0;

                                                        iTotCriteria++;
                                                        // Worked example in OR mode: with tokens "x,y" and a
                                                        // body that contains only Y, x misses and y hits, so
                                                        // the pair is zeroed and the mail passes.
                                                        for (int i = 0; i <= tokens.Length - 1; i++)
                                                        {
                                                            if (System.Text.RegularExpressions.Regex.IsMatch(oMailItem.Body, System.Text.RegularExpressions.Regex.Escape(tokens[i]), System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                                                            {
                                                                iCountCriteria++;
                                                                if (KeywordOR)
                                                                {
                                                                    iTotCriteria = 0;
                                                                    iCountCriteria = 0;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        if (!KeywordOR)
                                                        {
                                                            if (tokens.Length == iCountCriteria)
                                                            {
                                                                iTotCriteria = 0;
                                                                iCountCriteria = 0;
                                                            }
                                                            else
                                                            {
                                                                iTotCriteria = 1;
                                                                iCountCriteria = 0;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else if (filecomments <= 0)
                                            {
                                                // With no comment criterion, the subject is tested
                                                // first, and the body is tested only if the subject
                                                // fails.
                                                if (boolSearchinFileName && IsSearchInContent)
                                                {
                                                    // This is always true here, because the enclosing
                                                    // condition already requires boolSearchinFileName.
                                                    if (boolSearchinFileName)
                                                    {
                                                        iTotCriteria = 0;
                                                        iCountCriteria = 0;
                                                        for (int i = 0; i <= tokens.Length - 1; i++)
                                                        {
                                                            iTotCriteria++;
                                                            // Regex.IsMatch throws ArgumentNullException for a
                                                            // null subject, which ends this mail in the catch of
                                                            // the enclosing try.
                                                            if (System.Text.RegularExpressions.Regex.IsMatch(oMailItem.Subject, System.Text.RegularExpressions.Regex.Escape(tokens[i]), System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                                                            {
                                                                iCountCriteria++;
                                                                if (KeywordOR)
                                                                {
                                                                    iTotCriteria = 0;
                                                                    iCountCriteria = 0;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        if (!KeywordOR)
                                                        {
                                                            if (tokens.Length == iCountCriteria)
                                                            {
                                                                iTotCriteria = 0;
                                                                iCountCriteria = 0;
                                                            }
                                                            else
                                                            {
                                                                iTotCriteria = 1;
                                                                iCountCriteria = 0;
                                                            }
                                                        }
                                                    }

                                                    // The body is searched only when the subject did not
                                                    // satisfy the keywords.
                                                    if (IsSearchInContent && iTotCriteria != iCountCriteria)
                                                    {

                                                        // The reset discards the failed subject result, and
                                                        // the body loop then counts each token it tests.
                                                        iTotCriteria = 0;
                                                        iCountCriteria = 0;
                                                        for (int i = 0; i <= tokens.Length - 1; i++)
                                                        {
                                                            iTotCriteria++;
                                                            // A null body makes Regex.IsMatch throw, which ends
                                                            // this mail through the enclosing catch.
                                                            if (System.Text.RegularExpressions.Regex.IsMatch(oMailItem.Body, System.Text.RegularExpressions.Regex.Escape(tokens[i]), System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                                                            {
                                                                iCountCriteria++;
                                                                if (KeywordOR)
                                                                {
                                                                    iTotCriteria = 0;
                                                                    iCountCriteria = 0;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        if (!KeywordOR)
                                                        {
                                                            if (tokens.Length == iCountCriteria)
                                                            {
                                                                iTotCriteria = 0;
                                                                iCountCriteria = 0;
                                                            }
                                                            else
                                                            {
                                                                iTotCriteria = 1;
                                                                iCountCriteria = 0;
                                                            }
                                                        }
                                                    }

                                                }
                                                else if (boolSearchinFileName && !IsSearchInContent)
                                                {
                                                    // Subject-only search with no comment criterion:
                                                    // this loop alone decides the keyword result.
                                                    iTotCriteria = 0;
                                                    iCountCriteria = 0;
                                                    for (int i = 0; i <= tokens.Length - 1; i++)
                                                    {
                                                        iTotCriteria++;
                                                        if (System.Text.RegularExpressions.Regex.IsMatch(oMailItem.Subject, System.Text.RegularExpressions.Regex.Escape(tokens[i]), System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                                                        {
                                                            iCountCriteria++;
                                                            if (KeywordOR)
                                                            {
                                                                iTotCriteria = 0;
                                                                iCountCriteria = 0;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    if (!KeywordOR)
                                                    {
                                                        if (tokens.Length == iCountCriteria)
                                                        {
                                                            iTotCriteria = 0;
                                                            iCountCriteria = 0;
                                                        }
                                                        else
                                                        {
                                                            iTotCriteria = 1;
                                                            iCountCriteria = 0;
                                                        }
                                                    }
                                                }
                                                else if (!boolSearchinFileName && IsSearchInContent)
                                                {
                                                    // Body-only search with no comment criterion: this
                                                    // loop alone decides the keyword result.
                                                    iTotCriteria = 0;
                                                    iCountCriteria = 0;
                                                    for (int i = 0; i <= tokens.Length - 1; i++)
                                                    {
                                                        iTotCriteria++;
                                                        if (System.Text.RegularExpressions.Regex.IsMatch(oMailItem.Body, System.Text.RegularExpressions.Regex.Escape(tokens[i]), System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                                                        {
                                                            iCountCriteria++;
                                                            if (KeywordOR)
                                                            {
                                                                iTotCriteria = 0;
                                                                iCountCriteria = 0;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    if (!KeywordOR)
                                                    {
                                                        if (tokens.Length == iCountCriteria)
                                                        {
                                                            iTotCriteria = 0;
                                                            iCountCriteria = 0;
                                                        }
                                                        else
                                                        {
                                                            iTotCriteria = 1;
                                                            iCountCriteria = 0;
                                                        }
                                                    }
                                                }

                                                // When neither subject nor body searching is chosen,
                                                // the keywords are matched against the body and
                                                // subject joined together. A pattern can therefore
                                                // match across the join, at the end of the body and
                                                // the start of the subject.
                                                if (!boolSearchinFileName && !IsSearchInContent)
                                                {
                                                    // This block stands outside the if-else chain above
                                                    // and runs only in the one case that chain leaves
                                                    // untouched, with both flags off.
                                                    iTotCriteria = 0;
                                                    iCountCriteria = 0;
                                                    for (int i = 0; i <= tokens.Length - 1; i++)
                                                    {
                                                        iTotCriteria++;
                                                        // This text is built from Body + Subject. A null
                                                        // part is treated as empty by the string
                                                        // concatenation, so a missing subject or body does
                                                        // not throw here.
                                                        if (System.Text.RegularExpressions.Regex.IsMatch(oMailItem.Body + oMailItem.Subject, System.Text.RegularExpressions.Regex.Escape(tokens[i]), System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                                                        {
                                                            iCountCriteria++;
                                                            if (KeywordOR)
                                                            {
                                                                iTotCriteria = 0;
                                                                iCountCriteria = 0;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    // Example in AND mode: with tokens "a,b", "a" in the
                                                    // body and "b" in the subject give a count of 2 and
                                                    // a pass, because both parts are searched as one
                                                    // string.
                                                    if (!KeywordOR)
                                                    {
                                                        if (tokens.Length == iCountCriteria)
                                                        {
                                                            iTotCriteria = 0;
                                                            iCountCriteria = 0;
                                                        }
                                                        else
                                                        {
                                                            iTotCriteria = 1;
                                                            iCountCriteria = 0;
                                                        }
                                                    }
                                                }
                                            }


                                        }


                                        // The final gate for mails: the EntryID is the duplicate
                                        // key.
                                        if (iTotCriteria == iCountCriteria)
                                        {
                                            // chk is cleared so that the duplicate decision is
                                            // made afresh for this mail.
                                            chk = false;


                                            // An empty list cannot hold the key, so the Contains
                                            // call is skipped.
                                            if (arychkduplicate.Count <= 0)
                                            {
                                                chk = false;
                                            }
                                            else if (arychkduplicate.Contains(oMailItem.EntryID.Trim()))
                                            {
                                                chk = true;
                                            }






                                            if (chk == false)
                                            {
                                                // The key is recorded before the row is built, so a
                                                // later record with the same EntryID is skipped.
                                                arychkduplicate.Add(oMailItem.EntryID);
                                                // A null sender or subject becomes "". The folder
                                                // name, left empty when the Inbox fallback was used,
                                                // fills the type column. The stored folder IDs are
                                                // passed along, presumably so the row can reopen the
                                                // mail later.
                                                arrlist.Add(Get_ListViewItem(oMailItem.SenderName != null ? oMailItem.SenderName : "", oMailItem.Subject != null ? oMailItem.Subject.ToString().Trim() : "", oMailItem.ReceivedTime.ToString(), oMailItem.LastModificationTime.ToString(), outlookfoldername, oMailItem.Size, "", "", "G", oMailItem.EntryID, dr["OutlookFolderEntryID"] != null ? dr["OutlookFolderEntryID"].ToString().Trim() : "", dr["OutlookFolderStoreID"] != null ? dr["OutlookFolderStoreID"].ToString().Trim() : ""));
                                            }

                                        }


                                    }
                                }

                            }


                        }
                        catch
                        {

                        }
                        finally
                        {
                            // Only the local references are cleared here. Release of the COM
                            // objects is left to the runtime.
                            oApp = null;
                            mapi = null;
                            mapiFolder = null;
                            oMailItem = null;

                        }


                    }

                }
                catch
                {

                }
            }

            // The explicit return ends the method after the last row, and the finally block below
            // still runs.
            return;

        }
        catch (Exception ex)
        {
            // Rethrowing with "throw ex" resets the stack trace to this method.
            throw ex;
        }
        finally
        {
            // dv_Comment_Label is created when the method starts, so it is never null here.
            // ds_content may still be null when no comment lookup ever ran, which is why it is
            // checked first.
            dv_Comment_Label.Dispose();
            // Clearing file and dir releases only these references. FileInfo and DirectoryInfo
            // hold no open handles that need disposing.
            file = null;
            dir = null;
            if (ds_content != null)
            {
                ds_content.Dispose();
            }
        }
    }
}
}
