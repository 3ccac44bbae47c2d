/*
 * Business wrapper over the application settings table. Saving chooses update or insert depending
 * on whether any row already exists. Loading the sync frequency is used here only to apply the
 * stored theme colour, and failures are swallowed.
 */
using System;
using System.Data;
using MelriNix.Classes;
using MelriNix.Classes.dbLayer.OnlineSync;

namespace MelriNix.Classes.baLayer.OnlineSync
{
    public class cls_ApplicationSettings : dbl_ApplicationSettings
    {

        /// <summary>
        /// Save AppSettings
        /// </summary>
        /// <param name="intSync_Auto_Interval_Munites">Sync interval</param>
        public void Application_Settings_Save(object intSync_Auto_Interval_Munites)
        {
            System.Collections.ArrayList array_Att = new System.Collections.ArrayList();
            try
            {
                // An existing row, however many there are, is updated in place; only an empty
                // table gets an insert.
                if (IsSettingExists())
                    //update settings
                    Update_Settings(intSync_Auto_Interval_Munites);
                else
                    Insert_Settings(intSync_Auto_Interval_Munites);
            }
            catch (Exception ext)
            {
                throw ext;
            }
            finally
            {
            }

        }


        /// <summary>
        /// Gets and sets the frequency of sync needed
        /// </summary>
        public void Set_Automatic_sync_frequency()
        {
            DataSet appsettings_ds = new DataSet();
            try
            {
                // Called only for its side effect of applying the stored theme colour; the
                // returned interval is discarded.
                Get_sync_frequency();
            }
            catch
            {
                return;
            }
            finally
            {
                appsettings_ds.Dispose();
            }
        }
    }
}
