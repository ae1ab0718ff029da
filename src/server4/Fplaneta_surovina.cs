/*
 * Shows one resource of a colony: its icon, five labelled figures and a trade route control below
 * them. The value labels are public fields and start empty; whoever opens the form fills in
 * mining, import, export, consumption and balance. The icon is painted at 15,15 on every repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using server4.moje_komponenty;

namespace server4
{
	/// <summary>
	/// A colony's resource: this turn's mining, import, export, the buildings' consumption and
	/// the balance, with the trade routes that carry it.
	/// </summary>
	public class Fplaneta_surovina : predek_form
	{
		/// <summary>
		/// The five value labels are stored in the order of popisky, so hodnoty[0] is mining and
		/// hodnoty[4] the balance.
		/// </summary>
		public Label lmining;
		public Label limport;
		public Label lexport;
		public Label lcolonyconsum;
		public Label lbalance;
		public predek_traderoute predek_traderoute1;
		private predek_button bclose;

		public Fplaneta_surovina(csurovina surovina)
		{
			Text=surovina.jmeno;
			ClientSize=new Size(460, 330);
			FormBorderStyle=FormBorderStyle.FixedSingle;
			string[] popisky=new string[]{"Mining", "Import", "Export", "Colony consumption", "Balance"};
			Label[] hodnoty=new Label[5];
			for (int i=0; i<5; i++)
			{
				// Rows are 22 px apart from y 15, so the fifth row sits at y 103, above the trade
				// route control at y 130. Captions start at x 60 to leave room for the icon.
				Controls.Add(new Label{Text=popisky[i]+":", Location=new Point(60, 15+22*i), Size=new Size(150, 20), BackColor=Color.Transparent, ForeColor=Color.White});
				hodnoty[i]=new Label{Location=new Point(220, 15+22*i), Size=new Size(80, 20), BackColor=Color.Transparent, ForeColor=caplikace.CCOLORTEXTYEL};
				Controls.Add(hodnoty[i]);
			}
			lmining=hodnoty[0];
			limport=hodnoty[1];
			lexport=hodnoty[2];
			lcolonyconsum=hodnoty[3];
			lbalance=hodnoty[4];
			// The trade route control is created empty here.
			predek_traderoute1=new predek_traderoute{Location=new Point(10, 130), Size=new Size(440, 150)};
			Controls.Add(predek_traderoute1);
			bclose=new predek_button{Text="Close", Location=new Point(170, 292), Size=new Size(120, 25)};
			bclose.Click+=delegate { Close(); };
			Controls.Add(bclose);
			Paint+=delegate(object o, PaintEventArgs e) { e.Graphics.DrawImage(surovina.surovinadruh.Obr_get, 15, 15); };
		}
	}
}
