/*
 * Stores and reads folder sync definitions in SQLite, together with their error log, and copies
 * labels, comments and bookmarks between folder trees during a sync. Sync definitions go through
 * Sync_List: insert, update, delete and a sorted view that turns stored codes into display text
 * and flags lists that have error rows. The descriptor methods fill one DataSet with several named
 * tables, reusing a single command whose text and parameters are swapped between fills, and then
 * prune labels that no document uses. The offline sync methods write many rows inside one
 * transaction, so a failure or a cancellation commits nothing.
 */
using System;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Collections.Generic;
using MelriNix.Classes.Entity;
using System.ComponentModel;
using System.Linq;
using MelriNix.Classes.dbProviders;


namespace MelriNix.Classes.dbLayer
{
    /// <summary>
    /// Data access for sync lists and their descriptors. It uses strCon, GetDataSet,
    /// SQLInsert_Update_Delete_Data, ExecScalar_Return_Identity, _Inserted_Count and GetPercentage
    /// from MiddleTire, while some methods take their connection string from a new
    /// DatabaseLayer_SQLite instead.
    /// </summary>
    public class SyncManager_dbl : MiddleTire
    {

        /// <summary>
        /// Adds one Sync_List row from the given settings and returns what the provider's
        /// ExecScalar_Return_Identity yields for the same command once the insert has run. DateFrom
        /// and DateTo are objects, so a missing date can be passed as null.
        /// </summary>
        public int Sync_List_Insert(string Sourcepath, string Destnationpath, int SyncOption, int FilterFormat,
            bool IsImage, bool IsVideo, bool IsSpreadsheet, bool IsPresentation, bool IsDocuments, bool IsAudio,
            bool IsWebpage, bool IsOthers, string FileOtherExtention, int DateType, object DateFrom, object DateTo,
            bool IsBookmark, bool IsLabel, bool IsComment, bool IsSubFolders)
        {
            // The provider supplies both the connection string and the identity call used at the
            // end, so both go through the same provider.
            DatabaseLayer_SQLite  dbprovider = new DatabaseLayer_SQLite();
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(dbprovider.strCon))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO Sync_List(Sourcepath,Destnationpath,SyncOption,FilterFormat,IsImage,IsVideo,IsSpreadsheet, IsPresentation,IsDocuments,IsAudio,IsWebpage,IsOthers,FileOtherExtention,DateType,DateFrom,DateTo,IsBookmark, IsLabel,IsComment,IsSubFolders) VALUES(@SourcePath,@DestnationPath,@SyncOption,@FilterFormat,@IsImage,@IsVideo,@IsSpreadsheet, @IsPresentation,@IsDocuments,@IsAudio,@IsWebpage,@IsOthers,@FileOtherExtention, @DateType,@DateFrom,@DateTo,@IsBookmark,@IsLabel,@IsComment,@IsSubFolders)", conn))
                    {
                        conn.Open();
                        try
                        {
                            cmd.CommandType = CommandType.Text;
                            cmd.Parameters.Add(new SQLiteParameter("@SourcePath", Sourcepath));
                            cmd.Parameters.Add(new SQLiteParameter("@DestnationPath", Destnationpath));
                            cmd.Parameters.Add(new SQLiteParameter("@SyncOption", SyncOption));
                            cmd.Parameters.Add(new SQLiteParameter("@FilterFormat", FilterFormat));
                            cmd.Parameters.Add(new SQLiteParameter("@IsImage", IsImage));
                            cmd.Parameters.Add(new SQLiteParameter("@IsVideo", IsVideo));
                            cmd.Parameters.Add(new SQLiteParameter("@IsSpreadsheet", IsSpreadsheet));
                            cmd.Parameters.Add(new SQLiteParameter("@IsPresentation", IsPresentation));
                            cmd.Parameters.Add(new SQLiteParameter("@IsDocuments", IsDocuments));
                            cmd.Parameters.Add(new SQLiteParameter("@IsAudio", IsAudio));
                            cmd.Parameters.Add(new SQLiteParameter("@IsWebpage", IsWebpage));
                            cmd.Parameters.Add(new SQLiteParameter("@IsOthers", IsOthers));
                            cmd.Parameters.Add(new SQLiteParameter("@FileOtherExtention", FileOtherExtention));
                            cmd.Parameters.Add(new SQLiteParameter("@DateType", DateType));
                            // Only a C# null gives a null parameter. Any other value goes through
                            // Convert.ToDateTime, so a string such as "2020-01-31" converts, while
                            // DBNull.Value or text that is not a date throws before anything is
                            // written.
                            if (DateFrom == null)
                            {
                                cmd.Parameters.Add(new SQLiteParameter("@DateFrom", null));
                            }
                            else
                            {
                                cmd.Parameters.Add(new SQLiteParameter("@DateFrom", Convert.ToDateTime(DateFrom)));
                            }
                            if (DateTo == null)
                            {
                                cmd.Parameters.Add(new SQLiteParameter("@DateTo", null));
                            }
                            else
                            {
                                cmd.Parameters.Add(new SQLiteParameter("@DateTo", Convert.ToDateTime(DateTo)));
                            }
                            cmd.Parameters.Add(new SQLiteParameter("@IsBookmark", IsBookmark));
                            cmd.Parameters.Add(new SQLiteParameter("@IsLabel", IsLabel));
                            cmd.Parameters.Add(new SQLiteParameter("@IsComment", IsComment));
                            cmd.Parameters.Add(new SQLiteParameter("@IsSubFolders", IsSubFolders));
                            cmd.ExecuteNonQuery();
                            // The return expression is evaluated before the finally block closes
                            // the connection, so the identity lookup still runs on the open
                            // connection that did the insert.
                            return dbprovider.ExecScalar_Return_Identity(cmd);
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            conn.Close();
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
        /// Overwrites every setting of the Sync_List row with this ID. If no row has that ID, the
        /// update changes nothing and raises no error.
        /// </summary>
        public void Sync_List_Update(int ID, string Sourcepath, string Destnationpath, int SyncOption, int FilterFormat,
            bool IsImage, bool IsVideo, bool IsSpreadsheet, bool IsPresentation, bool IsDocuments, bool IsAudio,
            bool IsWebpage, bool IsOthers, string FileOtherExtention, int DateType, object DateFrom, object DateTo,
            bool IsBookmark, bool IsLabel, bool IsComment, bool IsSubFolders)
        {
            DatabaseLayer_SQLite  dbprovider = new DatabaseLayer_SQLite();
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(dbprovider.strCon))
                {
                    // UpdatedOn is set by SQLite's datetime('now'), which gives UTC time as text,
                    // not the caller's local time.
                    using (SQLiteCommand cmd = new SQLiteCommand("UPDATE Sync_List SET Sourcepath=@SourcePath,Destnationpath=@DestnationPath,SyncOption=@SyncOption, FilterFormat=@FilterFormat,IsImage=@IsImage,IsVideo=@IsVideo,IsSpreadsheet=@IsSpreadsheet,  IsPresentation=@IsPresentation,IsDocuments=@IsDocuments,IsAudio=@IsAudio,IsWebpage=@IsWebpage, IsOthers=@IsOthers,FileOtherExtention=@FileOtherExtention,DateType=@DateType,DateFrom=@DateFrom,  DateTo=@DateTo,IsBookmark=@IsBookmark,IsLabel=@IsLabel,IsComment=@IsComment,  UpdatedOn=datetime('now'),IsSubFolders=@IsSubFolders WHERE ID=@ID", conn))
                    {
                        

                        conn.Open();
                        try
                        {
                            cmd.CommandType = CommandType.Text;
                            cmd.Parameters.Add(new SQLiteParameter("@ID", ID));
                            cmd.Parameters.Add(new SQLiteParameter("@SourcePath", Sourcepath));
                            cmd.Parameters.Add(new SQLiteParameter("@DestnationPath", Destnationpath));
                            cmd.Parameters.Add(new SQLiteParameter("@SyncOption", SyncOption));
                            cmd.Parameters.Add(new SQLiteParameter("@FilterFormat", FilterFormat));
                            cmd.Parameters.Add(new SQLiteParameter("@IsImage", IsImage));
                            cmd.Parameters.Add(new SQLiteParameter("@IsVideo", IsVideo));
                            cmd.Parameters.Add(new SQLiteParameter("@IsSpreadsheet", IsSpreadsheet));
                            cmd.Parameters.Add(new SQLiteParameter("@IsPresentation", IsPresentation));
                            cmd.Parameters.Add(new SQLiteParameter("@IsDocuments", IsDocuments));
                            cmd.Parameters.Add(new SQLiteParameter("@IsAudio", IsAudio));
                            cmd.Parameters.Add(new SQLiteParameter("@IsWebpage", IsWebpage));
                            cmd.Parameters.Add(new SQLiteParameter("@IsOthers", IsOthers));
                            cmd.Parameters.Add(new SQLiteParameter("@FileOtherExtention", FileOtherExtention));
                            cmd.Parameters.Add(new SQLiteParameter("@DateType", DateType));


                            if (DateFrom == null)
                            {
                                cmd.Parameters.Add(new SQLiteParameter("@DateFrom", null));
                            }
                            else
                            {
                                cmd.Parameters.Add(new SQLiteParameter("@DateFrom", Convert.ToDateTime(DateFrom)));
                            }
                            if (DateTo == null)
                            {
                                cmd.Parameters.Add(new SQLiteParameter("@DateTo", null));
                            }
                            else
                            {
                                cmd.Parameters.Add(new SQLiteParameter("@DateTo", Convert.ToDateTime(DateTo)));
                            }
                            cmd.Parameters.Add(new SQLiteParameter("@IsBookmark", IsBookmark));
                            cmd.Parameters.Add(new SQLiteParameter("@IsLabel", IsLabel));
                            cmd.Parameters.Add(new SQLiteParameter("@IsComment", IsComment));
                            cmd.Parameters.Add(new SQLiteParameter("@IsSubFolders", IsSubFolders));
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            conn.Close();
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
        /// Changes only the source path of one list and stamps UpdatedOn. The new path is trimmed
        /// first, so a null path throws a NullReferenceException before the database is touched.
        /// </summary>
        public void Sync_List_Update_SourcePath(int ID, string Sourcepath_New)
        {
            DatabaseLayer_SQLite  dbprovider = new DatabaseLayer_SQLite();
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(dbprovider.strCon))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand("UPDATE Sync_List SET Sourcepath=@SourcePath, UpdatedOn=datetime('now') WHERE ID=@ID", conn))
                    {

                        conn.Open();
                        try
                        {
                            cmd.CommandType = CommandType.Text;
                            cmd.Parameters.Add(new SQLiteParameter("@ID", ID));
                            cmd.Parameters.Add(new SQLiteParameter("@SourcePath", Sourcepath_New.Trim()));
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            conn.Close();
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
        /// Same as the source-path update, but for the destination column; the value is trimmed and
        /// a null value throws before the query runs.
        /// </summary>
        public void Sync_List_Update_Destnationpath(int ID, string Destnationpath_New)
        {
            DatabaseLayer_SQLite  dbprovider = new DatabaseLayer_SQLite();
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(dbprovider.strCon))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand("UPDATE Sync_List SET Destnationpath=@DestnationPath, UpdatedOn=datetime('now') WHERE ID=@ID", conn))
                    {

                        conn.Open();
                        try
                        {
                            cmd.CommandType = CommandType.Text;
                            cmd.Parameters.Add(new SQLiteParameter("@ID", ID));
                            cmd.Parameters.Add(new SQLiteParameter("@DestnationPath", Destnationpath_New.Trim()));
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            conn.Close();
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
        /// Removes a sync list and its error rows. The error rows are deleted first, and both
        /// deletes share one transaction, so leaving before Commit disposes the transaction and
        /// neither delete is kept.
        /// </summary>
        public void Sync_List_Delete(int ID)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(strCon))
                {
                    conn.Open();

                    using (SQLiteCommand cmd = new SQLiteCommand(conn))
                    {
                        using (SQLiteTransaction tran = conn.BeginTransaction())
                        {
                            cmd.CommandText = "Delete from Sync_List_Error where Sync_List_ID=@ID";
                            cmd.Parameters.Add(new SQLiteParameter("@ID", ID));
                            cmd.ExecuteNonQuery();
                            // The same command object runs both statements, so the first @ID is
                            // cleared before the second is added, which keeps two parameters of
                            // one name off the command.
                            cmd.Parameters.Clear();
                            cmd.CommandText = "Delete from Sync_List WHERE ID=@ID";
                            cmd.Parameters.Add(new SQLiteParameter("@ID", ID));
                            cmd.ExecuteNonQuery();

                            tran.Commit();
                        }
                    }

                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns every sync list for display, sorted by a caller-chosen column and direction.
        /// Because both are spliced into the SQL text, each one is checked against a narrow pattern
        /// first.
        /// </summary>
        public DataSet Sync_List_View(string strSortedColumn, string strSortedOrder)
        {
            try
            {
                // The column name may hold only letters, digits, underscore, dot, square brackets
                // and spaces. "SourcePath" or "Sync_List.ID" pass, but "ID;DROP" fails on the
                // semicolon and falls back to Sync_List.ID.
                string sortColumn = Regex.IsMatch(strSortedColumn ?? "", @"^[A-Za-z0-9_.\[\] ]+$") ? strSortedColumn : "Sync_List.ID";
                // Only "ASC" or "DESC" (any case, outer spaces ignored) are kept. Any other text
                // gives an empty direction, which SQLite treats as ascending.
                string sortOrder = (strSortedOrder ?? "").Trim().Equals("DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : ((strSortedOrder ?? "").Trim().Equals("ASC", StringComparison.OrdinalIgnoreCase) ? "ASC" : "");

                // The left join adds one row per error entry, but the only column taken from
                // Sync_List_Error is Sync_List_ID, which is the same across all errors of one
                // list, so DISTINCT folds them back into one row per list. A list without errors
                // gets Sync_List_Error_ID 0, and the raw codes come back again after the text
                // columns, with ifnull turning a missing code into 0.
                string strSql = @"SELECT distinct Sync_List.ID,1 as UserID, SourcePath,DestnationPath,LastSyncDate, null AS LastSyncDate_XML
  , CASE SyncOption WHEN 0 THEN 'One-way' WHEN 1 THEN 'Two-way' END as SyncOption
  , CASE IsSubFolders 
WHEN 0 THEN 'No'
       WHEN 1 THEN 'Yes'
         END as IncludeSubDir,
       CASE FilterFormat
              WHEN 0 THEN 'All'
               WHEN 1 THEN 'Sync only following formats'
WHEN 2 THEN 'Don''t sync following formats' 
 END as FilterFormat,
               CASE IsImage
               WHEN 1 THEN 'Yes'
             WHEN 0 THEN 'No'
               END as IsImage1,
               CASE IsVideo
               WHEN 1 THEN 'Yes'
             WHEN 0 THEN 'No'
               END as IsVideo1,
               CASE IsSpreadsheet
               WHEN 1 THEN 'Yes'
               WHEN 0 THEN 'No'
               END as IsSpreadsheet1,
            CASE IsPresentation
               WHEN 1 THEN 'Yes'
               WHEN 0 THEN 'No'
               END as IsPresentation1,
           CASE IsDocuments
               WHEN 1 THEN 'Yes'
               WHEN 0 THEN 'No'
               END as IsDocuments1,
              CASE IsAudio
               WHEN 1 THEN 'Yes'
             WHEN 0 THEN 'No'
               END as IsAudio1,
               CASE IsWebpage
               WHEN 1 THEN 'Yes'
               WHEN 0 THEN 'No'
               END as IsWebpage1,
               CASE IsOthers
               WHEN 1 THEN 'Yes'
              WHEN 0 THEN 'No'
               END as IsOthers1,
               FileOtherExtention,
               CASE DateType
               WHEN 1 THEN 'Modified Date'
WHEN 2 THEN 'Created Date'
WHEN 3 THEN 'Accessed Date'
          END as DateTypeFormat,DateFrom,DateTo,
  CASE IsBookmark
               WHEN 1 THEN 'Yes'
               WHEN 0 THEN 'No'
               END as IsBookmark1,
               CASE IsComment
               WHEN 1 THEN 'Yes'
               WHEN 0 THEN 'No'
               END as IsComment1,
               CASE IsLabel
               WHEN 1 THEN 'Yes'
WHEN 0 THEN 'No'
               END as IsLabel1,
               CreatedOn,UpdatedOn,ifnull(SyncOption,0) as SyncOption,ifnull(FilterFormat,0)as FilterFormat,
               ifnull(DateType,0)as DateType,ifnull(IsImage,0)as IsImage,ifnull(IsVideo,0)as IsVideo,
               ifnull(IsSpreadsheet,0)as IsSpreadsheet,ifnull(IsPresentation,0) as IsPresentation,
 ifnull(IsDocuments,0) as IsDocuments,ifnull(IsAudio,0) as IsAudio,ifnull(IsWebpage,0) as IsWebpage,
 ifnull(IsOthers,0) as IsOthers,ifnull(IsBookmark,0) as Bookmark,ifnull(IsComment,0)as Comment,ifnull(IsLabel,0) as Label 
 , ifnull(IsSubFolders,0) as SubFolders 
 , ifnull(Sync_List_Error.Sync_List_ID,0)as Sync_List_Error_ID 
 ,   ifnull(Sync_List.LastSync_Error_Status,0) as LastSync_Error_Status 
 , ifnull(Sync_List.LastSync_Error_Msg,'') as LastSync_Error_Msg FROM Sync_List left outer 
 join Sync_List_Error on 
 Sync_List.ID = Sync_List_Error.Sync_List_ID       order by " + sortColumn + " " + sortOrder;
                



                return GetDataSet(strSql);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Logs one error for a sync list. All three values are trimmed, so none may be null, and
        /// the list id is passed as a string.
        /// </summary>
        public void Sync_List_Error_Insert(string Sync_List_ID, string Error_Path, string Error_msg)
        {
            try
            {
                SQLInsert_Update_Delete_Data("Insert into Sync_List_Error(Sync_List_ID,Error_Path,Error_msg) values(@Sync_List_ID,@Error_Path,@Error_msg) ", "@Sync_List_ID", Sync_List_ID.Trim(), "@Error_Path", Error_Path.Trim(), "@Error_msg", Error_msg.Trim());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Clears the whole error log of one sync list, matched on Sync_List_ID.
        /// </summary>
        public void Sync_List_Error_Delete(string Sync_List_ID)
        {
            try
            {
                SQLInsert_Update_Delete_Data("Delete from Sync_List_Error where Sync_List_ID=@Sync_List_ID", "@Sync_List_ID", Sync_List_ID.Trim());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Deletes error rows by their own ID column (not Sync_List_ID), taking the IDs as one
        /// comma-separated string that is rebuilt before it is placed in the SQL text.
        /// </summary>
        public void Sync_List_Error_Delete_Multiple(string Sync_List_ID)
        {
            try
            {
                // Each token is trimmed of spaces and single quotes, and only tokens that
                // int.TryParse accepts are kept. For example, "'3', 7,x" becomes "3,7", and a null
                // input becomes an empty list.
                string safeIDs = string.Join(",", (Sync_List_ID ?? "").Split(',')
                    .Select(X => X.Trim().Trim('\''))
                    .Where(X => { int n; return int.TryParse(X, out n); }));
                string strSql = "Delete from Sync_List_Error where ID in (" + safeIDs + ")";
                SQLInsert_Update_Delete_Data(strSql);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Builds an error report for one sync list from two statements. The first gives each
        /// error's path, message, date and ID; the second gives the list's source and destination
        /// paths, with an empty string in place of null.
        /// </summary>
        public DataSet Sync_List_Error_Report(string ID)
        {
            try
            {
                // The right join combined with the filter SL.id=@id only returns error rows whose
                // list exists with that id. The same @id parameter serves both statements.
                string strSql = "select SLE.Error_Path as Path ,SLE.Error_msg as  'Error message',SLE.Date1 as 'Error date',SLE.ID   from Sync_List as SL right outer join " +
                                 " Sync_List_Error as SLE on SLE.sync_list_id=SL.id where SL.id=@id;" +
                                 " select ifnull(SourcePath,'') as SourcePath,ifnull(DestnationPath,'')as DestnationPath from Sync_List where id=@id";
                return GetDataSet(strSql, "@id", ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Fetches at most one error ID for the list. Callers can test the row count to learn
        /// whether any error was logged, without loading the whole log.
        /// </summary>
        public DataSet Sync_List_Error_Report_Single(string ID)
        {
            try
            {
                string strSql = "select id   from   Sync_List_Error  where Sync_List_ID=@id limit 1";
                return GetDataSet(strSql, "@id", ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #region Generate Label Descriptors Offlie
        /// <summary>
        /// Loads every bookmark, comment, label-document link and label into one DataSet, with
        /// tables named after their source tables.
        /// </summary>
        public DataSet Doc_Comments_Label_Bookmark_SyncList()
        {
            DataSet ds = new DataSet();

            DatabaseLayer_SQLite  dbprovider = new DatabaseLayer_SQLite();
            try
            {
                String strSql_getBookmarks = "Select ID,Doc_Type_ID,Path,date1 from Bookmarks_doc";
                String strSql_doc_comment = "Select ID, Doc_Type_ID,Path,comments,Date1 from Doc_Comments";
                String strSql_getLabelDetails = "SELECT LD.ID,LD.Doc_Type_ID,LD.Label_ID,LD.Path,date1 " +
                                             "FROM Label_Documents LD left join Label_Master LM on LD.Label_ID =LM.Label_ID";

                String strSql_getLabelMaster = "Select Label_ID,Label_Name,P_Label_ID,Created_date from Label_Master order by Label_ID";

                using (SQLiteConnection conn = new SQLiteConnection(dbprovider.strCon))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(conn))
                    {
                        cmd.CommandType = CommandType.Text;
                        // The adapter's select command is this cmd, so changing CommandText before
                        // each Fill decides which query fills which table. Fill opens and closes
                        // the connection itself because it is never opened here.
                        using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
                        {
                            using (DataSet ds_return = new DataSet())
                            {
                                cmd.CommandText = strSql_getBookmarks;
                                da.Fill(ds_return, "Bookmarks_doc");

                                cmd.CommandText = strSql_doc_comment;
                                da.Fill(ds_return, "Doc_Comments");


                                cmd.CommandText = strSql_getLabelDetails;
                                da.Fill(ds_return, "Label_Documents");

                                cmd.CommandText = strSql_getLabelMaster;
                                da.Fill(ds_return, "Label_Master");

                                da.Dispose();

                                return ds_return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ds.Dispose();
            }
        }
        /// <summary>
        /// Same four tables as the unfiltered load, but bookmarks, comments and label links are
        /// limited to paths that contain strPath anywhere.
        /// </summary>
        public DataSet Doc_Comments_Label_Bookmark_TransFiles(String strPath)
        {
            DataSet ds = new DataSet();

            DatabaseLayer_SQLite  dbprovider = new DatabaseLayer_SQLite();
            try
            {

                String strSql_getBookmarks = "Select ID,Doc_Type_ID,Path,date1 from Bookmarks_doc where Path like @path";
                String strSql_doc_comment = "Select ID, Doc_Type_ID,Path,comments,Date1 from Doc_Comments where Path like @path";
                String strSql_getLabelDetails = "SELECT LD.ID,LD.Doc_Type_ID,LD.Label_ID,LD.Path,date1 " +
                                             "FROM Label_Documents LD left join Label_Master LM on LD.Label_ID =LM.Label_ID where Path like @path";
                String strSql_getLabelMaster = "Select Label_ID,Label_Name,P_Label_ID,Created_date from Label_Master order by Label_ID";

                using (SQLiteConnection conn = new SQLiteConnection(dbprovider.strCon))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(conn))
                    {
                        cmd.CommandType = CommandType.Text;
                        using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
                        {
                            using (DataSet ds_return = new DataSet())
                            {
                                cmd.CommandText = strSql_getBookmarks;
                                // The pattern wraps strPath in %, so "Docs" matches
                                // "C:\MyDocs\a.txt" as well. LIKE in SQLite ignores ASCII case,
                                // and any % or _ inside strPath also acts as a wildcard. The
                                // parameter stays on the command for the next two queries.
                                cmd.Parameters.Add(new SQLiteParameter("@path", "%" + strPath + "%"));
                                da.Fill(ds_return, "Bookmarks_doc");

                                cmd.CommandText = strSql_doc_comment;
                                da.Fill(ds_return, "Doc_Comments");

                                cmd.CommandText = strSql_getLabelDetails;
                                da.Fill(ds_return, "Label_Documents");
                                // Label_Master is read without a filter, so the path parameter is
                                // removed before that fill.
                                cmd.Parameters.Clear();

                                cmd.CommandText = strSql_getLabelMaster;
                                da.Fill(ds_return, "Label_Master");

                                da.Dispose();


                                return ds_return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ds.Dispose();
            }
        }


        /// <summary>
        /// Builds the descriptor DataSet for a sync: bookmarks, comments and label links under the
        /// source root, rewritten so their paths point under the destination root, plus the label
        /// tree, the two roots and an empty LabelIDs table. Any kind whose flag is false still gets
        /// its table, only without rows.
        /// </summary>
        public DataSet GetDataSet_To_Generate_Descriptors_Sync_XML(String Source_RootPath, String Destination_RootPath, Boolean IsLabel, Boolean IsComments, Boolean IsBookmarks)
        {
            DataSet ds = new DataSet();

            DatabaseLayer_SQLite  dbprovider = new DatabaseLayer_SQLite();
            try
            {
                // replace() swaps every occurrence of the source root text in a path. With root
                // "C:\A" and destination "D:\B", "C:\A\x.doc" comes back as "D:\B\x.doc", while
                // the WHERE clause still filters on the stored, unreplaced path.
                String strSql_getBookmarks = "Select ID,Doc_Type_ID,replace(Path,@SourceRoot,@DestinationRoot) as Path,date1 from Bookmarks_doc where Path like @path";
                String strSql_doc_comment = "Select ID, Doc_Type_ID,replace(Path,@SourceRoot,@DestinationRoot) as Path,comments,Date1 from Doc_Comments where Path like @path";
                String strSql_getLabelDetails = "SELECT LD.ID,LD.Doc_Type_ID,replace(LD.Path,@SourceRoot,@DestinationRoot) as Path, LD.Label_ID, date1 " +
                                             "FROM Label_Documents LD left join Label_Master LM on LD.Label_ID =LM.Label_ID where Path like @path";

                // The recursive query starts from labels whose P_Label_ID is 0 and adds children
                // level by level, so only labels reachable from a root appear. Label_ID is renamed
                // ID here, which is the column name Is_Label_has_Attachment reads when pruning.
                string strSql_getLabelMaster =@"
                        WITH Tree(Label_ID, Label_Name, P_Label_ID,Created_date, Depth, Sort) AS (SELECT Label_ID, Label_Name, P_Label_ID,Created_date, 
                        0 AS Depth, Label_Name AS Sort
                        FROM         Label_Master
                        WHERE     (P_Label_ID = 0)
                        UNION ALL
                        SELECT     CT.Label_ID, CT.Label_Name, CT.P_Label_ID,CT.Created_date, Parent.Depth + 1 AS Depth, 
                        Parent.Sort || ' -> ' || CT.Label_Name AS Sort
                        FROM         Label_Master AS CT INNER JOIN
                        Tree AS Parent ON Parent.Label_ID = CT.P_Label_ID)
                        SELECT  Label_ID  AS ID, Label_Name, P_Label_ID,Created_date
                        FROM   Tree ";


                using (SQLiteConnection conn = new SQLiteConnection(dbprovider.strCon))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(conn))
                    {
                        cmd.CommandType = CommandType.Text;
                        using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
                        {
                            using (DataSet ds_return = new DataSet())
                            {

                                // Appending "limit 0" keeps the query valid but returns no rows.
                                // The table is still created with its columns, so later code finds
                                // every named table whatever the flags are.
                                if (!IsBookmarks) { strSql_getBookmarks += " limit 0  "; } 
                                if (!IsComments) { strSql_doc_comment += " limit 0  "; }
                                if (!IsLabel) { strSql_getLabelDetails += " limit 0  "; strSql_getLabelMaster += " limit 0 "; }


                                cmd.CommandText = strSql_getBookmarks;
                                // These three parameters serve the bookmark, comment and
                                // label-link queries, so they are added once and removed only
                                // after LabelDetails is filled.
                                cmd.Parameters.Add(new SQLiteParameter("@path", "%" + Source_RootPath + "%"));
                                cmd.Parameters.Add(new SQLiteParameter("@SourceRoot", Source_RootPath));
                                cmd.Parameters.Add(new SQLiteParameter("@DestinationRoot", Destination_RootPath));
                                da.Fill(ds_return, "BookmarkDetails");

                                cmd.CommandText = strSql_doc_comment;
                                da.Fill(ds_return, "CommentDetails");

                                cmd.CommandText = strSql_getLabelDetails;
                                da.Fill(ds_return, "LabelDetails");
                                cmd.Parameters.Clear();

                                cmd.CommandText = strSql_getLabelMaster;
                                da.Fill(ds_return, "LabelMaster");
                                cmd.Parameters.Clear();

                                // Creates an empty LabelIDs table with a single ID column, so the
                                // table is there for later use.
                                cmd.CommandText = "Select 0 as ID limit 0"
                                                ;
                                da.Fill(ds_return, "LabelIDs");
                                cmd.Parameters.Clear();


                                // Single-row tables carry the trimmed destination and source roots
                                // inside the same DataSet as the descriptors.
                                cmd.CommandText = "Select @DestinationPath AS Path ";
                                cmd.Parameters.Add(new SQLiteParameter("@DestinationPath", Destination_RootPath.Trim()));
                                da.Fill(ds_return, "DestPath");
                                cmd.Parameters.Clear();


                                cmd.CommandText = "Select @SourcePath AS SourcePath ";
                                cmd.Parameters.Add(new SQLiteParameter("@SourcePath", Source_RootPath.Trim()));
                                da.Fill(ds_return, "Sourcepath");

                                // Pruning runs only after both LabelMaster and LabelDetails are
                                // filled, because whether a label is kept depends on the links in
                                // LabelDetails.
                                Descriptors_Dataset_Update(ds_return);

                                da.Dispose();

                                return ds_return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ds.Dispose();
            }
        }
        
        #endregion


        #region Descriptors History Tree

        /// <summary>
        /// Passes the name and parent to Label_dbl.Label_Master_Exists_insert_GetID and returns
        /// whatever it returns.
        /// </summary>
        public int Label_Master_Insert_Tree_Transfer_For_Sync(String Label_Name, int P_Label_ID)
        {
            Label_dbl objlabel_dbl = new Label_dbl();
            try
            {
                return objlabel_dbl.Label_Master_Exists_insert_GetID(Label_Name, P_Label_ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objlabel_dbl = null;
            }
        }

        /// <summary>
        /// Looks labels up by exact trimmed name under any parent, so a name used under several
        /// parents returns several rows.
        /// </summary>
        public DataSet check_LabelExit(String Label_Name)
        {
            try
            {
                string strSql = "Select Label_ID  ,Label_Name,P_Label_ID from Label_Master where Label_Name =@Label_Name";
                return GetDataSet(strSql, "@Label_Name", Label_Name.Trim());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion


        #region Updates
        /// <summary>
        /// Stamps the list's LastSyncDate with SQLite's current UTC time. The ID is trimmed, so it
        /// must not be null.
        /// </summary>
        public void Update_Sync_List_LastSyncDate(String ID)
        {
            try
            {
                string strSql = "Update Sync_List set LastSyncDate=datetime('now') where ID=@ID";
                SQLInsert_Update_Delete_Data(strSql, "@ID", ID.Trim());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Records the end of a sync run: the UTC time, an error status code and a message. Numbers
        /// are sent as trimmed strings, and a null message throws on Trim.
        /// </summary>
        public void Update_Sync_List_OnCompelete(int ID, int LastSync_Error_Status, string LastSync_Error_Msg)
        {
            try
            {
                string strSql = "Update Sync_List set LastSyncDate=datetime('now'), LastSync_Error_Status=@LastSync_Error_Status, LastSync_Error_Msg=@LastSync_Error_Msg where ID=@ID";
                SQLInsert_Update_Delete_Data(strSql, "@ID", ID.ToString().Trim(), "@LastSync_Error_Status", LastSync_Error_Status.ToString().Trim(), "@LastSync_Error_Msg", LastSync_Error_Msg.Trim());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Offline sync


        /// <summary>
        /// Find-or-create for a label under a given parent, using a command that is already bound
        /// to an open connection and transaction. It returns the existing Label_ID, or, after an
        /// insert, the result of ExecScalar_Return_Identity for the command.
        /// </summary>
        private int Label_Master_Insert_Update(SQLiteCommand cmd, String Label_Name, int P_Label_ID)
        {
            cmd.Parameters.Clear();
            // COLLATE NOCASE applies to the name comparison, so "Work" under parent 5 reuses an
            // existing "work" under parent 5 instead of inserting a second label.
            cmd.CommandText = "Select Label_ID from Label_Master where Label_Name=@Label_Name  COLLATE NOCASE AND P_Label_ID=@P_Label_ID";
            cmd.Parameters.Add(new SQLiteParameter("@Label_Name", Label_Name.Trim()));
            cmd.Parameters.Add(new SQLiteParameter("@P_Label_ID", P_Label_ID));
            Object ex = cmd.ExecuteScalar();
            if (ex != null)
            {
                return Convert.ToInt32(ex);
            }
            cmd.Parameters.Clear();
            cmd.CommandText = "INSERT INTO Label_Master(Label_Name,P_Label_ID) VALUES(@Label_Name,@P_Label_ID)";
            cmd.Parameters.Add(new SQLiteParameter("@Label_Name", Label_Name.Trim()));
            cmd.Parameters.Add(new SQLiteParameter("@P_Label_ID", P_Label_ID));
            cmd.ExecuteNonQuery();

            return ExecScalar_Return_Identity(cmd);

        }

        /// <summary>
        /// Links a document path to a label unless that exact (Label_ID, Path) pair already exists.
        /// It works through the caller's command, so it runs inside the caller's transaction.
        /// </summary>
        private void Attach_Personal_Label(SQLiteCommand cmd, int Label_ID, string strPath, int Doc_Type_ID)
        {
            string strSql = "Select count(ID) as count1 from Label_Documents where Label_ID=@Label_ID and Path=@Path";
            cmd.CommandText = strSql;
            cmd.Parameters.Add(new SQLiteParameter("@Label_ID", Label_ID));
            cmd.Parameters.Add(new SQLiteParameter("@Path", strPath));


            Int32 int1 = Convert.ToInt32(cmd.ExecuteScalar());

            if (int1 == 0)
            {
                strSql = "Insert into Label_Documents(Label_ID, Path,Doc_Type_ID,OutlookFolderEntryID,OutlookFolderStoreID,File_Extention) values(@Label_ID, @Path,@Doc_Type_ID,@OutlookFolderEntryID,@OutlookFolderStoreID,@File_Extention)";
                cmd.Parameters.Clear();
                cmd.CommandText = strSql;
                cmd.Parameters.Add(new SQLiteParameter("@Label_ID", Label_ID));
                cmd.Parameters.Add(new SQLiteParameter("@Path", strPath));
                cmd.Parameters.Add(new SQLiteParameter("@Doc_Type_ID", Doc_Type_ID));
                cmd.Parameters.Add(new SQLiteParameter("@OutlookFolderEntryID", ""));
                cmd.Parameters.Add(new SQLiteParameter("@OutlookFolderStoreID", ""));
                // The extension is stored without its dot, so "C:\a\report.pdf" gives "pdf" and a
                // path with no extension gives an empty string. The two Outlook columns get empty
                // strings for file documents.
                cmd.Parameters.Add(new SQLiteParameter("@File_Extention", Path.GetExtension(strPath).Replace(".", "")));


                cmd.ExecuteNonQuery();
            }

        }

        /// <summary>
        /// Returns true when the label, or any label below it, has at least one document in
        /// lst_Label_Documents. The returnResultPass flag carries an earlier true down the
        /// recursion, so once a match is found the remaining siblings return at once without
        /// searching.
        /// </summary>
        private bool Is_Label_has_Attachment(int Label_ID, List<Label_Master> lst_Label_Master, List<Label_Documents> lst_Label_Documents, bool returnResultPass)
        {
            if (returnResultPass == true) { return returnResultPass; }

            var v = from X in lst_Label_Documents where X.Label_ID == Label_ID select X;

            Boolean returnResult = false;
            if (v.Count() != 0)
            {
                returnResult = true;
                return returnResult;
            }


            // Children are found by P_Label_ID, so the search goes down the whole subtree. For
            // example, label 1 with child 2, and 2 with one document, gives true for 1 as well.
            foreach (var item in from X in lst_Label_Master where X.P_Label_ID == Label_ID select X)
            {
                returnResult = Is_Label_has_Attachment(item.Label_ID, lst_Label_Master, lst_Label_Documents, returnResult);
            }

            return returnResult;
        }

        /// <summary>
        /// The same subtree test as the list version, run on DataTables. This overload reads the
        /// child's id from an "ID" column, which matches the LabelMaster table built by the
        /// descriptor query, where Label_ID is renamed ID.
        /// </summary>
        private bool Is_Label_has_Attachment(int Label_ID, DataTable lst_Label_Master, DataTable lst_Label_Documents, bool returnResultPass)
        {
            if (returnResultPass == true) { return returnResultPass; }

            // DataTable.Select takes a filter expression, and the quoted id is compared against
            // the Label_ID column. Rows already marked deleted are left out by default.
            var v = lst_Label_Documents.Select("Label_ID='" + Label_ID.ToString() + "'");

            Boolean returnResult = false;
            if (v.Count() != 0)
            {
                returnResult = true;
                return returnResult;
            }


            foreach (var item in lst_Label_Master.Select("P_Label_ID='" + Label_ID.ToString() + "'"))
            {
                returnResult = Is_Label_has_Attachment(Convert.ToInt32(item["ID"]), lst_Label_Master, lst_Label_Documents, returnResult);
            }

            return returnResult;
        }


        /// <summary>
        /// Same subtree test, but for tables that keep the column name Label_ID, such as the
        /// Label_Master table filled by the Doc_Comments_Label_Bookmark loaders.
        /// </summary>
        private bool Is_Label_has_Attachment_for_Chat(int Label_ID, DataTable lst_Label_Master, DataTable lst_Label_Documents, bool returnResultPass)
        {
            if (returnResultPass == true) { return returnResultPass; }

            var v = lst_Label_Documents.Select("Label_ID='" + Label_ID.ToString() + "'");

            Boolean returnResult = false;
            if (v.Count() != 0)
            {
                returnResult = true;
                return returnResult;
            }


            foreach (var item in lst_Label_Master.Select("P_Label_ID='" + Label_ID.ToString() + "'"))
            {
                returnResult = Is_Label_has_Attachment_for_Chat(Convert.ToInt32(item["Label_ID"]), lst_Label_Master, lst_Label_Documents, returnResult);
            }

            return returnResult;
        }



        /// <summary>
        /// Drops every LabelMaster row whose subtree has no document in LabelDetails. For example,
        /// a root label 3 with no documents and no children is removed, while a root whose
        /// grandchild has a document stays.
        /// </summary>
        private void Descriptors_Dataset_Update(DataSet ds)
        {
            foreach (DataRow item in ds.Tables["LabelMaster"].Rows)
            {
                
                if (Is_Label_has_Attachment(Convert.ToInt32(item["ID"]), ds.Tables["LabelMaster"], ds.Tables["LabelDetails"], false) == false)
                {
                    // Delete only marks a row filled by the adapter as deleted, so the Rows
                    // collection does not change while the loop is still running over it.
                    item.Delete();
                }
            }
            // AcceptChanges actually removes the rows marked deleted, so after this call the table
            // holds only the labels that are kept.
            ds.Tables["LabelMaster"].AcceptChanges();
        }

        /// <summary>
        /// The same pruning as Descriptors_Dataset_Update, applied to the Label_Master and
        /// Label_Documents tables and their Label_ID column.
        /// </summary>
        private void Descriptors_Dataset_Update_For_Chat(DataSet ds)
        {
            foreach (DataRow item in ds.Tables["Label_Master"].Rows)
            {
                if (Is_Label_has_Attachment_for_Chat(Convert.ToInt32(item["Label_ID"]), ds.Tables["Label_Master"], ds.Tables["Label_Documents"], false) == false)
                {
                    item.Delete();
                }
            }
            ds.Tables["Label_Master"].AcceptChanges();
        }


        //Label sync
        private void Label_Master_Offline_Sync_Recursiv_Async(SQLiteCommand cmd, int Source_Label_ID, int Destination_Label_ID, List<Label_Master> lst_Label_Master, List<Label_Documents> lst_Label_Documents, BackgroundWorker backgroundWorker)
        {
            // Walks the source label tree depth first, starting from the children of
            // Source_Label_ID, and recreates under Destination_Label_ID only those labels whose
            // subtree has documents. Every label visited adds one to the shared _Inserted_Count,
            // which feeds the progress value.
            foreach (Label_Master label_Master in lst_Label_Master.Where(X => X.P_Label_ID == Source_Label_ID))
            {
                _Inserted_Count += 1;
                // The percentage comes from the inherited GetPercentage, given the total number of
                // labels; it is reported to the BackgroundWorker for each label visited.
                int progressPercentage = GetPercentage(lst_Label_Master.Count);
                if (progressPercentage % 1 == 0)
                {
                    backgroundWorker.ReportProgress(progressPercentage);
                }

                // If the subtree has no documents, int2 stays the current destination parent.
                // Nothing below such a label has documents either, so the recursive call creates
                // no rows.
                int int2 = Destination_Label_ID;
                if (Is_Label_has_Attachment(label_Master.Label_ID, lst_Label_Master, lst_Label_Documents, false))
                {
                    int2 = Label_Master_Insert_Update(cmd, label_Master.Label_Name.ToString().Trim(), Destination_Label_ID);
                    foreach (Label_Documents label_Documents in lst_Label_Documents.Where(X => X.Label_ID == label_Master.Label_ID))
                    {
                        Attach_Personal_Label(cmd, int2, label_Documents.strPath.Trim(), label_Documents.Doc_Type_ID);
                    }

                }

                // Cancellation is checked after each label is written and before its children are
                // visited. The exception text "Cancelled" is what the caller uses to tell this
                // case from a real failure.
                if (backgroundWorker.CancellationPending)
                {
                    throw (new Exception("Cancelled"));
                }
                Label_Master_Offline_Sync_Recursiv_Async(cmd, label_Master.Label_ID, int2, lst_Label_Master, lst_Label_Documents, backgroundWorker);
            }
        }
        /// <summary>
        /// Copies labels and their document links into this database in one transaction, starting
        /// from the roots (parent 0) on both sides. The worker must have progress reporting
        /// enabled, because ReportProgress is called for each label.
        /// </summary>
        public void Label_Master_Offline_Sync_Async(List<Label_Master> lst_Label_Master, List<Label_Documents> lst_Label_Documents, BackgroundWorker backgroundWorker)
        {
            try
            {
                using (SQLiteConnection sqLiteConnection = new SQLiteConnection(strCon))
                {
                    sqLiteConnection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(sqLiteConnection))
                    {
                        using (SQLiteTransaction sqLiteTransaction = sqLiteConnection.BeginTransaction())
                        {
                            try
                            {
                                // A single command and transaction are passed down the whole
                                // recursion, so every insert becomes part of the one Commit that
                                // follows.
                                Label_Master_Offline_Sync_Recursiv_Async(cmd, 0, 0, lst_Label_Master, lst_Label_Documents, backgroundWorker);
                                sqLiteTransaction.Commit();
                            }
                            catch (Exception ex)
                            {
                                // Any failure rolls back all labels and links written so far. A
                                // cancellation then ends quietly, while any other message is
                                // rethrown to the caller.
                                sqLiteTransaction.Rollback();
                                if (ex.Message.Trim() != "Cancelled")
                                {
                                    throw ex;
                                }
                                
                            }
                            finally
                            {
                                sqLiteConnection.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception ex2)
            {
                throw ex2;
            }
        }


        /// <summary>
        /// Adds comments from the list, skipping any whose trimmed path and comment text already
        /// appear together. Path, comment and both Outlook ids must be non-null because each one is
        /// trimmed.
        /// </summary>
        public void Personal_Comments_Offline_Sync(List<Doc_Comments> lst_Doc_Comments)
        {
            try
            {
                using (SQLiteConnection sqLiteConnection = new SQLiteConnection(strCon))
                {
                    sqLiteConnection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(sqLiteConnection))
                    {
                        using (SQLiteTransaction sqLiteTransaction = sqLiteConnection.BeginTransaction())
                        {

                            // All checks and inserts go through one command inside one
                            // transaction, so an exception in any item leaves the loop before
                            // Commit and none of the comments are kept.
                            foreach (Doc_Comments doc_Comments in lst_Doc_Comments)
                            {
                                string strSql = "Select count(ID) as count1 from Doc_Comments where Path=@Path and Comments=@Comments";

                                cmd.CommandText = strSql;
                                cmd.Parameters.Add(new SQLiteParameter("@Path", doc_Comments.strPath.Trim()));
                                cmd.Parameters.Add(new SQLiteParameter("@Comments", doc_Comments.Comments.Trim()));

                                Int32 int1 = Convert.ToInt32(cmd.ExecuteScalar());

                                // A count of 0 means no identical path-and-comment pair is stored,
                                // so a second comment on the same file with different text is
                                // still added.
                                if (int1 == 0)
                                {
                                    strSql = "Insert into Doc_Comments(Path,Comments,Doc_Type_ID,OutlookFolderEntryID,OutlookFolderStoreID,File_Extention) values(@Path,@Comments,@Doc_Type_ID,@OutlookFolderEntryID,@OutlookFolderStoreID,@File_Extention)";
                                    cmd.Parameters.Clear();
                                    cmd.CommandText = strSql;
                                    cmd.Parameters.Add(new SQLiteParameter("@Path", doc_Comments.strPath.Trim()));
                                    cmd.Parameters.Add(new SQLiteParameter("@Comments", doc_Comments.Comments.Trim()));
                                    cmd.Parameters.Add(new SQLiteParameter("@Doc_Type_ID", doc_Comments.Doc_Type_ID));
                                    cmd.Parameters.Add(new SQLiteParameter("@OutlookFolderEntryID", doc_Comments.OutlookFolderEntryID.Trim()));
                                    cmd.Parameters.Add(new SQLiteParameter("@OutlookFolderStoreID", doc_Comments.OutlookFolderStoreID.Trim()));
                                    cmd.Parameters.Add(new SQLiteParameter("@File_Extention", Path.GetExtension(doc_Comments.strPath.Trim()).Replace(".", "")));

                                    cmd.ExecuteNonQuery();
                                }
                            }

                            sqLiteTransaction.Commit();

                        }
                    }
                    sqLiteConnection.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes the bookmark list to Label_dbl.Attach_Bookmarks and lets any exception from it
        /// reach the caller.
        /// </summary>
        public void Bookmarks_Sync_Offile(List<Bookmarks_doc> lst_Bookmarks_doc)
        {

            Label_dbl objlabel_dbl = new Label_dbl();
            try
            {
                objlabel_dbl.Attach_Bookmarks(lst_Bookmarks_doc);
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objlabel_dbl = null;
            }
        }

        /// <summary>
        /// Rewrites stored paths in Label_Documents, Bookmarks_doc and Doc_Comments after files
        /// were renamed or moved. Each row of dtRenameMoveFile holds an OldPath and a NewPath
        /// relative to the given root, and all updates share one transaction.
        /// </summary>
        public void Rename_Path_InDatabse_for_Sync(DataTable dtRenameMoveFile, string sourceprovider_RootDirectoryPath)
        {
            try
            {
                using (SQLiteConnection sqLiteConnection = new SQLiteConnection(strCon))
                {
                    sqLiteConnection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(sqLiteConnection))
                    {
                        using (SQLiteTransaction sqLiteTransaction = sqLiteConnection.BeginTransaction())
                        {
                            String stroldPath = "";
                            String strnewPath = "";

                            foreach (DataRow dr in dtRenameMoveFile.Rows)
                            {
                                // The root is joined to each relative path by plain concatenation,
                                // so the relative paths must carry their own leading separator.
                                // For example, root "D:\S" and OldPath "\A" give "D:\S\A".
                                stroldPath = sourceprovider_RootDirectoryPath + dr["OldPath"].ToString().Trim();
                                strnewPath = sourceprovider_RootDirectoryPath + dr["NewPath"].ToString().Trim();


                                // Rows are chosen by a text prefix, not by whole path segments:
                                // "D:\S\A%" matches "D:\S\A\x.txt" and "D:\S\AB\y.txt". replace()
                                // then swaps every case-sensitive occurrence of the old text. Rows
                                // are applied in order, so later renames see paths already changed
                                // by earlier ones.
                                cmd.CommandText = "UPDATE Label_Documents SET Path=Replace(path,@Path, @newPath) where Path like @PathLike";
                                cmd.Parameters.Add(new SQLiteParameter("@PathLike", stroldPath.Trim() + "%"));
                                cmd.Parameters.Add(new SQLiteParameter("@Path", stroldPath.Trim()));
                                cmd.Parameters.Add(new SQLiteParameter("@newPath", strnewPath.Trim()));
                                cmd.ExecuteNonQuery();
                                cmd.Parameters.Clear();

                                cmd.CommandText = "UPDATE Bookmarks_doc SET Path=Replace(path,@Path, @newPath) where Path like @PathLike";
                                cmd.Parameters.Add(new SQLiteParameter("@PathLike", stroldPath.Trim() + "%"));
                                cmd.Parameters.Add(new SQLiteParameter("@Path", stroldPath.Trim()));
                                cmd.Parameters.Add(new SQLiteParameter("@newPath", strnewPath.Trim()));
                                cmd.ExecuteNonQuery();
                                cmd.Parameters.Clear();

                                cmd.CommandText = "UPDATE Doc_Comments SET Path=Replace(path,@Path, @newPath) where Path like @PathLike";
                                cmd.Parameters.Add(new SQLiteParameter("@PathLike", stroldPath.Trim() + "%"));
                                cmd.Parameters.Add(new SQLiteParameter("@Path", stroldPath.Trim()));
                                cmd.Parameters.Add(new SQLiteParameter("@newPath", strnewPath.Trim()));
                                cmd.ExecuteNonQuery();
                            }

                            // All three tables for all rows are committed together, so a failure
                            // on any row leaves every stored path as it was.
                            sqLiteTransaction.Commit();

                        }
                    }
                    sqLiteConnection.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// Adds nothing to the base disposal and forwards the flag unchanged.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
