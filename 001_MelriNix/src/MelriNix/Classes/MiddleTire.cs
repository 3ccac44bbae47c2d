/*
 * Collects shared helpers for the WinForms front end. They bind and select list and combo boxes
 * backed by DataRowView items, check, size, rename, copy and move files, and forward path changes
 * to Label_dbl. They also validate input, detect Outlook, Excel and a context-menu registration,
 * and marshal label and tree updates onto the UI thread. The class inherits the SQLite database
 * layer and keeps the current user ID and name in static fields, so every instance sees the same
 * values. The list helpers expect bound items whose first column holds the value, matching the "0"
 * placeholder row that GetDataInListBox and GetDataInComboBox insert.
 */
using System;
using System.IO;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Data.SQLite;

namespace MelriNix.Classes
{
    public class MiddleTire : dbProviders.DatabaseLayer_SQLite
    {
        public MiddleTire()
        {

        }

        /// <summary>
        /// Backs an instance property with a static field, so setting userID on one MiddleTire
        /// object changes it for all of them. userName works the same way.
        /// </summary>
        private static int UserID;
        public int userID
        {
            get { return UserID; }
            set { UserID = value; }
        }
        private static string UserName;
        public string userName
        {
            get { return UserName; }
            set { UserName = value; }
        }


        /// <summary>
        /// Joins the first column of each selected DataRowView with commas, in selection order. It
        /// returns "0" when nothing is selected or the result is blank. For example, selected rows
        /// with values 3 and 7 build ",3,7", and stripping the leading comma gives "3,7". Items
        /// that are not DataRowView make the cast throw InvalidCastException.
        /// </summary>
        public string GetCommaSeparatedValueFromListBox(ListBox lstName)
        {
            string strcsv = "";
            for (int i = 0; i <= lstName.SelectedItems.Count - 1; i++)
            {
                strcsv = strcsv + ",";
                strcsv = strcsv + ((System.Data.DataRowView)lstName.SelectedItems[i])[0]
                + "";
            }
            // Any non-empty build starts with a comma, so this branch drops it; the else branch is
            // reached only when nothing was selected.
            if (strcsv.StartsWith(","))
            {
                strcsv = strcsv.Substring(1).ToString().Trim();
                if (strcsv.ToString().Trim() == "")
                {
                    return "0";
                }
                return strcsv.ToString().Trim();
            }
            else
            {
                if (strcsv.ToString().Trim() == "")
                {
                    return "0";
                }
                return strcsv.ToString().Trim();
            }
        }

        /// <summary>
        /// Selects every item whose first column, as a string, equals one of the comma-separated
        /// IDs. Empty entries, such as those in ",,3", are skipped. The comparison is exact and
        /// untrimmed, so "3, 7" matches 3 but not 7. Selections already made are kept, unlike in
        /// GetSelectedListBoxWithDataSet.
        /// </summary>
        public void GetSelectedListBox(ListBox lstName, String lstID)
        {
            ArrayList arrFilters = new ArrayList();
            arrFilters.AddRange(lstID.Split(new char[] { ',' }));

            foreach (String strFilterId in arrFilters)
            {
                if (strFilterId != "")
                {
                    for (int i = 0; i <= lstName.Items.Count - 1; i++)
                    {
                        if (((System.Data.DataRowView)lstName.Items[i])[0].ToString() == strFilterId)
                        {
                            lstName.SetSelected(i, true);
                        }
                    }
                }
            }


        }


        /// <summary>
        /// Clears every selection, then selects each item whose first column matches the trimmed
        /// first column of a row in ds.Tables[0]. A DataSet with no tables throws at Tables[0].
        /// </summary>
        public void GetSelectedListBoxWithDataSet(ListBox lstName, DataSet ds)
        {

            for (int i = 0; i <= lstName.Items.Count - 1; i++)
            {
                lstName.SetSelected(i, false);
            }
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr[0] != null)
                {
                    for (int i = 0; i <= lstName.Items.Count - 1; i++)
                    {
                        if (((System.Data.DataRowView)lstName.Items[i])[0].ToString() == dr[0].ToString().Trim())
                        {
                            lstName.SetSelected(i, true);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Binds dt to the list box after inserting a placeholder row at index 0, with "0" in
        /// column 0 and firstItem in column 1. Column 0 must therefore accept "0". valueMem and
        /// displayMem name the columns used for the value and the shown text.
        /// </summary>
        public void GetDataInListBox(ListBox lstName, DataTable dt, string firstItem, string valueMem, string displayMem)
        {
            DataTable dt1 = new DataTable();
            // After this assignment dt1 is the caller's table rather than the new one, so the
            // placeholder goes into dt itself. Calling this twice on the same table adds two
            // placeholder rows.
            dt1 = dt;
            DataRow drNew = dt1.NewRow();
            drNew[0] = "0";
            drNew[1] = firstItem;
            dt1.Rows.InsertAt(drNew, 0);
            lstName.DataSource = dt1;
            lstName.DisplayMember = displayMem;
            lstName.ValueMember = valueMem;
        }
        /// <summary>
        /// Works like GetDataInListBox but binds a ComboBox, and it also inserts the placeholder
        /// into the caller's own table.
        /// </summary>
        public void GetDataInComboBox(ComboBox cmbName, DataTable dt, string firstItem, string valueMem, string displayMem)
        {
            DataTable dt1 = new DataTable();
            dt1 = dt;
            DataRow drNew = dt1.NewRow();
            drNew[0] = "0";
            drNew[1] = firstItem;
            dt1.Rows.InsertAt(drNew, 0);
            cmbName.DataSource = dt1;
            cmbName.DisplayMember = displayMem;
            cmbName.ValueMember = valueMem;
        }

        /// <summary>
        /// Encrypts through ClsInformachineEncryption.Encrypt with the fixed key written here. Any
        /// exception from Encrypt reaches the caller.
        /// </summary>
        public string encryptQueryString(string strQueryString)
        {
            InfromachineEn_Dc.ClsInformachineEncryption objInfromachineEncryption = new InfromachineEn_Dc.ClsInformachineEncryption();
            string strCipherText;
            try
            {
                strCipherText = objInfromachineEncryption.Encrypt(strQueryString, "<encryption-key>");
                return strCipherText;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInfromachineEncryption = null;
            }

        }
        /// <summary>
        /// Passes the input to ClsInformachineEncryption.Decrypt along with the key argument given
        /// here and returns its result. Exceptions from Decrypt reach the caller.
        /// </summary>
        public string decryptQueryString(string strQueryString)
        {
            InfromachineEn_Dc.ClsInformachineEncryption objInfromachineEncryption = new InfromachineEn_Dc.ClsInformachineEncryption();
            string strPlainText;
            try
            {
                strPlainText = objInfromachineEncryption.Decrypt(strQueryString, "");
                return strPlainText;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objInfromachineEncryption = null;
            }

        }

        /// <summary>
        /// Returns true only for an existing file. A directory at the path gives false, because
        /// FileInfo.Exists looks at files only.
        /// </summary>
        public bool check_Exist_file(string strpath)
        {
            FileInfo fi = new FileInfo(strpath);
            try
            {
                if (fi.Exists)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                fi = null;
            }

        }
        /// <summary>
        /// Returns true only for an existing directory. A file at the path gives false.
        /// </summary>
        public bool check_Exist_Path(string path)
        {
            DirectoryInfo directory = new DirectoryInfo(path);
            try
            {
                if (!directory.Exists)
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
                directory = null;
            }
        }
        /// <summary>
        /// Returns a raw byte count as a string: the file length when the path is a file, otherwise
        /// the recursive total from DirSize. A path that is neither makes DirSize throw from
        /// GetFiles. Pass the number through Size_Convert for display.
        /// </summary>
        public string Get_File_OR_folder_Size(string filepath)
        {
            FileInfo fi = new FileInfo(filepath);
            DirectoryInfo directory = new DirectoryInfo(filepath);
            try
            {
                long filesize = 0;
                if (fi.Exists)
                {
                    filesize = fi.Length;
                }
                else
                {
                    filesize = DirSize(directory);

                }
                return filesize.ToString();
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                fi = null;
                directory = null;
            }
        }
        /// <summary>
        /// Adds the file lengths in d and, by recursion, in every subfolder. A folder that cannot
        /// be listed, such as one the user may not read, throws and aborts the whole total instead
        /// of being skipped.
        /// </summary>
        public static long DirSize(DirectoryInfo d)
        {
            long Size = 0;
            // Add file sizes.   
            foreach (FileInfo fi in d.GetFiles())
            {
                Size += fi.Length;
            }
            // Add subdirectory sizes.   
            foreach (DirectoryInfo di in d.GetDirectories())
            {
                Size += DirSize(di);
            }
            return Size;

        }
        /// <summary>
        /// Returns the file's last write time when the path is a file. Otherwise it returns the
        /// directory's time, which is also what a path that exists as neither gets.
        /// </summary>
        public DateTime Get_GetLastModifiedDatetime(string filepath)
        {
            FileInfo fi = new FileInfo(filepath);
            DirectoryInfo directory = new DirectoryInfo(filepath);
            try
            {
                if (fi.Exists)
                {
                    return fi.LastWriteTime;
                }
                return directory.LastWriteTime;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                fi = null;
                directory = null;
            }
        }

        /// <summary>
        /// FileInfo.Delete does nothing when the file is missing, so a missing path is not an
        /// error. A read-only or locked file throws.
        /// </summary>
        public void DeleteFile(string strpath)
        {
            FileInfo fi = new FileInfo(strpath);
            try
            {
                fi.Delete();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                fi = null;
            }
        }
        /// <summary>
        /// Renames the file within its own folder and returns the new full path. If newFileName has
        /// no extension, the old one is kept: "C:\a\report.docx" with "final" becomes
        /// "C:\a\final.docx", and with "final.pdf" it becomes "C:\a\final.pdf". MoveTo throws if a
        /// file with the target name already exists.
        /// </summary>
        public string RenameFile(string strpath, string newFileName)
        {
            FileInfo fi = new FileInfo(strpath);
            string fileExtension = "";
            string fileExtension_new = "";
            string str_file_name = "";
            string str_Result = "";
            try
            {
                fileExtension = System.IO.Path.GetExtension(strpath);
                fileExtension_new = System.IO.Path.GetExtension(newFileName);

                if (fileExtension_new == "")
                {
                    str_file_name = newFileName + fileExtension;
                }
                else
                {
                    // GetFileNameWithoutExtension also drops any folder part of newFileName, so
                    // only its bare name is used in this branch.
                    str_file_name = System.IO.Path.GetFileNameWithoutExtension(newFileName) + fileExtension_new;
                }
                str_Result = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(strpath), str_file_name);
                fi.MoveTo(str_Result);

                return str_Result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                fi = null;
                fileExtension = null;
                fileExtension_new = null;
                str_file_name = null;
                str_Result = null;
            }
        }

        /// <summary>
        /// strDestinationPath is a folder, and the copy keeps the source file name: "C:\a\x.txt"
        /// copied to "D:\b" writes "D:\b\x.txt". With overwrite false, an existing target throws
        /// IOException.
        /// </summary>
        public void CopyFile(string strSourcepath, string strDestinationPath, bool overwrite)
        {

            FileInfo fiSource = new FileInfo(strSourcepath);

            try
            {
                fiSource.CopyTo(strDestinationPath + "\\" + System.IO.Path.GetFileName(strSourcepath), overwrite);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                fiSource = null;
            }
        }
        /// <summary>
        /// Moves the file into the destination folder under its own name. MoveTo cannot replace an
        /// existing file, so when overwrite is true the target is deleted first. If the move then
        /// fails, the deleted target is not restored. With overwrite false, an existing target
        /// makes MoveTo throw.
        /// </summary>
        public void MoveFile(string strSourcepath, string strDestinationPath, bool overwrite)
        {

            FileInfo fi = new FileInfo(strSourcepath);
            string strTargetPath = strDestinationPath + "\\" + System.IO.Path.GetFileName(strSourcepath);
            try
            {
                if (overwrite && File.Exists(strTargetPath))
                {
                    File.Delete(strTargetPath);
                }
                fi.MoveTo(strTargetPath);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                fi = null;
            }

        }

        /// <summary>
        /// Forwards the path to Label_dbl.Delete_Path through a new Label_dbl object on each call,
        /// and rethrows any database error. The Update_path wrappers below work the same way.
        /// </summary>
        public void delete_path_FromDatabase(string strPath)
        {
            dbLayer.Label_dbl objDB = new dbLayer.Label_dbl();
            try
            {
                objDB.Delete_Path(strPath);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDB = null;
            }

        }
        public void Update_path_FromDatabase(string strPath, string strNewPath)
        {
            dbLayer.Label_dbl objDB = new dbLayer.Label_dbl();
            try
            {
                objDB.Update_Path(strPath, strNewPath);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDB = null;
            }

        }
        /// <summary>
        /// doc_type arrives as text and is trimmed and parsed with Convert.ToInt32. A non-numeric
        /// value therefore throws FormatException before the database is touched, and a null one
        /// throws at Trim.
        /// </summary>
        public void Update_path_FromDatabase(string strOldPath, string strNewPath, string doc_type, string mode)
        {
            dbLayer.Label_dbl objDB = new dbLayer.Label_dbl();
            try
            {
                objDB.changeFilePath(strOldPath, strNewPath, Convert.ToInt32(doc_type.Trim()), mode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDB = null;
            }

        }
        /// <summary>
        /// Forwards both paths to Label_dbl.Update_Path_MissingFrom.
        /// </summary>
        public void Update_path_FromDatabase_missingpathForm(string strPath, string strNewPath)
        {
            dbLayer.Label_dbl objDB = new dbLayer.Label_dbl();
            try
            {
                objDB.Update_Path_MissingFrom(strPath, strNewPath);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDB = null;
            }

        }

        /// <summary>
        /// Picks the unit from the thresholds 1024, 1048576 and 1073741824 and divides once. 1536
        /// gives 1536/1024 = 1.5 KB, and 5000000 gives about 4.77 MB. Values under 1024, including
        /// negative ones, stay in Bytes, and anything from 1073741824 up is shown in GB.
        /// </summary>
        public string Size_Convert(long sizeinbytes)
        {
            if (sizeinbytes < 1024L)
            {
                return sizeinbytes.ToString() + " Bytes";
            }
            if (sizeinbytes >= 1024L && sizeinbytes < 1048576L)
            {
                // The format has positive, negative and zero sections. The positive one keeps up
                // to two decimals, and its trailing space is copied into the text before the unit.
                return String.Format("{0:##.## ; -##.# ; 0.0#}", (Convert.ToDouble(sizeinbytes) / 1024d)) + " KB";
            }
            if (sizeinbytes >= 1048576L && sizeinbytes < 1073741824L)
            {
                return String.Format("{0:##.## ; -##.# ; 0.0#}", (Convert.ToDouble(sizeinbytes) / 1048576d)) + " MB";
            }
            return (String.Format("{0:##.## ; -##.# ; 0.0#}", (Convert.ToDouble(sizeinbytes) / 1073741824d))) + " GB";

        }
        /// <summary>
        /// Maps the path with MapPath.GetNetworkPath, then counts it as remote only if the result
        /// starts with two backslashes and does not start with this machine's name, compared
        /// case-insensitively. So "\\server\share" gives true, while a drive path, or a UNC path to
        /// this machine, gives false.
        /// </summary>
        public bool IsNetworkPath(string strPath)
        {
            string local_path = "";
            local_path = MapPath.GetNetworkPath(strPath.Trim()).Trim();
            if (local_path.StartsWith(@"\\"))
            {
                if (local_path.ToLower().StartsWith(@"\\" + Environment.MachineName.ToLower()))
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// This and every other IsNetworkPath_ variant return exactly what IsNetworkPath returns;
        /// only their names differ.
        /// </summary>
        public bool IsNetworkPath_Sync_Destination(string strpath)
        {
            if (IsNetworkPath(strpath))
            {
                return true;
            }
            return false;
        }
        public bool IsNetworkPath_Sync_Source(string strpath)
        {
            if (IsNetworkPath(strpath))
            {
                return true;
            }
            return false;
        }

        public bool IsNetworkPath_backup_Destination(string strpath)
        {
            if (IsNetworkPath(strpath))
            {
                return true;
            }
            return false;


        }
        public bool IsNetworkPath_backup(string strpath)
        {
            if (IsNetworkPath(strpath))
            {
                return true;
            }
            return false;
        }
        public bool IsNetworkPath_Manage_file(string strpath)
        {
            if (IsNetworkPath(strpath))
            {
                return true;
            }
            return false;
        }
        public bool IsNetworkPath_Reports(string strpath)
        {
            if (IsNetworkPath(strpath))
            {
                return true;
            }
            return false;
        }

        public bool IsEmail(string strEmail)
        {
            if (Regex.IsMatch(strEmail, @"^[_a-z0-9-]+(\.[_a-z0-9-]+)*@[a-z0-9-]+(\.[a-z0-9-]+)*(\.([a-z]){2,4})$"))
            {
                return true;
            }
            return false;
        }

        public bool IsValidIP(string addr)
        {

            //create our match pattern
            string pattern = @"^([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}$";
            //create our Regular Expression object
            Regex check = new Regex(pattern);
            //boolean variable to hold the status
            bool valid = false;
            //check to make sure an ip address was provided
            if (addr == "")
            {
                //no address provided so return false
                valid = false;
            }
            else
            {
                //address provided so use the IsMatch Method
                //of the Regular Expression object
                valid = check.IsMatch(addr, 0);
            }
            //return the results
            return valid;

        }

        /// <summary>
        /// Returns true only for an existing directory. Directory.Exists reports false, without
        /// throwing, for null, malformed or inaccessible paths.
        /// </summary>
        public bool IsValidPath(string strPath)
        {
            try
            {
                if (!System.IO.Directory.Exists(strPath))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns true only for an existing file. File.Exists reports false, without throwing, for
        /// null, malformed or inaccessible paths.
        /// </summary>
        public bool IsValid_FilePath(string strFilePath)
        {
            try
            {
                if (System.IO.File.Exists(strFilePath))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns true when the path exists as either a file or a directory.
        /// </summary>
        public bool IsValid_File_Folder_Path(string strPath)
        {

            if (System.IO.File.Exists(strPath))
            {
                return true;
            }
            if (System.IO.Directory.Exists(strPath))
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// Each of these checks returns true when the string has no character outside its allowed
        /// set, so an empty string passes all of them. This one allows ASCII letters, digits and
        /// spaces.
        /// </summary>
        public bool IsAlphaNumeric_WithSpace(string str)
        {
            return !Regex.IsMatch(str, "[^a-zA-Z0-9 ]");
        }
        /// <summary>
        /// Allows digits only, so "-5", "1.5" and " 5" all return false.
        /// </summary>
        public bool IsNumeric1(string str)
        {
            return !Regex.IsMatch(str, "[^0-9]");
        }
        /// <summary>
        /// Allows ASCII letters, '.' and spaces.
        /// </summary>
        public bool IsAlpha_WithSpace(string str)
        {
            return !Regex.IsMatch(str, "[^a-zA-Z. ]");
        }
        /// <summary>
        /// Uses the same pattern as IsAlphaNumeric_WithSpace, so spaces are allowed here too.
        /// </summary>
        public bool IsAlphaNumeric(string str)
        {
            return !Regex.IsMatch(str, "[^a-zA-Z0-9 ]");
        }
        /// <summary>
        /// Allows ASCII letters only, with no spaces.
        /// </summary>
        public bool IsAlpha(string str)
        {
            return !Regex.IsMatch(str, "[^a-zA-Z]");

        }

        /// <summary>
        /// Returns true for a path that exists as neither a file nor a folder. It also returns true
        /// for an existing folder with a single component: "C:\" splits to ["C:"]. "C:\Users"
        /// splits into two parts and gives false, and so do any existing file and any exception.
        /// </summary>
        public bool isDriveorNotValidPath(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    return false;
                }
                else if (Directory.Exists(path))
                {
                    char[] charSeparators = new char[] { '\\', Path.DirectorySeparatorChar };
                    string[] words = path.Split(charSeparators, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length == 1)
                        return true;
                    else
                        return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Looks up Friends_Master rows for the trimmed IP and returns the Name of the last row
        /// read. When no row matches, or the name is blank, it returns the trimmed IP instead.
        /// </summary>
        public string GetUserName_OR_IP(string IPAddress)
        {
            DataSet dsFilter = new DataSet();
            string strUserName = "";
            string strIPAddress = "";
            dbLayer.Communicate_dbl objDB = new dbLayer.Communicate_dbl();
            try
            {
                strIPAddress = IPAddress;
                dsFilter = objDB.Friends_Master_GetName(strIPAddress.Trim());

                foreach (DataRow dr in dsFilter.Tables[0].Rows)
                {
                    strUserName = dr["Name"].ToString().Trim();

                }
                if (strUserName.Trim() == "")
                {
                    strUserName = strIPAddress.Trim();
                }
                return strUserName;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                dsFilter.Dispose();
                objDB = null;
            }

        }

        #region "MS Outlook"
        /// <summary>
        /// Returns true if an Outlook.Application instance can be created and false on
        /// COMException. Other exceptions reach the caller, and the created instance is discarded.
        /// </summary>
        public bool isMSOutlookExist()
        {
            try
            {

                Type AppType = typeof(Outlook.Application);
                if (AppType == null)
                {
                    return false;
                }

                Activator.CreateInstance(AppType);
                return true;

            }
            catch (COMException)
            {
                return false;
            }

        }
        /// <summary>
        /// Creates the object for the CLSID shown, then reads the MAPI session's current user name.
        /// "unknown" in any letter case, or a COMException while reading the name, counts as not
        /// configured. COM errors while creating the application or getting the namespace happen
        /// before the try, so they reach the caller.
        /// </summary>
        public bool isMSOutlookConfigured()
        {
            Outlook.Application oApp = (Outlook.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046")));
            Outlook.NameSpace oNS = oApp.GetNamespace("MAPI");

            try
            {
                string strProfile = oNS.Session.CurrentUser.AddressEntry.Name;
                if (strProfile.ToLower() == "unknown")
                {
                    return false;
                }

                return true;

            }
            catch (COMException)
            {

                return false;
            }
            finally
            {
                oNS = null;
            }
        }
        #endregion
        #region "Microsoft Excel"
        /// <summary>
        /// Treats Excel as present when an Excel.Application key exists under HKEY_CLASSES_ROOT;
        /// any registry error counts as absent.
        /// </summary>
        public bool isMSExcelExist()
        {

            try
            {
                return Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("Excel.Application") != null;
            }
            catch
            {
                return false;
            }

        }

        #endregion
        #region "Add to context menu of windows explorer"
        /// <summary>
        /// Scans each subkey of a fixed key under HKEY_CURRENT_USER. It returns true when one of
        /// them holds a value, under a fixed value name, whose text equals the trimmed strAppsName.
        /// A missing base key leaves key null, and the resulting exception is caught and returns
        /// false. Subkeys without that value are skipped by the inner catch.
        /// </summary>
        public bool isContextMenuInstalled(string strAppsName)
        {

            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser;

            try
            {
                bool isfound = false;



                key = key.OpenSubKey(@"Software\Shared Components\650722993\73030122", true);

                string[] sSubKeyName = key.GetSubKeyNames();



                for (int i = 0; i <= sSubKeyName.Length - 1; i++)
                {


                    // The parent is reopened on each pass because the previous iteration replaced
                    // key with one of its children.
                    key = Microsoft.Win32.Registry.CurrentUser;
                    key = key.OpenSubKey(@"Software\Shared Components\650722993\73030122", true);

                    key = key.OpenSubKey(sSubKeyName[i].ToString(), true);
                    if (key != null)
                    {
                        try
                        {
                            if (key.GetValue("Dh6igKUMku1lEM0OOuIK5WlycEsPT9hub1Y0").ToString() == strAppsName.Trim())
                            {
                                isfound = true;
                                break;

                            }
                        }
                        catch
                        {
                        }
                    }

                }



                return isfound;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }



        }
        #endregion

        #region "Add to archive mode menu of windows explorer"
        /// <summary>
        /// Walks upward from the node's parent to the root. It unchecks every checked ancestor and
        /// removes that ancestor's trimmed path from arrpath.
        /// </summary>
        public void UncheckParrentNode(LogicNP.FolderViewControl.FolderViewEventArgs e, ArrayList arrpath)
        {
            try
            {
                if (e.Node.Parent == null) { return; }
                LogicNP.FolderViewControl.FOVTreeNode child = e.Node.Parent;
                while (child != null)
                {
                    // A checked node is unchecked without moving on, so the next pass sees it
                    // unchecked and climbs to its parent. The loop ends once Parent is null.
                    if (child.Checked)
                    {
                        child.Checked = false;
                        arrpath.Remove(child.Path.ToString().Trim());
                    }
                    else
                    {/*no more changes in child node(currently,already uncheck)*/
                        child = child.Parent;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Walks Child and each sibling after it through NextNode. It unchecks each checked node
        /// whose trimmed path starts with Child's own path but is not equal to it, and removes that
        /// path from arrpath. With Child at "C:\Data", a node at "C:\Data\x" is unchecked, while
        /// Child itself stays checked.
        /// </summary>
        public void UncheckChiledstNode(LogicNP.FolderViewControl.FOVTreeNode Child, ArrayList arrpath)
        {
            try
            {
                string str_path_child;
                str_path_child = Child.Path;
                while (Child != null)
                {
                    if (Child.Checked)
                    {
                        if ((str_path_child.Trim() != Child.Path.Trim()) && Child.Path.Trim().StartsWith(str_path_child.Trim()))
                        {
                            Child.Checked = false;
                            arrpath.Remove(Child.Path.ToString().Trim());
                        }
                       
                        Child = Child.NextNode;
                    }
                    else
                    {
                        Child = Child.NextNode;
                    }
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        #endregion

        #region "Execute Command - Open File"

        /// <summary>
        /// Runs OpenFileFolder_ProcessThread on a new thread so the caller returns at once. Launch
        /// errors are shown in a message box on that thread and are not thrown here.
        /// </summary>
        public void OpenFileFolder(String command)
        {
            try
            {
                System.Threading.Thread objprocess = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(OpenFileFolder_ProcessThread));
                objprocess.Start(command);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Starts command through the shell with ErrorDialog set, so Windows shows its own dialog
        /// if it cannot open the target. It then adds the command to the shell's recent list, a
        /// step that is skipped when Process.Start throws. The ShellUtils object is disposed in
        /// every case.
        /// </summary>
        public void OpenFileFolder_ProcessThread(object command)
        {
            LogicNP.ShellObjects.ShellUtils objshellUitl = new LogicNP.ShellObjects.ShellUtils();
            try
            {

                System.Diagnostics.Process.Start(new ProcessStartInfo(command.ToString()) { ErrorDialog = true });


                objshellUitl.AddToRecentList(command.ToString());
            }

            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
            finally
            {

                objshellUitl.Dispose();
            }

        }

        /// <summary>
        /// Matches plain, case-insensitive substrings rather than regular expressions. strKeyword
        /// is split on commas and each part is trimmed. A single part must appear. With several
        /// parts, any one is enough when IsOR_Condition is true, and all are needed otherwise. With
        /// input "Alpha report" and keywords "alpha, beta", OR gives true and AND gives false. A
        /// keyword string with no parts counts as found, and a null strKeyword throws at Split,
        /// before the try.
        /// </summary>
        public bool KeywordSearch_Regx(string strInput, string strKeyword, bool IsOR_Condition)
        {
            char[] separator = new char[] { ',' };
            bool b_Keyword_Found = false;
            String[] words = strKeyword.Split(separator, StringSplitOptions.RemoveEmptyEntries);
            try
            {

                if (words.Length == 1)
                {
                    b_Keyword_Found = (strInput.ToLower().Contains(words[0].ToLower().Trim()));
                }
                else
                {
                    int count = 0;
                    for (int i = 0; i <= words.Length - 1; i++)
                    {
                        if ((strInput.ToLower().Contains(words[i].ToLower().Trim())))
                        {
                            if (IsOR_Condition)
                            {
                                b_Keyword_Found = true;
                                return b_Keyword_Found;
                            }
                            count = count + 1;
                        }
                    }
                    if (count == words.Length)
                    {
                        b_Keyword_Found = true;
                    }
                    else
                    {
                        b_Keyword_Found = false;
                    }
                }

                return b_Keyword_Found;

            }
            catch
            {
                return false;
            }




        }
        /// <summary>
        /// Shows the Windows Open With dialog by running rundll32 with shell32's OpenAs_RunDLL
        /// entry, with the path appended as is. The method returns without waiting for the dialog.
        /// </summary>
        public void Windows_OpenWith_file_DailogBox(string strPath)
        {
            System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
            System.Diagnostics.ProcessStartInfo myProcessInfo = new System.Diagnostics.ProcessStartInfo("rundll32.exe");
            myProcessInfo.UseShellExecute = false;
            myProcessInfo.RedirectStandardOutput = true;
            myProcessInfo.Arguments = "shell32.dll,OpenAs_RunDLL " + strPath;
            myProcess.StartInfo = myProcessInfo;
            myProcess.Start();
        }

        /// <summary>
        /// Divides in integers before rounding. With _Inserted_Count 3 and TotalCount 8, 300/8 is
        /// 37, and decimal.Round leaves 37. A TotalCount of 0 throws DivideByZeroException.
        /// </summary>
        public int GetPercentage(int TotalCount)
        {
            int per = Convert.ToInt32(decimal.Round((_Inserted_Count * 100) / TotalCount, 2));
            return per;
        }
        /// <summary>
        /// Progress counter read by GetPercentage. Nothing in this class changes it, so callers
        /// must keep it current.
        /// </summary>
        public int _Inserted_Count;

        public delegate void Async_Label_SetText_Delegate(Label label_Name, string strText);
        public delegate void TreeNode_Add_Top_Root_Async_Delegate(TreeView treeName, int TotalCount);

        /// <summary>
        /// Sets the label's trimmed text. When called off the UI thread, it calls itself again on
        /// the label's thread through Invoke, which blocks until that call has run.
        /// </summary>
        public void Async_Label_SetText(Label label_Name, String strText)
        {
            if (label_Name.InvokeRequired == false)
            {
                label_Name.Text = strText.Trim();
            }
            else
            {
                Async_Label_SetText_Delegate SetLabel = new Async_Label_SetText_Delegate(Async_Label_SetText);
                label_Name.Invoke(SetLabel, new object[] { label_Name, strText });
            }
        }
        /// <summary>
        /// Clears the tree and adds one root node with key "0", text such as "Labels(12)" and tag
        /// "Labels". It marshals to the UI thread when needed.
        /// </summary>
        private void TreeNode_Add_Top_Root_Async(TreeView treeName, int TotalCount)
        {
            if (treeName.InvokeRequired == false)
            {
                treeName.Nodes.Clear();
                treeName.Nodes.Add("0", "Labels(" + TotalCount + ")").Tag = "Labels";
            }
            else
            {
                TreeNode_Add_Top_Root_Async_Delegate newDel = new TreeNode_Add_Top_Root_Async_Delegate(TreeNode_Add_Top_Root_Async);
                treeName.Invoke(newDel, new object[] { treeName, TotalCount });
            }
        }

        private delegate void SetCallbackStatus_SetLabel(string strPath, Label lblStatus);

        /// <summary>
        /// Sets the label text untrimmed, marshalling to the UI thread when needed. Any exception
        /// leads to a fresh call with "DONE" as the text.
        /// </summary>
        public void Status_SetLabel(string strPath, Label lblStatus)
        {
            try
            {
                if (lblStatus.InvokeRequired)
                {
                    SetCallbackStatus_SetLabel d = new SetCallbackStatus_SetLabel(Status_SetLabel);
                    lblStatus.Invoke(d, new object[] { strPath, lblStatus });
                }
                else
                {
                    lblStatus.Text = strPath;
                }
            }
            catch
            {
                Status_SetLabel("DONE", lblStatus);
            }
        }


        /// <summary>
        /// Rewrites each listed column of every row in place with
        /// Functions.Convert_GMT_To_LocalTime. Cells that print as empty, DBNull included, are
        /// skipped. It then calls AcceptChanges so the rows count as unchanged. On any exception,
        /// the same table comes back with the rows converted up to that point and without
        /// AcceptChanges.
        /// </summary>
        public DataTable ConvertDatesToLocalTime_InDataTable(DataTable dtName, ArrayList arrDateColumns)
        {
            try
            {

                foreach (DataRow dr in dtName.Rows)
                {
                    foreach (string AryColumn in arrDateColumns)
                    {
                        if (!String.IsNullOrEmpty(dr[AryColumn].ToString()))
                        {
                            dr[AryColumn] = Functions.Convert_GMT_To_LocalTime(dr[AryColumn].ToString().Trim());
                        }
                    }


                }
                dtName.AcceptChanges();

                return dtName;
            }
            catch
            {
                return dtName;
            }
        }

        #endregion

        #region "LICENSING of third party NP Logic Components"

        /// <summary>
        /// Assigns the combined string to the TextString of a new ShellPopup, which is neither
        /// shown nor kept.
        /// </summary>
        public void Licence_ShellObjects()
        {
            #region "ShellObjects"
            string s = "Welcome to the ShellObjects Sample" + "<shellobjects-license-key>";

            LogicNP.ShellObjects.ShellPopup popup1 = new LogicNP.ShellObjects.ShellPopup();
            popup1.TextString = s;
            #endregion
        }
        #endregion

        /// <summary>
        /// Adds nothing to the base Dispose; it only passes the flag on.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
