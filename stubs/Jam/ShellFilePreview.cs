// Stand-in for the JAM ShellBrowser ShellFilePreview control, a Windows shell preview renderer that can't be had here.
// A plain preview: a picture is shown as a picture, a text file as its text, anything else by its name.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Jam.Shell
{
    public class ItemIdList
    {
    }

    public class ShellControlConnector
    {
    }

    public class LoadPreviewEventArgs : EventArgs
    {
        public LoadPreviewEventArgs(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }
    }

    public class ShellFilePreview : Panel, ISupportInitialize
    {
        private string path;

        public ItemIdList ItemIdList { get; set; }

        public ShellControlConnector ShellControlConnector { get; set; }

        public event EventHandler<LoadPreviewEventArgs> LoadPreview;

        /// <summary>The item shown; "" or null clears the preview.</summary>
        public string Path
        {
            get { return path; }
            set
            {
                path = value;
                ShowPreview();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void ShowPreview()
        {
            foreach (Control c in Controls)
            {
                c.Dispose();
            }
            Controls.Clear();
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            Control view;
            string ext = System.IO.Path.GetExtension(path).ToLower();
            if (File.Exists(path) && ".bmp.gif.jpg.jpeg.png.tif.tiff.ico".Contains(ext) && ext != "")
            {
                PictureBox picture = new PictureBox();
                picture.SizeMode = PictureBoxSizeMode.Zoom;
                picture.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
                view = picture;
            }
            else if (File.Exists(path) && IsText(path))
            {
                TextBox text = new TextBox();
                text.Multiline = true;
                text.ReadOnly = true;
                text.ScrollBars = ScrollBars.Both;
                text.Text = File.ReadAllText(path);
                view = text;
            }
            else
            {
                Label name = new Label();
                name.TextAlign = ContentAlignment.MiddleCenter;
                name.Text = System.IO.Path.GetFileName(path.TrimEnd('/', '\\'));
                view = name;
            }
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
            if (LoadPreview != null)
            {
                LoadPreview(this, new LoadPreviewEventArgs(path));
            }
        }

        /// <summary>A file of at most 1 MB whose first 4 KB hold no zero byte.</summary>
        private static bool IsText(string file)
        {
            FileInfo info = new FileInfo(file);
            if (info.Length > 1024 * 1024)
            {
                return false;
            }
            byte[] head = new byte[Math.Min(4096, (int)info.Length)];
            using (FileStream s = File.OpenRead(file))
            {
                s.Read(head, 0, head.Length);
            }
            return Array.IndexOf(head, (byte)0) < 0;
        }
    }
}
