/*
 * Sequential-layout struct matching the shell's file-info record for P/Invoke; the two strings are
 * marshalled inline as fixed character buffers of 260 and 80.
 */
using System;
using System.Runtime.InteropServices;

namespace MelriNix.Classes
{
    /// <summary>
    /// Info structure to work with COM Shell32Lib
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SHFILEINFO
    {
        public IntPtr hIcon;
        public IntPtr iIcon;
        public uint dwAttributes;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    };
}
