/*
 * Finds the ready drive whose root directory starts the full form of a path and reports that
 * drive's total size or the free space open to the current user. Dispose does no work.
 */
using System;
using System.IO;

namespace MelriNix.Classes
{
    /// <summary>
    /// Total and free space of the drive that holds a path.
    /// </summary>
    public class FolderSizeShell : IDisposable
    {
        private static DriveInfo GetDrive(string strPath)
        {
            string fullPath = Path.GetFullPath(strPath);
            DriveInfo drive = null;
            foreach (DriveInfo d in DriveInfo.GetDrives())
            {
                string root = d.RootDirectory.FullName;
                // Roots are matched case-insensitively, and the longest matching root wins. For
                // /mnt/data/x with ready roots / and /mnt/data/, the drive at /mnt/data/ is kept.
                // When no ready root matches, the result is null.
                if (d.IsReady && fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase) && (drive == null || root.Length > drive.RootDirectory.FullName.Length))
                {
                    drive = d;
                }
            }
            return drive;
        }

        public long GetTotal_Drive_Space(string strPath)
        {
            return GetDrive(strPath).TotalSize;
        }

        public long GetAvailabelSpace(string strPath)
        {
            return GetDrive(strPath).AvailableFreeSpace;
        }

        public void Dispose()
        {
        }
    }
}
