/*
 * Lists a report list in a read-only grid and calls the report's own click when its row is
 * clicked. The grid is filled once, by cbase.gridupdate, when the form is built; later changes to
 * the list are not shown. A clicked row's index is used directly as the index into areport, so the
 * grid's row order has to match the list.
 */
using System.Drawing;
using System.Windows.Forms;

namespace server4
{
    /// <summary>
    /// The turn's reports in a grid (cid, cjmeno, cpopis); a click on a row goes to its object.
    /// </summary>
    public class Freport_log : moje_komponenty.predek_form
    {
        DataGridView grid = new DataGridView();
        mujarraylist areport;

        public Freport_log(mujarraylist areport)
        {
            this.areport = areport;
            Text = "Reports";
            ClientSize = new Size(700, 300);
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add("cid", "No.");
            grid.Columns.Add("cjmeno", "Object");
            grid.Columns.Add("cpopis", "Report");
            // Fill weights 10, 25 and 100 share the width, giving the report text about three
            // quarters of it.
            grid.Columns["cid"].FillWeight = 10;
            grid.Columns["cjmeno"].FillWeight = 25;
            grid.Columns["cpopis"].FillWeight = 100;
            grid.CellClick += grid_CellClick;
            Controls.Add(grid);
            cbase.gridupdate(grid, areport);
        }

        private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click gives RowIndex -1 and is ignored.
            if (e.RowIndex >= 0) ((caplikace.creport)areport[e.RowIndex]).click();
        }
    }
}
