using System;
using System.Xml;

namespace server4
{
    /// <summary>
    /// A ship module kind (modules.xml). Its level is the player's tech of the same name; each
    /// level above 0 adds the module's value and cost once more.
    /// </summary>
    [Serializable]
    public class cmodul : cdruh
    {
        public int hodnota;   // value of level 0 (speed, attack, defence, radar range, capacity ...)
        public int cena;      // production cost of level 0

        public cmodul(int index, string jmeno, string popis, int hodnota, int cena) : base(index, jmeno)
        {
            this.popis = popis;
            this.hodnota = hodnota;
            this.cena = cena;
        }

        public int hodnotalevel(int level) { return hodnota * (level + 1); }

        public int cenalevel(int level) { return cena * (level + 1); }

        public string popismodulu(int level)
        {
            return popis + " +" + hodnotalevel(level) + ", cost " + cenalevel(level);
        }

        public static new cmodul nactifromxml(int index, XmlNode zaznam)
        {
            string jmeno = "", popis = "";
            int hodnota = 0, cena = 0;
            foreach (XmlNode z in zaznam)
                switch (z.Name)
                {
                    case "jmeno": jmeno = z.InnerText.Trim(); break;
                    case "popis": popis = z.InnerText.Trim(); break;
                    case "hodnota": hodnota = Convert.ToInt32(z.InnerText.Trim()); break;
                    case "cena": cena = Convert.ToInt32(z.InnerText.Trim()); break;
                }
            return new cmodul(index, jmeno, popis, hodnota, cena);
        }
    }
}
