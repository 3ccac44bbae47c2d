using System;
using System.Collections;
using System.Data;
using System.IO;

namespace MelriNix.Classes
{
    /// <summary>
    /// File actions of the search screens. Opening, renaming, moving and keeping the database in step
    /// with the disk come from MiddleTire; this adds the file-type patterns, content comparison and
    /// the extensions whose content is not searched as text.
    /// </summary>
    public class cls_Manage_files : MiddleTire
    {
        /// <summary>
        /// The wildcard patterns of the chosen file-type groups ("Image", "Video", ...), joined with
        /// ',', from File_Extension_list.xml beside the program.
        /// </summary>
        public string GetSelected_FileExtention(ArrayList arrfileType)
        {
            DataSet dsFile_Extension_list = new DataSet();
            try
            {
                dsFile_Extension_list.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "File_Extension_list.xml"));
                string strType = "";
                foreach (string strFileType in arrfileType)
                {
                    strType = strType + "," + dsFile_Extension_list.Tables[0].Rows[0][strFileType].ToString();
                }
                return strType.TrimStart(',').Trim();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dsFile_Extension_list.Dispose();
            }
        }

        /// <summary>True when both files hold the same bytes.</summary>
        public bool FileCompare(string file1, string file2)
        {
            try
            {
                if (string.Equals(Path.GetFullPath(file1), Path.GetFullPath(file2), StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
                using (FileStream fs1 = new FileStream(file1, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (FileStream fs2 = new FileStream(file2, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    if (fs1.Length != fs2.Length)
                    {
                        return false;
                    }
                    byte[] b1 = new byte[65536];
                    byte[] b2 = new byte[65536];
                    int n1;
                    while ((n1 = fs1.Read(b1, 0, b1.Length)) > 0)
                    {
                        int n2 = 0;
                        while (n2 < n1)
                        {
                            n2 += fs2.Read(b2, n2, n1 - n2);
                        }
                        for (int i = 0; i < n1; i++)
                        {
                            if (b1[i] != b2[i])
                            {
                                return false;
                            }
                        }
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Extensions whose content is not read as text: the Image, Video and Audio groups of
        /// File_Extension_list.xml and packed or program files, as ".jpg,.png,...".
        /// </summary>
        public string GetRestrictedExtentions_forSearchInfile()
        {
            try
            {
                ArrayList arrTypes = new ArrayList();
                arrTypes.Add("Image");
                arrTypes.Add("Video");
                arrTypes.Add("Audio");
                return (GetSelected_FileExtention(arrTypes) + ",*.zip,*.rar,*.7z,*.gz,*.exe,*.dll,*.msi,*.iso").Replace("*", "").ToLower();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The documents that have an AI summary, newest first, with the columns the lists read.
        /// </summary>
        public DataSet AI_Summary_Display()
        {
            return GetDataSet("SELECT Path, '1' AS Doc_Type_ID, '' AS OutlookFolderEntryID, '' AS OutlookFolderStoreID FROM LocalDoc_Files_AI_Summary GROUP BY Path ORDER BY MAX(Generated_Date) DESC, MAX(ID) DESC");
        }

        /// <summary>
        /// Stores the document's AI summary in place of an earlier one.
        /// </summary>
        public void AI_Summary_Save(string strPath, string strSummary)
        {
            SQLInsert_Update_Delete_Data("DELETE FROM LocalDoc_Files_AI_Summary WHERE Path=@Path", "@Path", strPath);
            SQLInsert_Update_Delete_Data("INSERT INTO LocalDoc_Files_AI_Summary (Path, AI_Generated_Summary, UserID, Generated_Date) VALUES (@Path, @Summary, @UserID, @Date)",
                "@Path", strPath, "@Summary", strSummary, "@UserID", userID, "@Date", DateTime.Now);
        }
    }
}
