/*
 * Calls the Windows shell function SHGetFileInfo to fetch a file's small icon and append it to a
 * WinForms ImageList. GetFileIcon returns an index counted by the per-instance nIndex field, which
 * grows once per successful add. The returned index matches the icon's place in the list only
 * while that list is filled solely through one Win32 instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using LogicNP.ShellObjects;

namespace MelriNix.Classes1
{
    public class GetIconTaldalin
    {
        
    }
    class Win32
    {

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public IntPtr iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        };

        public const uint SHGFI_ICON = 0x000000100;     // get icon
        public const uint SHGFI_LARGEICON = 0x000000000;     // get large icon
        public const uint SHGFI_SMALLICON = 0x000000001;     // get small icon

        [DllImport("shell32.dll")]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint
        dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo,
        uint uFlags);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        public int GetFileIcon(string srtFileName, ImageList imgList)
        {
            SHFILEINFO FileInfo = new SHFILEINFO();

            // Get the small icon handle
            IntPtr hResult = SHGetFileInfo(srtFileName, 0, ref FileInfo,
             (uint)Marshal.SizeOf(FileInfo),
             SHGFI_ICON | SHGFI_SMALLICON);

            // A zero result or zero icon handle means the shell gave no icon, so nothing is added
            // and nIndex stays unchanged.
            if (hResult == IntPtr.Zero || FileInfo.hIcon == IntPtr.Zero)
                return -1;

            Icon icon = Icon.FromHandle(FileInfo.hIcon);
            imgList.Images.Add(icon);
            DestroyIcon(FileInfo.hIcon);
            // Post-increment returns the count before adding one, so the first icon gets 0 and the
            // second gets 1.
            return nIndex++;
        }
        private int nIndex;
    }
}
