/*
 * Models one planet or moon on the star map. The constructor places it beside its star, or beside
 * its main planet if it is a moon, decides whether it lies in the life zone, and builds a
 * cpolemapa surface map plus one csurovina stock for each resource kind. Nearly every yield (food,
 * production, science, credit, storage, terraform) comes from terenmapa.vypocet, which is given
 * colonysize and asurovina. tah runs one turn: building and ship progress, AI ship spawns, credit,
 * resources, the revolt check and food growth through colonysizeadd. The drawing methods render
 * the map marker, the info panel and the breakdown panels, and formprepocitej fills the Fplaneta
 * form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Xna.Framework.Graphics;

namespace  server4
{
	[Serializable]  
	public class cplanet : cfleetplanet
	{
		private const int CFOODCONSUM=1;

		/// <summary>
		/// Set only when the constructor gets a main planet. A moon copies that planet's distance
		/// and asteroid flag, and it gets no orbit ellipse and no asteroid overlay when drawn.
		/// </summary>
		private bool mesic;//přírodní měsíc

		private bool asteroid;

		/// <summary>
		/// Found by name when the planet is built. It stays null when the name is blank, which
		/// surovinadruh_name_get reports as "none".
		/// </summary>
		private csurovinadruh surovinadruh;

		private cstar star=null;
		/// <summary>
		/// Holds the size passed to the constructor plus 4. Colonysize is compared with it for
		/// overpopulation, and colonize uses it for its building thresholds.
		/// </summary>
		private int velikost;
		/// <summary>
		/// A 370x370 surface map. The planet hands it nearly every per-turn calculation and every
		/// building change.
		/// </summary>
		private cpolemapa terenmapa;//prostor pro stavby,důlníř atd.
		/// <summary>
		/// When true, tah lets the surface map add buildings by itself each turn, as it always does
		/// for non-human owners.
		/// </summary>
		public bool iqguverner;
		/// <summary>
		/// The orbit ellipse half-axes drawn by kresliobeznice. They are set only for planets that
		/// are not moons; elipsab is polomer scaled by CRADARKOEFY and rounded.
		/// </summary>
		private int elipsaa;
		private int elipsab;
		/// <summary>
		/// The food stock. colonysizeadd adds the surplus to it each turn and resets it to 0
		/// whenever the colony size changes.
		/// </summary>
		private int foodgranary=0;
		/// <summary>
		/// Change this only through Colonysize_set, so that the surface map's occupancy stays in
		/// step.
		/// </summary>
		private int colonysize;

		/// <summary>
		/// The absolute orbit radius. A value from 100 to 200 inclusive puts the planet in the life
		/// zone.
		/// </summary>
		private int vzdalenostodstar;
		public bool zona_zivota;

		protected cdruhplanet druh;

		/// <summary>
		/// Holds one stock per entry of caplikace.asurovinadruh, in that order. It is passed to
		/// every terenmapa.vypocet call.
		/// </summary>
		private mujarraylist asurovina=new mujarraylist();

		/// <summary>
		/// The ship under construction, or null when nothing is being built. It is cleared when the
		/// ship finishes, on occupation and when the colony is destroyed.
		/// </summary>
		private cship shipbuild=null;


	
		/// <summary>
		/// A negative polomer puts the planet on the other side of its star: rotacex is set, and a
		/// moon is placed to the left of its main planet instead of the right.
		/// </summary>
		public cplanet(int index ,string jmeno,cdruhplanet druh,cstar star,cplanet mainplanet,bool asteroid,int velikost,string surovinajmeno,int polomer):base(index,jmeno,druh)
		{
			
			this.druh=druh;
			this.star=star;
			this.asteroid=asteroid;
			if (polomer<0)rotacex=true; else rotacex=false;
			

			if (mainplanet!=null)//pokud je planeta měsíc
				{
				mesic=true;
				vzdalenostodstar=mainplanet.vzdalenostodstar;
				this.asteroid=mainplanet.asteroid;
				int posun=0;
				// Large main planets pull the moon inward. For example, a width of 60 gives posun
				// = 2 + 6 = 8, so the moon's x is mainplanet.x + 60 - 8.
				if (mainplanet.druh.Obrwidth_get>40)posun=2+mainplanet.druh.Obrwidth_get/10;
				if (polomer<0)x=mainplanet.x-this.druh.Obrwidth_get+posun;
					else x=mainplanet.x+mainplanet.druh.Obrwidth_get-posun;
				y=mainplanet.y-this.druh.Obrheight_get+posun;
				}
			else
				{
				mesic=false;
				vzdalenostodstar=Math.Abs(polomer);
				
				// The planet image is centered on the star, then shifted by 0.87 of the radius.
				// For example, polomer 100 gives an offset of 87 pixels.
				this.x=star.xstred-this.druh.Obrwidth_get/2+Convert.ToInt32(polomer*8.7/10);

				// The vertical offset is CRADARKOEFY * polomer * 5 / 10 rounded, measured from the
				// star center minus half the image height.
				if (polomer<0)
					y=star.ystred-this.druh.Obrheight_get/2+Convert.ToInt32(CRADARKOEFY*polomer*5/10);
				else	
					y=star.ystred-this.druh.Obrheight_get/2+Convert.ToInt32(CRADARKOEFY*polomer*5/10);
				
				// elipsaa keeps the sign of polomer.
				this.elipsaa=polomer;

				this.elipsab=Convert.ToInt32(polomer*CRADARKOEFY);
				}
			// Moons get this flag from their main planet's distance, which they copied above.
			if (vzdalenostodstar>=100 && vzdalenostodstar<=200)zona_zivota=true; else zona_zivota=false;
			
			foodgranary=0;
			this.velikost=velikost+4;
			// A blank resource name leaves surovinadruh null, and the surface map then gets null
			// as its resource kind.
			if(surovinajmeno.Trim().Length>0)
				{
				this.surovinadruh=(csurovinadruh)caplikace.asurovinadruh.najdi(surovinajmeno);
				}

			// This must come after velikost and surovinadruh are set, because the map is built
			// from both.
			terenmapa=new cpolemapa(370,370,this.velikost,this.druh.surovina_pocet,this.surovinadruh);
			// This needs terenmapa to exist already, because the setter calls
			// terenmapa.iqobsazenost.
			this.Colonysize_set=0;

			foreach (csurovinadruh surdr in caplikace.asurovinadruh)
				{
				this.asurovina.Add(new csurovina(surdr.index,surdr.jmeno,this));
				}
		}

		/// <summary>
		/// Reads the planet's child elements by name and ignores any other names. The presence of
		/// an "asteroid" element alone sets the flag, whatever its text. The "x" value becomes the
		/// orbit radius polomer.
		/// </summary>
		public static cplanet nactifromxml(int index,XmlNode zaznam)
			{ 
			int x=0;
			string jmeno="";
			string mainplanetjmeno="";
			string starjmeno="";
			cstar star=null;
			string druhjmeno="";
			int velikost=0;
			string surovinajmeno="";
			bool asteroid=false;
			foreach (XmlNode param in zaznam)
				{
				switch (param.Name)
					{
					case "x":x=Convert.ToInt32(param.InnerText);break;
					case "jmeno":jmeno=param.InnerText.Trim();break;
					case "star":starjmeno=param.InnerText.Trim();break;
					case "mainplanet":mainplanetjmeno=param.InnerText.Trim();break;
					case "druh":druhjmeno=param.InnerText.Trim();break;
					case "asteroid":asteroid=true;break;
					case "velikost":velikost=Convert.ToInt32(param.InnerText);break;
					case "surovina":surovinajmeno=param.InnerText;break;
					}
				}
			// If several stars share the name, the last match wins; if none matches, star stays
			// null.
			foreach (cstar star1 in cmapa.astar)if (starjmeno==star1.jmeno)star=star1;

			// An unnamed planet gets the star name, a "0" and one more than the number of existing
			// planets whose name contains the star name. For example, star "Sol" with two such
			// planets gives "Sol03".
			if (jmeno.Trim().Length==0)
				{
				int poradi=1;
				foreach (cplanet planet in cmapa.aplanet)if (planet.jmeno.IndexOf(starjmeno)>-1)poradi++;
				jmeno= starjmeno+"0"+poradi.ToString().Trim();
				}

			cplanet mainplanet=null;
			// Only a non-blank mainplanet element makes the planet a moon. Its main planet is
			// found by name in cmapa.aplanet.
			if (mainplanetjmeno.Trim().Length>0)
				{
				mainplanet=(cplanet)cmapa.aplanet.najdi(mainplanetjmeno);
				}

			// The planet type is found by name in caplikace.adruhplanet.
			return new cplanet(index,jmeno,(cdruhplanet)caplikace.adruhplanet.najdi(druhjmeno),star,mainplanet,
				asteroid,velikost,surovinajmeno,x);
			}
		public string Jmeno_komplet_get
			{
			get {
				// Non-human owners show the bare name. Human colonies add the size, and a colony
				// with a palace is prefixed with "*", for example "*Terra [5]".
				if (Human ==false)return jmeno;
				else if (Hlavnikolonie==true) return "*"+jmeno+" ["+colonysize+"]";
					else return jmeno+" ["+colonysize+"]";
				}
			}

		
		

		public string surovinadruh_name_get
			{
				get{
				if (surovinadruh!=null)return surovinadruh.jmeno;
					else return "none";
					}
			}
		public Bitmap surovinadruh_obr_get
			{
				get{
				return surovinadruh.Obr_get;
					}
			}

		/// <summary>
		/// Terraform bands for happiness: below 30 gives 0, 30-49 gives 1, 50-69 gives 2, 70-89
		/// gives 3, and 90 or more gives 4. For example, 72 gives 3.
		/// </summary>
		public int Terraform_happy_get
			{
			get {
				int index=0;
				int ter=Terraform_get;
				if (!(ter<30)) index=1;
				if (!(ter<50)) index=2;
				if (!(ter<70)) index=3;
				if (!(ter<90)) index=4;
				return index;}
			}
		/// <summary>
		/// Terraform bands for the farm bonus: below 50 gives 0, 50-59 gives 1, 60-79 gives 2,
		/// 80-94 gives 3, and 95 or more gives 4.
		/// </summary>
		public int Terraform_food_get
					{
			get {
				int index=0;
				int ter=Terraform_get;
				if (ter>=50) index=1;
				if (ter>=60) index=2;
				if (ter>=80) index=3;
				if (ter>=95) index=4;
				return index;}
			}
		public int Terraform_get
			{
			get {
				// The planet type's base is plus 20 inside the life zone, minus the overpopulation
				// term, plus the buildings. The result is clamped to 0..100.
				int vysledek=druh.terraform;
				if (zona_zivota==true)vysledek=vysledek+caplikace.CLIFEZONETERRABONUS;
				
				vysledek=vysledek-Terraform_prelidneni;


				// Buildings add or subtract through the Terraform parameter of the surface map.
				// The clamp below applies only after all terms, so a large overpopulation penalty
				// cannot push the result under 0.
				vysledek=vysledek+terenmapa.vypocet(TypParametru.Terraform,colonysize,asurovina);
				if (vysledek>100)vysledek=100;
				if (vysledek<0)vysledek=0;
				return vysledek;}
			}
		/// <summary>
		/// The number of size units above the planet size, or 0 when the colony is not larger. For
		/// example, velikost 9 and colonysize 12 give 3.
		/// </summary>
		private int Terraform_prelidneni
			{
			get {
				int vysledek=0;
				if (colonysize>velikost)vysledek=colonysize-velikost;
				
				return vysledek;}
			}
		public int Trade
			{
			// Only human colonies trade. The value is exports plus half the imports, with integer
			// division, and it doubles with a spaceport. For example, export 3 and import 5 give 3
			// + 2 = 5, or 10 with a spaceport.
			get {
				if (Human==true)
					{
					int exportres=0;
					int importres=0;
					Hrac.traderoutesexportimport(this,null,out exportres,out importres,true);
					if (terenmapa.Spaceport_get==true) return (2*(exportres+importres/2));
						else return (exportres+importres/2);
					}
				else return 0;
				
				}
			}

		public bool Hlavnikolonie
			{
			get {
			// The capital is the colony whose surface map holds a palace.
			return terenmapa.Palac_get;
			}
		}
		/// <summary>
		/// Adds only the positive parts of the distance and government terms to the base value and
		/// the terraform band. Their negative parts go into Unhappy_get instead, so each term
		/// counts on exactly one side.
		/// </summary>
		private int Happy_get
		{
		get {
				int prTR=Happy_vzdalenost_get;
				if (prTR<0)prTR=0;
				int prGR=Happy_government_get;
				if (prGR<0)prGR=0;
				return caplikace.CHAPPYZAKLAD+prTR+prGR+Terraform_happy_get;
				}
		}
		/// <summary>
		/// Starts from the colony size and adds the negated negative terms. For example, size 6
		/// with a distance term of -2 and a government term of +1 gives 8 unhappy; the +1 counts on
		/// the happy side.
		/// </summary>
		private int Unhappy_get
			{
		get {
				int nsTR=-1*Happy_vzdalenost_get;
				if (nsTR<0)nsTR=0;
				int nsGR=-1*Happy_government_get;
				if (nsGR<0)nsGR=0;
				return this.colonysize+nsTR+nsGR;
				}
			}



		private int Happy_government_get
			{
		get {
		// The government tech bonus minus the number of planets the owner holds, so each extra
		// colony lowers it by one.
		return ((ctech)Hrac.atech.najdi(caplikace.CTECHGOV)).bonusget-Hrac.Pocetplanet;}
		}

		private int Happy_vzdalenost_get
			{
		get {
			// Maps the percentage to about -5..+5 in steps of 10, with C# integer division
			// truncating toward zero. For example, 85 gives 3, 20 gives -30/10 = -3, 45 gives 0,
			// and the capital at 100 gives 5.
			if (Korupce_proc_get>50)return(Korupce_proc_get-50)/10;
				else return -1*(50-Korupce_proc_get)/10;}
			}
		/// <summary>
		/// Higher is better. The value is 100 at the capital and falls with distance from it as 100
		/// - 100*distance/(3500 + 100*bonus). For example, bonus 0 and distance 1750 give 50.
		/// </summary>
		private int Korupce_proc_get
			{
			get{
			if (terenmapa.Palac_get==true)return 100;else
			{
			decimal celkemkpromereni=3500+100*((ctech)Hrac.atech.najdi(caplikace.CTECHGOV)).bonusget;
				// Keeps the divisor positive when the government bonus is -35 or lower.
				if (celkemkpromereni<=0)
				{
					celkemkpromereni=1;
				}
			int proc=0;
			// With no capital, proc stays 0 and the clamp below raises it to 1.
			if (Hrac.Hlavnikolonie!=null)
			proc=100-Convert.ToInt32((100*Hrac.Hlavnikolonie.vzdalenost(this))/celkemkpromereni);
			if (proc<1)proc=1;
			return proc;
			}
			}
			}

		private int foodgranary_get
			{
			get{
				// A negative stock is written back as 0, not only hidden.
				if (foodgranary<0) foodgranary=0;
				return foodgranary; }
			}


		private int foodgranarymax_get
			{
			get{
				// Holds 20 food per size unit, and 0 for an empty planet. kresli divides by it
				// only when colonysize > 0.
				return colonysize*20;}
			}

		private int Colonysize_set
			{
				set
				{
				// The surface map's occupancy is updated before the size is stored.
				terenmapa.iqobsazenost(value);
				colonysize=value;
				}
			}

		public bool Shipyard_get
			{
				get
				{
					return terenmapa.Shipyard_get; }
			}
		public int Shiplimit_get
			{
			get{
				// A shipyard gives 1000; otherwise the limit is 20 - velikost. For example,
				// velikost 8 gives 12.
				if (terenmapa.Shipyard_get==true)return 1000;
					else return 22-velikost-2;
				}
			}

		public string population_get
			{
			get{
				// The displayed population is colonysize factorial times 1000. For example, size 3
				// gives 6 000, and size 0 gives 0. Decimal holds it past size 9 (10! * 1000 > int).
				decimal faktorial=0;
				if (colonysize>0)
					{
					faktorial=1;
					for (int i=1;i<=colonysize;i++)
						{
						faktorial=faktorial*i;
						}
					}
				return (faktorial*1000).ToString("### ### ##0");
				}
			}

		public int costbuildget
			{
			get{
					// tah subtracts this value from the turn's credit.
					return terenmapa.cost();}
			}

		/// <summary>
		/// Draws into a 100x70 off-screen bitmap, then copies it onto the panel. A planet image
		/// wider than 50 is scaled to 50x50, and a human colony with a shipyard gets the shipyard
		/// icon on top. Both the bitmap and its Graphics are disposed at the end.
		/// </summary>
		public override void kreslinapanel(Graphics dc)
			{
			Bitmap obr=new Bitmap(100,70);
			Graphics gobr=Graphics.FromImage(obr);
			gobr.Clear(Color.FromArgb(10,10,10));
			druh.Obr_get.MakeTransparent(Color.Black);
			if (druh.Obrwidth_get>50)gobr.DrawImage(druh.Obr_get,10,10,50,50);
				else gobr.DrawImage(druh.Obr_get,10,10);
			if (Human==true)
			if (terenmapa.Shipyard_get==true)
				{
				Bitmap obrshipyard=((cdruhstavba)caplikace.adruhstavba.najdi(caplikace.CBUILDSHIPYARD)).Obr_get;
				obrshipyard.MakeTransparent(Color.Black);
				gobr.DrawImage(obrshipyard,40,30,25,12);
				}
			int px=114;
			int py=34;
			// A planet counts as habitable when its type has a positive base terraform. Only
			// habitable planets show a size, given as velikost + surovina_pocet + 1.
			if (druh.terraform>0)
				{
				dc.DrawString(druh.jmeno,caplikace.font8bold,caplikace.brushyellow,px,py);
				dc.DrawString("Habitable",caplikace.font8,caplikace.brushgreen,px,py+14);
				dc.DrawString("Size: "+(velikost+druh.surovina_pocet+1),caplikace.font8bold,caplikace.brushyellow,px,py+28);
				}
			else
				{
				dc.DrawString(druh.jmeno,caplikace.font8bold,caplikace.brushyellow,px,py);
				dc.DrawString("Uninhabitable",caplikace.font8,caplikace.brushred,px,py+14);
				}
			dc.DrawImage(obr,10,27);
			py=27+obr.Height+15;
			dc.DrawString(caplikace.CJMENOTERRAFORM+": "+Terraform_get+" %",caplikace.font8,caplikace.brushwhite,40,py);
			if (surovinadruh!=null)dc.DrawString("Resource: "+surovinadruh.jmeno,caplikace.font8,caplikace.brushwhite,180,py);
				else dc.DrawString("Resource: None",caplikace.font8,caplikace.brushwhite,180,py);
			dc.DrawImage(caplikace.obrterraform,5,py+5);
			py=27+obr.Height+25;
			dc.DrawString("Farm bonus:",caplikace.font8,caplikace.brushwhite,40,py+10);
			py=py-2;
			server4.moje_komponenty.predek_panel.kreslipas(120,py+10,70,dc,caplikace.obrfood,Terraform_food_get,10,80);
			if (surovinadruh!=null)server4.moje_komponenty.predek_panel.kreslipas(210,py+5,70,dc,surovinadruh.Obr_get,druh.surovina_pocet,5,100);
			gobr.Dispose();
			obr.Dispose();
			}

		public void kresliobeznice(Graphics dc,long dx,long dy)
			{
			// Draws the orbit centered on the star, shifted by the map scroll offset, and only for
			// visible planets that are not moons.
			if (Visible==true)
				{
				if (mesic==false)dc.DrawEllipse(caplikace.penblueobeznice,star.xstred-elipsaa-dx,star.ystred-elipsab-dy,2*elipsaa,2*elipsab);
				}
			}

		public override void kresli(Graphics dc,Graphics radardc,long dx,long dy)
			{
			if (Visible==true)
				{
				// The base kresli draws the name and returns the label position that the bars
				// below are placed from.
				bod bodjmeno=kresli(dc,radardc,Jmeno_komplet_get,dx,dy);
				if (asteroid==true && mesic==false)dc.DrawImage(caplikace.obrasteroids,-dx+xstred-caplikace.obrasteroids.Width/2,-dy+y+caplikace.obrasteroids.Height/5);
				if (colonysize>0)
					{
					if (Human==true)
						{
						long px=x-dx-10;
						// The food bar is 70 pixels wide: the stock part, then this turn's
						// surplus, capped so the two fit. For example, size 4 gives a maximum of
						// 80; a stock of 40 fills 35 px and a surplus of 4 adds 3 px.
						int zasoba=70*foodgranary/foodgranarymax_get;
						int pridavek=70*foodadd()/foodgranarymax_get;
						if (zasoba+pridavek>70)pridavek=70-zasoba;
						using (SolidBrush br=new SolidBrush(Color.FromArgb(40,200,200,200)))
							{
							dc.FillRectangle(br,px,bodjmeno.y+14,70,3);
							}
						using (SolidBrush br=new SolidBrush(Color.FromArgb(128,0,170,0)))
							{
							dc.FillRectangle(br,px,bodjmeno.y+14,zasoba,3);
							}
						using (SolidBrush br=new SolidBrush(Color.FromArgb(100,200,255,200)))
							{
							dc.FillRectangle(br,px+zasoba,bodjmeno.y+14,pridavek,3);
							}
						}
					}
				if (Human==true)
					{
					// The unhappy icon appears when unhappy exceeds happy. tah begins its revolt
					// checks only when the gap reaches 1.
					if (Unhappy_get>Happy_get)
						{
						dc.DrawImage(caplikace.obrunhappy_small,x-dx-caplikace.obrunhappy.Width,y-dy+druh.Obrheight_get);
						}
					if (shipbuild!=null)
						{
						string jmenolode=shipbuild.druh.jmeno;
						long px=x-dx-10;
						// The build bar shows finished percent as pixels, plus this turn's
						// production relative to the ship's cost. For example, 50% gives 35 px,
						// and production 6 against a cost of 60 gives 7 px more.
						int hotovo=shipbuild.Stavvystavbyproc*70/100;
						int pridavek=produkce()*70/shipbuild.druh.narocnost;
						if (hotovo+pridavek>70)pridavek=70-hotovo;
						using (SolidBrush br=new SolidBrush(Color.FromArgb(40,200,200,200)))
							{
							dc.FillRectangle(br,px,bodjmeno.y+30,70,3);
							}
						using (SolidBrush br=new SolidBrush(Color.FromArgb(100,0,200,255)))
							{
							dc.FillRectangle(br,px,bodjmeno.y+30,hotovo,3);
							}
						using (SolidBrush br=new SolidBrush(Color.FromArgb(100,200,200,255)))
							{
							dc.FillRectangle(br,px+hotovo,bodjmeno.y+30,pridavek,3);
							}
						// The ship name is roughly centered under the planet, assuming about 6
						// pixels per character.
						dc.DrawString(jmenolode,caplikace.font8,caplikace.brushyellow,x-dx+druh.Obrwidth_get/2-jmenolode.Length*3,bodjmeno.y+17);
						}
					}
				}
			}

		public override Typerroraddship addship(cship pship)
			{
			// Planets accept only ship classes marked GroundFighter. Any other ship is refused
			// with Planetfleet and is not added.
			if (pship.druh.trida.GroundFighter==true)
					{
					base.addship(pship);
					return Typerroraddship.OK;
					}
				else
			  {
					return Typerroraddship.Planetfleet;}
			}

		public override Typerroraddship transfership(cfleetplanet fleetpuv,cship ship)
			{
			// The ship leaves the source only after the planet has accepted it, so a refused ship
			// stays where it was.
			if (this.addship(ship)==Typerroraddship.OK)
				{
				fleetpuv.aship.Remove(ship);
				return Typerroraddship.OK;
				}
			else return Typerroraddship.Planetfleet;;
			}
		public override void transfership(cfleetplanet fleetpuv,DataGridView grid)
			{
			if (grid.RowCount>0)
				{
				// The ship is found by the name in column 0 of the grid's current row.
				cship ship=(cship)fleetpuv.aship.najdi(grid[0,grid.CurrentRow.Index].Value.ToString());
				if (this.transfership(fleetpuv,ship)==Typerroraddship.Planetfleet)MessageBox.Show("Na planetu lze umístit pouze stíhačky a pozemní jednotky.","Hlášení!");
				}
			}
		public void komodity(int lidciv,string lsurovinajmeno,ref int zdroj,ref int spotr)
			{
			// Counts only planets of civilisation lidciv. A planet whose resource matches the name
			// adds its size to the sources, and any other planet adds its size to the consumption.
			// A planet with no resource matches only the name "none".
			if (this.Idciv==lidciv)
				{

				if (this.surovinadruh_name_get==lsurovinajmeno)zdroj=zdroj+colonysize;
					else spotr=spotr+colonysize;
				}
			}
		/// <summary>
		/// Runs the basic colonize first, which sets size 1 and places the colony center. It then
		/// adds a route and buildings by starting size and planet size, and sets the final size
		/// last so the occupancy sees the finished map.
		/// </summary>
		public void colonize(chrac lhrac,int colonysize)
			{
			this.colonize(lhrac);

			// For example, starting size 5 on a planet with velikost 5 gives a route, a Radar, a
			// Farm (from size 4), then a Farm, a shipyard, an orbital laboratory and a palace. The
			// palace comes only if this is the owner's only planet; otherwise it is another Farm.
			if (colonysize>=3)
				{
				terenmapa.pridejdopravnitrasu();}
			if (colonysize>=2 && this.velikost<5)this.terenmapa.pridejstavbu("Farm");
			if (colonysize>=3 && this.velikost>=3)this.terenmapa.pridejstavbu("Radar");
			if (colonysize>=4 && this.velikost>=4)
				{
				
				this.terenmapa.pridejstavbu("Farm");}
			if (colonysize>=5 && this.velikost>=5)
				{
				this.terenmapa.pridejstavbu("Farm");
				this.terenmapa.pridejstavbu(caplikace.CBUILDSHIPYARD);
				this.terenmapa.pridejstavbu(caplikace.CBUILDLABORATORYORBIT);
				if (this.Hrac.Pocetplanet==1)this.terenmapa.pridejstavbu(caplikace.CBUILDPALAC);
					else this.terenmapa.pridejstavbu("Farm");

				}
			this.Colonysize_set=colonysize;
			}

		public void colonize(chrac hrac)
			{
			this.hrac=hrac;


			foodgranary=0;
			// Only human colonies become visible and refresh their radar range here.
			if (Human==true)
				{
				Visible=true;
				radarrange();
				}
			this.terenmapa.pridejstavbu("Colony center",velikost/2);
			// Terraform_get is read after the colony center is placed, so any terraform effect of
			// that building counts toward the lichen (30) and forest (50) thresholds.
			if (Terraform_get>=30)this.terenmapa.pridejstavbu(caplikace.CBUILDLICHEN,-1+velikost/2);

			if (Terraform_get>=50)this.terenmapa.pridejstavbu(caplikace.CBUILDFOREST,1+velikost/2);
			
			this.Colonysize_set=1;
			}
		public bool colonizetest()
			{
				bool vysledek=false;
				// Only planets with a positive base terraform and no owner can be colonized.
				if (druh.terraform>0 && hrac==null)
					vysledek=true;
				return vysledek;
			}
		public void occupation(chrac hrac)
			{
				// Nothing happens if the new owner already holds the planet. Otherwise the
				// garrison, the palace and any ship build are dropped before ownership changes.
				if (this.Idciv!=hrac.index)
					{
					this.aship.Clear();
					this.terenmapa.zrusstavbu(caplikace.CBUILDPALAC);
					this.hrac=hrac;
					this.shipbuild=null;
				}
			}
		/// <summary>
		/// Removes the garrison, the owner, the ship build, the governor flag and every building.
		/// </summary>
		public void destroycolony()
			{
				this.aship.Clear();
				this.hrac=null;
				this.shipbuild=null;
				this.iqguverner=false;
				this.terenmapa.destroyall();
			}

		public override bool doubleclick(long mx,long my,server4.moje_komponenty.panel_ovladaci fp)
			{
			// Reacts only if the base class reports the click as a hit. Idciv -1 means nobody owns
			// the planet.
			bool vysledek=base.doubleclick(mx,my,fp);
			if (vysledek==true)
				{
				if (Idciv==caplikace.aktualnihrac.index)
					{showform();}
				else 
					{
					if (Idciv==-1) MessageBox.Show("No colony !",jmeno);
					else if (Idciv!=caplikace.aktualnihrac.index)
					MessageBox.Show("No your colony !",jmeno);
					}
				}
			return vysledek;
			}

		/// <summary>
		/// Returns false as soon as the ship kind is either being built here or already stationed
		/// here, and true otherwise.
		/// </summary>
		public bool shipdruhinships(string jmenoshipdruh)
			{
			bool vysledek=true;

			if (this.shipbuild!=null)
			if (this.shipbuild.druh.jmeno==jmenoshipdruh)vysledek=false;
			if (vysledek==true)
				{
				foreach (cship ship in this.aship)
					if (ship.druh.jmeno==jmenoshipdruh)
						{
						vysledek=false;
						break;
						}
				}
			return vysledek;
			}
		public void showformbuiltalt()
			{
			Fplaneta_build_alt fb=new Fplaneta_build_alt(this,this.terenmapa);
			fb.ShowDialog();

			// The map is redrawn after the modal dialog closes, since buildings may have changed.
			cmapa.prekresli();
			}

		public void showform()
			{
			// Prepares the surface map, fills the form's labels, then shows it modally. The radar
			// is taken again afterwards because buildings may have changed.
			terenmapa.nastavvlak();
			
			Fplaneta fp=new Fplaneta(jmeno,this);
			this.formprepocitej(fp);

			fp.ShowDialog();
			radar=terenmapa.radar();
			}
		public void showform_battleground(cfleet f)
			{
				terenmapa.showform_battleground(this,f);
			}
		/// <summary>
		/// Draws the breakdown behind Terraform_get. The positive rows (planet type, life zone
		/// bonus, Terraform_plus buildings) are summed into cel, and the negative rows
		/// (overpopulation, Terraform_minus buildings) into pre. The last row shows the clamped
		/// Terraform_get, so it can differ from cel - pre. Numbers are right-aligned at px,
		/// followed by an icon and a label at px + 30.
		/// </summary>
		public void kresliterraform(Graphics g,int px,int py)
			{
			StringFormat sfr=new StringFormat();
			sfr.Alignment=StringAlignment.Far;
			StringFormat sfl=new StringFormat();
			sfl.Alignment=StringAlignment.Near;

			int radek=py;
			int mod=0;
			int cel=0;
			int pre=0;

			cel=cel+druh.terraform;
			g.DrawString(druh.terraform.ToString()+" %",caplikace.font10bold,caplikace.brushwhite,px,py,sfr);
			g.DrawImage(caplikace.obrterraform,px,py,25,20);
			g.DrawString("Druh planety("+druh.jmeno+") ",caplikace.font10bold,caplikace.brushwhite,px+30,py,sfl);

			if (zona_zivota==true)
				{
				cel+=caplikace.CLIFEZONETERRABONUS;
				radek+=25;
				g.DrawString(caplikace.CLIFEZONETERRABONUS+" %",caplikace.font10bold,caplikace.brushwhite,px,radek,sfr);
				g.DrawImage(caplikace.obrterraform,px,radek,25,20);
				g.DrawString("Umístění planety v zóně života(vzdálenost planeta - hvězda) ",caplikace.font10bold,caplikace.brushwhite,px+30,radek,sfl);
				}
			
			mod=terenmapa.vypocet(TypParametru.Terraform_plus,colonysize,asurovina);
			if (mod>0)
				{
				cel+=mod;
				radek+=25;
				g.DrawString(mod.ToString()+" %",caplikace.font10bold,caplikace.brushwhite,px,radek,sfr);
				g.DrawImage(caplikace.obrterraform,px,radek,25,20);
				g.DrawString("Lesy a lišejníky ",caplikace.font10bold,caplikace.brushwhite,px+30,radek,sfl);
				}
			
			radek+=14;
			g.DrawString("---------------------------------",caplikace.font10bold,caplikace.brushwhite,px+30,radek,sfl);
			radek+=14;
			g.DrawString(cel+" %",caplikace.font10bold,caplikace.brushwhite,px,radek,sfr);
			g.DrawImage(caplikace.obrterraform,px,radek,25,20);
			g.DrawString(" Celkem ",caplikace.font10bold,caplikace.brushwhite,px+30,radek,sfl);

			radek+=25;
			// pre starts as the overpopulation only when the colony is larger than the planet.
			if (this.colonysize>velikost)
				{
				pre=Terraform_prelidneni;
				g.DrawString(pre+" %",caplikace.font10bold,caplikace.brushwhite,px,radek,sfr);
				g.DrawImage(caplikace.obrterraformminus,px,radek,25,20);
				g.DrawString("Přelidnění("+colonysize+">"+velikost+"['Colonysize'>velikost planety'])",caplikace.font10bold,caplikace.brushwhite,px+30,radek,sfl);
				}
			
			// Math.Abs shows the building penalty as a positive amount, whatever sign vypocet
			// gives it.
			mod=Math.Abs(terenmapa.vypocet(TypParametru.Terraform_minus,colonysize,asurovina));
			if (mod>0)
				{
				pre+=mod;
				radek+=25;
				g.DrawString(mod.ToString()+" %",caplikace.font10bold,caplikace.brushwhite,px,radek,sfr);
				g.DrawImage(caplikace.obrterraformminus,px,radek,25,20);
				g.DrawString("Budovy(např. Továrna, doly) ",caplikace.font10bold,caplikace.brushwhite,px+30,radek,sfl);
				}
			if (pre>0)
				{
				radek+=14;
				g.DrawString("---------------------------------",caplikace.font10bold,caplikace.brushwhite,px+30,radek,sfl);
				radek+=14;
				g.DrawString(pre+" %",caplikace.font10bold,caplikace.brushwhite,px,radek,sfr);
				g.DrawImage(caplikace.obrterraformminus,px,radek,25,20);
				g.DrawString(" Celkem ",caplikace.font10bold,caplikace.brushwhite,px+30,radek,sfl);
				}

			radek+=14;
			radek+=25;
			g.DrawString("--------------------------------------------------------------",caplikace.font10bold,caplikace.brushwhite,px,radek,sfl);
			radek+=25;
			g.DrawString(Terraform_get+" %",caplikace.font10bold,caplikace.brushwhite,px,radek,sfr);
			g.DrawImage(caplikace.obrterraform,px,radek,25,20);
			g.DrawString(" Výsledek (min=0 %,max=100 %)",caplikace.font10bold,caplikace.brushwhite,px+30,radek,sfl);
			}
		/// <summary>
		/// Draws the happiness breakdown. The distance and government terms are listed on the happy
		/// side only when positive and on the unhappy side only when negative, keeping their sign.
		/// The unhappy list starts from the colony size.
		/// </summary>
		public void kreslihappy(Graphics g,int px,int py)
			{
			StringFormat sfr=new StringFormat();
			sfr.Alignment=StringAlignment.Far;
			StringFormat sfl=new StringFormat();
			sfl.Alignment=StringAlignment.Near;

			int radek=py;


			g.DrawString(caplikace.CHAPPYZAKLAD.ToString(),caplikace.font10bold,caplikace.brushwhite,px,py,sfr);
			g.DrawImage(caplikace.obrhappy,px,py,17,17);
			g.DrawString("Obecná spokojenost",caplikace.font10bold,caplikace.brushwhite,px+20,py,sfl);
				
			if (Happy_vzdalenost_get>0)
				{
				radek=radek+22;
				g.DrawString(Happy_vzdalenost_get.ToString(),caplikace.font10bold,caplikace.brushwhite,px,radek,sfr);
				g.DrawImage(caplikace.obrhappy,px,radek,17,17);
				g.DrawString("Blízkost hlavního centra státu ",caplikace.font10bold,caplikace.brushwhite,px+20,radek,sfl);
				}
			if (Happy_government_get>0)
				{
				radek=radek+22;
				g.DrawString(Happy_government_get.ToString(),caplikace.font10bold,caplikace.brushwhite,px,radek,sfr);
				g.DrawImage(caplikace.obrhappy,px,radek,17,17);
				g.DrawString("Efektivní státní správa ",caplikace.font10bold,caplikace.brushwhite,px+20,radek,sfl);
				}
			if (Terraform_happy_get>0)
				{
				radek=radek+22;
				g.DrawString(Terraform_happy_get.ToString(),caplikace.font10bold,caplikace.brushwhite,px,radek,sfr);
				g.DrawImage(caplikace.obrhappy,px,radek,17,17);
				g.DrawString("Terraformace planety ",caplikace.font10bold,caplikace.brushwhite,px+20,radek,sfl);
				}

			radek=radek+14;
			g.DrawString("---------------------------------",caplikace.font10bold,caplikace.brushwhite,px+20,radek,sfl);
			radek=radek+14;
			g.DrawString(Happy_get.ToString(),caplikace.font10bold,caplikace.brushwhite,px,radek,sfr);
			g.DrawImage(caplikace.obrhappy,px,radek,17,17);
			g.DrawString(" Celkem ",caplikace.font10bold,caplikace.brushwhite,px+20,radek,sfl);

			radek=radek+22;
			radek=radek+22;
			g.DrawString(colonysize.ToString(),caplikace.font10bold,caplikace.brushwhite,px,radek,sfr);
			g.DrawImage(caplikace.obrunhappy,px,radek,17,17);
			g.DrawString("Přelidněno",caplikace.font10bold,caplikace.brushwhite,px+20,radek,sfl);

			if (Happy_vzdalenost_get<0)
				{
				radek=radek+22;
				g.DrawString(Happy_vzdalenost_get.ToString(),caplikace.font10bold,caplikace.brushwhite,px,radek,sfr);
				g.DrawImage(caplikace.obrunhappy,px,radek,17,17);
				g.DrawString("Velká vzdálenost od hlavního centra ",caplikace.font10bold,caplikace.brushwhite,px+20,radek,sfl);
				}
			if (Happy_government_get<0)
				{
				radek=radek+22;
				g.DrawString(Happy_government_get.ToString(),caplikace.font10bold,caplikace.brushwhite,px,radek,sfr);
				g.DrawImage(caplikace.obrunhappy,px,radek,17,17);
				g.DrawString("Nadměrná expanze říše ",caplikace.font10bold,caplikace.brushwhite,px+20,radek,sfl);
				}

			radek=radek+14;
			g.DrawString("---------------------------------",caplikace.font10bold,caplikace.brushwhite,px+20,radek,sfl);
			radek=radek+14;
			g.DrawString(Unhappy_get.ToString(),caplikace.font10bold,caplikace.brushwhite,px,radek,sfr);
			g.DrawImage(caplikace.obrunhappy,px,radek,17,17);
			g.DrawString(" Celkem ",caplikace.font10bold,caplikace.brushwhite,px+20,radek,sfl);
			}
		
		/// <summary>
		/// Lists income by source: buildings, population (one credit per size unit) and Trade. It
		/// then shows the total before corruption, the corruption, and the total after it.
		/// </summary>
		public void kreslikredit(Graphics g,int py)
			{
			StringFormat sfr=new StringFormat();
			sfr.Alignment=StringAlignment.Far;
			StringFormat sfl=new StringFormat();
			sfl.Alignment=StringAlignment.Near;
			g.DrawString("INCOME",caplikace.font10bold,caplikace.brushwhite,170,py);
			py=py+20;
			g.DrawString("From building :",caplikace.font,caplikace.brushwhite,160,py,sfr);
			server4.moje_komponenty.predek_panel.kreslipas(170,py,200,g,caplikace.obrcredit,terenmapa.vypocet(TypParametru.Credit,colonysize,asurovina),50,Color.White,80);
			py=py+20;
			g.DrawString("From population :",caplikace.font,caplikace.brushwhite,160,py,sfr);
			server4.moje_komponenty.predek_panel.kreslipas(170,py,200,g,caplikace.obrcredit,colonysize,50,Color.White,80);
			py=py+20;
				g.DrawString("Trade :",caplikace.font,caplikace.brushwhite,160,py,sfr);
				server4.moje_komponenty.predek_panel.kreslipas(170,py,200,g,caplikace.obrcredit,Trade,50,Color.White,80);
			py=py+20;
			g.DrawString("--------------------------------------------",caplikace.font10bold,caplikace.brushwhite,20,py,sfl);
			py=py+20;
			g.DrawString("Total :",caplikace.font,caplikace.brushwhite,160,py,sfr);
			server4.moje_komponenty.predek_panel.kreslipas(170,py,200,g,caplikace.obrcredit,kredit_cisty_prijem(),50,Color.White,80);

			py=py+20;
			g.DrawString("Corruption :",caplikace.font,caplikace.brushwhite,160,py,sfr);
			server4.moje_komponenty.predek_panel.kreslipas(170,py,200,g,caplikace.obrkorupce,korupce(),50,Color.Red,80);
			py=py+20;
			g.DrawString("--------------------------------------------",caplikace.font10bold,caplikace.brushwhite,20,py,sfl);
			py=py+20;
			g.DrawString("Total :",caplikace.font,caplikace.brushwhite,160,py,sfr);
			server4.moje_komponenty.predek_panel.kreslipas(170,py,200,g,caplikace.obrcredit,kreditziskpokorupci(),50,Color.White,80);


			}
		public void formprepocitej(Fplaneta fplaneta)
			{
			
			int spaceinsklad;
			int spaceusedinsklad;
			// Corruption and net income are computed once and reused for both the labels and the
			// panels.
			int korupce=this.korupce();
			int kreditcisty=kredit_cisty_prijem();

			// Passing false recalculates the balances without moving any stock.
			this.prepoctisuroviny(false,out spaceinsklad,out spaceusedinsklad);
			// Storage at or below zero free space is shown in red and marked FULL.
			if (spaceinsklad<=0)
					{
					fplaneta.lspacefree.ForeColor=Color.FromArgb(255,0,0);
					fplaneta.lspacefree.Text=spaceinsklad.ToString()+" FULL !!!";
					}
				else 
					{
					fplaneta.lspacefree.ForeColor=Color.FromArgb(255,255,255);
					fplaneta.lspacefree.Text=spaceinsklad.ToString();
					}
				
			fplaneta.lspaceused.Text=spaceusedinsklad.ToString();
			// The resource panels find their stocks by kind name.
			fplaneta.predek_sur_water.nacti(this,(csurovina)asurovina.najdi("Water"),fplaneta);
			fplaneta.predek_sur_iron.nacti(this,(csurovina)asurovina.najdi("Gold"),fplaneta);
			fplaneta.predek_sur_uran.nacti(this,(csurovina)asurovina.najdi("Uran"),fplaneta);
			
			fplaneta.lfood.Text="Food reserve: "+foodgranary_get+" / "+foodgranarymax_get;
			fplaneta.lfoodadd.Text="Surplus: "+foodadd();
			fplaneta.lfoodprod.Text="Production: "+food();
			fplaneta.lfoodconsum.Text="Consume: "+this.colonysize;
			// The turns left are (maximum - stock) / surplus + 1. For example, maximum 80, stock
			// 40 and surplus 4 give 11; that matches colonysizeadd, which grows only once the
			// stock exceeds the maximum (84 > 80).
			if (foodadd()>0)fplaneta.lfoodturn.Text="Turns to grow: "+((foodgranarymax_get-foodgranary_get)/foodadd()+1);
			if (foodadd()==0)fplaneta.lfoodturn.Text="Turns to grow: Stagnation";
			if (foodadd()<0)fplaneta.lfoodturn.Text="Turns to grow: FAMINE";
			fplaneta.lcreditadd.Text="Income: "+kreditcisty;
			fplaneta.lkorupce.Text="Corruption: "+korupce;



			int pocetbudov=this.terenmapa.Pocetpolizastavenych_get;

			fplaneta.panel_food.nactihodnota(caplikace.obrfood,foodgranary_get,foodgranarymax_get);
			fplaneta.panel_foodadd.nactihodnota(caplikace.obrfood,foodadd(),foodadd());
			fplaneta.panel_foodprod.nactihodnota(caplikace.obrfood,food(),food()*2);

			fplaneta.panel_foodconsum.nactihodnota(caplikace.obrfood,colonysize,colonysize*2);
			fplaneta.panel_credit.nactihodnota(caplikace.obrcredit,kreditcisty,kreditcisty);
			fplaneta.panel_korupce.nactihodnota(caplikace.obrkorupce,korupce,korupce*2);

			fplaneta.lterraform.Text=caplikace.CJMENOTERRAFORM+": "+Terraform_get+" %";

			this.infopanel(fplaneta);
			
			}
		public bool mousemoveteren(int mx,int my)
				{
				return terenmapa.mousemove(mx,my,this);
				}
		public void clickbuttonbuild(TypPole typpole)
			{
			this.terenmapa.clickbuttonbuild(this,asteroid,typpole);
			}
		public bool clickteren(Fplaneta p,MouseEventArgs e)
			{
			// The resource manager checkbox switches clicks between placing buildings, which
			// refreshes the radar on success, and assigning resources.
			if (p.checkresourcemanager.Checked==false)
				{
				if (terenmapa.click(this,e))
					{
					this.radarrange();
					return true;}
				else return false;
				}
			else
				{
				terenmapa.clickresource(this.colonysize,e);
				return true;
				}
			}

		public void kresliteren(Graphics g)
			{
			g.DrawImage(caplikace.obrterenbattleground,0,0);
			}

		public void kresliteren(Graphics g,Fplaneta fplaneta)
			{
			
			// Drawing has a side effect here: the nearest planet in range becomes visible. It and
			// the owner's nearest fleet are passed to the planet type's background drawing.
			cplanet pltest=(cplanet)this.blizkyobjekt(cmapa.aplanet,caplikace.CRANGEPLANETMAX);
			if (pltest!=null)pltest.Visible=true;
			cfleet fltest=null;
			fltest=(cfleet)this.blizkyobjekt(Hrac.afleet,caplikace.CRANGEFLEETMAX);
			
			this.druh.kresliteren(g,pltest,fltest,asteroid,0,0);
			
			terenmapa.kresli(g,asurovina,colonysize,fplaneta);
			
			// Translucent panels go behind the label groups, placed from the tops of the form's
			// labels so they follow the layout.
			using (System.Drawing.SolidBrush podklad=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(140,50,50,70)))
				{
				g.FillRectangle(podklad,new System.Drawing.Rectangle(0,0,270,530));
				g.FillRectangle(podklad,new System.Drawing.Rectangle(7,fplaneta.lcreditadd.Top-7,256,67));
				g.FillRectangle(podklad,new System.Drawing.Rectangle(7,fplaneta.lterraform.Top-10,256,37));
				g.FillRectangle(podklad,new System.Drawing.Rectangle(7,fplaneta.lfoodprod.Top-7,256,117));
				}
			
			if(fplaneta.checkresourcemanager.Checked==true)
				{
				terenmapa.kresli_resource_manager(g,asurovina,colonysize,fplaneta);
				}

			int px=14;
			System.Drawing.Font fodpoz=new System.Drawing.Font("Verdana",9f,System.Drawing.FontStyle.Bold);

			int py=500;
			if (fplaneta.checkresourcemanager.Checked==false)
				{
					// With the owner's credit not OK, the warning is drawn, and tah skips building
					// and ship progress for this colony.
					if(this.hrac.kreditokget==false)
					{
					fodpoz.Dispose();
					// The font is disposed before each replacement, and the final one is disposed
					// at the end.
					fodpoz=new System.Drawing.Font("Verdana",14f,System.Drawing.FontStyle.Bold);
					g.DrawString("Státní finance v deficitu.",fodpoz,Brushes.Red,px+270,py);
					g.DrawString("Veškeré stavební práce zastaveny!",fodpoz,Brushes.Red,px+250,py+30);
					fodpoz.Dispose();
					fodpoz=new System.Drawing.Font("Verdana",10f,System.Drawing.FontStyle.Bold);
					}
				}
			if (fplaneta.toolStripButton_bbuildunit.Enabled==true)
				{
					if (shipbuild!=null)
						{
						shipbuild.info_vystavba(g,fplaneta.panelresdolni.Left-10,fplaneta.panelresdolni.Top+fplaneta.panelresdolni.Height+2,produkce());
						}
				}
			fodpoz.Dispose();
			}

			public  void kreslicastplanet(Graphics g)
			{
			druh.kreslicastplanet(g);
			}
		public  void kresliplanetbonus(Graphics g,int lx,int ly,int zvetseni)
			{
			int rozmer=40;
				server4.moje_komponenty.predek_panel.kreslipas(lx+20,ly,rozmer,g,caplikace.obrfood,Terraform_food_get,5,zvetseni);
			}
		
		public  void showform_planet_surovina(csurovina lsurovina)
			{
			Fplaneta_surovina fs=new Fplaneta_surovina(lsurovina);
			
			// Only the planet's own resource kind is mined; any other kind gets 0 mining and only
			// its consumption. prepocitej must run before tezba, import and export are read.
			if (lsurovina.surovinadruh==this.surovinadruh)
				{
				lsurovina.prepocitej(terenmapa.vypocet(TypParametru.Tezba,colonysize,asurovina),terenmapa.surovina_spotreba(lsurovina.jmeno));
				}
			else
				{
				
				lsurovina.prepocitej(0,terenmapa.surovina_spotreba(lsurovina.jmeno));
				}
			
			fs.lmining.Text=lsurovina.tezba.ToString();
			fs.limport.Text="+"+lsurovina.import.ToString();
			fs.lexport.Text="-"+lsurovina.export.ToString();
			int spotrebacolonies=terenmapa.surovina_spotreba(lsurovina.jmeno);
			fs.lcolonyconsum.Text=spotrebacolonies.ToString();

			fs.lbalance.Text=lsurovina.Balance_get;
			fs.predek_traderoute1.nacti(caplikace.aktualnihrac.traderoutes(this,lsurovina.surovinadruh));


			fs.ShowDialog();
			
			}

		private void infopanel(Fplaneta f)
			{
			int cpk=kreditziskpokorupci();
			// A negative value already carries its minus sign, so only non-negative values get a
			// "+".
			if (cpk>=0)f.toolStripLabel_credit_delta.Text="+"+cpk;else f.toolStripLabel_credit_delta.Text=cpk.ToString();
			f.toolStripLabel_veda.Text="+"+science();
			f.toolStripLabel_produkce.Text="+"+produkce();
			int happy=Happy_get;
			int unhappy=Unhappy_get;
			f.toolStripLabel_unhappy.Text=unhappy.ToString();
			// The happy label ends with >, = or < to show how it compares with unhappy.
			if (happy>unhappy)f.toolStripLabel_happy.Text=happy+">";
			if (happy==unhappy)f.toolStripLabel_happy.Text=happy+"=";
			if (happy<unhappy)f.toolStripLabel_happy.Text=happy+"<";
			//vojsko
				f.toolStripLabel_armyfighter.Text=this.pocet(TypStroje.Fighter).ToString();
				f.toolStripLabel_armytank.Text=this.pocet(TypStroje.Tank).ToString();
				f.toolStripLabel_armyinfantry.Text=this.pocet(TypStroje.Infantry).ToString();
			}
		public override void info(moje_komponenty.panel_ovladaci fp)
			{
			string civ="No colony";
			if (this.hrac!=null)civ=this.hrac.civilizaceget;
			
			fp.info(this,civ,"Planet type: "+this.druh.jmeno);
			if (Human==true)
			if (Idciv==caplikace.aktualnihrac.index)
				{
				fp.bcolony.forecoloralternate(Color.White);
				fp.bcolony.Text="Colony";
				fp.bcolony.Visible=true;
				fp.bbuildship.Visible=true;
				}
			}
		public int produkce()
			{
			int vyslednaprodukce=terenmapa.vypocet(TypParametru.Production,colonysize,asurovina);
			
			// Never less than 1; for example, a vypocet result of 0 or -2 becomes 1.
			if (vyslednaprodukce<=1)vyslednaprodukce=1;
			return vyslednaprodukce;
			}
		public int pocetstaveb(cdruhstavba druhstavba)
		{
			return terenmapa.pocetstaveb(druhstavba);
		}
		public void pridejstavbulode(string text)
			{
			// The ship is created through caplikace.aktualnihrac and registered with the surface
			// map alongside the planet's own reference. zrusstavbulode clears both.
			this.shipbuild=caplikace.aktualnihrac.shipnew(text,0);
			this.terenmapa.pridejstavbulode(shipbuild);
			}
		public void zrusstavbulode()
			{
				this.shipbuild=null;
				this.terenmapa.pridejstavbulode(null);
			}
		protected override  void radarrange()
			{
			// The radar value comes from the buildings before the base class uses it.
			radar=terenmapa.radar();
			base.radarrange();
			}

		private int food()//produkce
			{
			return terenmapa.vypocet(TypParametru.Food,colonysize,asurovina);
			}
		private int foodadd()//bilance
			{
			// The surplus is production minus one food per size unit. For example, food 7 and size
			// 5 give 2.
			return (this.food()-colonysize);
			}
		public int science()
			{
			return terenmapa.vypocet(TypParametru.Science,colonysize,asurovina);
			}
		
		private void colonysizeadd()
			{
			// A negative stock shrinks the colony by one, but never below 1. A stock above the
			// maximum grows it by one. Either change resets the stock to 0.
			this.foodgranary=foodgranary+foodadd();
			if (foodgranary<0)
				{
				this.Colonysize_set=colonysize-1;
				if (colonysize<1)Colonysize_set=1;
				this.foodgranary=0;
				}
			else if (foodgranary>this.foodgranarymax_get)
				{
				this.Colonysize_set=colonysize+1;
				this.foodgranary=0;
				}
			}
		private int kredit_cisty_prijem()
			{
			// Income before corruption: trade plus building credit plus one credit per size unit.
			return Trade+terenmapa.vypocet(TypParametru.Credit,colonysize,asurovina)+this.colonysize;
			}
		public int kreditziskpokorupci()
			{
			return kredit_cisty_prijem()-korupce();
			}
		private int korupce()
			{
			// Corruption takes the lost share (100 - percent)/100 of net income, rounded to even
			// by Convert.ToInt32. For example, 50% of 21 is 10.5, which gives 10; the capital at
			// 100% loses 0.
			decimal vyssikorupce=(decimal)(100-Korupce_proc_get)/100;
			return Convert.ToInt32(vyssikorupce*kredit_cisty_prijem());
			}
		public  cstavbapredek tah(chrac hrac,ref long kredit)
			{
			cstavbapredek sp=null;
			base.tah();
			// Everything up to colonysizeadd runs only when the planet belongs to the player whose
			// turn this is.
			if (this.Idciv==hrac.index)
				{
				// A credit deficit stops only building and ship progress for human colonies.
				// Income, resources, happiness and growth below still run.
				if (hrac.kreditokget==true || Human==false)//jinak je stavba zastavena
					{
					sp=null;
					if (iqguverner==true || Human==false)
						{
						terenmapa.iqpridejstavbu();
						}

					if (Human==false)
					{
						// The Centurion and Revenger spawns stop once 15 tanks are present. The
						// colony ship and fleet spawns below have no cap. Every spawn is created
						// through caplikace.aktualnihrac.
						if (pocet(TypStroje.Tank) < 15)
						{
							if (caplikace.tahpocet % 50 == 0) addship(caplikace.aktualnihrac.shipnew("Centurion"));
							if (caplikace.tahpocet % 100 == 0) addship(caplikace.aktualnihrac.shipnew("Revenger"));
						}
						if (caplikace.tahpocet % 70 == 0) { cfleet f = caplikace.aktualnihrac.newfleet(x, y); f.addship(new cship(caplikace.aktualnihrac, caplikace.aktualnihrac.shipdruh(caplikace.CCOLONYSHIP))); }
						
						// Dividing by 12 first makes the condition hold for 12 turns in a row. For
						// example, turns 720 to 731 all give 60, and 60 % 30 == 0, so a fleet
						// spawns on each of them.
						if (caplikace.tahpocet > 400) if (caplikace.tahpocet / 12 % 30 == 0) { cfleet f = caplikace.aktualnihrac.newfleet(x, y); f.addship(caplikace.aktualnihrac.shipnew("Acula")); f.addship(caplikace.aktualnihrac.shipnew("Acula")); }
						if (caplikace.tahpocet > 1400) if (caplikace.tahpocet / 12 % 25 == 0) { cfleet f = caplikace.aktualnihrac.newfleet(x, y); f.addship(caplikace.aktualnihrac.shipnew("Foxtrot")); f.addship(caplikace.aktualnihrac.shipnew("Foxtrot")); f.addship(caplikace.aktualnihrac.shipnew("Centurion")); f.addship(caplikace.aktualnihrac.shipnew("Merkava")); f.addship(caplikace.aktualnihrac.shipnew("Centurion")); f.addship(caplikace.aktualnihrac.shipnew("Centurion")); }

						if (caplikace.tahpocet > 5710) if (caplikace.tahpocet / 12 % 15 == 0) { cfleet f = caplikace.aktualnihrac.newfleet(x, y); f.addship(caplikace.aktualnihrac.shipnew("Valkyra")); f.addship(caplikace.aktualnihrac.shipnew("Foxtrot")); f.addship(caplikace.aktualnihrac.shipnew("Foxtrot")); f.addship(caplikace.aktualnihrac.shipnew("Acula")); f.addship(caplikace.aktualnihrac.shipnew("Acula")); f.addship(caplikace.aktualnihrac.shipnew("Acula")); f.addship(caplikace.aktualnihrac.shipnew("Revenger")); f.addship(caplikace.aktualnihrac.shipnew("Revenger")); f.addship(caplikace.aktualnihrac.shipnew("Centurion")); f.addship(caplikace.aktualnihrac.shipnew("Centurion")); f.addship(caplikace.aktualnihrac.shipnew("Merkava")); f.addship(caplikace.aktualnihrac.shipnew("Merkava")); }
						if (caplikace.tahpocet > 10250) if (caplikace.tahpocet / 12 % 50 == 0) { cfleet f = caplikace.aktualnihrac.newfleet(x, y); f.addship(caplikace.aktualnihrac.shipnew("Valkyra")); f.addship(caplikace.aktualnihrac.shipnew("Valkyra")); f.addship(caplikace.aktualnihrac.shipnew("Foxtrot")); f.addship(caplikace.aktualnihrac.shipnew("Foxtrot")); f.addship(caplikace.aktualnihrac.shipnew("Acula")); f.addship(caplikace.aktualnihrac.shipnew("Acula")); f.addship(caplikace.aktualnihrac.shipnew("Acula")); f.addship(caplikace.aktualnihrac.shipnew("Revenger")); f.addship(caplikace.aktualnihrac.shipnew("Revenger")); f.addship(caplikace.aktualnihrac.shipnew("Centurion")); f.addship(caplikace.aktualnihrac.shipnew("Centurion")); f.addship(caplikace.aktualnihrac.shipnew("Merkava")); f.addship(caplikace.aktualnihrac.shipnew("Merkava")); f.addship(caplikace.aktualnihrac.shipnew("Merkava")); f.addship(caplikace.aktualnihrac.shipnew("Centurion")); f.addship(caplikace.aktualnihrac.shipnew("Centurion")); f.addship(caplikace.aktualnihrac.shipnew("Centurion")); }
					}

					if (shipbuild!=null)//pokud má kolonie stavbu lodě
						{
						// A non-null result means the ship is finished. It then gets a new index,
						// stays on the planet if it is a ground fighter, and otherwise becomes a
						// new fleet at the planet.
						sp=shipbuild.tah(this.produkce());
						if (sp!=null)
							{
							shipbuild.index=Hrac.shipindex_create();
							if (Human==true)
								{
								caplikace.reportadd("",this,"Dokončena stavba '"+sp.druh.jmeno+"'");
								}
							terenmapa.pridejstavbulode(null);
							if (shipbuild.druh.trida.GroundFighter==true)
								{
								this.addship(shipbuild);
								}
							else 
								{
								caplikace.aktualnihrac.newfleet(xget,yget,shipbuild);
								}
							shipbuild=null;
							}
						}
					
				// The current capital is read before the surface map's turn. If a palace completes
				// here, the old capital's palace is removed.
				cplanet colony=Hrac.Hlavnikolonie;
					// This overwrites sp, so the method returns the completed building, never the
					// finished ship.
					sp=terenmapa.tah(produkce(),colonysize);
					if (sp!=null)
						{
						if (Human==true)
							{
							if(sp.druh.jmeno==caplikace.CBUILDPALAC)
								{
								if (colony!=null) colony.terenmapa.zrusstavbu(caplikace.CBUILDPALAC);
								}
							caplikace.reportadd("",this,"Dokončena stavba '"+sp.druh.jmeno+"'");
							}
						}
					
				if(Human==true)
					{
					
					int teraform=Terraform_get;
					// A check against the new terraform value, which reports when forests or
					// lichens die.
					if (terenmapa.kontrolaenviroment(teraform)==false)
						{
						caplikace.reportadd("",this,"Bad environment on the planet, some forests or lichens die");
						}
					}
				}
			// The owner's credit changes by the income after corruption minus building costs.
			kredit=kredit+this.kreditziskpokorupci()-this.costbuildget;
			int skladspace;
			int skladused;
			// Passing true advances the stocks, unlike the form's recalculation.
			this.prepoctisuroviny(true,out skladspace,out skladused);
			

			if (Human==true)
				{
				terenmapa.vypocet_zaklad(this);
				
				int hi=Happy_get;
				int ui=Unhappy_get;
				// A deficit of exactly 1 only warns. A larger one hands the planet to "Rebels".
				// The new fleet is made by the hrac parameter, the former owner, not the field
				// that occupation just changed.
				if (hi-ui==-1)caplikace.reportadd("",this,"Občanské nepokoje v kolonii.Výrazně narostlo nebezpečí revoluce a vyhlášení nezávislosti na centrální vládě.");
				if (hi-ui<-1)
					{
				    this.occupation((chrac)caplikace.ahrac.najdi("Rebels"));
					cfleet fs=hrac.newfleet(this.x,this.y);
					fs.addship(hrac.shipnew("Acula"));
					caplikace.reportadd(jmeno,null,"Revoluce. Rebelové svrhli mistní představitele státní moci a nastolili vlastní vládu.");
					}
				}
			this.colonysizeadd();
			}
		  // Offsetting by index spreads rebel spawns over the turns. For example, index 3 fires on
		  // turns 37, 77, 117 and so on. This runs for every planet, whoever's turn it is.
		  if ((caplikace.tahpocet+this.index)%40==0)
			{
				chrac hracrebel=(chrac)caplikace.ahrac.najdi("Rebels");
				if (Idciv==hracrebel.index)
					{
					cfleet fs=hracrebel.newfleet(x,y);
					fs.addship(hracrebel.shipnew("Foxtrot"));
					fs.addship(hracrebel.shipnew("Acula"));
					fs.addship(hracrebel.shipnew("Centurion"));
					fs.addship(hracrebel.shipnew("Centurion"));
					fs.addship(hracrebel.shipnew("Centurion"));
					fs.addship(hracrebel.shipnew("Centurion"));
					}
			}
		  // The radar range is refreshed for every planet at the end of each turn.
		  radarrange();
		  return sp;
		}
		/// <param name="oskladfree">volné místo ve skladu</param>
		/// <param name="oskladused">použité místo ve skladu</param>
		private void prepoctisuroviny(bool tah,out int oskladfree,out int oskladused)
			{//vypočte pouze bilanci,a nastaví skladovanou surovinu
			// Free space is the building storage minus every stock. For example, a capacity of 100
			// with stocks 30, 20 and 10 leaves 40 free and 60 used.
			int celkemsklad=terenmapa.vypocet(TypParametru.Sklad,colonysize,asurovina);

			int sf=celkemsklad;
			
			foreach (csurovina surovina in this.asurovina)
				{
				sf=sf-surovina.Pocet;
				}
			oskladused=celkemsklad-sf;
			foreach (csurovina surovina in this.asurovina)
				{
					// Mining is counted only for the planet's own resource kind; the others get
					// only their consumption.
					if (surovina.jmeno==this.surovinadruh_name_get)
						surovina.prepocitej(terenmapa.vypocet(TypParametru.Tezba,colonysize,asurovina),terenmapa.surovina_spotreba(surovina.jmeno));
					else 
						surovina.prepocitej(0,terenmapa.surovina_spotreba(surovina.jmeno));
				if (tah==true)
					{
					// Each stock receives the free space left by the stocks before it, and its
					// return becomes the free space for the next, so list order decides which
					// stock sees the space first.
					sf=surovina.tah(sf);
					}
				}
			oskladfree=sf;
			}
		public  void combatplanet(cfleet fleet)
			{
			// The battle form opens only when the planet's owner or the fleet is human.
			if (Human==true || fleet.Human==true)
				{
				this.showform_battleground(fleet);
				}
			}
		}


	}
