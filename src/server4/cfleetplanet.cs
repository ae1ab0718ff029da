using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace server4
{
    /// <summary>
    /// What holds ships on the map, a fleet or a planet: its owner and its ships, their counts and
    /// power, and the space combat of two fleets.
    /// </summary>
    [Serializable]
    public abstract class cfleetplanet : cgmapobject
    {
        public mujarraylist aship = new mujarraylist();
        protected chrac hrac;

        public cfleetplanet(int index, string jmeno, cdruh druh) : base(index, jmeno, druh) { }

        public cfleetplanet(int index, long x, long y, string jmeno, cdruh druh) : base(index, x, y, jmeno, druh) { }

        public chrac Hrac { get { return hrac; } }

        public bool Human { get { return hrac != null && hrac.human; } }

        /// <summary>The owner's index, -1 without owner.</summary>
        public int Idciv { get { return hrac == null ? -1 : hrac.index; } }

        public virtual Typerroraddship addship(cship ship)
        {
            aship.Add(ship);
            return Typerroraddship.OK;
        }

        public abstract Typerroraddship transfership(cfleetplanet fleetpuv, cship ship);

        public abstract void transfership(cfleetplanet fleetpuv, DataGridView grid);

        public int pocet(params TypStroje[] typ)
        {
            int n = 0;
            foreach (cship s in aship) if (s.druh.typstroje(typ)) n++;
            return n;
        }

        public int pocet(cshipdruh druh)
        {
            int n = 0;
            foreach (cship s in aship) if (s.druh == druh) n++;
            return n;
        }

        /// <summary>The attack of the ships of the kinds, each weakened by its damage.</summary>
        public int power(params TypStroje[] typ)
        {
            int p = 0;
            foreach (cship s in aship)
                if (s.druh.typstroje(typ)) p += s.druh.attack * (s.druh.damagemax - Math.Min(s.damage, s.druh.damagemax)) / s.druh.damagemax;
            return p;
        }

        /// <summary>Ships whose damage reached their maximum are destroyed and leave.</summary>
        public void kontrolanaznicenelode()
        {
            for (int i = aship.Count - 1; i >= 0; i--)
                if (((cship)aship[i]).damage >= ((cship)aship[i]).druh.damagemax) aship.RemoveAt(i);
        }

        public void kresliairsupport(Graphics g, int x, int y, int power)
        {
            g.DrawImage(caplikace.obrweapfighter, x, y);
            g.DrawString("Air support: " + power + " %", caplikace.fontbold, caplikace.brushwhite, x + 30, y);
            g.FillRectangle(Brushes.DimGray, x + 30, y + 18, 100, 4);
            g.FillRectangle(Brushes.Lime, x + 30, y + 18, Math.Min(100, power), 4);
        }

        /// <summary>
        /// The fleet fights an enemy fleet in range. With the battle option 1 a clear superiority
        /// (twice the power) is fought out at once: each side's power is shared over the other's
        /// ships, less by their defence, until a side is gone or unarmed. Otherwise the 3D view
        /// fights it.
        /// </summary>
        public void combat(cfleet f)
        {
            if (aship.Count == 0 || f.aship.Count == 0) return; // a fleet emptied earlier this turn
            TypStroje[] t = { TypStroje.Ship, TypStroje.Fighter, TypStroje.Spacestation };
            int p1 = power(t), p2 = f.power(t), n1 = aship.Count, n2 = f.aship.Count;
            if (caplikace.autobitvaoption == 1 && (p1 >= 2 * p2 || p2 >= 2 * p1))
                while (aship.Count > 0 && f.aship.Count > 0 && p1 + p2 > 0)
                {
                    f.zasah(p1);
                    zasah(p2);
                    p1 = power(t);
                    p2 = f.power(t);
                }
            else
            {
                caplikace.deletetemp();
                string zaloha = ((cfleet)this).xmlfor3D();
                Thread th = new Thread(new ThreadStart(new GameRunner().runXNApohled));
                th.Start();
                th.Join();
                ((cfleet)this).xmlfor3Dafter(zaloha);
            }
            caplikace.reportadd("Battle", this, "Battle with " + f.Hrac.civilizaceget + ": lost " + (n1 - aship.Count) + " of " + n1 + ", the enemy lost " + (n2 - f.aship.Count) + " of " + n2 + ".");
        }

        void zasah(int utok)
        {
            if (aship.Count == 0) return;
            foreach (cship s in aship) s.damage += Math.Max(1, utok / aship.Count * 100 / (100 + s.druh.defence));
            kontrolanaznicenelode();
        }
    }
}
