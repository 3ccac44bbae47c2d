using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Taldalin.Tests.Readfiles
{
    /// <summary>
    /// Opens "Advanced search / manage" (readfiles_2) on a temporary database, with a folder of
    /// files to work on. Message boxes and other modal windows are closed as they come up; their
    /// text is kept in Messages, and Answer names the button to press ("Yes", "OK", ...).
    /// </summary>
    public abstract class ReadfilesTest : TempDatabaseTest
    {
        protected readfiles_2 Form;
        protected readonly string Files;
        protected readonly List<string> Messages = new List<string>();
        protected string Answer = "OK";
        /// <summary>Drives each other modal window (a dialog the form opens) once, in place of closing it.</summary>
        protected Action<Form> OnModalForm;
        private readonly List<Form> driven = new List<Form>();
        private readonly Timer closer = new Timer();

        protected ReadfilesTest()
        {
            Files = Path.Combine(TempFolder, "files");
            Directory.CreateDirectory(Files);
            // The start brings the database's structure up to date before any screen opens.
            new global::Taldalin.Product_validation.Classes.Database_Table_Updation_dalOrg().CheckAndUpdate_Database_Structure();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(TempFolder, "share"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(TempFolder, "config"));
            closer.Interval = 50;
            closer.Tick += Close_Modal_Windows;
            closer.Start();
        }

        /// <summary>Opens the window (after the test has put its labels and files in place).</summary>
        protected void Open()
        {
            Form = new readfiles_2();
            Form.Show();
            Pump();
        }

        private void Close_Modal_Windows(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f == Form || !f.Modal || !f.Visible || driven.Contains(f))
                {
                    continue;
                }
                if (OnModalForm != null && f.GetType().Name != "MessageBoxForm")
                {
                    driven.Add(f);
                    OnModalForm(f);
                    continue;
                }
                // Mono draws a message box's text itself; it keeps it in a field.
                FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                string text = message != null ? (string)message.GetValue(f) : Texts(f);
                Messages.Add(f.GetType().Name + ": " + text);
                Button button = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == Answer);
                if (button != null)
                {
                    button.PerformClick();
                }
                else
                {
                    f.Close();
                }
            }
        }

        private static string Texts(Control parent)
        {
            return string.Join(" ", parent.Controls.Cast<Control>().Select(c => (c.Text + " " + Texts(c)).Trim()).Where(t => t != "").ToArray());
        }

        /// <summary>Lets the window handle its messages until every background worker is done.</summary>
        protected void Pump()
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
                Application.DoEvents();
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("still busy: " + string.Join(", ", Busy()));
                }
            }
            while (Busy().Any());
        }

        private IEnumerable<string> Busy()
        {
            return typeof(readfiles_2).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(BackgroundWorker) && ((BackgroundWorker)f.GetValue(Form)).IsBusy).Select(f => f.Name);
        }

        protected T Get<T>(string name)
        {
            return (T)typeof(readfiles_2).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        /// <summary>Runs a handler or helper of the form, then lets it finish.</summary>
        protected object Call(string name, params object[] args)
        {
            MethodInfo m = typeof(readfiles_2).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == name && x.GetParameters().Length == args.Length);
            object result = m.Invoke(Form, args);
            Pump();
            return result;
        }

        protected void Click(string handler)
        {
            Call(handler, Form, EventArgs.Empty);
        }

        /// <summary>The paths (column 1) of the result list.</summary>
        protected List<string> Listed()
        {
            return Get<ArrayList>("arrlist").Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToList();
        }

        /// <summary>Selects the rows whose path ends with one of the names.</summary>
        protected void Select(params string[] names)
        {
            ListView list = Get<ListView>("listView_files");
            list.SelectedIndices.Clear();
            List<string> paths = Listed();
            for (int i = 0; i < paths.Count; i++)
            {
                if (names.Any(n => paths[i].EndsWith(n)))
                {
                    list.SelectedIndices.Add(i);
                }
            }
            Pump();
        }

        protected string MakeFile(string relative, string text)
        {
            string path = Path.Combine(Files, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>A PDF file with one text line for each of lines.</summary>
        protected string MakePdf(string relative, params string[] lines)
        {
            UglyToad.PdfPig.Writer.PdfDocumentBuilder builder = new UglyToad.PdfPig.Writer.PdfDocumentBuilder();
            UglyToad.PdfPig.Writer.PdfPageBuilder page = builder.AddPage(UglyToad.PdfPig.Content.PageSize.A4);
            UglyToad.PdfPig.Writer.PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(UglyToad.PdfPig.Fonts.Standard14Fonts.Standard14Font.Helvetica);
            for (int i = 0; i < lines.Length; i++)
            {
                page.AddText(lines[i], 12, new UglyToad.PdfPig.Core.PdfPoint(25, 700 - 20 * i), font);
            }
            string path = Path.Combine(Files, relative);
            File.WriteAllBytes(path, builder.Build());
            return path;
        }

        /// <summary>Ticks the folders in the folder tree, as the user does.</summary>
        protected void TickFolders(params string[] folders)
        {
            Call("FolderView_Select", string.Join("|", folders), Get<LogicNP.FolderViewControl.FolderView>("bkp_FolderView"));
        }

        /// <summary>Answers a FolderBrowserDialog's window: picks the folder and presses OK.</summary>
        internal static void PickFolder(Form f, string folder)
        {
            FolderBrowserDialog dialog = (FolderBrowserDialog)f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
            dialog.SelectedPath = folder;
            ((Button)typeof(FolderBrowserDialog).GetField("okButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
        }

        /// <summary>Pumps messages until done() or ten seconds.</summary>
        internal static void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Xunit.Assert.True(done(), "timed out");
        }

        internal static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public override void Dispose()
        {
            if (Form != null)
            {
                Form.Close();
                Pump();
                Form.Dispose();
            }
            closer.Stop();
            closer.Dispose();
            base.Dispose();
        }
    }
}
