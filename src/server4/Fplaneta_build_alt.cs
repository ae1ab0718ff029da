/*
 * Lists the current player's ship and unit designs that a planet may build and hands the chosen
 * one to the planet. A design is shown when its hull is at most planeta.Shiplimit_get, and
 * ship-class designs also need mapa.Shipyard_get. Each row holds the design's picture, a hidden
 * name, cost and turns at the planet's production. Selecting a row repaints the form so the
 * design's details appear right of the grid; Build or a double click queues it and closes, Cancel
 * construction clears the planet's ship construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using server4.moje_komponenty;

namespace server4
{
    /// <summary>
    /// Chooses the ship or unit a colony builds: the player's designs the planet may build (ships
    /// only with a shipyard, hull up to cplanet.Shiplimit_get), with cost and turns.
    /// </summary>
    public class Fplaneta_build_alt : predek_form
    {
        cplanet planeta;
        predek_grid grid = new predek_grid();

        public Fplaneta_build_alt(cplanet planeta, cpolemapa mapa)
        {
            this.planeta = planeta;
            // When any Fplaneta window is open, the inherited timerenabled flag is set to false.
            foreach (Form f in Application.OpenForms) if (f is Fplaneta) timerenabled = false;
            Text = "Ship/unit construction - " + planeta.jmeno;
            ClientSize = new Size(600, 420);
            grid.SetBounds(10, 10, 395, 360);
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // the design pictures write the name in white, as on the workshop's dark list
            grid.BackgroundColor = grid.DefaultCellStyle.BackColor = Color.FromArgb(20, 25, 50);
            grid.DefaultCellStyle.ForeColor = Color.White;
            grid.DefaultCellStyle.SelectionBackColor = Color.RoyalBlue;
            grid.Columns.Add(new DataGridViewImageColumn() { Name = "cobr", HeaderText = "Design", Width = 190 });
            grid.Columns.Add("cjmeno", "Name");
            // The name column stays hidden but holds the key that vybrany uses to look the design
            // up.
            grid.Columns["cjmeno"].Visible = false;
            grid.Columns.Add("ccena", "Cost");
            grid.Columns.Add("cturns", "Turns");
            grid.sortzakazat();
            // Spacestation designs are never requested, so they never appear. Example: with a
            // Shiplimit_get of 6, a hull-7 design is left out even with a shipyard.
            foreach (cshipdruh d in caplikace.aktualnihrac.shipdruhlist(TypStroje.Ship, TypStroje.Fighter, TypStroje.Tank, TypStroje.Infantry))
                if (d.hull <= planeta.Shiplimit_get && (!d.trida.Ship || mapa.Shipyard_get))
                    grid.Rows[grid.Rows.Add(d.infoobrsmall(), d.jmeno, d.narocnost, d.turns(planeta.produkce()))].Height = 28;
            // Repainting on every selection change makes the Paint handler redraw the detail panel
            // for the new row.
            grid.SelectionChanged += (s, e) => Invalidate();
            grid.CellDoubleClick += (s, e) => postav();
            Controls.Add(grid);
            tlacitko("Build", 10, (s, e) => postav());
            tlacitko("Cancel construction", 140, (s, e) => { planeta.zrusstavbulode(); Close(); });
            tlacitko("Close", 270, (s, e) => Close());
            // The details are drawn at x 415, just right of the grid, which ends at x 405.
            Paint += (s, e) => { if (vybrany != null) vybrany.infodetail(e.Graphics, 415, 10); };
        }

        /// <summary>
        /// Null when no row is current, for example when no design passed the filter.
        /// </summary>
        cshipdruh vybrany => grid.CurrentRow == null ? null : caplikace.aktualnihrac.shipdruh((string)grid.CurrentRow.Cells["cjmeno"].Value);

        void tlacitko(string text, int x, EventHandler klik)
        {
            predek_button b = new predek_button() { Text = text, Bounds = new Rectangle(x, 380, 120, 28) };
            b.Click += klik;
            Controls.Add(b);
        }

        void postav()
        {
            // With an empty list, Build and a double click do nothing.
            if (vybrany == null) return;
            planeta.pridejstavbulode(vybrany.jmeno);
            Close();
        }
    }
}
