using System;
using System.Drawing;

namespace server4
{
	/// <summary>
	/// A trade route of a player: the Traders' convoys carry a resource from a colony that mines it
	/// (odkud) to a colony of the same player that needs it (mistocil, where the convoy heads).
	/// </summary>
	[Serializable]
	public class ctraderoute : cbase
	{
		const int CPIRATED = 10; // turns without income after a convoy is lost to pirates
		chrac hrac;
		public cplanet odkud, mistocil;
		public csurovinadruh surovinadruh;
		int piratedtah = -1; // the turn from which the route brings income again
		bool naceste = false; // a convoy is on its way

		public ctraderoute(int index, chrac hrac, cplanet odkud, cplanet mistocil, csurovinadruh surovinadruh) : base(index, surovinadruh.jmeno)
		{
			this.hrac = hrac;
			this.odkud = odkud;
			this.mistocil = mistocil;
			this.surovinadruh = surovinadruh;
		}

		/// <summary>
		/// What the route carries: the smaller of the two colonies' sizes as cplanet.komodity counts
		/// them, 0 once either colony is no longer the player's.
		/// </summary>
		public int Objem
		{
			get
			{
				int zdroj = 0, spotr = 0;
				odkud.komodity(hrac.index, jmeno, ref zdroj, ref spotr);
				mistocil.komodity(hrac.index, jmeno, ref zdroj, ref spotr);
				return Math.Min(zdroj, spotr);
			}
		}

		public bool Aktivni { get { return caplikace.tahpocet >= piratedtah; } }

		public string Stav { get { return Aktivni ? "active" : "pirated, " + (piratedtah - caplikace.tahpocet) + " turns"; } }

		public string Info { get { return jmeno + ": " + odkud.jmeno + " -> " + mistocil.jmeno + ", " + Objem + " (" + Stav + ")"; } }

		/// <summary>On arrival: the route's next convoy leaves on the owner's next turn.</summary>
		public void firstroutetest()
		{
			naceste = false;
		}

		public void pirated()
		{
			piratedtah = caplikace.tahpocet + CPIRATED;
			if (hrac.human) caplikace.reportadd("Pirates", null, "Pirates attacked the convoy " + jmeno + " " + odkud.jmeno + " -> " + mistocil.jmeno + ", the route brings no income for " + CPIRATED + " turns.");
		}

		public void kreslinahled(Graphics g, Finfo f)
		{
			int y = f.ClientSize.Height - 50;
			g.DrawImage(surovinadruh.Obr_get, 10, y);
			g.DrawString(jmeno + ": " + odkud.jmeno + " -> " + mistocil.jmeno, caplikace.fontbold, caplikace.brushwhite, 60, y);
			g.DrawString(Objem + " per turn, " + Stav, caplikace.font, caplikace.brushgreen, 60, y + 20);
		}

		/// <summary>
		/// Each turn of the player: routes whose colonies no longer produce or need the resource end,
		/// each colony needing a resource gets a route from the nearest colony mining it, and a route
		/// with no convoy on its way sends one (a hidden fleet of the Traders).
		/// </summary>
		public static void tah(chrac hrac)
		{
			for (int i = hrac.atraderoute.Count - 1; i >= 0; i--)
				if (((ctraderoute)hrac.atraderoute[i]).Objem == 0) hrac.atraderoute.RemoveAt(i);
			foreach (csurovinadruh sd in caplikace.asurovinadruh)
				foreach (cplanet kam in cmapa.aplanet)
				{
					int zdroj = 0, spotr = 0;
					kam.komodity(hrac.index, sd.jmeno, ref zdroj, ref spotr);
					if (spotr == 0 || hrac.traderoutes(kam, sd).Count > 0) continue;
					cplanet odkud = null;
					foreach (cplanet p in cmapa.aplanet)
					{
						zdroj = 0;
						p.komodity(hrac.index, sd.jmeno, ref zdroj, ref spotr);
						if (zdroj > 0 && (odkud == null || kam.vzdalenost(p) < kam.vzdalenost(odkud))) odkud = p;
					}
					if (odkud != null) hrac.atraderoute.Add(new ctraderoute(hrac.atraderoute.Count, hrac, odkud, kam, sd));
				}
			chrac traders = (chrac)caplikace.ahrac.najdi(caplikace.CCIVTRADERS);
			foreach (ctraderoute r in hrac.atraderoute)
				if (!r.naceste)
				{
					r.naceste = true;
					cfleettrade f = new cfleettrade(traders.afleet.Count, r.odkud.xget, r.odkud.yget, "Convoy " + r.jmeno, ((cciv)caplikace.aciv.najdi(traders.civilizaceget)).druhfleet(), traders, r);
					f.addship(traders.shipnew(caplikace.CCONSTRUCTORSHIP));
					traders.afleet.Add(f);
				}
		}
	}
}
