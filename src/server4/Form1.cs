/*
 * Routes the window's paint and mouse input to cmapa, runs two timers and opens the game's dialogs
 * from the menu and tool strip. The turn timer and the end-of-turn button share one handler, tah,
 * which calls caplikace.tah only once caplikace.ahrac holds players. Form1_Load fixes the start-up
 * order: configuration, localization of menu, strip and panel items, caplikace.nacti, and only
 * then the 40 ms edge-scroll timer. Most dialogs open only while caplikace.ahrac is not empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace server4
{
    /// <summary>
    /// The main window: the star map (cmapa) with the control panel over it, the game menu, the
    /// tool strip with the turn's info (linfo) and the turn timer.
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            // The designer places the panel at y 539, so the panel is moved to sit directly above
            // the bottom-docked tool strip.
            panel_ovladaci1.Top = toolStrip1.Top - panel_ovladaci1.Height; // the panel keeps its own (font-scaled) size
            // Double buffering with all painting in WM_PAINT keeps the map from flickering when it
            // is redrawn by Invalidate.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            // ToolStripManager.Renderer is application-wide, so every menu and tool strip that
            // uses the manager's render mode gets the cbarvaToolStrip colours.
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new cbarvaToolStrip());
        }

        public void timerstart()
        {
            timer.Start();
        }

        public void timerstart(int ms)
        {
            // The new interval stays set, so a later timerstart() without an argument keeps it
            // instead of returning to caplikace.CSPEEDTURN.
            timer.Interval = ms;
            timer.Start();
        }

        public void timerstop()
        {
            timer.Stop();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The configuration is read before the items are localized and before caplikace.nacti
            // is given the form.
            caplikace.xmlnactikonfiguraci();
            foreach (ToolStripItem i in menu.Items) caplikace.lokalizace(i);
            foreach (ToolStripItem i in toolStrip1.Items) caplikace.lokalizace(i);
            foreach (Control c in panel_ovladaci1.Controls) caplikace.lokalizace(c);
            caplikace.nacti(this);
            panel_ovladaci1.info(null, "");
            panel_ovladaci1.speed0();
            timerposun.Start();
        }

        private void Form1_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn until cmapa.fhlavni is set, so paints before a map exists leave the
            // black background.
            if (cmapa.fhlavni != null) cmapa.kresli(e.Graphics);
        }

        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            // Coordinates are client coordinates of the form itself; clicks on child controls
            // never reach this handler.
            cmapa.click(e.X, e.Y);
        }

        private void Form1_MouseUp(object sender, MouseEventArgs e)
        {
            cmapa.mouseup(e.X, e.Y);
        }

        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            cmapa.mousemove(e.X, e.Y);
        }

        private void Form1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            cmapa.doubleclick(e.X, e.Y);
        }

        /// <summary>
        /// Edge scrolling while the cursor rests on the map near an edge of the window.
        /// </summary>
        private void timerposun_Tick(object sender, EventArgs e)
        {
            Point p = PointToClient(Cursor.Position);
            // GetChildAtPoint returning null means the cursor is over the bare map, not over the
            // menu, tool strip or panel. The form is redrawn only when cmapa.mouseposun returns
            // true.
            if (ClientRectangle.Contains(p) && GetChildAtPoint(p) == null && cmapa.mouseposun(p.X, p.Y)) Invalidate();
        }

        /// <summary>
        /// A turn ends on the timer and on the end-of-turn button, once a game runs.
        /// </summary>
        private void tah(object sender, EventArgs e)
        {
            // Timer ticks and button clicks before any game exists do nothing.
            if (caplikace.ahrac.Count > 0) caplikace.tah();
        }

        private void predek_bt_newgame_Click(object sender, EventArgs e)
        {
            caplikace.newgame();
        }

        private void predek_bt_continuegame_Click(object sender, EventArgs e)
        {
            panel_ovladaci1.speed1();
        }

        private void predek_bt_load_Click(object sender, EventArgs e)
        {
            caplikace.nactihru();
            // The whole form is invalidated after loading so the map repaints.
            Invalidate();
        }

        private void predek_bt_save_Click(object sender, EventArgs e)
        {
            // Save does nothing while no game exists.
            if (caplikace.ahrac.Count > 0) caplikace.ulozhru();
        }

        private void predek_bt_options_Click(object sender, EventArgs e)
        {
            new Fnastaveni().ShowDialog();
        }

        private void predek_bt_about_Click(object sender, EventArgs e)
        {
            MessageBox.Show(caplikace.CCVERZE + "\r\n" + caplikace.CCOPYRIGHT + "\r\n" + caplikace.CWWWHOME, predek_bt_about.Text);
        }

        private void predek_bt_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void toolStripB_Research_Click(object sender, EventArgs e)
        {
            // Research, both summaries and the workshop open as modal dialogs only while a game is
            // loaded.
            if (caplikace.ahrac.Count > 0) new Ftech().ShowDialog();
        }

        private void summarybuild_Click(object sender, EventArgs e)
        {
            // true selects the buildings summary and false the ships summary of the same
            // Fprehled_cost form.
            if (caplikace.ahrac.Count > 0) new Fprehled_cost(true).ShowDialog();
        }

        private void summaryships_Click(object sender, EventArgs e)
        {
            if (caplikace.ahrac.Count > 0) new Fprehled_cost(false).ShowDialog();
        }

        private void summarytrade_Click(object sender, EventArgs e)
        {
            if (caplikace.ahrac.Count > 0) new Fprehled_traderoutes().ShowDialog();
        }

        private void bworkshop_Click(object sender, EventArgs e)
        {
            if (caplikace.ahrac.Count > 0) new Fworkshop().ShowDialog();
        }
    }
}
