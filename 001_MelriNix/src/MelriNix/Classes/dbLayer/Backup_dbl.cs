using System;
using System.Data;

namespace MelriNix.Classes.dbLayer
{
    /// <summary>
    /// The backup settings, the source folders of each backup list, the errors met while copying
    /// them, and the data that the application-data backup writes out.
    /// </summary>
    public class Backup_dbl : MiddleTire
    {
        public DataSet Bakup_Source_Display(string strBackupList_ID)
        {
            return GetDataSet("Select ID, BackupList_ID, Source_Path from Backup_Source where BackupList_ID=@BackupList_ID", "@BackupList_ID", strBackupList_ID.Trim());
        }

        public void Backup_Source_Error_Insert(string strBackup_SourceID, string strError_Path, string strError_msg)
        {
            SQLInsert_Update_Delete_Data("Insert into Backup_Source_Error(Backup_SourceID,Error_Path,Error_msg) values(@Backup_SourceID,@Error_Path,@Error_msg)",
                                            "@Backup_SourceID", strBackup_SourceID.Trim(), "@Error_Path", strError_Path.Trim(), "@Error_msg", strError_msg.Trim());
        }

        public DataSet Backup_Application_Data_Display()
        {
            return GetDataSet("Select Backup_path, RemoveOlderThan, Backup_Location_ID, FTP_Host, FTP_User, FTP_Password, FTP_Path, Passive_Mode, Last_Backup_Date from Backup_Application_Data");
        }

        public void Backup_Application_Data_Update_Last_Backup_date()
        {
            SQLInsert_Update_Delete_Data("Update Backup_Application_Data set Last_Backup_Date=datetime('now')");
        }

        /// <summary>
        /// The tables of the application data, in the order that cls_Backup names them: 7 is
        /// Label_Master, 11 to 14 Sync_List, Friends_Master, Message_Details, Message_Attachment.
        /// </summary>
        public DataSet Application_Backup()
        {
            return GetDataSet("Select * from Application_Settings; Select * from Backup_Application_Data; Select * from Backup_Source; " +
                                "Select * from Backup_Source_Error; Select * from Bookmarks_doc; Select * from Doc_Comments; Select * from Label_Documents; " +
                                "Select * from Label_Master; Select * from Sync_List_Error; Select * from Backup_List; Select * from Color_Master; " +
                                "Select * from Sync_List; Select * from Friends_Master; Select * from Message_Details; Select * from Message_Attachment");
        }
    }
}
