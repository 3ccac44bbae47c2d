/*
 * Keeps the path-keyed tables Label_Documents, Bookmarks_doc and Doc_Comments and the Label_Master
 * label tree of an SQLite database in step. It renames, moves and deletes stored paths across all
 * three tables, builds and runs document searches, and creates, copies, imports, lists and deletes
 * nested labels. Labels form a tree through P_Label_ID, with 0 marking a root, and several queries
 * walk that tree with recursive WITH subqueries that small helper methods return as SQL text. Most
 * multi-statement writes reuse one command inside a transaction, clear its parameters between
 * statements and commit at the end; private recursive helpers for label copying and folder import
 * receive that shared command, so their writes join the caller's transaction. Many reads and
 * single-row writes go through base-class helpers such as GetDataSet, ExecScalar and
 * SqlInsertQuery.
 */
using System;
using System.Linq;
using MelriNix.Windows.Forms.Components.Enumerations;

namespace MelriNix.Classes.dbLayer
{
    /// <summary>Class contains all Data Access Layer methods</summary>
    public class Label_dbl:MiddleTire
    {
        #region "Update"

        /// <summary>
        /// Rewrites one exact path to a new path in Label_Documents, Bookmarks_doc and
        /// Doc_Comments, all in one transaction. Only rows whose Path equals the trimmed strPath
        /// change. Entries stored beneath that path as a folder, such as strPath plus a separator
        /// and a file name, are left alone; Update_Path handles those. If any statement throws,
        /// Commit is never reached, and the uncommitted transaction is rolled back when its using
        /// block disposes it.
        /// </summary>
        public void Update_Path_MissingFrom(string strPath,string strNewPath)
        {
            try
            {
                
                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    // The connection must be open before BeginTransaction is called. The
                    // statements below run on this same connection between BeginTransaction and
                    // Commit.
                    con.Open();
                    // One command object is reused for all three statements, so only its
                    // CommandText and parameters change between the steps.
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = con.BeginTransaction())
                        {
                            //Label_Documents update
                            cmd.CommandText = "UPDATE Label_Documents SET Path=@newPath where Path=@Path";
                            // Both values are trimmed, so leading or trailing spaces in the
                            // caller's strings never reach the match or the stored paths.
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", strPath.Trim()));
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@newPath", strNewPath.Trim()));
                            cmd.ExecuteNonQuery();
                            // Clearing is required because the next statement adds @Path and
                            // @newPath again. Without it the reused command would carry two
                            // parameters of each name.
                            cmd.Parameters.Clear();

                            //Bookmarks_doc update
                            cmd.CommandText = "UPDATE Bookmarks_doc SET Path=@newPath where Path=@Path";
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", strPath.Trim()));
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@newPath", strNewPath.Trim()));
                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();

                            //Doc_Comments update
                            cmd.CommandText = "UPDATE Doc_Comments SET Path=@newPath where Path=@Path";
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", strPath.Trim()));
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@newPath", strNewPath.Trim()));
                            cmd.ExecuteNonQuery();                            
                            // Commit comes only after all three updates, so the three tables
                            // either all take the new path or none of them does.
                            sqlTran.Commit();
                        }
                    }
                    con.Close();
                }
            }
            catch (System.Exception ex)
            {
                throw ex;                
            }
        }

        /// <summary>
        /// Moves a file or folder path, and everything stored beneath it, to a new location in all
        /// three path-keyed tables in one transaction. A row matches when its Path equals strPath
        /// or starts with strPath followed by the platform directory separator, and SQLite's
        /// Replace swaps the old text for the new. For example, with strPath C:\Docs and strNewPath
        /// D:\Work, C:\Docs becomes D:\Work and C:\Docs\a.txt becomes D:\Work\a.txt. C:\Docs2\b.txt
        /// does not match, because the pattern needs the separator right after the old path.
        /// </summary>
        public void Update_Path(string strPath, string strNewPath)
        {
            try
            {

                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    con.Open();
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = con.BeginTransaction())
                        {
                            //Label_Documents update
                            cmd.CommandText = "UPDATE Label_Documents SET Path=Replace(path,@Path, @newPath) where Path=@Path or Path like @PathLike";
                            // @PathLike is strPath, then the directory separator, then the %
                            // wildcard. On Windows C:\Docs gives C:\Docs\%, which LIKE matches
                            // against every path inside that folder at any depth.
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@PathLike", strPath.Trim() + System.IO.Path.DirectorySeparatorChar + "%"));
                            // @Path is used twice: as the exact-match value in the WHERE clause
                            // and as the text that Replace searches for in the stored path.
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", strPath.Trim()));                            
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@newPath", strNewPath.Trim()));
                            cmd.ExecuteNonQuery();
                            // Parameters are cleared so the next table's statement can add the
                            // same three names again on the reused command.
                            cmd.Parameters.Clear();

                            //Bookmarks_doc update
                            cmd.CommandText = "UPDATE Bookmarks_doc SET Path=Replace(path,@Path, @newPath) where Path=@Path or Path like @PathLike";
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@PathLike", strPath.Trim() + System.IO.Path.DirectorySeparatorChar + "%"));
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", strPath.Trim()));
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@newPath", strNewPath.Trim()));
                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();

                            //Doc_Comments update
                            cmd.CommandText = "UPDATE Doc_Comments SET Path=Replace(path,@Path, @newPath) where Path=@Path or Path like @PathLike";
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@PathLike", strPath.Trim() + System.IO.Path.DirectorySeparatorChar + "%"));
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", strPath.Trim()));
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@newPath", strNewPath.Trim()));
                            cmd.ExecuteNonQuery();
                            // Only this commit makes the three updates visible. An exception
                            // before it leaves the transaction uncommitted, and it is rolled back
                            // on disposal.
                            sqlTran.Commit();
                        }
                    }
                    con.Close();
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region "Delete"
        /// <summary>
        /// Removes every label link, bookmark and comment whose Path equals the trimmed strPath,
        /// inside one transaction. Matching is exact, so items stored beneath a folder path are
        /// kept. changeFilePath with mode D and doc_type 2 removes those as well.
        /// </summary>
        public void Delete_Path(string strPath)
        {
            try
            {
                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    con.Open();
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = con.BeginTransaction())
                        {
                            // Label_Documents delete
                            cmd.CommandText = "Delete from Label_Documents where Path=@Path";
                            // The same trimmed path is bound to each of the three statements.
                            // Parameters are cleared between them because the command is reused.
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", strPath.Trim()));
                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();

                            // Bookmarks_doc delete
                            cmd.CommandText = "Delete from Bookmarks_doc where Path=@Path";
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", strPath.Trim()));
                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();

                            // Doc_Comments Delete
                            cmd.CommandText = "Delete from Doc_Comments where Path=@Path";
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", strPath.Trim()));
                            cmd.ExecuteNonQuery();
                            // Committing after the third delete keeps the three tables consistent:
                            // either all rows for the path go, or, if a delete throws, none of
                            // them do.
                            sqlTran.Commit();
                        }
                    }
                    con.Close();
                }
            }
            catch (System.Exception ex)
            {
                throw ex;                
            }
        }
        #endregion

        #region "Change Path"

        /// <summary>
        /// Applies a file-system change to every path-keyed table in one transaction, chosen by
        /// mode and doc_type. Mode D deletes and mode U rewrites paths. Within both, doc_type 1
        /// matches only the exact old path, while doc_type 2 also matches paths under old_path plus
        /// the directory separator. Mode R always rewrites the path and everything beneath it,
        /// whatever doc_type is. Any other mode or doc_type runs no statement, and the empty
        /// transaction is still committed. Tables are handled in the order Bookmarks_doc,
        /// Doc_Comments, Label_Documents.
        /// </summary>
        public void changeFilePath(string old_path, string new_path,int doc_type,string mode)
        {
            try
            {
                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    con.Open();
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = con.BeginTransaction())
                        {
                            // Mode comparisons use ordinary string equality. A lowercase d, or a
                            // value with spaces around it, matches no branch and changes nothing.
                            if (mode == "D")
                            {
                                // doc_type 1: only rows whose path is exactly old_path are deleted
                                // from the three tables.
                                if (doc_type==1)
                                {
                                    cmd.CommandText = "Delete from Bookmarks_doc where path = @old_path";
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path", old_path.Trim()));
                                    cmd.ExecuteNonQuery();
                                    cmd.Parameters.Clear();
                                    cmd.CommandText = "Delete from Doc_Comments where path = @old_path";
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path", old_path.Trim()));
                                    cmd.ExecuteNonQuery();
                                    cmd.Parameters.Clear();
                                    cmd.CommandText = "Delete from Label_Documents where path = @old_path";
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path", old_path.Trim()));
                                    cmd.ExecuteNonQuery();
                                }
                                // doc_type 2: rows for old_path itself and for any path beneath it
                                // are deleted. For example, old_path C:\Proj removes C:\Proj and
                                // C:\Proj\src\x.cs but keeps C:\Project\y.cs.
                                if (doc_type==2)
                                {
                                    cmd.CommandText = "Delete from Bookmarks_doc where path = @old_path or path like @old_path_like";
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path", old_path.Trim()));
                                    // The LIKE pattern is old_path, the directory separator and %.
                                    // On Windows C:\Proj becomes C:\Proj\%, so only entries inside
                                    // that folder match.
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path_like", old_path.Trim() + System.IO.Path.DirectorySeparatorChar + "%"));
                                    cmd.ExecuteNonQuery();
                                    cmd.Parameters.Clear();
                                    cmd.CommandText = "Delete from Doc_Comments where path = @old_path or path like @old_path_like";
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path", old_path.Trim()));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path_like", old_path.Trim() + System.IO.Path.DirectorySeparatorChar + "%"));
                                    cmd.ExecuteNonQuery();
                                    cmd.Parameters.Clear();
                                    cmd.CommandText = "Delete from Label_Documents where path = @old_path or path like @old_path_like";
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path", old_path.Trim()));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path_like", old_path.Trim() + System.IO.Path.DirectorySeparatorChar + "%"));
                                    cmd.ExecuteNonQuery();
                                }
                            }
                            // Mode U updates paths; which rows qualify depends on doc_type exactly
                            // as in mode D.
                            if (mode == "U")
                            {
                                // doc_type 1 sets the whole Path to new_path on exact matches
                                // only; nested paths are not touched.
                                if (doc_type == 1)
                                {
                                    //Bookmarks_doc update
                                    cmd.CommandText = "Update Bookmarks_doc SET Path=@new_path where Path  = @old_path";
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path", old_path.Trim()));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@new_path", new_path.Trim()));
                                    cmd.ExecuteNonQuery();
                                    cmd.Parameters.Clear();

                                    //Doc_Comments update
                                    cmd.CommandText = "Update Doc_Comments  SET Path=@new_path where Path  = @old_path";                                    
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path", old_path.Trim()));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@new_path", new_path.Trim()));
                                    cmd.ExecuteNonQuery();
                                    cmd.Parameters.Clear();
                                    
                                    //Label_Documents update
                                    cmd.CommandText = "Update Label_Documents SET Path=@new_path where Path= @old_path";
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path", old_path.Trim()));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@new_path", new_path.Trim()));
                                    cmd.ExecuteNonQuery(); 
                                }
                                // doc_type 2 keeps each row's tail and swaps the old prefix. With
                                // old_path C:\A and new_path C:\B, C:\A\x\y.txt becomes
                                // C:\B\x\y.txt.
                                if (doc_type == 2)
                                {
                                    //Bookmarks_doc update
                                    cmd.CommandText = "Update Bookmarks_doc SET Path=Replace(path,@old_path, @new_path) where Path = @old_path or Path like @old_path_like";
                                    // Three parameters are bound: the exact old path, the
                                    // replacement text, and the separator-terminated LIKE pattern
                                    // for nested rows.
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path", old_path.Trim()));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@new_path", new_path.Trim()));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path_like", old_path.Trim() + System.IO.Path.DirectorySeparatorChar + "%"));
                                    cmd.ExecuteNonQuery();
                                    cmd.Parameters.Clear();
                                    
                                    
                                    //Doc_Comments update
                                    cmd.CommandText = "Update Doc_Comments SET Path=Replace(path,@old_path, @new_path) where Path = @old_path or Path like @old_path_like";
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path", old_path.Trim()));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@new_path", new_path.Trim()));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path_like", old_path.Trim() + System.IO.Path.DirectorySeparatorChar + "%"));
                                    cmd.ExecuteNonQuery();
                                    cmd.Parameters.Clear();
                                    
                                    //Label_Documents update
                                    cmd.CommandText = "Update Label_Documents SET Path=Replace(path,@old_path, @new_path) where Path = @old_path or Path like @old_path_like";
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path", old_path.Trim()));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@new_path", new_path.Trim()));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path_like", old_path.Trim() + System.IO.Path.DirectorySeparatorChar + "%"));
                                    cmd.ExecuteNonQuery();
                                }
                            }
                            // Mode R ignores doc_type and always does the prefix rewrite, matching
                            // old_path itself and everything under it. It runs the same statements
                            // as mode U with doc_type 2.
                            if (mode =="R")
                            {
                                //Bookmarks_doc update
                                cmd.CommandText = "Update Bookmarks_doc SET Path=Replace(path,@old_path, @new_path) where Path = @old_path or Path like @old_path_like";
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path", old_path.Trim()));
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@new_path", new_path.Trim()));
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path_like", old_path.Trim() + System.IO.Path.DirectorySeparatorChar + "%"));
                                cmd.ExecuteNonQuery();
                                cmd.Parameters.Clear();
                                
                                //Doc_Comments update
                                cmd.CommandText = "Update Doc_Comments  SET Path=Replace(path,@old_path, @new_path) where Path = @old_path or Path like @old_path_like";
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path", old_path.Trim()));
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@new_path", new_path.Trim()));
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path_like", old_path.Trim() + System.IO.Path.DirectorySeparatorChar + "%"));
                                cmd.ExecuteNonQuery();
                                cmd.Parameters.Clear();                                
                               
                                //Label_Documents update
                                cmd.CommandText = "Update Label_Documents SET Path=Replace(path,@old_path, @new_path) where Path = @old_path or Path like @old_path_like";
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path", old_path.Trim()));
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@new_path", new_path.Trim()));
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@old_path_like", old_path.Trim() + System.IO.Path.DirectorySeparatorChar + "%"));
                                cmd.ExecuteNonQuery();                               
                            }                            
                            // Commit runs after whichever branch executed, or after none. A thrown
                            // exception skips it, and the transaction is rolled back when
                            // disposed.
                            sqlTran.Commit();
                        }
                    }
                    con.Close();
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        #endregion 
        #region "Select"

        /// <summary>
        /// Returns a DataSet with two tables. Table t0 lists distinct path and Doc_Type_ID pairs
        /// from bookmarks, label links and comments whose path begins with strPath. Table t1 holds
        /// at most one Label_ID from a Label_Master left join on the exact path. The connection is
        /// never opened explicitly, because SQLiteDataAdapter.Fill opens a closed connection for
        /// the call and closes it again.
        /// </summary>
        public System.Data.DataSet Select_Update_Path(string strPath)
        {
            string cmdTxt1;
            string cmdTxt2;
            // SearchAllDocuments is the outer select. cmdTxt1 supplies its FROM source as a
            // parenthesised union aliased AllDocuments.
            string SearchAllDocuments = "select path,Doc_Type_ID from ";

            // UNION, not UNION ALL, drops duplicate path and type pairs across the three sources.
            // The LIKE for Label_Documents sits in the left join's ON clause, so every label row
            // appears, with nulls where no document matched. The final WHERE removes rows in which
            // both columns are null.
            cmdTxt1 ="( SELECT path,Doc_Type_ID FROM Bookmarks_doc "+
                          " WHERE Path like @Path" +
                        " union " +
                        " SELECT path ,Doc_Type_ID FROM Label_Master " +
                        " Left outer join Label_Documents " +
                        " on Label_Master.Label_ID=Label_Documents.Label_ID " +
                        " and Path like @Path" +
                        " union " +
                    " SELECT path,Doc_Type_ID FROM Doc_Comments "+
                    " WHERE Path like @Path) As AllDocuments "+
                    " where path is not null or Doc_Type_ID is not null ";

            // LIMIT 1 returns at most one Label_ID row for the exact path test.
            cmdTxt2 = "SELECT Label_Master.Label_ID FROM Label_Master "+
            " Left outer join Label_Documents "+
            " on Label_Master.Label_ID=Label_Documents.Label_ID "+
            " and Path = @Path LIMIT 1";
            
            using (System.Data.SQLite.SQLiteConnection SQliteConn = new System.Data.SQLite.SQLiteConnection(strCon))
            {               
                using (System.Data.SQLite.SQLiteCommand cmdSelect = new System.Data.SQLite.SQLiteCommand(SQliteConn))
                {

                    cmdSelect.CommandType = System.Data.CommandType.Text;
                    using (System.Data.SQLite.SQLiteDataAdapter aptr = new System.Data.SQLite.SQLiteDataAdapter(cmdSelect))
                    {
                        using (System.Data.DataSet dts = new System.Data.DataSet())
                        {
                            // The first query is the outer select followed by the union subquery.
                            cmdSelect.CommandText = SearchAllDocuments + cmdTxt1;
                            // The trailing % makes this a prefix match: strPath C:\Doc matches
                            // C:\Doc, C:\Doc.txt and C:\Docs\a.txt alike.
                            cmdSelect.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", strPath.Trim() + "%"));
                            // Fill creates a table named t0 in dts from the first query's rows.
                            aptr.Fill(dts, "t0");
                            cmdSelect.CommandText = cmdTxt2;
                            cmdSelect.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", strPath.Trim()));
                            // The second Fill adds table t1 next to t0 in the same DataSet, so
                            // callers read both tables by name.
                            aptr.Fill(dts, "t1");
                            aptr.Dispose();
                            return dts;
                        }
                    }
                }
            }
            
        }

        #endregion

        #region "Label Attachment Search"
        /// <summary>
        /// Counts the comments on one path whose text contains strComments anywhere. The single
        /// result row has a commentcount column. For strComments draft the pattern is %draft%, so
        /// both draft copy and Redraft notes are counted.
        /// </summary>
        public System.Data.DataSet CommentExistCheck(string strPath, string strComments)
        {
            try
            {
                string SQLQuery = " select count(ID) commentcount from Doc_Comments where " +
                                  " path=@path " + SQLite_NOCASE + " " +
                                  " and comments like @Comments ";
                
                // Parameters are passed as name and value pairs. The % signs are added here, not
                // by the caller, and strPath is not trimmed before matching.
                return GetDataSet(SQLQuery, "@path", strPath,"@Comments", "%" + strComments + "%");
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Turns a |-separated list of folder paths into an OR chain of substring conditions on
        /// Path, placed inside the parentheses Search_Query_make adds. For C:\A|D:\B the result is
        /// Path like '%C:\A%' OR Path like '%D:\B%'. An empty or blank input returns an empty
        /// string.
        /// </summary>
        private string Search_Query_Root_Path(string RootPath)
        {
            string strRoot = "";
            if (RootPath.Trim() != "")
            {
                // Each segment becomes one condition. An empty segment, as in A||B, produces Path
                // like '%%', which matches every non-null path.
                string[] arrRootPath = RootPath.Split('|');
                for (int i = 0; i <= arrRootPath.Length - 1; i++)
                {
                    // The first condition is written without OR and each later one is prefixed
                    // with OR, so the chain never starts with a bare operator.
                    if (strRoot.Trim() != "")
                    {
                        // Single quotes are doubled because the value sits inside a SQL string
                        // literal: a'b becomes a''b.
                        strRoot = strRoot + " OR Path like '%" + arrRootPath[i].ToString().Trim().Replace("'", "''") + "%' ";
                    }
                    else
                    {
                        strRoot = " Path like '%" + arrRootPath[i].ToString().Trim().Replace("'", "''") + "%' ";
                    }
                }
            }
            else
            {
                strRoot = "";
            }
            return strRoot;
            
        }        
        /// <summary>
        /// Builds the keyword filter on Comments from a comma-separated list. Keywords are joined
        /// with OR when IsKeyword_Condition_OR is true and with AND otherwise. The result starts
        /// with AND so it can follow WHERE 1=1 directly. For budget,plan with OR it yields AND
        /// Comments like '%budget%' OR Comments like '%plan%'. A blank list returns an empty
        /// string, which adds no condition.
        /// </summary>
        private string Search_Query_Commnets(string strKeyword, bool IsKeyword_Condition_OR)
        {
            if (strKeyword.Trim() == "")
            {
                return "";
            }
            char[] Split_Char = { ',' };
            string strComments = "";
            // RemoveEmptyEntries drops empty pieces such as the gap in a,,b, so doubled or
            // trailing commas add no condition.
            string[] arr_Keywords = strKeyword.Split(Split_Char, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i <= arr_Keywords.Length - 1; i++)
            {
                // The flag picks the join word. Only the first keyword is written without a
                // leading OR or AND.
                if (IsKeyword_Condition_OR)
                {
                    if (strComments.Trim() != "")
                    {
                        // Each keyword is trimmed and has its single quotes doubled, then it is
                        // wrapped in a %...% substring pattern.
                        strComments = strComments + " OR  Comments like '%" + arr_Keywords[i].ToString().Trim().Replace("'", "''") + "%' ";
                    }
                    else
                    {
                        strComments = strComments + " Comments like '%" + arr_Keywords[i].ToString().Trim().Replace("'", "''") + "%' ";
                    }
                }
                else
                {
                    if (strComments.Trim() != "")
                    {
                        strComments = strComments + " AND  Comments like '%" + arr_Keywords[i].ToString().Trim().Replace("'", "''") + "%' ";
                    }
                    else
                    {
                        strComments = strComments + " Comments like '%" + arr_Keywords[i].ToString().Trim().Replace("'", "''") + "%' ";
                    }
                }
            }
            // The leading AND lets the caller append this directly after a WHERE 1=1 clause.
            return " AND  " + strComments;
        }
        /// <summary>
        /// Builds the label filter for Label_Documents from a comma-separated list of numeric label
        /// IDs. In OR mode a document qualifies when it has any of the labels; in AND mode it must
        /// have all of them. A blank list returns a single space, so callers can concatenate the
        /// result without checking.
        /// </summary>
        private string Search_Query_Labels(string Label_IDs, bool IsLabel_Condition_OR)
        {
            string strLabels="";
            if (Label_IDs.Trim() == "")
            {
                return " ";
            }
            // AND mode keeps rows of the first label only, then keeps a path only when it appears
            // under every listed label.
            if (IsLabel_Condition_OR == false)
            {
                char[] Split_Char = { ','};
                string[] arr_Label_IDs = Label_IDs.Split(Split_Char, StringSplitOptions.RemoveEmptyEntries);
                // Restricting to the first ID gives one row per path instead of one row per
                // matching label.
                strLabels = strLabels + " AND Label_ID=" + arr_Label_IDs[0].ToString().Trim()+" ";
                // For 3,7 this yields Label_ID=3 plus Path in (paths in labels 3 and 7, grouped by
                // path, having Count(Path)=2). A path linked to both labels has two rows and
                // passes; a path linked only to label 7 has one row and fails.
                strLabels = strLabels + " AND Path in(Select Path from Label_Documents " +
                        " WHERE Label_ID in(" + Label_IDs + ") " +                                                                        
                        " GROUP BY PATH having Count(Path)=" + arr_Label_IDs.Length.ToString().Trim() + ")";
            }
            else
            {
                // OR mode is a plain IN list. The IDs are inserted as given, so the string must
                // already be numbers separated by commas.
                strLabels= " AND Label_ID in(" + Label_IDs + ") ";
            }
            return strLabels;
        }
        /// <summary>
        /// Assembles the search SQL from the chosen filters without running it. The base SELECT
        /// DISTINCT comes from the first requested source, in the order labels, bookmarks,
        /// comments; each later source narrows it with Path in (subquery). Root paths and file
        /// extensions are then appended as further AND conditions. Every base query selects
        /// Doc_Type_ID, Path, OutlookFolderEntryID and OutlookFolderStoreID, so the result has the
        /// same columns whichever table starts the query.
        /// </summary>
        public string Search_Query_make(string Label_IDs, bool IsBookmarks, bool IsInComments,
                                        string strKeyword, string RootPaths, string File_Extention, 
                                        bool IsLabel_Condition_OR, bool IsKeyword_Condition_OR)
        {
            // d, b and c are the three possible base queries, one per path-keyed table, with
            // identical column lists.
            string d = " SELECT DISTINCT Doc_Type_ID,Path,OutlookFolderEntryID, OutlookFolderStoreID FROM Label_Documents ";
            string b = " SELECT DISTINCT Doc_Type_ID,Path,OutlookFolderEntryID, OutlookFolderStoreID FROM Bookmarks_doc ";
            string c = " SELECT DISTINCT Doc_Type_ID,Path,OutlookFolderEntryID, OutlookFolderStoreID FROM Doc_Comments ";

            string sqlSearch="";

            
            // Label filtering starts from Label_Documents. WHERE 1=1 lets every following fragment
            // begin with AND.
            if (Label_IDs.Trim() != "")
            {
                sqlSearch = d + " WHERE 1=1 " +
                        Search_Query_Labels(Label_IDs.Trim(), IsLabel_Condition_OR);
            }            
            if (IsBookmarks)
            {
                // If a label query already exists, bookmarks become a restriction: only paths that
                // also have a bookmark remain.
                if (sqlSearch != "")
                {
                    sqlSearch = sqlSearch + " AND Path in(SELECT Path FROM Bookmarks_doc) ";
                }
                else
                {
                    // With no label filter, the bookmarks table becomes the base, and every
                    // bookmarked path is a candidate.
                    sqlSearch = b + " WHERE 1=1 ";
                }
            }
            if (IsInComments)
            {
                if (sqlSearch != "")
                {
                    // When a base query exists, comments narrow it to paths that have a comment
                    // meeting the keyword filter. With no keywords, any comment qualifies.
                    sqlSearch = sqlSearch + " AND Path in(SELECT Path " +
                        " FROM Doc_Comments WHERE 1=1 " +
                        Search_Query_Commnets(strKeyword, IsKeyword_Condition_OR) + " ) ";
                }
                else
                {
                    // Otherwise Doc_Comments is the base, filtered by keywords when any are given.
                    sqlSearch = c + " WHERE 1=1 " +
                                Search_Query_Commnets(strKeyword, IsKeyword_Condition_OR)
                                + " ";

                }
            }
                        
            if (RootPaths.Trim() != "")
            {
                // The root path conditions are wrapped in parentheses so their OR chain stays
                // grouped when joined to the rest by AND.
                sqlSearch = sqlSearch + " AND (" + Search_Query_Root_Path(RootPaths) + ") ";
            }            
            if (File_Extention.Trim() != "")
            {
                
                // File_Extention is lowercased and placed inside IN(...) as given, so it must be a
                // quoted SQL list such as 'pdf','docx'. The column side is lowered too, so PDF and
                // pdf match.
                sqlSearch = sqlSearch + " AND Lower(File_Extention) IN(" + File_Extention.ToLower() + ") ";
            }
            
            // The result is an empty string when no labels, bookmarks or comments were requested
            // and no further filter applies.
            return sqlSearch;
		}

        /// <summary>
        /// Runs the query built by Search_Query_make and returns its rows in the table Fill names
        /// Table. The parameters pass straight through, with FilterPath in the RootPaths position.
        /// </summary>
        public System.Data.DataSet Document_Search(string Label_ID, bool IsBookmarks, bool IsInComments, string strKeyword,
                                                    string FilterPath, string File_Extention, 
                                                    bool IsLabel_Condition_OR, bool IsKeyword_Condition_OR)
        {
            System.Data.DataSet res = new System.Data.DataSet();
            Classes.dbProviders.DatabaseLayer_SQLite DL = new Classes.dbProviders.DatabaseLayer_SQLite();
            try
            {
                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(DL.strCon))
                {
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        cmd.CommandType = System.Data.CommandType.Text; 
                        string Sql_Query = "";
                        // The SQL is built as text with the values already embedded, so no
                        // parameters are added to the command.
                        Sql_Query = Search_Query_make(Label_ID, IsBookmarks, IsInComments, strKeyword, FilterPath
                                                        , File_Extention, IsLabel_Condition_OR
                                                        , IsKeyword_Condition_OR);
                        cmd.CommandText =Sql_Query;
                        using (System.Data.SQLite.SQLiteDataAdapter aptr = new System.Data.SQLite.SQLiteDataAdapter(cmd))
                        {
                            using (System.Data.DataSet dts = new System.Data.DataSet())
                            {
                                // Fill opens the closed connection, runs the query and closes the
                                // connection again.
                                aptr.Fill(dts);

                                aptr.Dispose();
                                return dts;
                            }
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
                res.Dispose();
            }
        }

        /// <summary>
        /// Returns two tables, t0 and t1, listing documents linked to any label in Label_ID. Each
        /// query is a union of two branches. One branch returns documents matching FileExt and
        /// FilterPath. The other returns all Doc_Type_ID 3 documents of those labels, which bypass
        /// both filters. t0 uses SELECT Distinct in each branch and t1 does not.
        /// </summary>
        public System.Data.DataSet Doc_Comments_Label_Search_For_Label_L(string Label_ID, string FilterPath,string FileExt)
        {
            System.Data.DataSet res = new System.Data.DataSet();
            Classes.dbProviders.DatabaseLayer_SQLite DL = new Classes.dbProviders.DatabaseLayer_SQLite();
            try
            {
                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(DL.strCon))
                {
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {

                        cmd.CommandType = System.Data.CommandType.Text;
                        using (System.Data.SQLite.SQLiteDataAdapter aptr = new System.Data.SQLite.SQLiteDataAdapter(cmd))
                        {
                            using (System.Data.DataSet dts = new System.Data.DataSet())
                            {

                                // Label_ID and FileExt go inside IN(...), and FilterPath is
                                // inserted as a complete boolean SQL condition after and. Because
                                // the condition on LM.Label_ID is in WHERE, documents without a
                                // matching label row never appear, even though the join is a left
                                // join.
                                string cmdTxt5 = "SELECT Distinct "+
                                        " Doc_Type_ID,LD.Path,LD.Label_ID,LD.OutlookFolderEntryID, LD.OutlookFolderStoreID " +
                                        " FROM Label_Documents LD left join Label_Master LM on LD.Label_ID =LM.Label_ID "+
                                        " WHERE LM.Label_ID IN (" + Label_ID + ") " +
                                        " and LD.File_Extention in(" + FileExt + ") " +
                                        " and " + FilterPath + " " +
                                        " union " +
                                        " SELECT Distinct " +
                                        " Doc_Type_ID,LD.Path,LD.Label_ID,LD.OutlookFolderEntryID, LD.OutlookFolderStoreID " +
                                        " FROM Label_Documents LD left join Label_Master LM on LD.Label_ID =LM.Label_ID " +
                                        " WHERE LM.Label_ID IN (" + Label_ID + ") " +
                                        " and Doc_Type_ID=3";

                                // Same two branches as cmdTxt5, without the Distinct keywords.
                                string cmdTxt6 = "SELECT  "+
                                        " Doc_Type_ID,LD.Path,LD.Label_ID,LD.OutlookFolderEntryID, LD.OutlookFolderStoreID " +
                                        " FROM Label_Documents LD left join Label_Master LM on LD.Label_ID =LM.Label_ID " +
                                        " WHERE LM.Label_ID IN (" + Label_ID + ") " +
                                        " and LD.File_Extention in(" + FileExt + ") " +
                                        " and " + FilterPath + " " +
                                        " union " +
                                        " SELECT  " +
                                        " Doc_Type_ID,LD.Path,LD.Label_ID,LD.OutlookFolderEntryID, LD.OutlookFolderStoreID " +
                                        " FROM Label_Documents LD left join Label_Master LM on LD.Label_ID =LM.Label_ID " +
                                        " WHERE LM.Label_ID IN (" + Label_ID + ") " +
                                        " and Doc_Type_ID=3";

                                // Both queries run on one command and adapter. Changing
                                // CommandText between the Fill calls is enough, since neither
                                // query uses parameters.
                                cmd.CommandText = cmdTxt5;
                                aptr.Fill(dts, "t0");
                                cmd.CommandText = cmdTxt6;
                                aptr.Fill(dts, "t1");
                                aptr.Dispose();
                                return dts;
                            }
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
                res.Dispose();
            }
        }
        /// <summary>
        /// Lists document rows linked to any label whose name is in strLabelNames, one row per
        /// distinct document and label pair, with the label ID in a column aliased totlabel.
        /// strLabelNames is placed in IN(...) directly, so it must be a quoted SQL list such as
        /// 'Work','Home'. SQLite_NOCASE follows the list.
        /// </summary>
        public System.Data.DataSet GetLabelDocDetails_UsingLabelName_Or(string strLabelNames)
        {
            string SQLQuery = "SELECT Distinct Doc_Type_ID,LD.Path,LD.Label_ID totlabel,LD.OutlookFolderEntryID,LD.OutlookFolderStoreID " +
                        " FROM Label_Documents LD left join Label_Master LM on LD.Label_ID =LM.Label_ID " +
                        " WHERE LM.Label_Name IN (" + strLabelNames + ") " + SQLite_NOCASE + " " +
                        " group by Doc_Type_ID,LD.Path,LD.Label_ID,LD.OutlookFolderEntryID,LD.OutlookFolderStoreID ";
            return GetDataSet(SQLQuery);
        }
               
        /// <summary>
        /// Returns distinct documents linked to at least intLabel_Count of the named labels. With
        /// names 'A','B' and a count of 2, a path linked to both has two Label_Documents rows and
        /// passes Count(Path)&gt;=2, while a path linked only to A fails. The names go into IN(...)
        /// as a quoted SQL list.
        /// </summary>
        public System.Data.DataSet GetLabelDocDetails_UsingLabelName_And_bkp(string strLabelNames,int intLabel_Count)
        {
            string cmdTxt =
                    "  SELECT Distinct Doc_Type_ID,Path,OutlookFolderEntryID, OutlookFolderStoreID FROM Label_Documents WHERE 1=1 " +
                    " and Path in(Select Path from Label_Documents " +
                    " WHERE Label_ID in(Select Label_ID from Label_Master where Label_Name in(" + strLabelNames + ") " + SQLite_NOCASE + ") " +
                    " group BY PATH having Count(Path)>=" + intLabel_Count.ToString().Trim() + ")";
            return GetDataSet(cmdTxt);
        }
        /// <summary>
        /// Returns documents linked to every named label, for up to seven names, by inner joining
        /// seven per-label subqueries on Path. arrLabelParam must hold at least seven entries,
        /// since indexes 0 to 6 are read. A blank entry turns its subquery's condition into 1=1,
        /// which matches every linked document and so adds no restriction. With Work and Urgent in
        /// the first two slots and blanks elsewhere, only paths linked to both labels survive the
        /// joins.
        /// </summary>
        public System.Data.DataSet GetLabelDocDetails_UsingLabelName_And(string strLabelNames, System.Collections.ArrayList arrLabelParam)
        {
            // Each slot starts as 1=1 and is replaced by a parameterised name test only when its
            // entry is not blank.
            string cmdLabel1 = "1=1", cmdLabel2 = "1=1", cmdLabel3 = "1=1", cmdLabel4 = "1=1", cmdLabel5 = "1=1", cmdLabel6 = "1=1", cmdLabel7 = "1=1";
            if (arrLabelParam[0].ToString().Trim() != "")
                cmdLabel1 = " LM.Label_Name =@Label_Name1";
            if (arrLabelParam[1].ToString().Trim() != "")
                cmdLabel2 = " LM.Label_Name =@Label_Name2";
            if (arrLabelParam[2].ToString().Trim() != "")
                cmdLabel3 = " LM.Label_Name =@Label_Name3";
            if (arrLabelParam[3].ToString().Trim() != "")
                cmdLabel4 = " LM.Label_Name =@Label_Name4";
            if (arrLabelParam[4].ToString().Trim() != "")
                cmdLabel5 = " LM.Label_Name =@Label_Name5";
            if (arrLabelParam[5].ToString().Trim() != "")
                cmdLabel6 = " LM.Label_Name =@Label_Name6";
            if (arrLabelParam[6].ToString().Trim() != "")
                cmdLabel7 = " LM.Label_Name =@Label_Name7";

            // Query1 supplies the returned columns. Query2 to Query7 only filter, each joined on
            // Path to the one before, so a path must appear in all seven to be returned.
            string cmdTxt =
                    "select Query1.Doc_Type_ID,Query1.Path,Query1.OutlookFolderEntryID,Query1.OutlookFolderStoreID from " +
                    " (SELECT distinct Doc_Type_ID,LD.Path,LD.OutlookFolderEntryID,LD.OutlookFolderStoreID FROM Label_Documents LD left join Label_Master LM on LD.Label_ID =LM.Label_ID WHERE " + cmdLabel1 + ") Query1 " +
                    " inner join (SELECT distinct Doc_Type_ID,LD.Path FROM Label_Documents LD left join Label_Master LM on LD.Label_ID =LM.Label_ID WHERE " + cmdLabel2 + ") Query2 on Query1.Path=Query2.path " +
                    " inner join (SELECT distinct Doc_Type_ID,LD.Path FROM Label_Documents LD left join Label_Master LM on LD.Label_ID =LM.Label_ID WHERE " + cmdLabel3 + ") Query3 on Query2.Path=Query3.path " +
                    " inner join (SELECT distinct Doc_Type_ID,LD.Path FROM Label_Documents LD left join Label_Master LM on LD.Label_ID =LM.Label_ID WHERE " + cmdLabel4 + ") Query4 on Query3.Path=Query4.path " +
                    " inner join (SELECT distinct Doc_Type_ID,LD.Path FROM Label_Documents LD left join Label_Master LM on LD.Label_ID =LM.Label_ID WHERE " + cmdLabel5 + ") Query5 on Query4.Path=Query5.path " +
                    " inner join (SELECT distinct Doc_Type_ID,LD.Path FROM Label_Documents LD left join Label_Master LM on LD.Label_ID =LM.Label_ID WHERE " + cmdLabel6 + ") Query6 on Query5.Path=Query6.path " +
                    " inner join (SELECT distinct Doc_Type_ID,LD.Path FROM Label_Documents LD left join Label_Master LM on LD.Label_ID =LM.Label_ID WHERE " + cmdLabel7 + ") Query7 on Query6.Path=Query7.path";

            // All seven values are bound, even for blank slots. A blank slot's condition holds no
            // parameter reference, so its value does not affect the result.
            return GetDataSet(cmdTxt,"@Label_Name1",arrLabelParam[0].ToString().Trim(),
                                    "@Label_Name2", arrLabelParam[1].ToString().Trim(),
                                    "@Label_Name3", arrLabelParam[2].ToString().Trim(),
                                    "@Label_Name4", arrLabelParam[3].ToString().Trim(),
                                    "@Label_Name5", arrLabelParam[4].ToString().Trim(),
                                    "@Label_Name6", arrLabelParam[5].ToString().Trim(),
                                    "@Label_Name7", arrLabelParam[6].ToString().Trim());                   
        }

        #endregion

        #region "File Folder_Details"
        /// <summary>
        /// Returns three tables for one exact path: t0 holds the names of its labels, t1 its
        /// bookmark rows, and t2 its comment dates and texts. strPath is used without trimming.
        /// </summary>
        public System.Data.DataSet Get_File_Folder_Details(string strPath)
        {
            System.Data.DataSet res = new System.Data.DataSet();
            string SQLQuery = "";
            try
            {
                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        cmd.CommandType = System.Data.CommandType.Text;
                        using (System.Data.SQLite.SQLiteDataAdapter aptr = new System.Data.SQLite.SQLiteDataAdapter(cmd))
                        {
                            using (System.Data.DataSet dts = new System.Data.DataSet())
                            {
                                SQLQuery = "Select B.Label_Name from Label_Documents A, Label_Master B where " +
                                    " A.Label_ID=B.Label_ID AND A.Path=@Path " + SQLite_NOCASE + "";
                                cmd.CommandText = SQLQuery;
                                // The parameter is added once and stays on the command, so the
                                // next two Fill calls reuse it; only CommandText changes.
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", strPath));
                                aptr.Fill(dts, "t0");

                                // t1 returns every Bookmarks_doc column for the path.
                                SQLQuery = "Select * from Bookmarks_doc where Path=@Path " + SQLite_NOCASE + " ";
                                cmd.CommandText = SQLQuery;
                                aptr.Fill(dts, "t1");

                                // t2 returns Date1 and Comments for each comment on the path.
                                SQLQuery = "Select Date1,Comments from Doc_Comments where Path=@Path " + SQLite_NOCASE + "";
                                cmd.CommandText = SQLQuery;
                                aptr.Fill(dts, "t2");
                                aptr.Dispose();
                                return dts;
                            }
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
                res.Dispose();
            }
        }

        #endregion

        #region "Common for document"
        public System.Data.DataSet GetDocDetailsBokmark_Comment_Label(string strPath)
        {            
            try
            {
                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        cmd.CommandType = System.Data.CommandType.Text;

                        using (System.Data.SQLite.SQLiteDataAdapter aptr = new System.Data.SQLite.SQLiteDataAdapter(cmd))
                        {
                            using (System.Data.DataSet dts = new System.Data.DataSet())
                            {
                                cmd.CommandText = "SELECT Count(ID) AS bookmarkcount FROM Bookmarks_doc WHERE Path=@Path " + SQLite_NOCASE + "";
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", strPath));
                                aptr.Fill(dts, "t0");

                                cmd.CommandText = "SELECT Comments,Date1  FROM Doc_Comments WHERE Path=@Path " + SQLite_NOCASE + "";
                                aptr.Fill(dts, "t1");

                                // The path test sits in the INNER JOIN's ON clause, which for an
                                // inner join filters the same way a WHERE would.
                                cmd.CommandText = "SELECT Label_Name FROM " +
                                   " Label_Master  INNER JOIN Label_Documents ON " +
                                   " Label_Master.Label_ID=Label_Documents.Label_ID AND Path=@Path " + SQLite_NOCASE + "";
                                aptr.Fill(dts, "t2");

                                aptr.Dispose();
                                return dts;
                            }
                        }
                    }
                }                
            }
            catch (System.Exception ex)
            {
                throw ex;
            }                 
        }

        #endregion

        #region "Label_Master"

        /// <summary>
        /// Returns a parenthesised scalar subquery, not a value. It counts Label_Documents rows for
        /// a label and all its descendants. LabelIDColumnName is spliced in as SQL, usually an
        /// outer query's column, so the subquery is evaluated once per outer row. The recursive
        /// WITH starts from that label and keeps adding rows whose P_Label_ID is a label already
        /// collected. For label 5 with children 8 and 9, and 12 under 9, the set is 5, 8, 9, 12,
        /// and the count covers documents on all four.
        /// </summary>
        private string GetChildDocumentCount(string LabelIDColumnName)
        {

            return "(WITH ret AS( " +
                    "SELECT Label_ID " +
                    "FROM Label_Master " +
                    "WHERE Label_ID = " + LabelIDColumnName + " " +
                    "UNION ALL " +
                    "SELECT t.Label_ID " +
                    "FROM Label_Master t INNER JOIN ret r " +
                    "ON t.P_Label_ID = r.Label_ID ) "+
                    "Select Count(Label_ID) from Label_Documents where Label_ID in(Select Label_ID from ret)) ";
        }
        /// <summary>
        /// Returns a scalar subquery counting a label's descendants at every depth, using the same
        /// recursive walk as GetChildDocumentCount. The -1 removes the label itself: for label 5
        /// with 8, 9 and 12 below it, four rows are collected and 3 is returned. If the ID matches
        /// no row, nothing is collected and the result is -1.
        /// </summary>
        private string GetChildCount(string LabelIDColumnName)
        {
           
            return "(WITH ret AS( " +
                    "SELECT Label_ID " +
                    "FROM Label_Master "+
                    "WHERE Label_ID = " + LabelIDColumnName + " "+
                    "UNION ALL " +
                    "SELECT t.Label_ID " +
                    "FROM Label_Master t INNER JOIN ret r " +
                    "ON t.P_Label_ID = r.Label_ID ) "+
                    "Select Count(ret.Label_ID)-1 from ret) ";
        }
        /// <summary>
        /// Returns a subquery aliased labelName1 that gives a label's full path name. The recursive
        /// Tree starts at roots, the rows with P_Label_ID 0, and extends each parent's Sort text
        /// with ' -&gt; ' and the child's name. For root Projects with child Alpha and grandchild
        /// Specs, Specs gets Projects -&gt; Alpha -&gt; Specs. A label whose ancestors never reach
        /// a root is absent from Tree, so the result is null.
        /// </summary>
        private string Get_Attached_labels(string LabelIDColumnName)
        {

            return "(WITH Tree(Label_ID, Label_Name, P_Label_ID, Depth, Sort) AS " +
                " (SELECT Label_ID, Label_Name, P_Label_ID,0 AS Depth, Label_Name AS Sort " +
                " FROM         Label_Master  " +
                " WHERE     (P_Label_ID = 0)     " +
                " UNION ALL   " +
                " SELECT     CT.Label_ID, CT.Label_Name, CT.P_Label_ID, Parent.Depth + 1 AS Depth, " +
                "     Parent.Sort || ' -> ' || CT.Label_Name AS Sort " +
                " FROM         Label_Master AS CT  " +
                "     INNER JOIN Tree AS Parent ON Parent.Label_ID = CT.P_Label_ID) " +
                " SELECT  Tree.Sort " +
                "FROM Tree Where Tree.Label_ID=" + LabelIDColumnName + ") " +                
                " AS labelName1 ";

        }
        private string GetChild_All_Label_IDs_SQL()
        {
            return "WITH ret AS( " +
                    "SELECT Label_ID  " +
                    "FROM Label_Master " +
                    "WHERE Label_ID = @Label_ID " +
                    "UNION ALL " +
                    "SELECT t.Label_ID " +
                    "FROM Label_Master t INNER JOIN ret r " +
                    "ON t.P_Label_ID = r.Label_ID ) "+
                    "Select ret.Label_ID from ret ";
        }
        
        /// <summary>
        /// Inserts a Label_Master row through SqlInsertQuery and writes the new ID back into
        /// label_Master. The name is trimmed first. The ID is read afterwards as Max(Label_ID) over
        /// the whole table, and is left unchanged when that query returns null.
        /// </summary>
        private void Insert(Classes.Entity.Label_Master label_Master)
        {
            System.Collections.ArrayList arrParam = new System.Collections.ArrayList();
            try
            {
                arrParam.Add(3);
                arrParam.Add(label_Master.Label_Name.Trim());
                arrParam.Add(label_Master.P_Label_ID);
                string SqlQuery = "Select Label_ID, Label_Name, P_Label_ID from Label_Master";
                SqlInsertQuery("Label_Master", arrParam, 0,SqlQuery);
                // The new ID is taken as the largest Label_ID, read after the insert has finished.
                object ExecS = ExecScalar("Select Max(Label_ID) from Label_Master");
                if (ExecS != null)
                {
                    // Convert.ToInt32 converts the 64-bit integer that SQLite returns for the
                    // aggregate.
                    label_Master.Label_ID = System.Convert.ToInt32(ExecS);
                }
                return;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                arrParam = null;
            }
        }
        /// <summary>
        /// Updates one Label_Master row's name and parent through SqlUpdateQuery. The row is chosen
        /// by a query with the Label_ID appended as text, and the name is trimmed before saving.
        /// </summary>
        private void Update(Classes.Entity.Label_Master label_Master)
        {
            System.Collections.ArrayList arrParam = new System.Collections.ArrayList();
            try
            {
                arrParam.Add(3);
                arrParam.Add(label_Master.Label_Name.Trim());
                arrParam.Add(label_Master.P_Label_ID);
                string SqlLastRow = "Select Label_ID, Label_Name, P_Label_ID from Label_Master where Label_ID=" +
                                        label_Master.Label_ID.ToString();
                SqlUpdateQuery("Label_Master", arrParam, SqlLastRow);
                return;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                arrParam = null;
            }
        }

        /// <summary>
        /// Deletes only the Label_Master row with the given ID. Its document links and child labels
        /// are not touched, unlike the public Label_Master_Delete, which removes the whole subtree
        /// with its links.
        /// </summary>
        private void Delete(int Label_ID)
        {
            try
            {
                using (System.Data.SQLite.SQLiteConnection SQliteConn = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    using (System.Data.SQLite.SQLiteCommand cmdSqlite = new System.Data.SQLite.SQLiteCommand("Delete from Label_Master where Label_ID=@Label_ID", SQliteConn))
                    {
                        SQliteConn.Open();
                        try
                        {
                            cmdSqlite.CommandType = System.Data.CommandType.Text;
                            // Label_ID is bound as a parameter. The connection opened above is
                            // closed in finally whether or not the delete succeeds.
                            cmdSqlite.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Label_ID", Label_ID));
                            cmdSqlite.ExecuteNonQuery();
                        }
                        catch (System.Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            SQliteConn.Close();
                        }
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up a label by trimmed name under a given parent and returns its ID. It returns 0
        /// when no such label exists, so 0 doubles as not found. Both values are sent as strings.
        /// </summary>
        public int IsLabelExists_returnLabel_ID(string strLabelName, int P_Label_ID)
        {
            try
            {
                object ExecS = ExecScalar("Select Label_ID from Label_master  where P_label_id=@P_Label_ID " +
                                 " and Label_Name=@Label_Name " + SQLite_NOCASE + "", "@P_Label_ID", P_Label_ID.ToString(), "@Label_Name", strLabelName.Trim());
                if (ExecS != null)
                {
                    return System.Convert.ToInt32(ExecS);
                }
                else
                {
                    return 0;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Creates a label under P_Label_ID and returns the ID that Insert reads back. No existence
        /// check is made, so calling it twice with the same name and parent adds two rows.
        /// Label_Master_Exists_insert_GetID and Label_Master_Insert_Update check before inserting.
        /// </summary>
        public int Label_Master_Insert(string Label_Name, int P_Label_ID)
        {
            Classes.Entity.Label_Master labelmaster = new Classes.Entity.Label_Master();
            try
            {
                labelmaster.Label_Name = Label_Name.Trim();
                labelmaster.P_Label_ID = P_Label_ID;
                Insert(labelmaster);
                return labelmaster.Label_ID;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                labelmaster = null;
            }
        }

        /// <summary>
        /// Delegates unchanged to Label_Master_Insert and returns its ID.
        /// </summary>
        public int Label_Master_Insert_Tree(string Label_Name, int P_Label_ID)
        {
            return this.Label_Master_Insert(Label_Name, P_Label_ID);
        }
        /// <summary>
        /// Renames and reparents a label, then returns the Label_ID it was given, not a value read
        /// from the database.
        /// </summary>
        public int Label_Master_Update(int Label_ID, string Label_Name, int P_Label_ID)
        {
            Classes.Entity.Label_Master labelmaster = new Classes.Entity.Label_Master();
            try
            {
                labelmaster.Label_ID = Label_ID;
                // The name is passed untrimmed here; the private Update trims it before saving.
                labelmaster.Label_Name = Label_Name;
                labelmaster.P_Label_ID = P_Label_ID;
                Update(labelmaster);
                return Label_ID;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                labelmaster = null;
            }
        }

        /// <summary>
        /// Moves a label under a new parent without changing its name. Its descendants move with
        /// it, because they refer to it through P_Label_ID.
        /// </summary>
        public void Label_Master_Update(int Label_ID, int P_Label_ID)
        {
            try
            {
                SQLInsert_Update_Delete_Data("UPDATE Label_Master SET P_Label_ID=@P_Label_ID WHERE Label_ID=@Label_ID",
                    "@P_Label_ID", P_Label_ID.ToString(),
                    "@Label_ID", Label_ID.ToString());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Find-or-create for one label under a parent. It runs on the caller's command, so both
        /// the lookup and the insert belong to the caller's open transaction. It returns the
        /// existing Label_ID when a label with the trimmed name already sits under P_Label_ID;
        /// otherwise it inserts one and returns the new ID. Because of this, repeating a copy or
        /// import does not duplicate labels that already exist under the same parent.
        /// </summary>
        private int Label_Master_Insert_Update(System.Data.SQLite.SQLiteCommand cmd, string Label_Name, int P_Label_ID)
        {
            
            // The shared command may still carry parameters from the caller's previous statement,
            // so they are cleared before new ones are bound.
            cmd.Parameters.Clear();
            cmd.CommandText = "Select Label_ID from Label_Master where Label_Name=@Label_Name " + SQLite_NOCASE + "" +
                                " AND P_Label_ID=@P_Label_ID";
            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Label_Name", Label_Name.Trim()));
            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@P_Label_ID", P_Label_ID));
            // ExecuteScalar returns null when no row matches, which sends control to the insert
            // branch.
            object EXECSca = cmd.ExecuteScalar();
            if (EXECSca != null)
            {
                return System.Convert.ToInt32(EXECSca);
            }
            else
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "INSERT INTO Label_Master(Label_Name,P_Label_ID) VALUES(@Label_Name,@P_Label_ID)";
                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Label_Name", Label_Name.Trim()));
                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@P_Label_ID", P_Label_ID));
                cmd.ExecuteNonQuery();
                // ExecScalar_Return_Identity receives the same command, which is bound to the
                // connection and transaction of the insert just made.
                return ExecScalar_Return_Identity(cmd);                
            }
        }

        /// <summary>
        /// Copies every database child of Source_Label_ID under Destination_Label_ID, then recurses
        /// into each child, so the whole subtree is reproduced. Children are matched with
        /// find-or-create: a child already present under the destination is reused and its own
        /// children are merged. All statements run on the shared command inside the caller's
        /// transaction.
        /// </summary>
        private void Label_Master_Insert_Update_Recursiv(System.Data.SQLite.SQLiteCommand cmd, int Source_Label_ID, int Destination_Label_ID)
        {
            
            // The adapter wraps the shared command, so it reads with whatever CommandText is set
            // just before Fill.
            using (System.Data.SQLite.SQLiteDataAdapter aptr = new System.Data.SQLite.SQLiteDataAdapter(cmd))
            {
                using (System.Data.DataSet dts = new System.Data.DataSet())
                {
                    cmd.Parameters.Clear();
                    cmd.CommandText = "Select Label_ID,Label_Name from Label_Master where P_Label_ID=@Source_Label_ID";
                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Source_Label_ID", Source_Label_ID));
                    // All children are loaded into dts before the loop, because the loop body
                    // rewrites the shared command's text and parameters for its own lookups and
                    // inserts.
                    aptr.Fill(dts);
                    foreach (System.Data.DataRow rs in dts.Tables[0].Rows)
                    {
                        // Local_Dest_Label_ID is the copy's ID under the destination, either newly
                        // inserted or already there.
                        int Local_Dest_Label_ID = Label_Master_Insert_Update(cmd, rs["Label_Name"].ToString().Trim(), Destination_Label_ID);
                        // Recursion goes down one level: the child's original ID becomes the new
                        // source and its copy becomes the new destination. For source 5 with child
                        // 8 Alpha and destination 31, Alpha is found or created under 31, say as
                        // 40, and then the children of 8 are copied under 40.
                        this.Label_Master_Insert_Update_Recursiv(cmd, System.Convert.ToInt32(rs["Label_ID"].ToString().Trim()), Local_Dest_Label_ID);
                    }                    
                }
            }
        }

        /// <summary>
        /// Copies label Source_Label_ID and its whole subtree under Destination_Label_ID in one
        /// transaction. The source's name is read first. If the source does not exist, nothing is
        /// written and the empty transaction commits. A label of the same name already under the
        /// destination is reused, so its existing children are kept and the copied ones are merged
        /// in.
        /// </summary>
        public void Label_Master_Insert_Update_Copy_Paste(int Source_Label_ID, int Destination_Label_ID)
        {
            try
            {
                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    con.Open();
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = con.BeginTransaction())
                        {
                            cmd.Parameters.Clear();
                            string cmdTml = "Select  Label_Name from Label_Master where Label_ID=@Source_Label_ID";
                            cmd.CommandText = cmdTml;
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Source_Label_ID", Source_Label_ID));
                            object ExecSca = cmd.ExecuteScalar();
                            int DestLocalLabel_ID = 0;
                            // A null scalar means no label has Source_Label_ID.
                            if (ExecSca != null)
                            {
                                // The top-level copy is found or created first. Its ID becomes the
                                // destination for the recursive copy of the children.
                                DestLocalLabel_ID = Label_Master_Insert_Update(cmd, ExecSca.ToString(), Destination_Label_ID);
                                this.Label_Master_Insert_Update_Recursiv(cmd, Source_Label_ID, DestLocalLabel_ID);
                            }
                            sqlTran.Commit();
                        }
                    }
                    con.Close();
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }


        #region "FromXML"
        /// <summary>
        /// Does the same copy as Label_Master_Insert_Update_Recursiv, but reads the source tree
        /// from lst_Label_Master instead of the database. The children of Source_Label_ID are the
        /// list entries whose P_Label_ID equals it. Each is found or created under
        /// Destination_Label_ID, and then its own children are copied under that new ID. List IDs
        /// only link entries to each other; the database assigns the IDs of the copies.
        /// </summary>
        private void Label_Master_Insert_Update_Recursiv_FromXML(System.Data.SQLite.SQLiteCommand cmd, int Source_Label_ID,
                                                                 int Destination_Label_ID, System.Collections.Generic.List
                                                                 <Classes.Entity.Label_Master> lst_Label_Master)
        {            
            // Where scans the whole list for each node visited, so the cost grows with the list
            // length times the tree size.
            foreach (Classes.Entity.Label_Master labelmaster in lst_Label_Master.Where(X => X.P_Label_ID == Source_Label_ID))
            {
                int Local_Dest_Label_ID = Label_Master_Insert_Update(cmd, labelmaster.Label_Name.ToString().Trim(), Destination_Label_ID);
                this.Label_Master_Insert_Update_Recursiv_FromXML(cmd, labelmaster.Label_ID, Local_Dest_Label_ID, lst_Label_Master);
            }                
        }
        /// <summary>
        /// Copies labels described in lst_Label_Master into the database under
        /// Destination_Label_ID, in one transaction. A Source_Label_ID of 0 copies every root entry
        /// (P_Label_ID 0) with its subtree. Any other value copies the entry with that ID and its
        /// subtree. A matching entry with a blank name is skipped together with its subtree.
        /// </summary>
        public void Label_Master_Insert_Update_Copy_Paste_DragAndDrop_FromXML(int Source_Label_ID, int Destination_Label_ID, System.Collections.Generic.List
                                                                 <Classes.Entity.Label_Master> lst_Label_Master)
        {
            try
            {
                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    con.Open();
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = con.BeginTransaction())
                        {
                            string cmdTxt="";
                            int DestLocalLabel_ID = 0;                            
                            // 0 is the parent value of roots, so passing it as the source selects
                            // every top-level entry in the list.
                            if (Source_Label_ID == 0)
                            {
                                this.Label_Master_Insert_Update_Recursiv_FromXML(cmd, Source_Label_ID, Destination_Label_ID, lst_Label_Master);
                            }
                            else
                            {
                                // Every entry with this ID is copied under the destination, so an
                                // ID shared by several entries copies each of them.
                                foreach (Classes.Entity.Label_Master labelmaster in lst_Label_Master.Where(X => X.Label_ID == Source_Label_ID))
                                {
                                    cmdTxt = labelmaster.Label_Name;
                                    if (cmdTxt.Trim()!="")
                                    {
                                        DestLocalLabel_ID = Label_Master_Insert_Update(cmd, cmdTxt.ToString(), Destination_Label_ID);
                                        // The source's list ID, not the copy's database ID, is
                                        // passed as the source, so the recursion looks up that
                                        // entry's children in the list.
                                        this.Label_Master_Insert_Update_Recursiv_FromXML(cmd, Source_Label_ID, DestLocalLabel_ID, lst_Label_Master);
                                    }
                                }
                            }
                            // Nothing written above becomes visible until this commit. An
                            // exception skips it, and the transaction is rolled back.
                            sqlTran.Commit();
                        }
                    }
                    con.Close();
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Walks the list subtree below Source_Label_ID and creates only entries whose IsSelected
        /// is above CheckBoxState.Unchecked. An unselected entry is not created, but its
        /// descendants are still visited and attached to the current destination, which lifts
        /// selected descendants up a level. For example, if A is unchecked and its child B is
        /// checked, under destination D, then B is created directly under D.
        /// </summary>
        private void Label_Master_Transfer_Recursiv_FromXML(System.Data.SQLite.SQLiteCommand cmd, int Source_Label_ID, 
                                                                int Destination_Label_ID, System.Collections.Generic.List
                                                                <Classes.Entity.Label_Master> lst_Label_Master)
        {
            foreach (Classes.Entity.Label_Master labelmaster in lst_Label_Master.Where(X => X.P_Label_ID == Source_Label_ID))
            {
                int Local_Dest_Label_ID;
                // Any IsSelected value greater than Unchecked's value causes creation, not only
                // the Checked value.
                if (labelmaster.IsSelected > (int)CheckBoxState.Unchecked)
                {
                     Local_Dest_Label_ID = Label_Master_Insert_Update(cmd, labelmaster.Label_Name.ToString().Trim(), Destination_Label_ID);
                }
                else
                {
                     // Skipping keeps the current destination, so the next level attaches to the
                     // nearest created ancestor.
                     Local_Dest_Label_ID =Destination_Label_ID;
                }
                // The recursion always uses labelmaster.Label_ID from the list as the next source,
                // whether or not this entry was created.
                this.Label_Master_Transfer_Recursiv_FromXML(cmd, labelmaster.Label_ID, Local_Dest_Label_ID, lst_Label_Master);
            }
        }
        /// <summary>
        /// Imports selected labels from lst_Label_Master under Destination_Label_ID in one
        /// transaction. Entries whose IsSelected equals Checked are the starting points. Each is
        /// found or created under the destination, and its subtree is transferred with unselected
        /// entries skipped. When no entry is Checked, the whole list is copied from its roots
        /// without looking at selection. Entries with blank names are not used as starting points.
        /// </summary>
        public void Label_Master_Transfer_FromXML(int Destination_Label_ID, System.Collections.Generic.List
                                                                 <Classes.Entity.Label_Master> lst_Label_Master)
        {
            try
            {
                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    con.Open();
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = con.BeginTransaction())
                        {
                            string cmdTxt = "";
                            int DestLocalLabel_ID = 0;
                            // Selected holds the Checked state as an integer so it can be compared
                            // with IsSelected.
                            int Selected = (int)CheckBoxState.Checked;
                            // lstT is a deferred query, so Count() and the foreach below each
                            // enumerate the list again.
                            System.Collections.Generic.IEnumerable<Classes.Entity.Label_Master> lstT = lst_Label_Master.Where(p => p.IsSelected == Selected);
                            // With no checked entries, the method falls back to an unfiltered
                            // import of every root and its subtree.
                            if (lstT.Count() == 0)
                            {
                                Label_Master_Insert_Update_Recursiv_FromXML(cmd, 0, Destination_Label_ID, lst_Label_Master);
                            }
                            else
                            {
                                foreach (Classes.Entity.Label_Master labelmaster in lstT)
                                {
                                    int SrcLocalLabel_ID = labelmaster.Label_ID;
                                    cmdTxt = labelmaster.Label_Name;
                                    if (cmdTxt.Trim() != "")
                                    {
                                        // Each checked entry is placed directly under the
                                        // destination, whatever its depth in the list.
                                        DestLocalLabel_ID = Label_Master_Insert_Update(cmd, cmdTxt.ToString(), Destination_Label_ID);
                                        // The transfer then walks this entry's children in the
                                        // list, applying the selection rule to each descendant.
                                        this.Label_Master_Transfer_Recursiv_FromXML(cmd, System.Convert.ToInt32(SrcLocalLabel_ID),
                                            DestLocalLabel_ID, lst_Label_Master);
                                    }
                                }
                            }
                            sqlTran.Commit();
                        }
                    }
                    con.Close();
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region "FromXML_Async"
        /// <summary>
        /// Background-worker version of Label_Master_Insert_Update_Recursiv_FromXML that also
        /// reports progress and responds to cancellation. Every visited entry increments
        /// _Inserted_Count and reports GetPercentage's value for the list size through
        /// ReportProgress. After each find-or-create it checks CancellationPending and throws an
        /// Exception with the message Cancelled. That exception unwinds the recursion to the entry
        /// point, which rolls back.
        /// </summary>
        private void Label_Master_Insert_Update_Recursiv_FromXML_Async(System.Data.SQLite.SQLiteCommand cmd, int Source_Label_ID, int Destination_Label_ID, System.Collections.Generic.List
                                                                 <Classes.Entity.Label_Master> lst_Label_Master, System.ComponentModel.BackgroundWorker backgroundWorker)
        {
            foreach (Classes.Entity.Label_Master labelmaster in lst_Label_Master.Where(X => X.P_Label_ID == Source_Label_ID))
            {
                // _Inserted_Count is a member that both async walks increase; this method does not
                // reset it.
                _Inserted_Count = _Inserted_Count + 1;
                // The percentage is computed from lst_Label_Master.Count.
                int pct = GetPercentage(lst_Label_Master.Count);                
                if (pct % 1 == 0)
                {
                        // ReportProgress throws InvalidOperationException unless the worker has
                        // WorkerReportsProgress set, so callers must enable it.
                        backgroundWorker.ReportProgress(pct);
                }
                int Local_Dest_Label_ID = Label_Master_Insert_Update(cmd, labelmaster.Label_Name.ToString().Trim(), Destination_Label_ID);
                // Cancellation is checked after this entry's insert, so that insert is part of the
                // work that gets rolled back.
                if (backgroundWorker.CancellationPending)
                {
                    // The entry point compares against the message text Cancelled to tell
                    // cancellation apart from real failures.
                    throw (new System.Exception("Cancelled"));
                }
                this.Label_Master_Insert_Update_Recursiv_FromXML_Async(cmd, labelmaster.Label_ID, Local_Dest_Label_ID, lst_Label_Master, backgroundWorker);
            }
        }
        /// <summary>
        /// Async form of Label_Master_Insert_Update_Copy_Paste_DragAndDrop_FromXML for use inside a
        /// BackgroundWorker. Source 0 copies all roots; any other ID copies that entry and its
        /// subtree; all copies go under Destination_Label_ID in one transaction. On cancellation
        /// everything is rolled back and the method returns normally. Any other exception is rolled
        /// back and rethrown. Callers therefore check the worker's cancellation state to learn
        /// whether the copy happened.
        /// </summary>
        public void Label_Master_Insert_Update_Copy_Paste_DragAndDrop_FromXML_Async(int Source_Label_ID, int Destination_Label_ID, System.Collections.Generic.List
                                                                 <Classes.Entity.Label_Master> lst_Label_Master, System.ComponentModel.BackgroundWorker backgroundWorker)
        {
            try
            {
                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    con.Open();
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = con.BeginTransaction())
                        {
                            // This inner try lets the transaction be rolled back explicitly before
                            // deciding whether to swallow or rethrow the exception.
                            try
                            {
                                string cmdTxt = "";
                                int DestLocalLabel_ID = 0;
                                if (Source_Label_ID == 0)
                                {
                                    this.Label_Master_Insert_Update_Recursiv_FromXML_Async(cmd, Source_Label_ID, Destination_Label_ID, lst_Label_Master, backgroundWorker);
                                }
                                else
                                {
                                    foreach (Classes.Entity.Label_Master labelmaster in lst_Label_Master.Where(X => X.Label_ID == Source_Label_ID))
                                    {
                                        cmdTxt = labelmaster.Label_Name;
                                        if (cmdTxt.Trim() != "")
                                        {
                                            DestLocalLabel_ID = Label_Master_Insert_Update(cmd, cmdTxt.ToString(), Destination_Label_ID);
                                            this.Label_Master_Insert_Update_Recursiv_FromXML_Async(cmd, Source_Label_ID, DestLocalLabel_ID, lst_Label_Master, backgroundWorker);
                                        }
                                    }
                                }
                                sqlTran.Commit();
                            }
                            catch (System.Exception ex)
                            {
                                // Rollback undoes every label inserted in this run, including
                                // those created before cancellation was noticed.
                                sqlTran.Rollback();
                                // Only the exact message Cancelled, after trimming, is swallowed;
                                // any other error propagates.
                                if (ex.Message.Trim() != "Cancelled")
                                {
                                    throw ex;
                                }
                            }
                            finally
                            {
                                // The connection is closed here in every case. The using blocks
                                // then dispose the transaction, the command and the connection.
                                con.Close();
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Async form of Label_Master_Transfer_Recursiv_FromXML. It uses the same selection rule:
        /// entries above Unchecked are created and the others are passed through. It adds progress
        /// reporting and a cancellation check at every visited entry, including unselected ones.
        /// </summary>
        private void Label_Master_Transfer_Recursiv_FromXML_Async(System.Data.SQLite.SQLiteCommand cmd, int Source_Label_ID,
                                                                int Destination_Label_ID, System.Collections.Generic.List
                                                                <Classes.Entity.Label_Master> lst_Label_Master, System.ComponentModel.BackgroundWorker backgroundWorker)
        {
            foreach (Classes.Entity.Label_Master labelmaster in lst_Label_Master.Where(X => X.P_Label_ID == Source_Label_ID))
            {
                // Progress counts every visited entry, created or not, so the count follows the
                // list traversal rather than the inserts.
                _Inserted_Count = _Inserted_Count + 1;
                int pct = GetPercentage(lst_Label_Master.Count);                
                if (pct % 1 == 0)
                {
                    backgroundWorker.ReportProgress(pct);
                }
                   
                
                int Local_Dest_Label_ID;
                // As in the synchronous walk, only entries above Unchecked get a label under
                // Destination_Label_ID.
                if (labelmaster.IsSelected > (int)CheckBoxState.Unchecked)
                {

                    Local_Dest_Label_ID = Label_Master_Insert_Update(cmd, labelmaster.Label_Name.ToString().Trim(), Destination_Label_ID);                   
                }
                else
                {
                    Local_Dest_Label_ID = Destination_Label_ID;
                }
                // Cancellation throws after this entry has been handled, and the entry point rolls
                // the transaction back.
                if (backgroundWorker.CancellationPending)
                {
                    throw (new System.Exception("Cancelled"));
                }
                // Children are looked up by this entry's list ID and attached to
                // Local_Dest_Label_ID, the nearest created ancestor.
                this.Label_Master_Transfer_Recursiv_FromXML_Async(cmd, labelmaster.Label_ID, Local_Dest_Label_ID, lst_Label_Master, backgroundWorker);
            }
        }
        /// <summary>
        /// Async form of Label_Master_Transfer_FromXML. Checked entries become top-level labels
        /// under Destination_Label_ID, each with its selected descendants; if nothing is checked,
        /// the whole list is copied. Cancellation rolls back and returns quietly; other errors roll
        /// back and are rethrown.
        /// </summary>
        public void Label_Master_Transfer_FromXML_Async(int Destination_Label_ID, System.Collections.Generic.List
                                                                 <Classes.Entity.Label_Master> lst_Label_Master, System.ComponentModel.BackgroundWorker backgroundWorker)
        {
            try
            {
                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    con.Open();
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = con.BeginTransaction())
                        {
                            try
                            {
                                string cmdTxt = "";
                                int DestLocalLabel_ID = 0;
                                int Selected = (int)CheckBoxState.Checked;
                                System.Collections.Generic.IEnumerable<Classes.Entity.Label_Master> lstT = lst_Label_Master.Where(p => p.IsSelected == Selected);
                                // With nothing checked, the unfiltered async copy from the roots,
                                // with source 0, is used instead.
                                if (lstT.Count() == 0)
                                {
                                    Label_Master_Insert_Update_Recursiv_FromXML_Async(cmd, 0, Destination_Label_ID, lst_Label_Master, backgroundWorker);
                                }
                                else
                                {
                                    // Each checked entry with a non-blank name is found or created
                                    // under the destination, and then its subtree is transferred.
                                    foreach (Classes.Entity.Label_Master labelmaster in lstT)
                                    {
                                        int SrcLocalLabel_ID = labelmaster.Label_ID;
                                        cmdTxt = labelmaster.Label_Name;
                                        if (cmdTxt.Trim() != "")
                                        {
                                            DestLocalLabel_ID = Label_Master_Insert_Update(cmd, cmdTxt.ToString(), Destination_Label_ID);
                                            this.Label_Master_Transfer_Recursiv_FromXML_Async(cmd, System.Convert.ToInt32(SrcLocalLabel_ID),
                                                DestLocalLabel_ID, lst_Label_Master, backgroundWorker);
                                        }
                                    }
                                }
                                sqlTran.Commit();
                            }
                            catch (System.Exception ex)
                            {
                                sqlTran.Rollback();
                                // A cancelled transfer ends here without an exception, after the
                                // rollback above.
                                if (ex.Message.Trim() != "Cancelled")
                                {
                                    throw ex;
                                }
                            }
                            finally
                            {
                                con.Close();
                            }
                        }

                        
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        /// <summary>
        /// Imports folder trees as labels. For each existing directory in arrPath it creates a
        /// label named after the folder under ParentID and one child label per subfolder, and
        /// attaches the files inside them. Everything runs on one command in one transaction,
        /// committed after all paths are processed. include_exclude and strExtention select files,
        /// ArrFolderPath_Exclude skips folders, and the worker receives progress reports and is
        /// polled for cancellation. Errors for one path are swallowed so the other paths still run;
        /// an error outside that loop makes the method return without committing.
        /// </summary>
        public void CreateAttachAdvancedLabels(System.Collections.ArrayList arrPath, int ParentID, string strExtention,
            int include_exclude, System.Collections.ArrayList ArrFolderPath_Exclude, System.ComponentModel.BackgroundWorker backgroundWorker)
        {
            
            using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(strCon))
            {
                con.Open();
                
                try 
                {                                        
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = con.BeginTransaction())
                        {
                            
                            // Paths are processed in list order. An entry that is not an existing
                            // directory is skipped silently.
                            for (int i = 0; i <= arrPath.Count - 1; i++)
                            {
                                try
                                {
                                    if (System.IO.Directory.Exists(arrPath[i].ToString().Trim()))
                                    {
                                        // The percent value is always 1 and the user state is the
                                        // string Progress, so receivers can treat this report only
                                        // as a sign of activity.
                                        backgroundWorker.ReportProgress(1, "Progress");
                                        // CreateFolder works through the whole tree under this
                                        // path on the shared command, so its inserts join this
                                        // transaction.
                                        this.CreateFolder(arrPath[i].ToString(), ParentID, strExtention, 
                                            include_exclude, ArrFolderPath_Exclude, cmd,backgroundWorker);
                                    }
                                }
                                catch
                                {                                    
                                }
                            }
                            // The commit includes everything inserted before any per-path error,
                            // since those errors are caught inside the loop.
                            sqlTran.Commit();
                        }
                    }
                    con.Close();
                    return;
                }
                catch (System.Exception)
                {
                    // Any exception that reaches here ends the method silently. Without a commit,
                    // the transaction is rolled back when it is disposed.
                    return;
                }
                finally
                {
                    con.Close();
                }
            }
        }
        
        /// <summary>
        /// Creates, or finds, the label for one folder under ParentID, attaches the folder's files,
        /// then recurses into each subfolder with the new label as parent. An excluded folder gets
        /// no label and no files, but its subfolders are still visited with the original ParentID,
        /// so their labels attach one level higher. Because AttachFiles also descends into
        /// subfolders, each file ends up on its own folder's label and on the label of every
        /// processed ancestor folder.
        /// </summary>
        private void CreateFolder(string path, int ParentID, string strExtention, int include_exclude,
            System.Collections.ArrayList ArrFolderPath_Exclude, System.Data.SQLite.SQLiteCommand cmd, System.ComponentModel.BackgroundWorker backgroundWorker)
        {
            System.IO.DirectoryInfo di = null;
            try
            {
                // Cancellation is checked on entry to each folder, so a cancelled run stops
                // descending. What was inserted before is still committed by the caller.
                if(backgroundWorker.CancellationPending==true)
                {
                    return;
                }
                di =new System.IO.DirectoryInfo(path);
                try
                {
                    // Exclusion is an exact string comparison with the full path as passed, so
                    // C:\Data\Temp is excluded only when the list holds that same text.
                    if (!ArrFolderPath_Exclude.Contains(path))
                    {
                        backgroundWorker.ReportProgress(1, "Progress");
                        // ParentID is reassigned to the folder's own label, so the subfolder loop
                        // below nests under it. If this step throws, the original ParentID stays.
                        ParentID = this.Label_Master_Insert_Update(cmd, di.Name, ParentID);
                        // Files are attached to the label just created. AttachFiles continues
                        // through all nested folders under this path.
                        this.AttachFiles(path.ToString(), ParentID, strExtention, include_exclude, ArrFolderPath_Exclude, cmd, backgroundWorker);
                    }
                }
                catch (System.Exception)
                {                    
                }

                
                // GetDirectories can throw, for example when access is denied; the outer catch
                // then ends this folder silently.
                foreach (System.IO.DirectoryInfo sfd in di.GetDirectories("*"))
                {
                    try
                    {
                        // Each subfolder is handled in its own try, so one failing subtree does
                        // not stop its siblings.
                        this.CreateFolder(sfd.FullName, ParentID, strExtention, include_exclude, ArrFolderPath_Exclude, cmd, backgroundWorker);
                    }
                    catch
                    {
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
                di = null;
            }
        }

        /// <summary>
        /// Collects the files in dir that match a comma-separated list of search patterns such as
        /// *.pdf,*.doc. A pattern is skipped when an earlier collected pattern equals one of its
        /// leading substrings of at least three characters. With *.htm,*.html, the prefixes of
        /// *.html include *.htm, so *.html is never searched and only the results of *.htm are
        /// returned. Order matters, because later patterns are checked only against earlier ones.
        /// </summary>
        public System.IO.FileInfo[] GetFiles(System.IO.DirectoryInfo dir, string searchPatterns)
        {
            char[] Split_Char = { ',' };
            System.Collections.Generic.List<System.IO.FileInfo> fi = new System.Collections.Generic.List<System.IO.FileInfo>();
            System.Collections.ArrayList arrCollect = new System.Collections.ArrayList();
            bool isExists = false;
            
            System.Collections.ArrayList arrPat = new System.Collections.ArrayList();
            try
            {
                // RemoveEmptyEntries drops empty pieces, so a trailing comma adds no pattern.
                arrPat.AddRange(searchPatterns.Split(Split_Char, StringSplitOptions.RemoveEmptyEntries));
                foreach (string sPattern in arrPat)
                {
                    
                    isExists = false;
                    // While nothing has been collected, the pattern is always searched; this is
                    // the case for the first pattern.
                    if (arrCollect.Count <= 0)
                    {
                        isExists = false;
                    }
                    else
                    {
                        // Prefix lengths run from 3 up to the full trimmed pattern, so a pattern
                        // equal to an earlier one is also caught at full length.
                        for (int iii = 3; iii <= sPattern.Trim().Length; iii++)
                        {
                            // Contains compares exact strings in the ArrayList. The stored entries
                            // are the patterns as split, before trimming.
                            if (arrCollect.Contains(sPattern.Trim().Substring(0, iii).Trim()))
                            {
                                isExists = true;
                                break;
                            }
                        }
                    }
                    if (!isExists)
                    {
                            arrCollect.Add(sPattern);                            
                            // dir.GetFiles searches only dir itself, not its subfolders, for the
                            // trimmed pattern.
                            fi.AddRange(dir.GetFiles(sPattern.Trim()));
                    }
                }
                return fi.ToArray();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                arrCollect = null;
                arrPat = null;
            }
            
        }

        /// <summary>
        /// Attaches every qualifying file in path and in all its subfolders to label ParentID with
        /// Doc_Type_ID 1, on the shared command inside the caller's transaction. include_exclude 0
        /// takes all files. Mode 2 takes all files except those whose extension appears in
        /// strExtention. Any other value takes only files matching the patterns in strExtention,
        /// found through GetFiles. Files in a folder listed in ArrFolderPath_Exclude are never
        /// attached, and failures are swallowed so the import goes on.
        /// </summary>
        private void AttachFiles(string path, int ParentID, string strExtention, int include_exclude, 
            System.Collections.ArrayList ArrFolderPath_Exclude, System.Data.SQLite.SQLiteCommand cmd, System.ComponentModel.BackgroundWorker backgroundWorker)
        {
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(path);
            System.IO.FileInfo[] fil;
            bool CanAttach = true;
            try
            {                
                // Modes 0 and 2 list every file; mode 2 filters afterwards inside the loop.
                if (include_exclude == 0 || include_exclude==2)
                {
                    fil = di.GetFiles();
                }
                else
                {
                    // Any other mode treats strExtention as comma-separated search patterns such
                    // as *.pdf,*.docx.
                    fil = this.GetFiles(di, strExtention);
                }               
                foreach (System.IO.FileInfo fi in fil)
                {
                    // Cancellation is checked before each file. It ends this call at once and
                    // skips its subfolders too.
                    if(backgroundWorker.CancellationPending==true)
                    {
                        return;
                    }
                    CanAttach = true;
                    // Mode 2 excludes by extension: the file's extension, lowercased and with its
                    // dot, is searched for as text within strExtention. For example, .log is
                    // excluded when strExtention is *.tmp,*.log.
                    if (include_exclude == 2)
                    {
                        try
                        {
                            if (strExtention.Contains(fi.Extension.ToLower()))
                            {
                                CanAttach = false;
                            }
                        }
                        catch
                        {
                        }
                    }
                    if (CanAttach)
                    {
                        try
                        {
                            // The file's directory text is compared exactly with the exclusion
                            // list, so files in an excluded folder are skipped even when reached
                            // from an ancestor folder.
                            if (!ArrFolderPath_Exclude.Contains(fi.Directory.ToString().Trim()))
                            {
                                 // The private overload inserts only when no row has this exact
                                 // label and path, so rerunning an import does not duplicate
                                 // links.
                                 this.Attach_Personal_Label(cmd, ParentID, fi.FullName.ToString(), 1);                                 
                             }
                        }
                        catch
                        {
                        }
                    }
                }
                // Subfolders are handled recursively with the same ParentID, so nested files are
                // linked to this folder's label as well.
                foreach (System.IO.DirectoryInfo sfd in di.GetDirectories())
                {
                    backgroundWorker.ReportProgress(1, "Progress");
                    this.AttachFiles(sfd.FullName, ParentID, strExtention, include_exclude, ArrFolderPath_Exclude, cmd, backgroundWorker);
                }
                return;
            }
            catch 
            {
                return;
            }
            finally
            {
                di = null;
                fil = null;
            }
        }
        /// <summary>
        /// Removes one label and its document links on the caller's command. The links are deleted
        /// before the label row, so no Label_Documents row is left referring to a label that is
        /// gone.
        /// </summary>
        private void Label_Master_Delete(System.Data.SQLite.SQLiteCommand cmd, int Label_ID)
        {
            cmd.Parameters.Clear();
            cmd.CommandText = "DELETE FROM Label_Documents WHERE Label_ID=@Label_ID";
            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Label_ID", Label_ID));
            cmd.ExecuteNonQuery();
            cmd.Parameters.Clear();
            cmd.CommandText = "DELETE FROM Label_Master WHERE Label_ID=@Label_ID";
            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Label_ID", Label_ID));
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes a label, every descendant label and all their document links in one transaction.
        /// The IDs come from GetChild_All_Label_IDs_SQL: for label 5 with 8 and 9 below it and 12
        /// under 9, rows 5, 8, 9 and 12 and their links are removed. If the ID does not exist, no
        /// rows are returned and nothing is deleted.
        /// </summary>
        public void Label_Master_Delete(int Label_ID)
        {            
            try
            {
                
                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    con.Open();
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = con.BeginTransaction())
                        {
                            using (System.Data.SQLite.SQLiteDataAdapter aptr = new System.Data.SQLite.SQLiteDataAdapter(cmd))
                            {
                                using (System.Data.DataSet dts = new System.Data.DataSet())
                                {
                                    cmd.Parameters.Clear();
                                    cmd.CommandText = GetChild_All_Label_IDs_SQL();
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Label_ID", Label_ID));
                                    // All IDs are loaded into dts before any delete runs, because
                                    // the loop reuses the same command.
                                    aptr.Fill(dts);
                                    foreach (System.Data.DataRow ds in dts.Tables[0].Rows)
                                    {
                                        Label_Master_Delete(cmd, System.Convert.ToInt32(ds["Label_ID"].ToString().Trim()));                                        
                                    }
                                }
                            }
                            sqlTran.Commit();
                        }
                    }
                    con.Close();
                }                
            }
            catch (System.Exception ex)
            {
                throw ex;                
            }
        }


        /// <summary>
        /// Lists each label that is linked to documents meeting StrSqlQry, with its full path name
        /// from Get_Attached_labels in labelName1. StrSqlQry is inserted as a raw condition inside
        /// parentheses and can refer to the aliases LD and LM. GROUP BY leaves one row per label.
        /// </summary>
        public System.Data.DataSet Label_Master_GetAttached(string StrSqlQry)
        {
            string cmdTxt = " Select LD.Label_ID," + this.Get_Attached_labels("LD.Label_ID") + " " +
                            " from Label_Documents LD " +
                            " inner join Label_Master LM on LM.Label_ID=LD.Label_ID " +
                            " where (" + StrSqlQry + ") " +
                            " group by LD.Label_ID";
            return GetDataSet(cmdTxt);
        }
                
        /// <summary>
        /// Lists the direct children of P_Label_ID, sorted by name. Count1 and Count2 are always 0,
        /// giving the same columns as Label_Master_Display_With_DocumentCount. isChild is the
        /// number of direct children, 0 for a leaf.
        /// </summary>
        public System.Data.DataSet Label_Master_Display(int P_Label_ID)
        {
            try
            {
                string SqlQuery = "Select Label_ID,Label_Name, 0  as Count1 ,0 as Count2 " +
                    " ,(Select Count(LMChild.label_id) from Label_Master LMChild " +
                    " where LMChild.P_Label_ID =Label_Master.Label_ID) as isChild " +
                    " FROM Label_Master  where P_Label_ID=" + P_Label_ID.ToString() + " order by Label_Name";
                return GetDataSet(SqlQuery);                
            }
            catch (System.Exception ex)
            {
                throw ex;
            }            
        }

        /// <summary>
        /// Lists the direct children of P_Label_ID, sorted by name, with three counts. Count1 is
        /// the number of documents linked to the label itself. Count2 is the number linked to it or
        /// to any descendant. isChild is its number of direct children. For a label with 2 links of
        /// its own and one child holding 3, Count1 is 2 and Count2 is 5.
        /// </summary>
        public System.Data.DataSet Label_Master_Display_With_DocumentCount(int P_Label_ID)
        {
            try
            {
                // The correlated subqueries and GetChildDocumentCount refer to the outer alias
                // Label_master_Count.
                string SqlQuery = "Select Label_ID,Label_Name, (SELECT COUNT(Label_ID) FROM Label_Documents WHERE Label_ID=Label_master_Count.Label_ID) as Count1 , " +
                    " " + this.GetChildDocumentCount("Label_master_Count.Label_ID") + " as Count2, " +
                    " (Select Count(LMChild.label_id) from Label_Master LMChild " +
                    " where LMChild.P_Label_ID =Label_master_Count.Label_ID) as isChild " +
                    " FROM Label_Master AS Label_master_Count  where P_Label_ID=@P_Label_ID order by Label_Name";
                return GetDataSet(SqlQuery, "@P_Label_ID", P_Label_ID.ToString());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists every label in the tree, at any depth, sorted by name, with Count1 holding its
        /// number of directly linked documents.
        /// </summary>
        public System.Data.DataSet Label_Master_Display()
        {
            try
            {
                string SqlQuery = "Select Label_ID,Label_Name,(Select Count(ID) from Label_Documents" +
                    " where Label_ID=Label_Master.Label_ID) as Count1  from Label_Master order by Label_Name";
                return GetDataSet(SqlQuery);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Lists every label's ID and name, sorted by name, with no counts or parent column.
        /// </summary>
        public System.Data.DataSet Label_Master_Display_Without_Count()
        {
            try
            {
                string SqlQuery = "Select Label_ID,Label_Name  from Label_Master order by Label_Name";
                return GetDataSet(SqlQuery);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Lists the direct children of P_Label_ID, sorted by name. ChildCount holds each child's
        /// number of descendants at every depth, from GetChildCount.
        /// </summary>
        public System.Data.DataSet Label_Master_Display_With_Label_Count(int P_Label_ID)
        {
            try
            {
                string SqlQuery = "Select Label_ID,Label_Name," + this.GetChildCount("LMaster.Label_ID") + " as ChildCount" +
                    " FROM Label_Master As LMaster where P_Label_ID=" + P_Label_ID.ToString() + " order by Label_Name";
                return GetDataSet(SqlQuery);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as the overload above, but for every label in the table rather than one parent's
        /// children.
        /// </summary>
        public System.Data.DataSet Label_Master_Display_With_Label_Count()
        {
            try
            {
                string SqlQuery = "Select Label_ID,Label_Name," + this.GetChildCount("isChild.Label_ID") + " as ChildCount" +
                    " from Label_Master as isChild order by Label_Name";
                return GetDataSet(SqlQuery);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns a label's name followed by its descendant count in parentheses, such as
        /// Projects(3), or an empty string when no label has that ID. The || operator concatenates
        /// in SQLite, and the count comes from GetChildCount.
        /// </summary>
        public string Label_Master_Display_Single_Label_WithCount(string Label_ID)
        {
            try
            {
                string SqlQuery = "Select Label_Name || '(' || " + this.GetChildCount("isChild.Label_ID") + "||')' as ChildCount" +
                    " from Label_Master as isChild Where Label_ID=@Label_ID order by Label_Name";
                
                object ExecS = ExecScalar(SqlQuery, "@Label_ID", Label_ID.Trim());
                if (ExecS != null)
                {
                    return ExecS.ToString().Trim();
                }
                else
                {
                    return "";
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        } 
        

        /// <summary>
        /// Returns every label's ID, name and parent ID, sorted by name; together these describe
        /// the whole tree.
        /// </summary>
        public System.Data.DataSet Label_Master_Display_Backup()
        {
            try
            {
                string SqlQuery = "Select Label_ID,Label_Name,P_Label_ID  from Label_Master order by Label_Name";
                return GetDataSet(SqlQuery);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same rows as Label_Master_Display_Backup, plus Count1, each label's number of
        /// descendants at every depth.
        /// </summary>
        public System.Data.DataSet Label_Master_Display_Backup_With_Count()
        {
            try
            {
                string SqlQuery = "Select Label_ID,Label_Name,P_Label_ID,"+GetChildCount("Label_Master_WithCount.Label_ID")+" as Count1  " +
                    "from Label_Master AS Label_Master_WithCount order by Label_Name";
                return GetDataSet(SqlQuery);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Returns two tables. Label_Master holds the children of P_Label_ID with their descendant
        /// counts. TotLabels holds a single count of all labels. The parameter is cleared before
        /// the second query, which takes none.
        /// </summary>
        public System.Data.DataSet Label_Master_Get_tree(string P_Label_ID)
        {
            
            System.Data.DataSet res = new System.Data.DataSet();
            try
            {
                string cmdTxt1 = "SELECT Label_ID,Label_Name, " + this.GetChildCount("isChild.Label_ID") + " as Count1 FROM Label_Master" +
                                 " AS isChild WHERE P_Label_ID=@P_Label_ID " +
                                " ORDER BY Label_Name";
                // TotLabels counts the whole Label_Master table, not only the subtree being shown.
                string cmdTxt2 = "SELECT COUNT(Label_ID) AS TotLabels FROM Label_Master";
                using (System.Data.SQLite.SQLiteConnection SQliteConn = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    using (System.Data.SQLite.SQLiteCommand cmdSelect = new System.Data.SQLite.SQLiteCommand(SQliteConn))
                    {
                        cmdSelect.CommandType = System.Data.CommandType.Text;
                        using (System.Data.SQLite.SQLiteDataAdapter aptr = new System.Data.SQLite.SQLiteDataAdapter(cmdSelect))
                        {
                            using (System.Data.DataSet dts = new System.Data.DataSet())
                            {
                                cmdSelect.CommandText = cmdTxt1;
                                cmdSelect.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@P_Label_ID", P_Label_ID.Trim()));
                                aptr.Fill(dts, "Label_Master");
                                cmdSelect.Parameters.Clear();
                                cmdSelect.CommandText = cmdTxt2;
                                aptr.Fill(dts, "TotLabels");
                                aptr.Dispose();
                                return dts;
                            }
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
                res.Dispose();
            }
        }
        public System.Data.DataSet Label_Master_Get_tree_For_Left(string P_Label_ID, string Mode)
        {
            // Mode S: the direct children of P_Label_ID, with Count1 and Count2 fixed at 0. The
            // column named isChild here counts documents linked directly to each child, not child
            // labels.
            string cmdTxt1 = " Select Label_ID,Label_Name, 0  as Count1 ,0 as Count2 " +
                    "  ,(Select Count(ID) from Label_Documents where Label_ID=Label_Master.Label_ID)  as isChild " +
                    "  FROM Label_Master  where P_Label_ID=@P_Label_ID order by Label_Name";

            // Mode C: one row for label P_Label_ID itself, with its name. Count1 is its own linked
            // documents, and Count2 is the documents linked to it or to any descendant.
            string cmdTxt2 = " Select Label_ID,(SELECT Label_Name FROM Label_Master WHERE Label_ID=@P_Label_ID) as Label_Name,  " +
                    " (SELECT COUNT(Label_ID) FROM Label_Documents WHERE Label_ID=@P_Label_ID) as Count1 , " +
                    " " + this.GetChildDocumentCount("@P_Label_ID") + " as Count2 " +
                    " FROM Label_Master  where Label_ID=@P_Label_ID order by Label_Name";

            // Any other mode: the same single row with its own document count and Count2 fixed at
            // 0.
            string cmdTxt3 = "  Select Label_ID,Label_Name, (SELECT COUNT(Label_ID) FROM Label_Documents WHERE Label_ID=Label_Master.Label_ID) as Count1 , 0  as Count2 " +
                    " "+
                    "  FROM Label_Master  where Label_ID=@P_Label_ID order by Label_Name ";
            // Mode is trimmed and compared exactly, so anything other than S or C, including
            // lowercase, falls through to cmdTxt3.
            if (Mode.Trim() == "S")
            {
                return GetDataSet(cmdTxt1, "@P_Label_ID", P_Label_ID);
            }
            else if (Mode.Trim() == "C")
            {
                return GetDataSet(cmdTxt2, "@P_Label_ID", P_Label_ID);
            }
            else
            {
                return GetDataSet(cmdTxt3, "@P_Label_ID", P_Label_ID);
            }
        }
        /// <summary>
        /// Returns one label, by ID, with its descendant count in Count1. An unknown ID gives an
        /// empty table.
        /// </summary>
        public System.Data.DataSet Label_Master_Get_tree_Single(string Label_ID)
        {
            string cmdtxt = "Select Label_ID,Label_Name," + this.GetChildCount("isChild.Label_ID") +
                            " as Count1  FROM Label_Master AS isChild WHERE Label_ID=@Label_ID";
            return GetDataSet(cmdtxt, "@Label_ID", Label_ID);
        }
        /// <summary>
        /// Returns one label's ID and name, with its number of direct children in isChild. The
        /// integer ID is appended to the SQL text.
        /// </summary>
        public System.Data.DataSet Label_Master_Display_By_LabelID(int Label_ID)
        {
            try
            {
                string SqlQuery = "Select Label_ID,Label_Name,(Select Count(LMChild.label_id) from Label_Master LMChild " +
                     " where LMChild.P_Label_ID =Label_Master.Label_ID) as isChild " +
                    "FROM Label_Master  where Label_ID=" + Label_ID.ToString();

                return GetDataSet(SqlQuery);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        } 

        /// <summary>
        /// Counts document links whose label exists. The left join keeps labels without links, but
        /// Count over the joined Label_ID skips their null values, so those labels add 0. Labels
        /// with 0, 2 and 5 links give 7.
        /// </summary>
        public int Label_Master_Get_Total_Attahced_Count()
        {
            try
            {
                string cmdTxt = "select count(Label_Documents.Label_ID) TotDocCount " +
                                " from Label_Master left outer join Label_Documents " +
                                " on Label_Master.Label_ID = Label_Documents.Label_ID";
                return System.Convert.ToInt32(ExecScalar(cmdTxt));
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the number of rows in Label_Master, converted from SQLite's 64-bit integer.
        /// </summary>
        public int Label_Master_Get_Total_Count()
        {
            try
            {
                string cmdTxt = "select count(Label_ID) as TotLabels from Label_Master";
                return System.Convert.ToInt32(ExecScalar(cmdTxt));
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the ID of the top-level label (P_Label_ID 0) with the trimmed name, or 0 when
        /// there is none.
        /// </summary>
        public int Label_Master_getRootNodeID(string label_name)
        {
            try
            {
                object ExecS;
                string cmdTxt = "select Label_ID from Label_Master where p_label_id=0 and label_name=@label_name " + SQLite_NOCASE + " ";
                ExecS = ExecScalar(cmdTxt, "@label_name", label_name.Trim());
                if (ExecS != null)
                {
                    return System.Convert.ToInt32(ExecS);
                }
                else
                {
                    return 0;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }

        public System.Data.DataSet Label_Master_Display_ByPath(string strPath)
        {
            try
            {
                string cmdTxt = "Select B.Label_Name from Label_Documents A, Label_Master B where " +
                                " A.Label_ID=B.Label_ID and A.Path=@Path " + SQLite_NOCASE + "";
                return GetDataSet(cmdTxt, "@Path", strPath.Trim());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Find-or-create for one label under P_Label_ID, on its own connection and transaction,
        /// returning the existing or new Label_ID. A row is inserted only when the lookup finds
        /// nothing, so repeated calls with the same name and parent return the same ID.
        /// </summary>
        public int Label_Master_Exists_insert_GetID(string Label_Name, int P_Label_ID)
        {
            try
            {
                int res = 0;

                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    con.Open();
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = con.BeginTransaction())
                        {
                            cmd.Parameters.Clear();
                            string cmdTml = "Select  Label_ID from Label_Master where P_Label_ID=@P_Label_ID AND " +
                                " Label_Name=@Label_Name " + SQLite_NOCASE + "";
                            cmd.CommandText = cmdTml;
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Label_Name", Label_Name.Trim()));
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@P_Label_ID", P_Label_ID));
                            object ExecSca = cmd.ExecuteScalar();
                            if (ExecSca != null)
                            {
                                res = System.Convert.ToInt32(ExecSca);
                            }

                            // res stays 0 only when no row matched, which triggers the insert.
                            if (res == 0)
                            {
                                string cmdtxt1 = "Insert into Label_Master(Label_Name,P_Label_ID) " +
                                    " values(@Label_Name,@P_Label_ID)";
                                cmd.Parameters.Clear();
                                cmd.CommandText = cmdtxt1;
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Label_Name", Label_Name.Trim()));
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@P_Label_ID", P_Label_ID));
                                cmd.ExecuteNonQuery();
                                // The new ID is read on this same command, inside the open
                                // transaction, right after the insert.
                                res = ExecScalar_Return_Identity(cmd);
                            }
                            sqlTran.Commit();
                        }
                    }
                    con.Close();
                }
                return res;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Same find-or-create as the overload above, but also reports the outcome through
        /// arrInserted. After the call the list holds exactly one value: 0 when a new label was
        /// inserted, 1 when an existing one was found.
        /// </summary>
        public int Label_Master_Exists_insert_GetID(string Label_Name, int P_Label_ID, System.Collections.ArrayList arrInserted)
        {
            try
            {
                int res = 0;

                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    con.Open();
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = con.BeginTransaction())
                        {
                            // The list is cleared first, so the single outcome value is its only
                            // entry.
                            arrInserted.Clear();
                            cmd.Parameters.Clear();
                            string cmdTml = "Select  Label_ID from Label_Master where P_Label_ID=@P_Label_ID AND " +
                                " Label_Name=@Label_Name " + SQLite_NOCASE + "";
                            cmd.CommandText = cmdTml;
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Label_Name", Label_Name.Trim()));
                            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@P_Label_ID", P_Label_ID));
                            object ExecSca = cmd.ExecuteScalar();
                            if (ExecSca != null)
                            {
                                res = System.Convert.ToInt32(ExecSca);
                            }

                            if (res == 0)
                            {
                                string cmdtxt1 = "Insert into Label_Master(Label_Name,P_Label_ID) " +
                                    " values(@Label_Name,@P_Label_ID)";
                                cmd.Parameters.Clear();
                                cmd.CommandText = cmdtxt1;
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Label_Name", Label_Name.Trim()));
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@P_Label_ID", P_Label_ID));
                                cmd.ExecuteNonQuery();
                                res = ExecScalar_Return_Identity(cmd);
                                arrInserted.Add(0);
                            }
                            else
                            {
                                arrInserted.Add(1);
                            }
                            sqlTran.Commit();
                        }
                    }
                    con.Close();
                }
                return res;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns true when the label already has a link to strPath, using the SQL comparison
        /// followed by SQLite_NOCASE. Returns false otherwise, including when the scalar is null.
        /// </summary>
        private Boolean IsLabelAttached(string strLabelID, string strPath)
        {
            try
            {
                object ExecSca = ExecScalar("Select count(ID) as count1 from Label_Documents where " +
                            "Label_ID=@Label_ID and Path=@Path " + SQLite_NOCASE + "","@Label_ID",strLabelID,"@Path",strPath);
                if (ExecSca != null)
                {
                    if (System.Convert.ToInt32(ExecSca) > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Links a label to one item. The stored path and Doc_Type_ID are both derived from strPath
        /// through the Functions helpers, and the two folder ID columns are left empty. Returns 1
        /// when a new link was inserted and 0 when that label and path were already linked.
        /// strLabelID must parse as an integer, or Convert throws FormatException.
        /// </summary>
        public int Attach_Personal_Label(string strLabelID, string strPath)
        {
            Classes.Entity.Label_Documents label_Documents = new Classes.Entity.Label_Documents();
            try
            {
                label_Documents.Label_ID = System.Convert.ToInt32(strLabelID.Trim());
                label_Documents.strPath = Functions.Get_path_OR_EntryID(strPath).ToString().Trim();
                label_Documents.Doc_Type_ID = System.Convert.ToInt32(Functions.Get_Item_Type_ID(strPath).ToString().Trim());
                

                label_Documents.OutlookFolderEntryID = "";
                label_Documents.OutlookFolderStoreID = "";

                if (this.Label_Documents_Insert(label_Documents)==true)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                label_Documents = null;
            }
        }

        /// <summary>
        /// Links a label to a path whose type the caller gives as ItemType, using strPath as given
        /// after trimming. Returns 1 when IsLabelAttached found no link and the insert was
        /// attempted, otherwise 0.
        /// </summary>
        public int Attach_Personal_Label(string strLabelID, string strPath, string ItemType)
        {
            Classes.Entity.Label_Documents label_Documents = new Classes.Entity.Label_Documents();
            
            try
            {
                label_Documents.Label_ID = System.Convert.ToInt32(strLabelID.Trim());
                label_Documents.strPath = strPath.ToString().Trim();
                label_Documents.Doc_Type_ID = System.Convert.ToInt32(ItemType.ToString().Trim());
                
                
                label_Documents.OutlookFolderEntryID = "";
                label_Documents.OutlookFolderStoreID = "";
                // The existence check runs here first; Label_Documents_Insert then checks again
                // with its own exact comparison before inserting.
                if (this.IsLabelAttached(strLabelID,label_Documents.strPath)==false)
                {
                    this.Label_Documents_Insert(label_Documents);
                    return 1;
                }
                return 0;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                label_Documents = null;
            }
        }
        /// <summary>
        /// Links a label to an item described by str. The stored path and type, and the entry and
        /// store folder IDs (selectors 2 and 3), all come from the Functions helpers. Returns 1
        /// when a new link was made and 0 when the item was already linked.
        /// </summary>
        public int Attach_Personal_Label_Email(string strLabelID, string str)
        {
            Classes.Entity.Label_Documents label_Documents = new Classes.Entity.Label_Documents();

            try
            {
                label_Documents.Label_ID = System.Convert.ToInt32(strLabelID.Trim());
                label_Documents.strPath = Functions.Get_path_OR_EntryID(str).ToString().Trim();
                label_Documents.Doc_Type_ID = System.Convert.ToInt32(Functions.Get_Item_Type_ID(str).ToString().Trim());
                label_Documents.OutlookFolderEntryID = Functions.Get_path_OR_EntryID(str,2).ToString().Trim();
                label_Documents.OutlookFolderStoreID = Functions.Get_path_OR_EntryID(str,3).ToString().Trim();
                if (this.IsLabelAttached(strLabelID, label_Documents.strPath) == false)
                {
                    this.Label_Documents_Insert(label_Documents);
                    return 1;
                }
                return 0;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                label_Documents = null;
            }
        }

        /// <summary>
        /// Removes one label link to strPath when IsLabelAttached finds it and returns 1; returns 0
        /// when no link exists. The path is used as given, without trimming.
        /// </summary>
        public int Detach_Personal_Label(string Label_ID, string strPath)
        {
            Classes.Entity.Label_Documents label_Documents = new Classes.Entity.Label_Documents();
            try
            {
                label_Documents.Label_ID = System.Convert.ToInt32(Label_ID.Trim());
                label_Documents.strPath = strPath;
                if (this.IsLabelAttached(Label_ID, strPath))
                {
                    this.Label_Documents_Delete(label_Documents);
                    return 1;
                }
                return 0;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                label_Documents = null;
            }
        }

        /// <summary>
        /// Links many label and path pairs in one transaction and returns how many new links were
        /// inserted; pairs already linked are skipped. For three entries with one already present,
        /// the result is 2. File_Extention is taken from each path without its dot, so report.PDF
        /// stores PDF.
        /// </summary>
        public int Attach_Personal_Label(System.Collections.Generic.List<Classes.Entity.Label_Documents>
                                                                 lst_label_Documents)
        {
            try
            {
                int mtTotal = 0;
                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    con.Open();
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = con.BeginTransaction())
                        {
                            foreach (Classes.Entity.Label_Documents ld in lst_label_Documents)
                            {
                                cmd.Parameters.Clear();
                                string cmdtxt = "Select count(ID) as count1 from Label_Documents where Label_ID="+
                                                    "@Label_ID and Path=@Path " + SQLite_NOCASE + "";
                                cmd.CommandText = cmdtxt;
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Label_ID", ld.Label_ID));
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", ld.strPath));
                                // A count of 0 means the pair is new. The count query and the
                                // insert share the command, so parameters are cleared between
                                // them.
                                if (System.Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                                {
                                    string cmdEmail="Insert into Label_Documents(Label_ID, Path,Doc_Type_ID,"+
                                        "OutlookFolderEntryID,OutlookFolderStoreID,File_Extention)" +
                                        " values(@Label_ID, @Path,@Doc_Type_ID,@OutlookFolderEntryID,"+
                                        "@OutlookFolderStoreID,@File_Extention)";
                                    cmd.Parameters.Clear();
                                    cmd.CommandText = cmdEmail;
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Label_ID", ld.Label_ID));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", ld.strPath));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Doc_Type_ID", ld.Doc_Type_ID));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@OutlookFolderEntryID",
                                                                                                            ld.OutlookFolderEntryID));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@OutlookFolderStoreID",
                                                                                               ld.OutlookFolderStoreID));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@File_Extention", System.IO.Path.GetExtension(ld.strPath).Replace(".", "")));
                                    cmd.ExecuteNonQuery();
                                    mtTotal = mtTotal + 1;
                                }
                            }
                            // A failure on any entry throws before this commit, so no link from
                            // the batch is kept.
                            sqlTran.Commit();
                        }
                    }
                    con.Close();
                }
                return mtTotal;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes many label and path links in one transaction and returns how many pairs existed
        /// and were deleted. Pairs with no link are skipped and not counted.
        /// </summary>
        public int Detach_Personal_Label(System.Collections.Generic.List<Classes.Entity.Label_Documents>
                                                                 lst_label_Documents)
        {
            try
            {
                int mtTotal = 0;
                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    con.Open();
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = con.BeginTransaction())
                        {
                            foreach (Classes.Entity.Label_Documents ld in lst_label_Documents)
                            {
                                cmd.Parameters.Clear();
                                string cmdtxt = "Select count(ID) as count1 from Label_Documents where Label_ID=" +
                                                    "@Label_ID and Path=@Path " + SQLite_NOCASE + "";
                                cmd.CommandText = cmdtxt;
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Label_ID", ld.Label_ID));
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", ld.strPath));
                                // Only pairs found by the count are deleted, so the returned total
                                // equals the number of pairs removed.
                                if (System.Convert.ToInt32(cmd.ExecuteScalar()) != 0)
                                {
                                    
                                    string cmdtxt1 = "DELETE FROM Label_Documents WHERE Label_ID="+
                                        "@Label_ID AND Path=@Path " + SQLite_NOCASE + "";
                                    
                                    cmd.Parameters.Clear();
                                    cmd.CommandText = cmdtxt1;
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Label_ID", ld.Label_ID));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", ld.strPath));
                                    cmd.ExecuteNonQuery();
                                    mtTotal = mtTotal + 1;
                                }
                            }
                            sqlTran.Commit();
                        }
                    }
                    con.Close();
                }
                return mtTotal;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Links label Label_ID to strPath on the caller's command inside its transaction; the
        /// folder import uses it. It inserts only when no row has that exact label and path. The
        /// folder ID columns are stored empty, and File_Extention is the path's extension without
        /// the dot, so C:\a\b.txt stores txt.
        /// </summary>
        private void Attach_Personal_Label(System.Data.SQLite.SQLiteCommand cmd, int Label_ID, string strPath, int Doc_Type_ID)
        {
            string cmdtxt = "Select count(ID) as count1 from Label_Documents where Label_ID=@Label_ID and Path=@Path";
            cmd.CommandText = cmdtxt;
            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Label_ID", Label_ID));
            cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", strPath));
            if (System.Convert.ToInt32(cmd.ExecuteScalar()) == 0)
            {
                string cmdtxt1 = "Insert into Label_Documents(Label_ID, Path,Doc_Type_ID," +
                    "OutlookFolderEntryID,OutlookFolderStoreID,File_Extention) values(@Label_ID, @Path,@Doc_Type_ID,@OutlookFolderEntryID,"+
                    "@OutlookFolderStoreID,@File_Extention)";
                cmd.Parameters.Clear();
                cmd.CommandText = cmdtxt1;
                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Label_ID", Label_ID));
                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", strPath));
                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Doc_Type_ID", Doc_Type_ID));
                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@OutlookFolderEntryID", ""));
                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@OutlookFolderStoreID", ""));
                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@File_Extention", System.IO.Path.GetExtension(strPath).Replace(".","")));
                cmd.ExecuteNonQuery();                
            }

        }

        /// <summary>
        /// Returns every Label_Documents column for the links of one label, whose ID is given as a
        /// string and trimmed.
        /// </summary>
        public System.Data.DataSet Label_Documents_Display(string strLabel_ID)
        {
            try
            {
                string cmdTxt = "Select * from Label_Documents where Label_ID=@Label_ID ";
                return GetDataSet(cmdTxt, "@Label_ID", strLabel_ID.Trim());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns up to 300 items across label links, bookmarks and comments, ordered by Date1
        /// with the newest first. The inner UNION merges the three tables' rows. The outer DISTINCT
        /// keeps one row per distinct combination of path, type and folder IDs.
        /// </summary>
        public System.Data.DataSet Label_Documents_Display_Latest()
        {
            try
            {
                string cmdTxt =" Select distinct Path,Doc_Type_ID,OutlookFolderEntryID,OutlookFolderStoreID from "+
                                " ( "+
                                " select Path,Doc_Type_ID,OutlookFolderEntryID,OutlookFolderStoreID,Date1 from Label_Documents "+
                                " UNION "+
                                " select Path,Doc_Type_ID,OutlookFolderEntryID,OutlookFolderStoreID,Date1 from Bookmarks_doc "+
                                " UNION "+
                                " select  Path,Doc_Type_ID,OutlookFolderEntryID,OutlookFolderStoreID,Date1 from Doc_Comments " +
                                " ) "+
                                " order by Date1 DESC LIMIT 300 " ; ;
                return GetDataSet(cmdTxt);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts a label link on its own connection unless a row with the same Label_ID and Path
        /// already exists. Returns true when it inserted and false when it found an existing row.
        /// The existence check compares Path exactly, without SQLite_NOCASE.
        /// </summary>
        public bool Label_Documents_Insert(Classes.Entity.Label_Documents label_Documents)
        {            
            try
            {
                using (System.Data.SQLite.SQLiteConnection SQliteConn = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    using (System.Data.SQLite.SQLiteCommand cmdSelect = new System.Data.SQLite.SQLiteCommand("Select count(ID) as count1 from Label_Documents where Label_ID=@Label_ID and Path=@Path", SQliteConn))
                    {
                        SQliteConn.Open();
                        try
                        {
                            cmdSelect.CommandType = System.Data.CommandType.Text;
                            cmdSelect.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Label_ID", label_Documents.Label_ID));
                            cmdSelect.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", label_Documents.strPath));
                            // Both commands share SQliteConn, opened above, so the insert runs
                            // right after the check on the same connection.
                            if (System.Convert.ToInt32(cmdSelect.ExecuteScalar()) == 0)
                            {
                                using (System.Data.SQLite.SQLiteCommand cmdSqlite = new System.Data.SQLite.SQLiteCommand("Insert into Label_Documents(Label_ID, Path,Doc_Type_ID,OutlookFolderEntryID,OutlookFolderStoreID,File_Extention) values(@Label_ID, @Path,@Doc_Type_ID,@OutlookFolderEntryID,@OutlookFolderStoreID,@File_Extention)", SQliteConn))
                                {
                                    cmdSqlite.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Label_ID", label_Documents.Label_ID));
                                    cmdSqlite.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", label_Documents.strPath));
                                    cmdSqlite.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Doc_Type_ID", label_Documents.Doc_Type_ID));
                                    cmdSqlite.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@OutlookFolderEntryID", label_Documents.OutlookFolderEntryID));
                                    cmdSqlite.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@OutlookFolderStoreID", label_Documents.OutlookFolderStoreID));
                                    // GetExtension returns the extension with its dot, so .docx
                                    // becomes docx; a path with no extension stores an empty
                                    // string.
                                    cmdSqlite.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@File_Extention", System.IO.Path.GetExtension(label_Documents.strPath).Replace(".", "")));
                                    cmdSqlite.ExecuteNonQuery();
                                }
                                // true is returned after the insert; the finally block still
                                // closes the connection.
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        catch (System.Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            SQliteConn.Close();
                        }
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Deletes the link between one label and one exact path. Deleting a link that does not
        /// exist is not an error and changes nothing.
        /// </summary>
        public void Label_Documents_Delete(Classes.Entity.Label_Documents label_Documents)
        {
            try
            {
                using (System.Data.SQLite.SQLiteConnection SQliteConn = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    using (System.Data.SQLite.SQLiteCommand cmdSqlite = new System.Data.SQLite.SQLiteCommand("DELETE FROM Label_Documents WHERE Label_ID=@Label_ID AND Path=@Path", SQliteConn))
                    {
                        SQliteConn.Open();
                        try
                        {
                            cmdSqlite.CommandType = System.Data.CommandType.Text;
                            cmdSqlite.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Label_ID", label_Documents.Label_ID));
                            cmdSqlite.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", label_Documents.strPath));
                            cmdSqlite.ExecuteNonQuery();
                        }
                        catch (System.Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            SQliteConn.Close();
                        }
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds a comment to the item described by strPath, deriving the stored path and type
        /// through the Functions helpers; the folder ID columns stay empty. No duplicate check is
        /// made, so the same text can be added again and again.
        /// </summary>
        public void Attach_Personal_Comments(string strComments, string strPath)
        {
            Classes.Entity.Doc_Comments doc_Comments = new Classes.Entity.Doc_Comments();
            try
            {
                doc_Comments.Comments = strComments.Trim();
                doc_Comments.strPath = Functions.Get_path_OR_EntryID(strPath).ToString().Trim();
                doc_Comments.Doc_Type_ID = System.Convert.ToInt32(Functions.Get_Item_Type_ID(strPath).ToString().Trim());                
                doc_Comments.OutlookFolderEntryID = "";
                doc_Comments.OutlookFolderStoreID = "";
                Doc_Comments_Insert(doc_Comments);                
                return;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                doc_Comments = null;
            }
        }

        /// <summary>
        /// Adds a comment with the path and type supplied by the caller; the path is trimmed and
        /// ItemType is parsed as an integer.
        /// </summary>
        public void Attach_Personal_Comments(string strComments, string strPath, string ItemType)
        {
            Classes.Entity.Doc_Comments doc_Comments = new Classes.Entity.Doc_Comments();
            try
            {
                doc_Comments.Comments = strComments.Trim();
                doc_Comments.strPath = strPath.ToString().Trim();
                doc_Comments.Doc_Type_ID = System.Convert.ToInt32(ItemType.ToString().Trim());
               
                doc_Comments.OutlookFolderEntryID = "";
                doc_Comments.OutlookFolderStoreID = "";
                this.Doc_Comments_Insert(doc_Comments);
                return;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                doc_Comments = null;
            }
        }
        /// <summary>
        /// Adds a comment to an item described by str, with the path, type and both folder ID
        /// columns taken from the Functions helpers.
        /// </summary>
        public void Attach_Personal_Comments_Email(string strComments, string str)
        {
            Classes.Entity.Doc_Comments doc_Comments = new Classes.Entity.Doc_Comments();
            try
            {
                doc_Comments.Comments = strComments.Trim();
                doc_Comments.strPath = Functions.Get_path_OR_EntryID(str).ToString().Trim();
                doc_Comments.Doc_Type_ID = System.Convert.ToInt32(Functions.Get_Item_Type_ID(str).ToString().Trim());
                doc_Comments.OutlookFolderEntryID = Functions.Get_path_OR_EntryID(str, 2).ToString().Trim();
                doc_Comments.OutlookFolderStoreID = Functions.Get_path_OR_EntryID(str, 3).ToString().Trim();
                this.Doc_Comments_Insert(doc_Comments);
                return;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                doc_Comments = null;
            }
        }

        /// <summary>
        /// Deletes one comment by its numeric ID. ID must parse as an integer.
        /// </summary>
        public void Detach_Personal_Comments(string ID)
        {
            Classes.Entity.Doc_Comments doc_Comments = new Classes.Entity.Doc_Comments();
            try
            {                
                doc_Comments.ID = System.Convert.ToInt32(ID);
                this.Doc_Comments_Delete(doc_Comments);                
                return;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                doc_Comments = null;
            }
        }
        /// <summary>
        /// Inserts every comment in the list in one transaction and returns the count inserted,
        /// which equals the list length on success. Unlike Attach_Personal_Comments_Sync, it makes
        /// no duplicate check. Text fields are trimmed, so a null path, comment or folder ID
        /// throws, and nothing is committed.
        /// </summary>
        public int Attach_Personal_Comments(System.Collections.Generic.List<Classes.Entity.Doc_Comments>
                                                        lst_Doc_Comments)
        {
            try
            {
                int mtTotal = 0;
                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    con.Open();
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = con.BeginTransaction())
                        {
                            foreach (Classes.Entity.Doc_Comments dc in lst_Doc_Comments)
                            {
                                string cmdtxt = "Insert into Doc_Comments(Path,Comments,Doc_Type_ID,OutlookFolderEntryID," +
                                    "OutlookFolderStoreID,File_Extention) " +
                                                "values(@Path,@Comments,@Doc_Type_ID,@OutlookFolderEntryID,@OutlookFolderStoreID,"+
                                                "@File_Extention)";
                                cmd.Parameters.Clear();
                                cmd.CommandText = cmdtxt;
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", dc.strPath.Trim()));
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Comments", dc.Comments.Trim()));
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Doc_Type_ID", dc.Doc_Type_ID));
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@OutlookFolderEntryID", dc.OutlookFolderEntryID.Trim()));
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@OutlookFolderStoreID", dc.OutlookFolderStoreID.Trim()));
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@File_Extention", System.IO.Path.GetExtension(dc.strPath.Trim()).Replace(".", "")));
                                cmd.ExecuteNonQuery();
                                mtTotal = mtTotal + 1;
                            }
                            sqlTran.Commit();
                        }
                    }
                    con.Close();
                }
                return mtTotal;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Inserts comments in one transaction, skipping any whose trimmed text and path already
        /// exist, and returns how many were added. Running the same list twice therefore adds
        /// nothing the second time.
        /// </summary>
        public int Attach_Personal_Comments_Sync(System.Collections.Generic.List<Classes.Entity.Doc_Comments>
                                                        lst_Doc_Comments)
        {
            try
            {
                int mtTotal = 0;
                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    con.Open();
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = con.BeginTransaction())
                        {
                            foreach (Classes.Entity.Doc_Comments dc in lst_Doc_Comments)
                            {
                                string cmdtxt = "Select Count(ID) as count1 from Doc_Comments where Comments=@Comments and Path=@Path " + SQLite_NOCASE + "";
                                cmd.Parameters.Clear();
                                cmd.CommandText = cmdtxt;
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Comments", dc.Comments.Trim()));
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", dc.strPath.Trim()));
                                // The duplicate test matches on both Comments and Path, so the
                                // same text on another path is still inserted.
                                if (System.Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                                {
                                    string cmdtxt1 = "Insert into Doc_Comments(Path,Comments,Doc_Type_ID,OutlookFolderEntryID," +
                                    "OutlookFolderStoreID,File_Extention) " +
                                                "values(@Path,@Comments,@Doc_Type_ID,@OutlookFolderEntryID,@OutlookFolderStoreID," +
                                                "@File_Extention)";
                                    cmd.Parameters.Clear();
                                    cmd.CommandText = cmdtxt1;
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", dc.strPath.Trim()));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Comments", dc.Comments.Trim()));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Doc_Type_ID", dc.Doc_Type_ID));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@OutlookFolderEntryID", dc.OutlookFolderEntryID.Trim()));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@OutlookFolderStoreID", dc.OutlookFolderStoreID.Trim()));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@File_Extention", System.IO.Path.GetExtension(dc.strPath.Trim()).Replace(".", "")));
                                    cmd.ExecuteNonQuery();
                                    mtTotal = mtTotal + 1;
                                }
                            }
                            sqlTran.Commit();
                        }
                    }
                    con.Close();
                }
                return mtTotal;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns all comment columns for one exact, trimmed path.
        /// </summary>
        public System.Data.DataSet Commenct_Dispaly(string strPath)
        {
            try
            {
                string cmdTxt = "Select * from Doc_Comments where Path=@Path";
                return GetDataSet(cmdTxt, "@Path", strPath.Trim());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Inserts one comment through SqlInsertQuery. The values are added in the same order as
        /// the columns named in SqlQuery: ID, Path, Comments, Doc_Type_ID, the two folder IDs and
        /// File_Extention.
        /// </summary>
        public void Doc_Comments_Insert(Classes.Entity.Doc_Comments doc_Comments)
        {
            System.Collections.ArrayList arrParam = new System.Collections.ArrayList();
            try
            {
                arrParam.Add(doc_Comments.ID);
                arrParam.Add(doc_Comments.strPath);
                arrParam.Add(doc_Comments.Comments);
                arrParam.Add(doc_Comments.Doc_Type_ID);
                arrParam.Add(doc_Comments.OutlookFolderEntryID);
                arrParam.Add(doc_Comments.OutlookFolderStoreID);
                // Only Doc_Type_ID 1 gets a file extension; other types store an empty string.
                if (doc_Comments.Doc_Type_ID == 1)
                {
                    arrParam.Add(System.IO.Path.GetExtension(doc_Comments.strPath).Replace(".", ""));
                }
                else
                {
                    arrParam.Add("");
                }
                string SqlQuery = "Select ID, Path,Comments,Doc_Type_ID,OutlookFolderEntryID,OutlookFolderStoreID,File_Extention from Doc_Comments";
                SqlInsertQuery("Doc_Comments", arrParam, 0, SqlQuery);
                return;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                arrParam = null;
            }
        }
        /// <summary>
        /// Deletes one Doc_Comments row by ID; an unknown ID deletes nothing.
        /// </summary>
        public void Doc_Comments_Delete(Classes.Entity.Doc_Comments doc_Comments)
        {
            try
            {
                using (System.Data.SQLite.SQLiteConnection SQliteConn = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    using (System.Data.SQLite.SQLiteCommand cmdSqlite = new System.Data.SQLite.SQLiteCommand("DELETE FROM Doc_Comments WHERE ID=@ID", SQliteConn))
                    {
                        SQliteConn.Open();
                        try
                        {
                            cmdSqlite.CommandType = System.Data.CommandType.Text;
                            cmdSqlite.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@ID", doc_Comments.ID));
                            cmdSqlite.ExecuteNonQuery();
                        }
                        catch (System.Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            SQliteConn.Close();
                        }
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the total number of bookmarks, or 0 if the scalar comes back null.
        /// </summary>
        public int Bookmarks_Count()
        {
            try
            {
                object ExecS = ExecScalar("Select count(ID) as count1 from Bookmarks_doc");
                if (ExecS != null)
                {
                    return System.Convert.ToInt32(ExecS);
                }
                else
                {
                    return 0;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts bookmarks that meet a caller-supplied condition, inserted as raw SQL after where.
        /// </summary>
        public int Bookmarks_Count(string SqlQuery)
        {
            try
            {
                object ExecS = ExecScalar("select count(id) from Bookmarks_doc  where " + SqlQuery);
                if (ExecS != null)
                {
                    return System.Convert.ToInt32(ExecS);
                }
                else
                {
                    return 0;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns all bookmark columns for one trimmed path, compared with SQLite_NOCASE.
        /// </summary>
        public System.Data.DataSet Bookmarks_Display_ByPath(string strPath)
        {
            try
            {
                string cmdTxt = "Select * from Bookmarks_doc where Path=@Path " + SQLite_NOCASE + "";
                return GetDataSet(cmdTxt, "@Path", strPath.Trim());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns true when at least one bookmark exists for strPath. The path is used as given,
        /// not trimmed.
        /// </summary>
        public bool IsBookmarksAttached(string strPath)
        {
            try
            {
                object ExecSca = ExecScalar("Select count(ID) as count1 from Bookmarks_doc where Path=@Path " + SQLite_NOCASE + "", "@Path", strPath);
                if (ExecSca != null)
                {
                    if (System.Convert.ToInt32(ExecSca) > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Bookmarks the item described by strPath, deriving its path and type through the
        /// Functions helpers. A path holds at most one bookmark: 1 is returned when one was added
        /// and 0 when the path already had one.
        /// </summary>
        public int Attach_Bookmarks(string strPath)
        {
            Classes.Entity.Bookmarks_doc bookmark_Doc = new Classes.Entity.Bookmarks_doc();
            try
            {                
                bookmark_Doc.strPath = Functions.Get_path_OR_EntryID(strPath).ToString().Trim();
                bookmark_Doc.Doc_Type_ID = System.Convert.ToInt32(Functions.Get_Item_Type_ID(strPath).ToString().Trim());                
                bookmark_Doc.OutlookFolderEntryID = "";
                bookmark_Doc.OutlookFolderStoreID = "";
                if (!this.IsBookmarksAttached(bookmark_Doc.strPath))
                {
                    this.Bookmark_Insert(bookmark_Doc);
                    return 1;
                }
                else
                {
                    return 0;
                }
                
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                bookmark_Doc = null;
            }
        }
        /// <summary>
        /// Bookmarks a path with a caller-supplied type. Returns 1 when a bookmark was added and 0
        /// when the path was already bookmarked.
        /// </summary>
        public int Attach_Bookmarks(string strPath,string ItemType)
        {
            Classes.Entity.Bookmarks_doc bookmark_Doc = new Classes.Entity.Bookmarks_doc();
            try
            {
                bookmark_Doc.strPath = strPath.ToString().Trim();
                bookmark_Doc.Doc_Type_ID = System.Convert.ToInt32(ItemType.ToString().Trim());
                
                bookmark_Doc.OutlookFolderEntryID = "";
                bookmark_Doc.OutlookFolderStoreID = "";
                if (this.IsBookmarksAttached(bookmark_Doc.strPath) == false)
                {
                    this.Bookmark_Insert(bookmark_Doc);
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                bookmark_Doc = null;
            }
        }

        /// <summary>
        /// Same as the two-argument overload, but also stores the given entry and store folder IDs,
        /// trimmed.
        /// </summary>
        public int Attach_Bookmarks(string strPath, string ItemType,string OutLookFolderEntryID, string OutLookFolderStoreID)
        {
            Classes.Entity.Bookmarks_doc bookmark_Doc = new Classes.Entity.Bookmarks_doc();
            try
            {
                bookmark_Doc.strPath = strPath.ToString().Trim();
                bookmark_Doc.Doc_Type_ID = System.Convert.ToInt32(ItemType.ToString().Trim());

                bookmark_Doc.OutlookFolderEntryID = OutLookFolderEntryID.Trim();
                bookmark_Doc.OutlookFolderStoreID = OutLookFolderStoreID.Trim();
                if (this.IsBookmarksAttached(bookmark_Doc.strPath) == false)
                {
                    this.Bookmark_Insert(bookmark_Doc);
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                bookmark_Doc = null;
            }
        }
        /// <summary>
        /// Bookmarks an item described by str, taking its path, type and both folder IDs from the
        /// Functions helpers. Returns 1 when a bookmark was added and 0 when one was already
        /// present.
        /// </summary>
        public int Attach_Bookmarks_Email(string str)
        {
            Classes.Entity.Bookmarks_doc bookmark_Doc = new Classes.Entity.Bookmarks_doc();
            try
            {                
                bookmark_Doc.strPath = Functions.Get_path_OR_EntryID(str).ToString().Trim();
                bookmark_Doc.Doc_Type_ID = System.Convert.ToInt32(Functions.Get_Item_Type_ID(str).ToString().Trim());
                bookmark_Doc.OutlookFolderEntryID = Functions.Get_path_OR_EntryID(str, 2).ToString().Trim();
                bookmark_Doc.OutlookFolderStoreID = Functions.Get_path_OR_EntryID(str, 3).ToString().Trim();
                if (this.IsBookmarksAttached(bookmark_Doc.strPath) == false)
                {
                    this.Bookmark_Insert(bookmark_Doc);
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                bookmark_Doc = null;
            }
        }
        /// <summary>
        /// Removes the bookmark for strPath if IsBookmarksAttached finds one and returns 1;
        /// otherwise returns 0.
        /// </summary>
        public int Detach_Bookmarks(string strPath)
        {
            
            try
            {
                if (this.IsBookmarksAttached(strPath))
                {
                    this.Bookmark_Delete(strPath);
                    return 1;
                }
                else
                {
                    return 0;
                }
               
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds bookmarks for many items in one transaction, skipping paths that already have one,
        /// and returns the number added. Two entries with the same path in one list add a single
        /// bookmark, because the second sees the first's row within the same transaction.
        /// </summary>
        public int Attach_Bookmarks(System.Collections.Generic.List<Classes.Entity.Bookmarks_doc>
                                                        lst_Bookmarks_doc)
        {
            try
            {
                int mtTotal = 0;
                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    con.Open();
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = con.BeginTransaction())
                        {
                            foreach (Classes.Entity.Bookmarks_doc bkm in lst_Bookmarks_doc)
                            {
                                cmd.Parameters.Clear();
                                string sqlBook = "Select count(ID) as count1 from Bookmarks_doc where Path=@Path " + SQLite_NOCASE + "";
                                cmd.CommandText = sqlBook;
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", bkm.strPath.Trim()));
                                // The existence test is by path alone, as in Attach_Bookmarks, so
                                // a path gets at most one bookmark.
                                if (System.Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                                {
                                    string cmdtxt = "Insert into Bookmarks_doc(Path,Doc_Type_ID,OutlookFolderEntryID,"+
                                        "OutlookFolderStoreID,File_Extention) " +
                                                "values(@Path,@Doc_Type_ID,@OutlookFolderEntryID,@OutlookFolderStoreID,@File_Extention)";
                                    cmd.Parameters.Clear();
                                    cmd.CommandText = cmdtxt;
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", bkm.strPath.Trim()));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Doc_Type_ID", bkm.Doc_Type_ID));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@OutlookFolderEntryID", bkm.OutlookFolderEntryID.Trim()));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@OutlookFolderStoreID",
                                                                                                bkm.OutlookFolderStoreID.Trim()));
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@File_Extention", System.IO.Path.GetExtension(bkm.strPath.Trim()).Replace(".", "")));
                                    cmd.ExecuteNonQuery();
                                    mtTotal = mtTotal + 1;
                                }
                            }
                            sqlTran.Commit();
                        }
                    }
                    con.Close();
                }
                return mtTotal;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes bookmarks for many paths in one transaction and returns how many paths had
        /// bookmarks removed.
        /// </summary>
        public int Detach_Bookmarks(System.Collections.Generic.List<Classes.Entity.Bookmarks_doc>
                                                        lst_Bookmarks_doc)
        {
            try
            {
                int mtTotal = 0;
                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    con.Open();
                    using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = con.BeginTransaction())
                        {
                            foreach (Classes.Entity.Bookmarks_doc bkm in lst_Bookmarks_doc)
                            {
                                cmd.Parameters.Clear();
                                string sqlBook = "Select count(ID) as count1 from Bookmarks_doc where Path=@Path " + SQLite_NOCASE + "";
                                cmd.CommandText = sqlBook;
                                cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", bkm.strPath.Trim()));
                                // Paths without a bookmark are skipped and not counted.
                                if (System.Convert.ToInt32(cmd.ExecuteScalar()) != 0)
                                {
                                    string cmdtxt = "DELETE from Bookmarks_doc where Path=@Path " + SQLite_NOCASE + "";
                                    cmd.Parameters.Clear();
                                    cmd.CommandText = cmdtxt;
                                    cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", bkm.strPath.Trim()));
                                    cmd.ExecuteNonQuery();
                                    
                                    mtTotal = mtTotal + 1;
                                }
                            }
                            sqlTran.Commit();
                        }
                    }
                    con.Close();
                }
                return mtTotal;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns all bookmarks with their IDs, paths, types and folder IDs; without ORDER BY, the
        /// row order is not fixed.
        /// </summary>
        public System.Data.DataSet Bookmarks_Display()
        {            
            try
            {
                string SqlQuery = "Select ID,Path,Doc_Type_ID,OutlookFolderEntryID,OutlookFolderStoreID from Bookmarks_doc";                
                return GetDataSet(SqlQuery);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Inserts one bookmark through SqlInsertQuery, with the values in the same order as the
        /// columns in SqlQuery: ID, Path, Doc_Type_ID, the two folder IDs and File_Extention. Only
        /// Doc_Type_ID 1 gets an extension; other types store an empty string.
        /// </summary>
        public void Bookmark_Insert(Classes.Entity.Bookmarks_doc bookmarks_doc)
        {
            System.Collections.ArrayList arrParam = new System.Collections.ArrayList();
            try
            {
                arrParam.Add(bookmarks_doc.ID);
                arrParam.Add(bookmarks_doc.strPath);
                arrParam.Add(bookmarks_doc.Doc_Type_ID);
                arrParam.Add(bookmarks_doc.OutlookFolderEntryID);
                arrParam.Add(bookmarks_doc.OutlookFolderStoreID);
                if (bookmarks_doc.Doc_Type_ID == 1)
                {
                    arrParam.Add(System.IO.Path.GetExtension(bookmarks_doc.strPath).Replace(".", ""));
                }
                else
                {
                    arrParam.Add("");
                }
                string SqlQuery = "Select ID, Path,Doc_Type_ID,OutlookFolderEntryID,OutlookFolderStoreID,File_Extention from Bookmarks_doc";
                SqlInsertQuery("Bookmarks_doc", arrParam, 0, SqlQuery);
                return;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                arrParam = null;
            }
        }
        /// <summary>
        /// Deletes every bookmark whose Path equals the trimmed strPath.
        /// </summary>
        public void Bookmark_Delete(string strPath)
        {
            try
            {
                using (System.Data.SQLite.SQLiteConnection SQliteConn = new System.Data.SQLite.SQLiteConnection(strCon))
                {
                    using (System.Data.SQLite.SQLiteCommand cmdSqlite = new System.Data.SQLite.SQLiteCommand("DELETE FROM Bookmarks_doc WHERE Path=@Path", SQliteConn))
                    {
                        SQliteConn.Open();
                        try
                        {
                            cmdSqlite.CommandType = System.Data.CommandType.Text;
                            cmdSqlite.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Path", strPath.Trim()));
                            cmdSqlite.ExecuteNonQuery();
                        }
                        catch (System.Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            SQliteConn.Close();
                        }
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        #endregion        
        /// <summary>
        /// Passes disposal straight to the MiddleTire base class; this class releases nothing of
        /// its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        } 
    }
}
