/*
 * Routes bookmark, label and comment requests for file paths and Outlook items to cls_Label, the
 * lable_add form and the Document_Comments form. The single-item label overloads pack their
 * arguments into a "|"-separated string and put it in a one-entry list, the same list property the
 * list overloads fill directly. No method keeps state between calls, and any exception is thrown
 * on to the caller.
 */
using System;
using System.Windows.Forms;
using AddinExpress.MSO;
using System.Collections;
using Taldalin;
using MelriNix.Classes;
using MelriNix.Classes.dbLayer;

namespace MelmeLin
{
    public class cls_Addin
    {
        public void DoBookmark(string strPath, int intItemType, string OutLookFolderEntryID, string OutLookFolderStoreID)
        {
            try
            {
                cls_Label clsDes = new cls_Label();

                // The network-path test runs first, so a network path throws with the
                // Functions.Msg_NetworkNotAllowd text and no bookmark is attached.
                if (clsDes.IsNetworkPath_Manage_file(strPath))
                {
                    throw new Exception(Functions.Msg_NetworkNotAllowd);
                }

                // The item type travels as text, so 3 becomes "3".
                clsDes.Attach_Bookmarks(strPath, intItemType.ToString(), OutLookFolderEntryID, OutLookFolderStoreID);
            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }

        public void DoBookmark(ArrayList arrPathAndType)
        {
            try
            {
                // This overload hands the whole list to DoBookmark_OutLook and makes no
                // network-path check of its own.
                cls_Label objLabel = new cls_Label();
                objLabel.DoBookmark_OutLook(arrPathAndType);
            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }

        public void DoLabel(string strPath, int intItemType, string OutLookFolderEntryID, string OutLookFolderStoreID)
        {
            try
            {
                lable_add objLabel = new lable_add();
                ArrayList arr = new ArrayList();
                // For "C:\a.doc", type 2, entry ID "E1" and store ID "S1" the entry is
                // "C:\a.doc|2|E1|S1"; empty IDs still keep their separators, as in "C:\a.doc|2||".
                arr.Add(strPath + "|" + intItemType.ToString() + "|" + OutLookFolderEntryID + "|" + OutLookFolderStoreID);
                objLabel.arrAttachmentFiles = arr;
                objLabel.tv_Labels = null;
                // Show is modeless and returns at once, while the form stays open.
                objLabel.Show();
            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }

        public void DoLabel(System.Collections.ArrayList arrPathAndType)
        {
            try
            {
                lable_add objLabel = new lable_add();
                // The caller's list object itself is assigned, without copying or checking its
                // entries.
                objLabel.arrAttachmentFiles = arrPathAndType;
                objLabel.tv_Labels = null;
                objLabel.Show();
            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }

        public void DoLabel(string strPath, int intItemType, bool IsShowDialog, string OutLookFolderEntryID, string OutLookFolderStoreID)
        {
            try
            {
                lable_add objLabel = new lable_add();
                ArrayList arr = new ArrayList();
                arr.Add(strPath + "|" + intItemType.ToString() + "|" + OutLookFolderEntryID + "|" + OutLookFolderStoreID);
                objLabel.arrAttachmentFiles = arr;
                objLabel.tv_Labels = null;

                // ShowDialog blocks until the form closes; Show returns at once.
                if (IsShowDialog == true)
                {
                    objLabel.ShowDialog();
                }
                else
                {
                    objLabel.Show();
                }
            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }

        public void DoComments(string strPath)
        {
            try
            {
                Document_Comments objDocu_Comm = new Document_Comments();
                // The FileInfo constructor throws on an empty or malformed path, so such input
                // fails before the form is shown.
                System.IO.FileInfo file_doc = new System.IO.FileInfo(strPath);
                objDocu_Comm.file_doc = file_doc;
                objDocu_Comm.Show();
            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }

        public void DoComments_Outlook(Outlook.MailItem mailitem, string strOutLookFolderName, string OutLookFolderEntryID, string OutLookFolderStoreID)
        {
            try
            {
                Document_Comments objDocu_Comm = new Document_Comments();
                // The list holds eight entries in a fixed order: mail entry ID, subject, size,
                // trimmed folder name, received time, last modification time, folder entry ID and
                // store ID.
                ArrayList arr = new ArrayList();
                arr.Add(mailitem.EntryID);
                arr.Add(mailitem.Subject);
                arr.Add(mailitem.Size.ToString());
                arr.Add(strOutLookFolderName.ToString().Trim());
                // Times are turned to text with the current culture's default format.
                arr.Add(mailitem.ReceivedTime.ToString());
                arr.Add(mailitem.LastModificationTime.ToString());
                arr.Add(OutLookFolderEntryID.ToString());
                arr.Add(OutLookFolderStoreID.ToString());

                objDocu_Comm.arrEmail = arr;
                objDocu_Comm.Show();
            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }

        public void DoComments_Outlook(ArrayList arrPathAndType_EntryID_FolderEnteryID_StoreID)
        {
            try
            {
                Document_Comments objDocu_Comm = new Document_Comments();
                // This list goes to arlistFiles_Folder_Email rather than arrEmail, the property
                // the single-mail overload fills.
                objDocu_Comm.arlistFiles_Folder_Email = arrPathAndType_EntryID_FolderEnteryID_StoreID;
                objDocu_Comm.Show();
            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }
    }
}
