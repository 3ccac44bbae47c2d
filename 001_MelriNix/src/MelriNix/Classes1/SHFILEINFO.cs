using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MelriNix.Classes1
{
    #region Explorer

    /// <summary>
    /// Info structure to work with COM Shell32Lib
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SHFILEINFO
    {
        /// <summary>
        /// This duplicates MelriNix.Classes.SHFILEINFO in another namespace, and any layout change
        /// must be made in both.
        /// </summary>
        public IntPtr hIcon;
        public IntPtr iIcon;
        public uint dwAttributes;
        /// <summary>
        /// Display name buffer of 260 characters; the type name buffer below holds 80.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    };

    #endregion
}
