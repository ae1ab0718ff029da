/*
 * Holds a design's list of modules with levels and recomputes every figure from that list whenever
 * a module is added or removed. Each module's value and cost at its level come from
 * caplikace.amodules; the hull is the module count, and without a fixed class the class follows
 * the hull. The grid overloads apply a change and then rebuild the grid from the list, so grid
 * rows stay in list order for delmodul. infoobrsmall and infodetail draw the design for lists and
 * detail panels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace server4
{
    /// <summary>
    /// A ship design: modules with their levels. The hull is the number of modules; the class
    /// follows the hull (3 modules per class step) unless the design was given a class.
    /// </summary>
    [Serializable]
    public class cshipdruh : cdruhstavbapredek
    {
        public ctrida trida;
        /// <summary>
        /// True when the constructor got a class; prepocti then never changes trida.
        /// </summary>
        bool tridapevna;
        List<KeyValuePair<string, int>> amodul = new List<KeyValuePair<string, int>>();
        public int hull, Speed, radar, attack, defence, damagemax, firerange, hangar, transport;
        public bool colony, constructor;

        public cshipdruh(int index, string jmeno, ctrida trida) : base(index, jmeno)
        {
            this.trida = trida;
            tridapevna = trida != null;
            // With no modules yet: hull 0, cost 10, radar 50, damage max 20, range 100, and a
            // corvette class when none was given.
            prepocti();
        }

        /// <summary>
        /// Integer division: a cost of 120 gives an upkeep of 1 + 2 = 3.
        /// </summary>
        public int cenaprovozget => 1 + narocnost / 50;

        public new Bitmap Obrnahled_get => trida.Obrnahled_get;

        /// <summary>
        /// True when the class's kind is any of the given ones.
        /// </summary>
        public bool typstroje(params TypStroje[] typ) { return Array.IndexOf(typ, trida.typ) >= 0; }

        public void addmodul(string modul, int level)
        {
            amodul.Add(new KeyValuePair<string, int>(modul, level));
            prepocti();
        }

        public void addmodul(DataGridView grid, string modul, int level)
        {
            addmodul(modul, level);
            listmodul(grid);
        }

        public void delmodul(DataGridView grid, int row)
        {
            // A negative row, as with no grid selection, is ignored.
            if (row < 0) return;
            amodul.RemoveAt(row);
            prepocti();
            listmodul(grid);
        }

        public void listmodul(DataGridView grid)
        {
            grid.Rows.Clear();
            foreach (KeyValuePair<string, int> m in amodul) grid.Rows.Add(m.Key, m.Value);
        }

        /// <summary>The figures follow from the modules: each adds its value and cost at its level.</summary>
        void prepocti()
        {
            // motor and zbran sum level + 1 per engine or weapon module; rychlost sums the engine
            // values.
            int motor = 0, rychlost = 0, zbran = 0;
            // Every figure is rebuilt from zero here, so the order of add and remove calls does
            // not matter.
            hull = amodul.Count;
            radar = attack = defence = hangar = transport = 0;
            narocnost = 10;   // the bare hull
            colony = constructor = false;
            foreach (KeyValuePair<string, int> m in amodul)
            {
                cmodul md = (cmodul)caplikace.amodules.najdi(m.Key);
                int v = md.hodnotalevel(m.Value);
                narocnost += md.cenalevel(m.Value);
                // Example: two engines at levels 0 and 2 give motor 1 + 3 = 4, the speed of a
                // ground unit.
                if (m.Key == caplikace.CMODULENGINE) { motor += m.Value + 1; rychlost += v; }
                if (m.Key == caplikace.CMODULWEAPON) { attack += v; zbran += m.Value + 1; }
                if (m.Key == caplikace.CMODULARMOUR) defence += v;
                if (m.Key == caplikace.CMODULRADAR) radar += v;
                if (m.Key == caplikace.CMODULHANGAR) hangar += v;
                if (m.Key == caplikace.CMODULTRANSPORT) transport += v;
                colony |= m.Key == caplikace.CMODULCOLONY;
                constructor |= m.Key == caplikace.CMODULCONSTRUCTOR;
            }
            if (!tridapevna)
            {
                string[] tridy = { caplikace.CMODULCORVETTE, caplikace.CMODULCUIRASSIER, caplikace.CMODULFRIGATE, caplikace.CMODULDESTROYER, caplikace.CMODULCRUISER, caplikace.CMODULBATTLESHIP };
                // hull / 3 picks the class, capped at the last: hulls 0 to 2 give corvette, 7
                // gives frigate (7 / 3 = 2), 15 and above battleship.
                trida = (ctrida)caplikace.ashipclass.najdi(tridy[Math.Min(tridy.Length - 1, hull / 3)]);
            }
            // ground units move tile by tile; on the map a bigger hull is slower
            Speed = trida.Ground ? motor : rychlost * caplikace.CSHIPMINFORMODUL / (caplikace.CSHIPMINFORMODUL + hull);
            // Every design sees at least 50 beyond its radar modules.
            radar += 50;
            // Example: hull 4 and defence 30 give 20 * 5 + 30 = 130.
            damagemax = 20 * (hull + 1) + defence;
            // Example: weapons at levels 0 and 1 give zbran 3 and a range of 130.
            firerange = 100 + 10 * zbran;
        }

        /// <summary>The design's row picture: class picture, name, class and hull.</summary>
        public Image infoobrsmall()
        {
            // 185x28 fits the 190-wide picture column and 28 px rows of the build dialog.
            Bitmap b = new Bitmap(185, 28);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.DrawImage(trida.Obr_get, 2, 2, 40, 24);
                g.DrawString(jmeno, caplikace.font8bold, caplikace.brushwhite, 46, 1);
                g.DrawString(trida.jmeno + ", hull " + hull, caplikace.font8, caplikace.brushyellow, 46, 14);
            }
            return b;
        }

        public void infodetail(Graphics g, int x, int y)
        {
            g.DrawImage(Obrnahled_get, x, y, 170, 95);
            // The colonization/constructor line stays blank when the design has neither module.
            string[] t = { jmeno, "Class: " + trida.jmeno, "Hull: " + hull, "Speed: " + Speed, "Attack: " + attack + "  range " + firerange,
                "Defence: " + defence, "Damage max: " + damagemax, "Radar: " + radar, "Hangar: " + hangar + "  Transport: " + transport,
                (colony ? "Colonization  " : "") + (constructor ? "Constructor" : ""), "Cost: " + narocnost, "Upkeep: " + cenaprovozget };
            // Lines run 15 px apart starting 100 px below y, under the 95 px preview; only the
            // name is bold.
            for (int i = 0; i < t.Length; i++) g.DrawString(t[i], i == 0 ? caplikace.font8bold : caplikace.font8, caplikace.brushwhite, x, y + 100 + i * 15);
        }
    }
}
