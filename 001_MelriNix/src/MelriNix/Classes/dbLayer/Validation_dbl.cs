using System;
using System.Data;
using MelriNix.Classes.Entity;

namespace MelriNix.Classes.dbLayer
{
    /// <summary>
    /// The local licence record: one row of Document_bookmarks_prd whose Validation_date holds the
    /// encrypted text that the licence service's reply gave.
    /// </summary>
    public class Validation_dbl : MiddleTire
    {
        public DataSet Document_bookmarks_prd_Getdate()
        {
            try
            {
                return GetDataSet("Select Validation_date from Document_bookmarks_prd");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the encrypted record over the stored one, or inserts it when there is none.
        /// </summary>
        public void Document_bookmarks_prd_Insert_Update(string strValidation_date)
        {
            try
            {
                if (Document_bookmarks_prd_Getdate().Tables[0].Rows.Count > 0)
                {
                    SQLInsert_Update_Delete_Data("Update Document_bookmarks_prd set Validation_date=@Validation_date", "@Validation_date", strValidation_date);
                }
                else
                {
                    Document_bookmarks_prd objRecord = new Document_bookmarks_prd();
                    objRecord.ID = 1;
                    objRecord.status = "";
                    objRecord.Validation_date = strValidation_date;
                    objRecord.Insert();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Document_bookmarks_prd_Delete()
        {
            try
            {
                new Document_bookmarks_prd().Delete();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
