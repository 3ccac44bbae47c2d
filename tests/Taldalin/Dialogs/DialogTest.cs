using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Taldalin.Tests.Dialogs
{
    /// <summary>
    /// A temporary database plus the means to drive a dialog: find its controls by name, answer
    /// the modal boxes it opens, and wait for its worker.
    /// </summary>
    public abstract class DialogTest : TempDatabaseTest
    {
        /// <summary>Text of every message box closed so far.</summary>
        protected readonly List<string> Messages = new List<string>();

        /// <summary>Called once for each other modal form that opens (e.g. a dialog opened by a verb).</summary>
        protected Action<Form> OnModalForm;

        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private readonly List<Form> seen = new List<Form>();

        protected DialogTest()
        {
            timer.Interval = 100;
            timer.Tick += Timer_Tick;
            timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Messages.Add(text == null ? f.Text : (string)text.GetValue(f));
                    f.Close();
                }
                else if (f.Modal && !seen.Contains(f) && OnModalForm != null)
                {
                    seen.Add(f);
                    OnModalForm(f);
                }
            }
        }

        protected static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>Pumps messages until done() or ten seconds.</summary>
        protected static void WaitFor(Func<bool> done)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.Elapsed.TotalSeconds < 10)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Xunit.Assert.True(done(), "timed out");
        }

        protected string NewFile(string relative, string content = "x")
        {
            string path = Path.Combine(TempFolder, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            return path;
        }

        public override void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            base.Dispose();
        }
    }
}
