using MelriNix.Classes;
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace Taldalin
{
    /// <summary>
    /// Moves the items of arrSource into strDestinationPath with the copy_files loop. The labels,
    /// bookmarks and comments of each moved item follow it in the database, and at the end the
    /// caller's result rows (arrlist, shown by tistView_files) get the new paths; lblfileName,
    /// the caller's status line, shows the progress.
    /// </summary>
    public class Move_File : copy_files
    {
        public ListView tistView_files;
        public ArrayList arrlist;
        public Label lblfileName;

        public Move_File()
        {
            this.strDone_Text = "moved";
            this.Name = "Move_File";
            this.Text = "Move to";
        }

        protected override void Process_Item(string strSource, string strTarget, string strType)
        {
            if (strType == "2")
            {
                try
                {
                    Directory.Move(strSource, strTarget);
                }
                catch (IOException)
                {
                    // Another drive: a folder can only be copied there and then removed.
                    Copy_Directory(strSource, strTarget);
                    Directory.Delete(strSource, true);
                }
            }
            else
            {
                File.Move(strSource, strTarget);
            }
            using (MiddleTire objMT = new MiddleTire())
            {
                objMT.Update_path_FromDatabase(strSource, strTarget, strType, "U");
            }
        }

        protected override void Show_Progress(string strText)
        {
            if (lblfileName != null && strText != "")
            {
                lblfileName.Text = "Moving " + strText;
            }
        }

        protected override void Work_Finished(ArrayList arrDone, string strStatus)
        {
            if (arrlist != null)
            {
                foreach (object objItem in arrlist)
                {
                    ListViewItem lvi = objItem as ListViewItem;
                    if (lvi == null || lvi.SubItems.Count < 2)
                    {
                        continue;
                    }
                    string strPath = lvi.SubItems[1].Text;
                    foreach (string[] strMoved in arrDone)
                    {
                        if (strPath == strMoved[0])
                        {
                            lvi.SubItems[1].Text = strMoved[1];
                        }
                        else if (strMoved[2] == "2" && strPath.StartsWith(strMoved[0] + Path.DirectorySeparatorChar))
                        {
                            lvi.SubItems[1].Text = strMoved[1] + strPath.Substring(strMoved[0].Length);
                        }
                    }
                }
            }
            if (tistView_files != null)
            {
                tistView_files.Refresh();
            }
            if (lblfileName != null)
            {
                lblfileName.Text = strStatus;
            }
        }
    }
}
