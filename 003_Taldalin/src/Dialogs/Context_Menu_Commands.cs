using MelriNix.Classes;
using MelriNix.Classes.dbLayer;
using MelriNix.ContextMenu1;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Taldalin
{
    /// <summary>
    /// Runs the verb of the Explorer context menu (CommandLineArguments) on the paths picked
    /// with it. Program.Main calls it, behind the licence check, with
    /// Global_val.Command and Global_val.arrSelectedFilesAndFolders(Global_val.Command).
    /// </summary>
    public static class Context_Menu_Commands
    {
        /// <summary>
        /// arrPathAndType holds "path|1" for files and "path|2" for folders. Returns false when
        /// strCommand is not a verb, so that the caller opens the main window instead.
        /// </summary>
        public static bool Run_Command(string strCommand, ArrayList arrPathAndType)
        {
            try
            {
                if (strCommand == CommandLineArguments.Command_Label)
                {
                    using (lable_add objLabel = new lable_add())
                    {
                        objLabel.arrAttachmentFiles = arrPathAndType;
                        objLabel.tv_Labels = null;
                        objLabel.ShowDialog();
                    }
                }
                else if (strCommand == CommandLineArguments.Command_Bookmark)
                {
                    using (cls_Label objLabel = new cls_Label())
                    {
                        objLabel.DoBookmark(arrPathAndType);
                    }
                }
                else if (strCommand == CommandLineArguments.Command_Comments)
                {
                    using (Document_Comments objComments = new Document_Comments())
                    {
                        objComments.arlistFiles_Folder_Email = arrPathAndType;
                        objComments.ShowDialog();
                    }
                }
                else if (strCommand == CommandLineArguments.Command_Auto_label || strCommand == CommandLineArguments.Command_Extract_synced_tags)
                {
                    ArrayList arrFolders = new ArrayList();
                    foreach (string strItem in arrPathAndType)
                    {
                        if (Functions.Get_Item_Type_ID(strItem) == "2")
                        {
                            arrFolders.Add(Functions.Get_path_OR_EntryID(strItem));
                        }
                    }
                    if (arrFolders.Count == 0)
                    {
                        MessageBox.Show("Please select at least one folder");
                        return true;
                    }
                    // Both library calls report progress through a worker; here they run at once,
                    // with the wait cursor, before any window is open.
                    BackgroundWorker bgw = new BackgroundWorker();
                    bgw.WorkerReportsProgress = true;
                    Cursor.Current = Cursors.WaitCursor;
                    if (strCommand == CommandLineArguments.Command_Auto_label)
                    {
                        // Each folder becomes a top-level label, each subfolder a child label, and
                        // every file is attached to the label of its folder.
                        using (Label_dbl objLabel = new Label_dbl())
                        {
                            objLabel.CreateAttachAdvancedLabels(arrFolders, 0, "", 0, new ArrayList(), bgw);
                        }
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Labels made from " + arrFolders.Count.ToString() + " folder(s)");
                    }
                    else
                    {
                        // The ORGSync XML files found in each folder are read back into the
                        // database, with their paths placed under that folder.
                        DataTable dtRenameMoveFile = new DataTable();
                        dtRenameMoveFile.Columns.Add("OldPath");
                        dtRenameMoveFile.Columns.Add("NewPath");
                        using (cls_SyncManager objSync = new cls_SyncManager())
                        {
                            foreach (string strFolder in arrFolders)
                            {
                                objSync.Sync_Descriptor(strFolder, dtRenameMoveFile, strFolder, strFolder, true, true, true, bgw);
                            }
                        }
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Tags extracted in " + arrFolders.Count.ToString() + " folder(s)");
                    }
                }
                else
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
    }
}
