/*
 * Builds a file from the rows of a results list while a progress bar moves. On Export, the UI
 * thread copies the first eight sub-item texts of each ListViewItem into string arrays. It hands
 * them, with the path, to backgroundWorker1. The worker writes them and reports a percentage, and
 * the completion handler shows the outcome. The caller must set arrSource, and may set
 * export_typeName, before the form loads. Closing while a write runs is held back until the worker
 * has stopped; isFormRequested_ToClose carries that request to the completion handler.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Taldalin
{
    /// <summary>
    /// Writes the result list (arrSource: the ListViewItems of the search lists, 13-column
    /// layout) to a file the user picks: CSV, or tab-separated text when the name ends in .txt.
    /// export_typeName names the kind of list ("File"); it titles the dialog and the default file
    /// name. The writing runs in backgroundWorker1 with a progress bar.
    /// </summary>
    public class export_progress : Form
    {
        /// <summary>
        /// Entries that are not ListViewItems are skipped; a null or empty list stops Export with a
        /// message.
        /// </summary>
        public ArrayList arrSource;
        public string export_typeName;

        /// <summary>
        /// The visible columns of a result row: 0 name … 7 files; the hidden ones (colour, mail
        /// ids, raw size) are not exported.
        /// </summary>
        private static readonly string[] strHeaders = { "Name", "Path", "Created", "Modified", "Type", "Size", "Sub folders", "Files" };
        /// <summary>
        /// Set only by FormClosing while the worker is busy; the completion handler then closes the
        /// form instead of showing the outcome.
        /// </summary>
        private bool isFormRequested_ToClose;

        private Label lblFile;
        private TextBox txtPath;
        private Button btnBrowse;
        private ProgressBar progressBar1;
        private Label lblStatus;
        private Button btnExport;
        private Button btnClose;
        private BackgroundWorker backgroundWorker1;

        public export_progress()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// In tab mode the value is left unquoted, and tabs and line breaks become spaces so each
        /// row stays one line with eight fields. In CSV mode every value is quoted and inner quotes
        /// are doubled, e.g. a"b becomes "a""b".
        /// </summary>
        private static string Csv_Field(string strValue, bool IsTab)
        {
            if (IsTab)
            {
                return strValue.Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
            }
            return "\"" + strValue.Replace("\"", "\"\"") + "\"";
        }

        private void export_progress_Load(object sender, EventArgs e)
        {
            this.Text = "Export " + (export_typeName ?? "File") + " list";
            // Counts every entry of arrSource, including any that Export will skip because they
            // are not ListViewItems.
            lblStatus.Text = (arrSource == null ? 0 : arrSource.Count).ToString() + " items to export";
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Filter = "CSV file (*.csv)|*.csv|Text file, tab separated (*.txt)|*.txt";
                    // The chosen filter does not decide the format; the worker looks only at the
                    // extension of the final path.
                    dlg.FileName = (export_typeName ?? "File") + "_list.csv";
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        txtPath.Text = dlg.FileName;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                if (arrSource == null || arrSource.Count == 0)
                {
                    MessageBox.Show("There is nothing to export");
                    return;
                }
                // Whitespace alone counts as no path; the trimmed path is the one handed to the
                // worker.
                if (txtPath.Text.Trim() == "")
                {
                    MessageBox.Show("Please choose the file to export to");
                    return;
                }
                // The rows are read here, on the UI thread, and written by the worker.
                ArrayList arrRows = new ArrayList();
                foreach (object objItem in arrSource)
                {
                    ListViewItem lvi = objItem as ListViewItem;
                    if (lvi == null)
                    {
                        continue;
                    }
                    string[] strRow = new string[strHeaders.Length];
                    for (int i = 0; i < strRow.Length; i++)
                    {
                        // Every row gets exactly eight fields: missing sub-items become empty
                        // strings and sub-items past index 7 are dropped.
                        strRow[i] = i < lvi.SubItems.Count ? lvi.SubItems[i].Text : "";
                    }
                    arrRows.Add(strRow);
                }
                // Disabling the button keeps a second click from starting the worker while it is
                // busy, which would throw InvalidOperationException.
                btnExport.Enabled = false;
                progressBar1.Value = 0;
                // DoWork unpacks this array by position: 0 is the path, 1 the row list.
                backgroundWorker1.RunWorkerAsync(new object[] { txtPath.Text.Trim(), arrRows });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            string strPath = (string)((object[])e.Argument)[0];
            ArrayList arrRows = (ArrayList)((object[])e.Argument)[1];
            // The extension is compared in lower case, so .TXT also gives tabs; any other or no
            // extension gives CSV.
            bool IsTab = Path.GetExtension(strPath).ToLower() == ".txt";
            string strSeparator = IsTab ? "\t" : ",";
            int intWritten = 0;
            // An existing file is overwritten, and the UTF-8 encoding with true writes a byte
            // order mark first.
            using (StreamWriter sw = new StreamWriter(strPath, false, new UTF8Encoding(true)))
            {
                // One buffer serves the header and every row; its eight slots match the eight
                // fields of each row.
                string[] strLine = new string[strHeaders.Length];
                for (int i = 0; i < strHeaders.Length; i++)
                {
                    strLine[i] = Csv_Field(strHeaders[i], IsTab);
                }
                sw.WriteLine(string.Join(strSeparator, strLine));
                foreach (string[] strRow in arrRows)
                {
                    // Checked before each row, so cancelling leaves the header and the rows
                    // already written; the using block still flushes and closes the file.
                    if (backgroundWorker1.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                    for (int i = 0; i < strRow.Length; i++)
                    {
                        strLine[i] = Csv_Field(strRow[i], IsTab);
                    }
                    sw.WriteLine(string.Join(strSeparator, strLine));
                    intWritten++;
                    // Integer percentage of rows done, e.g. 3 rows report 33, 66, 100. It runs
                    // only inside the loop, so an empty row list never divides by zero.
                    backgroundWorker1.ReportProgress(intWritten * 100 / arrRows.Count);
                }
            }
            // Also set on cancel, but the completion handler tests Cancelled before it reads
            // Result.
            e.Result = intWritten.ToString() + " items exported to " + strPath;
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Clamps the value to the bar's 0–100 range.
            progressBar1.Value = Math.Min(100, e.ProgressPercentage);
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Re-enabled for every outcome, so another export can follow a failure or cancel.
            btnExport.Enabled = true;
            if (isFormRequested_ToClose)
            {
                this.Close();
                return;
            }
            // An exception in DoWork, such as a path that cannot be opened, arrives here as
            // e.Error rather than on the worker thread.
            if (e.Error != null)
            {
                lblStatus.Text = "Export failed";
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                lblStatus.Text = "Export cancelled";
            }
            else
            {
                lblStatus.Text = e.Result.ToString();
            }
        }

        private void export_progress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running export is stopped first; its completion closes the form.
            if (backgroundWorker1.IsBusy)
            {
                // Cancelling this close keeps the form alive until the worker stops;
                // RunWorkerCompleted then calls Close again.
                e.Cancel = true;
                isFormRequested_ToClose = true;
                backgroundWorker1.CancelAsync();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Escape reaches this too, as btnClose is the form's CancelButton.
            this.Close();
        }

        /// <summary>
        /// The worker needs both flags: without them ReportProgress and CancelAsync throw
        /// InvalidOperationException.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFile = new Label();
            this.txtPath = new TextBox();
            this.btnBrowse = new Button();
            this.progressBar1 = new ProgressBar();
            this.lblStatus = new Label();
            this.btnExport = new Button();
            this.btnClose = new Button();
            this.backgroundWorker1 = new BackgroundWorker();
            this.SuspendLayout();
            // 
            // lblFile
            // 
            this.lblFile.Location = new Point(12, 15);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new Size(70, 18);
            this.lblFile.Text = "Export to:";
            // 
            // txtPath
            // 
            this.txtPath.Location = new Point(84, 12);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new Size(324, 20);
            this.txtPath.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new Point(414, 10);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(34, 24);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(12, 46);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(436, 20);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoEllipsis = true;
            this.lblStatus.Location = new Point(12, 72);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(436, 18);
            // 
            // btnExport
            // 
            this.btnExport.Location = new Point(292, 98);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(75, 26);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "Export";
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(373, 98);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 26);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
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
            // export_progress
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(460, 136);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "export_progress";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Export";
            this.FormClosing += new FormClosingEventHandler(this.export_progress_FormClosing);
            this.Load += new EventHandler(this.export_progress_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
