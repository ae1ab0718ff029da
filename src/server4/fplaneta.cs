/*
 * Shows one planet in a fixed-size window. The cplanet passed to the constructor draws its terrain
 * onto the form and handles clicks and mouse moves on it. The animation object caplikace.vlak is
 * advanced by a timer and drawn on top of the terrain. Toolbar buttons, context-menu items and
 * link labels either call into the planet or open modal detail dialogs for it. Many labels and
 * panels are public, so cplanet methods that receive this form, such as kresliteren and
 * formprepocitej, can reach them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using server4.moje_komponenty;


namespace server4 {
  public class Fplaneta: predek_form  {
    /// <summary>
    /// The planet every handler works on. It is set once in the constructor, and the paint and
    /// mouse handlers assume it is not null.
    /// </summary>
    private cplanet planeta;    
    private CheckBox checkguverner;
    private Label ljmeno;
    private Label lpopulation;
    public predek_panel panel_food;
    public predek_panel panel_foodadd;
    public Label lfoodturn;
    public predek_panel panel_credit;
    public predek_panel panel_science;
    public Label lsciencetax;
    public predek_panel panel_prod;
    public Label lfood;
    public CheckBox checkresourcemanager;
    public Label lfoodadd;
    public Label lcreditadd;
    public Label lscienceadd;
    public Label lproduction;
    public Label lfoodconsum;
    public Label lfoodprod;
    public predek_panel panel_foodconsum;
    public predek_panel panel_foodprod;
    private Panel panel1;
    private Label label2;
    private Label label1;
    private Label label3;
    private Label label4;
    public predek_surovina_row predek_sur_water;
    public Label lspacefree;
    public Label lspaceused;
    public Label label6;
    public predek_surovina_row predek_sur_iron;
    public predek_surovina_row predek_sur_uran;
    public predek_panel panel_korupce;
    public Label lkorupce;
    /// <summary>
    /// Drives the animation of caplikace.vlak every 70 ms. It is started in the constructor and
    /// stopped in FormClosed.
    /// </summary>
    private System.Windows.Forms.Timer timer_pohyb;
    private ToolStrip toolStrip1;
    public ToolStripLabel toolStripLabel_credit_delta;
    public ToolStripLabel toolStripLabel_veda;
    public ToolStripLabel toolStripLabel_produkce;
    private ToolStripLabel toolStripLabel_linkhappy;
    public ToolStripLabel toolStripLabel_happy;
    public ToolStripLabel toolStripLabel_unhappy;
    public ToolStripLabel toolStripLabel_armytank;
    public ToolStripLabel toolStripLabel_armyinfantry;
    public ToolStripLabel toolStripLabel_armyfighter;
    private ToolStripLabel toolStripLabel_linkarmy;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton toolStripButton_bbuildground;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripButton toolStripButton_bbuildspace;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripButton toolStripButton1;
    public ToolStripButton toolStripButton_bbuildunit;
    public Panel panelresdolni;
    private Label label_panelresorc_dolni;
    private LinkLabel linkkredit;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem mbuildground;
    private ToolStripMenuItem mbuildspace;
    private ToolStripMenuItem mbuildunits;
    private ToolStripMenuItem mcancel;
    private PictureBox picture_terra;
    public Label lterraform;
    private LinkLabel linkterraform;
    /// <summary>
    /// Owns the timer and the context menu, because both are built with this container, so Dispose
    /// releases them through it.
    /// </summary>
    private IContainer components = null;

    public Fplaneta(String jmeno, cplanet planeta) {
      // This must run first, because the lines below write to controls that it creates.
      InitializeComponent();

      this.SetStyle(ControlStyles.UserPaint, true);
      this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			// ToolStripManager.Renderer is a static setting, so this renderer applies to every
			// tool strip in the process that uses the manager render mode, not just this form's.
			ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new cbarvaToolStrip());
      Text = jmeno;
      timer_pohyb.Start();
      this.planeta = planeta;
      ljmeno.Text = planeta.Jmeno_komplet_get;
      lpopulation.Text = "Pop. " + planeta.population_get;
      // Copies the planet's governor flag into the box; checkguverner_Click writes changes back.
      checkguverner.Checked = planeta.iqguverner;
    }

		private void Fplaneta_Paint(object sender, PaintEventArgs e) {
			// The terrain is drawn first, so anything vlak draws appears on top of it.
			planeta.kresliteren(e.Graphics, this);
			caplikace.vlak.kresli(e.Graphics);      
    }

		private void Fplaneta_MouseDown(object sender, MouseEventArgs e) {
			// Only when the planet reports that the click changed something are the form's values
			// recomputed and the form repainted at once with Refresh.
			if(planeta.clickteren(this, e)) {
				planeta.formprepocitej(this);
				Refresh();
			}


			// The menu opens for any right click, whether or not the terrain used that click.
			if(e.Button == MouseButtons.Right) {                
				contextMenuStrip1.Show(this, e.X, e.Y);
			}
		}

    private void checkguverner_Click(object sender, EventArgs e) {
      planeta.iqguverner = checkguverner.Checked;
    }

    private void bclose_Click(object sender, EventArgs e) {
      Close();
    }

    private void checkresourcemanager_Click(object sender, EventArgs e) {
      Invalidate();
      // While the resource manager is shown, the three toolbar build buttons are disabled;
      // clearing the box enables them again.
      if(checkresourcemanager.CheckState == CheckState.Checked) {
        toolStripButton_bbuildground.Enabled = false;
        toolStripButton_bbuildspace.Enabled = false;
        toolStripButton_bbuildunit.Enabled = false;
      } else {
        toolStripButton_bbuildground.Enabled = true;
        toolStripButton_bbuildspace.Enabled = true;
        toolStripButton_bbuildunit.Enabled = true;
      }
    }

    private void timer_pohyb_Tick(object sender, EventArgs e) {
      caplikace.vlak.tickcasovace();
      // Only the rectangle that vlak reports is repainted, not the whole form.
      Invalidate(caplikace.vlak.Rectinvalidate);
    }

    private void Fplaneta_MouseMove(object sender, MouseEventArgs e) {
      // The form is repainted only when the planet says the mouse move changed its view.
      if(planeta.mousemoveteren(e.X, e.Y))
        Invalidate();
    }

    private void Fplaneta_FormClosed(object sender, FormClosedEventArgs e) {
      timer_pohyb.Stop();
    }

    private void toolStripLabel_linkhappy_Click(object sender, EventArgs e) {
      // The using block disposes the dialog after ShowDialog returns, when the modal window
      // closes.
      using (Finfo info = new Finfo(planeta, TypParametru.Happy)) info.ShowDialog();
    }

    private void toolStripLabel_linkarmy_Click(object sender, EventArgs e) {
      using (Fprehled_unitplanet form = new Fprehled_unitplanet(planeta.aship)) form.ShowDialog();
    }

    private void toolStripButton1_Click(object sender, EventArgs e) {
      nutility.utility.wwwopen("www.colony-help.example/manual_colony.htm");
    }

    private void toolStripButton_bbuildground_Click(object sender, EventArgs e) {
      planeta.clickbuttonbuild(TypPole.Ground);
    }

    private void toolStripButton_bbuildspace_Click(object sender, EventArgs e) {
      planeta.clickbuttonbuild(TypPole.Space);
    }

    private void toolStripButton_bbuildunit_Click(object sender, EventArgs e) {
      planeta.showformbuiltalt();
      // Repaints a 280 by 220 area that starts 15 px left of panelresdolni and 2 px below it. With
      // the panel at (21,364) and height 17, the area starts at (6,383).
      Invalidate(new Rectangle(panelresdolni.Left - 15, panelresdolni.Top + panelresdolni.Height + 2, 280, 220));
    }

    private void linkkredit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      using (Finfo form = new Finfo(planeta, TypParametru.Credit)) form.ShowDialog();
    }

    private void mbuildground_Click(object sender, EventArgs e) {
      // The menu items reuse the toolbar handlers, so both paths behave the same.
      toolStripButton_bbuildground_Click(sender, e);
    }

    private void mbuildspace_Click(object sender, EventArgs e) {
      toolStripButton_bbuildspace_Click(sender, e);
    }

    private void mbuildunits_Click(object sender, EventArgs e) {
      toolStripButton_bbuildunit_Click(sender, e);
    }

    private void mcancel_Click(object sender, EventArgs e) {
      contextMenuStrip1.Hide();
    }

    private void linkterraform_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      using (Finfo form = new Finfo(planeta, TypParametru.Terraform)) form.ShowDialog();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Components are disposed only when called from Dispose(), not from the finalizer.
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fplaneta));
            this.checkguverner = new System.Windows.Forms.CheckBox();
            this.panel_food = new server4.moje_komponenty.predek_panel();
            this.ljmeno = new System.Windows.Forms.Label();
            this.lpopulation = new System.Windows.Forms.Label();
            this.panel_foodadd = new server4.moje_komponenty.predek_panel();
            this.lfoodturn = new System.Windows.Forms.Label();
            this.panel_credit = new server4.moje_komponenty.predek_panel();
            this.panel_science = new server4.moje_komponenty.predek_panel();
            this.lsciencetax = new System.Windows.Forms.Label();
            this.panel_prod = new server4.moje_komponenty.predek_panel();
            this.lfood = new System.Windows.Forms.Label();
            this.checkresourcemanager = new System.Windows.Forms.CheckBox();
            this.lfoodadd = new System.Windows.Forms.Label();
            this.lcreditadd = new System.Windows.Forms.Label();
            this.lscienceadd = new System.Windows.Forms.Label();
            this.lproduction = new System.Windows.Forms.Label();
            this.lfoodconsum = new System.Windows.Forms.Label();
            this.lfoodprod = new System.Windows.Forms.Label();
            this.panel_foodconsum = new server4.moje_komponenty.predek_panel();
            this.panel_foodprod = new server4.moje_komponenty.predek_panel();
            this.predek_sur_water = new server4.moje_komponenty.predek_surovina_row();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panelresdolni = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label_panelresorc_dolni = new System.Windows.Forms.Label();
            this.lspacefree = new System.Windows.Forms.Label();
            this.lspaceused = new System.Windows.Forms.Label();
            this.predek_sur_iron = new server4.moje_komponenty.predek_surovina_row();
            this.predek_sur_uran = new server4.moje_komponenty.predek_surovina_row();
            this.panel_korupce = new server4.moje_komponenty.predek_panel();
            this.lkorupce = new System.Windows.Forms.Label();
            this.timer_pohyb = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel_credit_delta = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel_veda = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel_produkce = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel_happy = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel_unhappy = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel_linkhappy = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel_armyfighter = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel_armytank = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel_armyinfantry = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel_linkarmy = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_bbuildground = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_bbuildspace = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_bbuildunit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.linkkredit = new System.Windows.Forms.LinkLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mbuildground = new System.Windows.Forms.ToolStripMenuItem();
            this.mbuildspace = new System.Windows.Forms.ToolStripMenuItem();
            this.mbuildunits = new System.Windows.Forms.ToolStripMenuItem();
            this.mcancel = new System.Windows.Forms.ToolStripMenuItem();
            this.picture_terra = new System.Windows.Forms.PictureBox();
            this.lterraform = new System.Windows.Forms.Label();
            this.linkterraform = new System.Windows.Forms.LinkLabel();
            this.panel1.SuspendLayout();
            this.panelresdolni.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture_terra)).BeginInit();
            this.SuspendLayout();
            // 
            // checkguverner
            // 
            this.checkguverner.AutoSize = true;
            this.checkguverner.BackColor = System.Drawing.Color.Transparent;
            this.checkguverner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkguverner.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.checkguverner.Location = new System.Drawing.Point(838, 29);
            this.checkguverner.Name = "checkguverner";
            this.checkguverner.Size = new System.Drawing.Size(155, 17);
            this.checkguverner.TabIndex = 9;
            this.checkguverner.Text = "Governor(autobuilding)";
            this.checkguverner.UseVisualStyleBackColor = false;
            this.checkguverner.Click += new System.EventHandler(this.checkguverner_Click);
            // 
            // panel_food
            // 
            this.panel_food.BackColor = System.Drawing.Color.ForestGreen;
            this.panel_food.Location = new System.Drawing.Point(16, 228);
            this.panel_food.Name = "panel_food";
            this.panel_food.Size = new System.Drawing.Size(200, 24);
            this.panel_food.TabIndex = 11;
            // 
            // ljmeno
            // 
            this.ljmeno.BackColor = System.Drawing.Color.Transparent;
            this.ljmeno.Font = new System.Drawing.Font("Microsoft Sans Serif", 17.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ljmeno.ForeColor = System.Drawing.Color.LightGoldenrodYellow;
            this.ljmeno.Location = new System.Drawing.Point(288, 29);
            this.ljmeno.Name = "ljmeno";
            this.ljmeno.Size = new System.Drawing.Size(368, 29);
            this.ljmeno.TabIndex = 12;
            this.ljmeno.Text = "label1";
            this.ljmeno.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lpopulation
            // 
            this.lpopulation.BackColor = System.Drawing.Color.Transparent;
            this.lpopulation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lpopulation.ForeColor = System.Drawing.Color.LightGoldenrodYellow;
            this.lpopulation.Location = new System.Drawing.Point(330, 60);
            this.lpopulation.Name = "lpopulation";
            this.lpopulation.Size = new System.Drawing.Size(278, 24);
            this.lpopulation.TabIndex = 13;
            this.lpopulation.Text = "label1";
            this.lpopulation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_foodadd
            // 
            this.panel_foodadd.BackColor = System.Drawing.Color.LimeGreen;
            this.panel_foodadd.Location = new System.Drawing.Point(215, 228);
            this.panel_foodadd.Name = "panel_foodadd";
            this.panel_foodadd.Size = new System.Drawing.Size(39, 24);
            this.panel_foodadd.TabIndex = 12;
            // 
            // lfoodturn
            // 
            this.lfoodturn.BackColor = System.Drawing.Color.Transparent;
            this.lfoodturn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lfoodturn.ForeColor = System.Drawing.Color.LimeGreen;
            this.lfoodturn.Location = new System.Drawing.Point(21, 255);
            this.lfoodturn.Name = "lfoodturn";
            this.lfoodturn.Size = new System.Drawing.Size(224, 13);
            this.lfoodturn.TabIndex = 16;
            this.lfoodturn.Text = "label1";
            this.lfoodturn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel_credit
            // 
            this.panel_credit.BackColor = System.Drawing.Color.Wheat;
            this.panel_credit.Location = new System.Drawing.Point(19, 57);
            this.panel_credit.Name = "panel_credit";
            this.panel_credit.Size = new System.Drawing.Size(131, 24);
            this.panel_credit.TabIndex = 17;
            // 
            // panel_science
            // 
            this.panel_science.BackColor = System.Drawing.Color.Wheat;
            this.panel_science.Location = new System.Drawing.Point(82, 555);
            this.panel_science.Name = "panel_science";
            this.panel_science.Size = new System.Drawing.Size(132, 24);
            this.panel_science.TabIndex = 20;
            this.panel_science.Visible = false;
            // 
            // lsciencetax
            // 
            this.lsciencetax.AutoSize = true;
            this.lsciencetax.BackColor = System.Drawing.Color.Transparent;
            this.lsciencetax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lsciencetax.ForeColor = System.Drawing.Color.Wheat;
            this.lsciencetax.Location = new System.Drawing.Point(168, 538);
            this.lsciencetax.Name = "lsciencetax";
            this.lsciencetax.Size = new System.Drawing.Size(41, 13);
            this.lsciencetax.TabIndex = 22;
            this.lsciencetax.Text = "label1";
            this.lsciencetax.Visible = false;
            // 
            // panel_prod
            // 
            this.panel_prod.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.panel_prod.Location = new System.Drawing.Point(84, 672);
            this.panel_prod.Name = "panel_prod";
            this.panel_prod.Size = new System.Drawing.Size(92, 24);
            this.panel_prod.TabIndex = 22;
            this.panel_prod.Visible = false;
            // 
            // lfood
            // 
            this.lfood.AutoSize = true;
            this.lfood.BackColor = System.Drawing.Color.Transparent;
            this.lfood.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lfood.ForeColor = System.Drawing.Color.LimeGreen;
            this.lfood.Location = new System.Drawing.Point(16, 212);
            this.lfood.Name = "lfood";
            this.lfood.Size = new System.Drawing.Size(41, 13);
            this.lfood.TabIndex = 29;
            this.lfood.Text = "label1";
            this.lfood.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkresourcemanager
            // 
            this.checkresourcemanager.AutoSize = true;
            this.checkresourcemanager.BackColor = System.Drawing.Color.Transparent;
            this.checkresourcemanager.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkresourcemanager.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.checkresourcemanager.Location = new System.Drawing.Point(838, 51);
            this.checkresourcemanager.Name = "checkresourcemanager";
            this.checkresourcemanager.Size = new System.Drawing.Size(162, 17);
            this.checkresourcemanager.TabIndex = 33;
            this.checkresourcemanager.Text = "Show resource manager";
            this.checkresourcemanager.UseVisualStyleBackColor = false;
            this.checkresourcemanager.Click += new System.EventHandler(this.checkresourcemanager_Click);
            // 
            // lfoodadd
            // 
            this.lfoodadd.AutoSize = true;
            this.lfoodadd.BackColor = System.Drawing.Color.Transparent;
            this.lfoodadd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lfoodadd.ForeColor = System.Drawing.Color.LimeGreen;
            this.lfoodadd.Location = new System.Drawing.Point(186, 212);
            this.lfoodadd.Name = "lfoodadd";
            this.lfoodadd.Size = new System.Drawing.Size(41, 13);
            this.lfoodadd.TabIndex = 34;
            this.lfoodadd.Text = "label1";
            this.lfoodadd.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lcreditadd
            // 
            this.lcreditadd.AutoSize = true;
            this.lcreditadd.BackColor = System.Drawing.Color.Transparent;
            this.lcreditadd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lcreditadd.ForeColor = System.Drawing.Color.Wheat;
            this.lcreditadd.Location = new System.Drawing.Point(19, 41);
            this.lcreditadd.Name = "lcreditadd";
            this.lcreditadd.Size = new System.Drawing.Size(41, 13);
            this.lcreditadd.TabIndex = 35;
            this.lcreditadd.Text = "label1";
            // 
            // lscienceadd
            // 
            this.lscienceadd.AutoSize = true;
            this.lscienceadd.BackColor = System.Drawing.Color.Transparent;
            this.lscienceadd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lscienceadd.ForeColor = System.Drawing.Color.Wheat;
            this.lscienceadd.Location = new System.Drawing.Point(88, 538);
            this.lscienceadd.Name = "lscienceadd";
            this.lscienceadd.Size = new System.Drawing.Size(41, 13);
            this.lscienceadd.TabIndex = 36;
            this.lscienceadd.Text = "label1";
            this.lscienceadd.Visible = false;
            // 
            // lproduction
            // 
            this.lproduction.AutoSize = true;
            this.lproduction.BackColor = System.Drawing.Color.Transparent;
            this.lproduction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lproduction.ForeColor = System.Drawing.Color.Silver;
            this.lproduction.Location = new System.Drawing.Point(84, 656);
            this.lproduction.Name = "lproduction";
            this.lproduction.Size = new System.Drawing.Size(41, 13);
            this.lproduction.TabIndex = 37;
            this.lproduction.Text = "label1";
            this.lproduction.Visible = false;
            // 
            // lfoodconsum
            // 
            this.lfoodconsum.AutoSize = true;
            this.lfoodconsum.BackColor = System.Drawing.Color.Transparent;
            this.lfoodconsum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lfoodconsum.ForeColor = System.Drawing.Color.LimeGreen;
            this.lfoodconsum.Location = new System.Drawing.Point(181, 164);
            this.lfoodconsum.Name = "lfoodconsum";
            this.lfoodconsum.Size = new System.Drawing.Size(41, 13);
            this.lfoodconsum.TabIndex = 41;
            this.lfoodconsum.Text = "label1";
            this.lfoodconsum.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lfoodprod
            // 
            this.lfoodprod.AutoSize = true;
            this.lfoodprod.BackColor = System.Drawing.Color.Transparent;
            this.lfoodprod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lfoodprod.ForeColor = System.Drawing.Color.LimeGreen;
            this.lfoodprod.Location = new System.Drawing.Point(16, 164);
            this.lfoodprod.Name = "lfoodprod";
            this.lfoodprod.Size = new System.Drawing.Size(41, 13);
            this.lfoodprod.TabIndex = 40;
            this.lfoodprod.Text = "label1";
            this.lfoodprod.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel_foodconsum
            // 
            this.panel_foodconsum.BackColor = System.Drawing.Color.LimeGreen;
            this.panel_foodconsum.Location = new System.Drawing.Point(136, 180);
            this.panel_foodconsum.Name = "panel_foodconsum";
            this.panel_foodconsum.Size = new System.Drawing.Size(118, 24);
            this.panel_foodconsum.TabIndex = 39;
            // 
            // panel_foodprod
            // 
            this.panel_foodprod.BackColor = System.Drawing.Color.ForestGreen;
            this.panel_foodprod.Location = new System.Drawing.Point(16, 180);
            this.panel_foodprod.Name = "panel_foodprod";
            this.panel_foodprod.Size = new System.Drawing.Size(120, 24);
            this.panel_foodprod.TabIndex = 38;
            // 
            // predek_sur_water
            // 
            this.predek_sur_water.BackColor = System.Drawing.Color.DimGray;
            this.predek_sur_water.Location = new System.Drawing.Point(20, 319);
            this.predek_sur_water.Name = "predek_sur_water";
            this.predek_sur_water.Size = new System.Drawing.Size(230, 15);
            this.predek_sur_water.TabIndex = 45;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(20, 284);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(230, 35);
            this.panel1.TabIndex = 46;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.ForeColor = System.Drawing.SystemColors.Window;
            this.label3.Location = new System.Drawing.Point(55, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Quant.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.ForeColor = System.Drawing.SystemColors.Window;
            this.label2.Location = new System.Drawing.Point(103, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Bal.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label1.Location = new System.Drawing.Point(78, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Resources";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label4.Location = new System.Drawing.Point(138, 337);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 13);
            this.label4.TabIndex = 47;
            // 
            // panelresdolni
            // 
            this.panelresdolni.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelresdolni.Controls.Add(this.label6);
            this.panelresdolni.Controls.Add(this.label_panelresorc_dolni);
            this.panelresdolni.Controls.Add(this.lspacefree);
            this.panelresdolni.Controls.Add(this.lspaceused);
            this.panelresdolni.Location = new System.Drawing.Point(21, 364);
            this.panelresdolni.Name = "panelresdolni";
            this.panelresdolni.Size = new System.Drawing.Size(229, 17);
            this.panelresdolni.TabIndex = 48;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.label6.Location = new System.Drawing.Point(117, 2);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 13);
            this.label6.TabIndex = 51;
            this.label6.Text = "Free :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_panelresorc_dolni
            // 
            this.label_panelresorc_dolni.AutoSize = true;
            this.label_panelresorc_dolni.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.label_panelresorc_dolni.Location = new System.Drawing.Point(2, 2);
            this.label_panelresorc_dolni.Name = "label_panelresorc_dolni";
            this.label_panelresorc_dolni.Size = new System.Drawing.Size(67, 13);
            this.label_panelresorc_dolni.TabIndex = 50;
            this.label_panelresorc_dolni.Text = "Space used:";
            this.label_panelresorc_dolni.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lspacefree
            // 
            this.lspacefree.ForeColor = System.Drawing.SystemColors.Window;
            this.lspacefree.Location = new System.Drawing.Point(149, 2);
            this.lspacefree.Name = "lspacefree";
            this.lspacefree.Size = new System.Drawing.Size(77, 13);
            this.lspacefree.TabIndex = 49;
            this.lspacefree.Text = "Free:";
            // 
            // lspaceused
            // 
            this.lspaceused.ForeColor = System.Drawing.SystemColors.Window;
            this.lspaceused.Location = new System.Drawing.Point(57, 2);
            this.lspaceused.Name = "lspaceused";
            this.lspaceused.Size = new System.Drawing.Size(40, 13);
            this.lspaceused.TabIndex = 0;
            this.lspaceused.Text = "Space used:";
            this.lspaceused.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // predek_sur_iron
            // 
            this.predek_sur_iron.BackColor = System.Drawing.Color.DimGray;
            this.predek_sur_iron.Location = new System.Drawing.Point(20, 334);
            this.predek_sur_iron.Name = "predek_sur_iron";
            this.predek_sur_iron.Size = new System.Drawing.Size(230, 15);
            this.predek_sur_iron.TabIndex = 49;
            // 
            // predek_sur_uran
            // 
            this.predek_sur_uran.BackColor = System.Drawing.Color.DimGray;
            this.predek_sur_uran.Location = new System.Drawing.Point(20, 349);
            this.predek_sur_uran.Name = "predek_sur_uran";
            this.predek_sur_uran.Size = new System.Drawing.Size(230, 15);
            this.predek_sur_uran.TabIndex = 50;
            // 
            // panel_korupce
            // 
            this.panel_korupce.BackColor = System.Drawing.Color.DarkOrange;
            this.panel_korupce.Location = new System.Drawing.Point(150, 57);
            this.panel_korupce.Name = "panel_korupce";
            this.panel_korupce.Size = new System.Drawing.Size(107, 24);
            this.panel_korupce.TabIndex = 52;
            // 
            // lkorupce
            // 
            this.lkorupce.BackColor = System.Drawing.Color.Transparent;
            this.lkorupce.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lkorupce.ForeColor = System.Drawing.Color.DarkOrange;
            this.lkorupce.Location = new System.Drawing.Point(150, 41);
            this.lkorupce.Name = "lkorupce";
            this.lkorupce.Size = new System.Drawing.Size(107, 13);
            this.lkorupce.TabIndex = 53;
            this.lkorupce.Text = "label1";
            this.lkorupce.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timer_pohyb
            // 
            this.timer_pohyb.Interval = 70;
            this.timer_pohyb.Tick += new System.EventHandler(this.timer_pohyb_Tick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel_credit_delta,
            this.toolStripLabel_veda,
            this.toolStripLabel_produkce,
            this.toolStripLabel_happy,
            this.toolStripLabel_unhappy,
            this.toolStripLabel_linkhappy,
            this.toolStripLabel_armyfighter,
            this.toolStripLabel_armytank,
            this.toolStripLabel_armyinfantry,
            this.toolStripLabel_linkarmy,
            this.toolStripSeparator1,
            this.toolStripButton_bbuildground,
            this.toolStripSeparator2,
            this.toolStripButton_bbuildspace,
            this.toolStripSeparator3,
            this.toolStripButton_bbuildunit,
            this.toolStripSeparator4,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1012, 25);
            this.toolStrip1.TabIndex = 62;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel_credit_delta
            // 
            this.toolStripLabel_credit_delta.AutoSize = false;
            this.toolStripLabel_credit_delta.ForeColor = System.Drawing.Color.Gold;
            this.toolStripLabel_credit_delta.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel_credit_delta.Image")));
            this.toolStripLabel_credit_delta.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripLabel_credit_delta.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripLabel_credit_delta.Name = "toolStripLabel_credit_delta";
            this.toolStripLabel_credit_delta.Size = new System.Drawing.Size(50, 22);
            this.toolStripLabel_credit_delta.Text = "--- ---";
            this.toolStripLabel_credit_delta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLabel_veda
            // 
            this.toolStripLabel_veda.AutoSize = false;
            this.toolStripLabel_veda.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel_veda.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel_veda.Image")));
            this.toolStripLabel_veda.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripLabel_veda.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripLabel_veda.Name = "toolStripLabel_veda";
            this.toolStripLabel_veda.Size = new System.Drawing.Size(50, 22);
            this.toolStripLabel_veda.Text = "--- ---";
            this.toolStripLabel_veda.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLabel_produkce
            // 
            this.toolStripLabel_produkce.AutoSize = false;
            this.toolStripLabel_produkce.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel_produkce.Image = global::server4.Properties.Resources.icon_prod;
            this.toolStripLabel_produkce.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripLabel_produkce.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripLabel_produkce.Name = "toolStripLabel_produkce";
            this.toolStripLabel_produkce.Size = new System.Drawing.Size(70, 22);
            this.toolStripLabel_produkce.Text = "--- ---";
            this.toolStripLabel_produkce.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLabel_happy
            // 
            this.toolStripLabel_happy.AutoSize = false;
            this.toolStripLabel_happy.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel_happy.Image = global::server4.Properties.Resources.icon_happy;
            this.toolStripLabel_happy.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripLabel_happy.Name = "toolStripLabel_happy";
            this.toolStripLabel_happy.Size = new System.Drawing.Size(40, 22);
            this.toolStripLabel_happy.Text = "---";
            // 
            // toolStripLabel_unhappy
            // 
            this.toolStripLabel_unhappy.AutoSize = false;
            this.toolStripLabel_unhappy.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel_unhappy.Image = global::server4.Properties.Resources.icon_unhappy;
            this.toolStripLabel_unhappy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripLabel_unhappy.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripLabel_unhappy.Name = "toolStripLabel_unhappy";
            this.toolStripLabel_unhappy.Size = new System.Drawing.Size(40, 22);
            this.toolStripLabel_unhappy.Text = "---";
            this.toolStripLabel_unhappy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLabel_linkhappy
            // 
            this.toolStripLabel_linkhappy.AutoSize = false;
            this.toolStripLabel_linkhappy.IsLink = true;
            this.toolStripLabel_linkhappy.LinkColor = System.Drawing.Color.LimeGreen;
            this.toolStripLabel_linkhappy.Name = "toolStripLabel_linkhappy";
            this.toolStripLabel_linkhappy.Size = new System.Drawing.Size(100, 22);
            this.toolStripLabel_linkhappy.Text = "Detail";
            this.toolStripLabel_linkhappy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripLabel_linkhappy.Click += new System.EventHandler(this.toolStripLabel_linkhappy_Click);
            // 
            // toolStripLabel_armyfighter
            // 
            this.toolStripLabel_armyfighter.AutoSize = false;
            this.toolStripLabel_armyfighter.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel_armyfighter.Image = global::server4.Properties.Resources.icon_weap_fighter;
            this.toolStripLabel_armyfighter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripLabel_armyfighter.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripLabel_armyfighter.Name = "toolStripLabel_armyfighter";
            this.toolStripLabel_armyfighter.Size = new System.Drawing.Size(40, 22);
            this.toolStripLabel_armyfighter.Text = "---";
            this.toolStripLabel_armyfighter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLabel_armytank
            // 
            this.toolStripLabel_armytank.AutoSize = false;
            this.toolStripLabel_armytank.ForeColor = System.Drawing.SystemColors.Window;
            this.toolStripLabel_armytank.Image = global::server4.Properties.Resources.icon_weap_tank;
            this.toolStripLabel_armytank.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripLabel_armytank.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripLabel_armytank.Name = "toolStripLabel_armytank";
            this.toolStripLabel_armytank.Size = new System.Drawing.Size(40, 22);
            this.toolStripLabel_armytank.Text = "---";
            // 
            // toolStripLabel_armyinfantry
            // 
            this.toolStripLabel_armyinfantry.AutoSize = false;
            this.toolStripLabel_armyinfantry.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel_armyinfantry.Image = global::server4.Properties.Resources.icon_weap_infantry;
            this.toolStripLabel_armyinfantry.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripLabel_armyinfantry.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripLabel_armyinfantry.Name = "toolStripLabel_armyinfantry";
            this.toolStripLabel_armyinfantry.Size = new System.Drawing.Size(40, 22);
            this.toolStripLabel_armyinfantry.Text = "---";
            this.toolStripLabel_armyinfantry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLabel_linkarmy
            // 
            this.toolStripLabel_linkarmy.AutoSize = false;
            this.toolStripLabel_linkarmy.IsLink = true;
            this.toolStripLabel_linkarmy.LinkColor = System.Drawing.Color.LimeGreen;
            this.toolStripLabel_linkarmy.Name = "toolStripLabel_linkarmy";
            this.toolStripLabel_linkarmy.Size = new System.Drawing.Size(70, 22);
            this.toolStripLabel_linkarmy.Text = "Detail";
            this.toolStripLabel_linkarmy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripLabel_linkarmy.Click += new System.EventHandler(this.toolStripLabel_linkarmy_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_bbuildground
            // 
            this.toolStripButton_bbuildground.AutoSize = false;
            this.toolStripButton_bbuildground.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_bbuildground.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_bbuildground.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.toolStripButton_bbuildground.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_bbuildground.Image")));
            this.toolStripButton_bbuildground.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_bbuildground.Name = "toolStripButton_bbuildground";
            this.toolStripButton_bbuildground.Size = new System.Drawing.Size(130, 22);
            this.toolStripButton_bbuildground.Text = "Build ground facility";
            this.toolStripButton_bbuildground.Click += new System.EventHandler(this.toolStripButton_bbuildground_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_bbuildspace
            // 
            this.toolStripButton_bbuildspace.AutoSize = false;
            this.toolStripButton_bbuildspace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_bbuildspace.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_bbuildspace.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.toolStripButton_bbuildspace.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_bbuildspace.Image")));
            this.toolStripButton_bbuildspace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_bbuildspace.Name = "toolStripButton_bbuildspace";
            this.toolStripButton_bbuildspace.Size = new System.Drawing.Size(130, 22);
            this.toolStripButton_bbuildspace.Text = "Build space facility";
            this.toolStripButton_bbuildspace.Click += new System.EventHandler(this.toolStripButton_bbuildspace_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_bbuildunit
            // 
            this.toolStripButton_bbuildunit.AutoSize = false;
            this.toolStripButton_bbuildunit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_bbuildunit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_bbuildunit.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.toolStripButton_bbuildunit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_bbuildunit.Image")));
            this.toolStripButton_bbuildunit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_bbuildunit.Name = "toolStripButton_bbuildunit";
            this.toolStripButton_bbuildunit.Size = new System.Drawing.Size(130, 22);
            this.toolStripButton_bbuildunit.Text = "Build units/ships";
            this.toolStripButton_bbuildunit.Click += new System.EventHandler(this.toolStripButton_bbuildunit_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Font = new System.Drawing.Font("Tahoma", 10.25F, System.Drawing.FontStyle.Bold);
            this.toolStripButton1.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(25, 22);
            this.toolStripButton1.Text = "?";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // linkkredit
            // 
            this.linkkredit.AutoSize = true;
            this.linkkredit.BackColor = System.Drawing.Color.Transparent;
            this.linkkredit.ForeColor = System.Drawing.Color.LimeGreen;
            this.linkkredit.LinkColor = System.Drawing.Color.LimeGreen;
            this.linkkredit.Location = new System.Drawing.Point(105, 84);
            this.linkkredit.Name = "linkkredit";
            this.linkkredit.Size = new System.Drawing.Size(34, 13);
            this.linkkredit.TabIndex = 63;
            this.linkkredit.TabStop = true;
            this.linkkredit.Text = "Detail";
            this.linkkredit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkkredit_LinkClicked);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackColor = System.Drawing.SystemColors.Desktop;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mbuildground,
            this.mbuildspace,
            this.mbuildunits,
            this.mcancel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(179, 92);
            // 
            // mbuildground
            // 
            this.mbuildground.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.mbuildground.Name = "mbuildground";
            this.mbuildground.Size = new System.Drawing.Size(178, 22);
            this.mbuildground.Text = "Build ground facility";
            this.mbuildground.Click += new System.EventHandler(this.mbuildground_Click);
            // 
            // mbuildspace
            // 
            this.mbuildspace.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.mbuildspace.Name = "mbuildspace";
            this.mbuildspace.Size = new System.Drawing.Size(178, 22);
            this.mbuildspace.Text = "Build space facility";
            this.mbuildspace.Click += new System.EventHandler(this.mbuildspace_Click);
            // 
            // mbuildunits
            // 
            this.mbuildunits.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.mbuildunits.Name = "mbuildunits";
            this.mbuildunits.Size = new System.Drawing.Size(178, 22);
            this.mbuildunits.Text = "Build units / ships";
            this.mbuildunits.Click += new System.EventHandler(this.mbuildunits_Click);
            // 
            // mcancel
            // 
            this.mcancel.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.mcancel.Name = "mcancel";
            this.mcancel.Size = new System.Drawing.Size(178, 22);
            this.mcancel.Text = "Cancel";
            this.mcancel.Click += new System.EventHandler(this.mcancel_Click);
            // 
            // picture_terra
            // 
            this.picture_terra.Image = global::server4.Properties.Resources.icon_terraform;
            this.picture_terra.Location = new System.Drawing.Point(22, 114);
            this.picture_terra.Name = "picture_terra";
            this.picture_terra.Size = new System.Drawing.Size(30, 25);
            this.picture_terra.TabIndex = 64;
            this.picture_terra.TabStop = false;
            // 
            // lterraform
            // 
            this.lterraform.AutoSize = true;
            this.lterraform.BackColor = System.Drawing.Color.Transparent;
            this.lterraform.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lterraform.ForeColor = System.Drawing.Color.PaleGreen;
            this.lterraform.Location = new System.Drawing.Point(60, 119);
            this.lterraform.Name = "lterraform";
            this.lterraform.Size = new System.Drawing.Size(41, 13);
            this.lterraform.TabIndex = 65;
            this.lterraform.Text = "label1";
            this.lterraform.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // linkterraform
            // 
            this.linkterraform.AutoSize = true;
            this.linkterraform.BackColor = System.Drawing.Color.Transparent;
            this.linkterraform.ForeColor = System.Drawing.Color.LimeGreen;
            this.linkterraform.LinkColor = System.Drawing.Color.LimeGreen;
            this.linkterraform.Location = new System.Drawing.Point(195, 119);
            this.linkterraform.Name = "linkterraform";
            this.linkterraform.Size = new System.Drawing.Size(34, 13);
            this.linkterraform.TabIndex = 66;
            this.linkterraform.TabStop = true;
            this.linkterraform.Text = "Detail";
            this.linkterraform.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkterraform_LinkClicked);
            // 
            // Fplaneta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1012, 726);
            this.Controls.Add(this.linkterraform);
            this.Controls.Add(this.lterraform);
            this.Controls.Add(this.picture_terra);
            this.Controls.Add(this.linkkredit);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel_korupce);
            this.Controls.Add(this.lkorupce);
            this.Controls.Add(this.predek_sur_uran);
            this.Controls.Add(this.predek_sur_iron);
            this.Controls.Add(this.panelresdolni);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.predek_sur_water);
            this.Controls.Add(this.lfoodconsum);
            this.Controls.Add(this.lfoodprod);
            this.Controls.Add(this.panel_foodconsum);
            this.Controls.Add(this.panel_foodprod);
            this.Controls.Add(this.lproduction);
            this.Controls.Add(this.lscienceadd);
            this.Controls.Add(this.lcreditadd);
            this.Controls.Add(this.lfoodadd);
            this.Controls.Add(this.checkresourcemanager);
            this.Controls.Add(this.lfood);
            this.Controls.Add(this.lsciencetax);
            this.Controls.Add(this.panel_prod);
            this.Controls.Add(this.panel_science);
            this.Controls.Add(this.panel_credit);
            this.Controls.Add(this.lfoodturn);
            this.Controls.Add(this.panel_foodadd);
            this.Controls.Add(this.lpopulation);
            this.Controls.Add(this.ljmeno);
            this.Controls.Add(this.panel_food);
            this.Controls.Add(this.checkguverner);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Fplaneta";
            this.Text = "Fplaneta";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Fplaneta_Paint);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Fplaneta_FormClosed);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fplaneta_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fplaneta_MouseMove);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelresdolni.ResumeLayout(false);
            this.panelresdolni.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picture_terra)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
  }
}
