using MelriNix.Classes;
using MelriNix.Classes.dbProviders;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace Taldalin.Product_validation.Classes
{
    public class Database_Table_Updation_dalOrg : MelriNix.Classes.MiddleTire
    {
        /// <summary>
        /// The steps run in order inside one try. An exception from any step skips the steps after
        /// it and is not reported to the caller.
        /// </summary>
        public void CheckAndUpdate_Database_Structure()
        {
            try
            {

                //Sync list
                CheckAndUpdate_Database_Structure("Sync_List", "LastSync_Error_Status", "INTEGER");
                CheckAndUpdate_Database_Structure("Sync_List", "LastSync_Error_Msg", "NVARCHAR(600)");

                // For AI
                Create_LocalDoc_Files_AI_Summary_Table_IfNotExists();
            }
            catch
            {
            }
        }

        public void CheckAndUpdate_Database_Structure(string TableName, string Column_name, string Column_Type)
        {
            try
            {
                string NewColumn_Name = Column_name;
                string PragmasqlQuery = "PRAGMA table_info(" + QuoteIdentifier(TableName) + ")";
                // Both identifiers go through QuoteIdentifier. Column_Type is inserted as given,
                // so it must be a valid SQLite type clause.
                string sqlQuery = "ALTER TABLE " + QuoteIdentifier(TableName) + " ADD " + QuoteIdentifier(NewColumn_Name) + " " + Column_Type;
                bool IsFound = false;
                using (SQLiteConnection con = new SQLiteConnection(strCon))
                {
                    // The adapter gets the connection string rather than con, so it opens and
                    // closes its own connection around Fill. con is opened only when an ALTER is
                    // needed.
                    using (SQLiteDataAdapter da = new SQLiteDataAdapter(PragmasqlQuery, strCon))
                    {
                        DataSet myDataSet = new DataSet();
                        da.Fill(myDataSet);
                        foreach (DataRow fieldRow in myDataSet.Tables[0].Rows)
                        {
                            if (Convert.ToString(fieldRow["name"]) == NewColumn_Name) { IsFound = true; }
                        }
                    }
                    if (!IsFound)
                    {
                        con.Open();
                        try
                        {
                            using (SQLiteCommand cmd = new SQLiteCommand(sqlQuery, con))
                            {
                                cmd.ExecuteNonQuery();
                            }

                        }
                        catch
                        {
                        }

                        finally
                        {
                            if (con.State == System.Data.ConnectionState.Open) { con.Close(); }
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
        /// Wraps the name in double quotes and doubles any quote inside it, which is the SQLite
        /// form for identifiers: a"b becomes "a""b". Null is treated as an empty name.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "\"" + (name ?? "").Replace("\"", "\"\"") + "\"";
        }

        #region AI Summary Generation
        
        /// <summary>
        /// Creates the LocalDoc_Files_AI_Summary table only if it doesn't already exist.
        /// Safe to call multiple times — checks sqlite_master before creating the table.
        /// </summary>
        private void Create_LocalDoc_Files_AI_Summary_Table_IfNotExists()
        {
            string tableName = "LocalDoc_Files_AI_Summary";

            // Check if table already exists
            string checkTableQuery = $"SELECT name FROM sqlite_master WHERE type='table' AND name='{tableName}'";

            // Create table only if it doesn't exist
            string createTableQuery = $@"
            CREATE TABLE {tableName} (
                ID INTEGER PRIMARY KEY AUTOINCREMENT,
                Path NVARCHAR(500),
                AI_Generated_Summary TEXT,
                UserID INTEGER,
                Generated_Date TIMESTAMP DEFAULT CURRENT_TIMESTAMP
            );";

            // This method has no try, so an open or SQL failure reaches the caller, where the list
            // runner's catch absorbs it.
            using (var con = new SQLiteConnection(strCon))
            using (var cmd = new SQLiteCommand(checkTableQuery, con))
            {
                con.Open();

                // ExecuteScalar returns null when the query matches no row, which means the table
                // is absent.
                var result = cmd.ExecuteScalar();
                if (result == null)
                {
                    using (var createCmd = new SQLiteCommand(createTableQuery, con))
                    {
                        createCmd.ExecuteNonQuery();
                    }
                }
                con.Close();
            }
        }
        #endregion
    }
}
