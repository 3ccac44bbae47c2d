using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace MelriNix.Classes.dbProviders
{
    /// <summary>
    /// Data access over the local SQLite database file, the twin of DatabaseLayer_MSSQL. Every
    /// method opens its own connection and closes it before returning; the commands are text.
    /// </summary>
    public class DatabaseLayer_SQLite : IDisposable
    {
        /// <summary>
        /// The database file that every data class opens. It is made with its tables the first
        /// time it is opened.
        /// </summary>
        public static string DatabaseFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Taldalin.db");

        public string strCon;
        public string SQLite_NOCASE = " COLLATE NOCASE ";

        public DatabaseLayer_SQLite()
        {
            strCon = "Data Source=" + DatabaseFile + ";Version=3;";
            if (!File.Exists(DatabaseFile))
            {
                Create_Database();
            }
        }

        private void Create_Database()
        {
            using (Stream stream = typeof(DatabaseLayer_SQLite).Assembly.GetManifestResourceStream("MelriNix.Taldalin_Schema.sql"))
            using (StreamReader reader = new StreamReader(stream))
            {
                SQLInsert_Update_Delete_Data(reader.ReadToEnd());
            }
        }

        /// <summary>
        /// Runs a text command on a connection of its own; the arguments after the SQL are
        /// parameter name and value pairs.
        /// </summary>
        private T Run_Command<T>(string strSql, object[] arrNameValue, Func<SQLiteCommand, T> work)
        {
            using (SQLiteConnection con = new SQLiteConnection(strCon))
            {
                using (SQLiteCommand cmd = new SQLiteCommand(strSql, con))
                {
                    try
                    {
                        con.Open();
                        cmd.CommandType = CommandType.Text;
                        for (int i = 0; i + 1 < arrNameValue.Length; i += 2)
                        {
                            cmd.Parameters.Add(new SQLiteParameter(arrNameValue[i].ToString(), arrNameValue[i + 1]));
                        }
                        return work(cmd);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        con.Close();
                    }
                }
            }
        }

        public DataSet GetDataSet(string strSql, params object[] arrNameValue)
        {
            return Run_Command(strSql, arrNameValue, cmd =>
            {
                DataSet ds = new DataSet();
                using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
                {
                    da.Fill(ds);
                }
                return ds;
            });
        }

        /// <summary>
        /// Returns the first column of the first row, or null when there is no row.
        /// </summary>
        public object ExecScalar(string strSql, params object[] arrNameValue)
        {
            return Run_Command(strSql, arrNameValue, cmd =>
            {
                object result = cmd.ExecuteScalar();
                return result == DBNull.Value ? null : result;
            });
        }

        /// <summary>
        /// The ID of the row that the command inserted last, read on the command's own connection.
        /// </summary>
        public int ExecScalar_Return_Identity(SQLiteCommand cmd)
        {
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "SELECT last_insert_rowid()";
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void SQLInsert_Update_Delete_Data(string strSql, params object[] arrNameValue)
        {
            Run_Command(strSql, arrNameValue, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// Inserts one row: the values go to the columns of sqlStr in order (after the first one
        /// when autoNum is nonzero). An auto-numbered column keeps the number SQLite gives it. A
        /// row that breaks a unique rule throws Functions.Msg_AlreadyExist.
        /// </summary>
        public bool SqlInsertQuery(string tableName, ArrayList objArrayList, int autoNum, string sqlStr)
        {
            return Save_Row(tableName, objArrayList, autoNum, (sqlStr == "" ? "Select * from " + tableName : sqlStr) + " where 1=2", true);
        }

        /// <summary>
        /// Updates the rows that sqlStr selects with the values, in the order of its columns. An
        /// auto-numbered column is left as it is.
        /// </summary>
        public bool SqlUpdateQuery(string tableName, ArrayList objArrayList, string sqlStr)
        {
            return Save_Row(tableName, objArrayList, 0, sqlStr, false);
        }

        private bool Save_Row(string tableName, ArrayList objArrayList, int autoNum, string sqlStr, bool isInsert)
        {
            using (SQLiteConnection con = new SQLiteConnection(strCon))
            {
                try
                {
                    con.Open();
                    DataSet myDataSet = new DataSet();
                    using (SQLiteDataAdapter da = new SQLiteDataAdapter(new SQLiteCommand(sqlStr, con)))
                    using (SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                    {
                        da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                        da.Fill(myDataSet, tableName);
                        DataTable myTable = myDataSet.Tables[0];
                        // The values go to the select's columns in order; an auto-numbered
                        // column keeps its number.
                        ArrayList columns = new ArrayList();
                        ArrayList values = new ArrayList();
                        for (int i = 0; i <= objArrayList.Count - 1; i++)
                        {
                            DataColumn column = myTable.Columns[autoNum == 0 ? i : i + 1];
                            if (!column.AutoIncrement)
                            {
                                columns.Add(column);
                                values.Add(objArrayList[i] ?? DBNull.Value);
                            }
                        }
                        if (isInsert)
                        {
                            // The insert is written out: the command builder makes none for a
                            // select that leaves out the table's key.
                            string[] names = new string[columns.Count];
                            string[] marks = new string[columns.Count];
                            using (SQLiteCommand insert = new SQLiteCommand(con))
                            {
                                for (int i = 0; i < columns.Count; i++)
                                {
                                    names[i] = ((DataColumn)columns[i]).ColumnName;
                                    marks[i] = "@p" + i;
                                    insert.Parameters.Add(new SQLiteParameter(marks[i], values[i]));
                                }
                                insert.CommandText = "INSERT INTO " + tableName + " (" + string.Join(",", names) + ") VALUES (" + string.Join(",", marks) + ")";
                                insert.ExecuteNonQuery();
                            }
                            return true;
                        }
                        foreach (DataRow myDataRow in myTable.Rows)
                        {
                            for (int i = 0; i < columns.Count; i++)
                            {
                                myDataRow[(DataColumn)columns[i]] = values[i];
                            }
                        }
                        da.Update(myDataSet, tableName);
                    }
                    return true;
                }
                catch (SQLiteException ex)
                {
                    if (ex.ResultCode == SQLiteErrorCode.Constraint)
                    {
                        throw new Exception(Functions.Msg_AlreadyExist);
                    }
                    throw ex;
                }
                finally
                {
                    con.Close();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
