using System;
using System.Collections;
using System.Drawing;

namespace server4
{
	/// <summary>
	/// The train of the colony screen: it runs to and fro along the colony's chain of road tiles,
	/// one step per tick of the screen's timer.
	/// </summary>
	public class cvlak : cbase
	{
		private const int CKROK=4;
		public string popis;
		private ArrayList trasa=new ArrayList();
		private int cil=0;
		private int smer=1;
		private PointF pozice;
		private Rectangle rectinvalidate=Rectangle.Empty;

		/// <summary>
		/// The area to repaint after the last tick: where the train was and where it is now.
		/// </summary>
		public Rectangle Rectinvalidate
		{
			get { return rectinvalidate; }
		}

		public cvlak(int index, string jmeno, string popis) : base(index, jmeno)
		{
			this.popis=popis;
		}

		/// <summary>
		/// Sets the route (the centres of the road tiles in order); with fewer than two points
		/// the train does not run.
		/// </summary>
		public void nastav(ArrayList trasa)
		{
			this.trasa=trasa;
			cil=0;
			smer=1;
			if (trasa.Count>0) pozice=(PointF)trasa[0];
		}

		private Rectangle Rect
		{
			get { return new Rectangle((int)pozice.X-8, (int)pozice.Y-6, 16, 12); }
		}

		public void tickcasovace()
		{
			if (trasa.Count<2) return;
			Rectangle old=Rect;
			PointF c=(PointF)trasa[cil];
			float dx=c.X-pozice.X, dy=c.Y-pozice.Y;
			float d=(float)nutility.utility.delka(pozice.X, pozice.Y, c.X, c.Y);
			if (d<=CKROK)
			{
				pozice=c;
				if (cil+smer<0 || cil+smer>=trasa.Count) smer=-smer;
				cil+=smer;
			}
			else pozice=new PointF(pozice.X+dx*CKROK/d, pozice.Y+dy*CKROK/d);
			rectinvalidate=Rectangle.Union(old, Rect);
			rectinvalidate.Inflate(2, 2);
		}

		public void kresli(Graphics g)
		{
			if (trasa.Count<2) return;
			Rectangle r=Rect;
			g.FillRectangle(Brushes.Gold, r.X+2, r.Y+3, r.Width-4, r.Height-6);
			g.DrawRectangle(Pens.DarkRed, r.X+2, r.Y+3, r.Width-4, r.Height-6);
		}
	}
}
