/*
 * Draws one building kind's card on a dark-blue, double-buffered control. nacti stores the kind,
 * the colony, the production rate and the picture, then invalidates. Every repaint draws from
 * those fields. The picture sits at (10,10) and the name, description, cost and colony lines run
 * to its right from x 190. The nonzero yields follow as icon rows through radek, and mining,
 * storage and road figures go in a column under the picture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace server4.moje_komponenty
{
	/// <summary>
	/// A building kind's card: picture, name, description, cost with the turns at the colony's
	/// production, upkeep, yields, placement and how many the colony has.
	/// </summary>
	public class karta_stavba : UserControl
	{
		private cdruhstavba stavba;
		private cplanet planeta;
		/// <summary>
		/// Set only by nacti: the argument as given, or the colony's own production when the
		/// argument is negative; it feeds only the turns figure in the cost line.
		/// </summary>
		private int produkce;
		private Bitmap obr;

		public karta_stavba()
		{
			BackColor=Color.FromArgb(40, 60, 90);
			DoubleBuffered=true;
			Paint+=new PaintEventHandler(karta_stavba_Paint);
		}

		/// <param name="produkce">production per turn for the turns (-1: the planet's)</param>
		/// <param name="obr">picture (null: the kind's)</param>
		public void nacti(cdruhstavba stavba, cplanet planeta, int produkce, Bitmap obr)
		{
			this.stavba=stavba;
			this.planeta=planeta;
			// A negative argument means the colony's rate, e.g. -1 with a colony making 12 gives
			// 12 turns-per-production input; 0 or more is kept as passed.
			this.produkce=produkce<0 ? planeta.produkce() : produkce;
			// With no picture passed, the kind's own preview picture is used.
			this.obr=obr ?? stavba.Obrnahled_get;
			Invalidate();
		}

		private void karta_stavba_Paint(object sender, PaintEventArgs e)
		{
			// Nothing is drawn until nacti has run, since every figure below comes from the stored
			// kind and colony.
			if (stavba==null) return;
			Graphics g=e.Graphics;
			g.DrawImage(obr, 10, 10);
			int x=190, y=10;
			g.DrawString(stavba.jmeno, caplikace.font10bold, caplikace.brushyellow, x, y);
			// The description wraps inside a box 45 pixels high that ends 10 pixels from the right
			// edge; longer text is clipped there.
			g.DrawString(stavba.popis, caplikace.font8, caplikace.brushwhite, new RectangleF(x, y+20, Width-x-10, 45));
			y=75;
			g.DrawString("Cost: "+stavba.narocnost+" ("+stavba.turns(produkce)+" turns)   Upkeep: "+stavba.cenaprovoz+"   Tiles: "+stavba.pocetpoli+(stavba.typpole==TypPole.Space ? " (orbit)" : ""), caplikace.font8, caplikace.brushwhite, x, y);
			// The cap appears only for a positive maxpocet, e.g. 2 built with maxpocet 3 reads "In
			// colony: 2 / 3", and with 0 just "In colony: 2".
			g.DrawString("In colony: "+planeta.pocetstaveb(stavba)+(stavba.maxpocet>0 ? " / "+stavba.maxpocet : "")+(stavba.lze_obsadit ? "   needs workers" : "")+(stavba.Surovinadruh!=null ? "   consumes "+stavba.Surovinadruh.jmeno : ""), caplikace.font8, caplikace.brushwhite, x, y+16);
			// Yield rows start at y 110; each row that is drawn moves y down 16.
			y=110;
			radek(g, caplikace.obrfood, "Food", stavba.Food_get, x, ref y);
			radek(g, caplikace.obrprod, "Production", stavba.produkce, x, ref y);
			radek(g, caplikace.obrcredit, "Credit", stavba.kredit, x, ref y);
			radek(g, caplikace.obrveda, "Science", stavba.science, x, ref y);
			radek(g, caplikace.obrterraform, caplikace.CJMENOTERRAFORM, stavba.terraform, x, ref y);
			// Back to y 110 for the column under the picture at x 10; zero figures turn into null
			// and are skipped, so the lines that remain close up.
			y=110;
			foreach (string t in new string[]{stavba.tezba>0 ? "Mining: "+stavba.tezba : null, stavba.sklad>0 ? "Storage: "+stavba.sklad : null, stavba.road>0 ? "Road: "+stavba.road : null})
				if (t!=null) { g.DrawString(t, caplikace.font8, caplikace.brushwhite, 10, y); y+=16; }
		}

		private void radek(Graphics g, Bitmap ikona, string text, int hodnota, int x, ref int y)
		{
			// A zero value draws nothing and leaves y as it was, so missing yields leave no gap.
			if (hodnota==0) return;
			g.DrawString(text+":", caplikace.font8, caplikace.brushwhite, x, y);
			// The icon bar starts 90 pixels right of the label and 2 pixels higher, so it lines up
			// with the label's text.
			predek_panel.kreslipas(x+90, y-2, 200, g, ikona, hodnota, 10, Color.White, 80);
			y+=16;
		}
	}
}
