using System;
using System.Collections;
using System.Windows.Forms;

namespace SolviDor
{
    /// <summary>
    /// Sortiert die Einträge der Liste nach dem Text der Spalte SortColumn, in der Richtung Order.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn { get; set; }

        public SortOrder Order { get; set; }

        public ListViewColumnSorter()
        {
            SortColumn = 0;
            Order = SortOrder.None;
        }

        public int Compare(object x, object y)
        {
            if (Order == SortOrder.None)
            {
                return 0;
            }

            int ergebnis = string.Compare(((ListViewItem)x).SubItems[SortColumn].Text, ((ListViewItem)y).SubItems[SortColumn].Text, StringComparison.CurrentCultureIgnoreCase);

            return Order == SortOrder.Ascending ? ergebnis : -ergebnis;
        }
    }
}
