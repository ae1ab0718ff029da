/*
 * Builds a cdruh that also carries a fleet-type name and an RGB colour, read from the child
 * elements of an XML record. The base constructor loads the image. druhfleet later looks up the
 * stored fleet name through caplikace.adruhfleet.najdi and casts the result to cdruhfleet.
 */
using System;
using System.Drawing;
using System.Xml;

namespace server4
{
	[Serializable]
	public class cciv: cdruh
	{
		string jmenofleet;
		public Color barva;

		public cciv(int index, string jmeno, string popis, string soubor, string jmenofleet, Color barva): base(index, jmeno, popis, soubor)
		{
			this.jmenofleet=jmenofleet;
			this.barva=barva;
		}

		public static cciv nactifromxml(int index, XmlNode zaznam)
		{
			string jmeno="";
			string soubor="";
			string jmenofleet="";
			// Each channel defaults to 255, so a missing r, g or b element leaves that channel at
			// full. Non-numeric text makes Convert.ToInt32 throw, and a value outside 0–255 makes
			// Color.FromArgb throw.
			int r=255; int g=255; int b=255;

			foreach(XmlNode z in zaznam)
			      {
				    switch (z.Name)
					{
					    case ("jmeno"):
						    jmeno=z.InnerText.Trim();
					    break;
					    case ("soubor"):
						    soubor=z.InnerText.Trim();
					    break;
					    case ("jmenofleet"):
						    jmenofleet=z.InnerText.Trim();
					    break;
					    case ("r"):
						    r=Convert.ToInt32(z.InnerText.Trim());
					    break;
					    case ("g"):
						    g=Convert.ToInt32(z.InnerText.Trim());
					    break;
					    case ("b"):
						    b=Convert.ToInt32(z.InnerText.Trim());
					    break;
					 }
				}

			// The description is always passed as an empty string, because a popis element is not
			// read here.
			return new cciv(index, jmeno, "", soubor, jmenofleet, Color.FromArgb(r, g, b));
		}

		public cdruhfleet druhfleet()
		{
			return (cdruhfleet) caplikace.adruhfleet.najdi(jmenofleet);
		}

	}
}
