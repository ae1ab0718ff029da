/*
 * Tests for start-up and the map. Hra.Start loads the stars and planets from the xml files and
 * returns the main form. Hra.NovaHra then fills caplikace.ahrac with the players. Clicks and
 * double-clicks use the Dialogy helper: Stred centres the map on an object and Zavirej closes each
 * modal dialog that an action opens, returning "Type:Text" for each. The tests also check that
 * toolbar and menu commands do nothing while no players exist.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using server4;
using Xunit;

namespace server4.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_loads_the_star_map_and_a_new_game_puts_six_players_on_it()
        {
            // Only loads the map: no game has started at this point.
            Hra.Start();
            Assert.True(cmapa.astar.Count > 0);
            Assert.NotNull(cmapa.aplanet.najdi("Vega"));
            chrac human = Hra.NovaHra();
            Assert.Equal(6, caplikace.ahrac.Count);
            // Vega is the human's home planet.
            Assert.True(((cplanet)cmapa.aplanet.najdi("Vega")).Human);
            Assert.Single(human.afleet);
        }

        [Fact]
        public void Before_a_game_research_the_summaries_workshop_and_save_do_nothing()
        {
            Form1 form = Hra.Start();
            // With no players in ahrac, the form acts as if no game has started.
            caplikace.ahrac.Clear();
            Directory.CreateDirectory("save");
            // A marker save file: if it still holds the same text afterwards, the Save command
            // wrote nothing.
            File.WriteAllText("save/" + caplikace.CSAVEHRAC, "earlier");
            // MenuStrip derives from ToolStrip, so it is left out. Single then requires exactly
            // one other toolbar.
            ToolStrip ts = form.Controls.OfType<ToolStrip>().Single(t => !(t is MenuStrip));
            ToolStripItemCollection summary = ((ToolStripDropDownItem)ts.Items["toolStripB_Summary"]).DropDownItems;
            // Zavirej records every modal dialog it closes, so an empty list means that none of
            // the six clicks opened a dialog or message box.
            Assert.Empty(Dialogy.Zavirej(() =>
            {
                foreach (ToolStripItem i in new[] { ts.Items["toolStripB_Research"], summary["summarybuild"], summary["summaryships"],
                    summary["summarytrade"], ts.Items["bworkshop"], form.MainMenuStrip.Items["predek_bt_save"] })
                    i.PerformClick();
            }));
            Assert.Equal("earlier", File.ReadAllText("save/" + caplikace.CSAVEHRAC));
        }

        [Fact]
        public void Every_star_and_planet_of_the_xml_is_on_the_map_and_a_click_at_its_place_selects_it()
        {
            Hra.Start();
            XmlDocument stars = new XmlDocument(), planets = new XmlDocument();
            stars.Load("xml/stars.xml");
            planets.Load("xml/planets.xml");
            // Counts the child elements of each xml root. The map must hold exactly that many
            // stars and planets.
            Assert.Equal(stars.SelectNodes("/stars/*").Count, cmapa.astar.Count);
            Assert.Equal(planets.SelectNodes("/planets/*").Count, cmapa.aplanet.Count);
            foreach (XmlNode n in stars.SelectNodes("/stars/*/jmeno")) Assert.NotNull(cmapa.astar.najdi(n.InnerText));
            foreach (XmlNode n in planets.SelectNodes("/planets/*/jmeno")) Assert.NotNull(cmapa.aplanet.najdi(n.InnerText));
            // Calloni02 is expected even though it has no name in the xml, because such a planet
            // is named after its star.
            Assert.NotNull(cmapa.aplanet.najdi("Calloni02")); // an unnamed planet is named after its star

            Hra.NovaHra(); // cmapa.click looks at planets and stars inside its loop over the players
            int y = 0;
            foreach (string jmeno in new[] { "Alfa02", "Tau" })
            {
                // Planets are searched first and the star list is used only when no planet is
                // found: Alfa02 is a planet and Tau is a star.
                cgmapobject o = (cgmapobject)cmapa.aplanet.najdi(jmeno) ?? (cgmapobject)cmapa.astar.najdi(jmeno);
                // After centring, the window's centre is the object's top-left corner, so a point
                // 2 pixels right and down lands on the object.
                int x = Dialogy.Stred(o, out y);
                // Clears the selection, so the click that follows has to select the object again.
                cmapa.najdiobjekt(null);
                Assert.Same(o, cmapa.click(x + 2, y + 2));
                // The selected object's name appears in the control panel's ljmeno label.
                Assert.Equal(jmeno, cmapa.PanelOvladaci.ljmeno.Text);
            }
            // A point 200 pixels left of the centre is expected to hit nothing, so click returns
            // null.
            Assert.Null(cmapa.click(cmapa.fhlavni.Width / 2 - 200, y + 2)); // empty space clears it
        }

        [Fact]
        public void A_double_click_opens_the_own_colony_or_fleet_and_refuses_the_others()
        {
            chrac human = Hra.NovaHra();
            int y;
            int x = Dialogy.Stred((cplanet)cmapa.aplanet.najdi("Altair01"), out y);
            // Altair01 has no colony. A message box titled with the planet's name is the only
            // dialog.
            Assert.Equal(new[] { "MessageBoxForm:Altair01" }, Dialogy.Zavirej(() => cmapa.doubleclick(x + 2, y + 2)).ToArray()); // No colony !
            cplanet calloni = (cplanet)cmapa.aplanet.najdi("Calloni02");
            // Calloni02 is the home of player 1. It is made visible before the double-click.
            calloni.Visible = true;
            x = Dialogy.Stred(calloni, out y);
            Assert.Equal(new[] { "MessageBoxForm:Calloni02" }, Dialogy.Zavirej(() => cmapa.doubleclick(x + 2, y + 2)).ToArray()); // No your colony !
            // A fleet that belongs to player 1, placed at (2500, 2500).
            cfleet cizi = ((chrac)caplikace.ahrac[1]).newfleet(2500, 2500, ((chrac)caplikace.ahrac[1]).shipnew("Acula"));
            x = Dialogy.Stred(cizi, out y);
            // This message box has an empty title. Only the first dialog is checked.
            Assert.Equal("MessageBoxForm:", Dialogy.Zavirej(() => cmapa.doubleclick(x + 2, y + 2))[0]); // No your fleet!
            x = Dialogy.Stred((cfleet)human.afleet[0], out y);
            // The human's own fleet opens an Ffleet form titled "Fleet management".
            Assert.Equal("Ffleet:Fleet management", Dialogy.Zavirej(() => cmapa.doubleclick(x + 2, y + 2))[0]);
            x = Dialogy.Stred((cplanet)cmapa.aplanet.najdi("Vega"), out y);
            // The home colony opens a form whose type name begins with Fplaneta.
            Assert.StartsWith("Fplaneta", Dialogy.Zavirej(() => cmapa.doubleclick(x + 2, y + 2))[0]);
        }
    }
}
