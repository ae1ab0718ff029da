/*
 * Tests the 3D battle. The first test runs it from the form's 3D button and compares the XML the
 * view writes with the ships left on the map. The rest drive single xnaship objects through pohyb.
 * They share one device and one camera and set the static xnaaplikace.gametime before each move or
 * visibility check, because the ships read the time from there. Lod puts every ship on the X axis,
 * so distances are simple differences of x.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using nxna;
using server4;
using Xunit;

namespace server4.Tests
{
    public class Pohled3DTests
    {
        [Fact]
        public void The_3D_button_fights_the_battle_in_the_view_and_puts_its_damage_on_the_map_ships()
        {
            Form1 form = Hra.Start();
            chrac human = Hra.NovaHra();
            chrac pirati = (chrac)caplikace.ahrac.najdi(caplikace.CCIVPIRATES);
            cfleet moje = (cfleet)human.afleet[0];
            // The enemy fleet stands 10 units to the right, within reach. The fleet created at 300
            // units is expected to stay out of the battle.
            cfleet nepritel = pirati.newfleet(moje.xget + 10, moje.yget);
            nepritel.addship(pirati.shipnew("Acula"));
            nepritel.addship(pirati.shipnew("Acula"));
            cfleet daleko = pirati.newfleet(moje.xget + 300, moje.yget);
            daleko.addship(pirati.shipnew("Acula"));

            // The ship lists are copied before the battle, because destroyed ships leave the
            // fleets' aship lists.
            object[][] pred = { moje.aship.ToArray(), nepritel.aship.ToArray() };
            // Selecting the human fleet is what makes the 3D button visible.
            cmapa.najdiobjekt(moje);
            Assert.True(form.panel_ovladaci1.b3dpohled.Visible);
            form.panel_ovladaci1.b3dpohled.PerformClick();

            // What the view wrote: fleet 1 and only the enemy fleet in range, each ship's damage.
            XmlDocument vysledek = new XmlDocument();
            vysledek.Load(GameRunner.soubor);
            XmlNodeList flotily = vysledek.DocumentElement.ChildNodes;
            Assert.Equal(2, flotily.Count);
            // The second fleet element is the nearby enemy, matched by its index attribute.
            Assert.Equal(nepritel.index.ToString(), ((XmlElement)flotily[1]).GetAttribute("index"));
            Assert.Single(daleko.aship);
            int[] zbyva = new int[2];
            for (int i = 0; i < 2; i++)
            {
                cfleet f = i == 0 ? moje : nepritel;
                foreach (cship s in pred[i])
                {
                    // Each ship is found in the XML by its index attribute.
                    XmlElement z = (XmlElement)flotily[i].SelectSingleNode("ship[@index='" + s.index + "']");
                    int damage = int.Parse(z.GetAttribute("damage"));
                    // A surviving map ship carries the same damage the view wrote. A missing one
                    // was written with damage equal to its damagemax.
                    if (f.aship.Contains(s)) { Assert.Equal(damage, s.damage); zbyva[i]++; }
                    else Assert.Equal(s.druh.damagemax, damage);
                }
                Assert.Equal(zbyva[i], f.aship.Count);
            }
            // One side is gone.
            Assert.True(zbyva[0] == 0 ^ zbyva[1] == 0);
        }

        static GameTime Cas(double sekund)
        {
            // The GameTime constructor is not public, so it is invoked by reflection with sekund
            // seconds and a 1/60-second step.
            return (GameTime)Activator.CreateInstance(typeof(GameTime), BindingFlags.NonPublic | BindingFlags.Instance, null,
                new object[] { TimeSpan.FromSeconds(sekund), TimeSpan.FromSeconds(1.0 / 60) }, null);
        }

        static readonly GraphicsDevice dev = new GraphicsDevice();
        static readonly xnakamera kamera = new xnakamera(new Vector3(0, 150, 150), 4f / 3);

        static xnaship Lod(int idfleet, float x, int attack, int firerange, int damage, int damagemax)
        {
            // Only fleet, x position, attack, fire range, damage and damagemax vary between test
            // ships. All other constructor arguments are fixed.
            return new xnaship(1, "L", idfleet, "Corvette", "C", "Corvette", 20, attack, firerange, damage, damagemax,
                new ContentManager(), new Vector3(x, 0, 0), Vector3.Zero, 1, kamera, dev, new BasicEffect(dev, null));
        }

        static xnaarraylist Flotila(int id, params xnaship[] lode)
        {
            // The list's id is the fleet id that pohyb compares to tell own ships from enemies.
            xnaarraylist l = new xnaarraylist(id);
            l.AddRange(lode);
            return l;
        }

        [Fact]
        public void A_ship_fires_only_at_the_nearest_enemy_within_its_range_and_never_at_its_own_fleet()
        {
            xnaaplikace.gametime = Cas(1);
            xnaship strelec = Lod(1, 0, 7, 100, 0, 50);
            xnaship vlastni = Lod(1, 5, 0, 100, 0, 50);
            xnaship blizko = Lod(2, 60, 0, 10, 0, 50), dal = Lod(2, 90, 0, 10, 0, 50);
            xnaarraylist[] bitva = { Flotila(1, strelec, vlastni), Flotila(2, blizko, dal) };
            // The own ship at x 5 is nearer than either enemy but is never fired on. The enemy at
            // 60 is hit for 7, and the one at 90, also in range, is not.
            strelec.pohyb(kamera, dev, bitva);
            Assert.Equal("7,0,0,0", Poskozeni(blizko, dal, strelec, vlastni));

            // Out of range: no hit, and the player's ship waits for an order; the enemy closes in.
            xnaship daleko = Lod(2, 150, 3, 100, 0, 50), moje = Lod(1, 0, 3, 100, 0, 50);
            bitva = new[] { Flotila(1, moje), Flotila(2, daleko) };
            moje.pohyb(kamera, dev, bitva);
            daleko.pohyb(kamera, dev, bitva);
            Assert.Equal("0,0", Poskozeni(moje, daleko));
            // moje's target stays at its own x of 0, while daleko's target is moje at x 0, so a
            // second move brings daleko closer.
            Assert.Equal(0, moje.cil.X);
            Assert.Equal(0, daleko.cil.X);
            daleko.pohyb(kamera, dev, bitva);
            Assert.True(daleko.position.X < 150);
        }

        static string Poskozeni(params xnaship[] lode)
        {
            // Each ship is written with xmlfor2D to a string, and its damage attribute is read
            // back. The results are joined with commas in argument order.
            string[] d = new string[lode.Length];
            for (int i = 0; i < lode.Length; i++)
            {
                StringWriter t = new StringWriter();
                XmlTextWriter w = new XmlTextWriter(t);
                lode[i].xmlfor2D(w);
                w.Close();
                XmlDocument x = new XmlDocument();
                x.LoadXml(t.ToString());
                d[i] = x.DocumentElement.GetAttribute("damage");
            }
            return string.Join(",", d);
        }

        [Fact]
        public void A_destroyed_ship_is_clamped_at_its_maximum_and_disappears_when_its_explosion_ends()
        {
            xnaaplikace.gametime = Cas(1);
            // 30 damage plus a hit of 40 would be 70, but the result is held at the maximum of 50.
            xnaship strelec = Lod(1, 0, 40, 100, 0, 50), cil = Lod(2, 50, 0, 10, 30, 50);
            xnaarraylist[] bitva = { Flotila(1, strelec), Flotila(2, cil) };
            strelec.pohyb(kamera, dev, bitva);
            Assert.Equal("50", Poskozeni(cil));
            Assert.True(cil.visible_get);
            // By 3.1 seconds the destroyed ship's explosion has ended and it is no longer visible.
            xnaaplikace.gametime = Cas(3.1);
            Assert.False(cil.visible_get);

            // Once its explosion is over the wreck is no one's target: an enemy further off heads
            // for a living ship instead (a frame in Update's order, the killer gone).
            xnaaplikace.gametime = Cas(1);
            xnaship vrak = Lod(1, 0, 0, 10, 0, 50), zivy = Lod(1, -150, 0, 10, 0, 50), lovec = Lod(2, 200, 0, 10, 0, 50);
            // A ship at x 30 with attack 60 and range 40 destroys vrak at distance 30 at time 1,
            // then is left out of the later frame.
            Lod(2, 30, 60, 40, 0, 50).pohyb(kamera, dev, Flotila(1, vrak), Flotila(2));
            xnaaplikace.gametime = Cas(3.1);
            xnaarraylist[] zbytek = { Flotila(1, vrak, zivy), Flotila(2, lovec) };
            foreach (xnaship lod in new[] { vrak, zivy, lovec }) lod.pohyb(kamera, dev, zbytek);
            // vrak at 0 is nearer to lovec than zivy at -150, but lovec heads for zivy because the
            // wreck's explosion is over.
            Assert.Equal(-150, lovec.cil.X);
        }

        [Fact]
        public void The_health_bar_splits_green_from_red_at_the_damage_share()
        {
            // 30 of 120 is 25 %: green runs from -5 to 2.5 along Z, red from 2.5 to 5.
            xnaship lod = Lod(1, 0, 0, 100, 30, 120);
            // The bar runs from -5 to 5, a length of 10. With 30 of 120 damage the split is at -5
            // + 0.75 × 10 = 2.5.
            Assert.Equal(-5, lod.banner[0].Position.Z);
            Assert.Equal(2.5f, lod.banner[1].Position.Z);
            Assert.Equal(2.5f, lod.bannerred[0].Position.Z);
            Assert.Equal(5, lod.bannerred[1].Position.Z);
            // The fifth green vertex repeats the first.
            Assert.Equal(lod.banner[0].Position, lod.banner[4].Position);
            // No damage: all green; whole damage: all red.
            Assert.Equal(5, Lod(1, 0, 0, 100, 0, 120).banner[1].Position.Z);
            Assert.Equal(-5, Lod(1, 0, 0, 100, 120, 120).bannerred[0].Position.Z);
        }
    }
}
