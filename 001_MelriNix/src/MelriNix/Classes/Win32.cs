/*
 * Declares the shell32 SHGetFileInfo function for platform invoke, along with the flag values that
 * ask it for a file's icon in large or small size.
 */
using System;
using System.Runtime.InteropServices;

namespace MelriNix.Classes
{
    class Win32
    {
        [DllImport("shell32.dll")]
        public static extern IntPtr SHGetFileInfo(
           string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);
        public const uint SHGFI_ICON = 0x000000100;     // get icon
        public const uint SHGFI_LARGEICON = 0x000000000;    // get large icon
        public const uint SHGFI_SMALLICON = 0x000000001;    // get small icon
    }
}
