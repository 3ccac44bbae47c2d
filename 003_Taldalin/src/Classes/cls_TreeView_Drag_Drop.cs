using System;
using System.Drawing;

namespace Taldalin
{
    /// <summary>
    /// The drag-image calls of the label trees, named after comctl32's ImageList_* functions. The
    /// Windows DLL is not here, so the drag state is kept in managed code: which image list and
    /// hot spot the drag began with, the window it is over, where it is and whether it shows.
    /// The ghost image itself is not painted; the cursor shows the drop effect.
    /// </summary>
    public static class cls_TreeView_Drag_Drop
    {
        private static IntPtr hDragImageList = IntPtr.Zero;
        private static int intDragImageIndex;
        private static Point ptHotSpot;
        private static IntPtr hLockWindow = IntPtr.Zero;
        private static Point ptDragPosition;
        private static bool IsDragImageShown;

        public static bool IsDragging
        {
            get { return hDragImageList != IntPtr.Zero; }
        }

        /// <summary>
        /// Begins a drag with image iTrack of the list, in place of any drag left unended; false
        /// when there is no list or no such image.
        /// </summary>
        public static bool ImageList_BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot)
        {
            if (himlTrack == IntPtr.Zero || iTrack < 0)
            {
                return false;
            }
            hDragImageList = himlTrack;
            intDragImageIndex = iTrack;
            ptHotSpot = new Point(dxHotspot, dyHotspot);
            return true;
        }

        public static bool ImageList_DragEnter(IntPtr hwndLock, int x, int y)
        {
            if (!IsDragging)
            {
                return false;
            }
            hLockWindow = hwndLock;
            ptDragPosition = new Point(x - ptHotSpot.X, y - ptHotSpot.Y);
            IsDragImageShown = true;
            return true;
        }

        public static bool ImageList_DragMove(int x, int y)
        {
            if (!IsDragging)
            {
                return false;
            }
            ptDragPosition = new Point(x - ptHotSpot.X, y - ptHotSpot.Y);
            return true;
        }

        public static bool ImageList_DragLeave(IntPtr hwndLock)
        {
            if (hwndLock != hLockWindow)
            {
                return false;
            }
            hLockWindow = IntPtr.Zero;
            IsDragImageShown = false;
            return true;
        }

        public static bool ImageList_DragShowNolock(bool fShow)
        {
            if (!IsDragging)
            {
                return false;
            }
            IsDragImageShown = fShow;
            return true;
        }

        public static void ImageList_EndDrag()
        {
            hDragImageList = IntPtr.Zero;
            intDragImageIndex = 0;
            hLockWindow = IntPtr.Zero;
            IsDragImageShown = false;
        }
    }
}
