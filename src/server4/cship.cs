using System;
using System.Drawing;

namespace server4
{
    /// <summary>
    /// One ship or unit of a design: in a fleet, on a planet or under construction (cstavbapredek.tah
    /// with the colony's production). Its name is the design's name with its index, so it is unique.
    /// </summary>
    [Serializable]
    public class cship : cstavbapredek
    {
        public new cshipdruh druh;
        chrac hrac;
        public int damage = 0;

        public cship(chrac hrac, cshipdruh druh) : base(druh)
        {
            this.hrac = hrac;
            this.druh = druh;
            index = 0;
        }

        public new int index
        {
            get { return base.index; }
            set { base.index = value; jmeno = druh.jmeno + " " + value; }
        }

        public chrac Hrac { get { return hrac; } }

        /// <summary>The damage as a fraction of what destroys the ship, 0..1.</summary>
        public decimal Damageprocenta_get { get { return Math.Min(1, (decimal)damage / druh.damagemax); } }

        /// <summary>Full repair (at a shipyard), otherwise half of the damage is mended.</summary>
        public void repair(bool uplne)
        {
            damage = uplne ? 0 : damage / 2;
        }

        /// <summary>The construction on the colony screen: name, progress bar and turns left.</summary>
        public void info_vystavba(Graphics g, int x, int y, int produkce)
        {
            int zbyva = (druh.narocnost - stav + produkce - 1) / produkce;
            g.DrawString(druh.jmeno + "  " + Stavvystavbyprocstring + "  (" + zbyva + " turns)", caplikace.font8bold, caplikace.brushyellow, x, y);
            g.FillRectangle(Brushes.DimGray, x, y + 16, 100, 4);
            g.FillRectangle(Brushes.DeepSkyBlue, x, y + 16, Math.Min(100, Stavvystavbyproc), 4);
        }
    }
}
