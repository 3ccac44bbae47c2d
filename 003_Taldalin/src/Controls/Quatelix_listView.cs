namespace Taldalin.Controls
{
    /// <summary>The result list of the search screens: a ListView (virtual, backed by the form's arrlist).</summary>
    public class Quatelix_listView : System.Windows.Forms.ListView
    {
    }
}
