/*
 * Holds a named item with an optional description, a main bitmap taken from the "obr/" folder and
 * an optional preview bitmap, and draws them onto a Graphics. It can draw the image at a
 * view-offset position with a green caption below it, white corner brackets around it, a 2×2 radar
 * dot, or an info panel showing the preview and the name. nactifromxml reads the jmeno, popis and
 * soubor elements and picks a constructor by whether popis is blank. Every drawing member except
 * info reads obr, so obr must have been loaded.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using nutility;

namespace server4
{
	[Serializable]
	public class cdruh: cbase
	{		
        protected Bitmap obr=null;
        protected Bitmap obrnahled=null;
		public string popis;
		string soubor;

        public Bitmap Obr_get
        {
            get	{ return obr; }
        }

        public Bitmap Obrnahled_get
        {
            get	{ return obrnahled; }
        }

        public int Obrwidth_get
        {
            get	{ return obr.Width; }
        }
        
        public int Obrheight_get
        {
            get	{ return obr.Height; }
        }

        public int Obrwidth_nahled_get
        {
            get	{ return obrnahled.Width; }
        }

        public int Obrheight_nahled_get
        {
            get	{ return obrnahled.Height; }
        }

        public cdruh() {}

		public cdruh(int index, string jmeno): base(index,jmeno) {}

		public cdruh(int index, string jmeno, string soubor): base(index,jmeno)
		{
			this.soubor=soubor;
            // A file name of three characters or fewer is skipped and obr stays null. A missing
            // file shows a message box instead of throwing.
            if (soubor.Length>3)
                if (utility.testfile("obr/"+soubor)) obr=utility.obr(soubor.Trim(), Color.Black);
                else MessageBox.Show("Soubor "+soubor+" nenalezen !");
		}

		public cdruh(int index, string jmeno, string popis, string soubor): base(index,jmeno)
		{
			this.soubor=soubor;
			this.popis=popis;
            if (soubor.Length>3)
                if (utility.testfile("obr/"+soubor)) obr=utility.obr(soubor.Trim(), Color.Black);
                else MessageBox.Show("Soubor "+soubor+" nenalezen !", jmeno);
        }

        public cdruh(int index, string jmeno, string popis, string soubor, string soubornahled): base(index,jmeno)
        {
            this.soubor=soubor;
			this.popis=popis;
            if (soubor.Length>3)
                if (utility.testfile("obr/"+soubor)) obr=utility.obr(soubor.Trim(), Color.Black);
                else MessageBox.Show("Soubor "+soubor+" nenalezen !", jmeno);
            // The preview goes straight to the Bitmap constructor, with no existence check, so a
            // missing file throws here instead of showing a message.
            obrnahled=new Bitmap("obr/"+soubornahled);
        }

		public static cdruh nactifromxml(int index, XmlNode zaznam)
		{
			string jmeno="";
			string popis="";
			string soubor="";

			foreach(XmlNode z in zaznam)
			      {
				    switch (z.Name)
					{
					    case ("popis"):
						    popis=z.InnerText.Trim();
					    break;
					    case ("jmeno"):
						    jmeno=z.InnerText.Trim();
					    break;
					    case ("soubor"):
						    soubor=z.InnerText.Trim();
					    break;
					 }
				}
            // When popis is blank the three-argument constructor is used, which leaves popis null
            // rather than an empty string.
            if (popis.Trim().Length==0) return new cdruh(index, jmeno, soubor);
            else return new cdruh(index, jmeno,  
                popis, soubor);
		}

		protected bod kreslitext(Graphics dc, string ljmeno, long xdx, long ydy)
		{
			// The caption is roughly centred by allowing about 3 px of half-width per character
			// and is placed at the image's bottom edge. For example, a 40 px wide image at x=100
			// with a 6-character name gives 100+20-18=102.
			bod bp=new bod(xdx+(obr.Width/2)-ljmeno.Length*3, ydy+obr.Height);
            if (Obrwidth_get<50) dc.DrawString(ljmeno, caplikace.font, caplikace.brushgreen, (float) bp.x, (float) bp.y);
            else dc.DrawString(ljmeno, caplikace.font, caplikace.brushgreen, (float) (bp.x-5), (float) bp.y);
			return (bp);
		}

		public bod kresli(Graphics dc, string ljmeno, long x, long y, long dx, long dy)
		{
			// The image and its caption both use the view-adjusted position x-dx, y-dy.
			kresli(dc, x-dx, y-dy);
			return (kreslitext(dc, ljmeno, x-dx, y-dy));
		}

		public void kresli(Graphics dc, long x, long y)
		{
			dc.DrawImage(obr, x, y);
		}

		public void aktualniobjekt(Graphics g, long x, long y, long dx, long dy)
		{
			// Convert.ToInt32 throws OverflowException if the difference falls outside the int
			// range.
			int ix=Convert.ToInt32(x-dx);
			int iy=Convert.ToInt32(y-dy);

			// Each of the four L-shaped brackets spans one third of a side and sits 2 px outside
			// the image. For a 30×30 image at (10,10), the top-left bracket runs from (8,20) up to
			// (8,8) and across to (20,8).
			int sirkatecky=obr.Width/3;
			int vyskatecky=obr.Height/3;

			Point[] bod;

            bod = new Point[3];
            bod[0] = new Point(-2 + ix, iy + vyskatecky);
            bod[1] = new Point(-2 + ix, -2 + iy);
			bod[2]=new Point(ix+sirkatecky, -2+iy);
			g.DrawLines(caplikace.penwhite, bod);

            Point[] bod1;
            bod1 = new Point[3];
			bod1[0]=new Point(ix+2*sirkatecky, -2+iy);
			bod1[1]=new Point(2+ix+sirkatecky*3, -2+iy);
			bod1[2]=new Point(2+ix+sirkatecky*3, iy+vyskatecky);
			g.DrawLines(caplikace.penwhite, bod1);

            Point[] bod2;
            bod2 = new Point[3];
			bod2[0]=new Point(-2+ix, iy+vyskatecky*2);
			bod2[1]=new Point(-2+ix, 2+iy+vyskatecky*3);
			bod2[2]=new Point(ix+sirkatecky, 2+iy+3*vyskatecky);
			g.DrawLines(caplikace.penwhite, bod2);

            Point[] bod3;
			bod3=new Point[3];
			bod3[0]=new Point(ix+2*sirkatecky, 2+iy+3*vyskatecky);
			bod3[1]=new Point(2+ix+3*sirkatecky, 2+iy+3*vyskatecky);
			bod3[2]=new Point(2+ix+sirkatecky*3, iy+2*vyskatecky);
			g.DrawLines(caplikace.penwhite, bod3);
		}

		public void kresliradarpanel(Graphics dc, long x, long y)
		{
			// The whole image is scaled down to a 2×2 pixel mark.
			dc.DrawImage(obr, x, y, 2, 2);
		}

        public virtual void info(Graphics dc, int x, int y)
        {
            // The font is disposed after drawing. The name is placed a fixed 110 px below the top
            // of the preview, whatever the preview's height, and obrnahled must have been loaded.
            using (Font font = new Font("Verdana", 8))
            {
                dc.DrawImage(obrnahled, x, y);
                dc.DrawString(jmeno, font, caplikace.brushokr, x+5, y+110);
            }
        }

    }

}
