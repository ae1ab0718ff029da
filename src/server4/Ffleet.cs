using System;
using System.Drawing;
using System.Windows.Forms;
using server4.moje_komponenty;

namespace server4
{
    /// <summary>
    /// Fleet management: the fleet's ships on the left; when a friendly fleet (25) or planet (35) is
    /// in range, its ships on the right and buttons that move the selected ship either way. Split
    /// moves the selected ship into a new fleet beside this one.
    /// </summary>
    public class Ffleet : predek_form
    {
        cfleet fleet;
        cfleetplanet cil;
        DataGridView grid, gridcil;
        Button bdoprava, bdoleva;

        public Ffleet(cfleet fleet)
        {
            this.fleet = fleet;
            Text = "Fleet management";
            ClientSize = new Size(800, 500);
            grid = novygrid(this, 10, 80, 330, 400);
            gridcil = novygrid(this, 460, 80, 330, 400);
            bdoprava = tlacitko(">>", 150, delegate { cil.transfership(fleet, grid); nacti(); });
            bdoleva = tlacitko("<<", 190, delegate { fleet.transfership(cil, gridcil); nacti(); });
            tlacitko("Split", 260, delegate { if (grid.RowCount > 0) fleet.split(grid); nacti(); });
            Paint += delegate (object o, PaintEventArgs e)
            {
                e.Graphics.DrawString(fleet.jmeno, caplikace.font10bold, caplikace.brushwhite, 10, 5);
                fleet.kreslikapacitu(e.Graphics, grid, 3);
                if (cil == null) return;
                e.Graphics.DrawString(cil.jmeno, caplikace.font10bold, caplikace.brushwhite, 460, 5);
                if (cil is cfleet) ((cfleet)cil).kreslikapacitu(e.Graphics, gridcil, 3);
            };
            // Units over a fleet's hangar or transport capacity stay behind when the dialog closes.
            FormClosed += delegate
            {
                if (!fleet.kapacitakontrola() | (cil is cfleet && !((cfleet)cil).kapacitakontrola()))
                    MessageBox.Show("Stíhačky a pozemní jednotky nad kapacitu flotily byly ztraceny.", "Hlášení!");
                fleet.Hrac.fleetcontrolsesmazanim();
            };
            nacti();
        }

        private Button tlacitko(string text, int y, EventHandler klik)
        {
            Button b = new Button();
            b.Text = text;
            b.SetBounds(355, y, 90, 28);
            b.Click += klik;
            Controls.Add(b);
            return b;
        }

        private void nacti()
        {
            cil = (cfleetplanet)fleet.nearfleetfriendly() ?? fleet.nearplanetfriendly();
            nacti(grid, fleet);
            nacti(gridcil, cil);
            bdoprava.Visible = bdoleva.Visible = gridcil.Visible = cil != null;
            Invalidate();
        }

        /// <summary>
        /// A read-only grid of ships; the first column holds the ship's name, which transfership and
        /// split look the ship up by.
        /// </summary>
        internal static DataGridView novygrid(Form f, int x, int y, int w, int h)
        {
            DataGridView g = new DataGridView();
            g.SetBounds(x, y, w, h);
            g.ReadOnly = true;
            g.AllowUserToAddRows = false;
            g.RowHeadersVisible = false;
            g.MultiSelect = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.Columns.Add("cjmeno", "Name");
            g.Columns.Add("ctrida", "Class");
            g.Columns.Add("cdamage", "Damage");
            f.Controls.Add(g);
            return g;
        }

        internal static void nacti(DataGridView g, cfleetplanet f)
        {
            g.Rows.Clear();
            if (f != null)
                foreach (cship s in f.aship)
                    g.Rows.Add(s.jmeno, s.druh.trida.jmeno, s.Damageprocenta_get.ToString("0%"));
        }
    }
}
