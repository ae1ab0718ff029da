/*
 * Holds a build rule read from XML: a minimum size and a maximum count. postav checks that rule
 * against a list of existing entries and a given size.
 */
using System;

namespace server4
{
    internal class ciqstavba : cbase
    {
        private int velikost;
        private int pocet;

        public ciqstavba(int index, string jmeno, int velikost, int pocet) : 
            base(index, jmeno)
        {
            this.velikost = velikost;
            this.pocet = pocet;
        }

        /// <summary>
        /// Reads the child elements jmeno, minvelikost and pocet. minvelikost becomes velikost. A
        /// missing element leaves its default of empty name or 0, and non-numeric text makes
        /// Convert.ToInt32 throw.
        /// </summary>
        public new static ciqstavba nactifromxml(int index, System.Xml.XmlNode zaznam)
        {
            string j = "";
            int m = 0;
            int p = 0;
            foreach (System.Xml.XmlNode o in zaznam)
            {
                switch (o.Name)
                {
                    case "jmeno": j = o.InnerText.Trim();
                        break;
                    case "minvelikost": m = Convert.ToInt32(o.InnerText.Trim());
                        break;
                    case "pocet": p = Convert.ToInt32(o.InnerText.Trim());
                        break;
                }
            }
            return new ciqstavba(index, j, m, p);
        }

        /// <summary>
        /// Starts from true. It turns false when any list entry has this name and a hodnota of at
        /// least pocet, or when velikost is below the stored minimum. For example, with pocet 2, an
        /// entry valued 2 blocks building.
        /// </summary>
        public bool postav(cseznam seznam, int velikost)
        { 
            bool techn=true;

            foreach (cvypis v in seznam.aseznam)
            {
                if (this.jmeno == v.jmeno && v.hodnota >= this.pocet)
                    techn = false;
            }
            if (velikost < this.velikost) techn = false;
            return techn;
        }
    }
}
