using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Taldalin.Tests.MelriNix
{
    /// <summary>
    /// Closes every modal message box that the code under test shows on this thread, and keeps
    /// their texts. A button with the given text is clicked when there is one (else the box is
    /// closed).
    /// </summary>
    public sealed class ModalBoxCloser : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private readonly Timer timer = new Timer { Interval = 100 };
        private readonly string button;

        public ModalBoxCloser(string buttonText = "OK")
        {
            button = buttonText;
            timer.Tick += Close_Modal_Forms;
            timer.Start();
        }

        private void Close_Modal_Forms(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal)
                {
                    continue;
                }
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Texts.Add(text != null ? (string)text.GetValue(form) : form.Text);
                Button target = null;
                foreach (Control control in form.Controls)
                {
                    if (control is Button && control.Text.Replace("&", "") == button)
                    {
                        target = (Button)control;
                    }
                }
                if (target != null)
                {
                    target.PerformClick();
                }
                else
                {
                    form.Close();
                }
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
