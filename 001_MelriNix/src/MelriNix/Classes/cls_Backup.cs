/*
 * Copies configured source folders into a per-day backup folder, removes old backups by age and
 * count, exports the application's database data to an XML file, and checks free disk space before
 * a full backup. Backup_Take reads source rows from the base class's Bakup_Source_Display. It maps
 * each row to a destination under the dated folder, copies it recursively with ReadFiles, and
 * records a failing source through Backup_Source_Error_Insert. The three Delete methods share one
 * rule: an item older than N days is removed only while more than N items match.
 * Take_Application_Data_backup runs in a fixed order: read settings, export, stamp the last backup
 * date, prune, then an optional FTP upload.
 */
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using MelriNix.Classes.dbLayer;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace MelriNix.Classes
{
    /// <summary>
    /// The database calls used here come from Backup_dbl: Bakup_Source_Display,
    /// Backup_Source_Error_Insert, Backup_Application_Data_Display, Application_Backup and
    /// Backup_Application_Data_Update_Last_Backup_date. isDriveorNotValidPath is also not defined
    /// in this class.
    /// </summary>
    public class cls_Backup : MelriNix.Classes.dbLayer.Backup_dbl
    {
        /// <summary>
        /// Take  Backup from souce location and place it in the specifed backup paht
        /// </summary>
        /// <param name="strLocation">Path to backup to</param>
        /// <param name="strBackupList_ID">BackupList_ID to idetify the source from database</param>
        public void Backup_Take(string strLocation, string strBackupList_ID)
        {

            // The folder name comes from DateTime.Now.Date, so its time part is always midnight,
            // and slashes, spaces and colons become underscores. Every run on the same day
            // therefore lands in the same folder. Create does nothing when that folder already
            // exists, so a later run adds to it and overwrites its files.
            string strBackupLocationPath = strLocation + @"\" + DateTime.Now.Date.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "_");

            DirectoryInfo diBackup = new DirectoryInfo(strBackupLocationPath);
            diBackup.Create();
            string strLocationTocopy = "";
            // Each row must carry Source_Path and ID columns. An empty table leaves only the dated
            // folder created.
            foreach (DataRow drBakupSourcelist in Bakup_Source_Display(strBackupList_ID).Tables[0].Rows)
            {
                strLocationTocopy = drBakupSourcelist["Source_Path"].ToString().Trim();

                DirectoryInfo dirinfo = new DirectoryInfo(drBakupSourcelist["Source_Path"].ToString().Trim());
                // A path starting with two backslashes is treated as a network share. Any other
                // path is treated as a folder on this machine.
                if (!strLocationTocopy.StartsWith(@"\\"))
                {
                    DirectoryInfo diLocalBackupLocationPath = new DirectoryInfo(diBackup.FullName.ToString() + "\\Local_Machine");
                    if (!diLocalBackupLocationPath.Exists)
                    {
                        diLocalBackupLocationPath.Create();
                    }

                    // The destination is <dated>\Local_Machine\<last folder name>. For
                    // C:\Data\Docs that is Local_Machine\Docs. For a drive root such as C:\, Name
                    // is "C:\", so colon and backslash are removed and the folder is
                    // Local_Machine\C. Two sources with the same last name share one destination,
                    // and their files merge.
                    DirectoryInfo diSourceLocalPath = new DirectoryInfo(diLocalBackupLocationPath.FullName.ToString() + "\\" + dirinfo.Name.ToString().Replace(":", "").Replace("\\", ""));
                    if (!diSourceLocalPath.Exists)
                    {
                        diSourceLocalPath.Create();
                    }

                    strLocationTocopy = diSourceLocalPath.FullName;

                }
                else
                {



                    // Server name example: \\SRV\share\folder loses its leading double backslash
                    // to become SRV\share\folder, and the text before the first backslash, SRV,
                    // becomes the folder name. For a path with no backslash after the server name,
                    // IndexOf returns -1 and Substring throws. That happens outside the try below,
                    // so it ends the whole Backup_Take call.
                    string  strSystemName = strLocationTocopy.Replace(@"\\", "");

                    strSystemName = strSystemName.Substring(0, strSystemName.IndexOf("\\"));


                    DirectoryInfo diNetworkBackupLocationPath = new DirectoryInfo(diBackup.FullName.ToString() + "\\" + strSystemName);
                    if (!diNetworkBackupLocationPath.Exists)
                    {
                        diNetworkBackupLocationPath.Create();
                    }

                    // The destination is <dated>\<server>\<last folder name>, for example
                    // <dated>\SRV\folder.
                    DirectoryInfo diLocalBackupLocationPath = new DirectoryInfo(diNetworkBackupLocationPath.FullName.ToString() + "\\" + dirinfo.Name.ToString());
                    if (!diLocalBackupLocationPath.Exists)
                    {
                        diLocalBackupLocationPath.Create();
                    }
                    strLocationTocopy = diLocalBackupLocationPath.FullName;
                }
                // The copy reads from the original source path, not from the trimmed local name,
                // so the tree is mirrored under the destination built above. A source that can't
                // be read is recorded as an error of that source, and the next source is copied.
                try
                {
                    ReadFiles(drBakupSourcelist["Source_Path"].ToString().Trim(), strLocationTocopy);
                }
                catch (Exception ex)
                {
                    Bakcup_Source_Error_Insert_Into_Database(drBakupSourcelist["ID"].ToString(), drBakupSourcelist["Source_Path"].ToString().Trim(), ex.Message);
                }

            }

        }


        /// <summary>
        /// For copying all files to the backup location in recursive manner
        /// </summary>
        /// <param name="path">source path</param>
        /// <param name="strLocation">destination path to copy</param>
        private void ReadFiles(string path, string strLocation)
        {

            // Copies recursively and overwrites existing files. Any exception from GetFiles,
            // GetDirectories or CopyTo stops the copy of this source.
            DirectoryInfo dir = new DirectoryInfo(path);
            // CopyTo overwrites files that already exist, so copying again into the same day's
            // folder replaces earlier copies.
            foreach (FileInfo file in dir.GetFiles())
            {
                file.CopyTo(strLocation + "\\" + file.Name, true);
            }
            foreach (DirectoryInfo dirsub in dir.GetDirectories())
            {
                // The destination subfolder is created before recursing because CopyTo needs the
                // target directory to exist.
                checkAnd_CreateFolder(strLocation + "\\" + dirsub.Name);
                ReadFiles(dirsub.FullName, strLocation + "\\" + dirsub.Name);
            }

            dir = null;

        }

        /// <summary>
        /// Check if path exists and create if if folder is not found.
        /// </summary>
        /// <param name="path">path to check and create</param>
        private void checkAnd_CreateFolder(string path)
        {
            DirectoryInfo dir = new DirectoryInfo(path);
            try
            {
                if (!dir.Exists)
                {
                    dir.Create();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dir = null;
            }
        }

        /// <summary>
        /// Inserts the backup source error to database
        /// </summary>
        /// <param name="strBackup_SourceID">ID of source system</param>
        /// <param name="strError_Path">Path of error file</param>
        /// <param name="strError_msg">Message of error</param>
        public void Bakcup_Source_Error_Insert_Into_Database(string strBackup_SourceID, string strError_Path, string strError_msg)
        {
            base.Backup_Source_Error_Insert(strBackup_SourceID, strError_Path, strError_msg);
        }

        /// <summary>
        /// Sets attribute of all files as normal attribute
        /// </summary>
        /// <param name="path">source path</param>
        private void SetFolderAttributeNormal(string path)
        {
            // Resets every file in the tree to Normal, which clears read-only, hidden and system
            // flags. DeleteBackup calls it when a plain recursive delete fails.
            DirectoryInfo dir = new DirectoryInfo(path);


            foreach (FileInfo file in dir.GetFiles())
            {
                if (file.Attributes != FileAttributes.Normal)
                {
                    file.Attributes = FileAttributes.Normal;
                }

            }
            foreach (DirectoryInfo dirsub in dir.GetDirectories())
            {
                SetFolderAttributeNormal(dirsub.FullName);

            }

            dir = null;
        }
        /// <summary>
        /// Function used to delete Folder if directory count is more than required. intNoOfBackup
        /// </summary>
        /// <param name="strPath">Path of folders for bakkup</param>
        /// <param name="intNoOfBackup">Number of backup to be save in the location</param>
        public void DeleteBackup(string strPath, int intNoOfBackup, string strdirnamePrefix)
        {
            DirectoryInfo diBackup = new DirectoryInfo(strPath);

            // Only folders whose names start with the prefix are counted. GetFolderNamePrefix
            // produces such a prefix, and the trailing * is a wildcard.
            if (diBackup.GetDirectories(strdirnamePrefix + "*").Length > intNoOfBackup)
            {
                foreach (DirectoryInfo di in diBackup.GetDirectories(strdirnamePrefix + "*"))
                {
                    // intNoOfBackup is used both as a day count and as a folder count. The count
                    // is re-read on every pass, so deletion stops as soon as only N folders
                    // remain. Example with N = 3 and five matching folders, two of them created
                    // four days ago: D + 3 < today holds for those two, the count falls 5 → 4 → 3,
                    // and both are removed.
                    if (di.CreationTime.AddDays(intNoOfBackup).Date < DateTime.Now.Date && diBackup.GetDirectories(strdirnamePrefix + "*").Length > intNoOfBackup)
                    {


                        try
                        {
                            di.Delete(true);
                        }
                        catch 
                        {
                            // On a failed delete, attributes are cleared and the delete is tried
                            // once more. A second failure is swallowed, and the folder stays.
                            try
                            {
                                SetFolderAttributeNormal(di.FullName);
                                di.Delete(true);
                            }
                            catch 
                            {


                            }



                        }



                    }
                }

            }

        }


        public void DeleteIncrementalBackup_Files(string strPath, int intNoOfBackup, string strFileName, string strFile_postFIX)
        {
            DirectoryInfo diBackup = new DirectoryInfo(strPath);
            string strFileMatchPattern = "";
            // Example: "data.bak" with postfix "INC" gives the pattern "data_INC*". That matches
            // names from GetFileName_version such as data_INC_<stamp>.bak.
            strFileMatchPattern = System.IO.Path.GetFileNameWithoutExtension(strFileName) + "_" + strFile_postFIX + "*";


            if (diBackup.GetFiles(strFileMatchPattern).Length > intNoOfBackup)
            {
                foreach (FileInfo di in diBackup.GetFiles(strFileMatchPattern))
                {
                    // Attributes are reset first so read-only files can be deleted. Unlike
                    // DeleteBackup, a failing Delete here is not caught and ends the method.
                    if (di.CreationTime.AddDays(intNoOfBackup).Date < DateTime.Now.Date && diBackup.GetFiles(strFileMatchPattern).Length > intNoOfBackup)
                    {
                        di.Attributes = FileAttributes.Normal;
                        di.Delete();
                    }
                }

            }

        }

        public string GetFileName_version(string filename, string strBackup_Verion_File_PostFIX)
        {
            string fileextension;
            string lstrTime;
            try
            {
                fileextension = Path.GetExtension(filename);

                // The stamp is the current date and time as the current culture formats it, with
                // slashes, spaces and colons removed. Example: "report.pdf" with postfix "V"
                // becomes report_V_<stamp>.pdf. A name without an extension gets no extension.
                lstrTime = DateTime.Now.ToString().Replace("/", "").Replace(" ", "").Replace(":", "");

                return System.IO.Path.GetFileNameWithoutExtension(filename) + "_" + strBackup_Verion_File_PostFIX + "_" + lstrTime + fileextension;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                fileextension = null;
                lstrTime = null;
            }
        }

        public string GetFolderNamePrefix(string strBackupName)
        {

            // Only the first four characters of a longer name are kept, and spaces are replaced
            // after cutting. "Main Server" becomes OrgDbkp14_Main_, and "My B" (exactly four
            // characters) becomes OrgDbkp14_My_B_.
            if (strBackupName.Length > 4)
            {
                return "OrgDbkp14_" + strBackupName.Substring(0, 4).Replace(" ", "_") + "_";
            }
            else
            {
                return "OrgDbkp14_" + strBackupName.Replace(" ", "_") + "_";
            }
        }
        public void Take_Application_Data_backup()
        {
            DataSet dsBackup_Setting = new DataSet();
            string strBackuppath, lstrTime;
            int intRemoveOlderThan;
            string strFTP_Host, strFTP_User, strFTP_Password, strFTP_Path;
            bool blnPassiveMode = false;
            int backup_type;
            try
            {
                dsBackup_Setting = Backup_Application_Data_Display();
                // Only the first settings row is read. If there is no row, or a value fails
                // Convert.ToInt32, an exception is raised and the catch below reports it in a
                // message box.
                strBackuppath = dsBackup_Setting.Tables[0].Rows[0]["Backup_path"].ToString().Trim();
                if (!Directory.Exists(strBackuppath))
                {
                    MessageBox.Show("Scheduled application data backup location is invalid, please select valid location from Back up->Application data backup to continue");
                    return;
                }
                intRemoveOlderThan = Convert.ToInt32(dsBackup_Setting.Tables[0].Rows[0]["RemoveOlderThan"].ToString().Trim());

                backup_type = Convert.ToInt32(dsBackup_Setting.Tables[0].Rows[0]["Backup_Location_ID"].ToString().Trim());
                strFTP_Host = dsBackup_Setting.Tables[0].Rows[0]["FTP_Host"].ToString().Trim();
                strFTP_User = dsBackup_Setting.Tables[0].Rows[0]["FTP_User"].ToString().Trim();
                strFTP_Password = dsBackup_Setting.Tables[0].Rows[0]["FTP_Password"].ToString().Trim();
                strFTP_Path = dsBackup_Setting.Tables[0].Rows[0]["FTP_Path"].ToString().Trim();
                // Passive mode is on only when the stored value trims to exactly "1".
                if (dsBackup_Setting.Tables[0].Rows[0]["Passive_Mode"].ToString().Trim() == "1")
                {
                    blnPassiveMode = true;
                }


                // The variable is reused for the exported data. All settings needed later have
                // already been copied into locals.
                dsBackup_Setting = Application_Backup();
                lstrTime = DateTime.Now.ToString().Replace("/", "").Replace(" ", "").Replace(":", "");


                // Tables 11 to 14 are renamed so that WriteXml writes them under these names in
                // the XML and its schema.
                if (dsBackup_Setting.Tables[11] != null)
                {
                    dsBackup_Setting.Tables[11].TableName = "Sync_List";
                }
                if (dsBackup_Setting.Tables[12] != null)
                {
                    dsBackup_Setting.Tables[12].TableName = "Friends_Master";
                }
                if (dsBackup_Setting.Tables[13] != null)
                {
                    dsBackup_Setting.Tables[13].TableName = "Message_Details";
                }
                if (dsBackup_Setting.Tables[14] != null)
                {
                    dsBackup_Setting.Tables[14].TableName = "Message_Attachment";
                }


                // The file name ends with the prefix plus ".xml", which is exactly what
                // DeleteApplicationDataBackup matches. Changing either side stops old exports from
                // being pruned.
                string _FilePath = Path.Combine(strBackuppath.Trim(), lstrTime + Functions.strAppDataBakupPrefix + ".xml");
                    dsBackup_Setting.WriteXml(_FilePath, XmlWriteMode.WriteSchema);


                    // The last backup date is recorded as soon as the XML is written, before
                    // pruning and before the optional upload. A failed upload therefore still
                    // leaves the date updated.
                    Backup_Application_Data_Update_Last_Backup_date();
                DeleteApplicationDataBackup(strBackuppath, intRemoveOlderThan);

             

                // A Backup_Location_ID of 2 additionally uploads the new XML file over FTP through
                // cls_Zip. Any other value keeps the backup local only.
                if (backup_type == 2)
                {
                    using (cls_Zip clszip = new cls_Zip())
                    {
                        clszip.Upload_ApplicationData_Backup(strFTP_Host, strFTP_User, strFTP_Password, blnPassiveMode, _FilePath, strFTP_Path, strBackuppath);
                    }
                }



            }
            catch (Exception ex)
            {
                // Every exception in this method, including a failed upload, is shown to the user
                // and not rethrown.
                MessageBox.Show("Please check applocation data backup Back up->Application data backup " + ex.Message);
                return;
            }
            finally
            {

                dsBackup_Setting.Dispose();

            }
        }

        public void DeleteApplicationDataBackup(string strPath, int intNoOfBackup)
        {
            // A retention of 0 turns pruning off. A blank path also returns without touching any
            // files.
            if (intNoOfBackup == 0) { return; }
            if (strPath.Trim() == "") { return; }



            DirectoryInfo diBackup = new DirectoryInfo(strPath);

            if (diBackup.GetFiles("*" + Functions.strAppDataBakupPrefix + ".xml").Length > intNoOfBackup)
            {
                foreach (FileInfo di in diBackup.GetFiles("*" + Functions.strAppDataBakupPrefix + ".xml"))
                {
                    // This uses the same age-and-count rule as DeleteBackup, applied to exported
                    // XML files. A file that cannot be deleted is skipped silently.
                    if (di.CreationTime.AddDays(intNoOfBackup).Date < DateTime.Now.Date && diBackup.GetFiles("*" + Functions.strAppDataBakupPrefix + ".xml").Length > intNoOfBackup)
                    {
                        try
                        {
                            di.Delete();
                        }
                        catch 
                        {


                        }



                    }
                }
            }


        }


        /// <summary>
        /// Adds file lengths recursively. Any exception is swallowed and the running total is
        /// returned, so an unreadable folder adds 0 and the result can be below the real size.
        /// </summary>
        private static long GetDirSize(DirectoryInfo d)
        {
            long Size = 0;

            try
            {
                // Add file sizes.
                FileInfo[] fis = d.GetFiles();
                try
                {
                    foreach (FileInfo fi in fis)
                    {

                        Size += fi.Length;
                    }
                }
                catch (Exception exc)
                {
                }




                // Add subdirectory sizes.
                DirectoryInfo[] dis = d.GetDirectories();
                try
                {
                    foreach (DirectoryInfo di in dis)
                    {

                        Size += GetDirSize(di);
                    }
                }
                catch (Exception exc)
                {
                }




                return (Size);
            }
            catch (Exception exc)
            {
                return (Size);
            }
        }

        public bool IsAvalableSpace_forFullbackup(string strSourceFolderPath, string strDestinationPath)
        {


            long lngSourceFolderSize = 0;
            try
            {
                // When isDriveorNotValidPath returns true, the size is the drive's used space
                // (total minus available) and not a folder walk.
                if (isDriveorNotValidPath(strSourceFolderPath) == true)
                {
                    try
                    {

                        using (FolderSizeShell cls_FolderSizeShell = new FolderSizeShell())
                        {
                            lngSourceFolderSize = cls_FolderSizeShell.GetTotal_Drive_Space(strSourceFolderPath) - cls_FolderSizeShell.GetAvailabelSpace(strSourceFolderPath);
                        }


                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }

                }
                else
                {

                    DirectoryInfo dirSourcecFolder = new DirectoryInfo(strSourceFolderPath);
                    try
                    {
                        lngSourceFolderSize = GetDirSize(dirSourcecFolder);



                    }
                    catch(Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        dirSourcecFolder = null;
                    }
                }

                // Enough space means strictly less than the destination's free space. A 10 GB
                // source against exactly 10 GB free returns false.
                if (lngSourceFolderSize<GetAvalableFreeSpace(strDestinationPath))//if there is enough avalabe space in the disk
                {
                    return true;
                }
                else
                {
                    return false;
                }



            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        public long GetAvalableFreeSpace(string strfolderPath)
        {

            try
            {



                using (FolderSizeShell cls_FolderSizeShell = new FolderSizeShell())
                {
                    return cls_FolderSizeShell.GetAvailabelSpace(strfolderPath.Trim());
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetFolderNameToCreateOnDestination(string strDrive)
        {
            try
            {
                if (isDriveorNotValidPath(strDrive) == true)
                {
                    // When isDriveorNotValidPath returns true, colon and backslashes are removed,
                    // so "D:\" becomes "D". Any other input is returned unchanged.
                    return strDrive.Replace(":", "").Replace("\\", "");
                }
                else
                {
                    return strDrive;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

        }

    }





}
