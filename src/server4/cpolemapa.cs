using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace server4
{
	/// <summary>
	/// A planet's terrain on the colony screen: diamond tiles (80x40) of ground below the
	/// horizon and of orbit above it, sized by the planet, with the buildings placed on them.
	/// </summary>
	[Serializable]
	public class cpolemapa
	{
		private mujarraylist apole=new mujarraylist();
		private mujarraylist apolestavba=new mujarraylist();
		private csurovinadruh surovinadruh;
		private int colonysize=0;
		private int bonusfood=0;
		/// <summary>
		/// The kind the player chose to build and is placing with the mouse (null: none).
		/// </summary>
		private cdruhstavba stavbavyber=null;
		private int indexmys=-1;

		/// <summary>
		/// Ground rows start just below y (the horizon) at x; the orbit rows lie 130 above it.
		/// </summary>
		public cpolemapa(int x, int y, int velikost, int surovina_pocet, csurovinadruh surovinadruh)
		{
			this.surovinadruh=surovinadruh;
			for (int r=0; r<3+velikost/2; r++)
				for (int s=0; s<3+velikost/4; s++)
					apole.Add(new cpole(apole.Count, x+40*(r%2)+80*s, y+10+20*r, caplikace.poleground));
			int pocetground=apole.Count;
			for (int r=0; r<2; r++)
				for (int s=0; s<2+velikost/5; s++)
					apole.Add(new cpole(apole.Count, x+80+40*(r%2)+80*s, y-130+20*r, caplikace.polespace));
			if (surovinadruh==null) return;
			cdruhpole pole=null;
			foreach (cdruhpole d in caplikace.apolesurovinadruh) if (d.Surovinadruh==surovinadruh) pole=d;
			Random rnd=new Random(velikost*100+surovina_pocet);
			for (int i=0; i<Math.Min(surovina_pocet, pocetground); i++)
			{
				cpole p;
				do p=(cpole)apole[rnd.Next(pocetground)]; while (p.druh==pole);
				p.druh=pole;
			}
		}

		private bool hotova(string jmeno)
		{
			foreach (cpolestavba b in apolestavba) if (b.druh.jmeno==jmeno && b.Hotovo) return true;
			return false;
		}

		public bool Palac_get { get { return hotova(caplikace.CBUILDPALAC); } }
		public bool Shipyard_get { get { return hotova(caplikace.CBUILDSHIPYARD); } }
		public bool Spaceport_get { get { return hotova(caplikace.CBUILDSPACEPORT); } }

		public int Pocetpolizastavenych_get
		{
			get
			{
				int n=0;
				foreach (cpole p in apole) if (p.Stavba!=null) n++;
				return n;
			}
		}

		/// <summary>
		/// Buildings of the kind, finished or under construction.
		/// </summary>
		public int pocetstaveb(cdruhstavba druhstavba)
		{
			int n=0;
			foreach (cpolestavba b in apolestavba) if (b.druh.jmeno==druhstavba.jmeno) n++;
			return n;
		}

		private int obsazenych()
		{
			int n=0;
			foreach (cpolestavba b in apolestavba) if (b.Obsazeno) n++;
			return n;
		}

		/// <summary>
		/// Whether the kind fits with its top tile on p (a building of four tiles needs the three
		/// tiles below free as well).
		/// </summary>
		private bool lze(cdruhstavba d, cpole p)
		{
			if (!d.stavbaok(p, pocetstaveb(d))) return false;
			if (d.pocetpoli==4)
				foreach (int i in cpolestavba.pole4(p, apole))
					if (i<0 || !d.stavbaok((cpole)apole[i], 0)) return false;
			return true;
		}

		private cpole volnepole(cdruhstavba d, int position)
		{
			if (position>=0 && position<apole.Count && lze(d, (cpole)apole[position])) return (cpole)apole[position];
			foreach (cpole p in apole) if (lze(d, p)) return p;
			return null;
		}

		private void postav(cdruhstavba d, int index, int procento)
		{
			apolestavba.Add(new cpolestavba(index, d, procento, apole, surovinadruh ?? (csurovinadruh)caplikace.asurovinadruh[0]));
		}

		/// <summary>
		/// Places a finished building of the kind on the tile position, or on the first tile it
		/// fits when that one does not do (-1: the first tile).
		/// </summary>
		public void pridejstavbu(string jmeno, int position)
		{
			cdruhstavba d=(cdruhstavba)caplikace.adruhstavba.najdi(jmeno);
			cpole p=volnepole(d, position);
			if (p==null) return;
			postav(d, p.index, 100);
			prepocet();
		}

		public void pridejstavbu(string jmeno)
		{
			pridejstavbu(jmeno, -1);
		}

		/// <summary>
		/// Finished roads from both lower tips of the colony center down to the edge of the ground.
		/// </summary>
		public void pridejdopravnitrasu()
		{
			cdruhstavba d=(cdruhstavba)caplikace.adruhstavba.najdi(caplikace.CBUILDROAD);
			foreach (int smer in new int[]{1, -1})
			{
				cpole akt=null;
				foreach (cpole p in apole)
					if (p.Stavba!=null && p.Stavba.jmeno==caplikace.CBUILDCENTRUM && (akt==null || smer*p.x>smer*akt.x)) akt=p;
				while (akt!=null)
				{
					cpole dalsi=null;
					foreach (cpole p in apole) if (p.x==akt.x+smer*cpole.CHEIGHT && p.y==akt.y+20 && lze(d, p)) dalsi=p;
					if (dalsi!=null) postav(d, dalsi.index, 100);
					akt=dalsi;
				}
			}
			prepocet();
		}

		private int silnice(cpole p)
		{
			foreach (cpolestavba b in apolestavba) if (b.testpole(p)) return b.Road_get;
			return 0;
		}

		/// <summary>
		/// The road network: finished road tiles joined to the colony center, directly or through
		/// other such roads, carry their road value in roadcon; then each building reads its
		/// road link and the farms' food bonus.
		/// </summary>
		private void prepocet()
		{
			ArrayList sit=new ArrayList();
			foreach (cpole p in apole)
			{
				p.roadcon=0;
				if (p.Stavba!=null && p.Stavba.jmeno==caplikace.CBUILDCENTRUM) sit.Add(p);
			}
			for (int i=0; i<sit.Count; i++)
				foreach (cpole p in apole)
					if (p.roadcon==0 && p.sousednipole4((cpole)sit[i]) && silnice(p)>0)
					{
						p.roadcon=silnice(p);
						sit.Add(p);
					}
			foreach (cpolestavba b in apolestavba) b.prepocti(apole, bonusfood);
		}

		public void vypocet_zaklad(cplanet planeta)
		{
			bonusfood=planeta.Terraform_food_get;
			prepocet();
		}

		/// <summary>
		/// Production goes to the first building under construction; returns it on the turn it is
		/// finished (staffed then as workers allow), otherwise null.
		/// </summary>
		public cstavbapredek tah(int produkce, int colonysize)
		{
			foreach (cpolestavba b in apolestavba)
				if (!b.Hotovo)
				{
					cstavbapredek hotovo=b.tah(produkce);
					if (hotovo!=null)
					{
						iqobsazenost(colonysize);
						prepocet();
					}
					return hotovo;
				}
			return null;
		}

		/// <summary>
		/// Matches the staffed buildings to the workers (one per unit of colony size): the palace
		/// first and never released; surplus staff leave from the last buildings.
		/// </summary>
		public void iqobsazenost(int colonysize)
		{
			this.colonysize=colonysize;
			ArrayList poradi=new ArrayList();
			foreach (cpolestavba b in apolestavba)
				if (b.druh.jmeno==caplikace.CBUILDPALAC) poradi.Insert(0, b); else poradi.Add(b);
			int n=obsazenych();
			for (int i=poradi.Count-1; i>=0 && n>colonysize; i--)
			{
				cpolestavba b=(cpolestavba)poradi[i];
				if (b.Obsazeno && b.druh.jmeno!=caplikace.CBUILDPALAC) { b.Obsazeno=false; n--; }
			}
			foreach (cpolestavba b in poradi)
				if (n<colonysize && !b.Obsazeno && b.Hotovo_a_lzeobsadit) { b.Obsazeno=true; n++; }
		}

		public void clickresource(int colonysize, MouseEventArgs e)
		{
			foreach (cpolestavba b in apolestavba) if (b.click_resource(e.X, e.Y, obsazenych(), colonysize)) break;
		}

		/// <summary>
		/// The governor: when nothing is under construction, starts the first building the
		/// iq_stavba rules allow for the colony's counts and size; kinds with no tile left count
		/// as used up.
		/// </summary>
		public void iqpridejstavbu()
		{
			cseznam seznam=new cseznam();
			foreach (cpolestavba b in apolestavba)
			{
				if (!b.Hotovo) return;
				seznam.pridej(b.druh.jmeno, 1);
			}
			foreach (cdruhstavba d in caplikace.adruhstavba) if (volnepole(d, -1)==null) seznam.pridej(d.jmeno, 100000);
			cdruhstavba vyber=caplikace.iqstavba(seznam, colonysize);
			if (vyber!=null) postav(vyber, volnepole(vyber, -1).index, 0);
		}

		/// <summary>
		/// The sum of the buildings' yield of the kind; a building short of the resource it
		/// consumes (from the colony's stocks asurovina) yields nothing.
		/// </summary>
		public int vypocet(TypParametru typ, int colonysize, mujarraylist asurovina)
		{
			mujarraylist zasoby=new mujarraylist();
			foreach (csurovina s in asurovina) zasoby.Add(new cbase(s.Pocet-1, s.jmeno));
			int v=0;
			foreach (cpolestavba b in apolestavba)
			{
				if (!b.testsurovina(zasoby)) continue;
				switch (typ)
				{
					case TypParametru.Credit: v+=b.Credit_get; break;
					case TypParametru.Terraform: v+=b.Terraform_get; break;
					case TypParametru.Terraform_plus: v+=b.Terraform_plus_get; break;
					case TypParametru.Terraform_minus: v+=b.Terraform_minus_get; break;
					case TypParametru.Tezba: v+=b.Tezba_get; break;
					case TypParametru.Production: v+=b.Produkce_get; break;
					case TypParametru.Food: v+=b.Food_get; break;
					case TypParametru.Science: v+=b.Science_get; break;
					case TypParametru.Sklad: v+=b.Sklad_get; break;
				}
			}
			return v;
		}

		/// <summary>
		/// Units of the resource the finished buildings consume each turn (one per tile).
		/// </summary>
		public int surovina_spotreba(string jmeno)
		{
			int v=0;
			foreach (cpolestavba b in apolestavba)
				if (b.Hotovo && b.druh.Surovinadruh!=null && b.druh.Surovinadruh.jmeno==jmeno) v+=b.druh.pocetpoli;
			return v;
		}

		public int cost()
		{
			int v=0;
			foreach (cpolestavba b in apolestavba) v+=b.Cost_get;
			return v;
		}

		public int radar()
		{
			int v=0;
			foreach (cpolestavba b in apolestavba) v+=b.Radar_get;
			return v;
		}

		/// <summary>
		/// Forests die below an environment of 50 and lichens below 30, one per turn; false when
		/// one died.
		/// </summary>
		public bool kontrolaenviroment(int terraform)
		{
			foreach (cpolestavba b in apolestavba)
				if ((b.druh.jmeno==caplikace.CBUILDFOREST && terraform<50) || (b.druh.jmeno==caplikace.CBUILDLICHEN && terraform<30))
				{
					b.destrukce(apole, apolestavba);
					prepocet();
					return false;
				}
			return true;
		}

		public void zrusstavbu(string jmeno)
		{
			foreach (cpolestavba b in apolestavba.ToArray()) if (b.druh.jmeno==jmeno) b.destrukce(apole, apolestavba);
			prepocet();
		}

		public void destroyall()
		{
			foreach (cpolestavba b in apolestavba.ToArray()) b.destrukce(apole, apolestavba);
			stavbavyber=null;
			prepocet();
		}

		/// <summary>
		/// The ship or unit under construction waits at the colony's shipyards (null: none).
		/// </summary>
		public void pridejstavbulode(cship ship)
		{
			foreach (cpolestavba b in apolestavba) if (b.Shipyard_get) b.shipbuild=ship;
		}

		/// <summary>
		/// Lets the player choose a kind for the tile type; it is then placed with a click.
		/// Nothing that grows (food or environment) can be built on an asteroid.
		/// </summary>
		public void clickbuttonbuild(cplanet planeta, bool asteroid, TypPole typpole)
		{
			Fplaneta_build_new f=new Fplaneta_build_new(planeta, typpole);
			f.ShowDialog();
			stavbavyber=f.vyber();
			if (stavbavyber!=null && asteroid && (stavbavyber.Food_get>0 || stavbavyber.terraform>0))
			{
				MessageBox.Show("Na asteroidu nelze postavit: "+stavbavyber.jmeno, planeta.jmeno);
				stavbavyber=null;
			}
		}

		/// <summary>
		/// With a chosen kind, a left click on a tile where it fits starts it there; any other
		/// button drops the choice. True when the terrain changed.
		/// </summary>
		public bool click(cplanet planeta, MouseEventArgs e)
		{
			if (stavbavyber==null) return false;
			if (e.Button!=MouseButtons.Left)
			{
				stavbavyber=null;
				return true;
			}
			foreach (cpole p in apole)
				if (p.click(e.X, e.Y) && lze(stavbavyber, p))
				{
					postav(stavbavyber, p.index, 0);
					stavbavyber=null;
					vypocet_zaklad(planeta);
					return true;
				}
			return false;
		}

		/// <summary>
		/// True when, with a chosen kind, the cursor moved onto another tile (the marks change).
		/// </summary>
		public bool mousemove(int mx, int my, cplanet planeta)
		{
			if (stavbavyber==null) return false;
			int index=-1;
			foreach (cpole p in apole) if (p.click(mx, my)) index=p.index;
			if (index==indexmys) return false;
			indexmys=index;
			return true;
		}

		public void kresli(Graphics g, mujarraylist asurovina, int colonysize, Fplaneta fplaneta)
		{
			foreach (cpole p in apole) p.kresli(g);
			foreach (cpolestavba b in apolestavba) b.kresli(g, apole);
			if (stavbavyber==null || fplaneta.checkresourcemanager.Checked) return;
			foreach (cpole p in apole) if (lze(stavbavyber, p)) p.kresli_dostupne(g);
			g.DrawString("Build: "+stavbavyber.jmeno+" (right button: cancel)", caplikace.font10bold, caplikace.brushyellow, 280, 100);
			if (indexmys<0) return;
			cpole pm=(cpole)apole[indexmys];
			bool ok=lze(stavbavyber, pm);
			int[] da=stavbavyber.pocetpoli==4 ? cpolestavba.pole4(pm, apole) : new int[]{pm.index};
			foreach (int i in da)
				if (i>-1 && ((cpole)apole[i]).kresli_inverze(g, stavbavyber) && !ok) ((cpole)apole[i]).kresli_obsazene(g);
		}

		public void kresli_resource_manager(Graphics g, mujarraylist asurovina, int colonysize, Fplaneta fplaneta)
		{
			foreach (cpolestavba b in apolestavba) b.kresliresource(g);
			g.DrawString("Workers: "+obsazenych()+" / "+colonysize, caplikace.font10bold, caplikace.brushyellow, 280, 35);
		}

		/// <summary>
		/// Puts the colony screen's train on the colony's chain of road tiles, from one end.
		/// </summary>
		public void nastavvlak()
		{
			ArrayList sil=new ArrayList();
			foreach (cpole p in apole) if (silnice(p)>0) sil.Add(p);
			cpole akt=sil.Count>0 ? (cpole)sil[0] : null;
			foreach (cpole p in sil)
			{
				int n=0;
				foreach (cpole q in sil) if (q.sousednipole4(p)) n++;
				if (n<=1) { akt=p; break; }
			}
			ArrayList trasa=new ArrayList();
			while (akt!=null)
			{
				sil.Remove(akt);
				trasa.Add(new PointF(akt.x+cpole.CWIDTH/2, akt.y+cpole.CHEIGHT/2));
				cpole dalsi=null;
				foreach (cpole p in sil) if (p.sousednipole4(akt)) { dalsi=p; break; }
				akt=dalsi;
			}
			caplikace.vlak.nastav(trasa);
		}

		/// <summary>
		/// The ground battle on this terrain; Fplaneta_battleground takes the dead off both sides
		/// when it closes (konec).
		/// </summary>
		public void showform_battleground(cplanet planeta, cfleet fleet)
		{
			Fplaneta_battleground f=new Fplaneta_battleground(planeta, apole, apolestavba, fleet);
			f.ShowDialog();
		}
	}
}
