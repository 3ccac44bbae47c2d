/*
 * Carries bookmarks, comments and labels from one folder tree to another through ORGSync XML files
 * and a database reached through the inherited SyncManager_dbl calls. Export copies the rows for
 * each path from a database snapshot into the tables SyncCreateTable defines, and pulls every
 * label's ancestors into LabelMaster. Import reads the XML back, rebases each Path from the root
 * in its DestPath table onto the local root, matches or creates label chains by µ-joined names,
 * and attaches descriptors through cls_Label or bulk calls. CovertPath_forzip or
 * CovertPath_forSocket must run before the path-only Save overloads, which read the fields those
 * loaders fill.
 */
using MelriNix.Classes.Entity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Microsoft.Synchronization.Files;
using System.Security;
using System.Xml;
using System.ComponentModel;
using Microsoft.Synchronization;
using System.Security.Cryptography;
namespace MelriNix.Classes
{
    /// <summary>
    /// Every database call used here comes from SyncManager_dbl: snapshot loads, label inserts,
    /// error records and offline sync calls. The fields below hold state for one import run. Two
    /// imports sharing an instance would overwrite each other's XML data, snapshot and
    /// processed-label table.
    /// </summary>
    public class cls_SyncManager : dbLayer.SyncManager_dbl
    {
        /// <summary>
        /// XML descriptor data for the current import, loaded by CovertPath_forzip or
        /// CovertPath_forSocket. The six-argument and one-argument
        /// Save_Bookmark_Comments_Label_Details overloads, SaveLabelDetails, SaveLabelDetailsZip
        /// and Check_LabelDetails_Path read it, so one of those loaders has to run first. Otherwise
        /// these methods see null or the previous run's data.
        /// </summary>
        DataSet ds_XmlData;
        /// <summary>
        /// Database snapshot for the current import. By position this class reads table 0 as
        /// bookmarks, 1 as comments (with a comments column), 2 as label attachments and 3 as the
        /// label master. It is reloaded after each label insert, so later duplicate checks and name
        /// lookups work on re-read data.
        /// </summary>
        DataSet ds_AcutalData;
        /// <summary>
        /// Label IDs from the XML whose hierarchy has already been rebuilt in this run. It is
        /// checked before GetLables_inHilarcy_1 is called, so each label chain is matched or
        /// created once per run. CovertPath_* replace it with a new one-column table each run.
        /// Methods that take a dt_label parameter use that parameter instead of this field.
        /// </summary>
        DataTable dt_label;
        /// <summary>
        /// Side result of GetLables_inHilarcy_2: the row IDs along the chain it walked, µ-joined
        /// from the start row up to the root, in the same order as the names it returns. Callers
        /// read it right after the call. It keeps its old value when the start ID is not found, so
        /// callers that need a clean value clear it first.
        /// </summary>
        string label_id_path = "";
        /// <summary>
        /// Splits the µ-joined name and ID chains. They are built by appending the literal "µ", so
        /// the splitter and the builders must use the same character.
        /// </summary>
        char[] Label_seprator = new char[] { 'µ' };
        /// <summary>
        /// Fills Folder_Modified_Date for each row with the latest LastWriteTime among all files
        /// below its SourcePath, subfolders included. The catch turns any failure into an early
        /// return of the same table: rows already processed keep their new values, later rows are
        /// left unchanged and AcceptChanges is skipped. A folder with no files makes FirstOrDefault
        /// return null, so reading LastWriteTime throws and ends the loop at that row.
        /// </summary>
        public DataTable Folder_Modified_Column_Add(DataTable dtName)
        {
            try
            {
                foreach (DataRow item in dtName.Rows)
                {
                    // A DBNull cell is not null and passes this test. Its empty string then makes
                    // the DirectoryInfo constructor throw, which ends the method through the
                    // catch.
                    if (item["SourcePath"]!= null)
                    {
                        String path = item["SourcePath"].ToString().Trim();
                        DirectoryInfo dir = new DirectoryInfo(path);

                        // Files are ordered newest first and the first one is taken. Example: a
                        // file written at T1 and another written later at T2 give T2, whichever
                        // folder level each sits in.
                        item["Folder_Modified_Date"] = dir.EnumerateFiles("*", SearchOption.AllDirectories)
                            .OrderByDescending(f => (f == null ? DateTime.MinValue : f.LastWriteTime))
                            .FirstOrDefault().LastWriteTime;
                    }
                    
                }
                // Marks the new dates as the rows' original values, so GetChanges or a data
                // adapter does not report them as pending changes.
                dtName.AcceptChanges();
                return dtName;
            }
            catch
            {
                return dtName;
            }
        }

        /// <summary>
        /// Returns the SyncId stored in syncFilePath and creates it on first use. A missing file
        /// gets a new Guid written as its only line; an existing file has its first line parsed.
        /// The identity stays stable only while that file is kept. An empty file, or a first line
        /// that is not a Guid, makes the Guid constructor throw, and the exception propagates to
        /// the caller.
        /// </summary>
        public SyncId GetSyncID(string syncFilePath)
        {
            Guid gid;
            SyncId id = null;
            if (!File.Exists(syncFilePath))
            {
                gid = Guid.NewGuid();
                id = new SyncId(gid);
                // Both handles are declared outside the try, so the finally can close whatever was
                // opened before a failure.
                FileStream fileStr = null; StreamWriter write = null;
                try
                {
                    fileStr = File.Open(syncFilePath, FileMode.Create);
                    write = new StreamWriter(fileStr);
                    write.WriteLine(gid.ToString());
                }
                catch (Exception err)
                {
                    throw err;
                }
                finally
                {
                    // Closing the writer first flushes the Guid text into the stream. Closing the
                    // already closed stream afterwards has no further effect.
                    if (write != null)
                        write.Close();
                    if (fileStr != null)
                        fileStr.Close();
                }
            }
            else
            {
                FileStream fileStr = null; StreamReader read = null;
                try
                {
                    fileStr = File.Open(syncFilePath, FileMode.Open);
                    read = new StreamReader(fileStr);

                    // Only the first line counts. ReadLine returns null for an empty file, and the
                    // Guid constructor rejects null.
                    string sguid = read.ReadLine();

                    gid = new Guid(sguid);
                    id = new SyncId(gid);
                }
                catch (Exception err)
                {
                    throw err;
                }
                finally
                {
                    if (read != null)
                        read.Close();

                    if (fileStr != null)
                        fileStr.Close();
                }
            }

            return id;
        }

        /// <summary>
        /// Stores an error for a sync list entry through Sync_List_Error_Insert and sends the ID as
        /// text. The test uses OR, so any one of a non-blank path, a non-blank message or a
        /// positive ID is enough. Only a call with blank texts and an ID of zero or less is
        /// skipped. A null path or message throws on Trim before the test runs.
        /// </summary>
        public void SaveSyncError(int sync_list_id, string error_path, string error_msg)
        {
            try
            {
                if (error_path.Trim() != "" || error_msg.Trim() != "" || sync_list_id > 0)
                {
                    Sync_List_Error_Insert(sync_list_id.ToString(), error_path, error_msg);
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Deletes the stored errors for this sync list ID through Sync_List_Error_Delete. The ID
        /// is not range-checked here, so zero or a negative ID is passed through as text.
        /// </summary>
        public void ClearSyncError(int sync_list_id)
        {
            try
            {
                Sync_List_Error_Delete(sync_list_id.ToString());
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Checks whether the chosen timestamp of a FileData, cut to its date, lies within
        /// DtFrom..DtTo with both ends included. DtFiletype selects the timestamp: 1 last write, 2
        /// creation, 3 last access.
        /// </summary>
        public bool IsDirsbyDate(int DtFiletype, FileData f, DateTime DtFrom, DateTime DtTo)
        {
            try
            {
                bool IsFound = false;
                // Any other DtFiletype keeps this fixed date, so the result then depends only on
                // whether the range covers that date.
                DateTime dtVal = new DateTime(1999, 1, 1);

                if (DtFiletype == 1)
                {
                    dtVal = f.LastWriteTime.Date;
                }
                else if (DtFiletype == 2)
                {
                    dtVal = f.CreationTime.Date;
                }
                else if (DtFiletype == 3)
                {
                    dtVal = f.LastAccessTime.Date;
                }

                // Only the file side is cut to midnight; DtFrom and DtTo keep any time of day.
                // Example: DtFrom at 10:00 on day D and a file written at 15:00 on D give dtVal D
                // 00:00, which is before DtFrom, so the file is not found. A DtTo at 00:00 on D
                // still includes files from D.
                if (dtVal >= DtFrom && dtVal <= DtTo)
                {
                    IsFound = true;
                }

                return IsFound;
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                f = null;
            }
        }
        /// <summary>
        /// Adds the seven tables of the export shape to the given DataSet and returns that same
        /// instance. Rows are later added as positional object arrays, and the XML importers look
        /// up tables and columns by name. Renaming a table or changing column order therefore has
        /// to be matched in CheckPathexistinDB, its variants and every reader. A DataSet that
        /// already holds one of these table names makes Tables.Add throw DuplicateNameException.
        /// </summary>
        public System.Data.DataSet SyncCreateTable(System.Data.DataSet Infomachine_DS)
        {
            try
            {
                #region "Create sub Table"
                System.Data.DataTable BookmarkDetails;
                BookmarkDetails = Infomachine_DS.Tables.Add("BookmarkDetails");
                // BookmarkDetails keeps one row per bookmarked path: source row ID, document type,
                // rewritten path and date, in this order.
                BookmarkDetails.Columns.Add("ID", typeof(int));
                BookmarkDetails.Columns.Add("Doc_Type_ID", typeof(int));
                BookmarkDetails.Columns.Add("Path", typeof(string));
                BookmarkDetails.Columns.Add("Date1", typeof(DateTime));

                System.Data.DataTable CommentDetails;
                CommentDetails = Infomachine_DS.Tables.Add("CommentDetails");
                // CommentDetails can hold several rows per path, one for each comment text.
                CommentDetails.Columns.Add("ID", typeof(int));
                CommentDetails.Columns.Add("Doc_Type_ID", typeof(int));
                CommentDetails.Columns.Add("Path", typeof(string));
                CommentDetails.Columns.Add("Comments", typeof(string));
                CommentDetails.Columns.Add("Date1", typeof(DateTime));

                System.Data.DataTable LabelDetails;
                LabelDetails = Infomachine_DS.Tables.Add("LabelDetails");
                LabelDetails.Columns.Add("ID", typeof(int));
                LabelDetails.Columns.Add("Doc_Type_ID", typeof(int));
                LabelDetails.Columns.Add("Path", typeof(string));
                // Label_ID is a string column here. The int label IDs added by the
                // CheckPathexistinDB methods are converted on insert.
                LabelDetails.Columns.Add("Label_ID", typeof(string));
                LabelDetails.Columns.Add("Date1", typeof(DateTime));

                System.Data.DataTable LabelMaster;
                // LabelMaster receives every exported label together with all its ancestors,
                // filled by GetLables_inHilarcy. Importers rebuild name chains from it by
                // following P_Label_ID until the value "0".
                LabelMaster = Infomachine_DS.Tables.Add("LabelMaster");
                LabelMaster.Columns.Add("ID", typeof(int));
                LabelMaster.Columns.Add("Label_Name", typeof(string));
                LabelMaster.Columns.Add("P_Label_ID", typeof(string));
                LabelMaster.Columns.Add("Date1", typeof(DateTime));

                System.Data.DataTable LabelIDs;
                // LabelIDs lists the label IDs already expanded into LabelMaster during this
                // export, so a label shared by many paths is expanded only once.
                LabelIDs = Infomachine_DS.Tables.Add("LabelIDs");
                LabelIDs.Columns.Add("ID", typeof(int));

                System.Data.DataTable DestPath;
                // DestPath carries one row: the root folder the exported paths begin with.
                // Importers take row 0 as the prefix to strip when rebasing paths.
                DestPath = Infomachine_DS.Tables.Add("DestPath");
                DestPath.Columns.Add("Path", typeof(string));

                System.Data.DataTable Sourcepath;
                // Sourcepath identifies the source folder of an export. Sync_Descriptor and
                // Sync_Descriptors_Generate_XML_On_Desctination look for SourcePath elements whose
                // parent element is named Sourcepath, which matches this table name exactly.
                Sourcepath = Infomachine_DS.Tables.Add("Sourcepath");
                Sourcepath.Columns.Add("SourcePath", typeof(string));
                #endregion
                return Infomachine_DS;

            }
            catch (System.Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Returns a fresh snapshot from Doc_Comments_Label_Bookmark_SyncList. The result replaces
        /// the argument, so callers must keep the return value. Callers call it again after each
        /// SaveLabelMasterDetail, so the following lookups work on a re-read snapshot.
        /// </summary>
        public DataSet Fill_Comment_Bookmark_Label_Details(System.Data.DataSet ds_SyncDetailspath)
        {
            try
            {

                #region "Get selected folder Comments or Bookmarks or Labels"

                ds_SyncDetailspath = Doc_Comments_Label_Bookmark_SyncList();

                #endregion
                return ds_SyncDetailspath;
            }
            catch (System.Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Loads the snapshot for path through Doc_Comments_Label_Bookmark_TransFiles. It then
        /// appends a DestPath table whose single row is the trimmed sourceroot, the same root
        /// marker an exported XML carries. If the loaded DataSet already has a DestPath table,
        /// Tables.Add throws. A null sourceroot throws on Trim.
        /// </summary>
        public DataSet Fill_Comment_Bookmark_Label_Details(System.Data.DataSet ds_SyncDetailspath, string path, string sourceroot)
        {
            System.Data.SqlClient.SqlParameter[] P_ProducerParms = new System.Data.SqlClient.SqlParameter[2];
            try
            {
                #region "Get selected folder Comments or Bookmarks or Labels"

                ds_SyncDetailspath = Doc_Comments_Label_Bookmark_TransFiles(path);
                ds_SyncDetailspath.Tables.Add("DestPath");
                ds_SyncDetailspath.Tables["DestPath"].Columns.Add("Path", typeof(string));
                ds_SyncDetailspath.Tables["DestPath"].Rows.Add(new object[] { sourceroot.Trim() });
                #endregion Get selected folder Comments or Bookmarks or Labels

                return ds_SyncDetailspath;
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Copies the descriptors recorded for exactly sourcepath from the database snapshot into
        /// the export DataSet built by SyncCreateTable, and gives each copied row destpath as its
        /// Path. Snapshot tables 0, 1 and 2 are read as bookmark, comment and label rows, and table
        /// 3 supplies label ancestry. Each kind is copied only when its flag is exactly 1. Only the
        /// first matching bookmark row is taken, while every matching comment and label row is
        /// copied.
        /// </summary>
        public DataSet CheckPathexistinDB(string sourcepath, string destpath, string exacatpath, DataSet ds_SyncDetailspath, System.Data.DataSet Infomachine_DS, int syncbookmark, int synccomments, int synclabels)
        {

            // Both views are reused across the three sections. Each section resets Table and
            // RowFilter before reading.
            DataView view1 = new DataView(); DataView view2 = new DataView();
            int pos1 = 0;
            try
            {
                if (ds_SyncDetailspath != null)
                {
                    if (ds_SyncDetailspath.Tables[0] != null && syncbookmark == 1)
                    {
                        #region "Filling Bookmark Details"
                        view1.Table = ds_SyncDetailspath.Tables[0];
                        // Single quotes are doubled so a path containing an apostrophe stays a
                        // valid RowFilter string literal. The comparison is on the whole path.
                        view1.RowFilter = " Path= '" + sourcepath.Replace("'", "''") + "'";
                        if (view1.Count > 0)
                        {
                            // Source columns 0, 1 and 3 map to ID, Doc_Type_ID and Date1, and
                            // destpath replaces the source path in column 2. A DBNull date makes
                            // the DateTime cast throw.
                            Infomachine_DS.Tables["BookmarkDetails"].Rows.Add(new object[] { System.Convert.ToInt32(view1[0][0]), System.Convert.ToInt32(view1[0][1]), destpath, (System.DateTime)view1[0][3] });
                        }
                        #endregion Filling Bookmark Details
                    }

                    if (ds_SyncDetailspath.Tables[1] != null && synccomments == 1)
                    {
                        #region "Filling comments Details"
                        view1.Table = ds_SyncDetailspath.Tables[1];
                        view1.RowFilter = " Path= '" + sourcepath.Replace("'", "''") + "'";
                        if (view1.Count > 0)
                        {
                            pos1 = 0;
                            pos1 = 0;
                            for (; pos1 <= view1.Count - 1; pos1++)
                            {
                                // Comment rows are read by position: 0 ID, 1 document type, 3
                                // comment text, 4 date. A DBNull text or date fails the casts.
                                Infomachine_DS.Tables["CommentDetails"].Rows.Add(new object[] { System.Convert.ToInt32(view1[pos1][0]), System.Convert.ToInt32(view1[pos1][1]), destpath, (string)view1[pos1][3], (System.DateTime)view1[pos1][4] });
                            }
                        }
                        #endregion  Filling comments Details
                    }

                    if (ds_SyncDetailspath.Tables[2] != null && synclabels == 1)
                    {
                        #region Filling Labels Details
                        view1.Table = ds_SyncDetailspath.Tables[2];
                        view1.RowFilter = " Path= '" + sourcepath.Replace("'", "''") + "'";

                        if (view1.Count > 0)
                        {
                            pos1 = 0;
                            pos1 = 0;
                            for (; pos1 <= view1.Count - 1; pos1++)
                            {
                                view2.Table = Infomachine_DS.Tables["LabelIDs"];
                                // The filter uses the numeric ID unquoted. An ID not yet listed is
                                // recorded first and then expanded, so LabelMaster gains the label
                                // and its ancestors once per export. Without this guard, a label
                                // used on many paths would add its chain again for each path.
                                view2.RowFilter = "ID=" + System.Convert.ToInt32(view1[pos1][2]).ToString();
                                if (view2.Count == 0)
                                {
                                    Infomachine_DS.Tables["LabelIDs"].Rows.Add(new object[] { System.Convert.ToInt32(view1[pos1][2]) });
                                    GetLables_inHilarcy(System.Convert.ToInt32(view1[pos1][2]), ds_SyncDetailspath, Infomachine_DS);
                                }
                                // The attachment row is added for every match, whether the label
                                // was already expanded or not. In label rows, column 2 is the
                                // label ID and column 4 the date.
                                Infomachine_DS.Tables["LabelDetails"].Rows.Add(new object[] { System.Convert.ToInt32(view1[pos1][0]), System.Convert.ToInt32(view1[pos1][1]), destpath, System.Convert.ToInt32(view1[pos1][2]), (System.DateTime)view1[pos1][4] });
                            }
                        }
                        #endregion Filling Labels Details
                    }
                }
                return Infomachine_DS;
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                view1.Dispose();
                view1 = null;
                view2.Dispose();
                view2 = null;
            }
        }


        /// <summary>
        /// Bulk form of CheckPathexistinDB: instead of filtering on one path, it walks every
        /// snapshot row. Each path is rebased from the sourcepath root onto destpath and copied
        /// only when the rebased path exists as a file or a folder. Example: sourcepath R, stored
        /// path R\sub\f.doc and destpath D give D\sub\f.doc, kept only if present under D. Label
        /// rows are expanded into LabelMaster once per ID, as in the single-path form.
        /// </summary>
        public DataSet CheckPathexistinDB_SyncMultiple(string destpath, string sourcepath, DataSet ds_SyncDetailspath, System.Data.DataSet Infomachine_DS, int syncbookmark, int synccomments, int synclabels)
        {
            
            DataView view1 = new DataView(); DataView view2 = new DataView();
            int pos1 = 0;
            bool _IsFound = false;
            string _filePath = "";
            try
            {
                    if (ds_SyncDetailspath != null)
                    {
                        if (ds_SyncDetailspath.Tables[0] != null && syncbookmark == 1)
                        {
                            #region "Filling Bookmark Details"
                            view1.Table = ds_SyncDetailspath.Tables[0];
                            // No RowFilter is set, so the view covers the whole table.
                            if (view1.Count > 0)
                            {
                                pos1 = 0;
                                for (; pos1 <= view1.Count - 1; pos1++)
                                {
                                    _filePath = "";
                                    _IsFound = false;
                                // The first sourcepath.Length characters are cut off and destpath
                                // is prefixed with no separator added. Both roots must therefore
                                // end the same way, both with or both without a trailing
                                // backslash. A stored path shorter than sourcepath throws
                                // ArgumentOutOfRangeException and ends the whole method.
                                _filePath = destpath + view1[pos1][2].ToString().Substring(sourcepath.Length);
                                    // A path that is neither an existing file nor an existing
                                    // folder at the destination is skipped, so descriptors for
                                    // items absent there are not exported.
                                    if (File.Exists(_filePath))
                                    {
                                        _IsFound = true;
                                    }
                                    else if (Directory.Exists(_filePath))
                                    {
                                        _IsFound = true;
                                    }

                                    if (_IsFound)
                                    {
                                    Infomachine_DS.Tables["BookmarkDetails"].Rows.Add(new object[] { System.Convert.ToInt32(view1[pos1][0]), System.Convert.ToInt32(view1[pos1][1]), _filePath, (System.DateTime)view1[pos1][3] });
                                }
                            
                                }

                                
                                 
                            }
                            #endregion Filling Bookmark Details
                        }

                        if (ds_SyncDetailspath.Tables[1] != null && synccomments == 1)
                        {
                            #region "Filling comments Details"
                            view1.Table = ds_SyncDetailspath.Tables[1];
                            if (view1.Count > 0)
                            {
                                pos1 = 0;
                                pos1 = 0;
                                for (; pos1 <= view1.Count - 1; pos1++)
                                {
                                    _filePath = "";
                                    _IsFound = false;
                                _filePath = destpath + view1[pos1][2].ToString().Substring(sourcepath.Length);
                                    if (File.Exists(_filePath))
                                    {
                                        _IsFound = true;
                                    }
                                    else if (Directory.Exists(_filePath))
                                    {
                                        _IsFound = true;
                                    }

                                    if (_IsFound)
                                    {
                                        // The rebased path replaces the stored one; the comment
                                        // text and date are taken from columns 3 and 4.
                                        Infomachine_DS.Tables["CommentDetails"].Rows.Add(new object[] { System.Convert.ToInt32(view1[pos1][0]), System.Convert.ToInt32(view1[pos1][1]), _filePath, (string)view1[pos1][3], (System.DateTime)view1[pos1][4] });
                                    }
                                   
                                }
                            }
                            #endregion  Filling comments Details
                        }

                        if (ds_SyncDetailspath.Tables[2] != null && synclabels == 1)
                        {
                            #region Filling Labels Details
                            view1.Table = ds_SyncDetailspath.Tables[2];

                            if (view1.Count > 0)
                            {
                                pos1 = 0;
                                pos1 = 0;
                                for (; pos1 <= view1.Count - 1; pos1++)
                                {
                                    _filePath = "";
                                    _IsFound = false;
                                // Label rows keep the label ID in column 2, so their path is read
                                // from column 3, unlike bookmark and comment rows.
                                _filePath = destpath + view1[pos1][3].ToString().Substring(sourcepath.Length);
                                    if (File.Exists(_filePath))
                                    {
                                        _IsFound = true;
                                    }
                                    else if (Directory.Exists(_filePath))
                                    {
                                        _IsFound = true;
                                    }

                                    if (_IsFound)
                                    {
                                        view2.Table = Infomachine_DS.Tables["LabelIDs"];
                                    view2.RowFilter = "ID=" + System.Convert.ToInt32(view1[pos1][2]).ToString();
                                        if (view2.Count == 0)
                                        {
                                        Infomachine_DS.Tables["LabelIDs"].Rows.Add(new object[] { System.Convert.ToInt32(view1[pos1][2]) });
                                        GetLables_inHilarcy(System.Convert.ToInt32(view1[pos1][2]), ds_SyncDetailspath, Infomachine_DS);
                                    }
                                    // Added for each existing path, whether or not the label was
                                    // expanded just now.
                                    Infomachine_DS.Tables["LabelDetails"].Rows.Add(new object[] { System.Convert.ToInt32(view1[pos1][0]), System.Convert.ToInt32(view1[pos1][1]), _filePath, System.Convert.ToInt32(view1[pos1][2]), (System.DateTime)view1[pos1][4] });
                                    }
                                }
                            }
                            #endregion Filling Labels Details
                        }
                    }

                return Infomachine_DS;
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                if (view1 != null)
                {
                    view1.Dispose();
                    view1 = null;
                }
                if (view2 != null)
                {
                    view2.Dispose();
                    view2 = null;
                }
            }
        }

        /// <summary>
        /// Makes sure the label label_id from the XML's LabelMaster exists in the database under
        /// the same chain of ancestor names, creating what is missing. The XML chain is built root
        /// first. Level by level, database labels with that name are looked up in snapshot table 3.
        /// At the first level that cannot be matched, that name and every deeper one are inserted
        /// through SaveLabelMasterDetail, each under the ID returned for the one before. Example:
        /// chain Work, Projects, Alpha with only a root Work (ID 5) inserts Projects under 5, then
        /// Alpha under the new ID.
        /// </summary>
        public void GetLables_inHilarcy_1_new(string label_id, DataSet ds_SyncDetailspath, DataSet ds_SyncDetailspath_Temp)
        {
            DataView dtView1 = new DataView();
            DataView view2 = new DataView();
            DataView view3 = new DataView();
            string strnew = "";
            string strnew1 = "";
            string strnew2 = "";
            string _pininvoicetable_label_id = "";
            string _pininvoicetable_Labelid = "";
            string[] strnewar = null;
            string[] strnewar1 = null;
            bool flag = true;
            DataTable dtLables = new DataTable("LabelMaster_Temp");
            dtLables.Columns.Add("ID", typeof(int));
            dtLables.Columns.Add("Label_Name", typeof(string));
            dtLables.Columns.Add("P_Label_id", typeof(string));
            try
            {
                if (ds_SyncDetailspath_Temp != null && ds_SyncDetailspath_Temp.Tables["LabelMaster"] != null)
                {
                    dtView1.Table = ds_SyncDetailspath_Temp.Tables["LabelMaster"];
                    dtView1.RowFilter = " ID ='" + label_id + "'";
                    if (dtView1.Count > 0)
                    {
                        strnew = GetLables_inHilarcy_2((string)label_id.ToString(), ds_SyncDetailspath_Temp.Tables["LabelMaster"], "ID");
                        // GetLables_inHilarcy_2 returns the leaf first, for example
                        // "AlphaµProjectsµWork". The next loop reverses it into
                        // "WorkµProjectsµAlphaµ". The second split drops the empty piece after the
                        // trailing µ, leaving [Work, Projects, Alpha].
                        strnewar = strnew.Trim().Split(Label_seprator);
                        strnew = "";
                        for (int pos1 = strnewar.Length - 1; pos1 >= 0; pos1--)
                        {
                            strnew = strnew + strnewar[pos1].ToString() + "µ";
                        }
                        strnewar = strnew.Trim().Split(Label_seprator, StringSplitOptions.RemoveEmptyEntries);
                        _pininvoicetable_label_id = "";
                        _pininvoicetable_Labelid = "";
                        for (int pos1 = 0; pos1 <= strnewar.Length - 1; pos1++)
                        {
                            // A new view for each level, so the previous level's filter and table
                            // do not carry over.
                            view2.Dispose();
                            view2 = new DataView();
                            if (ds_SyncDetailspath.Tables[3] != null)
                            {
                                view2.Table = ds_SyncDetailspath.Tables[3];
                            }
                            // flag is true whenever a level is reached; every path that leaves it
                            // false returns before the next level.
                            if (flag == true)
                            {
                                view2.RowFilter = "Label_Name='" + strnewar[pos1].ToString().Replace("'", "''") + "'";
                                if (view2.Count > 0)
                                {

                                    for (int pos = 0; pos <= view2.Count - 1; pos++)
                                    {
                                        // Each candidate's ID is kept as the parent for the next
                                        // level. With several candidates, the last one examined
                                        // wins unless the prefix comparison below records another.
                                        _pininvoicetable_label_id = view2[pos][0].ToString();
                                        // Builds the candidate's own ancestor names from the
                                        // database label table, leaf first, filtering on Label_ID.
                                        strnew1 = GetLables_inHilarcy_2((string)view2[pos][0].ToString(), ds_SyncDetailspath.Tables[3], "Label_ID");
                                        strnewar1 = strnew1.Trim().Split(Label_seprator, StringSplitOptions.RemoveEmptyEntries);
                                        // A candidate with ancestors clears flag and has its chain
                                        // reversed to root first. flag is set again only if one of
                                        // the string comparisons below finds the XML prefix equal
                                        // to the candidate's chain. A root-level candidate (chain
                                        // of one) is accepted as it stands and becomes the parent
                                        // for the next level.
                                        if (strnewar1.Length > 1)
                                        {
                                            flag = false;
                                            strnew1 = "";
                                            strnew2 = "";
                                            for (int pos2 = strnewar1.Length - 1; pos2 >= 0; pos2--)
                                            {
                                                strnew1 = strnew1 + strnewar1[pos2].ToString() + "µ";
                                            }
                                            strnewar1 = strnew1.Trim().Split(Label_seprator, StringSplitOptions.RemoveEmptyEntries);
                                            strnewar1 = strnew1.Trim().Split(Label_seprator, StringSplitOptions.RemoveEmptyEntries);
                                            try
                                            {
                                                // Builds the XML prefix up to the current level and
                                                // compares each position with the candidate's chain.
                                                // An index past the end of a shorter candidate chain
                                                // throws and is handled by the catch.
                                                for (int pos1z = 0; pos1z <= pos1; pos1z++)
                                                {
                                                    strnew2 = strnew2 + strnewar[pos1z].ToString() + "µ";
                                                    if (strnewar1[pos1z].ToString() == strnewar[pos1].ToString())
                                                    {
                                                        if (strnew2.Trim() != "")
                                                        {
                                                            strnew2 = strnew2.Substring(0, strnew2.Length - 1);
                                                        }
                                                        if (strnew2 == strnew1)
                                                        {
                                                            _pininvoicetable_Labelid = _pininvoicetable_label_id;
                                                            _pininvoicetable_label_id = view2[pos][0].ToString();
                                                            flag = true;
                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                                // A candidate chain shorter than the XML prefix
                                                // lands here, and its ID is kept as the parent.
                                                _pininvoicetable_label_id = view2[pos][0].ToString();
                                            }

                                        }
                                        else
                                        {
                                            flag = true;
                                        }

                                    }
                                    // No candidate restored flag, so matching stops at this level
                                    // and the remaining names are inserted.
                                    if (flag == false)
                                    {

                                        // _pininvoicetable_Labelid records the candidate accepted
                                        // by the prefix comparison. When set, it replaces
                                        // whichever candidate was examined last as the parent.
                                        if (_pininvoicetable_Labelid.Trim() != "")
                                        {
                                            _pininvoicetable_label_id = _pininvoicetable_Labelid;
                                        }

                                        // Inserts the current level and every deeper name, each
                                        // under the ID SaveLabelMasterDetail returned for the
                                        // previous one.
                                        for (int pos3 = pos1; pos3 <= strnewar.Length - 1; pos3++)
                                        {
                                            _pininvoicetable_label_id = SaveLabelMasterDetail(strnewar[pos3].ToString().Trim(), _pininvoicetable_label_id.ToString()).ToString();
                                            // The reassignment is local to this method. The caller
                                            // keeps its own snapshot reference and has to reload
                                            // it.
                                            ds_SyncDetailspath = Fill_Comment_Bookmark_Label_Details((DataSet)ds_SyncDetailspath);
                                        }
                                        return;
                                    }
                                }
                                else
                                {
                                    flag = false;
                                    // At the top level no label has this name, so the whole chain
                                    // is created starting from parent "0", the value that ends
                                    // chains in GetLables_inHilarcy_2.
                                    if (pos1 == 0)
                                    {
                                        flag = false;
                                        _pininvoicetable_label_id = "0";
                                        for (int J = 0; J <= strnewar.Length - 1; J++)
                                        {
                                            _pininvoicetable_label_id = SaveLabelMasterDetail(strnewar[J].ToString().Trim(), _pininvoicetable_label_id.ToString()).ToString();
                                            ds_SyncDetailspath = Fill_Comment_Bookmark_Label_Details((DataSet)ds_SyncDetailspath);
                                        }
                                        return;
                                    }
                                    // A deeper level without any label of that name: the chain is
                                    // extended from the last matched parent.
                                    if (flag == false)
                                    {
                                        for (int pos3 = pos1; pos3 <= strnewar.Length - 1; pos3++)
                                        {
                                            _pininvoicetable_label_id = SaveLabelMasterDetail(strnewar[pos3].ToString().Trim(), _pininvoicetable_label_id.ToString()).ToString();
                                            ds_SyncDetailspath = Fill_Comment_Bookmark_Label_Details((DataSet)ds_SyncDetailspath);
                                        }
                                        return;
                                    }

                                }
                            }
                        }
                    }
                }
                return;
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                dtView1.Dispose();
                dtView1 = null;
                view2.Dispose();
                view2 = null;
                dtLables.Dispose();
                dtLables = null;
            }
        }
        /// <summary>
        /// Serves the same purpose as GetLables_inHilarcy_1_new with a different search. It tries
        /// prefixes of the XML chain from longest to shortest. For the deepest name of each prefix,
        /// it checks database labels of that name whose full chain equals the prefix. A label
        /// matching the whole chain means nothing is created. Otherwise partial matches are
        /// collected in tempdt, longest first, and the first one supplies the parent and the level
        /// to resume from. With no match at all, the whole chain is created from root "0".
        /// </summary>
        public void GetLables_inHilarcy_1(string label_id, DataSet ds_SyncDetailspath, DataSet ds_SyncDetailspath_Temp)
        {
            DataView dtView1 = new DataView();
            DataView view2 = new DataView();
            DataView view3 = new DataView();
            string strnew = "";
            string strnew1 = "";
            string strnew2 = "";
            string[] strnewar = null;
            string[] strnewar1 = null;
            string[] strnewar3 = null;
            bool flag = true;
            int z = 0;
            int w = 0;
            string _pininvoicetable_label_id = "0";
            DataTable dtLables = new DataTable("LabelMaster_Temp");
            dtLables.Columns.Add("ID", typeof(int));
            dtLables.Columns.Add("Label_Name", typeof(string));
            dtLables.Columns.Add("P_Label_id", typeof(string));
            DataTable tempdt = new DataTable("LabelMaster_Compare");
            tempdt.Columns.Add("Pathlength", typeof(int));
            tempdt.Columns.Add("Label_Path", typeof(string));
            tempdt.Columns.Add("Label_ID_Path", typeof(string));
            tempdt.Columns.Add("P_Label_ID", typeof(string));
            try
            {
                flag = false;
                if (ds_SyncDetailspath_Temp != null && ds_SyncDetailspath_Temp.Tables["LabelMaster"] != null)
                {
                    dtView1.Table = ds_SyncDetailspath_Temp.Tables["LabelMaster"];
                    dtView1.RowFilter = " ID ='" + label_id + "'";
                    if (dtView1.Count > 0)
                    {
                        strnew = dtView1[0][1].ToString();
                        strnew = GetLables_inHilarcy_2((string)label_id.ToString(), ds_SyncDetailspath_Temp.Tables["LabelMaster"], "ID");
                        // Leaf-first names from the XML LabelMaster, split with empty pieces
                        // removed.
                        strnewar = strnew.Trim().Split(Label_seprator, StringSplitOptions.RemoveEmptyEntries);
                        strnew = "";
                        _pininvoicetable_label_id = "";
                        for (int pos1 = strnewar.Length - 1; pos1 >= 0; pos1--)
                        {
                            strnew = strnew + strnewar[pos1].ToString() + "µ";
                        }
                        // The trailing µ is cut only for chains of two or more names. A
                        // single-level chain keeps it, so its full-chain comparison below does not
                        // succeed. A matching database label is then recorded in tempdt with
                        // Pathlength 1, and the creation loop has nothing left to insert.
                        if (strnew.Trim() != "")
                        {
                            if (strnewar.Length > 1)
                            {
                                strnew = strnew.Substring(0, strnew.Length - 1);
                            }

                        }
                        strnewar = strnew.Trim().Split(Label_seprator, StringSplitOptions.RemoveEmptyEntries);
                        w = 0;
                        // w counts processed levels, so z runs from the full chain length down to
                        // 1, and strnew1 is the first z names joined by µ. Example with [Work,
                        // Projects, Alpha]: z=3 gives "WorkµProjectsµAlpha", then "WorkµProjects",
                        // then "Work".
                        for (int pos1 = 0; pos1 <= strnewar.Length - 1; pos1++)
                        {
                            z = strnewar.Length - w;
                            flag = false;
                            strnew1 = "";
                            for (int pos1z = 0; pos1z < z; pos1z++)
                            {
                                strnew1 = strnew1 + strnewar[pos1z].ToString() + "µ";
                            }
                            if (strnew1.Trim() != "")
                            {
                                strnew1 = strnew1.Substring(0, strnew1.Length - 1);
                            }

                            dtView1 = new DataView();
                            // The snapshot table named Table3 is searched for labels carrying the
                            // deepest name of the current prefix.
                            dtView1.Table = ds_SyncDetailspath.Tables["Table3"];
                            dtView1.RowFilter = " Label_Name ='" + strnewar[z-1].Replace("'", "''") + "'";
                            if (dtView1.Count > 0)
                            {

                                for (int pos = 0; pos <= dtView1.Count - 1; pos++)
                                {
                                    strnew2 = "";
                                    label_id_path = "";
                                    // Reads the candidate's leaf-first name chain. Through the
                                    // label_id_path field set by the same call, it also reads the
                                    // leaf-first ID chain. label_id_path is cleared first, so a
                                    // failed lookup leaves it empty.
                                    strnew2 = GetLables_inHilarcy_2((string)dtView1[pos][0].ToString(), ds_SyncDetailspath.Tables["Table3"], "Label_ID");
                                    strnewar3 = strnew2.Trim().Split(Label_seprator, StringSplitOptions.RemoveEmptyEntries);
                                    strnewar1 = label_id_path.Trim().Split(Label_seprator, StringSplitOptions.RemoveEmptyEntries);

                                    label_id_path = "";
                                    strnew2 = "";
                                    // Both chains are reversed to root first in step, and trailing
                                    // separators are trimmed, so positions in the name chain and
                                    // the ID chain still correspond.
                                    for (int pos2 = strnewar3.Length - 1; pos2 >= 0; pos2--)
                                    {
                                        strnew2 = strnew2 + strnewar3[pos2].ToString() + "µ";
                                        label_id_path = label_id_path + strnewar1[pos2].ToString() + "µ";
                                    }
                                    if (strnew2.Trim() != "")
                                    {
                                        strnew2 = strnew2.Substring(0, strnew2.Length - 1);
                                    }
                                    if (label_id_path.Trim() != "")
                                    {
                                        label_id_path = label_id_path.Substring(0, label_id_path.Length - 1);

                                    }


                                    // A candidate is accepted only when its whole root-first chain
                                    // equals the current prefix. If it also equals the full XML
                                    // chain, the label already exists. Otherwise the prefix depth,
                                    // paths and the candidate's own ID are stored as a resume
                                    // point; strnewar1[0] is the first entry of the unreversed ID
                                    // chain, that own ID.
                                    if (strnew1 == strnew2)
                                    {
                                        if (strnew2.Trim() != "" && strnew.Trim() != "")
                                        {
                                            if (strnew == strnew2)
                                            {
                                                flag = true;
                                                break;
                                            }
                                            else
                                            {
                                                DataRow dr;
                                                dr = tempdt.NewRow();
                                                dr["Pathlength"] = strnewar3.Length;
                                                dr["Label_Path"] = strnew2;
                                                dr["Label_ID_Path"] = label_id_path;
                                                dr["P_Label_ID"] = strnewar1[0];
                                                tempdt.Rows.Add(dr);
                                            }

                                        }

                                    }
                                }
                            }
                            w = w + 1;
                            // strnew2 holds the last candidate's chain, so a full match found in
                            // the inner loop also ends the outer loop.
                            if (strnew == strnew2)
                            {
                                flag = true;
                                break;
                            }
                        }
                        if (flag == false)
                        {
                            // No prefix matched, so every name is inserted: the first under "0",
                            // each later one under the ID just returned.
                            if (flag == false && tempdt.Rows.Count <= 0)
                            {
                                _pininvoicetable_label_id = "0";
                                for (int pos1 = 0; pos1 <= strnewar.Length - 1; pos1++)
                                {
                                    _pininvoicetable_label_id = SaveLabelMasterDetail(strnewar[pos1].ToString().Trim(), _pininvoicetable_label_id.ToString()).ToString();
                                    ds_SyncDetailspath = Fill_Comment_Bookmark_Label_Details((DataSet)ds_SyncDetailspath);
                                }
                            }
                            else if (tempdt.Rows.Count > 0)
                            {
                                // Only the first row, the longest matched prefix, is used because
                                // of the return inside the loop. Example: database
                                // Work(5)→Projects(7) and XML chain Work, Projects, Alpha give
                                // rows (2, 7) and (1, 5). The first row inserts Alpha under 7.
                                foreach (DataRow dr in tempdt.Rows)
                                {
                                    _pininvoicetable_label_id = dr["P_Label_ID"].ToString();
                                    for (int pos1 = System.Convert.ToInt32(dr["Pathlength"].ToString()); pos1 <= strnewar.Length - 1; pos1++)
                                    {
                                        _pininvoicetable_label_id = SaveLabelMasterDetail(strnewar[pos1].ToString().Trim(), _pininvoicetable_label_id.ToString()).ToString();
                                        ds_SyncDetailspath = Fill_Comment_Bookmark_Label_Details((DataSet)ds_SyncDetailspath);
                                    }
                                    return;
                                }
                            }
                        }
                    }
                }
                return;
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                dtView1.Dispose();
                dtView1 = null;
                view2.Dispose();
                view2 = null;
                dtLables.Dispose();
                dtLables = null;
                tempdt.Dispose();
                tempdt = null;
            }
        }

        /// <summary>
        /// Uses the same matching as the three-argument GetLables_inHilarcy_1, but returns the
        /// database ID that stands for the XML label. That is the matching label's ID, or the ID
        /// returned by the last insert. It returns an empty string when label_id is not in the XML
        /// LabelMaster or the XML has no LabelMaster table. A single-level chain that already
        /// exists is found through tempdt and returns the matched ID, since no insert runs.
        /// </summary>
        public string GetLables_inHilarcy_1_return(string label_id, DataSet ds_SyncDetailspath, DataSet ds_SyncDetailspath_Temp)
        {
            DataView dtView1 = new DataView();
            DataView view2 = new DataView();
            DataView view3 = new DataView();
            string strnew = "";
            string strnew1 = "";
            string strnew2 = "";
            string[] strnewar = null;
            string[] strnewar1 = null;
            string[] strnewar3 = null;
            bool flag = true;
            int z = 0;
            int w = 0;
            string _pininvoicetable_label_id = "0";
            string _perantid = "";
            DataTable dtLables = new DataTable("LabelMaster_Temp");
            dtLables.Columns.Add("ID", typeof(int));
            dtLables.Columns.Add("Label_Name", typeof(string));
            dtLables.Columns.Add("P_Label_id", typeof(string));
            DataTable tempdt = new DataTable("LabelMaster_Compare");
            tempdt.Columns.Add("Pathlength", typeof(int));
            tempdt.Columns.Add("Label_Path", typeof(string));
            tempdt.Columns.Add("Label_ID_Path", typeof(string));
            tempdt.Columns.Add("P_Label_ID", typeof(string));
            try
            {
                flag = false;
                if (ds_SyncDetailspath_Temp != null && ds_SyncDetailspath_Temp.Tables["LabelMaster"] != null)
                {
                    dtView1.Table = ds_SyncDetailspath_Temp.Tables["LabelMaster"];
                    dtView1.RowFilter = " ID ='" + label_id + "'";
                    if (dtView1.Count > 0)
                    {
                        strnew = dtView1[0][1].ToString();
                        strnew = GetLables_inHilarcy_2((string)label_id.ToString(), ds_SyncDetailspath_Temp.Tables["LabelMaster"], "ID");
                        strnewar = strnew.Trim().Split(Label_seprator, StringSplitOptions.RemoveEmptyEntries);
                        strnew = "";
                        _pininvoicetable_label_id = "";
                        for (int pos1 = strnewar.Length - 1; pos1 >= 0; pos1--)
                        {
                            strnew = strnew + strnewar[pos1].ToString() + "µ";
                        }
                        if (strnew.Trim() != "")
                        {
                            if (strnewar.Length > 1)
                            {
                                strnew = strnew.Substring(0, strnew.Length - 1);
                            }

                        }
                        strnewar = strnew.Trim().Split(Label_seprator, StringSplitOptions.RemoveEmptyEntries);
                        w = 0;
                        for (int pos1 = 0; pos1 <= strnewar.Length - 1; pos1++)
                        {
                            z = strnewar.Length - w;
                            flag = false;
                            strnew1 = "";
                            for (int pos1z = 0; pos1z < z; pos1z++)
                            {
                                strnew1 = strnew1 + strnewar[pos1z].ToString() + "µ";
                            }
                            if (strnew1.Trim() != "")
                            {
                                strnew1 = strnew1.Substring(0, strnew1.Length - 1);
                            }

                            dtView1 = new DataView();
                            dtView1.Table = ds_SyncDetailspath.Tables["Table3"];
                            dtView1.RowFilter = " Label_Name ='" + strnewar[z - 1].Replace("'", "''") + "'";
                            if (dtView1.Count > 0)
                            {

                                for (int pos = 0; pos <= dtView1.Count - 1; pos++)
                                {
                                    strnew2 = "";
                                    label_id_path = "";
                                    strnew2 = GetLables_inHilarcy_2((string)dtView1[pos][0].ToString(), ds_SyncDetailspath.Tables["Table3"], "Label_ID");
                                    strnewar3 = strnew2.Trim().Split(Label_seprator, StringSplitOptions.RemoveEmptyEntries);
                                    strnewar1 = label_id_path.Trim().Split(Label_seprator, StringSplitOptions.RemoveEmptyEntries);

                                    label_id_path = "";
                                    strnew2 = "";
                                    for (int pos2 = strnewar3.Length - 1; pos2 >= 0; pos2--)
                                    {
                                        strnew2 = strnew2 + strnewar3[pos2].ToString() + "µ";
                                        label_id_path = label_id_path + strnewar1[pos2].ToString() + "µ";
                                    }
                                    if (strnew2.Trim() != "")
                                    {
                                        strnew2 = strnew2.Substring(0, strnew2.Length - 1);
                                    }
                                    if (label_id_path.Trim() != "")
                                    {
                                        label_id_path = label_id_path.Substring(0, label_id_path.Length - 1);

                                    }


                                    if (strnew1 == strnew2)
                                    {
                                        if (strnew2.Trim() != "" && strnew.Trim() != "")
                                        {
                                            if (strnew == strnew2)
                                            {
                                                // The existing label's ID is the result, and nothing
                                                // is created.
                                                _perantid = System.Convert.ToString(dtView1[pos][0]);
                                                flag = true;
                                                break;
                                            }
                                            else
                                            {
                                                DataRow dr;
                                                dr = tempdt.NewRow();
                                                dr["Pathlength"] = strnewar3.Length;
                                                dr["Label_Path"] = strnew2;
                                                dr["Label_ID_Path"] = label_id_path;
                                                dr["P_Label_ID"] = strnewar1[0];
                                                tempdt.Rows.Add(dr);
                                            }

                                        }

                                    }
                                }
                            }
                            w = w + 1;
                            if (strnew == strnew2)
                            {
                                flag = true;
                                break;
                            }
                        }
                        if (flag == false)
                        {
                            if (flag == false && tempdt.Rows.Count <= 0)
                            {
                                _pininvoicetable_label_id = "0";
                                for (int J = 0; J <= strnewar.Length - 1; J++)
                                {
                                    _pininvoicetable_label_id = SaveLabelMasterDetail(strnewar[J].ToString().Trim(), _pininvoicetable_label_id.ToString()).ToString();
                                    ds_SyncDetailspath = Fill_Comment_Bookmark_Label_Details((DataSet)ds_SyncDetailspath);
                                }
                                // The last inserted ID, the leaf's, is returned.
                                _perantid = _pininvoicetable_label_id.ToString();
                            }
                            else if (tempdt.Rows.Count > 0)
                            {
                                // Every collected row is processed in turn, longest prefix first,
                                // and _perantid ends with the value from the last one.
                                foreach (DataRow dr in tempdt.Rows)
                                {
                                    _pininvoicetable_label_id = dr["P_Label_ID"].ToString();
                                    for (int pos1 = System.Convert.ToInt32(dr["Pathlength"].ToString()); pos1 <= strnewar.Length - 1; pos1++)
                                    {
                                        _pininvoicetable_label_id = SaveLabelMasterDetail(strnewar[pos1].ToString().Trim(), _pininvoicetable_label_id.ToString()).ToString();
                                        ds_SyncDetailspath = Fill_Comment_Bookmark_Label_Details((DataSet)ds_SyncDetailspath);
                                    }
                                    _perantid = _pininvoicetable_label_id.ToString();
                                }

                            }
                        }
                    }
                }
                return _perantid;

            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                dtView1.Dispose();
                dtView1 = null;
                view2.Dispose();
                view2 = null;
                dtLables.Dispose();
                dtLables = null;
                tempdt.Dispose();
                tempdt = null;
            }
        }

        /// <summary>
        /// Attaches one database label to the destination copy of a path. The XML label's
        /// leaf-first name chain is compared, ignoring case, with the chains of the database labels
        /// FillLabelDetails returns for the same name, and the first equal one is taken. The attach
        /// happens only when the XML has exactly one LabelDetails row for this label at
        /// PrevDestpath. The target is strdestpath + acutalpath, and the document type comes from
        /// that row's column 1.
        /// </summary>
        public void GetLables_inHilarcy_1(string label_id, string PrevDestpath, string acutalpath, DataSet ds_SyncDetailspath_Temp, DataSet ds_SyncDetailspath, string strdestpath)
        {
            DataView dtView1 = new DataView(); DataView view2 = new DataView(); DataView view3 = new DataView();
            // Stays "0" when no database chain matches. The attach below still runs with "0" when
            // its own condition holds.
            string _labelid = "0";
            string strnew = "";
            DataTable dtLables = new DataTable("LabelMasterDB_Temp");
            cls_Label objLabel = new cls_Label();
            try
            {
                dtView1.Table = ds_SyncDetailspath_Temp.Tables["LabelMaster"];
                dtView1.RowFilter = " ID ='" + label_id + "'";
                if (dtView1.Count > 0)
                {
                    strnew = GetLables_inHilarcy_2((string)label_id.ToString(), ds_SyncDetailspath_Temp.Tables["LabelMaster"], "ID");
                    dtLables = FillLabelDetails((string)dtView1[0][1].ToString());
                    if (dtLables != null)
                    {
                        view2.Table = dtLables;
                        for (int pos1 = 0; pos1 <= view2.Count - 1; pos1++)
                        {
                            // Chains are compared leaf first. The candidate's chain is built from
                            // snapshot table 3, not from the FillLabelDetails result.
                            if (strnew.ToUpper() == GetLables_inHilarcy_2((string)view2[pos1][0].ToString(), ds_SyncDetailspath.Tables[3], "Label_ID").ToUpper())
                            {
                                _labelid = view2[pos1][0].ToString();
                                break;
                            }
                        }
                    }
                }
                // Atach labels to merge
                view2.Table = ds_SyncDetailspath_Temp.Tables["LabelDetails"];
                // Requiring exactly one row means no attach happens when the same label appears
                // twice for this path.
                view2.RowFilter = "Label_ID ='" + label_id + "' and Path='" + PrevDestpath.Replace("'", "''") + "'";
                if (view2.Count == 1 && _labelid.ToString().Trim() != "")
                {
                    // The two path parts are concatenated directly, so strdestpath and acutalpath
                    // must meet with exactly one separator between them.
                    objLabel.Attach_Personal_Label(_labelid.ToString(), (string)(strdestpath + acutalpath), view2[0][1].ToString());
                }
                return;
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                dtView1.Dispose();
                dtView1 = null;
            }
        }

        /// <summary>
        /// Looks for a row with the given name among the rows whose fieldname column equals lblid,
        /// and returns one of its columns as text, or an empty string if none matches. With
        /// fieldname exactly "P_Label_id" (ordinal, case-sensitive C# comparison) it returns column
        /// 0, the row's own ID. Any other field name returns column 2. lblid is inserted unquoted,
        /// so it has to be numeric.
        /// </summary>
        public string GetNextNode(string lblid, DataTable dt, string labelname, string fieldname, DataSet ds_SyncDetailspath)
        {
            DataView view1 = new DataView();
            try
            {
                view1.Table = dt;
                view1.RowFilter = fieldname + "=" + lblid;
                string _labid = "";
                if (view1.Count > 0)
                {
                    for (int pos = 0; pos <= view1.Count - 1; pos++)
                    {
                        if (view1[pos][1].ToString().Trim() == labelname.Trim())
                        {
                            if (fieldname == "P_Label_id")
                            {
                                _labid = view1[pos][0].ToString().Trim();
                                break;
                            }
                            else
                            {
                                _labid = view1[pos][2].ToString().Trim();
                                break;
                            }

                        }
                    }
                }
                return _labid;
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                view1 = null;
            }
        }

        /// <summary>
        /// Copies label label_id from snapshot table 3 into the export LabelMaster, then follows
        /// the parent column upward. Each ancestor not already present is added. The walk stops
        /// when a parent ID has no row (a root's parent 0 has none) or after as many steps as the
        /// table has rows. Example: Alpha(9, parent 7), Projects(7, parent 5), Work(5, parent 0),
        /// started at 9, add 9, 7 and 5. The starting label itself is added without a duplicate
        /// check, so callers pass only IDs new to LabelIDs.
        /// </summary>
        public void GetLables_inHilarcy(int label_id, DataSet ds_SyncDetailspath, System.Data.DataSet Infomachine_DS)
        {
            DataView view1 = new DataView();
            DataView view2 = new DataView();
            int _label_id = 0;
            try
            {
                view1.Table = ds_SyncDetailspath.Tables[3];
                view1.RowFilter = " Label_ID =" + label_id.ToString();
                if (view1.Count > 0)
                {
                    // Columns 0 to 3 of the snapshot row are ID, name, parent and date. A DBNull
                    // parent or date makes the conversions throw.
                    Infomachine_DS.Tables["LabelMaster"].Rows.Add(new object[] { System.Convert.ToInt32(view1[0][0]), (string)view1[0][1], System.Convert.ToInt32(view1[0][2]), (System.DateTime)view1[0][3] });
                    // A parent of 0 marks a root, so no walk is needed.
                    if (System.Convert.ToInt32(view1[0][2]) != 0)
                    {
                        _label_id = System.Convert.ToInt32(view1[0][2]);
                        // The foreach only bounds the walk to one step per table row, so a cycle
                        // in parent links cannot loop endlessly.
                        foreach (DataRow dr in ds_SyncDetailspath.Tables[3].Rows)
                        {
                            view1.Table = ds_SyncDetailspath.Tables[3];
                            view1.RowFilter = "Label_ID =" + _label_id.ToString();
                            if (view1.Count > 0)
                            {
                                view2.Table = Infomachine_DS.Tables["LabelMaster"];
                                view2.RowFilter = " ID =" + System.Convert.ToInt32(view1[0][0]).ToString();
                                if (view2.Count == 0)
                                {
                                    Infomachine_DS.Tables["LabelMaster"].Rows.Add(new object[] { System.Convert.ToInt32(view1[0][0]), (string)view1[0][1], System.Convert.ToInt32(view1[0][2]), (System.DateTime)view1[0][3] });
                                }
                                _label_id = System.Convert.ToInt32(view1[0][0]);
                                view1.Table = ds_SyncDetailspath.Tables[3];
                                view1.RowFilter = " Label_ID =" + _label_id.ToString();
                                if (view1.Count > 0)
                                {
                                    view2.Table = Infomachine_DS.Tables["LabelMaster"];
                                    view2.RowFilter = " ID =" + System.Convert.ToInt32(view1[0][0]).ToString();
                                    if (view2.Count == 0)
                                    {
                                        Infomachine_DS.Tables["LabelMaster"].Rows.Add(new object[] { System.Convert.ToInt32(dr["Label_ID"]), (string)dr["Label_Name"], System.Convert.ToInt32(dr["P_Label_ID"]), (System.DateTime)dr["Created_date"] });
                                    }
                                    // Moves up one level. A root's parent 0 is not found on the
                                    // next pass, which ends the walk.
                                    _label_id = System.Convert.ToInt32(view1[0][2]);

                                }
                                else
                                {
                                    break;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                return;
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                view1.Dispose();
                view1 = null;
                view2.Dispose();
                view2 = null;
            }
        }
        /// <summary>
        /// Walks from the row whose param_filter column equals label_id up through column 2, the
        /// parent, and returns the names µ-joined, leaf first. Example: Alpha(9, parent 7),
        /// Projects(7, parent 5), Work(5, parent 0), started at 9, give "AlphaµProjectsµWork" and
        /// leave "9µ7µ5" in label_id_path. The walk stops at parent "0", at a parent with no row,
        /// or after one step per row. An unknown label_id gives an empty string.
        /// </summary>
        public string GetLables_inHilarcy_2(string label_id, DataTable DT, string param_filter)
        {
            DataView dtView1 = new DataView();
            DataView view2 = new DataView();
            string _labeled = "";
            string _labelName = "";

            try
            {
                dtView1.Table = DT;
                dtView1.RowFilter = param_filter + "='" + label_id + "'";
                if (dtView1.Count > 0)
                {
                    _labelName = dtView1[0][1].ToString().Trim();
                    // The start row's own ID opens the ID chain kept in the label_id_path field.
                    label_id_path = dtView1[0][0].ToString().Trim();

                    // Compared as text, so a parent stored as "0" ends the chain, and the start
                    // row's name is then the only entry.
                    if (dtView1[0][2].ToString() != "0")
                    {
                        _labeled = dtView1[0][2].ToString().Trim();
                        foreach (DataRow dr in DT.Rows)
                        {
                            dtView1.Table = DT;
                            dtView1.RowFilter = param_filter + "='" + _labeled + "'";
                            if (dtView1.Count > 0)
                            {
                                _labelName = _labelName + "µ" + dtView1[0][1].ToString();
                                label_id_path = label_id_path + "µ" + dtView1[0][0].ToString().Trim();
                                view2.Table = DT;
                                _labeled = dtView1[0][2].ToString().Trim();
                                if (_labeled == "0")
                                {
                                    break;
                                }

                            }

                        }
                    }

                }
                return _labelName;
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                dtView1.Dispose();
                dtView1 = null;
                view2.Dispose();
                view2 = null;
            }
        }

        /// <summary>
        /// Returns the first table of check_LabelExit's result for the name. Callers read its
        /// column 0 as the database label IDs to test.
        /// </summary>
        public System.Data.DataTable FillLabelDetails(String label_name)
        {
            try
            {
                return check_LabelExit(label_name).Tables[0];
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// For each XML LabelDetails row at exactly PrevDestpath, hands its label ID (column 3) to
        /// the six-argument GetLables_inHilarcy_1. That method attaches the matching database label
        /// to strdestpath + exactpath. Nothing happens unless the XML has both LabelMaster and
        /// LabelDetails tables.
        /// </summary>
        public void Check_LabelDetails(string PrevDestpath, string exactpath, DataSet ds_SyncDetailspath_Temp, DataSet ds_SyncDetailspath, string strdestpath)
        {
            DataView view1 = new DataView();
            try
            {
                if (ds_SyncDetailspath_Temp.Tables["LabelMaster"] != null && ds_SyncDetailspath_Temp.Tables["LabelDetails"] != null)
                {
                    view1.Table = ds_SyncDetailspath_Temp.Tables["LabelDetails"];
                    view1.RowFilter = "Path ='" + PrevDestpath.Replace("'", "''") + "'";
                    int pos = 0;
                    pos = 0;
                    for (; pos <= view1.Count - 1; pos++)
                    {

                        GetLables_inHilarcy_1((string)view1[pos][3].ToString(), PrevDestpath, exactpath, ds_SyncDetailspath_Temp, ds_SyncDetailspath, strdestpath);
                    }
                }
                return;

            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                view1 = null;
            }
        }

        /// <summary>
        /// Returns a view of dt_label limited to rows whose path equals path exactly. With a null
        /// table, the view has no table and no filter.
        /// </summary>
        public DataView CheckLabelExist(System.Data.DataTable dt_label, string path)
        {
            DataView view = new DataView();
            try
            {
                if (dt_label != null)
                {
                    view.Table = dt_label;
                    view.RowFilter = "path ='" + path.Replace("'", "''") + "'";
                }
                return view;
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                // The return value was evaluated before this runs, so clearing the local does not
                // affect what the caller receives.
                view = null;

            }
        }

        /// <summary>
        /// Loads the snapshot for the trimmed path through Doc_Comments_Label_Bookmark_TransFiles.
        /// The result replaces the argument and has no DestPath table.
        /// </summary>
        public DataSet Fill_Comment_Bookmark_Label_Details(System.Data.DataSet ds_SyncDetailspath, string path)
        {
            try
            {

                #region "Get selected folder Comments or Bookmarks or Labels"

                ds_SyncDetailspath = Doc_Comments_Label_Bookmark_TransFiles(path.Trim());

                #endregion

                return ds_SyncDetailspath;
            }
            catch (System.Exception err)
            {
                throw err;
            }
        }
        /// <summary>
        /// Performs the same load as the two-argument path overload.
        /// </summary>
        public DataSet Fill_Comment_Bookmark_Label_Details(System.Data.DataSet ds_SyncDetailspath, string path, int tableType)
        {
            try
            {

                #region "Get selected folder Comments or Bookmarks or Labels"

                ds_SyncDetailspath = Doc_Comments_Label_Bookmark_TransFiles(path.Trim());

                #endregion

                return ds_SyncDetailspath;
            }
            catch (System.Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Transfer form of CheckPathexistinDB: rows matching sourcepath are copied into the export
        /// DataSet with sourcepath itself kept as Path instead of a destination path. The same
        /// flags, positional columns and once-per-label expansion through LabelIDs apply.
        /// </summary>
        public DataSet checkPathexistinDB(string sourcepath, DataSet ds_TransDetailspath, System.Data.DataSet Infomachine_DS, int transbookmark, int transcomments, int translabels)
        {

            DataView view1 = new DataView(); DataView view2 = new DataView();
            int pos1;            
            try
            {
                if (ds_TransDetailspath != null)
                {
                    if (ds_TransDetailspath.Tables[0] != null && transbookmark == 1)
                    {
                        #region "Filling Bookmark Details"
                        view1.Table = ds_TransDetailspath.Tables[0];
                        view1.RowFilter = " Path= '" + sourcepath.Replace("'", "''") + "'";
                        if (view1.Count > 0)
                        {
                            Infomachine_DS.Tables["BookmarkDetails"].Rows.Add(new object[] { System.Convert.ToInt32(view1[0][0]), System.Convert.ToInt32(view1[0][1]), sourcepath, (System.DateTime)view1[0][3] });
                        }
                        #endregion Filling Bookmark Details
                    }
                    if (ds_TransDetailspath.Tables[1] != null && transcomments == 1)
                    {
                        #region "Filling comments Details"
                        view1.Table = ds_TransDetailspath.Tables[1];
                        view1.RowFilter = " Path= '" + sourcepath.Replace("'", "''") + "'";
                        if (view1.Count > 0)
                        {
                            pos1 = 0;
                            pos1 = 0;
                            for (; pos1 <= view1.Count - 1; pos1++)
                            {
                                Infomachine_DS.Tables["CommentDetails"].Rows.Add(new object[] { System.Convert.ToInt32(view1[pos1][0]), System.Convert.ToInt32(view1[pos1][1]), sourcepath, (string)view1[pos1][3], (System.DateTime)view1[pos1][4] });
                            }
                        }
                        #endregion  Filling comments Details
                    }
                    if (ds_TransDetailspath.Tables[2] != null && translabels == 1)
                    {
                        #region Filling Labels Details
                        view1.Table = ds_TransDetailspath.Tables[2];
                        view1.RowFilter = " Path= '" + sourcepath.Replace("'", "''") + "'";
                        if (view1.Count > 0)
                        {
                            pos1 = 0;
                            pos1 = 0;
                            for (; pos1 <= view1.Count - 1; pos1++)
                            {
                                view2.Table = Infomachine_DS.Tables["LabelIDs"];
                                view2.RowFilter = "ID=" + System.Convert.ToInt32(view1[pos1][2]).ToString();
                                if (view2.Count == 0)
                                {
                                    Infomachine_DS.Tables["LabelIDs"].Rows.Add(new object[] { System.Convert.ToInt32(view1[pos1][2]) });
                                    GetLables_inHilarcy(System.Convert.ToInt32(view1[pos1][2]), ds_TransDetailspath, Infomachine_DS);
                                }
                                Infomachine_DS.Tables["LabelDetails"].Rows.Add(new object[] { System.Convert.ToInt32(view1[pos1][0]), System.Convert.ToInt32(view1[pos1][1]), sourcepath, System.Convert.ToInt32(view1[pos1][2]), (System.DateTime)view1[pos1][4] });

                            }
                        }
                        #endregion Filling Labels Details
                    }
                }
                return Infomachine_DS;

            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                view1.Dispose();
                view1 = null;
                view2.Dispose();
                view2 = null;
            }
        }

        /// <summary>
        /// Imports an XML descriptor file stored next to the files it describes. Each row's path is
        /// reduced to its file name and placed in the XML file's own folder, so folder structure is
        /// dropped. Example: an XML in D with row path R\sub\a.doc gives D\a.doc. Before each row,
        /// the snapshot is reloaded for that new path, and the six-argument
        /// Save_Bookmark_Comments_Label_Details applies only the enabled kind. Sets ds_XmlData,
        /// ds_AcutalData and, for labels, a fresh dt_label, which that overload reads.
        /// </summary>
        public void CovertPath_forzip(String xmlfilename, int intbookmark, int intcomment, int intlabel)
        {
            try
            {
                ds_XmlData = new DataSet();
                ds_AcutalData = new DataSet();
                string _Destpath = "";
                string _newpath = "";
                // ReadXml infers tables from the file's elements, so only the tables the file
                // contains exist. Each table is checked before use.
                ds_XmlData.ReadXml(xmlfilename);
                _Destpath = System.IO.Path.GetDirectoryName(xmlfilename).ToString();

                if (ds_XmlData.Tables["BookmarkDetails"] != null && intbookmark == 1)
                {
                    foreach (DataRow dr in ds_XmlData.Tables["BookmarkDetails"].Rows)
                    {
                        _newpath = "";
                        _newpath = _Destpath + @"\" + System.IO.Path.GetFileName((String)dr["path"].ToString());
                        // The snapshot is reloaded for each row, so the duplicate checks in the
                        // save call work on data read after the previous row was saved.
                        ds_AcutalData = Fill_Comment_Bookmark_Label_Details(ds_AcutalData, (String)_newpath);
                        Save_Bookmark_Comments_Label_Details(_newpath, (String)dr["path"].ToString(), intbookmark, 0, 0, "");

                    }
                }
                if (ds_XmlData.Tables["CommentDetails"] != null && intcomment == 1)
                {
                    foreach (DataRow dr in ds_XmlData.Tables["CommentDetails"].Rows)
                    {
                        _newpath = "";
                        _newpath = _Destpath + @"\" + System.IO.Path.GetFileName((String)dr["path"].ToString());
                        ds_AcutalData = Fill_Comment_Bookmark_Label_Details(ds_AcutalData, (String)_newpath);
                        Save_Bookmark_Comments_Label_Details(_newpath, (String)dr["path"].ToString(), 0, intcomment, 0, "");

                    }
                }
                if (ds_XmlData.Tables["LabelDetails"] != null && intlabel == 1)
                {
                    try
                    {
                        // A new dt_label for each run means a label chain is rebuilt at most once
                        // per run.
                        dt_label = new DataTable("dt_label_temp");
                        dt_label.Columns.Add("Label_ID", typeof(int));

                        foreach (DataRow dr in ds_XmlData.Tables["LabelDetails"].Rows)
                        {
                            _newpath = "";
                            _newpath = _Destpath + @"\" + System.IO.Path.GetFileName((String)dr["path"].ToString());
                            ds_AcutalData = Fill_Comment_Bookmark_Label_Details(ds_AcutalData, (String)_newpath);
                            // The label ID passed along is the XML's ID. SaveLabelDetailsZip maps
                            // it to a database label by its name chain.
                            Save_Bookmark_Comments_Label_Details(_newpath, (String)dr["path"].ToString(), 0, 0, intlabel, (String)dr["Label_ID"].ToString());
                        }


                    }
                    catch (System.Exception err)
                    {
                        throw err;
                    }
                    finally
                    {
                        // The disposed table stays in the field until the next run replaces it.
                        dt_label.Dispose();
                    }
                }
                return;

            }
            catch (System.Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Same import as CovertPath_forzip, except that files are placed in the folder of
        /// strfilepath instead of the XML file's folder, so the XML can be read from another
        /// location.
        /// </summary>
        public void CovertPath_forSocket(string strfilepath, String xmlfilename, int intbookmark, int intcomment, int intlabel)
        {
            try
            {
                ds_XmlData = new DataSet();
                ds_AcutalData = new DataSet();
                string _Destpath = "";
                string _newpath = "";
                ds_XmlData.ReadXml(xmlfilename);
                _Destpath = System.IO.Path.GetDirectoryName(strfilepath).ToString();
                if (ds_XmlData.Tables["BookmarkDetails"] != null && intbookmark == 1)
                {
                    foreach (DataRow dr in ds_XmlData.Tables["BookmarkDetails"].Rows)
                    {
                        _newpath = "";
                        _newpath = _Destpath + @"\" + System.IO.Path.GetFileName((String)dr["path"].ToString());
                        ds_AcutalData = Fill_Comment_Bookmark_Label_Details(ds_AcutalData, (String)_newpath);
                        Save_Bookmark_Comments_Label_Details(_newpath, (String)dr["path"].ToString(), intbookmark, 0, 0, "");

                    }
                }
                if (ds_XmlData.Tables["CommentDetails"] != null && intcomment == 1)
                {
                    foreach (DataRow dr in ds_XmlData.Tables["CommentDetails"].Rows)
                    {
                        _newpath = "";
                        _newpath = _Destpath + @"\" + System.IO.Path.GetFileName((String)dr["path"].ToString());
                        ds_AcutalData = Fill_Comment_Bookmark_Label_Details(ds_AcutalData, (String)_newpath);
                        Save_Bookmark_Comments_Label_Details(_newpath, (String)dr["path"].ToString(), 0, intcomment, 0, "");

                    }
                }
                if (ds_XmlData.Tables["LabelDetails"] != null && intlabel == 1)
                {
                    try
                    {
                        dt_label = new DataTable("dt_label_temp");
                        dt_label.Columns.Add("Label_ID", typeof(int));

                        foreach (DataRow dr in ds_XmlData.Tables["LabelDetails"].Rows)
                        {
                            _newpath = "";
                            _newpath = _Destpath + @"\" + System.IO.Path.GetFileName((String)dr["path"].ToString());
                            ds_AcutalData = Fill_Comment_Bookmark_Label_Details(ds_AcutalData, (String)_newpath);
                            Save_Bookmark_Comments_Label_Details(_newpath, (String)dr["path"].ToString(), 0, 0, intlabel, (String)dr["Label_ID"].ToString());
                        }


                    }
                    catch (System.Exception err)
                    {
                        throw err;
                    }
                    finally
                    {
                        dt_label.Dispose();
                    }
                }
                return;

            }
            catch (System.Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Same as CheckLabelExist, filtering on the Path column.
        /// </summary>
        public DataView CheckLabelExistinforZip(System.Data.DataTable dt_label, string path)
        {
            DataView view = new DataView();
            try
            {
                if (dt_label != null)
                {
                    view.Table = dt_label;
                    view.RowFilter = "Path ='" + path.Replace("'", "''") + "'";
                }
                return view;
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                view = null;

            }
        }

        /// <summary>
        /// Replaces the ds_AcutalData field with a full snapshot from
        /// Doc_Comments_Label_Bookmark_SyncList, not one loaded for a single path.
        /// </summary>
        public void Fill_Comment_Bookmark_Label_Path_Details()
        {
            try
            {
                #region "Get selected folder Comments or Bookmarks or Labels"

                ds_AcutalData = Doc_Comments_Label_Bookmark_SyncList();

                #endregion
            }
            catch (System.Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Inserts a label under P_Label_ID and returns the integer from
        /// Label_Master_Insert_Tree_Transfer_For_Sync. Callers use that value as the parent of the
        /// next name. P_Label_ID is parsed with Convert.ToInt32: callers pass "0" for a root, and
        /// an empty or non-numeric value throws FormatException.
        /// </summary>
        public int SaveLabelMasterDetail(String label_name, string P_Label_ID)
        {
            try
            {
                return Label_Master_Insert_Tree_Transfer_For_Sync(label_name, System.Convert.ToInt32(P_Label_ID));
            }
            catch (System.Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Applies one ORGSync XML (ds_SyncDetailspath_Temp) to the files under destpath. The
        /// database snapshot ds_SyncDetailspath is used only for label lookups. Each stored path is
        /// rebased from the sourcepath root onto destpath. Existing files get document type 1,
        /// existing folders 2, and missing paths are skipped. Each kind is collected into one list
        /// and attached in a single call. Labels are first mapped from XML IDs to database IDs,
        /// creating missing chains, and then attached with the mapped IDs.
        /// </summary>
        public void Save_Bookmark_Comments_Label_Details_SyncMultiple(string destpath, string sourcepath, DataSet ds_SyncDetailspath, DataSet ds_SyncDetailspath_Temp, int syncbookmark, int synccomments, int synclabels, System.Data.DataTable dt_label)
        {
            DataView view1 = new DataView();
            DataView view2 = new DataView();
            int pos1 = 0;
            string _drstpath = "";

            DataView tempview1 = new DataView();
            DataView tempview2 = new DataView();
            DataView tempview3 = new DataView();
            DataTable dt_labelTemp = new DataTable("dt_label_temp");
            DataRow dr;
            string label_id_DB = "";
            DataView tempviewfinal = new DataView();
            List<MelriNix.Classes.Entity.Label_Documents> lstLabelDocuments = new List<MelriNix.Classes.Entity.Label_Documents>();
            List<MelriNix.Classes.Entity.Bookmarks_doc> lstBookmarks_Documents = new List<MelriNix.Classes.Entity.Bookmarks_doc>();
            List<MelriNix.Classes.Entity.Doc_Comments> lstcomments_doc = new List<MelriNix.Classes.Entity.Doc_Comments>();
            cls_Label objLabelCls = new cls_Label();
            // Maps each XML label ID to the database ID chosen for it in the first label pass.
            dt_labelTemp.Columns.Add("Label_ID_XML", typeof(int));
            dt_labelTemp.Columns.Add("Label_ID_DB", typeof(int));


            try
            {

                #region "Take sync value from Xml file to saves put values in to lables details"
                if (ds_SyncDetailspath_Temp != null)
                {
                    if (ds_SyncDetailspath_Temp.Tables["BookmarkDetails"] != null && syncbookmark == 1)
                    {
                        #region "Filling Bookmark Details"
                        view1.Table = ds_SyncDetailspath_Temp.Tables["BookmarkDetails"];
                        
                        if (view1.Count > 0)
                        {
                            pos1 = 0;
                            for (; pos1 <= view1.Count - 1; pos1++)
                            {
                                _drstpath = "";
                                 // Rebasing works as in CheckPathexistinDB_SyncMultiple. The root
                                 // is cut by length and destpath prefixed, so both roots must end
                                 // alike, and a path shorter than sourcepath throws.
                                 _drstpath = destpath + view1[pos1][2].ToString().Substring(sourcepath.Length);
                                if (File.Exists(_drstpath))
                                {

                                                    objLabelCls.SetValue_Bookmarks_doc(lstBookmarks_Documents, _drstpath, 1);                                                

                                }
                                else if (Directory.Exists(_drstpath))
                                {

                                                    objLabelCls.SetValue_Bookmarks_doc(lstBookmarks_Documents, _drstpath, 2);
                                                
                                                
                                }

                                
                            }
                            // Called once after the loop with every collected bookmark.
                            objLabelCls.Attach_Bookmarks(lstBookmarks_Documents);
                        }
                        #endregion Filling Bookmark Details
                    }
                    if (ds_SyncDetailspath_Temp.Tables["CommentDetails"] != null && synccomments == 1)
                    {
                        #region "Filling comments details"
                        view1.Table = ds_SyncDetailspath_Temp.Tables["CommentDetails"];
                        
                        if (view1.Count > 0)
                        {
                            pos1 = 0;
                            pos1 = 0;
                            for (; pos1 <= view1.Count - 1; pos1++)
                            {
                                _drstpath = "";
                                _drstpath = destpath + view1[pos1][2].ToString().Substring(sourcepath.Length);
                                if (File.Exists(_drstpath))
                                {
                                                    // The path goes through
                                                    // Functions.Get_path_OR_EntryID before it is stored
                                                    // with the comment text from column 3.
                                                    objLabelCls.SetValue_Doc_Comments(lstcomments_doc, Functions.Get_path_OR_EntryID((string)_drstpath).ToString(), view1[pos1][3].ToString(), 1);                                                
                                }
                                else if (Directory.Exists(_drstpath))
                                {
                                                    objLabelCls.SetValue_Doc_Comments(lstcomments_doc, Functions.Get_path_OR_EntryID((string)_drstpath).ToString(), view1[pos1][3].ToString(), 2);
                                                
                                }
                            }
                            objLabelCls.Attach_Personal_Comments_Sync(lstcomments_doc);
                        }
                        #endregion  Filling comments details
                    }
                    if (ds_SyncDetailspath_Temp.Tables["LabelDetails"] != null && synclabels == 1)
                    {
                        #region Filling Labels details
                        tempview1 = new DataView();
                        // ToTable(true, ...) keeps distinct Label_ID values, so each XML label is
                        // mapped once however many paths carry it.
                        tempview1.Table = ds_SyncDetailspath_Temp.Tables["LabelDetails"].DefaultView.ToTable(true, new string[] { "Label_ID" });
                        if (tempview1.Count > 0)
                        {
                            for (int pos = 0; pos <= tempview1.Count - 1; pos++)
                            {
                                // Matches or creates the label's chain in the database and returns
                                // the database ID.
                                label_id_DB = GetLables_inHilarcy_1_return((string)tempview1[pos][0].ToString(), ds_SyncDetailspath, ds_SyncDetailspath_Temp);
                                // Reloaded after every mapping, so the next label's chain lookup
                                // sees the labels just inserted.
                                ds_SyncDetailspath = Fill_Comment_Bookmark_Label_Details((DataSet)ds_SyncDetailspath);

                                dr = dt_labelTemp.NewRow();
                                dr["Label_ID_XML"] = System.Convert.ToInt32(tempview1[pos][0].ToString().Trim());
                                // An empty result (label not in the XML LabelMaster) fails
                                // Convert.ToInt32 here, which aborts the import of this file.
                                dr["Label_ID_DB"] = System.Convert.ToInt32(label_id_DB.ToString().Trim());
                                dt_labelTemp.Rows.Add(dr);

                            }
                        }
                        view1 = new DataView();
                        view1.Table = ds_SyncDetailspath_Temp.Tables["LabelDetails"];
                        pos1 = 0;
                        for (; pos1 <= view1.Count - 1; pos1++)
                        {
                            _drstpath = "";
                            _drstpath = view1[pos1][2].ToString().Substring(sourcepath.Length);
                            _drstpath = destpath + _drstpath;
                            tempview1 = new DataView();
                            tempview1.Table = dt_labelTemp;
                            // Numeric, unquoted filter on the XML ID. A row whose label was not
                            // mapped is skipped.
                            tempview1.RowFilter = " Label_ID_XML=" + view1[pos1][3].ToString().Trim();
                            if (tempview1.Count > 0)
                            {
                                if (File.Exists(_drstpath))
                                {

                                 // Column 1 of the mapping row is the database label ID.
                                 objLabelCls.SetValue_Label_Documents(lstLabelDocuments, _drstpath, tempview1[0][1].ToString(), 1);                                   
                                                
                                }
                                else if (Directory.Exists(_drstpath))
                                {

                                                    objLabelCls.SetValue_Label_Documents(lstLabelDocuments, _drstpath, tempview1[0][1].ToString(), 2);
                                                
                                                
                                }

                            }
                        }
                        objLabelCls.Attach_Personal_Label(lstLabelDocuments);
                        #endregion Filling Labels details
                    }
                }

                return;
                #endregion
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                view1.Dispose();
                view1 = null;
                view2.Dispose();
                view2 = null;
                tempviewfinal.Dispose();
                tempviewfinal = null;
                tempview1.Dispose();
                tempview1 = null;
                tempview2.Dispose();
                tempview2 = null;
                tempview3.Dispose();
                tempview3 = null;
                dt_labelTemp.Dispose();
                dt_labelTemp = null;

                lstcomments_doc = null;
                lstBookmarks_Documents = null;
                lstLabelDocuments = null;

                objLabelCls = null;
            }
        }


        /// <summary>
        /// Applies the ds_XmlData rows for sourcepath to destPath, for the one kind whose flag is
        /// 1. Bookmarks and comments already present at destPath in ds_AcutalData are skipped;
        /// comments count as present when their text matches. For labels, each XML label not yet in
        /// the dt_label field is recorded there and its chain matched or created.
        /// SaveLabelDetailsZip then attaches labelid. Relies on the fields set by CovertPath_forzip
        /// or CovertPath_forSocket.
        /// </summary>
        public void Save_Bookmark_Comments_Label_Details(string destPath, string sourcepath, int intbookmark, int intcomment, int intlabel, string labelid)
        {

            DataView view1 = new DataView();
            DataView view2 = new DataView();
            DataView tempview1;
            DataView tempview2;
            bool _labelex_status = false;
            List<MelriNix.Classes.Entity.Label_Documents> lstLabelDocuments = new List<MelriNix.Classes.Entity.Label_Documents>();
            List<MelriNix.Classes.Entity.Bookmarks_doc> lstBookmarks_Documents = new List<MelriNix.Classes.Entity.Bookmarks_doc>();
            List<MelriNix.Classes.Entity.Doc_Comments> lstcomments_doc = new List<MelriNix.Classes.Entity.Doc_Comments>();
            cls_Label objLabelCls = new cls_Label();
            try
            {
                string _filename = "";
                _filename = System.IO.Path.GetFileName(destPath);

                if (ds_XmlData != null)
                {
                    if (ds_XmlData.Tables["BookmarkDetails"] != null && intbookmark == 1)
                    {
                        #region "Filling Bookmark Details"
                        view1.Table = ds_XmlData.Tables["BookmarkDetails"];
                       // Matches on the full stored path, since the XML rows still carry the paths
                       // from the exporting side.
                       view1.RowFilter = "Path='" + ((string)sourcepath).Replace("'", "''") + "'";
                        if (view1.Count > 0)
                        {
                            view2.Table = ds_AcutalData.Tables[0];
                            view2.RowFilter = " Path= '" + destPath.Replace("'", "''") + "'";
                            // Only a destination without a bookmark gets one: type 1 for a file, 2
                            // for a folder. A path that is neither gets no entry.
                            if (view2.Count == 0)
                            {
                                if (File.Exists(destPath))
                                {

                                    objLabelCls.SetValue_Bookmarks_doc(lstBookmarks_Documents, destPath, 1);                                    
                                }
                                else if (Directory.Exists(destPath))
                                {

                                    objLabelCls.SetValue_Bookmarks_doc(lstBookmarks_Documents, destPath, 2);
                                    
                                }
                                objLabelCls.Attach_Bookmarks(lstBookmarks_Documents);
                            }
                        }
                        #endregion Filling Bookmark Details
                    }
                    if (ds_XmlData.Tables["CommentDetails"] != null && intcomment == 1)
                    {
                        #region "Filling comments details"
                        view1.Table = ds_XmlData.Tables["CommentDetails"];
                        view1.RowFilter = "Path='" + ((string)sourcepath).Replace("'", "''") + "'";
                        int pos1 = 0;
                        pos1 = 0;
                        for (; pos1 <= view1.Count - 1; pos1++)
                        {
                            view2.Table = ds_AcutalData.Tables[1];
                            // The XML comment text is trimmed before it is compared with the
                            // stored comments at destPath.
                            view2.RowFilter = " Path= '" + destPath.Replace("'", "''") + "' and comments= '" + view1[pos1][3].ToString().Replace("'", "''").Trim() + "'";
                            if (view2.Count == 0)
                            {
                                if (File.Exists(destPath))
                                {

                                    // The document type comes from the XML row's column 1, not
                                    // from the file check.
                                    objLabelCls.SetValue_Doc_Comments(lstcomments_doc, Functions.Get_path_OR_EntryID((string)destPath).ToString(), view1[pos1][3].ToString(), System.Convert.ToInt32(view1[pos1][1].ToString()));
                                    objLabelCls.Attach_Personal_Comments_Sync(lstcomments_doc);
                                }
                                else
                                {
                                    objLabelCls.SetValue_Doc_Comments(lstcomments_doc, Functions.Get_path_OR_EntryID((string)destPath).ToString(), view1[pos1][3].ToString(), System.Convert.ToInt32(view1[pos1][1].ToString()));
                                    objLabelCls.Attach_Personal_Comments_Sync(lstcomments_doc);
                                    
                                }
                            }

                        }
                        #endregion  Filling comments details
                    }
                    if (ds_XmlData.Tables["LabelDetails"] != null && intlabel == 1)
                    {
                        #region Filling Labels Details
                        tempview1 = new DataView();
                        DataView tempview2pp = new DataView();
                        tempview2 = new DataView();
                        // XML label rows for this exact source path.
                        tempview1 = CheckLabelExistinforZip(ds_XmlData.Tables["LabelDetails"], (string)sourcepath);
                        tempview2.Table = dt_label;

                        if (tempview1 != null && tempview1.Count > 0)
                        {
                            for (int J = 0; J <= tempview1.Count - 1; J++)
                            {


                                // tempview2 covers the dt_label field. Whether it has rows decides
                                // between the filtered check below and the plain scan in the else
                                // branch; both end in the same record-then-rebuild step.
                                if (tempview2.Count > 0)
                                {


                                    for (int I = 0; I <= tempview1.Count - 1; I++)
                                    {
                                        if (dt_label != null)
                                        {
                                            tempview2.Table = dt_label;
                                            tempview2.RowFilter = " Label_ID='" + tempview1[J][3].ToString() + "'";
                                            if (tempview2 != null && tempview2.Count <= 0 && tempview1[J][3].ToString() != "")
                                            {
                                                _labelex_status = false;
                                                if (dt_label.Rows.Count <= 0)
                                                {
                                                    _labelex_status = false;
                                                }
                                                else
                                                {
                                                    foreach (DataRow dr1 in dt_label.Rows)
                                                    {
                                                        if (dr1["Label_ID"].ToString().Trim() == tempview1[J][3].ToString().Trim())
                                                        {
                                                            _labelex_status = true;
                                                        }
                                                    }
                                                }
                                                // A label is recorded before its chain is rebuilt,
                                                // and the path snapshot is reloaded afterwards.
                                                // Later rows and SaveLabelDetailsZip therefore work
                                                // on data read after the new labels were created.
                                                if (_labelex_status == false)
                                                {
                                                    dt_label.Rows.Add(new object[] { System.Convert.ToInt32(tempview1[J][3]) });
                                                    GetLables_inHilarcy_1((string)tempview1[J][3].ToString(), ds_AcutalData, ds_XmlData);
                                                    ds_AcutalData = Fill_Comment_Bookmark_Label_Details(ds_AcutalData, destPath);
                                                }

                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    _labelex_status = false;
                                    if (dt_label.Rows.Count <= 0)
                                    {
                                        _labelex_status = false;
                                    }
                                    else
                                    {
                                        foreach (DataRow dr1 in dt_label.Rows)
                                        {
                                            if (dr1["Label_ID"].ToString().Trim() == tempview1[J][3].ToString().Trim())
                                            {
                                                _labelex_status = true;
                                            }
                                        }
                                    }
                                    if (_labelex_status == false)
                                    {
                                        dt_label.Rows.Add(new object[] { System.Convert.ToInt32(tempview1[J][3]) });
                                        GetLables_inHilarcy_1((string)tempview1[J][3].ToString(), ds_AcutalData, ds_XmlData);
                                        ds_AcutalData = Fill_Comment_Bookmark_Label_Details(ds_AcutalData, destPath);
                                    }
                                }


                            }


                        }
                        // Attaches labelid, the XML label of the row being processed, after
                        // mapping it to a database label by its name chain.
                        SaveLabelDetailsZip(labelid, destPath, sourcepath);
                        #endregion Filling Labels Details
                    }
                }

                return;
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                tempview1 = null;
                tempview2 = null;
                lstBookmarks_Documents = null;
                lstcomments_doc = null;
                objLabelCls = null;
                view1.Dispose();
                view1 = null;
                view2.Dispose();
                view2 = null;

            }
        }

        /// <summary>
        /// Applies one exported XML (ds_SyncDetailspath_Temp) to a single destination item,
        /// drstpath. XML rows are selected by their path relative to the DestPath root, compared
        /// with exacatpath. Bookmarks and comments not yet in the snapshot ds_SyncDetailspath are
        /// attached. For labels, each XML label of the path not already in the caller's dt_label
        /// has its chain rebuilt and is returned in dt_labelTemp. Check_LabelDetails then attaches
        /// the labels to strdestpath + exacatpath.
        /// </summary>
        public DataTable Save_Bookmark_Comments_Label_Details(string sourcepath, string drstpath, string exacatpath, string FileNameIncludes, string FileNameExcludes, DataSet ds_SyncDetailspath_Temp, int syncbookmark, int synccomments, int synclabels, DataSet ds_SyncDetailspath, int lbl_execs_tatus, String strdestpath, String filename, DataTable dt_label)
        {

            DataView view1 = new DataView();
            DataView view2 = new DataView();
            string _insource_path = "";
            DataTable dt_labelTemp = new DataTable("dt_label_temp");
            string _sourcepath = "";
            int _Pathlen = 0;
            int _pathlen = 0;
            DataView tempview1;
            DataView tempview2;
            List<MelriNix.Classes.Entity.Label_Documents> lstLabelDocuments = new List<MelriNix.Classes.Entity.Label_Documents>();
            List<MelriNix.Classes.Entity.Bookmarks_doc> lstBookmarks_Documents = new List<MelriNix.Classes.Entity.Bookmarks_doc>();
            List<MelriNix.Classes.Entity.Doc_Comments> lstcomments_doc = new List<MelriNix.Classes.Entity.Doc_Comments>();
            cls_Label objLabelCls = new cls_Label();
            dt_labelTemp.Columns.Add("Label_ID", typeof(int));
            try
            {




                if (ds_SyncDetailspath_Temp != null)
                {
                    if (ds_SyncDetailspath_Temp.Tables["DestPath"] != null)
                    {
                        view1.Table = ds_SyncDetailspath_Temp.Tables["DestPath"];
                        // Row 0 of DestPath is the export root. A DestPath table without rows
                        // throws here.
                        _insource_path = view1[0][0].ToString();
                        // DataColumn expressions use a 1-based SUBSTRING, so root length + 1 is
                        // the first character after the root. Example: root "D:\Src" (6
                        // characters) gives 7. The part of "D:\Src\a\f.doc" after the root,
                        // "\a\f.doc", is what exacatpath must equal, leading backslash included.
                        _Pathlen = _insource_path.Length + 1;
                        _pathlen = exacatpath.Length + 1;
                    }


                    #region "Filling Bookmark Details"
                    if (ds_SyncDetailspath_Temp.Tables[0] != null)
                    {
                        if (syncbookmark == 1 && ds_SyncDetailspath_Temp.Tables["BookmarkDetails"] != null)
                        {
                            view1.Table = ds_SyncDetailspath_Temp.Tables["BookmarkDetails"];
                            view1.RowFilter = "len(path) >=" + sourcepath.Length.ToString();                           
                            view1.RowFilter = " SUBSTRING(Path," + _Pathlen.ToString() + ", LEN(Path) - 1)= '" + exacatpath.Replace("'", "''") + "'";

                            if (view1.Count > 0)
                            {
                                view2.Table = ds_SyncDetailspath.Tables[0];
                                // Skips the bookmark if the snapshot already has one at drstpath.
                                view2.RowFilter = " Path= '" + drstpath.Replace("'", "''") + "'";
                                if (view2.Count == 0)
                                {
                                    if (File.Exists(drstpath))
                                    {
                                        objLabelCls.SetValue_Bookmarks_doc(lstBookmarks_Documents, drstpath, 1);
                                        
                                    }
                                    else if (Directory.Exists(drstpath))
                                    {
                                        objLabelCls.SetValue_Bookmarks_doc(lstBookmarks_Documents, drstpath, 2);
                                        
                                        
                                    }
                                }
                                objLabelCls.Attach_Bookmarks(lstBookmarks_Documents);
                            }
                        }
                    }
                    #endregion Filling Bookmark Details

                    #region "Filling comments details"

                    if (ds_SyncDetailspath_Temp.Tables[0] != null)
                    {

                        if (synccomments == 1 && ds_SyncDetailspath_Temp.Tables["CommentDetails"] != null)
                        {
                            view1.Table = ds_SyncDetailspath_Temp.Tables["CommentDetails"];
                            
                            view1.RowFilter = "len(path) >=" + sourcepath.Length.ToString();
                            view1.RowFilter = " SUBSTRING(Path," + _Pathlen.ToString() + ", LEN(Path) - 1 )= '" + exacatpath.Replace("'", "''") + "'";
                            int pos = 0;
                            pos = 0;
                            for (; pos <= view1.Count - 1; pos++)
                            {
                                view2.Table = ds_SyncDetailspath.Tables[1];
                                // A comment is added only when the snapshot lacks the same trimmed
                                // text at drstpath. All new comments are attached together after
                                // the loop.
                                view2.RowFilter = " Path= '" + drstpath.Replace("'", "''") + "' and comments= '" + view1[pos][3].ToString().Replace("'", "''").Trim() + "'";
                                if (view2.Count == 0)
                                {
                                    objLabelCls.SetValue_Doc_Comments(lstcomments_doc, Functions.Get_path_OR_EntryID((string)drstpath).ToString(), view1[pos][3].ToString(), System.Convert.ToInt32(view1[pos][1].ToString()));
                                }
                                
                            }
                            objLabelCls.Attach_Personal_Comments_Sync(lstcomments_doc);
                        }
                        #endregion  Filling comments details

                        #region Filling Labels Details
                        if (synclabels == 1)
                        {
                                tempview1 = new DataView();
                                DataView tempview2pp = new DataView();
                                tempview2 = new DataView();
                                
                                tempview1.Table = ds_SyncDetailspath_Temp.Tables["DestPath"];
                                // The argument is evaluated before tempview1 is reassigned, so
                                // tempview1[0][0] still reads the DestPath root. Root and filename
                                // are joined without a separator.
                                tempview1 = CheckLabelExist(ds_SyncDetailspath_Temp.Tables["LabelDetails"], tempview1[0][0]?.ToString() + filename);
                                tempview2.Table = dt_label;
                                if (tempview1 != null && tempview1.Count > 0)
                                {
                                    for (int J = 0; J <= tempview1.Count - 1; J++)
                                    {
                                        if (tempview2.Count > 0)
                                        {
                                            


                                            for (int I = 0; I <= tempview1.Count - 1; I++)
                                            {
                                                if (dt_label != null)
                                                {
                                                    tempview2.Table = dt_label;
                                                    tempview2.RowFilter = " Label_ID='" + tempview1[J][3].ToString() + "'";
                                                    if (tempview2 != null && tempview2.Count <= 0 && tempview1[J][3].ToString() != "")
                                                    {
                                                        // Recorded in dt_labelTemp, not in dt_label, so the
                                                        // caller learns which labels were rebuilt here.
                                                        dt_labelTemp.Rows.Add(new object[] { System.Convert.ToInt32(tempview1[J][3]) });
                                                        GetLables_inHilarcy_1((string)tempview1[J][3].ToString(), ds_SyncDetailspath, ds_SyncDetailspath_Temp);
                                                        ds_SyncDetailspath = Fill_Comment_Bookmark_Label_Details((DataSet)ds_SyncDetailspath);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // With an empty dt_label, every label row of the path
                                            // is rebuilt, one call per row.
                                            dt_labelTemp.Rows.Add(new object[] { System.Convert.ToInt32(tempview1[J][3]) });
                                            GetLables_inHilarcy_1((string)tempview1[J][3].ToString(), ds_SyncDetailspath, ds_SyncDetailspath_Temp);
                                            ds_SyncDetailspath = Fill_Comment_Bookmark_Label_Details((DataSet)ds_SyncDetailspath);
                                        }

                                    }
                                }

                                if (ds_SyncDetailspath_Temp.Tables["DestPath"] != null)
                                {
                                    view1.Table = ds_SyncDetailspath_Temp.Tables["DestPath"];
                                    _sourcepath = view1[0][0].ToString();
                                }
                                // Labels are attached last, after any missing chains were created
                                // above.
                                Check_LabelDetails((string)(_sourcepath + exacatpath), exacatpath, (DataSet)ds_SyncDetailspath_Temp, ds_SyncDetailspath, strdestpath);
                        }
                        #endregion Filling Labels Details
                    }
                }
              
                return dt_labelTemp;

            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                tempview1 = null;
                tempview2 = null;
                lstBookmarks_Documents = null;
                lstcomments_doc = null;
                objLabelCls = null;
                view1.Dispose();
                view1 = null;
                view2.Dispose();
                view2 = null;


            }
        }

        /// <summary>
        /// Finds the database label matching XML label label_id. Candidates are snapshot table-3
        /// labels with the same name; the first whose name chain equals the XML chain, ignoring
        /// case, is taken. If the snapshot's label attachments (table 2) do not already link that
        /// label to destfilename, it is attached. Without a matching chain, _labelid stays "0" and
        /// that value is used.
        /// </summary>
        public void SaveLabelDetailsZip(string label_id, string destfilename, string destpath)
        {
            DataView view1 = new DataView();
            DataView view2 = new DataView();
            string _labelid = "0";
            string strnew = "";
            DataTable dtLables = new DataTable("LabelMasterDB_Temp");
            cls_Label objLabel = new cls_Label();
            try
            {
                view1.Table = ds_XmlData.Tables["LabelMaster"];
                view1.RowFilter = " ID ='" + label_id + "'";
                if (view1.Count > 0)
                {
                    strnew = GetLables_inHilarcy_Path((string)label_id.ToString(), ds_XmlData.Tables["LabelMaster"], "ID");

                    view2.Table = ds_AcutalData.Tables[3];
                    // Only the label's own name is filtered here; the chain comparison below
                    // separates labels with equal names under different parents.
                    view2.RowFilter = "Label_Name='" + view1[0][1].ToString().Replace("'", "''") + "'";
                    for (int pos1 = 0; pos1 <= view2.Count - 1; pos1++)
                    {
                        if (strnew.ToUpper() == GetLables_inHilarcy_Path((string)view2[pos1][0].ToString(), ds_AcutalData.Tables[3], "Label_ID").ToUpper())
                        {
                            _labelid = view2[pos1][0].ToString();
                            break;
                        }
                    }

                }
                // Atach labels to merge
                view2.Table = ds_AcutalData.Tables[2];
                view2.RowFilter = "Label_ID ='" + _labelid + "' and Path='" + destfilename.Replace("'", "''") + "'";
                if (view2.Count == 0)
                {
                    if (File.Exists(destfilename))
                    {
                        // Attach_Personal_Label receives "1" for a file and "2" for a folder. A
                        // path that is neither gets no label.
                        objLabel.Attach_Personal_Label(_labelid.Trim(), destfilename.Trim(), "1");
                    }
                    else if (Directory.Exists(destfilename))
                    {
                        objLabel.Attach_Personal_Label(_labelid.Trim(), destfilename.Trim(), "2");
                        
                    }
                }
                return;
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                view1.Dispose();
                view1 = null;
                objLabel = null;
            }
        }

        /// <summary>
        /// Applies the XML descriptors for the file named like destPath to destPath. Rows are
        /// matched by the end of Path (a backslash and the file name), not by full path.
        /// </summary>
        public DataTable Save_Bookmark_Comments_Label_Details(string destPath)
        {

            DataView view1 = new DataView();
            DataView view2 = new DataView();
            DataView tempview1;
            DataView tempview2;
            string _filename = "";
            DataTable dt_labelTemp = new DataTable("dt_label_temp");
            dt_labelTemp.Columns.Add("Label_ID", typeof(int));
            bool _labelex_status = false;
            cls_Label objLabelCls = new cls_Label();
            try
            {
                // Only the file name of destPath is used to pick XML rows, so any row whose path
                // ends in \name is applied, whatever its folder.
                _filename = System.IO.Path.GetFileName(destPath);
                // Comments and labels sit inside this test too, so an XML without a
                // BookmarkDetails table applies nothing.
                if (ds_XmlData != null && ds_XmlData.Tables["BookmarkDetails"] != null)
                {
                    #region "Filling Bookmark Details"
                    view1.Table = ds_XmlData.Tables["BookmarkDetails"];
                    view1.RowFilter = FileName_Filter(_filename);

                    if (view1.Count > 0)
                    {
                        // Unlike the other overloads, this one looks up the snapshot's bookmark
                        // table by the name BookmarkDetails.
                        view2.Table = ds_AcutalData.Tables["BookmarkDetails"];
                        view2.RowFilter = " Path= '" + destPath.Replace("'", "''") + "'";
                        if (view2.Count == 0)
                        {
                            if (File.Exists(destPath))
                            {

                                objLabelCls.Attach_Bookmarks(destPath.Trim(), "1");
                                
                            }
                            else if (Directory.Exists(destPath))
                            {

                                objLabelCls.Attach_Bookmarks(destPath.Trim(), "2");
                                
                            }
                        }
                    }
                    #endregion Filling Bookmark Details

                    if (ds_XmlData.Tables["CommentDetails"] != null)
                    {
                        List<MelriNix.Classes.Entity.Doc_Comments> lstcomments_doc = new List<MelriNix.Classes.Entity.Doc_Comments>();
                        #region "Filling comments details"
                        view1.Table = ds_XmlData.Tables["CommentDetails"];
                        view1.RowFilter = FileName_Filter(_filename);
                        int pos = 0;
                        pos = 0;
                        for (; pos <= view1.Count - 1; pos++)
                        {
                            view2.Table = ds_AcutalData.Tables[1];
                            view2.RowFilter = " Path= '" + destPath.Replace("'", "''") + "' and comments= '" + view1[pos][3].ToString().Replace("'", "''").Trim() + "'";
                            if (view2.Count == 0)
                            {
                                objLabelCls.SetValue_Doc_Comments(lstcomments_doc, Functions.Get_path_OR_EntryID((string)destPath).ToString(), view1[pos][3].ToString(), System.Convert.ToInt32(view1[pos][1].ToString().Trim()));
                            }
                        }
                        // The attach call is skipped when every comment was already present.
                        if (lstcomments_doc.Count > 0)
                        {
                            objLabelCls.Attach_Personal_Comments_Sync(lstcomments_doc);
                        }
                        lstcomments_doc = null;
                        #endregion  Filling comments details
                    }
                    tempview1 = new DataView();
                    DataView tempview2pp = new DataView();
                    tempview2 = new DataView();
                    // XML label rows whose path ends with this file name.
                    tempview1 = CheckLabelExistinXML(ds_XmlData.Tables["LabelDetails"], _filename);
                    tempview2.Table = dt_label;

                    if (tempview1 != null && tempview1.Count > 0)
                    {
                        for (int J = 0; J <= tempview1.Count - 1; J++)
                        {
                            if (tempview2.Count > 0)
                            {
                                for (int I = 0; I <= tempview1.Count - 1; I++)
                                {
                                    if (dt_label != null)
                                    {
                                        tempview2.Table = dt_label;
                                        tempview2.RowFilter = " Label_ID='" + tempview1[J][3].ToString() + "'";
                                        if (tempview2 != null && tempview2.Count <= 0 && tempview1[J][3].ToString() != "")
                                        {
                                            _labelex_status = false;
                                            if (dt_label.Rows.Count <= 0)
                                            {
                                                _labelex_status = false;
                                            }
                                            else
                                            {
                                                foreach (DataRow dr1 in dt_label.Rows)
                                                {
                                                    if (dr1["Label_ID"].ToString().Trim() == tempview1[J][3].ToString().Trim())
                                                    {
                                                        _labelex_status = true;
                                                    }
                                                }
                                            }
                                            if (_labelex_status == false)
                                            {
                                                dt_label.Rows.Add(new object[] { System.Convert.ToInt32(tempview1[J][3]) });
                                                GetLables_inHilarcy_1((string)tempview1[J][3].ToString(), ds_AcutalData, ds_XmlData);
                                                // Reloads the whole snapshot instead of one path's
                                                // data, so later lookups see the label chain just
                                                // created.
                                                Fill_Comment_Bookmark_Label_Path_Details();
                                            }

                                        }
                                    }
                                }
                            }
                            else
                            {
                                _labelex_status = false;
                                if (dt_label.Rows.Count <= 0)
                                {
                                    _labelex_status = false;
                                }
                                else
                                {
                                    foreach (DataRow dr1 in dt_label.Rows)
                                    {
                                        if (dr1["Label_ID"].ToString().Trim() == tempview1[J][3].ToString().Trim())
                                        {
                                            _labelex_status = true;
                                        }
                                    }
                                }
                                if (_labelex_status == false)
                                {
                                    dt_label.Rows.Add(new object[] { System.Convert.ToInt32(tempview1[J][3]) });
                                    GetLables_inHilarcy_1((string)tempview1[J][3].ToString(), ds_AcutalData, ds_XmlData);
                                    Fill_Comment_Bookmark_Label_Path_Details();
                                }
                            }
                        }


                    }
                    // Attaches the labels after all missing chains were created above.
                    Check_LabelDetails_Path(_filename, destPath);
                }

                return dt_labelTemp;
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                view1.Dispose();
                view1 = null;
                view2.Dispose();
                view2 = null;
                tempview1 = null;
                tempview2 = null;
            }
        }

        /// <summary>
        /// Attaches the database counterpart of XML label label_id to destpath. Candidates come
        /// from FillLabelDetails for the label's name. The first whose name chain, built from
        /// ds_AcutalData table 3, equals the XML chain ignoring case is used. The attach happens
        /// only when exactly one XML LabelDetails row has this label and a path ending in
        /// \destfilename; that row's column 1 gives the document type. If the same file name
        /// carries the label in two XML folders, nothing is attached.
        /// </summary>
        public void SaveLabelDetails(String label_id, string destfilename, string destpath)
        {
            DataView view1 = new DataView();
            DataView view2 = new DataView();
            string _labelid = "0";
            string strnew = "";
            DataTable dtLables = new DataTable("LabelMasterDB_Temp");
            cls_Label objLabel = new cls_Label();
            try
            {
                view1.Table = ds_XmlData.Tables["LabelMaster"];
                view1.RowFilter = " ID ='" + label_id + "'";
                if (view1.Count > 0)
                {
                    strnew = GetLables_inHilarcy_Path((string)label_id.ToString(), ds_XmlData.Tables["LabelMaster"], "ID");
                    dtLables = FillLabelDetails((string)view1[0][1].ToString());
                    if (dtLables != null)
                    {
                        view2.Table = dtLables;
                        for (int pos1 = 0; pos1 <= view2.Count - 1; pos1++)
                        {
                            if (strnew.ToUpper() == GetLables_inHilarcy_Path((string)view2[pos1][0].ToString(), ds_AcutalData.Tables[3], "Label_ID").ToUpper())
                            {
                                _labelid = view2[pos1][0].ToString();
                                break;
                            }
                        }
                    }
                }
                // Atach labels to merge
                view2.Table = ds_XmlData.Tables["LabelDetails"];
                // destfilename is a bare file name here, matched as a path suffix by
                // FileName_Filter.
                view2.RowFilter = "Label_ID ='" + label_id + "' and " + FileName_Filter(destfilename);
                if (view2.Count == 1)
                {
                    objLabel.Attach_Personal_Label(_labelid.ToString().Trim(), destpath.Trim(), view2[0][1].ToString().Trim());
                }
                return;
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                view1.Dispose();
                view1 = null;
                objLabel = null;
            }
        }

        /// <summary>
        /// For each XML LabelDetails row whose path ends with \destfilename, passes its label ID
        /// (column 3) to SaveLabelDetails. Requires ds_XmlData to be loaded.
        /// </summary>
        public void Check_LabelDetails_Path(string destfilename, string destpath)
        {
            DataView view1 = new DataView();
            try
            {
                if (ds_XmlData.Tables["LabelMaster"] != null && ds_XmlData.Tables["LabelDetails"] != null)
                {
                    view1.Table = ds_XmlData.Tables["LabelDetails"];
                    view1.RowFilter = FileName_Filter(destfilename);
                    int pos = 0;
                    pos = 0;
                    for (; pos <= view1.Count - 1; pos++)
                    {
                        SaveLabelDetails((string)view1[pos][3].ToString(), destfilename, destpath);
                    }
                }
                return;
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                view1 = null;
            }
        }

        /// <summary>
        /// Performs the same walk as GetLables_inHilarcy_2 and returns the leaf-first µ-joined
        /// names, but leaves the label_id_path field unchanged.
        /// </summary>
        public string GetLables_inHilarcy_Path(string label_id, DataTable DT, string param_filter)
        {
            DataView dtView1 = new DataView();
            DataView view2 = new DataView();
            string _labeled = "";
            string _labelName = "";

            try
            {
                dtView1.Table = DT;
                dtView1.RowFilter = param_filter + "='" + label_id + "'";
                if (dtView1.Count > 0)
                {
                    _labelName = dtView1[0][1].ToString().Trim();
                    if (dtView1[0][2].ToString() != "0")
                    {
                        _labeled = dtView1[0][2].ToString().Trim();
                        foreach (DataRow dr in DT.Rows)
                        {
                            dtView1.Table = DT;
                            dtView1.RowFilter = param_filter + "='" + _labeled + "'";
                            if (dtView1.Count > 0)
                            {
                                _labelName = _labelName + "µ" + dtView1[0][1].ToString();
                                view2.Table = DT;
                                _labeled = dtView1[0][2].ToString().Trim();
                                if (_labeled == "0")
                                {
                                    break;
                                }

                            }

                        }
                    }

                }
                return _labelName;
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                dtView1.Dispose();
                dtView1 = null;
                view2.Dispose();
                view2 = null;
            }
        }

        /// <summary>
        /// RowFilter that keeps the rows whose Path ends with a backslash and filename. Paths no
        /// longer than the name give "" and so never match.
        /// </summary>
        private static string FileName_Filter(string filename)
        {
            // Example: filename "a.doc" (5 characters) gives SUBSTRING(Path, LEN(Path) - 5, 6)
            // compared with '\a.doc'. For "D:\x\a.doc" (10 characters), that is characters 5 to
            // 10, "\a.doc", a match. For "D:\x\ba.doc" it is "ba.doc", so the leading backslash
            // keeps apart names that merely end alike.
            return "IIF(LEN(Path) > " + filename.Length.ToString() + ", SUBSTRING(Path, LEN(Path) - " + filename.Length.ToString() + ", " + (filename.Length + 1).ToString() + "), '')= '\\" + filename.Replace("'", "''") + "'";
        }

        /// <summary>
        /// View of the rows of dt_label whose Path ends with a backslash and the name in path. Here
        /// path is a file name, not a full path.
        /// </summary>
        public DataView CheckLabelExistinXML(System.Data.DataTable dt_label, string path)
        {
            DataView view = new DataView();
            try
            {
                if (dt_label != null)
                {
                    view.Table = dt_label;
                    view.RowFilter = FileName_Filter(path);
                }
                return view;
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                view = null;

            }
        }

        /// <summary>
        /// Replaces, in place, the text of every tagname element whose trimmed text equals the
        /// trimmed oldPath, except elements inside a DestPath element, and saves the file. Only
        /// exact matches change, so entries below a renamed folder keep their old paths.
        /// </summary>
        public void UpdateXML(string xmlpath, string tagname, string oldPath, string newpath)
        {
            try
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.Load(xmlpath);
                XmlNodeList Values = xdoc.GetElementsByTagName(tagname);
                for (int intPos = 0; intPos < Values.Count; intPos++)
                {
                    // The export root stored under DestPath is left untouched, so rebasing still
                    // strips the original root.
                    if (Values[intPos].InnerText.Trim() == oldPath.Trim() && Values[intPos].ParentNode.LocalName.Trim() != "DestPath")
                    {
                        Values[intPos].InnerText = newpath;
                    }
                }
                xdoc.Save(xmlpath);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Swaps the leading oldrootpath of every tagname element, DestPath included, for
        /// newrootpath, then saves. The prefix is cut by length without checking that it matches.
        /// Example: old root "C:\A", new root "E:\B" and text "C:\A\x.doc" give "E:\B\x.doc". A
        /// text shorter than oldrootpath throws before Save, leaving the file unchanged.
        /// </summary>
        public void UpdateXMLRootPath(string xmlpath, string tagname, string oldrootpath, string newrootpath)
        {
            try
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.Load(xmlpath);
                XmlNodeList Values = xdoc.GetElementsByTagName(tagname);
                for (int intPos = 0; intPos < Values.Count; intPos++)
                {
                    Values[intPos].InnerText = newrootpath + Values[intPos].InnerText.Substring(oldrootpath.Length);

                }
                xdoc.Save(xmlpath);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Returns the top-level files of dir that match a comma-separated list of patterns, after
        /// sorting the list with cls_ArraySortByLengh. A pattern is skipped when one of its trimmed
        /// prefixes of three or more characters equals a pattern already used. This drops exact
        /// duplicates and patterns that extend an earlier one. Example: with *.doc used first,
        /// *.docx is skipped; .docx files are still found, because Directory.GetFiles lets a
        /// three-character extension pattern match longer extensions.
        /// </summary>
        public FileInfo[] GetFiles(DirectoryInfo dir, string searchPatterns)
        {
            char[] sep = new char[] { ',' };
            List<FileInfo> files = new List<FileInfo>();
            ArrayList arrlstExclude = new ArrayList();
            bool IsExist = false;
            ArrayList arrlst = new ArrayList();

            try
            {
                arrlst.AddRange(searchPatterns.Split(sep, StringSplitOptions.RemoveEmptyEntries));
                arrlst.Sort(new cls_ArraySortByLengh());
                foreach (String a in arrlst)
                {
                    IsExist = false;
                    if (arrlstExclude.Count <= 0)
                    {
                        IsExist = false;
                    }
                    else
                    {

                        // Prefixes start at three characters, so patterns shorter than three are
                        // never skipped.
                        for (int i = 3; i <= a.Trim().Length; i++)
                        {
                            if (arrlstExclude.Contains(a.Trim().Substring(0, i).Trim()))
                            {
                                IsExist = true;
                                break;
                            }
                        }
                    }
                    if (IsExist == false)
                    {
                        arrlstExclude.Add(a);
                        files.AddRange(dir.GetFiles(a.Trim()));
                    }
                }
                return files.ToArray();
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {

                arrlstExclude = null;
                arrlst = null;
            }
        }

        /// <summary>
        /// Deletes TaldalinFile.ID and filesync.metadata from both folders when both paths are
        /// non-blank. With either path blank, nothing is deleted. Files that do not exist are
        /// passed over.
        /// </summary>
        public void DeleteSyncMetaFile(string strSourcePath, string strDestinationPath)
        {
            try
            {
                if (strSourcePath.Trim() != "" && strDestinationPath.Trim() != "")
                {
                    if (File.Exists(Path.Combine(strSourcePath.ToString().Trim(), "TaldalinFile.ID")))
                    {
                        File.Delete(Path.Combine(strSourcePath.ToString().Trim(), "TaldalinFile.ID"));
                    }
                    if (File.Exists(Path.Combine(strDestinationPath.ToString().Trim(), "TaldalinFile.ID")))
                    {
                        File.Delete(Path.Combine(strDestinationPath.ToString().Trim(), "TaldalinFile.ID"));
                    }
                    if (File.Exists(Path.Combine(strSourcePath.ToString().Trim(), "filesync.metadata"))) 
                    {
                        File.Delete(Path.Combine(strSourcePath.ToString().Trim(), "filesync.metadata"));
                    }
                    if (File.Exists(Path.Combine(strDestinationPath.ToString().Trim(), "filesync.metadata")))
                    {
                        File.Delete(Path.Combine(strDestinationPath.ToString().Trim(), "filesync.metadata"));
                    }
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Imports each ORGSync file in strdestpath against a fresh database snapshot. Errors per
        /// file are swallowed. Each file is read into a new ds_SyncDetailspath, so it keeps its own
        /// root.
        /// </summary>
        public void SyncTags1(string strdestpath, int syncbookmark, int synccomments, int synclabels)
        {

            DataSet ds_SyncDetailspath = new DataSet();
            DataSet ds_SyncDetailspath_Temp = new DataSet();
            try
            {
                FileInfo[] Files;
                DirectoryInfo dir1 = new DirectoryInfo(strdestpath.Trim());
                string _sourcepath = "";

                DataView dtTempView = new DataView();
                try
                {
                    // Only top-level .xml files whose names start with ORGSync, compared
                    // case-sensitively, are imported.
                    Files = dir1.GetFiles("*.xml");
                    if (Files != null)
                    {
                        foreach (System.IO.FileInfo file in Files)
                        {
                            if (file.Name.StartsWith("ORGSync"))
                            {
                                try
                                {
                                    // The database snapshot is reloaded before each file, so
                                    // labels created by earlier files are visible.
                                    ds_SyncDetailspath_Temp = Fill_Comment_Bookmark_Label_Details(ds_SyncDetailspath_Temp);
                                    ds_SyncDetailspath = new DataSet();
                                    ds_SyncDetailspath.ReadXml(file.FullName);
                                    dtTempView = new DataView();
                                    if (ds_SyncDetailspath != null && ds_SyncDetailspath.Tables["DestPath"] != null)
                                    {
                                        dtTempView.Table = ds_SyncDetailspath.Tables["DestPath"];
                                        // Row 0 of DestPath is the root that the file's paths
                                        // start with. Files without a DestPath table are skipped.
                                        _sourcepath = dtTempView[0][0].ToString();
                                        // Argument order matters: the snapshot goes in third and
                                        // the XML data fourth, and the callee names the fourth
                                        // ds_SyncDetailspath_Temp. The dt_label field is passed
                                        // along.
                                        Save_Bookmark_Comments_Label_Details_SyncMultiple(strdestpath, _sourcepath, ds_SyncDetailspath_Temp, ds_SyncDetailspath, syncbookmark, synccomments, synclabels, dt_label);
                                    }
                                }
                                catch
                                {

                                }
                                finally
                                {
                                    dtTempView.Dispose();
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
                    Files = null;
                    dir1 = null;
                }

            }
            catch (System.Exception err)
            {
                throw err;
            }

        }

        /// <summary>
        /// Same as SyncTags1, but lists files through GetFiles and passes the caller's dt_label.
        /// </summary>
        public void SyncTags11(string strdestpath, int syncbookmark, int synccomments, int synclabels, DataTable dt_label)
        {

            DataSet ds_SyncDetailspath = new DataSet();
            DataSet ds_SyncDetailspath_Temp = new DataSet();
            try
            {
                FileInfo[] Files;
                DirectoryInfo dir1 = new DirectoryInfo(strdestpath.Trim());
                string _sourcepath = "";
                DataView dtTempView = new DataView();
                try
                {
                    Files = GetFiles(dir1, "*.xml");
                    if (Files != null)
                    {
                        foreach (System.IO.FileInfo file in Files)
                        {
                            if (file.Name.StartsWith("ORGSync"))
                            {

                                try
                                {
                                    ds_SyncDetailspath_Temp = Fill_Comment_Bookmark_Label_Details(ds_SyncDetailspath_Temp);
                                    ds_SyncDetailspath = new DataSet();
                                    ds_SyncDetailspath.ReadXml(file.FullName);
                                    dtTempView = new DataView();
                                    if (ds_SyncDetailspath != null && ds_SyncDetailspath.Tables["DestPath"] != null)
                                    {
                                        dtTempView.Table = ds_SyncDetailspath.Tables["DestPath"];
                                        _sourcepath = dtTempView[0][0].ToString();
                                        Save_Bookmark_Comments_Label_Details_SyncMultiple(strdestpath, _sourcepath, ds_SyncDetailspath_Temp, ds_SyncDetailspath, syncbookmark, synccomments, synclabels, dt_label);
                                    }

                                }
                                catch
                                {

                                }
                                finally
                                {
                                    dtTempView.Dispose();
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
                    Files = null;
                    dir1 = null;
                }

            }
            catch (System.Exception err)
            {
                throw err;
            }

        }

        /// <summary>
        /// Rebases filePath by cutting off the source root's length and prefixing the destination
        /// root. Example: root "C:\A", destination "E:\B" and path "C:\A\x\f.doc" give
        /// "E:\B\x\f.doc". An empty source root keeps the whole path and appends it straight to the
        /// destination root. A path shorter than the root throws.
        /// </summary>
        private string Convert_Path_For_Sync(string filePath, string strSource_RootPath, string strDestination_RootPath)
        {
            string temppath = "";
            string _drstpath = "";
            temppath = filePath.ToString().Substring(strSource_RootPath.Length);
            _drstpath = strDestination_RootPath + temppath;
            // Path.Combine with one argument returns it as is; only the Trim has an effect.
            return System.IO.Path.Combine(_drstpath).Trim();
        }

        /// <summary>
        /// Loads one ORGSync XML and hands its descriptors to the bulk calls: labels to
        /// Label_Master_Offline_Sync_Async with the backgroundWorker, comments to
        /// Personal_Comments_Offline_Sync, bookmarks to Bookmarks_Sync_Offile. Every path is
        /// rebased from the DestPath root onto strDestination_RootPath and kept only if
        /// IsValid_File_Folder_Path accepts it. XML label IDs and parent IDs are passed as read.
        /// The three sections run in order, so an exception in one skips the later ones.
        /// </summary>
        private void Save_Descriptors_From_XML_To_Database_Async(string strXML_FilePath, string strDestination_RootPath, bool IsLabel, bool IsComments, bool IsBookmarks, BackgroundWorker backgroundWorker)
        {
            string strSourcePath = "";
            string destpath = "";

            DataSet ds_SyncDetailspath = new DataSet();
            try
            {

                ds_SyncDetailspath.ReadXml(strXML_FilePath);

                if (ds_SyncDetailspath != null)
                {
                    // A DestPath table without rows throws here. Without the table, or with a
                    // blank root, strSourcePath stays empty and paths are appended whole to the
                    // destination root.
                    if (ds_SyncDetailspath.Tables["DestPath"] != null && !string.IsNullOrEmpty(ds_SyncDetailspath.Tables["DestPath"].Rows[0][0].ToString().Trim()))
                    {
                        strSourcePath = ds_SyncDetailspath.Tables["DestPath"].Rows[0][0].ToString().Trim();
                    }

                    #region "Take sync value from Xml file to saves put values in to Labels details"

                    if (IsLabel)
                    {
                        List<Label_Master> lstLables = new List<Label_Master>();
                        List<Label_Documents> lstDocuments = new List<Label_Documents>();
                        try
                        {

                            if (ds_SyncDetailspath.Tables["LabelMaster"] != null)
                            {
                                foreach (DataRow dr in ds_SyncDetailspath.Tables["LabelMaster"].Rows)
                                {
                                    // Every LabelMaster row is sent, including labels whose paths
                                    // all fail the validity check. The master list and the
                                    // document list are sent together.
                                    lstLables.Add(new Label_Master()
                                    {
                                        Label_ID = Convert.ToInt32(dr[0])
                                        ,
                                        Label_Name = dr["Label_Name"].ToString().Trim()
                                        ,
                                        P_Label_ID = Convert.ToInt32(dr["P_Label_ID"])
                                    });

                                }
                            }
                            if (ds_SyncDetailspath.Tables["LabelDetails"] != null)
                            {
                                foreach (DataRow dr in ds_SyncDetailspath.Tables["LabelDetails"].Rows)
                                {
                                    destpath = "";
                                    destpath = Convert_Path_For_Sync(dr["Path"].ToString().Trim(), strSourcePath, strDestination_RootPath);

                                    if (IsValid_File_Folder_Path(destpath) == true)
                                    {
                                        lstDocuments.Add(new Label_Documents()
                                        {
                                            Label_ID = Convert.ToInt32(dr["Label_ID"])
                                            ,
                                            strPath = destpath.Trim()
                                            ,
                                            Doc_Type_ID = Convert.ToInt32(dr["Doc_Type_ID"])
                                            ,
                                            OutlookFolderEntryID = ""
                                            ,
                                            OutlookFolderStoreID = ""
                                        });
                                    }
                                }
                            }

                            // Called even when both lists are empty.
                            Label_Master_Offline_Sync_Async(lstLables, lstDocuments, backgroundWorker);
                        }
                        catch (Exception err)
                        {
                            throw err;
                        }
                        finally
                        {
                            lstLables = null;
                            lstDocuments = null;
                        }
                    }

                    #endregion


                    #region "Take sync value from Xml file to save Comments details"

                    if (IsComments)
                    {
                        List<Doc_Comments> lstDocCommentsDocuments = new List<Doc_Comments>();
                        try
                        {
                            if (ds_SyncDetailspath.Tables["CommentDetails"] != null)
                            {
                                foreach (DataRow dr in ds_SyncDetailspath.Tables["CommentDetails"].Rows)
                                {
                                    destpath = "";
                                    destpath = Convert_Path_For_Sync(dr["Path"].ToString().Trim(), strSourcePath, strDestination_RootPath);

                                    if (IsValid_File_Folder_Path(destpath) == true)
                                    {
                                        lstDocCommentsDocuments.Add(new Doc_Comments()
                                        {
                                            Comments = dr["Comments"].ToString().Trim()
                                            ,
                                            strPath = destpath.Trim()
                                            ,
                                            Doc_Type_ID = Convert.ToInt32(dr["Doc_Type_ID"])
                                            ,
                                            OutlookFolderEntryID = ""
                                            ,
                                            OutlookFolderStoreID = ""
                                        });
                                    }                                    
                                }

                                // Sent only when the XML has a CommentDetails table.
                                Personal_Comments_Offline_Sync(lstDocCommentsDocuments);
                            }

                        }
                        catch (Exception err)
                        {
                            throw err;
                        }
                        finally
                        {
                            lstDocCommentsDocuments = null;
                        }
                    }

                    #endregion

                    #region "Take sync value from Xml file to save Bookmarks details"

                    if (IsBookmarks)
                    {
                        List<Bookmarks_doc> lstBookmarkDocuments = new List<Bookmarks_doc>();
                        try
                        {

                            if (ds_SyncDetailspath.Tables["BookmarkDetails"] != null)
                            {
                                foreach (DataRow dr in ds_SyncDetailspath.Tables["BookmarkDetails"].Rows)
                                {
                                    destpath = "";
                                    destpath = Convert_Path_For_Sync(dr["Path"].ToString().Trim(), strSourcePath, strDestination_RootPath);

                                    if (IsValid_File_Folder_Path(destpath) == true)
                                    {
                                        lstBookmarkDocuments.Add(new Bookmarks_doc()
                                        {
                                            strPath = destpath.Trim()
                                            ,
                                            Doc_Type_ID = Convert.ToInt32(dr["Doc_Type_ID"])
                                            ,
                                            OutlookFolderEntryID = ""
                                            ,
                                            OutlookFolderStoreID = ""
                                        });
                                    }
                                }

                                Bookmarks_Sync_Offile(lstBookmarkDocuments);
                            }

                        }
                        catch (Exception err)
                        {
                            throw err;
                        }
                        finally
                        {
                            lstBookmarkDocuments = null;
                        }
                    }

                    #endregion
                }

                return;
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                ds_SyncDetailspath.Dispose();
            }
        }

        /// <summary>
        /// Brings descriptors in after a sync. Renames recorded in dtRenameMoveFile are applied to
        /// the database first. Then each ORGSync XML in strsourcepath that belongs to this source
        /// folder has its Path entries renamed the same way, and every ORGSync file is imported
        /// with Save_Descriptors_From_XML_To_Database_Async. Files are listed before the try, so a
        /// missing folder throws to the caller. Later failures are swallowed, per file or for the
        /// whole run.
        /// </summary>
        public void Sync_Descriptor(string strsourcepath, DataTable dtRenameMoveFile, string sourceprovider_RootDirectoryPath, string strDestination_RootPath, bool IsLabel, bool IsComments, bool IsBookmarks, BackgroundWorker backgroundWorker)
        {


            DataSet ds_SyncDetailspath = new DataSet();
            
            DirectoryInfo dir1 = new DirectoryInfo(strsourcepath.Trim());
            FileInfo[] Files = GetFiles((DirectoryInfo)dir1, "*.xml");

            try
            {
                Rename_Path_InDatabse_for_Sync(dtRenameMoveFile, strDestination_RootPath);
                foreach (FileInfo file in Files)
                {
                    if (file.Name.StartsWith("ORGSync"))
                    {
                        try
                        {

                            XmlDocument dom = new XmlDocument();
                            dom.Load((string)file.FullName);
                            XmlNodeList sourcepaths = dom.GetElementsByTagName("SourcePath");

                            for (int J = 0; J < sourcepaths.Count; J++)
                            {
                                // A file belongs to this folder when a SourcePath element under a
                                // Sourcepath element equals strsourcepath, ignoring case. Other
                                // files are still imported, just without the rename step.
                                if (((string)sourcepaths[J].ParentNode.LocalName.Trim() == "Sourcepath") && ((string)sourcepaths[J].InnerText.ToString().ToLower() == (string)strsourcepath.ToString().ToLower()))
                                {
                                    if (dtRenameMoveFile.Rows.Count > 0)
                                    {
                                        foreach (DataRow dr in dtRenameMoveFile.Rows)
                                        {
                                            // OldPath and NewPath are relative to the source
                                            // provider root, which is prefixed before matching.
                                            // Each rename loads and saves the XML once, and only
                                            // Path elements equal to the old path change.
                                            UpdateXML(file.FullName, "Path", (string)sourceprovider_RootDirectoryPath + dr["OldPath"].ToString(), (string)sourceprovider_RootDirectoryPath + dr["NewPath"].ToString());
                                        }
                                    }
                                }
                            }

                            Save_Descriptors_From_XML_To_Database_Async(file.FullName.Trim(), strDestination_RootPath, IsLabel, IsComments, IsBookmarks, backgroundWorker);
                        }
                        catch
                        {

                        }
                    }
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                Files = null;
                dir1 = null;

            }
        }

        /// <summary>
        /// Writes a fresh ORGSync XML into strdestpath from
        /// GetDataSet_To_Generate_Descriptors_Sync_XML, but only if any of its first three tables
        /// has rows; otherwise an existing file is left as is. An older file for the same source
        /// folder is deleted first. The name is strdestpath + "ORGSync_" + the current time in the
        /// thread culture's format with colons and slashes stripped, so strdestpath must end with a
        /// separator.
        /// </summary>
        public void Sync_Descriptors_Generate_XML_On_Desctination(string strsourcepath, string strdestpath, bool IsLabel, bool IsComments, bool IsBookmarks)
        {
            DataSet ds_Trans = new DataSet();
            try
            {
                ds_Trans = GetDataSet_To_Generate_Descriptors_Sync_XML(strsourcepath, strdestpath, IsLabel, IsComments, IsBookmarks);
                bool Isxmlexist = false;
                if (ds_Trans.Tables[0].Rows.Count > 0 || ds_Trans.Tables[1].Rows.Count > 0 || ds_Trans.Tables[2].Rows.Count > 0)
                {
                    if (ds_Trans != null)
                    {
                        DirectoryInfo dir1 = null;
                        try
                        {
                            dir1 = new DirectoryInfo(strdestpath);
                            FileInfo[] Files = GetFiles((DirectoryInfo)dir1, "*.xml");
                            foreach (System.IO.FileInfo file in Files)
                            {
                                if (file.Name.StartsWith("ORGSync"))
                                {
                                    XmlDocument dom = new XmlDocument();
                                    dom.Load((string)file.FullName);
                                    XmlNodeList sourcepaths = dom.GetElementsByTagName("SourcePath");

                                    for (int J = 0; J < sourcepaths.Count; J++)
                                    {
                                        // Both sides get a trailing backslash and go through
                                        // GetFullPath before a case-insensitive comparison.
                                        if (((string)sourcepaths[J].ParentNode.LocalName.Trim() == "Sourcepath") && (System.IO.Path.GetFullPath((string)sourcepaths[J].InnerText.ToString() + "\\").ToLower() == System.IO.Path.GetFullPath((string)strsourcepath.ToString() + "\\").ToLower()))
                                        {
                                            System.IO.File.Delete(file.FullName);
                                            // The old file is removed before the new one is
                                            // written. A failure between the two is covered by the
                                            // write after this block.
                                            ds_Trans.WriteXml(strdestpath + "ORGSync_" + DateTime.Now.ToString().Replace(":", "").Replace("/", "") + ".xml");
                                            Isxmlexist = true;
                                            // break leaves only the element loop; the remaining
                                            // files are still scanned.
                                            break;
                                        }
                                    }
                                }
                            }
                            if (Isxmlexist == false)
                            {
                                // No file matched this source folder, so a new file is added next
                                // to any others.
                                ds_Trans.WriteXml(strdestpath + "ORGSync_" + DateTime.Now.ToString().Replace(":", "").Replace("/", "") + ".xml");
                                Isxmlexist = true;
                            }
                        }

                        catch
                        {

                        }
                        finally
                        {
                            dir1 = null;
                        }
                        // Reached when the block above failed before writing, so one more write is
                        // attempted outside the swallowed block.
                        if (Isxmlexist == false)
                        {
                            ds_Trans.WriteXml(strdestpath + "ORGSync_" + DateTime.Now.ToString().Replace(":", "").Replace("/", "") + ".xml");
                        }
                    }
                    return;
                }
                return;
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                ds_Trans.Dispose();
            }


        }

        /// <summary>
        /// Returns true as soon as one top-level .xml file name starts with ORGSync, compared
        /// case-sensitively. A missing folder throws DirectoryNotFoundException to the caller.
        /// </summary>
        public bool IsTagsFileExist(string strPath)
        {
            DirectoryInfo dir1 = new DirectoryInfo(strPath.Trim());
            FileInfo[] Files;
            try
            {
                Files = dir1.GetFiles("*.xml");
                if (Files != null)
                {
                    foreach (System.IO.FileInfo file in Files)
                    {
                        if (file.Name.StartsWith("ORGSync"))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                dir1 = null;
                Files = null;
            }
        }

        /// <summary>
        /// Imports every ORGSync XML in strdestpath and uses the same folder as destination root,
        /// so the XML must sit in the root its rebased paths refer to. Integer flags become
        /// booleans through Convert.ToBoolean, so any non-zero value means on. Unlike SyncTags1,
        /// the first failing file stops the run, and the exception reaches the caller.
        /// </summary>
        public void SyncTags_Async(string strdestpath, int syncbookmark, int synccomments, int synclabels, BackgroundWorker backgroundWorker)
        {
            try
            {
                DirectoryInfo dir1 = new DirectoryInfo(strdestpath.Trim());
                FileInfo[] Files;
                try
                {
                    Files = dir1.GetFiles("*.xml");
                    if (Files != null)
                    {
                        foreach (System.IO.FileInfo file in Files)
                        {
                            if (file.Name.StartsWith("ORGSync"))
                            {
                                try
                                {
                                    Save_Descriptors_From_XML_To_Database_Async(file.FullName.Trim(), strdestpath, Convert.ToBoolean(synclabels), Convert.ToBoolean(synccomments), Convert.ToBoolean(syncbookmark), backgroundWorker);
                                }
                                catch (Exception err1)
                                {
                                    throw err1;
                                }

                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    throw err;
                }
                finally
                {
                    Files = null;
                    dir1 = null;
                }
            }
            catch (System.Exception err)
            {
                throw err;
            }

        }

        /// <summary>
        /// Creates the folder, along with any missing parent folders, when it does not exist.
        /// </summary>
        private void Create_Folder_IfNotExists(string FolderPath)
        {
            DirectoryInfo dir = new DirectoryInfo(FolderPath);
            try
            {
                if (!dir.Exists)
                {
                    dir.Create();
                }
                return;
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                dir = null;
            }
        }

        /// <summary>
        /// The folder is created before the stored source path is changed, so a creation failure
        /// leaves the database record as it was.
        /// </summary>
        public void Source_Path_Rename(int ID, string SourcePath_New)
        {
            Create_Folder_IfNotExists(SourcePath_New);
            Sync_List_Update_SourcePath(ID, SourcePath_New);
        }

        /// <summary>
        /// Same order for the destination path: the folder first, then
        /// Sync_List_Update_Destnationpath.
        /// </summary>
        public void Destnation_Path_Rename(int ID, string Destnationpath_New)
        {
            Create_Folder_IfNotExists(Destnationpath_New);
            Sync_List_Update_Destnationpath(ID, Destnationpath_New);
        }      
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
