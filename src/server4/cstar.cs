using System;
using System.Drawing;
using System.Xml;

namespace server4
{
    /// <summary>
    /// A star of the map (a record of xml/stars.xml: jmeno, druh from stars_druh.xml, x, y).
    /// </summary>
    [Serializable]
    public class cstar : cgmapobject
    {
        public cstar(int index, string jmeno, cdruh druh, long x, long y) : base(index, x, y, jmeno, druh) { }

        public new static cstar nactifromxml(int index, XmlNode zaznam)
        {
            string jmeno = "", druh = "";
            long x = 0, y = 0;
            foreach (XmlNode z in zaznam)
                switch (z.Name)
                {
                    case "jmeno": jmeno = z.InnerText.Trim(); break;
                    case "druh": druh = z.InnerText.Trim(); break;
                    case "x": x = Convert.ToInt64(z.InnerText); break;
                    case "y": y = Convert.ToInt64(z.InnerText); break;
                }
            return new cstar(index, jmeno, (cdruh)caplikace.adruhstar.najdi(druh), x, y);
        }

        /// <summary>
        /// The star as a dot on the minimap at x,y, the map scaled down by kN and kM.
        /// </summary>
        public void kresliradarpanel(Graphics g, int x, int y, decimal kN, decimal kM)
        {
            druhmapa.kresliradarpanel(g, x + (long)(xstred / kN), y + (long)(ystred / kM));
        }
    }
}
