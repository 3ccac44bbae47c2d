/*
 * Wraps the Chilkat Zip and Ftp2 components to create and extract zip files and to upload files or
 * folder trees to an FTP server. Every method creates its own component and releases it in
 * finally, and the zip and FTP methods first unlock it with the codes stored in the constructor.
 * Library failures are reported as false, an empty string or 0, while exceptions are rethrown.
 * Upload_Incrementalbackup rebuilds the local folder layout under the remote path, using
 * Check_And_Create_dir to create missing levels.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Sql;
using System.IO;
using System.Windows.Forms;



namespace MelriNix.Classes
{
    public class cls_Email : MiddleTire
    {
        /// <summary>
        /// These unlock codes are passed to UnlockComponent before any zip or FTP work. If
        /// unlocking fails, each method returns its failure value without doing anything else.
        /// </summary>
        string strUnlockCode_ZIP = "";
        string strUnlockCode_FTP = "";

        public cls_Email() {
            strUnlockCode_ZIP = "YOUR_CHILKAT_ZIP_UNLOCK_CODE";
            strUnlockCode_FTP = "YOUR_CHILKAT_FTP_UNLOCK_CODE";
        }

        public bool Create_Zip(string strSourcePath, string strzipLocationPath)
        {
            Chilkat.Zip ZipObject = new Chilkat.Zip();

            try
            {

                bool R_AXHZIP_2 = ZipObject.UnlockComponent(strUnlockCode_ZIP);

                if (R_AXHZIP_2 == false)
                {
                    return false;
                }

                // Temporary files are written next to the target zip, not in the system temp
                // folder.
                ZipObject.TempDir = System.IO.Path.GetDirectoryName(strzipLocationPath);
                ZipObject.NewZip(strzipLocationPath);

                // The true argument makes AppendFiles descend into subfolders of the source.
                if (ZipObject.AppendFiles(strSourcePath.Trim(), true) == false)
                {
                    return false;
                }

                // Write the .zip to a file.
                if (ZipObject.WriteZipAndClose() == false)
                {
                    return false;
                }
                return true;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {

                ZipObject.Dispose();
            }
        }

        public string Create_Zip_For_Email(System.Collections.ArrayList arrAttchments, string strpath, string strpassword)
        {
            string strZipFileName = "";
            Chilkat.Zip ZipObject = new Chilkat.Zip();
            string strZipfullFile = "";

            try
            {
                bool R_AXHZIP_2 = ZipObject.UnlockComponent(strUnlockCode_ZIP);



                if (R_AXHZIP_2 == false)
                {
                    return "";
                }


                // The name is built from the short date and the time of day, with slashes, colons,
                // commas, spaces and dots turned into underscores. It therefore depends on the
                // current culture. Only this name is returned, without strpath.
                strZipFileName = DateTime.Now.ToShortDateString().Replace("/", "_").Replace(":", "_").Replace(",", "_").Replace(" ", "_").Replace(".", "_") + "_" + DateTime.Now.TimeOfDay.ToString().Replace(":", "_").Replace(".", "_") + ".zip";
                strZipfullFile = strpath + "\\" + strZipFileName;
                ZipObject.NewZip(strZipfullFile);
                // Encryption is applied only for a non-blank password. Otherwise the zip is
                // unprotected.
                if (strpassword.Trim() != "")
                {
                    ZipObject.EncryptPassword = strpassword;
                    ZipObject.PasswordProtect = true;
                }

                bool success = false;
                // OrgEmailDetails.xml is added first when there is more than one attachment, the
                // last item has exactly that name, and the file exists in the current working
                // directory. The loop below always skips that name.
                if (arrAttchments.Count > 1 && arrAttchments[arrAttchments.Count - 1].ToString() == "OrgEmailDetails.xml" && System.IO.File.Exists("OrgEmailDetails.xml"))
                {
                    success = ZipObject.AppendFiles("OrgEmailDetails.xml", true);
                }

                foreach (string s in arrAttchments)
                {

                    // With several attachments, the prefix is cleared before each item so that a
                    // folder prefix set for one directory does not carry over to the next file.
                    if (arrAttchments.Count > 1)
                    {
                        ZipObject.PathPrefix = "";
                    }
                    // An item that is neither an existing file nor a directory is skipped and
                    // leaves success unchanged. An empty list leaves success false, and "" is
                    // returned.
                    if (System.IO.File.Exists(s.Trim()) && s != "OrgEmailDetails.xml")
                    {
                        success = ZipObject.AppendFiles(s, true);
                    }
                    else if (System.IO.Directory.Exists(s.Trim()))
                    {
                        // A directory is added under its own name as a folder inside the zip. Its
                        // result is saved in success.
                        string s1 = System.IO.Path.GetFileName(s) + "\\";
                        ZipObject.PathPrefix = s1;
                        ZipObject.AppendFromDir = s + "\\";
                        success = ZipObject.AppendFiles("*", true);

                    }
                }


                // success reflects only the last file or directory append. If it failed, no zip
                // is written.
                if (success == false)
                {
                    return "";
                }


                success = ZipObject.WriteZipAndClose();

                if (!success)
                {
                    return "";
                }
                else
                {
                    return strZipFileName;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {

                ZipObject.Dispose();
            }
        }

        public long Extract_ZipFile(string sourcefile, string destpath, string strpassword, string custompath)
        {
            Chilkat.Zip ZipObject = new Chilkat.Zip();
            bool success = false;
            long numFilesUnzipped = 0;

            try
            {
                bool R_AXHZIP_2 = ZipObject.UnlockComponent(strUnlockCode_ZIP);

                if (R_AXHZIP_2 == false)
                {
                    return 0;
                }

                if (custompath.Trim() == "")
                {
                    // The last four characters of the zip name are cut off to name the target
                    // folder. Example: sourcefile C:\in\pack.zip with destpath D:\out gives
                    // D:\out\pack. A non-blank custompath replaces destpath. A file name shorter
                    // than four characters makes Substring throw.
                    destpath = destpath + "\\" + System.IO.Path.GetFileName(sourcefile).Substring(0, System.IO.Path.GetFileName(sourcefile).Length - 4).ToString();
                }
                else
                {
                    destpath = custompath + "\\" + System.IO.Path.GetFileName(sourcefile).Substring(0, System.IO.Path.GetFileName(sourcefile).Length - 4).ToString();
                }

                // An existing target folder is deleted with all its contents and recreated, so
                // every extraction starts empty.
                if (System.IO.Directory.Exists(destpath))
                {
                    System.IO.Directory.Delete(destpath, true);
                    System.IO.Directory.CreateDirectory(destpath);
                }
                else
                {
                    System.IO.Directory.CreateDirectory(destpath);
                }


                if (strpassword.Trim() != "")
                {
                    ZipObject.DecryptPassword = strpassword;
                }



                // Unzip runs right after OpenZip. The count it returns is discarded and 0 is
                // returned when OpenZip failed.
                success = ZipObject.OpenZip(sourcefile);

                numFilesUnzipped = ZipObject.Unzip(destpath);
                if (!success)
                {
                    return 0;
                }

                return numFilesUnzipped;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {

                ZipObject.Dispose();
            }


        }

        /// <summary>
        /// Returns the library's answer for the file and does not unlock or open the zip.
        /// </summary>
        public bool isZipPassword(string zipfilepath)
        {
            Chilkat.Zip ZipObject = new Chilkat.Zip();

            try
            {


                return ZipObject.IsPasswordProtected(zipfilepath);




            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ZipObject = null;
            }
        }


        /// <summary>
        /// Walks strPath one '/' segment at a time from the current remote directory, creating each
        /// missing level and moving into it. Empty segments from leading or doubled slashes are
        /// skipped. On success the connection is left inside the last level, where the following
        /// PutFile writes.
        /// </summary>
        private bool Check_And_Create_dir(Chilkat.Ftp2 ftp, string strPath)
        {
            System.Collections.ArrayList arrDir = new System.Collections.ArrayList();
            try
            {
                arrDir.AddRange(strPath.Split('/'));
                string dirname = "";

                foreach (string dir in arrDir)
                {

                    if (dir.Trim() != "")
                    {

                        dirname = dir;


                        if (ftp.ChangeRemoteDir(dirname) == false)
                        {

                            if (ftp.CreateRemoteDir(dirname) == false)
                            {

                                return false;
                            }
                            if (ftp.ChangeRemoteDir(dirname) == false)
                            {
                                return false;
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                arrDir = null;
            }

        }

        public bool Upload_Incrementalbackup(string strFTPHost, string strFTPUsername, string strFTPPassword, bool isFTPPassiveMode, string strLocalPath, string strRemotePath, string strBackup_path)
        {
            Chilkat.Ftp2 ftp = new Chilkat.Ftp2();

            try
            {
                bool success = ftp.UnlockComponent(strUnlockCode_FTP);
                if (!success)
                {

                    return false;
                }

                // Set some properties..
                ftp.Hostname = strFTPHost.Trim();
                ftp.Username = strFTPUsername.Trim();
                ftp.Password = strFTPPassword.Trim();
                ftp.Passive = isFTPPassiveMode;

                // Connect and login to the FTP server.
                success = ftp.Connect();
                if (!success)
                {

                    return false;
                }

                // Example: strBackup_path D:\Bk\ and strLocalPath D:\Bk\Daily\f.zip. The directory
                // D:\Bk\Daily minus D:\Bk leaves \Daily, and the backup folder's own name Bk is
                // put in front, giving Bk//Daily. The doubled slash is harmless because
                // Check_And_Create_dir skips empty segments.
                string strFolderName = Path.GetDirectoryName(strLocalPath).Replace(strBackup_path.TrimEnd('\\'), "");
                if (strBackup_path.EndsWith("\\"))
                {
                    strFolderName = Path.GetFileNameWithoutExtension(strBackup_path.Substring(0, strBackup_path.Length - 1)) + "/" + strFolderName.Replace("\\", "/");
                }
                else
                {
                    strFolderName = Path.GetFileNameWithoutExtension(strBackup_path) + "/" + strFolderName.Replace("\\", "/");
                }
                // Trying a direct change first avoids the level-by-level walk when the full remote
                // path already exists.
                success = ftp.ChangeRemoteDir(strRemotePath.Trim() + "/" + strFolderName);
                if (!success)
                {

                    success = Check_And_Create_dir(ftp, strRemotePath.Trim() + "/" + strFolderName);

                    if (!success)
                    {

                        return false;
                    }
                }



                // The file is uploaded under its local name into the current remote directory,
                // which the steps above have set.
                success = ftp.PutFile(strLocalPath, Path.GetFileName(strLocalPath).Trim());
                if (!success)
                {

                    return false;
                }

                // Disconnect happens only on the success path. On an early return, only Dispose in
                // finally runs.
                ftp.Disconnect();



                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {

                ftp.Dispose();

            }

        }

        public bool Upload_DirectoryTree(string strFTPHost, string strFTPUsername, string strFTPPassword, bool isFTPPassiveMode, string strLocalPath, string strRemotePath)
        {
            Chilkat.Ftp2 ftp = new Chilkat.Ftp2();
            try
            {
                bool success = ftp.UnlockComponent(strUnlockCode_FTP);
                if (success == false)
                {

                    return false;
                }

                // Set some properties..
                ftp.Hostname = strFTPHost.Trim();
                ftp.Username = strFTPUsername.Trim();
                ftp.Password = strFTPPassword.Trim();
                ftp.Passive = isFTPPassiveMode;

                // Connect and login to the FTP server.
                bool success1 = ftp.Connect();
                if (success1 == false)
                {

                    return false;
                }

                string strFolderName;
                // The remote folder is named after the local folder's last part. A trailing
                // backslash is removed first, and GetFileNameWithoutExtension also cuts any dotted
                // suffix, so C:\Logs\ becomes Logs and C:\My.Data becomes My.
                if (strLocalPath.EndsWith("\\"))
                {
                    strFolderName = Path.GetFileNameWithoutExtension(strLocalPath.Substring(0, strLocalPath.Length - 1));
                }
                else
                {
                    strFolderName = Path.GetFileNameWithoutExtension(strLocalPath);
                }
                success = ftp.ChangeRemoteDir(strRemotePath.Trim() + "/" + strFolderName);
                if (success == false)
                {

                    // CreateRemoteDir is called with the whole path in one step, unlike
                    // Check_And_Create_dir, so it can fail when a parent level is missing.
                    success = ftp.CreateRemoteDir(strRemotePath.Trim() + "/" + strFolderName);

                    if (success == false)
                    {

                        return false;
                    }
                    else
                    {
                        success = ftp.ChangeRemoteDir(strRemotePath.Trim() + "/" + strFolderName);
                        if (success == false)
                        {

                            return false;
                        }
                    }
                }



                // PutTree uploads the contents of the local tree into the current remote
                // directory, the folder entered above.
                bool isSuccess = ftp.PutTree(strLocalPath.Trim());
                if (isSuccess == false)
                {

                    return false;
                }

                ftp.Disconnect();



                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {

                ftp.Dispose();

            }

        }

        public bool Upload_DirectoryTree_With_Plan(string strFTPHost, string strFTPUsername, string strFTPPassword, bool isFTPPassiveMode, string strLocalPath, string strRemotePath)
        {
            Chilkat.Ftp2 ftp = new Chilkat.Ftp2();
            try
            {
                bool success = ftp.UnlockComponent(strUnlockCode_FTP);
                if (success == false)
                {

                    return false;
                }

                // Set some properties..
                ftp.Hostname = strFTPHost.Trim();
                ftp.Username = strFTPUsername.Trim();
                ftp.Password = strFTPPassword.Trim();
                ftp.Passive = isFTPPassiveMode;

                // Connect and login to the FTP server.
                bool success1 = ftp.Connect();
                if (success1 == false)
                {

                    return false;
                }

                // The remote path must already exist, because nothing is created here. The upload
                // plan is built from the local tree and then executed, with its log written to
                // planLog.txt relative to the working directory.
                success = ftp.ChangeRemoteDir(strRemotePath.Trim());
                if (success == false)
                {

                    return false;
                }



                // Prepare the plan
                string planJSON = ftp.CreatePlan(strLocalPath.Trim());

                // Execute the plan by uploading the directory tree.
                bool isSuccess = ftp.PutPlan(planJSON, "planLog.txt");
                if (isSuccess == false)
                {

                    return false;
                }


                ftp.Disconnect();



                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {

                ftp.Dispose();

            }

        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

        }

    }

}
