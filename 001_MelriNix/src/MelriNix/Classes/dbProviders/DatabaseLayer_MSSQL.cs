/*
 * Runs SQL Server work through SqlClient and hands results back as DataSets, scalars, output
 * values or row counts. Most methods build a SqlConnection of their own from one of the two
 * connection strings held on the instance, run a stored procedure or a text command, and close
 * that connection again. Reads fill a DataSet through SqlDataAdapter, either from a prebuilt
 * SqlParameter array or from zero to eight name/value string pairs. Writes use ExecuteNonQuery,
 * output parameters, or adapter updates whose commands SqlCommandBuilder derives from a select
 * that returns only the schema. Only the transaction method uses a connection and transaction that
 * the caller supplies and owns.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace MelriNix.Classes.dbProviders
{
    /// <summary>
    /// No connection is kept open between calls. Each method reads ConnectionStr or
    /// ConnectionStrLongTime when it runs, so changing either public field after construction
    /// redirects later calls.
    /// </summary>
    public class DatabaseLayer_MSSQL
    {
        /// <summary>
        /// Used by every method that builds its own connection, except the GetDataSet overload that
        /// takes a command timeout.
        /// </summary>
        public string ConnectionStr;
        /// <summary>
        /// Read only by the GetDataSet overload that takes CmdTimeOut.
        /// </summary>
        public string ConnectionStrLongTime;

        /// <summary>
        /// Both strings attach the same database file from the application data directory through a
        /// local SQL Express user instance with Windows authentication. They differ only in Connect
        /// Timeout, 100 versus 200 seconds. That setting limits how long opening a connection may
        /// wait, not how long a command may run.
        /// </summary>
        public DatabaseLayer_MSSQL()
        {
            ConnectionStr = @"Data Source=.\SQLEXPRESS;AttachDbFilename=|DataDirectory|\Taldalin.mdf;Integrated Security=True;User Instance=True;Connect Timeout=100";
            ConnectionStrLongTime = @"Data Source=.\SQLEXPRESS;AttachDbFilename=|DataDirectory|\Taldalin.mdf;Integrated Security=True;User Instance=True;Connect Timeout=200";
        }
        /// <summary>
        /// Opens and releases a connection built from ConnectionStr. Any exception during Open is
        /// swallowed and reported as false. The finally closes the connection only if Open
        /// succeeded, and it disposes the connection either way.
        /// </summary>
        public bool CheckDatabaseConnection()
        {
            SqlConnection con = new SqlConnection(this.ConnectionStr);
            try
            {
                con.Open();
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (con.State == ConnectionState.Open)
                {
                    con.Close();
                }
                con.Dispose();
            }
        }

        /// <summary>
        /// Runs the named stored procedure without parameters and returns the first column of the
        /// first row as trimmed text. A DBNull value becomes an empty string. If the procedure
        /// returns no rows, ExecuteScalar gives null, ToString throws, and the exception reaches
        /// the caller. The connection is closed in finally either way.
        /// </summary>
        public string GetMaxValue(string strSpName)
        {
            SqlConnection dbconn = new SqlConnection(this.ConnectionStr);
            try
            {
                dbconn.Open();
                SqlCommand cmd = new SqlCommand(strSpName, dbconn);
                cmd.CommandType = CommandType.StoredProcedure;

                return cmd.ExecuteScalar().ToString().Trim();
            }
            catch (Exception Err)
            {
                throw Err;
            }
            finally
            {
                dbconn.Close();
            }
        }

        #region Data Set

        /// <summary>
        /// parameters must not be null: a null array throws on Length, while an empty array adds
        /// nothing. Pass new SqlParameter instances on each call. A parameter that already belongs
        /// to another command's collection is rejected with ArgumentException.
        /// </summary>
        public DataSet GetDataSet(string spName, SqlParameter[] parameters)
        {
            SqlConnection dbconn = new SqlConnection(this.ConnectionStr);
            SqlCommand SqlCm;
            SqlDataAdapter DA = null;
            DataSet DS = new DataSet();

            try
            {
                // The connection is opened here, so Fill leaves it open and the finally block has
                // to close it.
                dbconn.Open();
                SqlCm = new SqlCommand(spName, dbconn);
                SqlCm.CommandType = CommandType.StoredProcedure;

                for (int i = 0; i <= parameters.Length - 1; i++)
                {
                    SqlCm.Parameters.Add(parameters[i]);
                }


                DA = new SqlDataAdapter(SqlCm);
                // Fill adds one DataTable per result set the procedure returns, named Table,
                // Table1, Table2 and so on.
                DA.Fill(DS);
                return DS;
            }
            catch (Exception Err)
            {
                throw Err;
            }
            finally
            {
                if (dbconn.State == ConnectionState.Open)
                {
                    dbconn.Close();
                }
                if (DA != null)
                {
                    DA.Dispose();
                }
                SqlCm = null;
                DS.Dispose();
            }
        }
        /// <summary>
        /// The connection is never opened here. Fill opens a closed connection itself and closes it
        /// again when it finishes, and the finally then disposes the command, the adapter and the
        /// connection.
        /// </summary>
        public DataSet GetDataSet(string strSpName)
        {
            SqlConnection dbconn = new SqlConnection(this.ConnectionStr);
            SqlCommand cmd = new SqlCommand(strSpName, dbconn);
            cmd.CommandType = CommandType.StoredProcedure;
           
            // The command and adapter are created before the try block so the finally can dispose
            // them whether Fill succeeds or throws.
            SqlDataAdapter DA = new SqlDataAdapter(cmd);

            try
            {
                DataSet DS = new DataSet();
                DA.Fill(DS);

                return DS;
            }
            catch (Exception Err)
            {
                throw Err;
            }
            finally
            {
                cmd.Dispose();
                DA.Dispose();
                dbconn.Close();
                dbconn.Dispose();
            }

        }
        //for table name
        public DataSet GetDataSetTest(string strSpName, string tblName)
        {
            // Works like the parameterless GetDataSet, except that Fill names the first result
            // table tblName. A second result set becomes tblName1, a third tblName2, so callers
            // can look tables up by name instead of by index.
            SqlConnection dbconn = new SqlConnection(this.ConnectionStr);
            SqlCommand cmd = new SqlCommand(strSpName, dbconn);
            cmd.CommandType = CommandType.StoredProcedure;
           
            SqlDataAdapter DA = new SqlDataAdapter(cmd);

            try
            {
                DataSet DS = new DataSet();
                DA.Fill(DS,tblName);

                return DS;
            }
            catch (Exception Err)
            {
                throw Err;
            }
            finally
            {
                cmd.Dispose();
                DA.Dispose();
                dbconn.Close();
                dbconn.Dispose();
            }

        }


        public DataSet GetDataSet(string strSpName, string dbparameter1, string usparameter1)
        {
            SqlConnection dbconn = new SqlConnection(this.ConnectionStr);
            SqlCommand cmd = new SqlCommand(strSpName, dbconn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add(new SqlParameter(dbparameter1, usparameter1));
            SqlDataAdapter DA = new SqlDataAdapter(cmd);

            try
            {
                DataSet DS = new DataSet();
                DA.Fill(DS);

                return DS;
            }
            catch (Exception Err)
            {
                throw Err;
            }
            finally
            {
                cmd.Dispose();
                DA.Dispose();
                dbconn.Close();
                dbconn.Dispose();
            }

        }
        /// <summary>
        /// Same pattern with two pairs. Parameters are added in argument order, but with
        /// CommandType.StoredProcedure SqlClient binds them by name, so the order need not follow
        /// the procedure's declaration.
        /// </summary>
        public DataSet GetDataSet(string strSpName, string dbparameter1, string usparameter1, string dbparameter2, string usparameter2)
        {
            SqlConnection dbconn = new SqlConnection(this.ConnectionStr);
            SqlCommand cmd = new SqlCommand(strSpName, dbconn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add(new SqlParameter(dbparameter1, usparameter1));
            cmd.Parameters.Add(new SqlParameter(dbparameter2, usparameter2));
            SqlDataAdapter DA = new SqlDataAdapter(cmd);

            try
            {
                DataSet DS = new DataSet();
                DA.Fill(DS);

                return DS;
            }
            catch (Exception Err)
            {
                throw Err;
            }
            finally
            {
                cmd.Dispose();
                DA.Dispose();
                dbconn.Close();
                dbconn.Dispose();
            }

        }
        /// <summary>
        /// Three pairs, built the same way as the two-pair overload.
        /// </summary>
        public DataSet GetDataSet(string strSpName, string dbparameter1, string usparameter1, string dbparameter2, string usparameter2, string dbparameter3, string usparameter3)
        {
            SqlConnection dbconn = new SqlConnection(this.ConnectionStr);
            SqlCommand cmd = new SqlCommand(strSpName, dbconn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add(new SqlParameter(dbparameter1, usparameter1));
            cmd.Parameters.Add(new SqlParameter(dbparameter2, usparameter2));
            cmd.Parameters.Add(new SqlParameter(dbparameter3, usparameter3));
            SqlDataAdapter DA = new SqlDataAdapter(cmd);

            try
            {
                DataSet DS = new DataSet();
                DA.Fill(DS);

                return DS;
            }
            catch (Exception Err)
            {
                throw Err;
            }
            finally
            {
                cmd.Dispose();
                DA.Dispose();
                dbconn.Close();
                dbconn.Dispose();
            }

        }
        /// <summary>
        /// Uses the longer connect timeout and also sets CommandTimeout, the seconds a command may
        /// run before SqlClient aborts it. A value of 0 means no limit. Example: CmdTimeOut 600
        /// allows ten minutes, while the other overloads keep the default of 30 seconds.
        /// </summary>
        public DataSet GetDataSet(string strSpName, string dbparameter1, string usparameter1, string dbparameter2, string usparameter2, string dbparameter3, string usparameter3, int CmdTimeOut)
        {
            SqlConnection dbconn = new SqlConnection(this.ConnectionStrLongTime);
            SqlCommand cmd = new SqlCommand(strSpName, dbconn);
            cmd.CommandType = CommandType.StoredProcedure;
            // Must be set before Fill runs the command, or the default timeout applies.
            cmd.CommandTimeout = CmdTimeOut;

            cmd.Parameters.Add(new SqlParameter(dbparameter1, usparameter1));
            cmd.Parameters.Add(new SqlParameter(dbparameter2, usparameter2));
            cmd.Parameters.Add(new SqlParameter(dbparameter3, usparameter3));
            SqlDataAdapter DA = new SqlDataAdapter(cmd);

            try
            {
                DataSet DS = new DataSet();
                DA.Fill(DS);

                return DS;
            }
            catch (Exception Err)
            {
                throw Err;
            }
            finally
            {
                cmd.Dispose();
                DA.Dispose();
                dbconn.Close();
                dbconn.Dispose();
            }

        }
        /// <summary>
        /// Four pairs, built the same way as the other string overloads.
        /// </summary>
        public DataSet GetDataSet(string strSpName, string dbparameter1, string usparameter1, string dbparameter2, string usparameter2, string dbparameter3, string usparameter3, string dbparameter4, string usparameter4)
        {
            SqlConnection dbconn = new SqlConnection(this.ConnectionStr);
            SqlCommand cmd = new SqlCommand(strSpName, dbconn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add(new SqlParameter(dbparameter1, usparameter1));
            cmd.Parameters.Add(new SqlParameter(dbparameter2, usparameter2));
            cmd.Parameters.Add(new SqlParameter(dbparameter3, usparameter3));
            cmd.Parameters.Add(new SqlParameter(dbparameter4, usparameter4));
            SqlDataAdapter DA = new SqlDataAdapter(cmd);

            try
            {
                DataSet DS = new DataSet();
                DA.Fill(DS);

                return DS;
            }
            catch (Exception Err)
            {
                throw Err;
            }
            finally
            {
                cmd.Dispose();
                DA.Dispose();
                dbconn.Close();
                dbconn.Dispose();
            }
        }
        /// <summary>
        /// Five pairs, built the same way as the other string overloads.
        /// </summary>
        public DataSet GetDataSet(string strSpName, string dbparameter1, string usparameter1, string dbparameter2, string usparameter2, string dbparameter3, string usparameter3, string dbparameter4, string usparameter4, string dbparameter5, string usparameter5)
        {
            SqlConnection dbconn = new SqlConnection(this.ConnectionStr);
            SqlCommand cmd = new SqlCommand(strSpName, dbconn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add(new SqlParameter(dbparameter1, usparameter1));
            cmd.Parameters.Add(new SqlParameter(dbparameter2, usparameter2));
            cmd.Parameters.Add(new SqlParameter(dbparameter3, usparameter3));
            cmd.Parameters.Add(new SqlParameter(dbparameter4, usparameter4));
            cmd.Parameters.Add(new SqlParameter(dbparameter5, usparameter5));
            SqlDataAdapter DA = new SqlDataAdapter(cmd);

            try
            {
                DataSet DS = new DataSet();
                DA.Fill(DS);

                return DS;
            }
            catch (Exception Err)
            {
                throw Err;
            }
            finally
            {
                cmd.Dispose();
                DA.Dispose();
                dbconn.Close();
                dbconn.Dispose();
            }
        }
        /// <summary>
        /// Six pairs. Both catch clauses rethrow. The SqlException clause has to come before the
        /// general Exception clause, because SqlException derives from Exception.
        /// </summary>
        public DataSet GetDataSet(string strSpName, string dbparameter1, string usparameter1, string dbparameter2, string usparameter2, string dbparameter3, string usparameter3, string dbparameter4, string usparameter4, string dbparameter5, string usparameter5, string dbparameter6, string usparameter6)
        {
            SqlConnection dbconn = new SqlConnection(this.ConnectionStr);
            SqlCommand cmd = new SqlCommand(strSpName, dbconn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add(new SqlParameter(dbparameter1, usparameter1));
            cmd.Parameters.Add(new SqlParameter(dbparameter2, usparameter2));
            cmd.Parameters.Add(new SqlParameter(dbparameter3, usparameter3));
            cmd.Parameters.Add(new SqlParameter(dbparameter4, usparameter4));
            cmd.Parameters.Add(new SqlParameter(dbparameter5, usparameter5));
            cmd.Parameters.Add(new SqlParameter(dbparameter6, usparameter6));
            SqlDataAdapter DA = new SqlDataAdapter(cmd);

            try
            {
                DataSet DS = new DataSet();
                DA.Fill(DS);

                return DS;
            }
            catch (SqlException SqEx)
            {
                throw SqEx;
            }
            catch (Exception Err)
            {
                throw Err;
            }
            finally
            {
                cmd.Dispose();
                DA.Dispose();
                dbconn.Close();
                dbconn.Dispose();
            }
        }
        /// <summary>
        /// Seven pairs, built the same way as the other string overloads.
        /// </summary>
        public DataSet GetDataSet(string strSpName, string dbparameter1, string usparameter1, string dbparameter2, string usparameter2, string dbparameter3, string usparameter3, string dbparameter4, string usparameter4, string dbparameter5, string usparameter5, string dbparameter6, string usparameter6, string dbparameter7, string usparameter7)
        {
            SqlConnection dbconn = new SqlConnection(this.ConnectionStr);
            SqlCommand cmd = new SqlCommand(strSpName, dbconn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add(new SqlParameter(dbparameter1, usparameter1));
            cmd.Parameters.Add(new SqlParameter(dbparameter2, usparameter2));
            cmd.Parameters.Add(new SqlParameter(dbparameter3, usparameter3));
            cmd.Parameters.Add(new SqlParameter(dbparameter4, usparameter4));
            cmd.Parameters.Add(new SqlParameter(dbparameter5, usparameter5));
            cmd.Parameters.Add(new SqlParameter(dbparameter6, usparameter6));
            cmd.Parameters.Add(new SqlParameter(dbparameter7, usparameter7));
            SqlDataAdapter DA = new SqlDataAdapter(cmd);

            try
            {
                DataSet DS = new DataSet();
                DA.Fill(DS);

                return DS;
            }
            catch (Exception Err)
            {
                throw Err;
            }
            finally
            {
                cmd.Dispose();
                DA.Dispose();
                dbconn.Close();
                dbconn.Dispose();
            }
        }
        /// <summary>
        /// Eight pairs, the most any overload takes. Procedures needing more go through the
        /// SqlParameter array overload.
        /// </summary>
        public DataSet GetDataSet(string strSpName, string dbparameter1, string usparameter1, string dbparameter2, string usparameter2, string dbparameter3, string usparameter3, string dbparameter4, string usparameter4, string dbparameter5, string usparameter5, string dbparameter6, string usparameter6, string dbparameter7, string usparameter7, string dbparameter8, string usparameter8)
        {
            SqlConnection dbconn = new SqlConnection(this.ConnectionStr);
            SqlCommand cmd = new SqlCommand(strSpName, dbconn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add(new SqlParameter(dbparameter1, usparameter1));
            cmd.Parameters.Add(new SqlParameter(dbparameter2, usparameter2));
            cmd.Parameters.Add(new SqlParameter(dbparameter3, usparameter3));
            cmd.Parameters.Add(new SqlParameter(dbparameter4, usparameter4));
            cmd.Parameters.Add(new SqlParameter(dbparameter5, usparameter5));
            cmd.Parameters.Add(new SqlParameter(dbparameter6, usparameter6));
            cmd.Parameters.Add(new SqlParameter(dbparameter7, usparameter7));
            cmd.Parameters.Add(new SqlParameter(dbparameter8, usparameter8));
            SqlDataAdapter DA = new SqlDataAdapter(cmd);

            try
            {
                DataSet DS = new DataSet();
                DA.Fill(DS);

                return DS;
            }
            catch (Exception Err)
            {
                throw Err;
            }
            finally
            {
                cmd.Dispose();
                DA.Dispose();
                dbconn.Close();
                dbconn.Dispose();
            }
        }
        #endregion


        #region Bulk Insert

        /// <summary>
        /// Inserts one row into tableName for each row of dt, and stamps every inserted row with
        /// the same UserID.
        /// </summary>
        public bool bulkInsert_ID_along_With_UserID(string tableName, DataTable dt, string UserID)
        {
            DataSet myds = new DataSet();
            SqlCommand myCmd = new SqlCommand();
            SqlDataAdapter SqlDataAdap = new SqlDataAdapter();
            SqlConnection dbconn = new SqlConnection(this.ConnectionStr);

            try
            {
                myCmd.Connection = dbconn;
                // The condition 1=2 matches no row, so Fill returns only the column schema. That
                // gives an empty table shaped like the target for NewRow to copy. tableName is
                // placed into the command text as is, so it must be a plain table name.
                myCmd.CommandText = "Select * from " + tableName + " Where 1=2";
                SqlDataAdap.SelectCommand = myCmd;
                // The builder derives the InsertCommand from this single-table select. It has to
                // exist before Update runs, or Update has no command for the added rows.
                SqlCommandBuilder mycb = new SqlCommandBuilder(SqlDataAdap);

                // The connection is opened and closed by Fill itself.
                SqlDataAdap.Fill(myds, tableName);
                
                DataTable tbl = myds.Tables[0];

                DataRow tbldr;

                foreach (DataRow dr in dt.Rows)
                {
                    tbldr = tbl.NewRow();
                    // Only dt's first column is read, and it goes to target column 1 as text.
                    // Target column 0 is not assigned, and column 2 receives the trimmed UserID.
                    // Example: dt rows "A" and "B" with UserID " u7 " yield two inserts, (A, u7)
                    // and (B, u7).
                    tbldr[1] = dr[0].ToString();
                    tbldr[2] = UserID.ToString().Trim(); //UserID
                    
                    tbl.Rows.Add(tbldr);    
                }
                
                // Every row added above is in the Added state, so Update sends one INSERT per row
                // through the generated command.
                SqlDataAdap.Update(myds, tableName);
                bool isTrue = true;
                dbconn.Close();
                return isTrue;
            }
            catch
            {
                // Any exception from Fill, a column index, a null UserID or Update ends here. The
                // caller gets false and none of the error details.
                bool isTrue = false;
                dbconn.Close();
                return isTrue;
            }
        }

        #endregion

        #region Data Manipulation

        /// <summary>
        /// Runs a stored procedure for its side effects and discards any result. A null parameters
        /// array throws on Length, and the exception is rethrown to the caller. The finally closes
        /// the connection only if it was opened.
        /// </summary>
        public void SqlInsertUpdateDelete_withSP(string spName, SqlParameter[] parameters)
        {
            SqlConnection dbconn = new SqlConnection(this.ConnectionStr);
            try
            {
                dbconn.Open();
                SqlCommand comm = new SqlCommand(spName, dbconn);
                comm.CommandType = CommandType.StoredProcedure;
                for (int i = 0; i <= parameters.Length - 1; i++)
                {
                    comm.Parameters.Add(parameters[i]);
                }
                comm.ExecuteNonQuery();
                comm.Dispose();
            }
            catch (Exception Err)
            {
                throw Err;
            }
            finally
            {
                if (dbconn.State == ConnectionState.Open)
                {
                    dbconn.Close();
                }
            }
        }
        
        //for inserttin and returning identity
        public int SqlInsertReturnIdentity_withSP(string spName, string outputPara, SqlParameter[] parameters)
        {
            // Appends an Int output parameter named outputPara after the caller's parameters and
            // returns its value once the procedure has run. The procedure must assign it. If it
            // stays NULL, Value is DBNull and Convert.ToInt32 throws InvalidCastException.
            SqlConnection dbconn = new SqlConnection(this.ConnectionStr);
            try
            {
                dbconn.Open();
                SqlCommand comm = new SqlCommand(spName, dbconn);
                comm.CommandType = CommandType.StoredProcedure;
                for (int i = 0; i <= parameters.Length - 1; i++)
                {
                    comm.Parameters.Add(parameters[i]);
                }

                SqlParameter opara = new SqlParameter(outputPara, SqlDbType.Int);
                opara.Direction = ParameterDirection.Output;
                comm.Parameters.Add(opara);

                comm.ExecuteNonQuery();
                comm.Dispose();

                // Output values are filled in only after ExecuteNonQuery completes, so the
                // parameter can be read only at this point. Example: a procedure that sets the
                // output to 42 returns 42.
                return Convert.ToInt32(opara.Value);
            }
            catch (Exception Err)
            {
                throw Err;
            }
            finally
            {
                if (dbconn.State == ConnectionState.Open)
                {
                    dbconn.Close();
                }
            }


        }
        public string SqlInsertReturnString_ID_withSP(string spName, string outputPara, SqlParameter[] parameters)
        {
            // Like SqlInsertReturnIdentity_withSP, but the output parameter is VarChar with size
            // 50 and the result is returned as trimmed text. A NULL output gives DBNull, whose
            // ToString is an empty string, so the caller receives "" instead of an exception.
            SqlConnection dbconn = new SqlConnection(this.ConnectionStr);
            try
            {
                dbconn.Open();
                SqlCommand comm = new SqlCommand(spName, dbconn);
                comm.CommandType = CommandType.StoredProcedure;
                for (int i = 0; i <= parameters.Length - 1; i++)
                {
                    comm.Parameters.Add(parameters[i]);
                }

                SqlParameter opara = new SqlParameter(outputPara, SqlDbType.VarChar, 50);
                opara.Direction = ParameterDirection.Output;
                comm.Parameters.Add(opara);

                comm.ExecuteNonQuery();
                comm.Dispose();

                return opara.Value.ToString().Trim();
                
            }
            catch (Exception Err)
            {
                throw Err;
            }
            finally
            {
                if (dbconn.State == ConnectionState.Open)
                {
                    dbconn.Close();
                }
            }


        }

        //inserting using arraylist
        public bool SqlInsertQuery(string tableName, ArrayList objArrayList, int autoNum, string sqlStr)
        {
            // Inserts exactly one row whose column values come, in order, from objArrayList. The
            // adapter and SqlCommandBuilder derive the INSERT from a select that returns only the
            // schema. The method returns true whenever no exception occurs.
            SqlConnection dbconn = new SqlConnection(this.ConnectionStr);
            try
            {
                
                dbconn.Open();
                DataTable myTable;
                DataRow myDataRow;
                SqlDataAdapter SqlDataAdap = new SqlDataAdapter();
                DataSet myDataSet = new DataSet();

                SqlCommand myCmd = new SqlCommand();
                myCmd.Connection = dbconn;

                // An empty sqlStr selects every column of tableName. Otherwise sqlStr is used with
                // " where 1=2" appended, so it must be a select over one table that has no WHERE
                // clause of its own.
                if (sqlStr == "")
                {
                    myCmd.CommandText = "Select * from " + tableName + " Where 1=2";
                }
                else
                {
                    myCmd.CommandText = sqlStr + " where 1=2";
                }

                SqlDataAdap.SelectCommand = myCmd;
                SqlCommandBuilder mycb = new SqlCommandBuilder(SqlDataAdap);
                SqlDataAdap.Fill(myDataSet, tableName);
                myTable = myDataSet.Tables[0];
                myDataRow = myTable.NewRow();


                // With autoNum 0, list items fill columns from index 0. With any other value,
                // column 0 is skipped and items start at index 1. Example: autoNum 1 and list [a,
                // b] set columns 1 and 2. The list must have no more items than the columns
                // available from the starting index.
                for (int i = 0; i <= objArrayList.Count - 1; i++)
                {
                    if (autoNum == 0)
                    {
                        myDataRow[i] = objArrayList[i];
                    }
                    else
                    {
                        myDataRow[i + 1] = objArrayList[i];
                    }
                }
                myTable.Rows.Add(myDataRow);
                // Update finds the single Added row and sends one INSERT through the builder's
                // command.
                int j = SqlDataAdap.Update(myDataSet, tableName);


                bool isTrue = true;
                dbconn.Close();
                return isTrue;

            }
            catch (Exception Err)
            {
                throw Err;

            }

        }

        //for update and delete using dataset
        public void UpdateDataset(DataSet ds, string tableName)
        {
            // Writes every pending change in ds's table named tableName back to that table. Added
            // rows become INSERTs, Modified rows UPDATEs and Deleted rows DELETEs, using commands
            // that SqlCommandBuilder derives from the schema-only select. For UPDATE and DELETE,
            // the table needs a primary key or unique column in that select, or the builder
            // throws. Update opens and closes the connection itself.
            SqlConnection dbconn = new SqlConnection(this.ConnectionStr);
            SqlDataAdapter DA = null;
            SqlCommand cmd = new SqlCommand("SELECT * FROM " + tableName + " Where 1=2", dbconn);
            try
            {
                DA = new SqlDataAdapter(cmd);
                SqlCommandBuilder scb = new SqlCommandBuilder(DA);
                DA.Update(ds, tableName);
            }
            catch (Exception Err)
            {
                throw Err;
            }
            finally
            {
                if (dbconn.State == ConnectionState.Open)
                {
                    dbconn.Close();
                }
                DA.Dispose();
                cmd = null;
                // The caller's DataSet is disposed here whether or not Update succeeded, so
                // callers should treat it as consumed.
                ds.Dispose();
            }
        }

        /// <summary>
        /// CommandType is left at its default, Text, so strSp runs as a SQL batch. Any row count it
        /// produces is discarded.
        /// </summary>
        public void DataManipulation(string strSp)
        {
            SqlConnection dbconn = new SqlConnection(this.ConnectionStr);
            try
            {
                dbconn.Open();
                SqlCommand cmd = new SqlCommand(strSp, dbconn);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception Err)
            {
                throw Err;
            }
            finally
            {
                dbconn.Close();
                dbconn.Dispose();
            }
        }

        /// <summary>
        /// Returns the ExecuteNonQuery count. For INSERT, UPDATE and DELETE that is the number of
        /// rows affected; for other statements, or under SET NOCOUNT ON, it is -1. Example: a
        /// DELETE matching three rows returns 3.
        /// </summary>
        public int DataManipulationRows(string strSp)
        {
            SqlConnection dbconn = new SqlConnection(this.ConnectionStr);
            try
            {
                dbconn.Open();
                int returnValue = 0;
                SqlCommand cmd = new SqlCommand(strSp, dbconn);
                returnValue = cmd.ExecuteNonQuery();
                cmd.Dispose();

                return returnValue;
            }
            catch (Exception Err)
            {
                throw Err;
            }
            finally
            {
                dbconn.Close();
                dbconn.Dispose();
            }
        }

        /// <summary>
        /// Behaves the same as DataManipulationRows. Any text command runs, not only deletes, and
        /// its ExecuteNonQuery count is returned.
        /// </summary>
        public int DeleteDataAndreturnNoOfRows(string strSp)
        {
            SqlConnection dbconn = new SqlConnection(this.ConnectionStr);
            int deleteValue = 0;
            try
            {
                dbconn.Open();
                SqlCommand cmd = new SqlCommand(strSp, dbconn);
                deleteValue = cmd.ExecuteNonQuery();
                cmd.Dispose();

                return deleteValue;
            }
            catch (Exception Err)
            {
                throw Err;
            }
            finally
            {
                dbconn.Close();
                dbconn.Dispose();
            }
        }

        /// <summary>
        /// The caller must pass an open connection and a transaction started on that same
        /// connection, or ExecuteNonQuery throws. Nothing here commits, rolls back or closes
        /// anything. Returning trn lets callers chain several statements and then commit or roll
        /// back once.
        /// </summary>
        public SqlTransaction DataManipulationwithTransection(string strSp, SqlConnection cn, SqlTransaction trn)
        {

            SqlCommand cmd = new SqlCommand(strSp, cn,trn);
            cmd.ExecuteNonQuery();
            return trn;
        }
        #endregion
    }
}
