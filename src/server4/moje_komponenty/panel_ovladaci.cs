/*
 * A starmap control panel that shows the name and type of the selected map object, draws the
 * object over a gradient background, and holds action buttons and four game-speed buttons. It
 * stays hidden until nacti stores the main form and shows it, and the speed methods and checkbox
 * handlers call into that form, so nacti must run before them. info resets the panel and then
 * either records the object or, for null, shows the starmap settings view. Nothing in this class
 * makes the action buttons visible, so that happens through their public fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Threading;

namespace server4.moje_komponenty
{
    public partial class panel_ovladaci : UserControl
    {
        public const int CODSADTOPNAHLED = 60;

        /// <summary>
        /// Main form set by nacti; it is dereferenced by the speed methods and the checkbox
        /// handlers.
        /// </summary>
        private Form1 formhlavni;

        /// <summary>
        /// Object currently shown; null means the settings view, and each action handler casts it
        /// to the type its button expects.
        /// </summary>
        private cgmapobject objekt;

        public panel_ovladaci()
        {
            InitializeComponent();

            // With user painting, all painting in WM_PAINT and optimized double buffering,
            // panel_ovladaci_Paint draws the whole background through an off-screen buffer.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.Visible = false;
        }

        public void nacti(Form1 formhlavni)
        {
            this.formhlavni = formhlavni;
            this.Visible = true;
        }

        /// <summary>
        /// Resets the panel: forgets the object and hides every predek_button and CheckBox among
        /// the direct child controls, then shows the four speed buttons again, so they are visible
        /// in every state.
        /// </summary>
        private void enabledvychozi()
        {
            objekt = null;
            for (int i = 0; i < Controls.Count; i++)
            {
                if (Controls[i] is predek_button) ((predek_button)Controls[i]).Visible = false;
                if (Controls[i] is CheckBox) ((CheckBox)Controls[i]).Visible = false;
            }
            bspeed0.Visible = true;
            bspeed1.Visible = true;
            bspeed2.Visible = true;
            bspeed3.Visible = true;
        }

        public void info(cgmapobject objekt, string typ, params string[] text)
        {
            // Resetting first keeps no button from a previously selected object visible.
            enabledvychozi();
            if (objekt != null)
            {
                this.objekt = objekt;
                ljmeno.Text = objekt.jmeno;
                ltyp.Text = typ;

            }
            else
            {
                // With no object, the two visibility checkboxes and the speed buttons are all that
                // is shown.
                checkvisibletrader.Visible = true; checkvisibleobeznedrahy.Visible = true;
                ljmeno.Text = "Starmap";
                ltyp.Text = "Settings";
            }
            // Repaints so that the new object's kreslinapanel drawing replaces the old one.
            this.Invalidate();
        }

        private void bcolony_Click(object sender, EventArgs e)
        {
            // A planet opens its form, while a fleet tries to colonize, and only a non-null new
            // planet leads to the report dialog, radar detection and the new planet's form.
            if (objekt is cplanet) ((cplanet)objekt).showform();
            if (objekt is cfleet)
            {
                cplanet nova = ((cfleet)objekt).colonize(this);
                if (nova != null)
                {
                    Freport fr = new Freport(TypZprava.Colonize, null);
                    cmapa.radardetect();
                    fr.ShowDialog();
                    nova.showform();
                    if ((cfleet)objekt == null) enabledvychozi();
                }
            }
        }

        private void bconstructspacest_Click(object sender, EventArgs e)
        {
            // The button text chooses the action: exactly "Construct spacestation" builds a
            // station, and any other text upgrades, with a non-null result opening the station
            // dialog. objekt must be a cfleet here.
            if (bconstructspacest.Text == "Construct spacestation")
            {
                ((cfleet)objekt).constructspacestation(this);
                cmapa.prekresli();
            }
            else
            {
                cfleet upgrade = ((cfleet)objekt).upgradespacestation(this);
                if (upgrade != null) { Fspacestation fak = new Fspacestation((cfleet)objekt); fak.ShowDialog(); }
            }
            // The button hides once constructionupgradeinrange returns null.
            if ((cfleet)objekt != null) if (((cfleet)objekt).constructionupgradeinrange() == null) bconstructspacest.Visible = false;
            if ((cfleet)objekt == null) enabledvychozi();
        }

        private void bfleetmanagement_Click(object sender, EventArgs e)
        {
            // The fleet dialog is modal, so the map redraw happens after it closes.
            Ffleet form = new Ffleet((cfleet)objekt);
            form.ShowDialog();

            cmapa.prekresli();
        }

        private void b3dpohled_Click(object sender, EventArgs e)
        {
            // Stops the main timer, keeps the string from xmlfor3D, runs runXNApohled on a new
            // thread and blocks on Join until it finishes, which holds the UI thread for the whole
            // 3D view. Only then is the string passed to xmlfor3Dafter and the timer restarted.
            cmapa.fhlavni.timerstop();
            caplikace.deletetemp();
            string xmlzaloha = ((cfleet)objekt).xmlfor3D();
            
            GameRunner gr = new GameRunner();
            Thread thread = new Thread(new ThreadStart(gr.runXNApohled));
            thread.Start();
            {
                thread.Join();
            }
            
            ((cfleet)objekt).xmlfor3Dafter(xmlzaloha);
            cmapa.fhlavni.timerstart();
            return;
        }

        private void bbuildship_Click(object sender, EventArgs e)
        {
            ((cplanet)objekt).showformbuiltalt();
        }

        private void bnextfleet_Click(object sender, EventArgs e)
        {
            // The current fleet is identified by the name displayed in ljmeno, so that label must
            // hold it when the button is pressed.
            cfleet fleet = (cfleet)caplikace.aktualnihrac.afleet.next(ljmeno.Text);
            cmapa.najdiobjekt(fleet);
        }

        private void binfo_Click(object sender, EventArgs e)
        {
            // The cfleettrade exclusion keeps a trade fleet, if it is also a cfleet, out of the
            // station dialog so that only showinfo runs for it.
            if (objekt is cfleet && !(objekt is cfleettrade))
            {
                Fspacestation fak = new Fspacestation((cfleet)objekt);
                fak.ShowDialog();
            }
            if (objekt is cfleettrade)
            {
                ((cfleettrade)objekt).showinfo();
            }
        }

        /// <summary>
        /// Either visibility checkbox changing repaints the main form.
        /// </summary>
        private void checkvisibletrader_CheckStateChanged(object sender, EventArgs e)
        {
            formhlavni.Invalidate();
        }

        private void checkvisibleobeznedrahy_CheckStateChanged(object sender, EventArgs e)
        {
            formhlavni.Invalidate();
        }

        /// <summary>
        /// Sets all four speed buttons back to white so that the lime highlight each speed method
        /// adds marks exactly one.
        /// </summary>
        private void speeddefault()
        {
            bspeed0.ForeColor = Color.White;
            bspeed1.ForeColor = Color.White;
            bspeed2.ForeColor = Color.White;
            bspeed3.ForeColor = Color.White;
        }

        public void speed0()
        {
            // Pause sets a 1400000 interval through timerstart and then calls timerstop, so the
            // timer ends stopped.
            formhlavni.timerstart(1400000);
            formhlavni.timerstop();
            speeddefault();
            bspeed0.ForeColor = Color.Lime;
        }
        private void bspeed0_Click(object sender, EventArgs e)
        {
            speed0();
        }

        /// <summary>
        /// The speed methods are public and can be called without a click; the intervals are 1400
        /// here, caplikace.CSPEEDTURN in speed2 and 300 in speed3.
        /// </summary>
        public void speed1()
        {
            formhlavni.timerstart(1400);
            speeddefault();
            bspeed1.ForeColor = Color.Lime;
        }
        private void bspeed1_Click(object sender, EventArgs e)
        {
            speed1();
        }

        public void speed2()
        {
            formhlavni.timerstart(caplikace.CSPEEDTURN);
            speeddefault();
            bspeed2.ForeColor = Color.Lime;
        }
        private void bspeed2_Click(object sender, EventArgs e)
        {
            speed2();
        }
        public void speed3()
        {
            formhlavni.timerstart(300);
            speeddefault();
            bspeed3.ForeColor = Color.Lime;
        }
        private void bspeed3_Click(object sender, EventArgs e)
        {
            speed3();
        }
        private void panel_ovladaci_Paint(object sender, PaintEventArgs e)
        {
            if (this.Visible)
            {
                // The gradient is sized to the whole control, and the current object draws on top
                // of it when there is one.
                nutility.utility.obrgradient(e.Graphics, this.Size, Color.FromArgb(47, 70, 107), Color.FromArgb(78, 109, 163));
                if (objekt != null) objekt.kreslinapanel(e.Graphics);
            }
        }

    }
}
