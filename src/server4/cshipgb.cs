using System;
using System.Drawing;
using System.Windows.Forms;

namespace server4
{
    /// <summary>
    /// A ground unit (tank, infantry) in a fleet's or a planet's aship. On the battle screen it
    /// stands on a tile, walks from tile to tile in CKROKU animation steps and fights enemy units.
    /// </summary>
    [Serializable]
    public class cshipgb : cship
    {
        const int CKROKU = 8;
        /// <summary>The side's fighter strength in percent of the battle's start; raises its blows.</summary>
        public int airsupport;
        float px, py, dx, dy;
        int krok;

        public cshipgb(chrac hrac, cshipdruh druh) : base(hrac, druh) { }

        /// <summary>Puts the unit on tile from, heading for tile to (the same tile just places it).</summary>
        public void nactismer(cpole from, cpole to)
        {
            px = from.x;
            py = from.y;
            dx = (to.x - from.x) / (float)CKROKU;
            dy = (to.y - from.y) / (float)CKROKU;
            krok = 0;
        }

        /// <summary>One animation step; true once the unit stands on the target tile.</summary>
        public bool pohyb(Form f)
        {
            if (krok < CKROKU)
            {
                krok++;
                px += dx;
                py += dy;
                f.Invalidate(new Rectangle((int)px - cpole.CHEIGHT, (int)py - cpole.CHEIGHT, 2 * cpole.CWIDTH, 2 * cpole.CHEIGHT + 20));
            }
            return krok >= CKROKU;
        }

        /// <summary>The unit with a frame of its side (lime human, red enemy), its damage bar and the explosion of a hit.</summary>
        public void kresli(Graphics g, bool exploze)
        {
            int x = (int)px + 15, y = (int)py + 2, d = Math.Min(50, 50 * damage / druh.damagemax);
            g.DrawImage(druh.Obrnahled_get, x, y, 50, 28);
            g.DrawRectangle(Hrac.human ? Pens.Lime : Pens.Red, x, y, 50, 28);
            g.FillRectangle(Brushes.Lime, x, y + 30, 50 - d, 3);
            g.FillRectangle(Brushes.Red, x + 50 - d, y + 30, d, 3);
            if (exploze) g.DrawImage(caplikace.obrexploze, x, y - 10);
        }

        /// <summary>The selected unit's figures and the tile it stands on.</summary>
        public void kreslipanel(Graphics g, int x, int y, cpole pole)
        {
            g.DrawImage(druh.Obrnahled_get, x, y, 100, 56);
            string[] radky = { druh.jmeno + " (" + druh.trida.jmeno + ")", Hrac.civilizaceget,
                "Attack: " + druh.attack, "Defence: " + druh.defence, "Damage: " + damage + " / " + druh.damagemax, "Speed: " + druh.Speed,
                "Air support: " + airsupport + " %", pole.Stavba != null ? "Cover: " + pole.Stavba.jmeno : "Open ground" };
            for (int i = 0; i < radky.Length; i++)
                g.DrawString(radky[i], caplikace.font8, caplikace.brushwhite, x, y + 60 + 14 * i);
        }

        /// <summary>
        /// This unit attacks enemy, which stands on pole; blow for blow until one is destroyed (its
        /// damage at its maximum; kontrolanaznicenelode takes it off its side after the battle).
        /// A building on pole covers the enemy: a quarter less damage. Returns null when the
        /// enemy lost, this unit when it lost.
        /// </summary>
        public cshipgb battleground(cshipgb enemy, cpole pole)
        {
            Random r = new Random();
            int kryt = pole.Stavba != null ? 75 : 100;
            while (true)
            {
                enemy.damage += zasah(this, r) * kryt / 100;
                if (enemy.damage >= enemy.druh.damagemax) return null;
                damage += zasah(enemy, r);
                if (damage >= druh.damagemax) return this;
            }
        }

        /// <summary>One blow: attack raised by air support, at 50 to 150 %, at least 1.</summary>
        static int zasah(cshipgb s, Random r)
        {
            return Math.Max(1, s.druh.attack * (100 + s.airsupport) / 100 * r.Next(50, 151) / 100);
        }
    }
}
