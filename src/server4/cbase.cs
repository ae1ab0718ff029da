using System;
using System.Windows.Forms;
using System.Xml;

namespace server4
{
    /// <summary>
    /// Base of the game's records: an index and a name. A list of them fills a grid row by row
    /// (gridupdate), each record writing its own row (gridupdateradek).
    /// </summary>
    [Serializable]
    public class cbase
    {
        public enum Typerroraddship { OK, Maxfleet, Planetfleet, Spacestationfleet, Spacestationnomove }

        public int index;
        public string jmeno;

        public cbase() { }

        public cbase(int index, string jmeno)
        {
            this.index = index;
            this.jmeno = jmeno;
        }

        protected virtual void gridupdateradek(DataGridView grid, int i)
        {
            grid[0, i].Value = index;
            grid[1, i].Value = jmeno;
        }

        /// <summary>
        /// One grid row per record of the list, in the list's order.
        /// </summary>
        public static void gridupdate(DataGridView grid, mujarraylist seznam)
        {
            grid.RowCount = seznam.Count;
            for (int i = 0; i < seznam.Count; i++) ((cbase)seznam[i]).gridupdateradek(grid, i);
        }

        public static cbase nactifromxml(int index, XmlNode zaznam)
        {
            string jmeno = "";
            foreach (XmlNode z in zaznam) if (z.Name == "jmeno") jmeno = z.InnerText.Trim();
            return new cbase(index, jmeno);
        }
    }
}
