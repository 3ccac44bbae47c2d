/*
 * Collects the paths chosen for each context-menu command in one static list and lets callers read
 * them back per command. FileType_Get classifies a path as 1 for a file, 2 for a directory or 0
 * when its attributes can't be read. Set_SelectedPaths stores a trimmed path with a type code and
 * a command string. arrSelectedFilesAndFolders returns every file entry before every folder entry
 * for one command, each suffixed, so C:\a.txt becomes "C:\a.txt|1". arrSelectedFolders returns
 * bare folder paths. The shared list is not cleared in this code, so entries accumulate.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.IO;

namespace MelriNix.ContextMenu1
{
    /// <summary>
    /// LIST OF OF COMMAND LINE ARGUMENTS
    /// </summary>
    public static class CommandLineArguments
    {
        /// <summary>
        /// To Enable or Disable Label
        /// </summary>
        public static string Command_Label = "Label";
        /// <summary>
        /// To Enable or Disable Bookmark
        /// </summary>
        public static string Command_Bookmark = "Bookmark";
        /// <summary>
        /// To Enable or Disable Comments
        /// </summary>
        public static string Command_Comments = "Comments";
        /// <summary>
        /// To Enable or Disable Auto Label
        /// </summary>
        public static string Command_Auto_label = "Auto_label";
        /// <summary>
        /// To Enable or Disable Extract Synced Tags
        /// </summary>
        public static string Command_Extract_synced_tags = "Extract_synced_tags";

    }

    /// <summary>
    /// One stored selection: the path, its type code (the query methods read 1 as file and 2 as
    /// folder) and the command it belongs to.
    /// </summary>
    public class ContextMenu_SelectedPaths
    {
        public String Paths { get; set; }
        public int PathType { get; set; }
        public String Commands { get; set; }
    }


    /// <summary>
    /// COMPLETE SELECTED PATHS OF FILES ANS FOLDERS
    /// </summary>
    public static class Global_val
    {
        public static string Command = "";
        public static ArrayList arrSelectedPaths = new ArrayList();

        public static List<ContextMenu_SelectedPaths> lstSelectedPaths = new List<ContextMenu_SelectedPaths>();


        public static int FileType_Get(string strPath)
        {
            try
            {
                FileAttributes attributes = File.GetAttributes(strPath);

                // Bitwise test of the Directory flag, since other flags such as ReadOnly can be
                // set alongside it.
                if ((attributes & FileAttributes.Directory) ==
                    FileAttributes.Directory)
                {
                    return 2;
                }
                else
                {
                    return 1;
                }
            }
            catch
            {
                // Any failure, such as a missing path or denied access, yields 0, which neither
                // query method matches.
                return 0;
            }
        }

        public static void Set_SelectedPaths(string strPath, int intPathType, String strCommands)
        {
            lstSelectedPaths.Add(new ContextMenu_SelectedPaths() { Paths = strPath.Trim(), PathType = intPathType, Commands = strCommands });
        }

        public static ArrayList arrSelectedFilesAndFolders(String strCommands)
        {
            ArrayList arrPaths = new System.Collections.ArrayList();
            try
            {
                // String == compares ordinally and case-sensitively, so "label" does not match
                // "Label"; type 0 entries are skipped by both loops.
                foreach (ContextMenu_SelectedPaths X in lstSelectedPaths.Where(X => X.Commands == strCommands && X.PathType == 1))
                {
                    arrPaths.Add(X.Paths.Trim() + "|1");
                }
                foreach (ContextMenu_SelectedPaths X in lstSelectedPaths.Where(X => X.Commands == strCommands && X.PathType == 2))
                {
                    arrPaths.Add(X.Paths.Trim() + "|2");
                }
                return arrPaths;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                arrPaths = null;
            }
        }
        public static ArrayList arrSelectedFolders(String strCommands)
        {
            ArrayList arrPaths = new ArrayList();

            try
            {
                foreach (ContextMenu_SelectedPaths X in lstSelectedPaths.Where(X => X.Commands == strCommands && X.PathType == 2))
                {
                    arrPaths.Add(X.Paths.Trim());
                }
                return arrPaths;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                arrPaths = null;
            }
        }
    }
}
