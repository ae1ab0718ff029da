/*
 * Reads one resource kind from its XML record and keeps, next to the base icon, a grey copy of it.
 * The grey copy is drawn once, in the constructor, through a colour matrix over the loaded icon,
 * so the base constructor has to have loaded obr first.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml;

namespace server4
{
	/// <summary>
	/// A resource kind of resources.xml (Water, Gold, Uran) with its icon and a grey copy of it.
	/// </summary>
	[Serializable]
	public class csurovinadruh : cdruh
	{
		/// <summary>
		/// Same size as obr.
		/// </summary>
		public Bitmap obrbw;

		public csurovinadruh(int index, string jmeno, string popis, string soubor) : base(index, jmeno, popis, soubor)
		{
			obrbw=new Bitmap(obr.Width, obr.Height);
			ImageAttributes ia=new ImageAttributes();
			// Each output channel becomes 0.3 R + 0.59 G + 0.11 B, the usual luminance weights,
			// with alpha kept: pure red turns into a grey of about 77.
			ia.SetColorMatrix(new ColorMatrix(new float[][]{new float[]{0.3f, 0.3f, 0.3f, 0, 0}, new float[]{0.59f, 0.59f, 0.59f, 0, 0}, new float[]{0.11f, 0.11f, 0.11f, 0, 0}, new float[]{0, 0, 0, 1, 0}, new float[]{0, 0, 0, 0, 1}}));
			using (Graphics g=Graphics.FromImage(obrbw)) g.DrawImage(obr, new Rectangle(0, 0, obr.Width, obr.Height), 0, 0, obr.Width, obr.Height, GraphicsUnit.Pixel, ia);
		}

		/// <summary>
		/// Child elements other than jmeno, popis and soubor are ignored; a missing one stays an
		/// empty string, and a repeated one keeps its last value.
		/// </summary>
		public new static csurovinadruh nactifromxml(int index, XmlNode zaznam)
		{
			string jmeno="", popis="", soubor="";
			foreach (XmlNode z in zaznam)
			{
				switch (z.Name)
				{
					case "jmeno": jmeno=z.InnerText.Trim(); break;
					case "popis": popis=z.InnerText.Trim(); break;
					case "soubor": soubor=z.InnerText.Trim(); break;
				}
			}
			return new csurovinadruh(index, jmeno, popis, soubor);
		}
	}
}
