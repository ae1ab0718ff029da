using System.Drawing;
using System.Windows.Forms;

namespace server4.moje_komponenty
{
    public class predek_grid : DataGridView
    {
        /// <summary>
        /// Draws the bar picture cut to value/max of its width at x, in the middle of the displayed
        /// row (1 = the first row shown).
        /// </summary>
        public void graf(int value, int x, int row, int max, Graphics g, Bitmap obr)
        {
            int w = obr.Width * value / max;
            int y = (ColumnHeadersVisible ? ColumnHeadersHeight : 0) + (row - 1) * RowTemplate.Height + (RowTemplate.Height - obr.Height) / 2;
            if (w > 0) g.DrawImage(obr, new Rectangle(x, y, w, obr.Height), new Rectangle(0, 0, w, obr.Height), GraphicsUnit.Pixel);
        }

        /// <summary>The rows keep the order they were added in (totals, groups).</summary>
        public void sortzakazat()
        {
            foreach (DataGridViewColumn c in Columns) c.SortMode = DataGridViewColumnSortMode.NotSortable;
        }
    }
}
