/*
 * Maps the Document_bookmarks_prd table in SQLite. An instance carries one row's ID, status and
 * Validation_date. Insert hands those values to the inherited SqlInsertQuery helper. Delete
 * empties the table through its own connection, which it builds from the inherited strCon.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections;
using System.Data.SqlClient;

namespace MelriNix.Classes.Entity
{
    class Document_bookmarks_prd : MelriNix.Classes.dbProviders.DatabaseLayer_SQLite
    {
        public int ID { get; set; }
        public string status { get; set; }
        public string Validation_date { get; set; }

        public void Insert()
        {
            ArrayList arrInput = new ArrayList();
            try
            {
                // Values are added in the same order as the columns named in sqlQueryFormat (ID,
                // status, Validation_date), so the two must change together.
                arrInput.Add(ID);
                arrInput.Add(status);
                arrInput.Add(Validation_date);

                string sqlQueryFormat = "Select ID, status,Validation_date from Document_bookmarks_prd";
                SqlInsertQuery("Document_bookmarks_prd", arrInput, 0, sqlQueryFormat);


            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                arrInput = null;
            }
        }
        public void Delete()
        {
            try
            {
                using (SQLiteConnection con = new SQLiteConnection(strCon))
                {
                    // The statement has no WHERE clause, so every row in the table is removed,
                    // whatever the instance's ID holds.
                    using (SQLiteCommand cmd = new SQLiteCommand("DELETE FROM Document_bookmarks_prd", con))
                    {
                        con.Open();
                        try
                        {
                            cmd.CommandType = CommandType.Text;
                            cmd.ExecuteNonQuery();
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
            catch (SqlException Sqlex)
            {

                throw Sqlex;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
    }
}
