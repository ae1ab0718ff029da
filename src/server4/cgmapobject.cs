using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using nutility;
using server4.moje_komponenty;

namespace server4
{
    /// <summary>
    /// An object on the star map (star, planet, fleet): position, picture of its kind, label,
    /// selection brackets, hit tests and radar. Distances are measured in the orbit plane, which
    /// the map shows flattened by CRADARKOEFY in y.
    /// </summary>
    [Serializable]
    public class cgmapobject : cbase
    {
        /// <summary>
        /// Flattening of orbits and radar ranges on the map (height/width).
        /// </summary>
        public const double CRADARKOEFY = 0.5;

        protected long x;
        protected long y;
        protected int radar = 0;
        protected bool rotacex = false;
        protected cdruh druhmapa;
        public bool Visible = true;

        public cgmapobject(int index, string jmeno, cdruh druh) : base(index, jmeno)
        {
            druhmapa = druh;
        }

        public cgmapobject(int index, long x, long y, string jmeno, cdruh druh) : this(index, jmeno, druh)
        {
            this.x = x;
            this.y = y;
        }

        public long xget { get { return x; } }
        public long yget { get { return y; } }
        public long xstred { get { return x + druhmapa.Obrwidth_get / 2; } }
        public long ystred { get { return y + druhmapa.Obrheight_get / 2; } }

        public long vzdalenost(cgmapobject o)
        {
            return (long)utility.delka(xstred, ystred / CRADARKOEFY, o.xstred, o.ystred / CRADARKOEFY);
        }

        public bool vzdalenostok(cgmapobject o, int range)
        {
            return vzdalenost(o) <= range;
        }

        /// <summary>
        /// Draws the picture (mirrored when rotacex) with its label under it, and the radar range
        /// onto the overlay; returns where the label starts.
        /// </summary>
        public bod kresli(Graphics dc, Graphics radardc, string ljmeno, long dx, long dy)
        {
            long sx = x - dx, sy = y - dy;
            int w = druhmapa.Obrwidth_get;
            if (radar > 0)
                using (SolidBrush br = new SolidBrush(Color.FromArgb(0, 160, 255)))
                    radardc.FillEllipse(br, xstred - dx - radar, ystred - dy - (float)(radar * CRADARKOEFY), 2 * radar, (float)(2 * radar * CRADARKOEFY));
            if (rotacex)
            {
                GraphicsState stav = dc.Save();
                dc.TranslateTransform(2 * sx + w, 0);
                dc.ScaleTransform(-1, 1);
                druhmapa.kresli(dc, sx, sy);
                dc.Restore(stav);
            }
            else druhmapa.kresli(dc, sx, sy);
            bod b = new bod(sx + w / 2 - ljmeno.Length * 3, sy + druhmapa.Obrheight_get);
            dc.DrawString(ljmeno, caplikace.font, caplikace.brushgreen, b.x, b.y);
            return b;
        }

        public virtual void kresli(Graphics dc, Graphics radardc, long dx, long dy)
        {
            if (Visible) kresli(dc, radardc, jmeno, dx, dy);
        }

        /// <summary>
        /// The selection brackets around the picture.
        /// </summary>
        public void aktualniobjekt(Graphics g, long dx, long dy)
        {
            druhmapa.aktualniobjekt(g, x, y, dx, dy);
        }

        public virtual void info(panel_ovladaci fp)
        {
            fp.info(this, druhmapa.jmeno);
        }

        public virtual void kreslinapanel(Graphics dc)
        {
            dc.DrawImage(druhmapa.Obr_get, 10, panel_ovladaci.CODSADTOPNAHLED);
        }

        /// <summary>
        /// Hit test: a visible object whose picture holds the map point.
        /// </summary>
        public bool click(long mx, long my)
        {
            return Visible && utility.inobdelnikoblast(mx, my, x, y, x + druhmapa.Obrwidth_get, y + druhmapa.Obrheight_get);
        }

        /// <summary>
        /// A hit shows the object in the control panel.
        /// </summary>
        public virtual bool click(long mx, long my, panel_ovladaci fp)
        {
            bool ok = click(mx, my);
            if (ok) info(fp);
            return ok;
        }

        public virtual bool doubleclick(long mx, long my, panel_ovladaci fp)
        {
            bool ok = click(mx, my);
            if (ok) info(fp);
            return ok;
        }

        /// <summary>
        /// Makes visible every object of the list within this object's radar range.
        /// </summary>
        public void radardetect(mujarraylist seznam)
        {
            foreach (cgmapobject o in seznam) if (vzdalenostok(o, radar)) o.Visible = true;
        }

        /// <summary>
        /// The first other object of the list within range, or null.
        /// </summary>
        public cgmapobject blizkyobjekt(mujarraylist seznam, int range)
        {
            foreach (cgmapobject o in seznam) if (o != this && vzdalenostok(o, range)) return o;
            return null;
        }

        /// <summary>
        /// Sets the radar in the derived class (a planet's buildings, a fleet's ships); a star has none.
        /// </summary>
        protected virtual void radarrange()
        {
        }

        /// <summary>
        /// The object's turn and visibility test: its radar is recomputed and it becomes visible when
        /// a human planet or fleet has it in radar range (the human's own objects always: distance 0);
        /// true when it is visible. Another player's planet, once found, stays visible.
        /// </summary>
        public virtual bool tah()
        {
            radarrange();
            foreach (cplanet p in cmapa.aplanet) if (p.Human && p.vzdalenostok(this, p.radar)) Visible = true;
            foreach (cfleet f in caplikace.humanhrac.afleet) if (f.vzdalenostok(this, f.radar)) Visible = true;
            return Visible;
        }
    }
}
