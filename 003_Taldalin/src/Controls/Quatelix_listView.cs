using System.Reflection;
using System.Windows.Forms;

namespace Taldalin.Controls
{
    /// <summary>The result list of the search screens: a ListView (virtual, backed by the form's arrlist).</summary>
    public class Quatelix_listView : ListView
    {
        /// <summary>Mono's ListView field that holds back item repaints (null where there is none).</summary>
        private static readonly FieldInfo updating = typeof(ListView).GetField("updating", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// The form sets each served item's ImageIndex. Mono repaints an item whenever its
        /// ImageIndex is set, even to the same value, and the repaint serves the item again; so the
        /// item is served with that repaint held back.
        /// </summary>
        protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
        {
            if (updating == null || updating.FieldType != typeof(bool))
            {
                base.OnRetrieveVirtualItem(e);
                return;
            }
            bool wasUpdating = (bool)updating.GetValue(this);
            updating.SetValue(this, true);
            try
            {
                base.OnRetrieveVirtualItem(e);
            }
            finally
            {
                updating.SetValue(this, wasUpdating);
            }
        }
    }
}
