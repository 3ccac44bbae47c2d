// Stand-in for LogicNP ShellObjects (ShellUtils, ShellPopup, ShellFileOperation), a Windows shell component that
// can't be had here. Only the members the code calls. ShellFileOperation deletes for real; with AllowUndo it moves
// the item to the desktop's trash (the freedesktop.org Trash folder) instead.
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;

namespace LogicNP.ShellObjects
{
    public class ShellUtils : IDisposable
    {
        public ShellUtils()
        {
        }

        public ShellUtils(IContainer container)
        {
        }

        /// <summary>Adds the file to the user's recent items: a ".lnk" entry in the Recent folder whose text is the target path.</summary>
        public void AddToRecentList(string path)
        {
            string recent = Environment.GetFolderPath(Environment.SpecialFolder.Recent);
            if (recent == "")
            {
                recent = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Recent");
            }
            Directory.CreateDirectory(recent);
            // The entry is a text file holding the path, not the binary shell link Windows writes
            // here, so it does not open as a shortcut.
            File.WriteAllText(Path.Combine(recent, Path.GetFileName(path.TrimEnd('\\', '/')) + ".lnk"), path);
        }

        public void Dispose()
        {
        }
    }

    public class ShellPopup
    {
        public string TextString { get; set; }
    }

    [Flags]
    public enum ShellFileOperationFlags
    {
        Silent = 0x4,
        NoConfirmation = 0x10,
        AllowUndo = 0x40
    }

    public class ShellFileOperation : Component
    {
        private readonly StringCollection sourceFiles = new StringCollection();

        public ShellFileOperation(IContainer container)
        {
            container.Add(this);
        }

        public ShellFileOperationFlags Flags { get; set; }

        public StringCollection SourceFiles
        {
            get { return sourceFiles; }
        }

        /// <summary>0 when the last operation succeeded, else a Windows error number (2 not found, 5 access denied).</summary>
        public int ErrorCode { get; private set; }

        public bool Delete()
        {
            // Silent and NoConfirmation are not read, so nothing is ever shown or asked; the
            // Windows shell asks first unless NoConfirmation is set.
            ErrorCode = 0;
            foreach (string path in sourceFiles)
            {
                try
                {
                    if (!File.Exists(path) && !Directory.Exists(path))
                    {
                        ErrorCode = 2;
                    }
                    else if ((Flags & ShellFileOperationFlags.AllowUndo) != 0)
                    {
                        // Windows would send the item to the Recycle Bin instead.
                        MoveToTrash(path);
                    }
                    else if (Directory.Exists(path))
                    {
                        Directory.Delete(path, true);
                    }
                    else
                    {
                        File.Delete(path);
                    }
                }
                catch (Exception)
                {
                    ErrorCode = 5;
                }
            }
            return ErrorCode == 0;
        }

        private static void MoveToTrash(string path)
        {
            string data = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            if (string.IsNullOrEmpty(data))
            {
                data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share");
            }
            string files = Path.Combine(data, "Trash", "files");
            string info = Path.Combine(data, "Trash", "info");
            Directory.CreateDirectory(files);
            Directory.CreateDirectory(info);
            string name = Path.GetFileName(path.TrimEnd('/', '\\'));
            string target = Path.Combine(files, name);
            for (int i = 2; File.Exists(target) || Directory.Exists(target); i++)
            {
                target = Path.Combine(files, name + "." + i);
            }
            File.WriteAllText(Path.Combine(info, Path.GetFileName(target) + ".trashinfo"),
                "[Trash Info]\nPath=" + Path.GetFullPath(path) + "\nDeletionDate=" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "\n");
            if (Directory.Exists(path))
            {
                Directory.Move(path, target);
            }
            else
            {
                File.Move(path, target);
            }
        }
    }
}
