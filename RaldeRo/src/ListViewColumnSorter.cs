/*
 * Compares two list rows by the text of the column in SortColumn, ignoring case, in the direction
 * given by Order. SortOrder.None leaves the rows as they are. A row with fewer columns than
 * SortColumn counts as empty text in that column.
 */
using System.Collections;
using System.Windows.Forms;

namespace RaldeRo
{
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn { get; set; }

        public SortOrder Order { get; set; } = SortOrder.None;

        public int Compare(object x, object y)
        {
            if (Order == SortOrder.None)
                return 0;
            int risultato = string.Compare(TestoColonna((ListViewItem)x), TestoColonna((ListViewItem)y), true);
            return Order == SortOrder.Ascending ? risultato : -risultato;
        }

        private string TestoColonna(ListViewItem item)
        {
            return SortColumn < item.SubItems.Count ? item.SubItems[SortColumn].Text : "";
        }
    }
}
