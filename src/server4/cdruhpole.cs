using System;
using System.Drawing;

namespace server4
{
	/// <summary>
	/// A tile kind: ground or orbit, optionally holding a resource that mining buildings need.
	/// </summary>
	[Serializable]
	public class cdruhpole : cdruh
	{
		public TypPole typpole;
		/// <summary>
		/// Pixels the tile picture is lifted above the tile's position (0 for flat terrain).
		/// </summary>
		private int vyska;
		private csurovinadruh surovinadruh=null;

		public csurovinadruh Surovinadruh
		{
			get { return surovinadruh; }
			set { surovinadruh=value; }
		}

		/// <param name="typ">0 ground, 1 space (TypPole)</param>
		public cdruhpole(int index, string jmeno, string popis, string soubor, string soubornahled, int vyska, int typ) : base(index, jmeno, popis, soubor, soubornahled)
		{
			this.vyska=vyska;
			this.typpole=(TypPole)typ;
		}

		/// <summary>
		/// Draws the tile and, on a resource tile, the resource's icon in its middle.
		/// </summary>
		public void kresli(Graphics g, int x, int y)
		{
			g.DrawImage(obr, x, y-vyska);
			if (surovinadruh!=null) g.DrawImage(surovinadruh.Obr_get, x+cpole.CHEIGHT-surovinadruh.Obrwidth_get/2, y+20-surovinadruh.Obrheight_get/2-vyska);
		}
	}
}
