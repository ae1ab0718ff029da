/*
 * Tests for trade routes. Goldcolony colonises a planet that mines Gold at a chosen distance from
 * Vega. A turn of the human then creates the route between the two planets, and the Traders
 * player's cfleettrade convoys travel it. xUnit builds a new instance for each test, so the
 * constructor starts a new game every time. Dispose puts back caplikace.tahpocet, which the tests
 * change to control the convoys' pirate roll. Pirate attacks and the routes overview form are
 * covered too.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using server4;
using server4.moje_komponenty;
using Xunit;

namespace server4.Tests
{
    public class TradeTests : IDisposable
    {
        /// <summary>
        /// Field initialisers run before the constructor, so this holds the turn number from before
        /// the new game is started.
        /// </summary>
        int tahpocet = caplikace.tahpocet; // the tests set the turn for the convoys' pirate roll
        chrac human, traders;
        cplanet vega;
        csurovinadruh gold;

        public TradeTests()
        {
            human = Hra.NovaHra();
            traders = (chrac)caplikace.ahrac.najdi(caplikace.CCIVTRADERS);
            vega = (cplanet)cmapa.aplanet.najdi("Vega");
            gold = (csurovinadruh)caplikace.asurovinadruh.najdi("Gold");
        }

        public void Dispose() { caplikace.tahpocet = tahpocet; }

        // Vega mines Water; the new colony mines Gold: each needs what the other mines.
        cplanet Goldcolony(Func<long, bool> vzdalenost)
        {
            // Takes the first planet that can be colonised, mines Gold and passes the distance
            // test. First throws if no planet qualifies.
            cplanet p = cmapa.aplanet.Cast<cplanet>().First(pl => pl.colonizetest() && pl.surovinadruh_name_get == gold.jmeno && vzdalenost(pl.vzdalenost(vega)));
            p.colonize(human, 1);
            return p;
        }

        cfleettrade Convoy(ctraderoute route)
        {
            // Takes the last convoy on the route, so after a finished trip this is the newer
            // convoy.
            return traders.afleet.OfType<cfleettrade>().Last(f => f.traderoute == route);
        }

        [Fact]
        public void Colonies_mining_and_needing_Gold_get_a_route_whose_convoy_travels_it_and_both_earn_trade()
        {
            cplanet moon = Goldcolony(d => d < 100);
            Assert.Equal(0, moon.Trade);
            // The route and the trade values appear only after a turn of the human.
            human.tah();
            ctraderoute route = (ctraderoute)Assert.Single(human.traderoutes(moon, gold));
            Assert.Same(moon, route.odkud);
            Assert.Same(vega, route.mistocil);
            // Exports count whole, imports half (Water goes the other way): 1 + 1/2 each.
            Assert.Equal(1, moon.Trade);
            Assert.Equal(1, vega.Trade);
            csurovina zasoba = new csurovina(gold.index, gold.jmeno, vega);
            // A new stock record of Gold at Vega. After prepocitej it should show the route's
            // import of 1, written as "+1".
            zasoba.prepocitej(0, 0);
            Assert.Equal(1, zasoba.import);
            Assert.Equal("+1", zasoba.Balance_get);

            cfleettrade convoy = Convoy(route);
            Assert.Equal(moon.xget, convoy.xget);
            // Sets the turn from the convoy's index, so a convoy with index 5 sees turn 20.
            caplikace.tahpocet = 25 - convoy.index; // no pirate roll on these turns
            // At most 10 turns. The loop stops as soon as the convoy has no ships left.
            for (int i = 0; i < 10 && convoy.aship.Count > 0; i++) convoy.tah();
            Assert.Empty(convoy.aship);
            Assert.Equal(vega.xstred, convoy.xget); // it heads for the planet's centre
            Assert.Equal(vega.ystred, convoy.yget);
            human.tah();
            Assert.NotSame(convoy, Convoy(route)); // the next trip

            using (Fprehled_traderoutes f = new Fprehled_traderoutes())
            {
                // The overview holds one predek_traderoute with one ListView. Its columns are
                // source, destination and commodity.
                ListView seznam = f.Controls.OfType<predek_traderoute>().Single().Controls.OfType<ListView>().Single();
                Assert.Contains(seznam.Items.Cast<ListViewItem>(), r => r.SubItems[0].Text == moon.jmeno && r.SubItems[1].Text == vega.jmeno && r.SubItems[2].Text == gold.jmeno);
            }

            // After the colony is destroyed, one turn should remove its routes and Vega's trade.
            moon.destroycolony();
            human.tah();
            Assert.Empty(human.traderoutes(moon, null));
            Assert.Equal(0, vega.Trade);
        }

        [Fact]
        public void Pirates_attack_a_convoy_out_of_radar_range_and_its_route_brings_no_income_for_a_while()
        {
            // More than 1000 away, so the convoy stays outside radar range.
            cplanet far = Goldcolony(d => d > 1000);
            human.tah();
            ctraderoute route = (ctraderoute)human.traderoutes(far, gold)[0];
            cfleettrade convoy = Convoy(route);
            chrac pirates = (chrac)caplikace.ahrac.najdi(caplikace.CCIVPIRATES);
            int pirati = pirates.afleet.Count;
            caplikace.tahpocet = 30 - convoy.index; // each of its turns rolls for pirates (1 in 9)
            // Capped at 300 turns, so the test ends even if no attack happens.
            for (int i = 0; i < 300 && route.Aktivni; i++)
            {
                cmapa.radardetect(); // as each turn of the human: the far convoy stays hidden
                convoy.tah();
            }
            Assert.False(route.Aktivni);
            // The attack is expected to add exactly one pirate fleet.
            Assert.Equal(pirati + 1, pirates.afleet.Count);
            Assert.Equal(0, far.Trade);
            int export, import;
            // Vega should get no Gold import while the route is inactive.
            human.traderoutesexportimport(vega, gold, out export, out import, true);
            Assert.Equal(0, import);
            // Moving the turn counter 10 turns on makes the route active again, so the pause is
            // measured against caplikace.tahpocet.
            caplikace.tahpocet += 10;
            Assert.True(route.Aktivni);
            Assert.Equal(1, far.Trade);
        }

        [Fact]
        public void The_panels_info_button_opens_the_trade_ships_info()
        {
            cplanet moon = Goldcolony(d => d < 100);
            human.tah();
            cfleettrade convoy = Convoy((ctraderoute)human.traderoutes(moon, gold)[0]);
            // Hra.Start returns the main form, and its control panel is used to show the convoy's
            // info.
            panel_ovladaci panel = Hra.Start().panel_ovladaci1;
            convoy.info(panel);
            Assert.True(panel.binfo.Visible);
            Type opened = null;
            // The close is queued on the message loop, because PerformClick blocks while the
            // dialog is open. The queued action then runs inside the dialog's loop, records the
            // newest open form and closes it.
            panel.BeginInvoke(new Action(() => { Form f = Application.OpenForms.Cast<Form>().Last(); opened = f.GetType(); f.Close(); }));
            panel.binfo.PerformClick();
            Assert.Equal(typeof(Finfo), opened);
        }
    }
}
