using System;
using System.Collections;
using System.Windows.Forms;

namespace Taldalin
{
    /// <summary>
    /// Orders the ListViewItems of a result list by one column: sortOrder 0 ascending, 1 descending;
    /// sortBy 0 as text, 1 as a number, 2 as a date.
    /// </summary>
    public class cls_Sort_Arrylist_ListView : IComparer
    {
        private readonly int sortOrder;
        private readonly int column;
        private readonly int sortBy;

        public cls_Sort_Arrylist_ListView(int sortOrder, int column, int sortBy)
        {
            this.sortOrder = sortOrder;
            this.column = column;
            this.sortBy = sortBy;
        }

        public int Compare(object x, object y)
        {
            string a = ((ListViewItem)x).SubItems[column].Text.Trim();
            string b = ((ListViewItem)y).SubItems[column].Text.Trim();
            int result;
            if (sortBy == 1)
            {
                decimal da, db;
                decimal.TryParse(a, out da);
                decimal.TryParse(b, out db);
                result = da.CompareTo(db);
            }
            else if (sortBy == 2)
            {
                DateTime ta, tb;
                DateTime.TryParse(a, out ta);
                DateTime.TryParse(b, out tb);
                result = ta.CompareTo(tb);
            }
            else
            {
                result = string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
            }
            return sortOrder == 1 ? -result : result;
        }
    }
}
