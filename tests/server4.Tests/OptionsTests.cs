/*
 * Tests the settings and their file. Each test changes a setting in memory or through the
 * Fnastaveni dialog, writes it with xmlulozkonfiguraci, resets memory, reads it back with
 * xmlnactikonfiguraci and compares. The same change-save-reset-load pattern checks the Czech texts
 * applied by lokalizace and a full game saved with ulozhru and loaded with nactihru. All of this
 * lives in static fields of caplikace and in files on disk, so tests that write it restore it in a
 * finally block.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using server4;
using Xunit;

namespace server4.Tests
{
    /// <summary>
    /// Options (nastaveni.xml), Czech texts, save and load, About. Every test that writes the
    /// settings leaves them English, battle option 0 and the game's own music.
    /// </summary>
    public class OptionsTests
    {
        static void Anglicky()
        {
            // The values must be set before xmlulozkonfiguraci, because it writes whatever is in
            // memory. This puts the file back too, not just the fields.
            caplikace.jazyk = TypJazyk.english;
            caplikace.autobitvaoption = 0;
            caplikace.prehravac.newsong("");
            caplikace.xmlulozkonfiguraci();
        }

        static T Prvek<T>(Form f, string jmeno) where T : Control
        {
            // A control with this name but of another type makes the cast throw.
            return (T)f.Controls[jmeno];
        }

        [Fact]
        public void Options_save_the_battle_option_and_the_song_and_the_next_start_reads_them_back()
        {
            Hra.Start();
            // A full path is used because the test later compares the player's URL with this exact
            // string.
            string pisen = Path.GetFullPath("sound/ship_move.wav");
            try
            {
                Fnastaveni f = new Fnastaveni();
                f.Show();
                Prvek<CheckBox>(f, "checkbitva").Checked = true;
                caplikace.prehravac.newsong(pisen); // what bhudba does with the chosen file
                Prvek<Button>(f, "bulozit").PerformClick();
                // The save button closes the dialog and disposes it.
                Assert.True(f.IsDisposed);

                caplikace.autobitvaoption = 0;
                // Clearing the player means the read has to create a new one from the file before
                // its URL can match.
                caplikace.prehravac = null;
                caplikace.xmlnactikonfiguraci();
                Assert.Equal(1, caplikace.autobitvaoption);
                Assert.Equal(pisen, caplikace.prehravac.URL);
                f = new Fnastaveni();
                f.Show();
                Assert.True(Prvek<CheckBox>(f, "checkbitva").Checked);
                // The label shows the chosen file's name without folder or extension.
                Assert.Equal("ship_move", Prvek<Label>(f, "lhudba").Text);

                // Zavřít drops the checkbox change; the original music is the game's own song.
                Prvek<CheckBox>(f, "checkbitva").Checked = false;
                Prvek<Button>(f, "bhudba_puvodni").PerformClick();
                Assert.Equal("hudba", Prvek<Label>(f, "lhudba").Text);
                // Neither change is saved: the battle option stays 1, and reading the file again
                // still gives the chosen song, not the game's own.
                Prvek<Button>(f, "bzavrit").PerformClick();
                Assert.Equal(1, caplikace.autobitvaoption);
                caplikace.xmlnactikonfiguraci();
                Assert.Equal(1, caplikace.autobitvaoption);
                Assert.Equal(pisen, caplikace.prehravac.URL);
            }
            finally
            {
                Anglicky();
            }
        }

        [Fact]
        public void Without_a_settings_file_the_start_keeps_its_settings_and_plays_the_game_music()
        {
            Hra.Start();
            // With the file gone, the read must leave the battle option set on the next line
            // untouched.
            File.Delete(caplikace.adresar + "nastaveni.xml");
            try
            {
                caplikace.autobitvaoption = 1;
                caplikace.xmlnactikonfiguraci();
                Assert.Equal(1, caplikace.autobitvaoption);
                // After a read without a file, the player has an empty URL and the song name
                // hudba.
                Assert.Equal("", caplikace.prehravac.URL);
                Assert.Equal("hudba", caplikace.prehravac.Jmenopisne);
            }
            finally
            {
                Anglicky();
            }
        }

        [Fact]
        public void Czech_in_the_settings_puts_the_Czech_texts_on_the_named_menu_tool_strip_panel_and_dialog_items()
        {
            Form1 form = Hra.Start();
            ToolStrip menu = form.MainMenuStrip;
            // The tool strip is the first one on the form that is not the main menu.
            ToolStrip nastroje = form.Controls.OfType<ToolStrip>().First(t => t != menu);
            ToolStripItem[] polozky = menu.Items.Cast<ToolStripItem>().Concat(nastroje.Items.Cast<ToolStripItem>()).ToArray();
            Control[] tlacitka = form.panel_ovladaci1.Controls.Cast<Control>().ToArray();
            // The texts are kept in one array, menu items first, then tool strip items, then panel
            // controls. The finally block restores them by that same index layout.
            string[] texty = polozky.Select(i => i.Text).Concat(tlacitka.Select(c => c.Text)).ToArray();
            try
            {
                caplikace.jazyk = TypJazyk.english;
                foreach (ToolStripItem i in polozky) caplikace.lokalizace(i);
                // In English, lokalizace leaves every item's text as it was.
                Assert.Equal(texty.Take(polozky.Length), polozky.Select(i => i.Text));

                caplikace.jazyk = TypJazyk.czech;
                caplikace.xmlulozkonfiguraci();
                caplikace.jazyk = TypJazyk.english;
                // Only the file can bring Czech back here, since memory was set to English just
                // before.
                caplikace.xmlnactikonfiguraci();
                Assert.Equal(TypJazyk.czech, caplikace.jazyk);
                // as Form1 does when it loads
                foreach (ToolStripItem i in polozky) caplikace.lokalizace(i);
                foreach (Control c in tlacitka) caplikace.lokalizace(c);
                Assert.Equal("Nová hra", menu.Items["predek_bt_newgame"].Text);
                Assert.Equal("Pokračovat ve hře", menu.Items["predek_bt_continuegame"].Text);
                Assert.Equal("Nastavení", menu.Items["predek_bt_options"].Text);
                Assert.Equal("Konec", menu.Items["predek_bt_exit"].Text);
                Assert.Equal("Výzkum", nastroje.Items["toolStripB_Research"].Text);
                Assert.Equal("TAH", nastroje.Items["btah"].Text);
                Assert.Equal("Továrna", nastroje.Items["bworkshop"].Text);
                Assert.Equal("Další", form.panel_ovladaci1.Controls["bnextfleet"].Text);
                Assert.Equal("3D", form.panel_ovladaci1.Controls["b3dpohled"].Text);

                // The report is built after the language is Czech, so its buttons come up with
                // Czech texts.
                using (Freport r = new Freport(TypZprava.Colonize, null))
                {
                    Assert.Equal("Zavřít", r.Controls["bclose"].Text);
                    Assert.Equal("Nápověda", r.Controls["bhelp"].Text);
                }
            }
            finally
            {
                for (int a = 0; a < polozky.Length; a++) polozky[a].Text = texty[a];
                for (int a = 0; a < tlacitka.Length; a++) tlacitka[a].Text = texty[polozky.Length + a];
                Anglicky();
            }
        }

        [Fact]
        public void Save_then_load_brings_back_the_players_fleets_planets_colonies_and_date_changed_in_between()
        {
            // NovaHra sets up a fresh game before the form starts, so the human player's first
            // fleet exists.
            Hra.NovaHra();
            Form1 form = Hra.Start();
            chrac human = caplikace.humanhrac;
            cfleet fleet = (cfleet)human.afleet[0];
            cplanet vega = (cplanet)cmapa.aplanet.najdi("Vega");
            fleet.cil((cplanet)cmapa.aplanet.najdi("Altair03"));
            // One turn moves the fleet towards Altair03, so its position differs from where it
            // started.
            human.tah();
            caplikace.tahpocet = 4;
            long x = fleet.xget, y = fleet.yget;
            string populace = vega.population_get;
            string[] hraci = caplikace.ahrac.Cast<chrac>().Select(h => h.jmeno).ToArray();
            // The info panel text is captured before the save and must match after the load.
            human.infopanel(form);
            string info = form.linfo.Text;
            caplikace.ulozhru();

            human.tah();
            human.tah();
            vega.destroycolony();
            caplikace.tahpocet = 9;
            // These checks make sure the state really changed after the save, so the load below
            // has something to restore.
            Assert.NotEqual(x, fleet.xget);
            Assert.Null(vega.Hrac);

            // The load replaces the player objects. The test therefore looks the player up again
            // and finds the fleet by name rather than reusing the old references.
            caplikace.nactihru();
            Assert.Equal(4, caplikace.tahpocet);
            Assert.Equal(hraci, caplikace.ahrac.Cast<chrac>().Select(h => h.jmeno).ToArray());
            chrac human2 = caplikace.humanhrac;
            Assert.Same(human2, caplikace.aktualnihrac);
            Assert.Equal(info, form.linfo.Text);
            cfleet fleet2 = (cfleet)human2.afleet.najdi(fleet.jmeno);
            Assert.Equal(x, fleet2.xget);
            Assert.Equal(y, fleet2.yget);
            // The human's first fleet is expected to hold four ships after the load.
            Assert.Equal(4, fleet2.aship.Count);
            cplanet vega2 = (cplanet)cmapa.aplanet.najdi("Vega");
            Assert.Same(human2, vega2.Hrac);
            Assert.Equal(populace, vega2.population_get);
            Assert.Same(caplikace.ahrac.najdi(caplikace.CCIVPIRATES), ((cplanet)cmapa.aplanet.najdi("Lindos")).Hrac);

            // the loaded game goes on: the fleet keeps its course
            human2.tah();
            Assert.NotEqual(x, fleet2.xget);

            // a save file holding types that no game has is refused, and the game stays
            using (Stream s = File.Create("save/" + caplikace.CSAVEHRAC))
                new BinaryFormatter().Serialize(s, new mujarraylist { new Version(1, 0) });
            Assert.Throws<SerializationException>(() => caplikace.nactihru());
            // The failed load leaves the current human player in place.
            Assert.Same(human2, caplikace.humanhrac);
        }

        [Fact]
        public void About_shows_the_version_copyright_and_home_address()
        {
            Form1 form = Hra.Start();
            string text = null;
            // PerformClick does not return while the message box is open. This timer ticks every
            // 200 ms on the UI thread while the box runs, reads its text and closes it.
            Timer t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                // The timer is stopped before the box is closed, so a later tick cannot look for a
                // second box.
                t.Stop();
                // Mono's MessageBox is a form that keeps its message in msgbox_text
                text = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(box);
                box.Close();
            };
            t.Start();
            // The click returns once the timer has closed the box, so text is set by the time the
            // asserts run.
            form.MainMenuStrip.Items["predek_bt_about"].PerformClick();
            Assert.Contains(caplikace.CCVERZE, text);
            Assert.Contains(caplikace.CCOPYRIGHT, text);
            Assert.Contains(caplikace.CWWWHOME, text);
        }
    }
}
