using System.Drawing;
using System.Windows.Forms;
using MelriNix.Classes;

namespace Taldalin.Shell_Classes
{
    /// <summary>
    /// Paints the context menus in the selected theme: the hovered item and the image margin take
    /// the theme's light colour, borders the dark one (blue when no theme is set yet).
    /// </summary>
    public class Menu_Render_Color_Professional : ToolStripProfessionalRenderer
    {
        public Menu_Render_Color_Professional()
            : base(new Menu_Color_Table())
        {
        }

        private class Menu_Color_Table : ProfessionalColorTable
        {
            private static Color Light
            {
                get { return ColorTranslator.FromHtml(Application_Color.SelectedApplication_Color_Light != "" ? Application_Color.SelectedApplication_Color_Light : Application_Color.Theme_Blue_Light); }
            }

            private static Color Dark
            {
                get { return ColorTranslator.FromHtml(Application_Color.SelectedApplication_Color_Dark != "" ? Application_Color.SelectedApplication_Color_Dark : Application_Color.Theme_Blue_Dark); }
            }

            public override Color MenuItemSelected { get { return Light; } }
            public override Color MenuItemSelectedGradientBegin { get { return Light; } }
            public override Color MenuItemSelectedGradientEnd { get { return Light; } }
            public override Color MenuItemBorder { get { return Dark; } }
            public override Color MenuBorder { get { return Dark; } }
            public override Color ImageMarginGradientBegin { get { return Light; } }
            public override Color ImageMarginGradientMiddle { get { return Light; } }
            public override Color ImageMarginGradientEnd { get { return Light; } }
        }
    }
}
