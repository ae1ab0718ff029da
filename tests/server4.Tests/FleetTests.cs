/*
 * xUnit tests for fleets. They cover the fleet dialog moving units between a fleet and Vega and
 * splitting ships off, and transfership's error codes for size, station and planet rules. They
 * also cover carrier capacity checks, building and upgrading a space station with constructor
 * ships, and automatic battles. Each test starts a new game with Hra.NovaHra and drives the
 * dialogs through their buttons. Message boxes are closed by Dialogy.Zavirej, which returns one
 * string per box it closed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using server4;
using Xunit;

namespace server4.Tests
{
    public class FleetTests
    {
        /// <summary>
        /// Makes a fleet at (x, y) for h and adds one new ship per design name directly to aship
        /// rather than through transfership.
        /// </summary>
        static cfleet Flotila(chrac h, long x, long y, params string[] lode)
        {
            cfleet f = h.newfleet(x, y);
            foreach (string l in lode) f.aship.Add(h.shipnew(l));
            return f;
        }

        /// <summary>
        /// The fleet's first ship of that design; First throws if there is none.
        /// </summary>
        static cship Lod(cfleetplanet f, string druh) { return f.aship.Cast<cship>().First(s => s.druh.jmeno == druh); }

        /// <summary>
        /// Selects the first row whose first cell begins with the design name.
        /// </summary>
        static void Vyber(DataGridView g, string druh)
        {
            foreach (DataGridViewRow r in g.Rows)
                if (((string)r.Cells[0].Value).StartsWith(druh)) { g.CurrentCell = r.Cells[0]; return; }
            Assert.Fail(druh + " is not in the grid");
        }

        /// <summary>
        /// Presses the button with that text and returns the message boxes the press raised.
        /// </summary>
        static List<string> Klik(Form f, string tlacitko)
        {
            return Dialogy.Zavirej(() => f.Controls.OfType<Button>().First(b => b.Text == tlacitko).PerformClick());
        }

        static List<string> Zpravy(string jmeno)
        {
            // The report list and the popis field are private, so both are reached by reflection.
            mujarraylist a = (mujarraylist)typeof(caplikace).GetField("areport", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            FieldInfo popis = typeof(caplikace.creport).GetField("popis", BindingFlags.Instance | BindingFlags.NonPublic);
            return a.Cast<caplikace.creport>().Where(r => r.jmeno == jmeno).Select(r => (string)popis.GetValue(r)).ToList();
        }

        [Fact]
        public void Fleet_management_moves_units_to_the_planet_and_back_splits_a_ship_off_and_drops_what_no_carrier_holds()
        {
            chrac human = Hra.NovaHra();
            cfleet fleet = (cfleet)human.afleet[0];
            cplanet vega = (cplanet)cmapa.aplanet.najdi("Vega");
            // With the Merkava added, the new game's first fleet holds 5 ships.
            fleet.aship.Add(human.shipnew("Merkava"));
            Ffleet dlg = new Ffleet(fleet);
            dlg.Show();
            try
            {
                DataGridView vlevo = dlg.Controls.OfType<DataGridView>().First(), vpravo = dlg.Controls.OfType<DataGridView>().Last();
                Assert.True(vpravo.Visible); // Vega is in range
                Assert.Equal(5, vlevo.RowCount);
                Vyber(vlevo, "Battlestar");
                // A ship sent to the planet is refused with one message box, and the fleet keeps
                // all 5.
                Assert.Equal(new[] { "MessageBoxForm:Hlášení!" }, Klik(dlg, ">>")); // a planet takes no ships
                Assert.Equal(5, fleet.aship.Count);
                Vyber(vlevo, "Merkava");
                // The tank moves to Vega without any message.
                Assert.Empty(Klik(dlg, ">>"));
                Assert.Single(vega.aship);
                Assert.Equal(1, vpravo.RowCount);
                Vyber(vpravo, "Merkava");
                Klik(dlg, "<<");
                Assert.Empty(vega.aship);
                Assert.Equal(5, fleet.aship.Count);

                Vyber(vlevo, "Battlestar");
                // Split takes the selected Battlestar into a new fleet placed 10 to the right.
                Klik(dlg, "Split");
                Assert.Equal(2, human.afleet.Count);
                cfleet nova = (cfleet)human.afleet[1];
                Assert.Equal(fleet.xget + 10, nova.xget);
                Assert.Equal("Battlestar", ((cship)nova.aship[0]).druh.jmeno);
                Assert.Equal(1, vpravo.RowCount); // the new fleet is now the one in range
                Assert.Equal(4, fleet.aship.Count);
            }
            finally
            {
                // the tank has lost its carrier: closing the dialog reports and drops it
                Assert.Equal(new[] { "MessageBoxForm:Hlášení!" }, Dialogy.Zavirej(() => dlg.Close()));
            }
            // Closing dropped only the tank, so 4 ships became 3.
            Assert.Equal(0, fleet.pocet(TypStroje.Tank));
            Assert.Equal(3, fleet.aship.Count);
        }

        [Fact]
        public void Transfer_refuses_ships_over_the_fleet_size_non_fighters_into_a_station_moving_a_station_and_ships_onto_a_planet()
        {
            chrac human = Hra.NovaHra();
            // A fleet already at the size limit of 4, and a source fleet 10 away on each axis.
            cfleet plna = Flotila(human, 2000, 2000, "Acula", "Acula", "Acula", "Acula");
            cfleet zdroj = Flotila(human, 2010, 2010, "Acula", "Valkyra", "Valkyra", "Merkava");
            Assert.Equal(4, human.sciencelevel(caplikace.CTECHFLEETSIZE));
            cship acula = Lod(zdroj, "Acula");
            // A fifth ship is refused with Maxfleet and stays in the source fleet.
            Assert.Equal(cbase.Typerroraddship.Maxfleet, plna.transfership(zdroj, acula));
            Assert.Contains(acula, zdroj.aship.Cast<cship>());
            Assert.Equal(cbase.Typerroraddship.OK, plna.transfership(zdroj, Lod(zdroj, "Valkyra"))); // fighters do not count
            Assert.Equal(5, plna.aship.Count);

            cfleet stanice = human.newspacestation(2030, 2030);
            cship st = (cship)stanice.aship[0];
            // A new station's design is named CSPACESTATION, a space and the design's index.
            Assert.Equal(caplikace.CSPACESTATION + " " + st.druh.index, st.druh.jmeno);
            // A station takes fighters but not ships, and a station cannot itself be moved into a
            // fleet.
            Assert.Equal(cbase.Typerroraddship.Spacestationfleet, stanice.transfership(zdroj, acula));
            Assert.Equal(cbase.Typerroraddship.OK, stanice.transfership(zdroj, Lod(zdroj, "Valkyra")));
            Assert.Equal(cbase.Typerroraddship.Spacestationnomove, zdroj.transfership(stanice, st));
            Assert.Equal(2, stanice.aship.Count);
            // Even with plna as its target, the station is still at x 2030 after its turn.
            stanice.cil(plna);
            stanice.tah();
            Assert.Equal(2030, stanice.xget);

            cplanet vega = (cplanet)cmapa.aplanet.najdi("Vega");
            // A planet refuses ships but takes a fighter and a tank, which leaves the source fleet
            // with only its Acula.
            Assert.Equal(cbase.Typerroraddship.Planetfleet, vega.transfership(zdroj, acula));
            Assert.Equal(cbase.Typerroraddship.OK, vega.transfership(plna, Lod(plna, "Valkyra")));
            Assert.Equal(cbase.Typerroraddship.OK, vega.transfership(zdroj, Lod(zdroj, "Merkava")));
            Assert.Equal(new[] { acula }, zdroj.aship.Cast<cship>());
            Assert.Equal(2, vega.aship.Count);
        }

        [Fact]
        public void Capacity_check_drops_fighters_over_the_hangars_and_ground_units_over_the_transports()
        {
            chrac human = Hra.NovaHra();
            cshipdruh nosic = human.shipdruh("Battlestar");
            cfleet f = Flotila(human, 2000, 2000, "Battlestar");
            // Each loop runs one more time than the capacity, e.g. a hangar of 2 adds 3 Valkyras.
            for (int i = 0; i <= nosic.hangar; i++) f.aship.Add(human.shipnew("Valkyra"));
            for (int i = 0; i <= nosic.transport; i++) f.aship.Add(human.shipnew("Merkava"));
            Assert.True(nosic.hangar > 0 && nosic.transport > 0);
            // The first check finds the excess, drops units down to the capacities and returns
            // false; the second check then passes.
            Assert.False(f.kapacitakontrola());
            Assert.Equal(nosic.hangar, f.pocet(TypStroje.Fighter));
            Assert.Equal(nosic.transport, f.pocet(TypStroje.Tank));
            Assert.Equal(1, f.pocet(TypStroje.Ship));
            Assert.True(f.kapacitakontrola());
        }

        [Fact]
        public void A_constructor_builds_a_station_only_100_from_other_objects_and_near_the_station_upgrades_it()
        {
            chrac human = Hra.NovaHra();
            // Hra.Start supplies the control panel that constructspacestation takes.
            var panel = Hra.Start().panel_ovladaci1;
            cplanet vega = (cplanet)cmapa.aplanet.najdi("Vega");
            // 60 from Vega is under the 100 minimum, so one message box appears and the
            // constructor stays.
            cfleet blizko = Flotila(human, vega.xget + 60, vega.yget, caplikace.CCONSTRUCTORSHIP);
            Assert.Equal(new[] { "MessageBoxForm:Hlášení!" }, Dialogy.Zavirej(() => blizko.constructspacestation(panel)));
            Assert.Single(blizko.aship);

            cfleet f = Flotila(human, 2000, 2000, caplikace.CCONSTRUCTORSHIP, caplikace.CCONSTRUCTORSHIP);
            // At (2000, 2000) the nearest object is at least 100 away; one of the two constructors
            // is used up for the station.
            Assert.True(cmapa.rangenearestobjekt(f) >= 100);
            Assert.Empty(Dialogy.Zavirej(() => f.constructspacestation(panel)));
            cfleet stanice = human.afleet.Cast<cfleet>().Single(q => q.Spacestation != null);
            Assert.Equal(2000, stanice.xget);
            Assert.Single(f.aship);
            // the new station itself is now the nearest object
            Assert.Equal(new[] { "MessageBoxForm:Hlášení!" }, Dialogy.Zavirej(() => f.constructspacestation(panel)));
            Assert.Equal(1, human.afleet.Cast<cfleet>().Count(q => q.Spacestation != null));

            // f, next to the new station, gets it as the target for an upgrade.
            Assert.Same(stanice, f.constructionupgradeinrange());
            cshipdruh druh = stanice.Spacestation.druh;
            int utok = druh.attack;
            Fspacestation dlg = new Fspacestation(f);
            dlg.Show();
            ComboBox modul = dlg.Controls.OfType<ComboBox>().Single();
            // the workshop's highest radar level, not the radar range the tech gives
            Assert.Contains(caplikace.CMODULRADAR + " " + (((ctech)human.atech.najdi(caplikace.CMODULRADAR)).level - 1), modul.Items.Cast<string>());
            // Choosing the weapon module and pressing the only button raises the station design's
            // attack and uses f's last constructor.
            modul.SelectedItem = modul.Items.Cast<string>().Single(m => m.StartsWith(caplikace.CMODULWEAPON));
            Button upgrade = dlg.Controls.OfType<Button>().Single();
            upgrade.PerformClick();
            Assert.True(druh.attack > utok);
            Assert.Empty(f.aship); // the constructor is used up, and the fleet is gone
            Assert.DoesNotContain(f, human.afleet.Cast<cfleet>());
            Assert.False(upgrade.Enabled);
            dlg.Close();
        }

        [Fact]
        public void A_lopsided_battle_is_fought_out_at_once_and_removes_the_losers_ships()
        {
            chrac human = Hra.NovaHra();
            chrac pirati = (chrac)caplikace.ahrac.najdi(caplikace.CCIVPIRATES);
            // autobitvaoption is a static setting, so it is saved here and restored in finally;
            // the test runs with 1.
            int volba = caplikace.autobitvaoption;
            caplikace.autobitvaoption = 1;
            try
            {
                cfleet f = Flotila(human, 2000, 2000, "Battlestar");
                // Two pirate constructor fleets, each 10 from the Battlestar on a different axis.
                cfleet e1 = Flotila(pirati, 2010, 2000, caplikace.CCONSTRUCTORSHIP), e2 = Flotila(pirati, 2000, 2010, caplikace.CCONSTRUCTORSHIP);
                int pred = Zpravy("Battle").Count;
                // One turn of the human fleet fights both and writes one Battle report per fight.
                f.tah();
                Assert.Empty(e1.aship);
                Assert.Empty(e2.aship);
                Assert.Single(f.aship);
                Assert.Equal(pred + 2, Zpravy("Battle").Count);
                Assert.Contains("the enemy lost 1 of 1", Zpravy("Battle").Last());

                // an unarmed fleet is lost to the first enemy; the second has nothing left to fight
                cfleet slaba = Flotila(human, 3000, 3000, caplikace.CCONSTRUCTORSHIP);
                cfleet a1 = Flotila(pirati, 3010, 3000, "Acula"), a2 = Flotila(pirati, 3000, 3010, "Acula");
                pred = Zpravy("Battle").Count;
                slaba.tah();
                Assert.Empty(slaba.aship);
                Assert.Single(a1.aship);
                Assert.Single(a2.aship);
                // Only one report: after the first fight slaba has nothing left to fight with.
                Assert.Equal(pred + 1, Zpravy("Battle").Count);
            }
            finally { caplikace.autobitvaoption = volba; }
        }
    }
}
