using System;
using System.Drawing;
using server4.moje_komponenty;

namespace server4
{
    /// <summary>
    /// A list of map objects: drawn together, and the first object under a map point is found.
    /// </summary>
    [Serializable]
    public class mujarraylistmap : mujarraylist
    {
        public void kresli(Graphics g, Graphics radar, long dx, long dy)
        {
            foreach (cgmapobject o in this) o.kresli(g, radar, dx, dy);
        }

        public cgmapobject click(long mx, long my)
        {
            foreach (cgmapobject o in this) if (o.click(mx, my)) return o;
            return null;
        }

        public cgmapobject click(long mx, long my, panel_ovladaci fp)
        {
            foreach (cgmapobject o in this) if (o.click(mx, my, fp)) return o;
            return null;
        }

        public cgmapobject doubleclick(long mx, long my, panel_ovladaci fp)
        {
            foreach (cgmapobject o in this) if (o.doubleclick(mx, my, fp)) return o;
            return null;
        }
    }
}
