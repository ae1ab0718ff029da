/*
 * Tests for research. Each test starts a new game with Hra.NovaHra, picks or changes a tech of the
 * human's atech list and checks the result after some turns of the human player: the tech's level,
 * its stored science and the report list. That report list is read by reflection from a private
 * static field of caplikace. Other tests check the ship limit of a fleet, which follows the Fleet
 * navigation level, and the Ftech form, which shows one row for each tech.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using server4;
using server4.moje_komponenty;
using Xunit;

namespace server4.Tests
{
    public class ResearchTests
    {
        /// <summary>
        /// Looks the tech up by name in the player's atech list. The cast throws if the entry found
        /// is not a ctech.
        /// </summary>
        static ctech Tech(chrac hrac, string jmeno) { return (ctech)hrac.atech.najdi(jmeno); }

        static IList Reports()
        {
            // areport is a private static field, so it is read by reflection and GetValue gets
            // null as its instance. The tests clear it first, so that it holds only the reports
            // made by their own turns.
            return (IList)typeof(caplikace).GetField("areport", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        [Fact]
        public void Science_raises_the_chosen_tech_after_its_cost_and_no_higher_than_Basic_research_allows()
        {
            chrac human = Hra.NovaHra();
            Reports().Clear();
            ctech navigace = Tech(human, caplikace.CTECHFLEETSIZE);
            // The tech's index in atech is what marks it as the current research.
            human.iactualscience = navigace.index;
            int science = ctech.sciencetah(human);
            Assert.True(science > 0);
            // Rounds up to get the number of turns needed: with Cena 100 and 30 science per turn,
            // (100 + 29) / 30 = 4 turns. This needs science > 0, which the line above asserts.
            int tahy = (navigace.Cena + science - 1) / science;
            // Runs one turn fewer than needed, so the level must still be 1 and no report may
            // exist yet.
            for (int i = 1; i < tahy; i++) human.tah();
            Assert.Equal(1, navigace.level);
            Assert.Empty(Reports());
            human.tah();
            Assert.Equal(2, navigace.level);
            Assert.Contains(Reports().Cast<cbase>(), r => r.jmeno == navigace.jmeno);

            // Level 2 is the cap of Basic research level 1: more turns add nothing to it.
            Assert.Equal(human.zakladnivyzkumlevelget, navigace.level);
            // The stored science is kept here to check that a capped tech gets no more of it on
            // later turns.
            int veda = navigace.veda;
            for (int i = 0; i < 2 * tahy; i++) human.tah();
            Assert.Equal(2, navigace.level);
            Assert.Equal(veda, navigace.veda);
        }

        [Fact]
        public void A_higher_Fleet_navigation_level_lets_a_fleet_take_more_ships()
        {
            chrac human = Hra.NovaHra();
            cfleet fleet = human.newfleet(100, 100);
            int n = 0;
            while (fleet.addship(human.shipnew("Acula")) == cbase.Typerroraddship.OK) n++;
            Assert.Equal(human.sciencelevel(caplikace.CTECHFLEETSIZE), n);
            // One more level should allow exactly one more ship, and the ship after it gets
            // Maxfleet.
            Tech(human, caplikace.CTECHFLEETSIZE).level++;
            Assert.Equal(cbase.Typerroraddship.OK, fleet.addship(human.shipnew("Acula")));
            Assert.Equal(cbase.Typerroraddship.Maxfleet, fleet.addship(human.shipnew("Acula")));
        }

        [Fact]
        public void Research_screen_ticks_one_row_as_current_research_shows_the_hovered_row_and_locks_a_capped_one()
        {
            chrac human = Hra.NovaHra();
            ctech radar = Tech(human, caplikace.CBUILDRADAR);
            // Putting Government at the cap set by Basic research should lock its row.
            Tech(human, caplikace.CTECHGOV).level = human.zakladnivyzkumlevelget;
            using (Ftech f = new Ftech())
            {
                // The rows are expected to match atech one to one and in the same order, so a
                // tech's index also picks its row.
                predek_tech[] rows = f.Controls.OfType<predek_tech>().ToArray();
                Assert.Equal(human.atech.Count, rows.Length);
                // Setting CheckState from code raises the checkbox's change events, just as a
                // mouse click would.
                rows[radar.index].checkBox1.CheckState = CheckState.Checked; // as a click does
                Assert.Equal(radar.index, human.iactualscience);
                Assert.Single(rows, r => r.checkBox1.Checked);
                Assert.False(rows[Tech(human, caplikace.CTECHGOV).index].Enabled);

                // OnMouseEnter is protected on Control, so it is called by reflection to act as a
                // hover without a real mouse.
                typeof(Control).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rows[radar.index], new object[] { EventArgs.Empty });
                // The row draws into an off-screen bitmap the size of the form's pbox, and kresli
                // reports success by returning true.
                using (Bitmap b = new Bitmap(f.pbox.Width, f.pbox.Height))
                using (Graphics g = Graphics.FromImage(b))
                    Assert.True(rows[radar.index].kresli(g));
                Assert.Equal(radar.popis, f.textpopis.Text);
            }
        }
    }
}
