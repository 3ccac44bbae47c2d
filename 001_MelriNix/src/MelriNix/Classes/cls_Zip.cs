using System;

namespace MelriNix.Classes
{
    /// <summary>
    /// The zip and FTP helper under the name that the backup uses; the work is cls_Email's.
    /// </summary>
    public class cls_Zip : cls_Email
    {
        /// <summary>Uploads the application-data backup file into its folder under the FTP path.</summary>
        public bool Upload_ApplicationData_Backup(string strFTPHost, string strFTPUsername, string strFTPPassword, bool isFTPPassiveMode, string strLocalPath, string strRemotePath, string strBackup_path)
        {
            return Upload_Incrementalbackup(strFTPHost, strFTPUsername, strFTPPassword, isFTPPassiveMode, strLocalPath, strRemotePath, strBackup_path);
        }
    }
}
