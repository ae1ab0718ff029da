using System;
using System.Reflection;
using System.Windows.Forms;
using server4;
using Xunit;

namespace server4.Tests
{
    /// <summary>
    /// Colonization and the colony screen: the terrain map, its buildings, staffing,
    /// the governor, food and the figures of the happiness, budget and environment views.
    /// </summary>
    public class ColonyTests
    {
        const BindingFlags Skryte = BindingFlags.NonPublic | BindingFlags.Instance;

        static cplanet Planeta(string jmeno) { return (cplanet)cmapa.aplanet.najdi(jmeno); }
        static cdruhstavba Druh(string jmeno) { return (cdruhstavba)caplikace.adruhstavba.najdi(jmeno); }
        static cpolemapa Mapa(cplanet p) { return (cpolemapa)typeof(cplanet).GetField("terenmapa", Skryte).GetValue(p); }
        static mujarraylist Pole(cplanet p) { return (mujarraylist)typeof(cpolemapa).GetField("apole", Skryte).GetValue(Mapa(p)); }
        static int Cislo(cplanet p, string vlastnost) { return (int)typeof(cplanet).GetProperty(vlastnost, Skryte).GetValue(p); }

        static mujarraylist Stavby(cplanet p) { return (mujarraylist)typeof(cpolemapa).GetField("apolestavba", Skryte).GetValue(Mapa(p)); }

        static cpolestavba Stavba(cplanet p, string jmeno)
        {
            foreach (cpolestavba b in Stavby(p)) if (b.druh.jmeno == jmeno) return b;
            return null;
        }

        /// <summary>The first tile of the building.</summary>
        static cpole Na(cplanet p, cpolestavba b)
        {
            foreach (cpole pole in Pole(p)) if (b.testpole(pole)) return pole;
            return null;
        }

        /// <summary>A left click in the middle of the tile on the colony screen, as Fplaneta_MouseDown passes it.</summary>
        static bool Klik(cplanet p, Fplaneta fp, cpole pole)
        {
            return p.clickteren(fp, new MouseEventArgs(MouseButtons.Left, 1, pole.x + cpole.CWIDTH / 2, pole.y + cpole.CHEIGHT / 2, 0));
        }

        /// <summary>
        /// The kind chosen in Fplaneta_build_new (cpolemapa.clickbuttonbuild stores it), then a click
        /// on each tile until one takes it; returns the tiles refused before.
        /// </summary>
        static int Postav(cplanet p, Fplaneta fp, string jmeno)
        {
            typeof(cpolemapa).GetField("stavbavyber", Skryte).SetValue(Mapa(p), Druh(jmeno));
            int odmitnuto = 0;
            foreach (cpole pole in Pole(p))
            {
                if (Klik(p, fp, pole)) return odmitnuto;
                odmitnuto++;
            }
            throw new InvalidOperationException("no tile took " + jmeno);
        }

        /// <summary>Runs the action and closes the modal message boxes it opens; returns how many.</summary>
        static int Zpravy(Action akce)
        {
            int n = 0;
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Modal) { f.Close(); n++; break; }
            };
            t.Start();
            akce();
            t.Stop();
            t.Dispose();
            return n;
        }

        static string Popisek(cplanet p, Func<Fplaneta, Control> popisek)
        {
            using (Fplaneta fp = new Fplaneta(p.jmeno, p))
            {
                p.formprepocitej(fp);
                return popisek(fp).Text;
            }
        }

        static void Tahy(cplanet p, int pocet)
        {
            long kredit = 0;
            for (int i = 0; i < pocet; i++) p.tah(p.Hrac, ref kredit);
        }

        [Fact]
        public void Colonizing_places_the_colony_centre_at_size_one_with_lichens_and_forest_as_the_environment_allows()
        {
            chrac human = Hra.NovaHra();
            cfleet fleet = (cfleet)human.afleet[0];
            cplanet alfa = Planeta("Alfa02");
            int lode = fleet.aship.Count;
            Assert.Null(fleet.colonize());

            FieldInfo x = typeof(cgmapobject).GetField("x", Skryte), y = typeof(cgmapobject).GetField("y", Skryte);
            x.SetValue(fleet, alfa.xget);
            y.SetValue(fleet, alfa.yget);
            Assert.Same(alfa, fleet.colonize());

            Assert.Same(human, alfa.Hrac);
            Assert.Equal(lode - 1, fleet.aship.Count);
            Assert.Equal("Alfa02 [1]", alfa.Jmeno_komplet_get);
            Assert.Equal(1, alfa.pocetstaveb(Druh("Colony center")));
            Assert.Equal(1, alfa.pocetstaveb(Druh(caplikace.CBUILDLICHEN)));
            Assert.Equal(1, alfa.pocetstaveb(Druh(caplikace.CBUILDFOREST)));
            Assert.False(alfa.colonizetest());

            // A desert outside the life zone (environment 15) gets the centre alone.
            cplanet desert = Planeta("Altair01");
            desert.colonize(human);
            Assert.Equal(1, desert.pocetstaveb(Druh("Colony center")));
            Assert.Equal(0, desert.pocetstaveb(Druh(caplikace.CBUILDLICHEN)));
            Assert.Equal(0, desert.pocetstaveb(Druh(caplikace.CBUILDFOREST)));
        }

        [Fact]
        public void A_building_placed_on_a_fitting_tile_is_finished_after_its_turns_and_yields_once_staffed()
        {
            chrac human = Hra.NovaHra();
            cplanet p = Planeta("Altair01");
            p.colonize(human);
            using (Fplaneta fp = new Fplaneta(p.jmeno, p))
            {
                // The centre's tile refuses the farm; a free ground tile takes it.
                Assert.False(Klik(p, fp, Na(p, Stavba(p, "Colony center"))));
                Postav(p, fp, "Farm");
                Assert.Equal(1, p.pocetstaveb(Druh("Farm")));
                Assert.Equal("Production: 2", Popisek(p, f => f.lfoodprod));

                int tahy = Druh("Farm").turns(p.produkce());
                long kredit = 0;
                for (int i = 1; i < tahy; i++) Assert.Null(p.tah(human, ref kredit));
                cstavbapredek hotovo = p.tah(human, ref kredit);
                Assert.Equal("Farm", hotovo.druh.jmeno);
                Assert.True(Stavba(p, "Farm").Hotovo);

                // Size 1 has one worker, still at the centre: the farm waits for staff.
                Assert.False(Stavba(p, "Farm").Obsazeno);
                fp.checkresourcemanager.Checked = true;
                Klik(p, fp, Na(p, Stavba(p, "Colony center")));
                Klik(p, fp, Na(p, Stavba(p, "Farm")));
                Assert.True(Stavba(p, "Farm").Obsazeno);
                Assert.Equal("Production: " + Druh("Farm").Food_get, Popisek(p, f => f.lfoodprod));
            }
        }

        [Fact]
        public void Orbital_kinds_take_only_orbit_tiles_and_mining_only_a_resource_tile()
        {
            chrac human = Hra.NovaHra();
            cplanet p = Planeta("Altair01");
            p.colonize(human);
            using (Fplaneta fp = new Fplaneta(p.jmeno, p))
            {
                int zeme = 0;
                foreach (cpole pole in Pole(p)) if (pole.druh.typpole == TypPole.Ground) zeme++;
                Assert.Equal(zeme, Postav(p, fp, caplikace.CBUILDSPACEPORT));
                Postav(p, fp, "Mining station");
                foreach (cpole pole in Pole(p))
                    if (pole.Stavba != null && pole.Stavba.jmeno == "Mining station") Assert.NotNull(pole.druh.Surovinadruh);
                // The spaceport allows one a colony: no tile takes a second.
                Assert.Throws<InvalidOperationException>(() => Postav(p, fp, caplikace.CBUILDSPACEPORT));
            }
        }

        [Fact]
        public void The_resource_manager_staffs_only_as_many_buildings_as_the_colony_size_and_keeps_the_palace()
        {
            chrac human = Hra.NovaHra();
            cplanet vega = Planeta("Vega");
            using (Fplaneta fp = new Fplaneta(vega.jmeno, vega))
            {
                fp.checkresourcemanager.Checked = true;
                cpolestavba lab = Stavba(vega, caplikace.CBUILDLABORATORYORBIT);
                Assert.False(lab.Obsazeno);

                // All five workers are placed: the laboratory is refused until a farm is released.
                Assert.Equal(1, Zpravy(() => Klik(vega, fp, Na(vega, Stavba(vega, caplikace.CBUILDLABORATORYORBIT)))));
                Assert.False(lab.Obsazeno);
                cpolestavba farma = null;
                foreach (cpolestavba b in Stavby(vega)) if (b.druh.jmeno == "Farm" && b.Obsazeno) farma = b;
                string food = Popisek(vega, f => f.lfoodprod);
                Assert.Equal(0, Zpravy(() => Klik(vega, fp, Na(vega, farma))));
                Assert.False(farma.Obsazeno);
                Assert.NotEqual(food, Popisek(vega, f => f.lfoodprod));
                Klik(vega, fp, Na(vega, Stavba(vega, caplikace.CBUILDLABORATORYORBIT)));
                Assert.True(lab.Obsazeno);

                // The palace never leaves, a shipyard is never staffed.
                Assert.Equal(1, Zpravy(() => Klik(vega, fp, Na(vega, Stavba(vega, caplikace.CBUILDPALAC)))));
                Assert.True(Stavba(vega, caplikace.CBUILDPALAC).Obsazeno);
                Assert.Equal(1, Zpravy(() => Klik(vega, fp, Na(vega, Stavba(vega, caplikace.CBUILDSHIPYARD)))));
                Assert.False(Stavba(vega, caplikace.CBUILDSHIPYARD).Obsazeno);

                // A colony cut to one worker keeps it at the palace.
                Mapa(vega).iqobsazenost(1);
                int obsazeno = 0;
                foreach (cpolestavba b in Stavby(vega)) if (b.Obsazeno) obsazeno++;
                Assert.Equal(1, obsazeno);
                Assert.True(Stavba(vega, caplikace.CBUILDPALAC).Obsazeno);
            }
        }

        [Fact]
        public void The_governor_starts_what_the_iq_stavba_rules_allow_one_at_a_time()
        {
            chrac human = Hra.NovaHra();
            cplanet nova = Planeta("Altair01");
            nova.colonize(human);
            cplanet vega = Planeta("Vega");
            nova.iqguverner = true;
            vega.iqguverner = true;

            int farmy = vega.pocetstaveb(Druh("Farm"));
            Tahy(nova, 1);
            Tahy(vega, 1);
            // Size 1 allows a first farm; at Vega (size 5) the farm rules before the mine are met.
            Assert.Equal(1, nova.pocetstaveb(Druh("Farm")));
            Assert.Equal(0, nova.pocetstaveb(Druh("Mining station")));
            Assert.Equal(farmy, vega.pocetstaveb(Druh("Farm")));
            Assert.Equal(1, vega.pocetstaveb(Druh("Mining station")));
            Assert.False(Stavba(vega, "Mining station").Hotovo);

            // Nothing new starts while one is under construction.
            int stavby = Stavby(vega).Count;
            Tahy(vega, 1);
            Assert.Equal(stavby, Stavby(vega).Count);

            // A colony below every rule's size gets nothing, even with no building yet.
            Assert.Null(caplikace.iqstavba(new cseznam(), 0));

            // Without the checkbox nothing is started.
            cplanet tau = Planeta("Tau02");
            tau.colonize(human);
            Tahy(tau, 1);
            Assert.Equal(0, tau.pocetstaveb(Druh("Farm")));
        }

        [Fact]
        public void A_food_surplus_grows_the_colony_when_the_granary_overflows_and_a_shortfall_shrinks_it()
        {
            chrac human = Hra.NovaHra();
            cplanet p = Planeta("Altair01");
            p.colonize(human);
            // The centre feeds 2, size 1 eats 1: the granary of 20 overflows on turn 21.
            Tahy(p, 20);
            Assert.Equal("Food reserve: 20 / 20", Popisek(p, f => f.lfood));
            Assert.Equal("Altair01 [1]", p.Jmeno_komplet_get);
            Tahy(p, 1);
            Assert.Equal("Altair01 [2]", p.Jmeno_komplet_get);
            Assert.Equal("Food reserve: 0 / 40", Popisek(p, f => f.lfood));
            Assert.Equal("Turns to grow: Stagnation", Popisek(p, f => f.lfoodturn));

            // Without the centre's food the colony starves back to size 1, and never below.
            using (Fplaneta fp = new Fplaneta(p.jmeno, p))
            {
                fp.checkresourcemanager.Checked = true;
                Klik(p, fp, Na(p, Stavba(p, "Colony center")));
                Assert.Equal("Turns to grow: FAMINE", Popisek(p, f => f.lfoodturn));
                Tahy(p, 1);
                Assert.Equal("Altair01 [1]", p.Jmeno_komplet_get);
                Klik(p, fp, Na(p, Stavba(p, "Colony center")));
                Assert.Equal("Turns to grow: FAMINE", Popisek(p, f => f.lfoodturn));
                Tahy(p, 1);
                Assert.Equal("Altair01 [1]", p.Jmeno_komplet_get);
            }

            // The population shown is size! * 1000, also past size 9.
            cplanet tau = Planeta("Tau02");
            tau.colonize(human, 10);
            Assert.Equal("Pop. 3628 800 000", Popisek(tau, f => (Control)typeof(Fplaneta).GetField("lpopulation", Skryte).GetValue(f)));
        }

        [Fact]
        public void The_happiness_budget_and_environment_views_add_up_to_the_totals_they_print()
        {
            chrac human = Hra.NovaHra();
            // Tau02 lies far from the capital Vega (corruption, distance unrest) and is overpopulated
            // (size 8 over its 7) with a staffed mining station that harms the environment.
            cplanet p = Planeta("Tau02");
            p.colonize(human, 8);
            Mapa(p).pridejstavbu("Mining station");
            Mapa(p).iqobsazenost(8);
            Assert.True(Stavba(p, "Mining station").Obsazeno);

            // Finfo Happy (kreslihappy): the positive rows, then the unrest rows as they are printed.
            int vzdalenost = Cislo(p, "Happy_vzdalenost_get"), vlada = Cislo(p, "Happy_government_get");
            Assert.True(vzdalenost < 0 && vlada != 0);
            Assert.Equal(5 + Math.Max(vzdalenost, 0) + Math.Max(vlada, 0) + p.Terraform_happy_get, Cislo(p, "Happy_get"));
            Assert.Equal(8 + Math.Max(-vzdalenost, 0) + Math.Max(-vlada, 0), Cislo(p, "Unhappy_get"));

            // Finfo Credit (kreslikredit): buildings, population and trade make the income; corruption is taken off.
            int budovy = Mapa(p).vypocet(TypParametru.Credit, 8, (mujarraylist)typeof(cplanet).GetField("asurovina", Skryte).GetValue(p));
            int prijem = (int)typeof(cplanet).GetMethod("kredit_cisty_prijem", Skryte).Invoke(p, null);
            int korupce = (int)typeof(cplanet).GetMethod("korupce", Skryte).Invoke(p, null);
            Assert.True(korupce > 0);
            Assert.Equal(budovy + 8 + p.Trade, prijem);
            Assert.Equal(prijem - korupce, p.kreditziskpokorupci());

            // Finfo Terraform (kresliterraform): kind, life zone, forests and lichens, less overpopulation and the mine.
            int prostredi = ((cdruhplanet)caplikace.adruhplanet.najdi("Ocean")).terraform + 20 + Druh(caplikace.CBUILDLICHEN).terraform
                + Druh(caplikace.CBUILDFOREST).terraform - 1 + Druh("Mining station").terraform;
            Assert.Equal(prostredi, p.Terraform_get);
        }

        [Fact]
        public void A_palace_finished_after_the_capital_was_lost_makes_its_colony_the_capital()
        {
            chrac human = Hra.NovaHra();
            Planeta("Vega").occupation((chrac)caplikace.ahrac.najdi(caplikace.CCIVREBELS));
            Assert.Null(human.Hlavnikolonie);
            cplanet p = Planeta("Altair01");
            p.colonize(human);
            using (Fplaneta fp = new Fplaneta(p.jmeno, p)) Postav(p, fp, caplikace.CBUILDPALAC);

            long kredit = 0;
            cstavbapredek hotovo = null;
            for (int i = 0; i < 100 && hotovo == null; i++) hotovo = p.tah(human, ref kredit);
            Assert.Equal(caplikace.CBUILDPALAC, hotovo.druh.jmeno);
            Assert.Same(p, human.Hlavnikolonie);
        }
    }
}
