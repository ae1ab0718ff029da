/*
 * Tests the ground battle on Lindos, the pirates' home planet. Each test builds a tile list with
 * Pole, adds pirate defenders to the planet with Obrance and a human attacking fleet with Utocnik,
 * then drives the battle object through click, clickright, endturn and konec. It then checks where
 * the units stand, which ships survive, and who owns the planet and its credit. Na is the only way
 * a test reads a tile: it selects the tile and returns the unit on it. The first test instead
 * opens the battle indirectly, through a fleet's turn.
 */
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using server4;
using Xunit;
using Bitva = server4.Fplaneta_battleground.cpolemapabattle;

namespace server4.Tests
{
    public class GroundBattleTests
    {
        chrac human = Hra.NovaHra();
        chrac pirati = (chrac)caplikace.ahrac.najdi(caplikace.CCIVPIRATES);
        cplanet lindos = (cplanet)cmapa.aplanet.najdi("Lindos"); // the pirates' home planet

        /// <summary>Battle tiles at (x, y); a true after a tile puts a building on it.</summary>
        static ArrayList Pole(params object[] xyb)
        {
            ArrayList a = new ArrayList();
            for (int i = 0; i < xyb.Length; i++)
            {
                // The tile's number is its position in the list, so tiles are numbered in the
                // order the arguments give them. The loop steps past the x and y of each pair.
                cpole p = new cpole(a.Count, (int)xyb[i], (int)xyb[i + 1], caplikace.poleground);
                i++;
                // Any bool after a pair puts a Farm on that tile, whatever its value. For example,
                // Pole(60, 350, true, 100, 380) makes tile 0 with a Farm at (60, 350), then steps
                // to i = 3 and makes a plain tile 1 at (100, 380).
                if (i + 1 < xyb.Length && xyb[i + 1] is bool) { p.Stavba = (cdruhstavba)caplikace.adruhstavba.najdi("Farm"); i++; }
                a.Add(p);
            }
            return a;
        }

        /// <summary>
        /// Adding the new pirate ship to the planet's own ship list is what makes it a defender of
        /// Lindos.
        /// </summary>
        cship Obrance(string druh) { cship s = pirati.shipnew(druh); lindos.aship.Add(s); return s; }

        cfleet Utocnik(params string[] lode)
        {
            // The fleet always starts at (2000, 2000). Its ships keep the order of the arguments,
            // so f.aship[1] is the second named ship.
            cfleet f = human.newfleet(2000, 2000);
            foreach (string l in lode) f.aship.Add(human.shipnew(l));
            return f;
        }

        /// <summary>Selects the tile at (x, y) and returns its unit.</summary>
        static cshipgb Na(Bitva b, int x, int y)
        {
            // The 40 and 20 offsets move the click point into the tile whose corner is (x, y); the
            // tile at (260, 380) is clicked at (300, 400). The assert makes a miss fail the test
            // here rather than later.
            Assert.True(b.click(x + 40, y + 20));
            return b.Ship;
        }

        /// <summary>
        /// kredit is not public, so the test reads the field by reflection.
        /// </summary>
        static long Kredit(chrac h) { return (long)typeof(chrac).GetField("kredit", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(h); }

        [Fact]
        public void A_fleet_with_ground_units_at_an_enemy_planet_opens_the_battle_and_afterwards_the_dead_leave_both_sides()
        {
            pirati.afleet.Clear();
            cship mrtvy = Obrance("Centurion"), zivy = Obrance("Centurion");
            // Damage at damagemax counts as destroyed. The test expects this defender, and padly
            // below, to be gone once the turn is over.
            mrtvy.damage = mrtvy.druh.damagemax;
            // The fleet stands 10 left of and 10 above the planet's centre, which is close enough
            // for its turn to start the ground battle.
            cfleet f = human.newfleet(lindos.xstred - 10, lindos.ystred - 10);
            f.aship.Add(human.shipnew("Battlestar"));
            cship tank = human.shipnew("Merkava"), padly = human.shipnew("Merkava");
            padly.damage = padly.druh.damagemax;
            f.aship.Add(tank);
            f.aship.Add(padly);
            Assert.IsType<cshipgb>(tank);
            // Running the fleet's turn must open exactly one dialog, the battleground window.
            Assert.Equal(new[] { "Fplaneta_battleground:Fplaneta_battleground" }, Dialogy.Zavirej(() => f.tah()));
            Assert.Equal(new[] { zivy }, lindos.aship.Cast<cship>());
            // Of the three ships, the Battlestar and the undamaged tank remain.
            Assert.Equal(2, f.aship.Count);
            // One defender survives, so the planet stays pirate.
            Assert.Equal(pirati.index, lindos.Idciv);
        }

        [Fact]
        public void Defenders_stand_together_from_the_first_building_and_attackers_on_open_ground_right_of_x_100()
        {
            lindos.aship.Clear();
            // The Valkyra is created between d1 and d2, but the asserts below expect it to take no
            // tile, so d2 follows d1 directly.
            cship d1 = Obrance("Centurion"); Obrance("Valkyra"); cship d2 = Obrance("Centurion"), d3 = Obrance("Centurion");
            cfleet f = Utocnik("Battlestar", "Merkava", "Merkava");
            // In list order, the first building inside the battlefield is (260, 380). The
            // defenders then fill the next tiles, (340, 380) and (140, 400). The attackers take
            // the free tiles with x above 100: first (180, 380), then (220, 400).
            ArrayList pole = Pole(60, 350, true,  // above the battlefield
                100, 380, 180, 380, 260, 380, true, 340, 380, 140, 400, 220, 400, 300, 400, true, 380, 400);
            Bitva b = new Bitva(lindos, pole, new ArrayList(), f);
            // This point is 40 left of and 30 above the click point of the tile at (100, 380) and
            // falls on no tile.
            Assert.False(b.click(100, 370));
            Assert.Same(d1, Na(b, 260, 380));
            Assert.Same(d2, Na(b, 340, 380));
            Assert.Same(d3, Na(b, 140, 400));
            Assert.Null(Na(b, 100, 380)); // x 100 is no place for an attacker
            // The Battlestar, f.aship[0], gets no tile. Only the two Merkavas are placed.
            Assert.Same(f.aship[1], Na(b, 180, 380));
            Assert.Same(f.aship[2], Na(b, 220, 400));
            Assert.Null(Na(b, 300, 400));
        }

        [Fact]
        public void A_right_click_moves_only_to_a_marked_neighbour_and_onto_an_enemy_fights_it()
        {
            cship obrance = Obrance("Centurion");
            // With one point of damage left, a single hit destroys the defender.
            obrance.damage = obrance.druh.damagemax - 1;
            cfleet f = Utocnik("Merkava", "Merkava");
            // The defender takes the building at (300, 400). The attackers take (180, 380) and
            // (260, 380) in list order, so the tank checked below is f.aship[1].
            ArrayList pole = Pole(180, 380, 260, 380, 340, 380, 220, 400, 300, 400, true, 260, 420);
            Fplaneta_battleground okno = new Fplaneta_battleground(lindos, pole, new ArrayList(), f);
            Bitva b = new Bitva(lindos, pole, new ArrayList(), f);
            cshipgb tank = Na(b, 260, 380);
            Assert.Same(f.aship[1], tank);
            // The move is refused, and the next line shows the tank has stayed where it was.
            Assert.False(b.clickright(okno, 260 + 40, 420 + 20)); // two rows down: not a neighbour
            Assert.Same(tank, Na(b, 260, 380));
            // (300, 400) is a neighbour holding the enemy. The tank fights it, destroys it and
            // ends on its tile.
            Assert.True(b.clickright(okno, 300 + 40, 400 + 20));
            Assert.True(obrance.damage >= obrance.druh.damagemax);
            Assert.Same(tank, Na(b, 300, 400));
            Assert.Null(Na(b, 260, 380));
            // konec is what removes the destroyed defender from the planet's ships.
            b.konec();
            Assert.DoesNotContain(obrance, lindos.aship.Cast<cship>());
            okno.Dispose();
        }

        [Fact]
        public void A_longer_move_passes_a_friendly_unit_and_keeps_to_the_grid_at_its_edge()
        {
            lindos.aship.Clear();
            Obrance("Centurion");
            cfleet f = Utocnik("Merkava", "Merkava");
            cshipgb tank = (cshipgb)f.aship[0], druhy = (cshipgb)f.aship[1];
            // A speed of 3 lets the tank reach (300, 440) in one order, by going round through
            // (260, 420).
            tank.druh.Speed = 3;
            // the straight way to (300, 440) steps on the friend at (300, 400)
            ArrayList pole = Pole(260, 380, 300, 400, 220, 400, 260, 420, 300, 440, 340, 420, 600, 500, true);
            Fplaneta_battleground okno = new Fplaneta_battleground(lindos, pole, new ArrayList(), f);
            Bitva b = new Bitva(lindos, pole, new ArrayList(), f);
            Assert.Same(tank, Na(b, 260, 380));
            Assert.True(b.clickright(okno, 300 + 40, 440 + 20));
            Assert.Same(tank, Na(b, 300, 440));
            Assert.Same(druhy, Na(b, 300, 400));
            Assert.Null(Na(b, 260, 380));
            okno.Dispose();

            // straight down at the right edge of the grid: the step goes to the left side
            f = Utocnik("Merkava");
            // With no tile at (300, 400), the one step between (260, 380) and (260, 420) has to go
            // through (220, 400).
            pole = Pole(260, 380, 220, 400, 260, 420, 600, 500, true);
            okno = new Fplaneta_battleground(lindos, pole, new ArrayList(), f);
            b = new Bitva(lindos, pole, new ArrayList(), f);
            Assert.Same(f.aship[0], Na(b, 260, 380));
            Assert.True(b.clickright(okno, 260 + 40, 420 + 20));
            Assert.Same(f.aship[0], Na(b, 260, 420));
            okno.Dispose();
        }

        [Fact]
        public void End_of_turn_moves_each_enemy_unit_one_step_towards_the_nearest_human_unit()
        {
            cship obrance = Obrance("Centurion");
            cfleet f = Utocnik("Merkava", "Merkava");
            // the list order puts the farther attacker first
            ArrayList pole = Pole(180, 380, 220, 480, 300, 440, true, 260, 420, 260, 460, 340, 420, 220, 440, 180, 420);
            Fplaneta_battleground okno = new Fplaneta_battleground(lindos, pole, new ArrayList(), f);
            Bitva b = new Bitva(lindos, pole, new ArrayList(), f);
            Assert.Same(obrance, Na(b, 300, 440));
            Assert.True(b.endturn(okno));
            Assert.Null(Na(b, 300, 440));
            Assert.Null(Na(b, 260, 420));
            Assert.Same(obrance, Na(b, 260, 460));
            okno.Dispose();
        }

        [Fact]
        public void When_the_last_defender_falls_the_winner_occupies_the_planet_and_gets_the_pirate_base_bonus_once()
        {
            cship obrance = Obrance("Centurion");
            obrance.damage = obrance.druh.damagemax - 1;
            cfleet f = Utocnik("Merkava");
            // Only three tiles: the attacker at (260, 380) is next to the defender on the building
            // at (300, 400).
            ArrayList pole = Pole(260, 380, 300, 400, true, 340, 380);
            Fplaneta_battleground okno = new Fplaneta_battleground(lindos, pole, new ArrayList(), f);
            // The window has just one label, and it carries the result text.
            Label vysledek = okno.Controls.OfType<Label>().Single();
            Bitva b = new Bitva(lindos, pole, new ArrayList(), f);
            long kredit = Kredit(human);
            Assert.True(lindos.Hlavnikolonie);
            Assert.Same(f.aship[0], Na(b, 260, 380));
            Assert.True(b.clickright(okno, 300 + 40, 400 + 20));
            Assert.Equal(pirati.index, lindos.Idciv); // decided at the end of the turn
            // Ending the turn with no defender left hands Lindos to the human, clears its ships,
            // removes the palace and adds the 1000 bonus.
            b.endturn(okno);
            Assert.Equal(human.civilizaceget + " won !  Bonus : 1000", vysledek.Text);
            Assert.Equal(human.index, lindos.Idciv);
            Assert.Empty(lindos.aship);
            Assert.False(lindos.Hlavnikolonie); // the palace is gone
            Assert.Equal(kredit + 1000, Kredit(human));
            // A second end of turn must not pay the bonus again.
            b.endturn(okno); // E pressed again before the screen closed
            Assert.Equal(kredit + 1000, Kredit(human));
        }
    }
}
