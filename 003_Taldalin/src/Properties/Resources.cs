/*
 * Gives typed access to bitmaps stored in the assembly's resources through one lazily created
 * ResourceManager.
 */
namespace Taldalin.Properties
{
    /// <summary>The program's own images (Properties/Resources.resx).</summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Created on first use and then reused.
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("Taldalin.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap AI_Summary_22
        {
            // GetObject returns null for a missing name, and the cast then yields a null bitmap.
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("AI_Summary_22"); }
        }

        internal static System.Drawing.Bitmap Text_To_Speech_start22
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Text_To_Speech_start22"); }
        }
    }
}
