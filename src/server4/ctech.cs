using System;
using System.Drawing;
using server4.moje_komponenty;

namespace server4
{
	/// <summary>
	/// One technology of a player: its level, the science gathered towards the next level and what
	/// the level gives (bonusget). The module techs carry the module names.
	/// </summary>
	[Serializable]
	public class ctech : cbase
	{
		public int level;
		public int veda = 0; // science gathered towards the next level
		public string popis;

		public ctech(int index, string jmeno, int level) : base(index, jmeno)
		{
			this.level = level;
			cmodul modul = (cmodul)caplikace.amodules.najdi(jmeno);
			if (jmeno == caplikace.CTECHBASICRESEARCH) popis = "Basic research allows the other technologies to rise one level above it.";
			else if (jmeno == caplikace.CTECHFLEETSIZE) popis = "Navigation of bigger fleets: more ships in one fleet.";
			else if (jmeno == caplikace.CTECHSHIPSIZE) popis = "Construction of bigger ships.";
			else if (jmeno == caplikace.CTECHGOV) popis = "Government: happiness and reach of the administration in a bigger empire.";
			else if (jmeno == caplikace.CBUILDRADAR) popis = "Range of the colonies' radars and levels of the radar module.";
			else if (modul != null) popis = modul.popis;
		}

		/// <summary>Science a level costs: 10 for level 0, then 10 more per level.</summary>
		public int Cena { get { return 10 * (level + 1); } }

		/// <summary>
		/// What the level gives: Basic research the highest level of the other techs, Fleet navigation
		/// the ships in a fleet, Government the planets governed without unhappiness, Radar the range
		/// of a radar building; module techs (and Ship construction) their level.
		/// </summary>
		public int bonusget
		{
			get
			{
				if (jmeno == caplikace.CTECHBASICRESEARCH) return level + 1;
				if (jmeno == caplikace.CTECHFLEETSIZE) return level + 3;
				if (jmeno == caplikace.CTECHGOV) return level + 2;
				if (jmeno == caplikace.CBUILDRADAR) return 100 + 50 * level;
				return level;
			}
		}

		public string Bonuspopis_get
		{
			get
			{
				if (jmeno == caplikace.CTECHBASICRESEARCH) return "Other technologies up to level " + bonusget;
				if (jmeno == caplikace.CTECHFLEETSIZE) return "Fleet size: " + bonusget + " ships";
				if (jmeno == caplikace.CTECHGOV) return "Government bonus: +" + bonusget + " happiness";
				if (jmeno == caplikace.CBUILDRADAR) return "Radar range: " + bonusget;
				if (jmeno == caplikace.CTECHSHIPSIZE) return "Ship construction level " + level;
				return "Module levels 0 - " + (level - 1);
			}
		}

		/// <summary>
		/// Adds science to the level under research; true when it reached the cost and the level
		/// rose (the rest is kept towards the next one).
		/// </summary>
		public bool pridejvedu(int science)
		{
			veda += science;
			if (veda < Cena) return false;
			veda -= Cena;
			level++;
			return true;
		}

		/// <summary>Science per turn of a player: the sum over its colonies.</summary>
		public static int sciencetah(chrac hrac)
		{
			int science = 0;
			foreach (cplanet planet in cmapa.aplanet)
				if (planet.Idciv == hrac.index) science += planet.science();
			return science;
		}

		/// <summary>Draws the progress into the panel and says in how many turns the level rises.</summary>
		public string infopopis(int sciencetah, predek_panel panel)
		{
			panel.nactihodnota(caplikace.obrveda, veda, Cena);
			if (sciencetah <= 0) return "Science " + veda + " / " + Cena + ", no science";
			return "Science " + veda + " / " + Cena + ", next level in " + ((Cena - veda + sciencetah - 1) / sciencetah) + " turns";
		}

		public void kresli(Graphics g, int x, int y)
		{
			g.DrawString("Level " + level, caplikace.fontbold, caplikace.brushwhite, x + 4, y + 4);
			predek_panel.kreslipas(x + 4, y + 24, 240, g, caplikace.obrveda, level, Math.Max(level, 10));
			g.DrawString("Science " + veda + " / " + Cena, caplikace.font, caplikace.brushwhite, x + 4, y + 60);
			cmodul modul = (cmodul)caplikace.amodules.najdi(jmeno);
			if (modul != null && level > 0) g.DrawString(modul.popismodulu(level - 1), caplikace.font8, caplikace.brushgreen, x + 4, y + 80);
		}
	}
}
