using System;
using System.Collections;
using System.Xml;

namespace server4
{
    /// <summary>
    /// A list of cbase records: loads them from XML and finds them by index or name.
    /// </summary>
    [Serializable]
    public class mujarraylist : ArrayList
    {
        /// <summary>
        /// Replaces the contents with the records of the file: every child element of the node
        /// at xpath is one record, read by the loader of the type the xpath names. Each record
        /// joins the list at once, so a planet can find its main planet read before it.
        /// </summary>
        public void nactixml(string soubor, string xpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(soubor.Replace('\\', '/'));
            Clear();
            int index = 0;
            foreach (XmlNode zaznam in doc.SelectSingleNode(xpath).ChildNodes)
            {
                if (zaznam.NodeType != XmlNodeType.Element) continue;
                Add(nactizaznam(xpath, index++, zaznam));
            }
        }

        private static cbase nactizaznam(string xpath, int index, XmlNode zaznam)
        {
            switch (xpath)
            {
                case caplikace.CSTARDRUH: return cdruh.nactifromxml(index, zaznam);
                case caplikace.CPLANETDRUH: return cdruhplanet.nactifromxml(index, zaznam);
                case caplikace.CSUROVINADRUH: return csurovinadruh.nactifromxml(index, zaznam);
                case caplikace.CSTAVBADRUH: return cdruhstavba.nactifromxml(index, zaznam);
                case caplikace.CFLEETDRUH: return cdruhfleet.nactifromxml(index, zaznam);
                case caplikace.CMODUL_DRUH: return cmodul.nactifromxml(index, zaznam);
                case caplikace.CSHIP_CLASS: return ctrida.nactifromxml(index, zaznam);
                case caplikace.CCIV: return cciv.nactifromxml(index, zaznam);
                case caplikace.CIQSTAVBA: return ciqstavba.nactifromxml(index, zaznam);
                case caplikace.CSTAR: return cstar.nactifromxml(index, zaznam);
                case caplikace.CPLANET: return cplanet.nactifromxml(index, zaznam);
                default: return cbase.nactifromxml(index, zaznam);
            }
        }

        public cbase najdi(int index)
        {
            foreach (cbase o in this) if (o.index == index) return o;
            return null;
        }

        public cbase najdi(string jmeno)
        {
            foreach (cbase o in this) if (o.jmeno == jmeno) return o;
            return null;
        }

        /// <summary>
        /// True when no record carries the name.
        /// </summary>
        public bool kontrolaunikatnostijmena(string jmeno)
        {
            return najdi(jmeno) == null;
        }

        /// <summary>
        /// Renames the record; refused (false) when the new name is taken or the old one is missing.
        /// </summary>
        public bool rename(string jmenostare, string jmenonove)
        {
            cbase o = najdi(jmenostare);
            if (o == null || !kontrolaunikatnostijmena(jmenonove)) return false;
            o.jmeno = jmenonove;
            return true;
        }

        /// <summary>
        /// The record after the named one, going round to the first; the first when the name is
        /// not in the list; null for an empty list.
        /// </summary>
        public cbase next(string jmeno)
        {
            if (Count == 0) return null;
            return (cbase)this[(IndexOf(najdi(jmeno)) + 1) % Count];
        }
    }
}
