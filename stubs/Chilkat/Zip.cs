// Stand-in for Chilkat's Zip component (ChilkatDotNet), which can't be had here.
// Only the members that cls_Email calls; the real zip work is handed on to NuGet DotNetZip.
using System;
using System.IO;

namespace Chilkat
{
    public class Zip : IDisposable
    {
        private Ionic.Zip.ZipFile zipFile;
        private string zipPath = "";

        public string TempDir { get; set; }
        public string EncryptPassword { get; set; }
        public bool PasswordProtect { get; set; }
        public string PathPrefix { get; set; }
        public string AppendFromDir { get; set; }
        public string DecryptPassword { get; set; }

        public bool UnlockComponent(string unlockCode)
        {
            // Any code that is not empty passes here; the library checks the code and its license
            // or trial state.
            return !string.IsNullOrEmpty(unlockCode);
        }

        private static string LocalPath(string path)
        {
            return (path ?? "").Replace('\\', Path.DirectorySeparatorChar);
        }

        public bool NewZip(string zipFilePath)
        {
            zipPath = LocalPath(zipFilePath);
            zipFile = new Ionic.Zip.ZipFile();
            if (!string.IsNullOrEmpty(TempDir))
            {
                zipFile.TempFileFolder = LocalPath(TempDir);
            }
            return true;
        }

        public bool AppendFiles(string filePattern, bool recurse)
        {
            if (zipFile == null)
            {
                return false;
            }
            // The password is taken as files are appended, not when the zip is written, so
            // PasswordProtect and EncryptPassword must be set before AppendFiles; the library
            // applies them at write time.
            if (PasswordProtect && !string.IsNullOrEmpty(EncryptPassword))
            {
                zipFile.Password = EncryptPassword;
            }
            string prefix = LocalPath(PathPrefix).Trim(Path.DirectorySeparatorChar);
            string pattern = LocalPath(filePattern);
            if (File.Exists(pattern))
            {
                zipFile.AddFile(pattern, prefix);
                return true;
            }
            string dir = LocalPath(AppendFromDir);
            if (Directory.Exists(pattern))
            {
                dir = pattern;
                pattern = "*";
            }
            else if (Path.IsPathRooted(pattern))
            {
                dir = Path.GetDirectoryName(pattern);
                pattern = Path.GetFileName(pattern);
            }
            if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
            {
                return false;
            }
            dir = Path.GetFullPath(dir).TrimEnd(Path.DirectorySeparatorChar);
            string[] files = Directory.GetFiles(dir, pattern, recurse ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            foreach (string file in files)
            {
                string relativeDir = Path.GetDirectoryName(file).Substring(dir.Length).Trim(Path.DirectorySeparatorChar);
                zipFile.AddFile(file, Path.Combine(prefix, relativeDir));
            }
            return files.Length > 0;
        }

        public bool WriteZipAndClose()
        {
            if (zipFile == null)
            {
                return false;
            }
            zipFile.Save(zipPath);
            zipFile.Dispose();
            zipFile = null;
            return true;
        }

        public bool OpenZip(string zipFilePath)
        {
            string path = LocalPath(zipFilePath);
            if (!File.Exists(path) || !Ionic.Zip.ZipFile.IsZipFile(path))
            {
                return false;
            }
            zipFile = Ionic.Zip.ZipFile.Read(path);
            zipPath = path;
            return true;
        }

        public int Unzip(string dirPath)
        {
            if (zipFile == null)
            {
                return -1;
            }
            if (!string.IsNullOrEmpty(DecryptPassword))
            {
                zipFile.Password = DecryptPassword;
            }
            int count = 0;
            try
            {
                foreach (Ionic.Zip.ZipEntry entry in zipFile)
                {
                    entry.Extract(LocalPath(dirPath), Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
                    if (!entry.IsDirectory)
                    {
                        count++;
                    }
                }
            }
            catch (Exception)
            {
                // Classic zip encryption checks a password with one byte, so a wrong one can pass
                // and fail later in the entry's CRC or inflate. Any failure gives -1, and the
                // temporary file DotNetZip was writing is removed.
                foreach (string tmp in Directory.GetFiles(LocalPath(dirPath), "DotNetZip-*.tmp", SearchOption.AllDirectories))
                {
                    File.Delete(tmp);
                }
                return -1;
            }
            return count;
        }

        public bool IsPasswordProtected(string zipFilePath)
        {
            using (Ionic.Zip.ZipFile file = Ionic.Zip.ZipFile.Read(LocalPath(zipFilePath)))
            {
                foreach (Ionic.Zip.ZipEntry entry in file)
                {
                    if (entry.UsesEncryption)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public void Dispose()
        {
            if (zipFile != null)
            {
                zipFile.Dispose();
                zipFile = null;
            }
        }
    }
}
