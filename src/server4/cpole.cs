/*
 * Represents one diamond-shaped map tile at pixel position x,y, 80 wide and 40 high, together with
 * its tile kind, the building type standing on it and a road connection value. The constructors
 * compute four edge values from x and y, and click later compares the mouse position against them.
 * The drawing methods paint the tile kind, or a half-transparent overlay that shows whether a
 * chosen building fits here. listforbuilding asks each known building type whether it can be
 * placed on this tile.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using nutility;
using System.Drawing.Imaging;

namespace server4
{
	[Serializable]
	public class cpole:cstavbapredek
	{
		/// <summary>
		/// CWIDTH is the full tile width; CHEIGHT is also used as half that width, which is why it
		/// is added to x to reach the top and bottom corners.
		/// </summary>
		public const int CWIDTH=80;
		public const int CHEIGHT=40;

		public int x;
		public int y;
		private double primkacA;
		private double primkacB;
		private double primkacC;
		private double primkacD;
		public cdruhpole druh;

		/// <summary>
		/// cpolestavba sets this when a building is placed and clears it in destrukce;
		/// kresli_inverze treats any non-null value as an occupied tile.
		/// </summary>
		private cdruhstavba stavba=null;
		public cdruhstavba Stavba
		{
			get
			{
				return stavba;
			}
			set
			{
				stavba=value;
			}
		}

		/// <summary>
		/// cpolestavba.prepocti reads values above zero on diagonal neighbours and copies the value
		/// onto a road building's first tile, where kresli treats zero as an unconnected road.
		/// </summary>
		public int roadcon=0;

		public cpole(int index,int x,int y)
		{
			this.index=index;
			this.x=x;
			this.y=y;

			this.druh=null;
			primka();
		}

		public cpole(int index,int x,int y,cdruhpole druh)
		{
			this.index=index;
			this.x=x;
			this.y=y;
			this.druh=druh;

			primka();
		}

		/// <summary>
		/// Passes the diamond's four edges: left corner (x,y+20) to top (x+40,y), bottom
		/// (x+40,y+40) to right (x+80,y+20), top to right, and left to bottom, giving one stored
		/// bound for each edge.
		/// </summary>
		private void primka()
		{
			utility.primka(this.x,this.y+20,this.x+cpole.CHEIGHT,this.y,out this.primkacA);
			utility.primka(this.x+cpole.CHEIGHT,this.y+cpole.CHEIGHT,this.x+cpole.CWIDTH,this.y+20,out this.primkacB);
			utility.primka(this.x+cpole.CHEIGHT,this.y,this.x+cpole.CWIDTH,this.y+20,out this.primkacC);
			utility.primka(this.x,this.y+20,this.x+cpole.CHEIGHT,this.y+cpole.CHEIGHT,out this.primkacD);
		}

		public bool sousednipole(cpole spole)
		{
			bool sousedni=false;

			// Adds the delka of the vertical offset to the delka of the horizontal offset; the
			// tiles count as adjacent when that sum is at most 80 and the vertical part alone is
			// under 80.
			if(utility.delka(0,this.y,0,spole.y)+utility.delka(this.x,0,spole.x,0)<=80)
				if(utility.delka(0,this.y,0,spole.y)<80) sousedni=true;
			
			return sousedni;	
			
		}

		/// <summary>
		/// True only for the four diagonal neighbours that share an edge in the diamond grid,
		/// offset by exactly 40 in x and 20 in y; the tile itself and tiles straight above, below
		/// or beside it give false.
		/// </summary>
		public bool sousednipole4(cpole spole)
		{
			bool lze=false;

			if(this.x==spole.x-cpole.CHEIGHT && this.y==spole.y-20)
			{
				lze=true;
			}
			if(this.x==spole.x-cpole.CHEIGHT && this.y==spole.y+20)
			{
				lze=true;
			}
			if(this.x==spole.x+cpole.CHEIGHT && this.y==spole.y-20)
			{
				lze=true;
			}
			if(this.x==spole.x+cpole.CHEIGHT && this.y==spole.y+20)
			{
				lze=true;
			}

			return lze;
		}

		public virtual void kresli(Graphics g)
		{
			if(this.druh!=null) this.druh.kresli(g,this.x,this.y);		
		}

		/// <summary>
		/// metoda při kreslení pod kurzorem označí pole podle toho, zda na něm lze zvolenou stavbu postavit
		/// </summary>
		/// <param name="g">Graphic</param>
		/// <param name="lstavba">Objekt zvolené stavby kterou hráč chce postavit</param>
		/// <returns>Jestli se stavba kterou chci postavit na místě postavit dá, nebo ne. Používá se při kreslení stavby na mapě.</returns>
		public bool kresli_inverze(Graphics g,cdruhstavba lstavba)
		{
			// A tile with no kind, one already built on, or one whose typpole differs from the
			// building's gets the occupied overlay and false. Mining types (tezba above zero) also
			// need a resource on the tile kind. Every other case gets the available overlay and
			// true.
			if(this.druh!=null)
			{
				//obsazené nebo nevhodné pole
				if(this.stavba!=null || this.druh.typpole!=lstavba.typpole)
				{
					this.kresli_obsazene(g);

					return false;
				}
				else
				{
					//těžba vyžaduje pole se surovinou
					if(lstavba.tezba>0)
					{
						//na místě se nachází surovina
						if(druh.Surovinadruh!=null)
						{
							kresli_oznacene(g);

							return true;
						}
						else
						{
							this.kresli_obsazene(g);
						
							return false;
						}
					}
					else
					{
						kresli_oznacene(g);

						return true;
					}
				}
			}
			else
			{
				//ještě není definován druh pole
				kresli_obsazene(g);

				return false;
			}
		}

		public void kresli_oznacene(Graphics g)
		{
			// Only the alpha row is scaled, by 0.5, so the image keeps its colours and is drawn
			// half transparent.
			System.Drawing.Imaging.ColorMatrix m = new ColorMatrix(new float[][]{new float[]{1,0,0,0,0},
                                                                                 new float[] {0,1,0,0,0}, 
                                                                                 new float[] {0,0,1,0,0}, 
                                                                                 new float[] {0,0,0,0.5f,0}, 
                                                                                 new float[] {0,0,0,0,1}});

			using (ImageAttributes ia = new ImageAttributes())
			{
			ia.SetColorMatrix(m, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
			
			g.DrawImage(caplikace.obrpoledostupne, new System.Drawing.Rectangle(this.x,this.y,caplikace.obrpoledostupne.Width,caplikace.obrpoledostupne.Height),0, 0, caplikace.obrpoledostupne.Width, caplikace.obrpoledostupne.Height, GraphicsUnit.Pixel, ia);
			}
		}

		public void kresli_dostupne(Graphics g)
		{
			System.Drawing.Imaging.ColorMatrix m = new ColorMatrix(new float[][]{new float[]{1,0,0,0,0},
																					new float[] {0,1,0,0,0}, 
																					new float[] {0,0,1,0,0}, 
																					new float[] {0,0,0,0.5f,0}, 
																					new float[] {0,0,0,0,1}});

			using (ImageAttributes ia = new ImageAttributes())
			{
			ia.SetColorMatrix(m, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
			
			g.DrawImage(caplikace.obrpoledostupne_light, new System.Drawing.Rectangle(this.x,this.y,caplikace.obrpoledostupne.Width,caplikace.obrpoledostupne.Height),0, 0, caplikace.obrpoledostupne.Width, caplikace.obrpoledostupne.Height, GraphicsUnit.Pixel, ia);
			}
		}

		public void kresli_obsazene(Graphics g)
		{
			System.Drawing.Imaging.ColorMatrix m = new ColorMatrix(new float[][]{new float[]{1,0,0,0,0},
																					new float[] {0,1,0,0,0}, 
																					new float[] {0,0,1,0,0}, 
																					new float[] {0,0,0,0.5f,0}, 
																					new float[] {0,0,0,0,1}});

			using (ImageAttributes ia = new ImageAttributes())
			{
			ia.SetColorMatrix(m, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
			
			// All three overlays take their source and destination size from obrpoledostupne, so
			// the other images are drawn at that size.
			g.DrawImage(caplikace.obrpoleobsazene, new System.Drawing.Rectangle(this.x,this.y,caplikace.obrpoledostupne.Width,caplikace.obrpoledostupne.Height),0, 0, caplikace.obrpoledostupne.Width, caplikace.obrpoledostupne.Height, GraphicsUnit.Pixel, ia);
			}
		}

		public bool click(int mx,int my)
		{
			// Example for a tile at (0,0): the centre (40,20) gives y+0.5x=40, which lies between
			// 20 and 60, the values on the left-to-top and bottom-to-right edges. It also gives
			// y-0.5x=0, which lies between -20 and 20, the values on the top-to-right and
			// left-to-bottom edges.
			if((my+0.5*mx>=this.primkacA) && (my+0.5*mx<=this.primkacB) && (my-0.5*mx>=this.primkacC) && (my-0.5*mx<=this.primkacD))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public virtual void info(Graphics dc){}
		
		/// <summary>
		/// Returns an empty list when the tile has no kind. Otherwise it adds one cbase, holding
		/// the index and name, for each building type whose stavbaok accepts this tile on the given
		/// planet, in the order of caplikace.adruhstavba.
		/// </summary>
		public virtual ArrayList listforbuilding(cplanet lplaneta)
		{
			ArrayList listforbuilding=new ArrayList();

			foreach(cdruhstavba io in caplikace.adruhstavba)
			{
                if(this.druh!=null)
				    if(io.stavbaok(this,lplaneta))
				    {
						listforbuilding.Add(new cbase(io.index,io.jmeno));
				    }
			}

			return listforbuilding;
		}
	}
}
