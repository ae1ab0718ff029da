/*
 * Models a building placed on one or four map tiles: which tiles it covers, how far construction
 * has progressed and whether workers occupy it. Most output getters return zero until the building
 * is finished, and several also need it occupied. prepocti stores the food bonus and the road
 * connection value, which Food_get, Credit_get and Roadconstavba then read. The drawing methods
 * paint either the finished type or a construction stage image, with worker, road and resource
 * overlays on top.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using nutility;

namespace server4
{
	[Serializable]
	public class cpolestavba:cstavbapredek
	{
		public cdruhstavba druh;

		/// <summary>
		/// Only the Obsazeno setter and click_resource set this field to true, and both check
		/// lze_obsadit first. Getters gated on obsazeno therefore give zero for types that cannot
		/// be occupied, while the getters based on Funkcnibudova still count them.
		/// </summary>
		private bool obsazeno=false;
		/// <summary>
		/// obsazeno - nese informaci o tom, zda je stavba obsazena pracovní silou; stavbu, kterou nelze obsadit, 
		/// nelze nastavit jako obsazenou
		/// </summary>
		public bool Obsazeno
		{
			get{return obsazeno;}
			set
			{
				if(druh.lze_obsadit==false) obsazeno=false;
				else obsazeno=value;
			}
		}

		/// <summary>
		/// Funkcnibudova - informuje o tom, že stavba již je hotová a zároveň je obsazená
		/// </summary>
		public bool Funkcnibudova
		{
			get
			{
				bool funkcnibudova=false;

				// A finished type that cannot be occupied counts as working without any workers.
				if(this.Hotovo) if(this.obsazeno==true || this.druh.lze_obsadit==false) funkcnibudova=true;

				return funkcnibudova;
			}
		}

		public bool Hotovo_a_lzeobsadit
		{
			get
			{
				if(Hotovo==true && druh.lze_obsadit==true) return true;
				else return false;
			}
		}

		private int roadconstavba=0;
		public int Roadconstavba
		{
			get
			{
				// Road buildings report no connection bonus of their own; only non-road buildings
				// pass on the value that prepocti found.
				if(this.Road_get==0)
				{
					return this.roadconstavba;
				}
				else return 0;
			}
		}
		public int Road_get
		{
			get
			{
				if(this.Hotovo==true) return this.druh.road;
				else return 0;
			}
		}
		public int Cost_get
		{
			get
			{
				if(this.Hotovo==true) return this.druh.cenaprovoz;
				else return 0;
			}
		}
		public int Food_get
		{
			get
			{
				// bonusfood, stored by prepocti, is added only for types that produce food, so a
				// building with no food output never gets it.
				if(this.Funkcnibudova==true && this.druh.Food_get>0) return this.druh.Food_get+bonusfood;
				else return 0;
			}
		}
		public int Produkce_get
		{
			get
			{
				if(this.Hotovo&&this.obsazeno) return this.druh.produkce;
				else return 0;
			}
		}
		public int Credit_get
		{
			get
			{
				if(this.Hotovo&&this.obsazeno)
				{
					// Example: a type with kredit 2 beside a road whose roadcon is 3 yields 5 once
					// it is finished and occupied.
					return this.druh.kredit+roadconstavba;
				}
				else return 0;
			}
		}
		public int Radar_get
		{
			get
			{
				// The bonus comes from the current player's radar tech entry, cast to ctech, and
				// not from the building type.
				if(this.druh.jmeno==caplikace.CBUILDRADAR && this.Hotovo==true && obsazeno==true) return ((ctech)caplikace.aktualnihrac.atech.najdi(caplikace.CBUILDRADAR)).bonusget;
				else return 0;
			}
		}
		public int Sklad_get
		{
			get
			{
				if(this.Hotovo==true && this.obsazeno==true) return this.druh.sklad;
				else return 0;
			}
		}
		public int Science_get
		{
			get
			{
				if(this.Hotovo&&this.obsazeno) return this.druh.science;
				else return 0;
			}
		}
		public int Tezba_get
		{
			get
			{
				int hod=0;
				if(this.Hotovo&&this.obsazeno) hod=this.druh.tezba;
			   
				return hod;
			}
		}
		public int Terraform_get
		{
			get
			{
				if(this.Funkcnibudova==true) return this.druh.terraform;
				else return 0;
			}
		}
		public int Terraform_plus_get
		{
			get
			{
				if(this.Funkcnibudova==true && this.druh.terraform>0) return this.druh.terraform;
				else return 0;
			}
		}
		public int Terraform_minus_get
		{
			get
			{
				if(this.Funkcnibudova==true && this.druh.terraform<0) return this.druh.terraform;
				else return 0;
			}
		}

		public bool Shipyard_get
		{
			get
			{
				// Depends only on the type name, not on whether construction has finished.
				if(this.druh.jmeno==caplikace.CBUILDSHIPYARD)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		public cship shipbuild=null;

		/// <summary>
		/// Tiles this building covers, in the order the constructor adds them: element 0 is the
		/// anchor tile, and for four-tile types the rest follow in pole4 slot order, skipping
		/// missing ones.
		/// </summary>
		private mujarraylist apole=new mujarraylist();

		/// <summary>
		/// vrací pozici X pro kreslení údajů o stavbě (u jednoho pole jeho střed, jinak podle druhého pole stavby)
		/// </summary>
		private int X_stred_get
		{
			get
			{
				// Example: a single tile at (100,60) gives 140; with more tiles the result is
				// element 1's x plus 20.
				if(this.apole.Count==1) return ((cpole)this.apole[0]).x+cpole.CWIDTH/2;
				else return ((cpole)this.apole[1]).x+(cpole.CWIDTH)/4;
			}
		}

		/// <summary>
		/// vrací pozici Y pro kreslení údajů o stavbě (u jednoho pole jeho střed, jinak podle druhého pole stavby)
		/// </summary>
		private int Y_stred_get
		{
			get
			{
				// A single tile at (100,60) gives 80; with more tiles the result is element 1's y
				// plus 60.
				if(this.apole.Count==1) return ((cpole)this.apole[0]).y+cpole.CHEIGHT/2;
				else return ((cpole)this.apole[1]).y+cpole.CHEIGHT+cpole.CHEIGHT/2;
			}
		}

		public csurovinadruh druhsurovina;

		private int bonusfood=0;

		public cpolestavba(int index,cdruhstavba druh,int stavprocento,mujarraylist apole,csurovinadruh druhsurovina):base(index,druh)
		{
			this.druh=druh;
			this.druhsurovina=druhsurovina;
			// Turns the percentage into build points with integer division, e.g. 50 percent of
			// narocnost 300 gives stav 150.
			stav=stavprocento*druh.narocnost/100;
			this.shipbuild=null;

			cpole lp=(cpole)apole[index];

			// Only counts of 1 and 4 place any tiles; any other pocetpoli leaves this.apole empty.
			if(druh.pocetpoli==1)
			{
				//prvek zde stojí pouze sám, není nutné testovat pole, prostě se tam postaví!
				((cpole)apole.najdi(index)).Stavba=druh;

				this.apole.Add(lp);
			}

			if(druh.pocetpoli==4)
			{
				//pole bychom měli najít a ojbjekty zde umístit, abychom mohli prvek nakreslit!
				int[]da=pole4(lp,apole);

				// Missing neighbours come back as -1 and are skipped, so near the map edge the
				// building may cover fewer than four tiles.
				for(int i=0;i<druh.pocetpoli;i++)
				{
					if(da[i]>-1)
					{
						((cpole)apole[da[i]]).Stavba=druh;

						this.apole.Add((cpole)apole[da[i]]);
					}
				}
			}
		}

		/// <summary>
		/// metoda vrací indexy polí, která zabírá stavba o 4 polích (-1, pokud pole neexistuje)
		/// </summary>
		public static int[] pole4(cpole lp,mujarraylist apole)
		{
			int[]da=new int[]{-1,-1,-1,-1};

			da[0]=lp.index;

			// Scans the whole list. The anchor is the top tile, and the other tiles lie at lower
			// right (x+40,y+20), lower left (x-40,y+20) and directly below (x,y+40), filling slots
			// 1, 2 and 3.
			foreach(cpole pole in apole)
			{
				if(pole.x==lp.x+40 && pole.y==lp.y+20)
				{
					da[1]=pole.index;
				}
				if(pole.x==lp.x-40 && pole.y==lp.y+20)
				{
					da[2]=pole.index;
				}
				if(pole.x==lp.x && pole.y==lp.y+40)
				{
					da[3]=pole.index;
				}
			}

			return da;
		}

		public void destrukce(mujarraylist apole,mujarraylist apolestavba)
		{
			// Matches tiles by index and clears Stavba on the map list's tiles, so they can take
			// new buildings; then it removes this building from apolestavba.
			foreach(cpole pol in this.apole)
			{
				foreach(cpole pole in apole)
				   if(pol.index==pole.index) pole.Stavba=null;
			}
			
			apolestavba.Remove(this);
		}

		public bool click(int x,int y)
		{
			bool click=false;

			foreach(cpole lp in apole)
			{
				if(lp.click(x,y))
				{
					click=true;

					break;
				}
			}

			return click;
		}

		public bool testpole(cpole lp)
		{
			bool test=false;

			foreach(cpole pole in this.apole)
			{
				// Compares coordinates rather than indices, so a tile object taken from another
				// list still matches.
				if(pole.x==lp.x && pole.y==lp.y)
				{
					test=true;

					break;
				}
			}

			return test;
		}

		public bool click_resource(int x,int y,int pocetpoliobsazenych,int colonysize)
		{
			// Returns true whenever the click lands on the building, even when only a message box
			// was shown and nothing changed.
			if(this.click(x,y))
			{
				if(this.obsazeno==true)
				{
					// The palace can never be vacated.
					if(this.druh.jmeno==caplikace.CBUILDPALAC)
					{
						MessageBox.Show("Stavba "+caplikace.CBUILDPALAC+" musí být vždy obsazena.");
					}
					else this.obsazeno=false;
				}
				else
				{
					if(this.druh.lze_obsadit==false)
					{
						MessageBox.Show("Toto místo nelze trvale obsadit.");
					}
					else
					{
						//může zde stát, pokud nejsou obsazena všechna pole
						if(pocetpoliobsazenych<colonysize)
						{
                            // Example: with colonysize 5, five worked tiles refuse the request,
                            // while four allow it.
                            this.obsazeno=true;
						}
						else
						{
							MessageBox.Show("Nejsou volné disponibilní pracovní síly, pokud chcete obsadit toto neobsazené pole, nejdříve "+
								" musíte uvolnit pracovní síly kliknutím na již obsazené pole.");
						}
					}
				}

				return true;
			}
			else return false;
		}

		public void prepocti(mujarraylist apolemapa,int bonusfood)
		{
			this.bonusfood=bonusfood;

			//přepočet napojení stavby na silnici

			this.roadconstavba=0;

			// The value was reset first, so a building whose road neighbour has gone drops back to
			// zero. Road buildings skip the search and instead copy roadcon from the map tile with
			// their anchor's index onto their own anchor tile, which kresli checks.
			if(this.Road_get==0)
			{
				foreach(cpole p1 in this.apole)
				{
					foreach(cpole p2 in apolemapa)
					{
						// Skips the map tile with the same index as this building's tile.
						if(p1.index!=p2.index)
						{
							if(p2.roadcon>0)
							{
							   if(p2.sousednipole4(p1))
							   {
								// Every connected neighbour of every tile is checked, so the value
								// is the strongest road beside the whole building.
								if(p2.roadcon>this.roadconstavba) this.roadconstavba=p2.roadcon;//hodnota napojení se přičítá ke kreditu
							   }
							}
						}
					}
				}
			}
			else
			{
				//jedná se o toto pole...
				((cpole)this.apole[0]).roadcon=((cpole)apolemapa.najdi(((cpole)this.apole[0]).index)).roadcon;
			}
		}

		public void kresli(Graphics g,mujarraylist apolemapa)
		{
			// A building counts as finished once stav reaches narocnost; road types are drawn with
			// the map list as well, other types with only the anchor tile.
			if(this.stav>=this.druh.narocnost)
			{
				if(this.Road_get==0)
				{
					this.druh.kresli(g,(cpole)this.apole[0]);
				}
				else this.druh.kresli(g,(cpole)this.apole[0],apolemapa);

				// Overlays need the map list, and a null list draws only the building. Occupiable
				// types show the worker icon while unoccupied; other types with road value 1 show
				// the connection icon while their anchor's roadcon is zero.
				if(apolemapa!=null)
				{
					//kreslí se to jen tehdy, pokud se jedná o stavbu typu zdroj
					if(this.druh.lze_obsadit==true)
					{
						if(this.Obsazeno==false) g.DrawImage(caplikace.obrpanacek,((cpole)this.apole[0]).x+30,((cpole)this.apole[0]).y+5);
					}
					else
					{
						//silnice, která není napojena na síť
						if(this.Road_get==1) if(((cpole)this.apole[0]).roadcon==0) g.DrawImage(caplikace.obrroadcon,((cpole)this.apole[0]).x+30,((cpole)this.apole[0]).y+10);
					}
				}
			}
			else
			{
				// Non-ground types keep this image at every stage. For ground types with narocnost
				// 200 the limits are 20, 50, 100 and 150, so stav 30 picks pole_stavba1.bmp and
				// stav 120 picks pole_stavba3.bmp.
				string str="pole_stavbaspace.bmp";

				if(druh.typpole==TypPole.Ground)
				{
					if(stav<=druh.narocnost/10) str="pole_stavba.bmp";
					if(stav>druh.narocnost/10 && stav<=druh.narocnost/4) str="pole_stavba1.bmp";
					if(stav>druh.narocnost/4 && stav<=druh.narocnost/2) str="pole_stavba2.bmp";
					if(stav>druh.narocnost/2 && stav<=druh.narocnost*3/4) str="pole_stavba3.bmp";
					if(stav>druh.narocnost*3/4 && stav<druh.narocnost) str="pole_stavba4.bmp";
				}

				Bitmap bbuild=utility.obr(str,Color.Black);

				// The stage image is drawn on every covered tile.
				foreach(cpole pole in this.apole)
					g.DrawImage(bbuild,pole.x,pole.y);
			}
		}

		/// <summary>
		/// Shortens a bar for large values: 10 to 19 divides the length by 1.5 and 20 or more
		/// divides it by 2. Convert.ToInt32 rounds half to even, so delka 45 becomes 30 or 22.
		/// </summary>
		private int delkaspocti(int delka,int hodnota)
		{
			int newdelka=delka;

			if(hodnota>=10) newdelka=Convert.ToInt32(Convert.ToDouble(delka)/1.5);
			if(hodnota>=20) newdelka=Convert.ToInt32(Convert.ToDouble(delka)/2);

			return newdelka;
		}

		/// <summary>
		/// Treats the found entry's index as a remaining amount: a finished building that needs a
		/// resource subtracts its tile count and fails once the amount is already negative.
		/// Example: 3 left and a four-tile building leaves -1, so the next such building fails.
		/// Unfinished buildings and types without a resource always pass.
		/// </summary>
		public bool testsurovina(mujarraylist alist)
		{
			bool testok=true;

			//testuje existenci suroviny u stavby
			if(this.Hotovo==true)
				if(this.druh.Surovinadruh!=null)
				{
					cbase ls=(cbase)alist.najdi(this.druh.Surovinadruh.jmeno);

					if(ls.index<0) testok=false;
					else ls.index=ls.index-this.apole.Count;
				}

			return testok;
		}

		private void kresliresource(Graphics g,Bitmap obrfood,Bitmap obrprod,Bitmap obrcredit,Bitmap obrsurovina)
		{
			// delka is 45 for one tile and 120 for four; the origin moves up and left by 17 per
			// tile from the label point, e.g. by 22 and 20 pixels for a single tile.
			int delka=45+(this.druh.pocetpoli-1)*25;
			int x=this.X_stred_get-this.druh.pocetpoli*17-5;
			int y=this.Y_stred_get-this.druh.pocetpoli*17-3;

			if(this.obsazeno==true) g.DrawImage(caplikace.obrface,x-2,y);

			// With both food and production, the three bars are stacked 7 pixels apart and the
			// middle one is 14 shorter; otherwise each value present gets its own bar.
			if(Food_get>0 && Produkce_get>0)
			{
				server4.moje_komponenty.predek_panel.kreslipas(x,y+5,delka,g,obrfood,this.Food_get,5*this.druh.pocetpoli,70);
				server4.moje_komponenty.predek_panel.kreslipas(x+7,y+12,delka-14,g,obrprod,this.Produkce_get,5*this.druh.pocetpoli,70);
				server4.moje_komponenty.predek_panel.kreslipas(x+14,y+19,delka,g,obrcredit,this.Credit_get,5*this.druh.pocetpoli,70);
			}
			else
			{
				x=x-5;

				if(Food_get>0)
				{
					server4.moje_komponenty.predek_panel.kreslipas(x+7,y+12,delka,g,obrfood,this.Food_get,5*this.druh.pocetpoli,70);
				}

				// The shortened delka also carries over to the credit and resource bars drawn
				// after it.
				if(Produkce_get>0)
				{
					//obr delka je přizpůsoben dalším prvkům!!!
					delka=delkaspocti(delka,Produkce_get);

					server4.moje_komponenty.predek_panel.kreslipas(x+1,y+10,delka,g,obrprod,this.Produkce_get,5*this.druh.pocetpoli,70);
				}

				// Credit moves down to the third row only when a food bar fills the second.
				if(Credit_get>0) server4.moje_komponenty.predek_panel.kreslipas(x+7,Food_get>0 ? y+19 : y+12,delka,g,obrcredit,this.Credit_get,5*this.druh.pocetpoli,70);
				// This bar shows the type's tezba, with no check that the building is finished or
				// occupied.
				if(this.druh.tezba>0) server4.moje_komponenty.predek_panel.kreslipas(x,y,delka,g,obrsurovina,this.druh.tezba,5*this.druh.pocetpoli,70);
			}
		}

		/// <summary>
		/// Occupied buildings and road types get the coloured icons over the occupied overlay, and
		/// unoccupied ones get the obrbw icons over the marked overlay. Types that cannot be
		/// occupied get only the occupied overlay and a text label.
		/// </summary>
		public void kresliresource(Graphics g)
		{
			//zvolené barevné provedení
			if(this.druh.lze_obsadit==true)
			{
				if(this.obsazeno==true || this.druh.road>0)
				{
					foreach(cpole pole in apole)
					{
						pole.kresli_obsazene(g);
					}
					kresliresource(g,caplikace.obrfood,caplikace.obrprod,caplikace.obrcredit,this.druhsurovina.Obr_get);
				}
				else
				{
					foreach(cpole pole in apole)
					{
						pole.kresli_oznacene(g);
					}
					kresliresource(g,caplikace.obrbwfood,caplikace.obrbwprod,caplikace.obrbwcredit,this.druhsurovina.obrbw);
				}
			}
			else
			{
                foreach(cpole pole in apole)
				{
					pole.kresli_obsazene(g);
				}
				g.DrawString("No occupy",caplikace.font8bold,caplikace.brushwhite,this.X_stred_get-30,this.Y_stred_get-10);
			}
		}
	}
}
