namespace server4
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.timerposun = new System.Windows.Forms.Timer(this.components);
            this.menu = new System.Windows.Forms.MenuStrip();
            this.predek_bt_newgame = new System.Windows.Forms.ToolStripMenuItem();
            this.predek_bt_continuegame = new System.Windows.Forms.ToolStripMenuItem();
            this.predek_bt_load = new System.Windows.Forms.ToolStripMenuItem();
            this.predek_bt_save = new System.Windows.Forms.ToolStripMenuItem();
            this.predek_bt_options = new System.Windows.Forms.ToolStripMenuItem();
            this.predek_bt_about = new System.Windows.Forms.ToolStripMenuItem();
            this.predek_bt_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripB_Research = new System.Windows.Forms.ToolStripButton();
            this.toolStripB_Summary = new System.Windows.Forms.ToolStripDropDownButton();
            this.summarybuild = new System.Windows.Forms.ToolStripMenuItem();
            this.summaryships = new System.Windows.Forms.ToolStripMenuItem();
            this.summarytrade = new System.Windows.Forms.ToolStripMenuItem();
            this.bworkshop = new System.Windows.Forms.ToolStripButton();
            this.btah = new System.Windows.Forms.ToolStripButton();
            this.linfo = new System.Windows.Forms.ToolStripLabel();
            this.panel_ovladaci1 = new server4.moje_komponenty.panel_ovladaci();
            this.menu.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Interval = caplikace.CSPEEDTURN;
            this.timer.Tick += new System.EventHandler(this.tah);
            // 
            // timerposun
            // 
            this.timerposun.Interval = 40;
            this.timerposun.Tick += new System.EventHandler(this.timerposun_Tick);
            // 
            // menu
            // 
            this.menu.ForeColor = System.Drawing.Color.White;
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.predek_bt_newgame, this.predek_bt_continuegame, this.predek_bt_load, this.predek_bt_save,
            this.predek_bt_options, this.predek_bt_about, this.predek_bt_exit});
            this.menu.Name = "menu";
            this.predek_bt_newgame.Name = "predek_bt_newgame";
            this.predek_bt_newgame.Text = "New game";
            this.predek_bt_newgame.Click += new System.EventHandler(this.predek_bt_newgame_Click);
            this.predek_bt_continuegame.Name = "predek_bt_continuegame";
            this.predek_bt_continuegame.Text = "Continue game";
            this.predek_bt_continuegame.Click += new System.EventHandler(this.predek_bt_continuegame_Click);
            this.predek_bt_load.Name = "predek_bt_load";
            this.predek_bt_load.Text = "Load";
            this.predek_bt_load.Click += new System.EventHandler(this.predek_bt_load_Click);
            this.predek_bt_save.Name = "predek_bt_save";
            this.predek_bt_save.Text = "Save";
            this.predek_bt_save.Click += new System.EventHandler(this.predek_bt_save_Click);
            this.predek_bt_options.Name = "predek_bt_options";
            this.predek_bt_options.Text = "Options";
            this.predek_bt_options.Click += new System.EventHandler(this.predek_bt_options_Click);
            this.predek_bt_about.Name = "predek_bt_about";
            this.predek_bt_about.Text = "About";
            this.predek_bt_about.Click += new System.EventHandler(this.predek_bt_about_Click);
            this.predek_bt_exit.Name = "predek_bt_exit";
            this.predek_bt_exit.Text = "Exit";
            this.predek_bt_exit.Click += new System.EventHandler(this.predek_bt_exit_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.ForeColor = System.Drawing.Color.White;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripB_Research, this.toolStripB_Summary, this.bworkshop, this.btah, this.linfo});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStripB_Research.Name = "toolStripB_Research";
            this.toolStripB_Research.Text = "Research";
            this.toolStripB_Research.Click += new System.EventHandler(this.toolStripB_Research_Click);
            this.toolStripB_Summary.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.summarybuild, this.summaryships, this.summarytrade});
            this.toolStripB_Summary.Name = "toolStripB_Summary";
            this.toolStripB_Summary.Text = "Summary";
            this.summarybuild.Name = "summarybuild";
            this.summarybuild.Text = "Buildings maintenance";
            this.summarybuild.Click += new System.EventHandler(this.summarybuild_Click);
            this.summaryships.Name = "summaryships";
            this.summaryships.Text = "Ships maintenance";
            this.summaryships.Click += new System.EventHandler(this.summaryships_Click);
            this.summarytrade.Name = "summarytrade";
            this.summarytrade.Text = "Trade routes";
            this.summarytrade.Click += new System.EventHandler(this.summarytrade_Click);
            this.bworkshop.Name = "bworkshop";
            this.bworkshop.Text = "Workshop";
            this.bworkshop.Click += new System.EventHandler(this.bworkshop_Click);
            this.btah.Name = "btah";
            this.btah.Text = "End of turn";
            this.btah.Click += new System.EventHandler(this.tah);
            this.linfo.Name = "linfo";
            this.linfo.ForeColor = System.Drawing.Color.Gold;
            // 
            // panel_ovladaci1
            // 
            this.panel_ovladaci1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.panel_ovladaci1.Location = new System.Drawing.Point(0, 539);
            this.panel_ovladaci1.Name = "panel_ovladaci1";
            // 
            // Form1
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.panel_ovladaci1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menu;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "server4";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDoubleClick);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Timer timerposun;
        private System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem predek_bt_newgame;
        private System.Windows.Forms.ToolStripMenuItem predek_bt_continuegame;
        private System.Windows.Forms.ToolStripMenuItem predek_bt_load;
        private System.Windows.Forms.ToolStripMenuItem predek_bt_save;
        private System.Windows.Forms.ToolStripMenuItem predek_bt_options;
        private System.Windows.Forms.ToolStripMenuItem predek_bt_about;
        private System.Windows.Forms.ToolStripMenuItem predek_bt_exit;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripB_Research;
        private System.Windows.Forms.ToolStripDropDownButton toolStripB_Summary;
        private System.Windows.Forms.ToolStripMenuItem summarybuild;
        private System.Windows.Forms.ToolStripMenuItem summaryships;
        private System.Windows.Forms.ToolStripMenuItem summarytrade;
        private System.Windows.Forms.ToolStripButton bworkshop;
        private System.Windows.Forms.ToolStripButton btah;
        /// <summary>
        /// The turn's date, credits and income (chrac.infopanel sets it).
        /// </summary>
        public System.Windows.Forms.ToolStripLabel linfo;
        public server4.moje_komponenty.panel_ovladaci panel_ovladaci1;
    }
}
