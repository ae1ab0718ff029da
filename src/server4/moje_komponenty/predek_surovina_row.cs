/*
 * Paints one colony resource as a clickable row and passes clicks to the planet's resource dialog.
 * nacti must run first: painting is skipped until it has, and the click handler reads the stored
 * planet and form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace server4.moje_komponenty
{
	/// <summary>
	/// One resource line of the colony screen (icon, name, stock, balance); a click opens the
	/// resource's dialog.
	/// </summary>
	public class predek_surovina_row : UserControl
	{
		private cplanet planeta;
		private csurovina surovina;
		private Fplaneta fplaneta;

		public predek_surovina_row()
		{
			Cursor=Cursors.Hand;
			Paint+=new PaintEventHandler(predek_surovina_row_Paint);
			Click+=new EventHandler(predek_surovina_row_Click);
		}

		public void nacti(cplanet planeta, csurovina surovina, Fplaneta fplaneta)
		{
			this.planeta=planeta;
			this.surovina=surovina;
			this.fplaneta=fplaneta;
			Invalidate();
		}

		private void predek_surovina_row_Paint(object sender, PaintEventArgs e)
		{
			if (surovina==null) return;
			// The icon is scaled to a square the row's height, and the name starts 4 pixels after
			// it; the stock goes at half the width and the balance at three quarters.
			e.Graphics.DrawImage(surovina.surovinadruh.Obr_get, 0, 0, Height, Height);
			e.Graphics.DrawString(surovina.jmeno, caplikace.font8bold, caplikace.brushwhite, Height+4, 0);
			e.Graphics.DrawString(surovina.Pocet.ToString(), caplikace.font8bold, caplikace.brushyellow, Width/2, 0);
			e.Graphics.DrawString(surovina.Balance_get, caplikace.font8bold, caplikace.brushwhite, Width*3/4, 0);
		}

		private void predek_surovina_row_Click(object sender, EventArgs e)
		{
			planeta.showform_planet_surovina(surovina);
			// Repaints the colony form once showform_planet_surovina has returned, so any changed
			// figures show.
			fplaneta.Invalidate();
		}
	}
}
