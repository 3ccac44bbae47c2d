using System;
using System.Drawing;
using System.Windows.Forms;
using MelriNix.Classes;

namespace Taldalin
{
    /// <summary>
    /// Paints controls in the selected theme (MelriNix.Classes.Application_Color): the dark colour
    /// with white text for headers and side buttons, the light colour for action buttons.
    /// </summary>
    public class Application_Color_PL : IDisposable
    {
        public void Set_Control_Color(Control ctrl)
        {
            try
            {
                ctrl.BackColor = ColorTranslator.FromHtml(Application_Color.SelectedApplication_Color_Dark);
                ctrl.ForeColor = Color.White;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Set_Control_Color_light(Control ctrl)
        {
            try
            {
                ctrl.BackColor = ColorTranslator.FromHtml(Application_Color.SelectedApplication_Color_Light);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Dispose()
        {
        }
    }
}
