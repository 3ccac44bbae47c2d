/*
 * Gets a Windows icon for a file through shell32. GetIcon extracts either the first icon of an
 * icon library or the icon associated with a file, and returns a managed Icon cloned from the
 * native handle. Each native handle it obtains is recorded, and Dispose later destroys them with
 * DestroyIcon, so Dispose should be called once the icons have been fetched.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;


namespace MelriNix.Classes
{


    public class cls_Icon
    {
        private string fileName;
        private int iHandle;
        private int iconSize;
        private bool libFile;
        /// <summary>
        /// IconSize is compared with LargeIcon. Any value other than 0 selects the small icon.
        /// </summary>
        public const int LargeIcon = 0;
        public const int SmallIcon = 1;
        [DllImport("User32.DLL", EntryPoint = "DestroyIcon")]
        private static extern int DestroyIcon(int hicon);
        [DllImport("shell32.DLL", EntryPoint = "ExtractIconEx")]
        private static extern int ExtractIconExA(string lpszFile, int nIconIndex,
          ref int phiconLarge, ref int phiconSmall, int nIcon);
        [DllImport("shell32.DLL", EntryPoint = "ExtractAssociatedIcon")]
        private static extern int ExtractAssociatedIconA(int hInst,string lpIconPath,ref int lpiIcon);

        /// <summary>
        /// Holds every native icon handle obtained by GetIcon, as 32-bit ints, for Dispose to
        /// destroy.
        /// </summary>
        private ArrayList iconHandles = new ArrayList(); 

        public cls_Icon(string File_Name, int App_Handle, int Icon_Size, bool File_Is_Library)
        {
            fileName = File_Name;
            iHandle = App_Handle;
            iconSize = Icon_Size;
            libFile = File_Is_Library;
        }
        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }
        public int AppHandle
        {
            get
            {
                return iHandle;
            }
            set
            {
                iHandle = value;
            }
        }
        public int IconSize
        {
            get
            {
                return iconSize;
            }
            set
            {
                iconSize = value;
            }
        }
        public bool FileIsIconLibrary
        {
            get
            {
                return libFile;
            }
            set
            {
                libFile = value;
            }
        }

        public Icon GetIcon()
        {
            IntPtr hIcon = new IntPtr();
            hIcon = IntPtr.Zero;
            try
            {
                if (libFile)
                {
                    int uLargeIcon = 0;
                    int uSmallIcon = 0;
                    // Requests one icon starting at index 0 in both sizes. A result greater than 0
                    // means icons were extracted, and both handles are recorded even though only
                    // one is returned.
                    if (ExtractIconExA(fileName, 0,
                    ref uLargeIcon, ref uSmallIcon, 1) > 0)
                    {
                        if (iconSize == LargeIcon)
                            hIcon = (IntPtr)uLargeIcon;
                        else
                            hIcon = (IntPtr)uSmallIcon;
                      
                        iconHandles.Add(uLargeIcon);
                        iconHandles.Add(uSmallIcon);
                    }
                }
                else
                {
                    int uIcon = 0;
                    // For a non-library file, the shell returns the file's own icon or the icon of
                    // the program associated with it. AppHandle is passed as the instance handle.
                    hIcon = (IntPtr)ExtractAssociatedIconA(iHandle, fileName, ref uIcon);
                    iconHandles.Add(((IntPtr)hIcon).ToInt32()); 
                }


                // When extraction fails, hIcon stays zero, and any exception from building the
                // Icon makes the method return null.
                return (Icon)Icon.FromHandle(hIcon).Clone();
            }
            catch
            {
                return null;
            }
        }

        public void Dispose()
        {
            // Handles of 0, such as a size that was not extracted, are skipped.
            foreach (int i in iconHandles)
            {
                if (i>0)
                {
                    DestroyIcon(i);
            }
        }
        }

    }

}
