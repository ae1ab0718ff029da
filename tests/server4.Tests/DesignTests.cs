/*
 * xUnit tests that drive the ship-design workshop, ship production at a colony and the upkeep
 * overviews through their real forms. Each test starts a game with Hra.NovaHra and presses buttons
 * by invoking private handlers such as toolStripB_Save_Click by reflection. Modal message boxes
 * and dialogs are answered by a WinForms Timer whose Tick runs inside the dialog's modal message
 * loop. That timer reads the dialog or closes it, which lets the blocked call return. Reports are
 * checked in caplikace's private areport list, and Vega is looked up by name on the map.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using server4;
using server4.moje_komponenty;
using Xunit;

namespace server4.Tests
{
    /// <summary>Ship designs in the workshop, ship production on a colony and the maintenance overviews.</summary>
    public class DesignTests
    {
        /// <summary>
        /// Instance members, public or private, so handlers and fields of the forms can be reached.
        /// </summary>
        const BindingFlags Skryte = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Reads a field by name; a wrong name makes GetField give null and the call fails.
        /// </summary>
        static T Pole<T>(object o, string jmeno) { return (T)o.GetType().GetField(jmeno, Skryte).GetValue(o); }

        /// <summary>
        /// Invokes a method by name; an exception thrown inside it arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        static void Volej(object o, string metoda, params object[] args) { o.GetType().GetMethod(metoda, Skryte).Invoke(o, args); }

        /// <summary>
        /// Calls an event handler as a click would, with a null sender and empty arguments, without
        /// the form being shown.
        /// </summary>
        static void Klik(object o, string handler) { Volej(o, handler, null, EventArgs.Empty); }

        /// <summary>Runs the action and closes the message box it shows; returns its text (null: none).</summary>
        static string Hlaseni(Action akce)
        {
            string text = null;
            // Polls every 50 ms; Tick only runs while messages are pumped, which the message box's
            // modal loop does while akce is blocked.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // The box is found by its class name among the open forms; no box yet means wait
                // for the next tick.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                // The text is read from the box's private msgbox_text before Close, which lets
                // akce return.
                text = (string)box.GetType().GetField("msgbox_text", Skryte).GetValue(box);
                box.Close();
            };
            t.Start();
            akce();
            // If akce showed no box, text is still null here.
            t.Stop();
            t.Dispose();
            return text;
        }

        /// <summary>A module slot of the workshop: a click on the item of the level, then a double-click (predek_modul).</summary>
        static void Modul(Fworkshop f, string slot, int level)
        {
            // Picking the level index, then calling the click and double-click handlers, adds the
            // module as a user would, e.g. level 1 in the engine slot adds an engine at level 1.
            predek_modul m = Pole<predek_modul>(f, slot);
            m.SelectedIndex = level;
            Klik(m, "predek_shipmodul_Click");
            Klik(m, "predek_shipmodul_DoubleClick");
        }

        static string Ulozit(Fworkshop f, string jmeno)
        {
            // Saving takes the name from the name box, so it is typed first; the result is the
            // message shown, or null when none appeared.
            f.textjmeno.Text = jmeno;
            return Hlaseni(() => Klik(f, "toolStripB_Save_Click"));
        }

        /// <summary>Selects the design's row in the workshop's list, types the text (if any) in the name box and presses Delete; returns the message.</summary>
        static string Smazat(Fworkshop f, string jmeno, string text = null)
        {
            predek_grid g = Pole<predek_grid>(f, "griddruhship");
            // Finds the design's row by its cjmeno cell; First throws if the design is not listed.
            int radek = g.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["cjmeno"].Value == jmeno).Index;
            // Entering a cell of the row makes that design the workshop's current one, which
            // Delete then acts on.
            Volej(f, "griddruhship_CellEnter", null, new DataGridViewCellEventArgs(0, radek));
            if (text != null) f.textjmeno.Text = text;
            return Hlaseni(() => Klik(f, "toolStripB_delete_Click"));
        }

        static bool VSeznamu(Fworkshop f, string jmeno)
        {
            return Pole<predek_grid>(f, "griddruhship").Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells["cjmeno"].Value == jmeno);
        }

        /// <summary>
        /// caplikace's private static report list, read by reflection so tests can clear and
        /// inspect it.
        /// </summary>
        static mujarraylist Zpravy { get { return (mujarraylist)typeof(caplikace).GetField("areport", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null); } }

        static cplanet Vega { get { return (cplanet)cmapa.aplanet.najdi("Vega"); } }

        [Fact]
        public void Workshop_design_takes_modules_by_double_click_loses_one_by_its_row_and_saves_its_figures()
        {
            // Each test starts a new game; the designs, modules and map it uses are reached
            // through static members such as caplikace and cmapa.
            chrac h = Hra.NovaHra();
            ((ctech)h.atech.najdi(caplikace.CMODULENGINE)).level = 2;   // Engine 0 and Engine 1 offered
            cmodul engine = (cmodul)caplikace.amodules.najdi(caplikace.CMODULENGINE);
            cmodul weapon = (cmodul)caplikace.amodules.najdi(caplikace.CMODULWEAPON);
            cmodul armour = (cmodul)caplikace.amodules.najdi(caplikace.CMODULARMOUR);
            using (Fworkshop f = new Fworkshop())
            {
                Klik(f, "toolStripB_newclassdesign_Click");
                cshipdruh d = f.shipdruh;
                // Four modules give four rows, in the order added: engine at level 1, weapon,
                // armour, weapon.
                Modul(f, "predek_mengine", 1);
                Modul(f, "predek_mweapon", 0);
                Modul(f, "predek_marmour", 0);
                Modul(f, "predek_mweapon", 0);
                Assert.Equal(4, f.dataGridView1.RowCount);
                Assert.Equal("1", f.dataGridView1["clevel", 0].Value.ToString());
                Assert.Equal(caplikace.CMODULCUIRASSIER, d.trida.jmeno);

                // the second weapon row goes, the armour stays
                Volej(f, "dataGridView1_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 3));
                Assert.Equal(3, f.dataGridView1.RowCount);
                Assert.Equal(caplikace.CMODULARMOUR, f.dataGridView1["cmodul", 2].Value);

                Assert.Null(Ulozit(f, "Hawk"));
                Assert.Same(d, h.shipdruh("Hawk"));
                Assert.True(VSeznamu(f, "Hawk"));
                // The hull counts the modules that remain: 3 after the removal.
                Assert.Equal(3, d.hull);
                Assert.Equal(caplikace.CMODULCUIRASSIER, d.trida.jmeno);
                // The expected speed mirrors the formula: the engine's level-1 value times
                // CSHIPMINFORMODUL, over CSHIPMINFORMODUL plus the hull of 3.
                Assert.Equal(engine.hodnotalevel(1) * caplikace.CSHIPMINFORMODUL / (caplikace.CSHIPMINFORMODUL + 3), d.Speed);
                Assert.Equal(weapon.hodnotalevel(0), d.attack);
                Assert.Equal(armour.hodnotalevel(0), d.defence);
                Assert.Equal(2 * engine.hodnota, engine.hodnotalevel(1));
                // A design with no modules gives the base cost; the saved design's cost must be
                // that base plus the three modules' level costs.
                int bezmodulu = new cshipdruh(99, "Empty", null).narocnost;
                Assert.Equal(bezmodulu + engine.cenalevel(1) + weapon.cenalevel(0) + armour.cenalevel(0), d.narocnost);
                Assert.False(d.colony || d.constructor);

                // special modules only from a hull of 7
                Klik(f, "toolStripB_newclassdesign_Click");
                // Six engines make a hull of 6, one short of the 7 that enables the colonize slot.
                for (int i = 0; i < 6; i++) Modul(f, "predek_mengine", 0);
                Assert.False(Pole<predek_modul>(f, "predek_mcolonize").Enabled);
                Modul(f, "predek_mengine", 0);
                Assert.True(Pole<predek_modul>(f, "predek_mcolonize").Enabled);
                // With the seventh engine and the colony module the hull is 8, the design becomes
                // a colony ship and its class becomes CMODULFRIGATE.
                Modul(f, "predek_mcolonize", 0);
                Assert.True(f.shipdruh.colony);
                Assert.Equal(caplikace.CMODULFRIGATE, f.shipdruh.trida.jmeno);
            }
        }

        [Fact]
        public void Saving_refuses_a_zero_speed_and_a_taken_name_and_renaming_refuses_a_taken_name()
        {
            chrac h = Hra.NovaHra();
            // The count before saving proves later that the refused saves added nothing.
            int pocet = h.ashipdruh.Count;
            using (Fworkshop f = new Fworkshop())
            {
                Klik(f, "toolStripB_newclassdesign_Click");
                // Armour and a weapon without an engine give zero speed; the check matches part of
                // the game's own Czech message.
                Modul(f, "predek_marmour", 0);
                Modul(f, "predek_mweapon", 0);
                Assert.Contains("nulovou rychlost", Ulozit(f, "Brick"));
                Assert.Null(h.shipdruh("Brick"));

                Modul(f, "predek_mengine", 0);
                // Acula already exists in the new game; its hull of 9 shows the refused save did
                // not overwrite it.
                Assert.Contains("již je použito", Ulozit(f, "Acula"));
                Assert.Equal(pocet, h.ashipdruh.Count);
                Assert.Equal(9, h.shipdruh("Acula").hull);

                Assert.Null(Ulozit(f, "Hawk"));
                Assert.Equal(pocet + 1, h.ashipdruh.Count);

                // rename in the name box: refused while the name is taken, done when free
                System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
                f.textjmeno.Text = "Foxtrot";
                Volej(f, "textjmeno_Validating", null, e);
                Assert.True(e.Cancel);
                Assert.NotNull(h.shipdruh("Hawk"));
                e = new System.ComponentModel.CancelEventArgs();
                // The trailing asterisk is not kept: after validation the design is found as
                // Falcon with Hawk's hull of 3.
                f.textjmeno.Text = "Falcon*";
                Volej(f, "textjmeno_Validating", null, e);
                Assert.False(e.Cancel);
                Assert.Null(h.shipdruh("Hawk"));
                Assert.Equal(3, h.shipdruh("Falcon").hull);
                Assert.True(VSeznamu(f, "Falcon"));
            }
        }

        [Fact]
        public void Delete_is_refused_while_a_ship_of_the_design_is_in_a_fleet_on_a_planet_or_under_construction()
        {
            chrac h = Hra.NovaHra();
            using (Fworkshop f = new Fworkshop())
            {
                Klik(f, "toolStripB_newclassdesign_Click");
                Modul(f, "predek_mengine", 0);
                // Hawk is saved first so that Vega can queue it for construction below.
                Ulozit(f, "Hawk");

                // Battlestar is refused because the new game already has a fleet with a ship of
                // that design.
                Assert.Contains("cannot be deleted", Smazat(f, "Battlestar"));
                Assert.NotNull(h.shipdruh("Battlestar"));
                Assert.True(VSeznamu(f, "Battlestar"));

                // A Valkyra placed on Vega blocks deletion as a ship on a planet.
                Vega.addship(h.shipnew("Valkyra"));
                Assert.Contains("cannot be deleted", Smazat(f, "Valkyra"));
                Assert.NotNull(h.shipdruh("Valkyra"));

                // Hawk queued at Vega blocks its own deletion until zrusstavbulode cancels the
                // construction.
                Vega.pridejstavbulode("Hawk");
                Assert.Contains("cannot be deleted", Smazat(f, "Hawk"));
                Assert.NotNull(h.shipdruh("Hawk"));

                Vega.zrusstavbulode();
                // another design's name typed in the name box: Delete still removes the selected one
                Assert.Null(Smazat(f, "Hawk", "Acula"));
                Assert.Null(h.shipdruh("Hawk"));
                Assert.NotNull(h.shipdruh("Acula"));
                Assert.False(VSeznamu(f, "Hawk"));
                // Once its design is deleted, the workshop has no current design.
                Assert.Null(f.shipdruh);
            }
        }

        [Fact]
        public void Module_research_is_reported_in_a_Design_row_that_opens_the_workshop()
        {
            chrac h = Hra.NovaHra();
            ctech engine = (ctech)h.atech.najdi(caplikace.CMODULENGINE);
            // Engine research is made the current project, one point short of its cost, so the
            // single tah below completes it and its level becomes 2.
            h.iactualscience = engine.index;
            engine.veda = engine.Cena - 1;
            // Cleared so that Single finds exactly the one Design report of this turn.
            Zpravy.Clear();
            h.tah();
            Assert.Equal(2, engine.level);
            caplikace.creport r = Zpravy.Cast<caplikace.creport>().Single(z => z.jmeno == caplikace.CBUTTONDESIGN);
            bool otevreno = false;
            // The test depends on click showing the workshop modally: the timer closes it from
            // inside that loop, and it is disposed as soon as click returns.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                Fworkshop f = Application.OpenForms.OfType<Fworkshop>().FirstOrDefault();
                if (f == null) return;
                otevreno = true;
                f.Close();
            };
            t.Start();
            r.click();
            t.Dispose();
            Assert.True(otevreno);
        }

        /// <summary>Chooses the design in the colony's build dialog (cplanet.showformbuiltalt) with the Build button; returns the designs offered.</summary>
        static string[] Postavit(cplanet p, string jmeno)
        {
            string[] nabidka = null;
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                Fplaneta_build_alt f = Application.OpenForms.OfType<Fplaneta_build_alt>().FirstOrDefault();
                if (f == null) return;
                // Stopped at once so that a later tick cannot act on the same dialog twice.
                t.Stop();
                DataGridView g = Pole<DataGridView>(f, "grid");
                // All offered design names are collected before any choice is made.
                nabidka = g.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["cjmeno"].Value).ToArray();
                DataGridViewRow radek = g.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells["cjmeno"].Value == jmeno);
                // Making a cell of the matching row current selects it for Build; with no match,
                // Close is pressed and nothing is queued.
                if (radek != null) g.CurrentCell = radek.Cells["ccena"];
                f.Controls.OfType<predek_button>().First(b => b.Text == (radek != null ? "Build" : "Close")).PerformClick();
            };
            t.Start();
            p.showformbuiltalt();
            t.Dispose();
            return nabidka;
        }

        /// <summary>Runs the colony's turns until the ship is done; returns the turns, checking the production it used.</summary>
        static int Vystavet(chrac h, cplanet p, cshipdruh druh, Func<bool> hotovo)
        {
            // Only this colony's turns run; kredit just takes what p.tah adds and is not checked.
            long kredit = 0;
            int soucet = 0, tahy = 0;
            while (!hotovo())
            {
                // Production so far must still be short of the cost before each turn. E.g. cost
                // 100 at 30 per turn: the sums 0, 30, 60 and 90 pass. After the fourth turn the
                // sum is 120, which reaches 100, and the ship must be done.
                Assert.True(soucet < druh.narocnost, "finished late");
                soucet += p.produkce();
                p.tah(h, ref kredit);
                tahy++;
            }
            // The ship must not appear before the production added up reaches its cost.
            Assert.True(soucet >= druh.narocnost, "finished early");
            return tahy;
        }

        [Fact]
        public void Ship_chosen_at_a_colony_finishes_after_its_cost_in_production_and_leaves_in_a_new_fleet()
        {
            chrac h = Hra.NovaHra();
            cplanet vega = Vega;
            cshipdruh druh = h.shipdruh(caplikace.CCONSTRUCTORSHIP);
            string[] nabidka = Postavit(vega, druh.jmeno);
            Assert.Contains("Battlestar", nabidka);
            Assert.Contains("Centurion", nabidka);
            Assert.False(vega.shipdruhinships(druh.jmeno));   // under construction

            int flotil = h.afleet.Count;
            // Construction is done once a new fleet appears.
            Vystavet(h, vega, druh, () => h.afleet.Count > flotil);
            cfleet nova = (cfleet)h.afleet[h.afleet.Count - 1];
            Assert.Single(nova.aship);
            Assert.Same(druh, ((cship)nova.aship[0]).druh);
            // The new fleet starts at the colony's coordinates.
            Assert.Equal(vega.xget, nova.xget);
            Assert.Equal(vega.yget, nova.yget);
            // The report about the finished ship names its design.
            Assert.Contains(Zpravy.Cast<object>(), r => Pole<string>(r, "popis").Contains(druh.jmeno));
            Assert.True(vega.shipdruhinships(druh.jmeno));     // the slot is free again
            // One more turn adds no further fleet, so the ship was produced only once.
            long kredit = 0;
            vega.tah(h, ref kredit);
            Assert.Equal(flotil + 1, h.afleet.Count);
        }

        [Fact]
        public void Fighter_or_ground_unit_stays_on_the_planet_and_a_colony_without_shipyard_offers_no_ships()
        {
            chrac h = Hra.NovaHra();
            cplanet vega = Vega;
            int flotil = h.afleet.Count;
            // Unlike the constructor ship, these two go to the planet's own ship list and no fleet
            // is created.
            foreach (string jmeno in new[] { "Valkyra", "Centurion" })
            {
                Postavit(vega, jmeno);
                Vystavet(h, vega, h.shipdruh(jmeno), () => vega.pocet(h.shipdruh(jmeno)) == 1);
                Assert.Equal(flotil, h.afleet.Count);
            }
            // The two units built got different names.
            Assert.NotEqual(((cship)vega.aship[0]).jmeno, ((cship)vega.aship[1]).jmeno);

            // a new colony has no shipyard: the dialog offers units and fighters only
            cplanet kolonie = cmapa.aplanet.Cast<cplanet>().First(p => p.Idciv == -1);
            kolonie.colonize(h, 3);
            // With null no row is chosen, so Close is pressed and only the offer is returned.
            string[] nabidka = Postavit(kolonie, null);
            Assert.Contains("Valkyra", nabidka);
            Assert.Contains("Centurion", nabidka);
            Assert.DoesNotContain("Acula", nabidka);
            Assert.DoesNotContain(caplikace.CCOLONYSHIP, nabidka);
        }

        /// <summary>
        /// Reads a row's ccelkem total as an int.
        /// </summary>
        static int Soucet(DataGridView g, int radek) { return Convert.ToInt32(g["ccelkem", radek].Value); }

        [Fact]
        public void Maintenance_overviews_count_kinds_and_total_what_the_turn_charges()
        {
            chrac h = Hra.NovaHra();
            cplanet vega = Vega;
            // One Valkyra and two Centurions on Vega, next to the ships the new game already has
            // in fleets.
            vega.addship(h.shipnew("Valkyra"));
            vega.addship(h.shipnew("Centurion"));
            vega.addship(h.shipnew("Centurion"));
            using (Fprehled_cost f = new Fprehled_cost(false))
            {
                DataGridView g = Pole<DataGridView>(f, "gridprehled");
                Func<string, int> radek = j => g.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["cbuilding"].Value == j).Index;
                cshipdruh centurion = h.shipdruh("Centurion");
                Assert.Equal(2, Convert.ToInt32(g["cpocet", radek("Centurion")].Value));
                Assert.Equal(2 * centurion.cenaprovozget, Soucet(g, radek("Centurion")));
                // The two constructor ships come from the new game's own fleets.
                Assert.Equal(2, Convert.ToInt32(g["cpocet", radek(caplikace.CCONSTRUCTORSHIP)].Value));
                Assert.Equal(1, Convert.ToInt32(g["cpocet", radek("Valkyra")].Value));

                // Rows with cid -9 are subtotals; there are three, and the third holds just the
                // two Centurions' upkeep.
                int[] mezisoucty = g.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToInt32(r.Cells["cid"].Value) == -9).Select(r => Soucet(g, r.Index)).ToArray();
                Assert.Equal(3, mezisoucty.Length);
                Assert.Equal(2 * centurion.cenaprovozget, mezisoucty[2]);
                // The last row is the grand total, which must equal both the subtotals' sum and
                // what the turn charges: Vega's ships' upkeep plus every fleet's cenaprovozlodi.
                int celkem = Soucet(g, g.RowCount - 1);
                Assert.Equal(mezisoucty.Sum(), celkem);
                int upkeep = vega.aship.Cast<cship>().Sum(s => s.druh.cenaprovozget);
                foreach (cfleet fl in h.afleet) upkeep += fl.cenaprovozlodi();
                Assert.Equal(upkeep, celkem);
            }
            using (Fprehled_cost f = new Fprehled_cost(true))
            {
                DataGridView g = Pole<DataGridView>(f, "gridprehled");
                int celkem = 0;
                foreach (cdruhstavba s in caplikace.adruhstavba) celkem += vega.pocetstaveb(s) * s.cenaprovoz;
                Assert.True(celkem > 0);
                Assert.Equal(celkem, Soucet(g, g.RowCount - 1));
                // The range stops before the last row, so the total is not counted in its own
                // check.
                Assert.Equal(celkem, Enumerable.Range(0, g.RowCount - 1).Sum(i => Soucet(g, i)));
                Assert.Equal(caplikace.adruhstavba.Cast<cdruhstavba>().Count(s => vega.pocetstaveb(s) > 0), g.RowCount - 1);
            }
        }
    }
}
