/*
 * Runs one operation per source item into a single destination folder on a BackgroundWorker,
 * starting as soon as the form loads. Load passes a copy of arrSource to DoWork. For each item,
 * DoWork checks for cancellation, reports progress, rejects mails, folders that would land inside
 * themselves and names already in the destination, and otherwise calls the virtual Process_Item.
 * ProgressChanged and RunWorkerCompleted run on the UI thread and forward to Show_Progress and
 * Work_Finished. arrErrors gathers one message per rejected or failed item, and they are shown
 * together at the end. The Close button cancels while the worker is busy and closes the form
 * afterwards.
 */
using MelriNix.Classes;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Taldalin
{
    /// <summary>
    /// Copies the items of arrSource ("path|1" files, "path|2" folders) into strDestinationPath,
    /// with a progress bar, as soon as it is shown. Mails ("|3") have no file to copy and are
    /// reported. An item whose name already exists in the destination is left alone and
    /// reported. Move_File runs the same loop with a move instead of a copy.
    /// </summary>
    public class copy_files : Form
    {
        /// <summary>
        /// Each entry is read through Functions for its path and type code. The worker loops over a
        /// copy, and the original's Count is the total shown in the status line.
        /// </summary>
        public ArrayList arrSource;
        /// <summary>
        /// Null or empty means nothing runs. Trailing separators are trimmed before the path is
        /// combined or compared.
        /// </summary>
        public string strDestinationPath;

        /// <summary>"copied" or "moved", for the status line and the messages.</summary>
        protected string strDone_Text = "copied";
        /// <summary>
        /// Filled by DoWork on the worker thread and read only in RunWorkerCompleted, once the
        /// worker has finished.
        /// </summary>
        private ArrayList arrErrors = new ArrayList();

        protected Label lblInfo;
        protected Label lblFile;
        protected ProgressBar progressBar1;
        protected Label lblStatus;
        protected Button btnClose;
        /// <summary>
        /// Progress reporting and cancellation are enabled in InitializeComponent; ReportProgress
        /// and CancelAsync rely on both.
        /// </summary>
        private BackgroundWorker backgroundWorker1;

        public copy_files()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Copies a folder with everything below it into strTarget, which must not exist yet.
        /// </summary>
        public static void Copy_Directory(string strSource, string strTarget)
        {
            try
            {
                // Files are copied without overwriting, so a same-named file already in the target
                // throws and ends this folder's copy. Subfolders are then copied recursively,
                // depth first.
                Directory.CreateDirectory(strTarget);
                foreach (string strFile in Directory.GetFiles(strSource))
                {
                    File.Copy(strFile, Path.Combine(strTarget, Path.GetFileName(strFile)), false);
                }
                foreach (string strDir in Directory.GetDirectories(strSource))
                {
                    // Each subfolder lands under the name of its own last path segment.
                    Copy_Directory(strDir, Path.Combine(strTarget, Path.GetFileName(strDir)));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Does the job on one item; strType is "1" for a file, "2" for a folder.
        /// </summary>
        protected virtual void Process_Item(string strSource, string strTarget, string strType)
        {
            // Any type other than "2" is treated as a file. Type "3" never gets here, because
            // DoWork filters it out.
            if (strType == "2")
            {
                Copy_Directory(strSource, strTarget);
            }
            else
            {
                File.Copy(strSource, strTarget, false);
            }
        }

        /// <summary>Called on the UI thread with the name of the item being done.</summary>
        protected virtual void Show_Progress(string strText)
        {
        }

        /// <summary>
        /// Called on the UI thread at the end with one string[] { source, target, type } per item
        /// done, and the status line.
        /// </summary>
        protected virtual void Work_Finished(ArrayList arrDone, string strStatus)
        {
        }

        private void copy_files_Load(object sender, EventArgs e)
        {
            try
            {
                lblInfo.Text = "To: " + strDestinationPath;
                // On this path the worker never starts, so IsBusy stays false and the button
                // closes the form at once.
                if (arrSource == null || arrSource.Count == 0 || string.IsNullOrEmpty(strDestinationPath))
                {
                    lblStatus.Text = "Nothing to do";
                    btnClose.Text = "Close";
                    return;
                }
                // Passing a copy keeps the loop unaffected if the caller changes arrSource during
                // the run.
                backgroundWorker1.RunWorkerAsync(new ArrayList(arrSource));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            ArrayList arrItems = (ArrayList)e.Argument;
            ArrayList arrDone = new ArrayList();
            char[] chrSeparators = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            // Example: "D:\Backup\" becomes "D:\Backup", so the inside check, the target names and
            // the messages all use one form.
            string strDestination = strDestinationPath.TrimEnd(chrSeparators);
            for (int i = 0; i < arrItems.Count; i++)
            {
                if (backgroundWorker1.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
                string strItem = arrItems[i].ToString();
                // Without the trim, "C:\Data\Photos\" would give GetFileName an empty name.
                // Trimmed, it gives "Photos".
                string strSource = Functions.Get_path_OR_EntryID(strItem).TrimEnd(chrSeparators);
                string strType = Functions.Get_Item_Type_ID(strItem);
                string strName = Path.GetFileName(strSource);
                // Progress is reported before item i is done, using integer division. With 4 items
                // the bar shows 0, 25, 50 and 75, then 100 from the final report.
                backgroundWorker1.ReportProgress(i * 100 / arrItems.Count, strName);
                string strTarget = Path.Combine(strDestination, strName);
                if (strType == "3")
                {
                    arrErrors.Add("An e-mail can't be " + strDone_Text + " to a folder");
                }
                else if (strType == "2" && (strDestination + Path.DirectorySeparatorChar).StartsWith(strSource + Path.DirectorySeparatorChar))
                {
                    // Appending a separator to both sides limits the match to whole folders.
                    // Destination "C:\Data\Sub" under source "C:\Data" is rejected, "C:\Database"
                    // is allowed, and "C:\Data" itself is rejected. The comparison is
                    // case-sensitive.
                    arrErrors.Add(strName + ": the destination is inside this folder");
                }
                else if (File.Exists(strTarget) || Directory.Exists(strTarget))
                {
                    // The existing-name check runs before Process_Item, so nothing is overwritten.
                    // The item is reported instead.
                    arrErrors.Add(strName + ": already exists in " + strDestination);
                }
                else
                {
                    try
                    {
                        Process_Item(strSource, strTarget, strType);
                        // An item is recorded only after Process_Item returns. A failure leaves it
                        // out of arrDone, with its message in arrErrors.
                        arrDone.Add(new string[] { strSource, strTarget, strType });
                    }
                    catch (Exception ex)
                    {
                        arrErrors.Add(strName + ": " + ex.Message);
                    }
                }
            }
            // The final report fills the bar and clears lblFile. Show_Progress also receives the
            // empty text.
            backgroundWorker1.ReportProgress(100, "");
            e.Result = arrDone;
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Math.Min keeps the value within the bar's 0–100 range.
            progressBar1.Value = Math.Min(100, e.ProgressPercentage);
            lblFile.Text = e.UserState.ToString();
            Show_Progress(e.UserState.ToString());
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Reading e.Result after an error or cancellation throws, so an empty list is used
                // instead. In that case Work_Finished gets no items and the count reads 0.
                ArrayList arrDone = (e.Error == null && !e.Cancelled) ? (ArrayList)e.Result : new ArrayList();
                if (e.Error != null)
                {
                    arrErrors.Add(e.Error.Message);
                }
                // Example: 5 items with 3 processed, not cancelled, gives "3 of 5 items copied".
                lblStatus.Text = arrDone.Count.ToString() + " of " + arrSource.Count.ToString() + " items " + strDone_Text + (e.Cancelled ? " (cancelled)" : "");
                btnClose.Text = "Close";
                Work_Finished(arrDone, lblStatus.Text);
                if (arrErrors.Count > 0)
                {
                    // ToArray(typeof(string)) produces the string[] that Join needs. Every message
                    // is shown in one box.
                    MessageBox.Show(this, string.Join(Environment.NewLine, (string[])arrErrors.ToArray(typeof(string))), "Not " + strDone_Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // While the work runs the button cancels it; the items done so far stay done.
            if (backgroundWorker1.IsBusy)
            {
                backgroundWorker1.CancelAsync();
            }
            else
            {
                this.Close();
            }
        }

        private void copy_files_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (backgroundWorker1.IsBusy)
            {
                // The close is refused while the worker is busy. The form stays open after
                // cancelling, until the user closes it again.
                e.Cancel = true;
                backgroundWorker1.CancelAsync();
            }
        }

        /// <summary>
        /// btnClose starts as "Cancel" and is relabelled "Close" once there is nothing left to
        /// cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.lblFile = new Label();
            this.progressBar1 = new ProgressBar();
            this.lblStatus = new Label();
            this.btnClose = new Button();
            this.backgroundWorker1 = new BackgroundWorker();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.AutoEllipsis = true;
            this.lblInfo.Location = new Point(12, 10);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(436, 18);
            // 
            // lblFile
            // 
            this.lblFile.AutoEllipsis = true;
            this.lblFile.Location = new Point(12, 32);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new Size(436, 18);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(12, 54);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(436, 20);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoEllipsis = true;
            this.lblStatus.Location = new Point(12, 82);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(340, 18);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(373, 80);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 26);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Cancel";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // copy_files
            // 
            this.ClientSize = new Size(460, 116);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "copy_files";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Copy to";
            this.FormClosing += new FormClosingEventHandler(this.copy_files_FormClosing);
            this.Load += new EventHandler(this.copy_files_Load);
            this.ResumeLayout(false);
        }
    }
}
