using System;

namespace MelriNix.Classes
{
    /// <summary>
    /// Messages, flags and the "path|type|entryID|storeID" item parsers shared by the library,
    /// the program and the add-in.
    /// </summary>
    public static class Functions
    {
        public static string Msg_NetworkNotAllowd = "This action is allowed across a network only in the enterprise version";
        public static string Msg_AlreadyExist = "Already exist";
        public static string strAppDataBakupPrefix = "_OrgAppData_bkp";

        public static bool IsPreviewPane_On_QuickSearch = false;
        public static bool IsPreviewPane_On_AdvanceSearch = false;
        public static bool IsLicenceRequire_To_Check = true;

        /// <summary>Part 0 of a '|'-separated item: the path or the mail's EntryID.</summary>
        public static string Get_path_OR_EntryID(string strPath)
        {
            return Get_path_OR_EntryID(strPath, 0);
        }

        /// <summary>Part index of a '|'-separated item; throws when there are fewer parts.</summary>
        public static string Get_path_OR_EntryID(string strPath, int index)
        {
            return strPath.Split('|')[index].Trim();
        }

        /// <summary>Part 1 of a '|'-separated item: 1 file, 2 folder, 3 mail.</summary>
        public static string Get_Item_Type_ID(string strPath)
        {
            return Get_path_OR_EntryID(strPath, 1);
        }

        /// <summary>A date stored in UTC, as local time.</summary>
        public static DateTime Convert_GMT_To_LocalTime(string strDate)
        {
            return DateTime.SpecifyKind(Convert.ToDateTime(strDate), DateTimeKind.Utc).ToLocalTime();
        }

        /// <summary>Appends the text to Error.log in the current folder; never throws.</summary>
        public static void ErrorReport(string s)
        {
            try
            {
                System.IO.File.AppendAllText("Error.log", s + Environment.NewLine + Environment.NewLine);
            }
            catch
            {
            }
        }
    }
}
