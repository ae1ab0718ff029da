using System;
using System.Drawing;
using System.Xml;

namespace server4
{
	/// <summary>
	/// A planet kind of planets_druh.xml: its map picture (soubor), the ground of its colony
	/// screen (soubornahled), the base environment (terraform above 0: habitable) and how many
	/// resource tiles its terrain holds.
	/// </summary>
	[Serializable]
	public class cdruhplanet : cdruh
	{
		public int terraform;
		public int surovina_pocet;

		public cdruhplanet(int index, string jmeno, string popis, string soubor, string soubornahled, int terraform, int surovina_pocet) : base(index, jmeno, popis, soubor, soubornahled)
		{
			this.terraform=terraform;
			this.surovina_pocet=surovina_pocet;
		}

		public new static cdruhplanet nactifromxml(int index, XmlNode zaznam)
		{
			string jmeno="", popis="", soubor="", soubornahled="";
			int terraform=0, surovina_pocet=0;
			foreach (XmlNode z in zaznam)
			{
				switch (z.Name)
				{
					case "jmeno": jmeno=z.InnerText.Trim(); break;
					case "popis": popis=z.InnerText.Trim(); break;
					case "soubor": soubor=z.InnerText.Trim(); break;
					case "soubornahled": soubornahled=z.InnerText.Trim(); break;
					case "terraform": terraform=Convert.ToInt32(z.InnerText); break;
					case "surovina_pocet": surovina_pocet=Convert.ToInt32(z.InnerText); break;
				}
			}
			return new cdruhplanet(index, jmeno, popis, soubor, soubornahled, terraform, surovina_pocet);
		}

		/// <summary>
		/// The colony screen's background at x,y: the sky over the colony with the asteroid belt,
		/// a planet near enough to be seen and an own fleet in orbit, then the planet's ground.
		/// </summary>
		public void kresliteren(Graphics g, cplanet planeta, cfleet fleet, bool asteroid, int x, int y)
		{
			g.DrawImage(caplikace.obrspaceoverteren, x, y);
			if (asteroid) g.DrawImage(caplikace.obrasteroidspasbig, x+280, y+40);
			if (planeta!=null)
			{
				g.DrawImage(caplikace.obrplanet, x+860, y+50);
				g.DrawString(planeta.jmeno, caplikace.font8, caplikace.brushgreen, x+860, y+50+caplikace.obrplanet.Height);
			}
			if (fleet!=null)
			{
				g.DrawImage(caplikace.obrfleet, x+300, y+150);
				g.DrawString(fleet.jmeno, caplikace.font8, caplikace.brushgreen, x+300, y+150+caplikace.obrfleet.Height);
			}
			kreslicastplanet(g);
		}

		/// <summary>
		/// The planet's ground under the sky picture.
		/// </summary>
		public void kreslicastplanet(Graphics g)
		{
			g.DrawImage(obrnahled, 0, caplikace.obrspaceoverteren.Height);
		}
	}
}
