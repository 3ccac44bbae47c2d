/*
 * Derives from MiddleTire, adds no members of its own, and only forwards Dispose to the base
 * class.
 */
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Sql;
using System.Windows.Forms;



namespace MelriNix.Classes
{
    public class cls_Export : MiddleTire
    {
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

        }

    }

}
