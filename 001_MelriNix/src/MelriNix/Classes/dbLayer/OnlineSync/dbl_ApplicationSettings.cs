/*
 * Data access for the Application_Settings table, which holds the sync interval in minutes and the
 * theme colour index. Callers check existence first, then update or insert. Reads take the first
 * row, push its colour into Application_Color and return the interval, falling back to 0.
 */
using System;
using System.Data;
using System.Collections;
using MelriNix.Classes;
using MelriNix.Classes.Entity;

namespace MelriNix.Classes.dbLayer.OnlineSync
{
    public class dbl_ApplicationSettings : MiddleTire
    {
        /// <summary>
        /// Check whether the setting exists or not
        /// </summary>
        /// <returns>bool</returns>
        public bool IsSettingExists()
        {
            // Any nonzero count, including more than one row, counts as existing.
            if (Convert.ToInt32(ExecScalar("Select Count(ID) as count1 from Application_Settings")) == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Update the Application settings
        /// </summary>
        /// <param name="intSync_Auto_Interval_Munites">Syn interval</param>
        public void Update_Settings(object intSync_Auto_Interval_Munites)
        {
            // With no WHERE clause, every row gets the new interval and the colour index currently
            // held by Application_Color, both passed as trimmed strings.
            string q = "UPDATE Application_Settings SET Sync_Auto_Interval_Munites=@Sync_Auto_Interval_Munites, Color_Master_ID=@Color_Master_ID";
            SQLInsert_Update_Delete_Data(q,
                                            "@Sync_Auto_Interval_Munites", intSync_Auto_Interval_Munites.ToString().Trim(),
                                            "@Color_Master_ID", Application_Color.SelectedTheme_Color_Index.ToString().Trim());
        }


        /// <summary>
        /// Insert the Application settings
        /// </summary>
        /// <param name="intSync_Auto_Interval_Munites">Syn interval</param>
        public void Insert_Settings(object intSync_Auto_Interval_Munites)
        {
            ArrayList array_Att = new ArrayList();
            try
            {
                // Both values are converted to int first, so a non-numeric interval throws before
                // anything is written; their order follows the columns named in the query below.
                array_Att.Add(Convert.ToInt32(intSync_Auto_Interval_Munites));
                array_Att.Add(Convert.ToInt32(Application_Color.SelectedTheme_Color_Index));
                SqlInsertQuery("Application_Settings", array_Att, 0, "Select Sync_Auto_Interval_Munites, Color_Master_ID from Application_Settings");
            }
            catch (Exception ext)
            {
                throw ext;
            }
            finally
            {
                array_Att = null;
            }
        }


        /// <summary>
        /// gets the sync frequency from app_settings db
        /// </summary>
        /// <returns>sync rt</returns>
        public int Get_sync_frequency()
        {
            DataSet appsetting_Ds = new DataSet();
            try
            {
                appsetting_Ds = GetDataSet("Select Sync_Auto_Interval_Munites, Color_Master_ID from Application_Settings");
                if (appsetting_Ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first row is used, because the loop returns on its first pass.
                    foreach (DataRow dr in appsetting_Ds.Tables[0].Rows)
                    {
                        // The colour is applied before the interval is converted, so a null or
                        // non-numeric interval still leaves the theme set while the catch returns
                        // 0.
                        Application_Color.Set_Color(Convert.ToInt32(dr["Color_Master_ID"]));
                        return Convert.ToInt32(dr["Sync_Auto_Interval_Munites"]);
                    }
                    return 0;
                }
                else
                    return 0;
            }
            catch
            {
                // A missing table, null columns or failed conversions all yield 0, the same as an
                // empty table.
                return 0;
            }
            finally
            {
                appsetting_Ds.Dispose();
            }
        }
    }
}
