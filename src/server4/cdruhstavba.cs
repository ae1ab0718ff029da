using System;
using System.Drawing;
using System.Xml;

namespace server4
{
	/// <summary>
	/// A building kind of stavba_druh.xml: where it stands (ground or orbit, one or four tiles) and
	/// what a finished building of it yields or costs each turn.
	/// </summary>
	[Serializable]
	public class cdruhstavba : cdruhstavbapredek
	{
		public TypPole typpole;
		public int pocetpoli=1;
		public bool lze_obsadit;
		public int road;
		public int tezba;
		public int cenaprovoz;
		private int food;
		public int produkce;
		public int kredit;
		public int science;
		public int sklad;
		public int terraform;
		/// <summary>
		/// How many buildings of the kind one colony may hold; 0 means no limit.
		/// </summary>
		public int maxpocet;
		private csurovinadruh surovinadruh;

		public int Food_get
		{
			get { return food; }
		}

		/// <summary>
		/// The resource a finished building of the kind consumes, one unit per tile and turn (null: none).
		/// </summary>
		public csurovinadruh Surovinadruh
		{
			get { return surovinadruh; }
		}

		public cdruhstavba(int index, string jmeno, string popis, string soubor, int narocnost) : base(index, jmeno, popis, soubor, soubor, narocnost) {}

		public new static cdruhstavba nactifromxml(int index, XmlNode zaznam)
		{
			string jmeno="", popis="", soubor="";
			int narocnost=1;
			foreach (XmlNode z in zaznam)
			{
				switch (z.Name)
				{
					case "jmeno": jmeno=z.InnerText.Trim(); break;
					case "popis": popis=z.InnerText.Trim(); break;
					case "soubor": soubor=z.InnerText.Trim(); break;
					case "narocnost": narocnost=Convert.ToInt32(z.InnerText); break;
				}
			}
			cdruhstavba d=new cdruhstavba(index, jmeno, popis, soubor, narocnost);
			foreach (XmlNode z in zaznam)
			{
				string t=z.InnerText.Trim();
				switch (z.Name)
				{
					case "typpole": d.typpole=(TypPole)Enum.Parse(typeof(TypPole), t); break;
					case "pocetpoli": d.pocetpoli=Convert.ToInt32(t); break;
					case "lze_obsadit": d.lze_obsadit=(t=="1"); break;
					case "road": d.road=Convert.ToInt32(t); break;
					case "tezba": d.tezba=Convert.ToInt32(t); break;
					case "cenaprovoz": d.cenaprovoz=Convert.ToInt32(t); break;
					case "food": d.food=Convert.ToInt32(t); break;
					case "produkce": d.produkce=Convert.ToInt32(t); break;
					case "kredit": d.kredit=Convert.ToInt32(t); break;
					case "science": d.science=Convert.ToInt32(t); break;
					case "sklad": d.sklad=Convert.ToInt32(t); break;
					case "terraform": d.terraform=Convert.ToInt32(t); break;
					case "maxpocet": d.maxpocet=Convert.ToInt32(t); break;
					case "surovina": d.surovinadruh=(csurovinadruh)caplikace.asurovinadruh.najdi(t); break;
				}
			}
			return d;
		}

		/// <summary>
		/// Whether the kind may be started on the tile of the planet: a free tile of its type, a
		/// resource on it for mining, and the colony's limit of the kind not reached.
		/// </summary>
		public bool stavbaok(cpole pole, cplanet planeta)
		{
			return stavbaok(pole, planeta.pocetstaveb(this));
		}

		public bool stavbaok(cpole pole, int pocetstaveb)
		{
			if (pole.druh==null || pole.Stavba!=null || pole.druh.typpole!=typpole) return false;
			if (tezba>0 && pole.druh.Surovinadruh==null) return false;
			return maxpocet==0 || pocetstaveb<maxpocet;
		}

		/// <summary>
		/// A building of four tiles is drawn from the left tip of its large diamond, 40 left of its
		/// top tile.
		/// </summary>
		public void kresli(Graphics g, cpole pole)
		{
			if (pocetpoli==4) g.DrawImage(obr, pole.x-cpole.CHEIGHT, pole.y);
			else g.DrawImage(obr, pole.x, pole.y);
		}

		/// <summary>
		/// A road tile is drawn joined to the road tiles beside it: one diagonal, the other, or
		/// an end piece when it has no road neighbour.
		/// </summary>
		public void kresli(Graphics g, cpole pole, mujarraylist apolemapa)
		{
			bool ns=false, ew=false;
			foreach (cpole p in apolemapa)
			{
				if (p.Stavba==null || p.Stavba.road==0 || !p.sousednipole4(pole)) continue;
				if ((p.x-pole.x)*(p.y-pole.y)>0) ns=true;
				else ew=true;
			}
			if (ns) g.DrawImage(caplikace.obrcesta_ns, pole.x, pole.y);
			if (ew) g.DrawImage(caplikace.obrcesta_ew, pole.x, pole.y);
			if (!ns && !ew) g.DrawImage(caplikace.obrcesta_end, pole.x, pole.y);
		}
	}
}
