/*
 * Test helpers and tests for whole turns. Dialogy.Zavirej runs an action such as caplikace.tah
 * while a WinForms timer closes each modal dialog it opens. Dialogy.Stred centres the map on an
 * object, so that cmapa.click, mousemove and mouseup can hit it at the window's centre. The tests
 * cover the players of a new game, moving and merging fleets by drag and drop, the order of
 * computer turns, radar visibility, one-time story reports and the report list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using nutility;
using server4;
using Xunit;

namespace server4.Tests
{
    /// <summary>
    /// Runs an action and closes every modal dialog it opens (the turn's reports, the story reports,
    /// message boxes); returns "Type:Text" of each. A report list first gets a click on its first row.
    /// </summary>
    static class Dialogy
    {
        public static List<string> Zavirej(Action akce)
        {
            List<string> dialogy = new List<string>();
            // The Windows Forms Timer ticks on the UI thread. While the action runs on that same
            // thread, ticks are handled only inside the message loop of a modal dialog the action
            // opened.
            Timer t = new Timer { Interval = 30 };
            t.Tick += delegate
            {
                // Each tick closes only one modal form and then breaks, because closing a form
                // changes OpenForms while it is being looped over.
                foreach (Form f in Application.OpenForms)
                    if (f.Modal)
                    {
                        dialogy.Add(f.GetType().Name + ":" + f.Text);
                        // OnCellClick is protected, so it is called by reflection on the first
                        // control of the report list, with the cell at row 0 and column 0, just as
                        // a click on the first row would be.
                        if (f is Freport_log)
                            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                                .Invoke(f.Controls[0], new object[] { new DataGridViewCellEventArgs(0, 0) });
                        f.Close();
                        break;
                    }
            };
            t.Start();
            // finally stops the timer even if the action throws, so it cannot keep closing dialogs
            // in later tests.
            try { akce(); } finally { t.Stop(); }
            return dialogy;
        }

        /// <summary>Centres the map on the object; the window's centre is then its top left corner.</summary>
        public static int Stred(cgmapobject o, out int y)
        {
            cmapa.najdiobjekt(o);
            y = cmapa.fhlavni.Height / 2;
            // The window's centre is where the centred object's top-left corner lies.
            return cmapa.fhlavni.Width / 2;
        }
    }

    public class TurnTests
    {
        static cship Lod(chrac h, string druh) { return h.shipnew(druh); }

        [Fact]
        public void New_game_puts_six_players_on_their_planets_and_the_human_gets_the_story_fleet()
        {
            chrac human = Hra.NovaHra();
            // Players 0 to 3 each get one of these homes and one fleet. Players 4 and 5 start with
            // no planet and no fleet.
            string[] domovy = { "Vega", "Calloni02", "Maui02", "Lindos" };
            for (int i = 0; i < 6; i++)
            {
                chrac h = (chrac)caplikace.ahrac[i];
                Assert.Equal(i < 4 ? 1 : 0, h.Pocetplanet);
                if (i < 4) Assert.Equal(i, ((cplanet)cmapa.aplanet.najdi(domovy[i])).Idciv);
                Assert.Equal(i < 4 ? 1 : 0, h.afleet.Count);
                Assert.Equal(i == 0, h.human);
            }
            Assert.Equal(new[] { "Pirates", "Rebels", "Traders" }, new[] { ((chrac)caplikace.ahrac[3]).civilizaceget, ((chrac)caplikace.ahrac[4]).civilizaceget, ((chrac)caplikace.ahrac[5]).civilizaceget });
            cfleet f = (cfleet)human.afleet[0];
            Assert.Equal(1, f.pocet(human.shipdruh("Battlestar")));
            Assert.Equal(1, f.pocet(human.shipdruh(caplikace.CCOLONYSHIP)));
            Assert.Equal(2, f.pocet(human.shipdruh(caplikace.CCONSTRUCTORSHIP)));
            Assert.Same(cmapa.aplanet.najdi("Vega"), human.Hlavnikolonie);
            // The starting fleet must lie within CRANGEFLEETPLANETMAX of the home planet.
            Assert.True(human.Hlavnikolonie.vzdalenostok(f, caplikace.CRANGEFLEETPLANETMAX));
            Assert.False(((cplanet)cmapa.aplanet.najdi("Lindos")).Visible);
            Assert.Equal("2500/01 A.D.", caplikace.Turn);
        }

        [Fact]
        public void A_dragged_fleet_moves_by_its_speed_each_turn_and_joins_the_own_fleet_it_is_dropped_on()
        {
            chrac human = Hra.NovaHra();
            cfleet a = human.newfleet(2000, 2000, Lod(human, "Acula"));
            // Places b 3 steps of speed to the right, since a holds one ship.
            cfleet b = human.newfleet(2000 + 3 * a.aship.Count * ((cship)a.aship[0]).druh.Speed, 2000, Lod(human, "Acula"));
            int speed = ((cship)a.aship[0]).druh.Speed, y;
            int x = Dialogy.Stred(a, out y);
            Assert.Same(a, cmapa.click(x, y));
            // Dragging by 2 × speed pixels sets a target 2 × speed map units away. The test then
            // expects one step of speed per turn.
            cmapa.mousemove(x + 2 * speed, y);
            cmapa.mouseup(x + 2 * speed, y);
            Dialogy.Zavirej(caplikace.tah);
            Assert.Equal(2000 + speed, a.xget);
            Assert.Equal(2000, a.yget);
            Dialogy.Zavirej(caplikace.tah);
            Assert.Equal(2000 + 2 * speed, a.xget); // arrived at the dropped point, stays there
            Dialogy.Zavirej(caplikace.tah);
            Assert.Equal(2000 + 2 * speed, a.xget);

            x = Dialogy.Stred(a, out y);
            Assert.Same(a, cmapa.click(x, y));
            // Drops a onto b's position by dragging by the map distance between the two fleets.
            cmapa.mousemove(x + (int)(b.xget - a.xget), y);
            cmapa.mouseup(x + (int)(b.xget - a.xget), y);
            // Turns until a has merged into b. b is one step away, and 3 turns is the limit.
            for (int i = 0; i < 3 && human.afleet.Contains(a); i++) Dialogy.Zavirej(caplikace.tah);
            Assert.False(human.afleet.Contains(a));
            Assert.Equal(2, b.aship.Count);
        }

        [Fact]
        public void A_turn_runs_every_computer_player_once_then_stops_at_the_human_and_drops_empty_fleets()
        {
            chrac human = Hra.NovaHra();
            chrac ai = (chrac)caplikace.ahrac[1];
            cfleet f = ai.newfleet(3500, 2000, Lod(ai, "Acula"));
            // A fleet with no ships: it is expected to be gone after the turn.
            cfleet prazdna = ai.newfleet(3600, 2000);
            int speed = ((cship)f.aship[0]).druh.Speed;
            Dialogy.Zavirej(caplikace.tah);
            Assert.Equal(1, caplikace.tahpocet);
            Assert.Same(human, caplikace.aktualnihrac);
            // The distance from the start should be within 1 of speed, which allows for rounding
            // of the position.
            Assert.InRange(utility.delka(3500, 2000, f.xget, f.yget), speed - 1, speed + 1);
            Assert.False(ai.afleet.Contains(prazdna));
            Dialogy.Zavirej(caplikace.tah);
            Assert.Equal(2, caplikace.tahpocet);
            Assert.Same(human, caplikace.aktualnihrac);
            Assert.InRange(utility.delka(3500, 2000, f.xget, f.yget), 2 * speed - 2, 2 * speed + 2);
            // The game starts at turn 01, so after two turns the label shows 03.
            Assert.Equal("2500/03 A.D.", caplikace.Turn);
        }

        [Fact]
        public void Radar_shows_what_human_planets_and_fleets_reach_and_keeps_other_planets_hidden()
        {
            chrac human = Hra.NovaHra();
            cfleet oko = human.newfleet(2000, 2000, Lod(human, "Acula"));
            int radar = ((cship)oko.aship[0]).druh.radar;
            chrac ai = (chrac)caplikace.ahrac[2];
            // blizko is 5 inside the radar range and daleko is 30 beyond it.
            cfleet blizko = ai.newfleet(2000 + radar - 5, 2000, Lod(ai, "Acula"));
            cfleet daleko = ai.newfleet(2000 + radar + 30, 2000, Lod(ai, "Acula"));
            cmapa.radardetect();
            Assert.True(blizko.Visible);
            Assert.False(daleko.Visible);
            Assert.True(oko.Visible);
            // the computer players' own turns do not show their home planets (each has a radar building)
            Dialogy.Zavirej(caplikace.tah);
            foreach (string jmeno in new[] { "Calloni02", "Maui02", "Lindos" })
                Assert.False(((cplanet)cmapa.aplanet.najdi(jmeno)).Visible, jmeno);
            Assert.True(((cplanet)cmapa.aplanet.najdi("Vega")).Visible);
        }

        [Fact]
        public void Story_reports_come_with_their_event_and_only_once()
        {
            chrac human = Hra.NovaHra();
            List<string> d = new List<string>();
            // Runs CTAHSCORPION + 1 turns and collects every dialog. The Scorpion S.O.S. report
            // must be the only one.
            for (int i = 0; i < caplikace.CTAHSCORPION + 1; i++) d.AddRange(Dialogy.Zavirej(caplikace.tah));
            Assert.Equal(new[] { "Freport:Scorpion S.O.S." }, d.ToArray());
            chrac rebelove = (chrac)caplikace.ahrac.najdi(caplikace.CCIVREBELS);
            cfleet scorpion = (cfleet)rebelove.afleet.najdi("Scorpion");
            Assert.NotNull(scorpion);

            // human fleets find the pirates' home planet and a pirate fleet (a station: it stays put)
            chrac pirati = (chrac)caplikace.ahrac.najdi(caplikace.CCIVPIRATES);
            cplanet lindos = (cplanet)cmapa.aplanet.najdi("Lindos");
            // A human fleet 25 units left of Lindos.
            human.newfleet(lindos.xget - 25, lindos.yget, Lod(human, "Acula"));
            d = Dialogy.Zavirej(caplikace.tah);
            Assert.Equal(new[] { "Freport:Pirate base found" }, d.ToArray());
            pirati.newspacestation(2000, 4000);
            human.newfleet(2040, 4000, Lod(human, "Acula"));
            Assert.Equal(new[] { "Freport:Pirates" }, Dialogy.Zavirej(caplikace.tah).ToArray());
            // The same finds on the next turn give no second report.
            Assert.Empty(Dialogy.Zavirej(caplikace.tah));

            // the Scorpion found: basic research two levels up, the station becomes the finder's
            int level = ((ctech)human.atech.najdi(caplikace.CTECHBASICRESEARCH)).level;
            human.newfleet(scorpion.xget + 38, scorpion.yget, Lod(human, "Acula")); // in radar range, out of combat range
            d = Dialogy.Zavirej(caplikace.tah);
            Assert.Contains("Freport:Scorpion S.O.S.", d);
            // Finding the Scorpion raises Basic research by exactly 2 levels.
            Assert.Equal(level + 2, ((ctech)human.atech.najdi(caplikace.CTECHBASICRESEARCH)).level);
            Assert.NotNull(human.afleet.najdi("Scorpion"));
            Assert.Null(rebelove.afleet.najdi("Scorpion"));
        }

        [Fact]
        public void The_report_list_opens_after_a_turn_and_a_click_on_a_row_centres_the_map_on_its_object()
        {
            chrac human = Hra.NovaHra();
            // autobitvaoption is static and shared by all tests, so finally sets it back to 0.
            caplikace.autobitvaoption = 1;
            try
            {
                cfleet f = human.newfleet(2000, 3000, Lod(human, "Battlestar"));
                ((chrac)caplikace.ahrac[2]).newspacestation(2010, 3000); // a station does not move away
                // Clears the centred object, so that only a click on a report row can centre the
                // map on the fleet.
                cmapa.najdiobjekt(null);
                List<string> d = Dialogy.Zavirej(caplikace.tah);
                Assert.Contains("Freport_log:Reports", d);
                // One pixel right of and below the window's centre, just inside the top-left
                // corner of the object the row click centred.
                int x = cmapa.fhlavni.Width / 2 + 1, y = cmapa.fhlavni.Height / 2 + 1;
                Assert.Same(f, cmapa.click(x, y)); // the battle report's row centred the map on the fleet
            }
            finally { caplikace.autobitvaoption = 0; }
        }
    }
}
