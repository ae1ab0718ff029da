using System;
using System.Xml;

namespace server4
{
    /// <summary>
    /// A kind of fleet on the map (fleet_druh.xml): its picture. A civilisation names its kind
    /// (cciv.druhfleet); space stations use the kind named caplikace.CSPACESTATION.
    /// </summary>
    [Serializable]
    public class cdruhfleet : cdruh
    {
        public cdruhfleet(int index, string jmeno, string soubor) : base(index, jmeno, soubor) { }

        public static new cdruhfleet nactifromxml(int index, XmlNode zaznam)
        {
            string jmeno = "", soubor = "";
            foreach (XmlNode z in zaznam)
            {
                if (z.Name == "jmeno") jmeno = z.InnerText.Trim();
                if (z.Name == "soubor") soubor = z.InnerText.Trim();
            }
            return new cdruhfleet(index, jmeno, soubor);
        }
    }
}
