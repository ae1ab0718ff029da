/*
 * Shows the current player's ship designs and lets the user inspect, create, rename, save and
 * delete them. The constructor binds eight module controls to the first eight entries of
 * caplikace.amodules, starts outside edit mode, and fills griddruhship with the player's Ship and
 * Fighter designs sorted by hull, largest first. Entering a grid row calls detail, which loads
 * that design into shipdruh, lists its modules in dataGridView1 and triggers a repaint; Paint then
 * draws every module control and the design's info below the grid. "New class design" creates a
 * fresh design and enters edit mode; Save stores it and reloads the grid. Edit mode is marked by
 * toolStripB_Save.Enabled, which editace sets and specmodulok and textjmeno_Validating read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using server4.moje_komponenty;


namespace server4
{
    public class Fworkshop : predek_form
    {
        public predek_grid dataGridView1;
        private DataGridViewTextBoxColumn cmodul;
        private DataGridViewTextBoxColumn clevel;
        private Label label1;
        public predek_textbox textjmeno;
        private predek_button bclose;
        private Label lminhull;
        private predek_textbox textpopis;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripB_newclassdesign;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripB_Save;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripB_delete;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripB_napoveda;
        private ToolStripSeparator toolStripSeparator5;
        private predek_grid griddruhship;
        private DataGridViewTextBoxColumn cid;
        private DataGridViewTextBoxColumn cjmeno;
        private DataGridViewImageColumn cobr;
        private DataGridViewTextBoxColumn chull;
        private predek_modul predek_mengine;
        private predek_modul predek_marmour;
        private predek_modul predek_mradar;
        private predek_modul predek_mweapon;
        private predek_modul predek_mcolonize;
        private predek_modul predek_mconstructor;
        private predek_modul predek_mhangar;
        private predek_modul predek_mtransport;
        /// <summary>
        /// Holds the design currently shown or being built. It is null until a row is selected or a
        /// new design is started, and it is set back to null after a delete. Paint, double-click
        /// and Validating check it for null; Save and Delete do not.
        /// </summary>
        public cshipdruh shipdruh;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region inicializace
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fworkshop));
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.dataGridView1 = new server4.moje_komponenty.predek_grid();
            this.cmodul = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.textjmeno = new server4.moje_komponenty.predek_textbox();
            this.bclose = new server4.moje_komponenty.predek_button();
            this.lminhull = new System.Windows.Forms.Label();
            this.textpopis = new server4.moje_komponenty.predek_textbox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripB_newclassdesign = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripB_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripB_delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripB_napoveda = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.griddruhship = new server4.moje_komponenty.predek_grid();
            this.cid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cjmeno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cobr = new System.Windows.Forms.DataGridViewImageColumn();
            this.chull = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.predek_mengine = new server4.moje_komponenty.predek_modul();
            this.predek_marmour = new server4.moje_komponenty.predek_modul();
            this.predek_mradar = new server4.moje_komponenty.predek_modul();
            this.predek_mweapon = new server4.moje_komponenty.predek_modul();
            this.predek_mcolonize = new server4.moje_komponenty.predek_modul();
            this.predek_mconstructor = new server4.moje_komponenty.predek_modul();
            this.predek_mhangar = new server4.moje_komponenty.predek_modul();
            this.predek_mtransport = new server4.moje_komponenty.predek_modul();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.griddruhship)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.Window;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cmodul,
            this.clevel});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Right;
            this.dataGridView1.Location = new System.Drawing.Point(822, 25);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(170, 641);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // cmodul
            // 
            this.cmodul.HeaderText = "Modul";
            this.cmodul.Name = "cmodul";
            this.cmodul.ReadOnly = true;
            this.cmodul.Width = 110;
            // 
            // clevel
            // 
            this.clevel.HeaderText = "Level";
            this.clevel.Name = "clevel";
            this.clevel.ReadOnly = true;
            this.clevel.Width = 37;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label1.Location = new System.Drawing.Point(493, 479);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Speciální moduly";
            // 
            // textjmeno
            // 
            this.textjmeno.BackColor = System.Drawing.Color.White;
            this.textjmeno.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textjmeno.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textjmeno.ForeColor = System.Drawing.SystemColors.InfoText;
            this.textjmeno.Location = new System.Drawing.Point(123, 3);
            this.textjmeno.Name = "textjmeno";
            this.textjmeno.Size = new System.Drawing.Size(194, 16);
            this.textjmeno.TabIndex = 14;
            this.textjmeno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textjmeno_KeyDown);
            this.textjmeno.Validating += new System.ComponentModel.CancelEventHandler(this.textjmeno_Validating);
            // 
            // bclose
            // 
            this.bclose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bclose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bclose.BackgroundImage")));
            this.bclose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bclose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bclose.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bclose.ForeColor = System.Drawing.Color.White;
            this.bclose.Location = new System.Drawing.Point(463, 631);
            this.bclose.Name = "bclose";
            this.bclose.Size = new System.Drawing.Size(75, 23);
            this.bclose.TabIndex = 15;
            this.bclose.Text = "Close";
            this.bclose.UseVisualStyleBackColor = true;
            this.bclose.Click += new System.EventHandler(this.bclose_Click);
            // 
            // lminhull
            // 
            this.lminhull.AutoSize = true;
            this.lminhull.BackColor = System.Drawing.Color.Transparent;
            this.lminhull.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lminhull.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lminhull.Location = new System.Drawing.Point(515, 501);
            this.lminhull.Name = "lminhull";
            this.lminhull.Size = new System.Drawing.Size(63, 13);
            this.lminhull.TabIndex = 19;
            this.lminhull.Text = "Min. hull :";
            // 
            // textpopis
            // 
            this.textpopis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.textpopis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textpopis.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textpopis.ForeColor = System.Drawing.SystemColors.Window;
            this.textpopis.Location = new System.Drawing.Point(7, 607);
            this.textpopis.Multiline = true;
            this.textpopis.Name = "textpopis";
            this.textpopis.Size = new System.Drawing.Size(250, 55);
            this.textpopis.TabIndex = 45;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripB_newclassdesign,
            this.toolStripSeparator1,
            this.toolStripSeparator2,
            this.toolStripB_Save,
            this.toolStripSeparator3,
            this.toolStripB_delete,
            this.toolStripSeparator4,
            this.toolStripB_napoveda,
            this.toolStripSeparator5});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(992, 25);
            this.toolStrip1.TabIndex = 46;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripB_newclassdesign
            // 
            this.toolStripB_newclassdesign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripB_newclassdesign.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripB_newclassdesign.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.toolStripB_newclassdesign.Image = ((System.Drawing.Image)(resources.GetObject("toolStripB_newclassdesign.Image")));
            this.toolStripB_newclassdesign.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripB_newclassdesign.Name = "toolStripB_newclassdesign";
            this.toolStripB_newclassdesign.Size = new System.Drawing.Size(105, 22);
            this.toolStripB_newclassdesign.Text = "New class design";
            this.toolStripB_newclassdesign.Click += new System.EventHandler(this.toolStripB_newclassdesign_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(0, 0, 200, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripB_Save
            // 
            this.toolStripB_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripB_Save.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripB_Save.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.toolStripB_Save.Image = ((System.Drawing.Image)(resources.GetObject("toolStripB_Save.Image")));
            this.toolStripB_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripB_Save.Name = "toolStripB_Save";
            this.toolStripB_Save.Size = new System.Drawing.Size(45, 22);
            this.toolStripB_Save.Text = " Save ";
            this.toolStripB_Save.Click += new System.EventHandler(this.toolStripB_Save_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripB_delete
            // 
            this.toolStripB_delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripB_delete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripB_delete.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.toolStripB_delete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripB_delete.Image")));
            this.toolStripB_delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripB_delete.Name = "toolStripB_delete";
            this.toolStripB_delete.Size = new System.Drawing.Size(54, 22);
            this.toolStripB_delete.Text = " Delete ";
            this.toolStripB_delete.Click += new System.EventHandler(this.toolStripB_delete_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripB_napoveda
            // 
            this.toolStripB_napoveda.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripB_napoveda.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripB_napoveda.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.toolStripB_napoveda.Image = ((System.Drawing.Image)(resources.GetObject("toolStripB_napoveda.Image")));
            this.toolStripB_napoveda.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripB_napoveda.Name = "toolStripB_napoveda";
            this.toolStripB_napoveda.Size = new System.Drawing.Size(29, 22);
            this.toolStripB_napoveda.Text = "  ?  ";
            this.toolStripB_napoveda.Click += new System.EventHandler(this.toolStripB_napoveda_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // griddruhship
            // 
            this.griddruhship.AllowUserToAddRows = false;
            this.griddruhship.AllowUserToDeleteRows = false;
            this.griddruhship.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(25)))), ((int)(((byte)(50)))));
            this.griddruhship.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.griddruhship.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(25)))), ((int)(((byte)(50)))));
            this.griddruhship.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.griddruhship.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.griddruhship.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.griddruhship.ColumnHeadersVisible = false;
            this.griddruhship.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cid,
            this.cjmeno,
            this.cobr,
            this.chull});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(25)))), ((int)(((byte)(50)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.griddruhship.DefaultCellStyle = dataGridViewCellStyle4;
            this.griddruhship.Location = new System.Drawing.Point(0, 26);
            this.griddruhship.MultiSelect = false;
            this.griddruhship.Name = "griddruhship";
            this.griddruhship.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(70)))), ((int)(((byte)(107)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.griddruhship.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.griddruhship.RowHeadersVisible = false;
            this.griddruhship.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.griddruhship.Size = new System.Drawing.Size(203, 221);
            this.griddruhship.TabIndex = 47;
            this.griddruhship.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.griddruhship_CellEnter);
            // 
            // cid
            // 
            this.cid.HeaderText = "id";
            this.cid.Name = "cid";
            this.cid.ReadOnly = true;
            this.cid.Visible = false;
            // 
            // cjmeno
            // 
            this.cjmeno.HeaderText = "jmeno";
            this.cjmeno.Name = "cjmeno";
            this.cjmeno.ReadOnly = true;
            this.cjmeno.Visible = false;
            // 
            // cobr
            // 
            this.cobr.HeaderText = "Class (type)";
            this.cobr.Name = "cobr";
            this.cobr.ReadOnly = true;
            this.cobr.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cobr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cobr.Width = 185;
            // 
            // chull
            // 
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            this.chull.DefaultCellStyle = dataGridViewCellStyle6;
            this.chull.HeaderText = "hull";
            this.chull.Name = "chull";
            this.chull.ReadOnly = true;
            this.chull.Visible = false;
            // 
            // predek_mengine
            // 
            this.predek_mengine.BackColor = System.Drawing.Color.DimGray;
            this.predek_mengine.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.predek_mengine.Detail = true;
            this.predek_mengine.ForeColor = System.Drawing.SystemColors.Window;
            this.predek_mengine.FormattingEnabled = true;
            this.predek_mengine.Location = new System.Drawing.Point(666, 156);
            this.predek_mengine.Name = "predek_mengine";
            this.predek_mengine.Size = new System.Drawing.Size(120, 91);
            this.predek_mengine.TabIndex = 48;
            // 
            // predek_marmour
            // 
            this.predek_marmour.BackColor = System.Drawing.Color.DimGray;
            this.predek_marmour.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.predek_marmour.Detail = true;
            this.predek_marmour.ForeColor = System.Drawing.SystemColors.Window;
            this.predek_marmour.FormattingEnabled = true;
            this.predek_marmour.Location = new System.Drawing.Point(264, 93);
            this.predek_marmour.Name = "predek_marmour";
            this.predek_marmour.Size = new System.Drawing.Size(120, 91);
            this.predek_marmour.TabIndex = 49;
            // 
            // predek_mradar
            // 
            this.predek_mradar.BackColor = System.Drawing.Color.DimGray;
            this.predek_mradar.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.predek_mradar.Detail = false;
            this.predek_mradar.ForeColor = System.Drawing.SystemColors.Window;
            this.predek_mradar.FormattingEnabled = true;
            this.predek_mradar.Location = new System.Drawing.Point(496, 577);
            this.predek_mradar.Name = "predek_mradar";
            this.predek_mradar.Size = new System.Drawing.Size(120, 26);
            this.predek_mradar.TabIndex = 50;
            // 
            // predek_mweapon
            // 
            this.predek_mweapon.BackColor = System.Drawing.Color.DimGray;
            this.predek_mweapon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.predek_mweapon.Detail = true;
            this.predek_mweapon.ForeColor = System.Drawing.SystemColors.Window;
            this.predek_mweapon.FormattingEnabled = true;
            this.predek_mweapon.Location = new System.Drawing.Point(463, 93);
            this.predek_mweapon.Name = "predek_mweapon";
            this.predek_mweapon.Size = new System.Drawing.Size(120, 91);
            this.predek_mweapon.TabIndex = 51;
            // 
            // predek_mcolonize
            // 
            this.predek_mcolonize.BackColor = System.Drawing.Color.DimGray;
            this.predek_mcolonize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.predek_mcolonize.Detail = false;
            this.predek_mcolonize.ForeColor = System.Drawing.SystemColors.Window;
            this.predek_mcolonize.FormattingEnabled = true;
            this.predek_mcolonize.Location = new System.Drawing.Point(666, 558);
            this.predek_mcolonize.Name = "predek_mcolonize";
            this.predek_mcolonize.Size = new System.Drawing.Size(120, 26);
            this.predek_mcolonize.TabIndex = 52;
            // 
            // predek_mconstructor
            // 
            this.predek_mconstructor.BackColor = System.Drawing.Color.DimGray;
            this.predek_mconstructor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.predek_mconstructor.Detail = false;
            this.predek_mconstructor.ForeColor = System.Drawing.SystemColors.Window;
            this.predek_mconstructor.FormattingEnabled = true;
            this.predek_mconstructor.Location = new System.Drawing.Point(666, 497);
            this.predek_mconstructor.Name = "predek_mconstructor";
            this.predek_mconstructor.Size = new System.Drawing.Size(120, 26);
            this.predek_mconstructor.TabIndex = 53;
            // 
            // predek_mhangar
            // 
            this.predek_mhangar.BackColor = System.Drawing.Color.DimGray;
            this.predek_mhangar.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.predek_mhangar.Detail = false;
            this.predek_mhangar.ForeColor = System.Drawing.SystemColors.Window;
            this.predek_mhangar.FormattingEnabled = true;
            this.predek_mhangar.Location = new System.Drawing.Point(298, 497);
            this.predek_mhangar.Name = "predek_mhangar";
            this.predek_mhangar.Size = new System.Drawing.Size(120, 26);
            this.predek_mhangar.TabIndex = 54;
            // 
            // predek_mtransport
            // 
            this.predek_mtransport.BackColor = System.Drawing.Color.DimGray;
            this.predek_mtransport.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.predek_mtransport.Detail = false;
            this.predek_mtransport.ForeColor = System.Drawing.SystemColors.Window;
            this.predek_mtransport.FormattingEnabled = true;
            this.predek_mtransport.Location = new System.Drawing.Point(298, 558);
            this.predek_mtransport.Name = "predek_mtransport";
            this.predek_mtransport.Size = new System.Drawing.Size(120, 26);
            this.predek_mtransport.TabIndex = 55;
            // 
            // Fworkshop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 666);
            this.Controls.Add(this.predek_mtransport);
            this.Controls.Add(this.predek_mhangar);
            this.Controls.Add(this.predek_mconstructor);
            this.Controls.Add(this.predek_mcolonize);
            this.Controls.Add(this.predek_mweapon);
            this.Controls.Add(this.predek_mradar);
            this.Controls.Add(this.predek_marmour);
            this.Controls.Add(this.predek_mengine);
            this.Controls.Add(this.griddruhship);
            this.Controls.Add(this.textjmeno);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.textpopis);
            this.Controls.Add(this.lminhull);
            this.Controls.Add(this.bclose);
            this.Controls.Add(this.label1);
            this.Name = "Fworkshop";
            this.Text = "Ship design / construction";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Fworkshop_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.griddruhship)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;

        #endregion

        public Fworkshop()
        {
            InitializeComponent();

            //mydoublebuffering
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            //barvicky menicka
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new cbarvaToolStrip());

            //inicializace modulu v zakladni strince
            predek_mengine.nactimodul((cmodul)caplikace.amodules[0], this);
            // Each control takes a fixed slot of caplikace.amodules, so that list must hold at
            // least eight entries in this order, each castable to cmodul.
            predek_marmour.nactimodul((cmodul)caplikace.amodules[1], this);
            predek_mweapon.nactimodul((cmodul)caplikace.amodules[2], this);
            predek_mradar.nactimodul((cmodul)caplikace.amodules[3], this);
            predek_mcolonize.nactimodul((cmodul)caplikace.amodules[4], this);
            predek_mconstructor.nactimodul((cmodul)caplikace.amodules[5], this);
            predek_mhangar.nactimodul((cmodul)caplikace.amodules[6], this);
            predek_mtransport.nactimodul((cmodul)caplikace.amodules[7], this);
            //polozky
            editace(false);
            toolStripB_delete.Enabled = false;
            textjmeno.Enabled = false;
            // This 7 must match the hull threshold in specmodulok; change both together.
            lminhull.Text = "Min. ship hull :" + 7.ToString();

            //naplneni griddruhship
            nactigrid_shipdruh();
        }

        /// <summary>
        /// pomocná metoda - načtení plavidel do griddruhship
        /// </summary>
        private void nactigrid_shipdruh()
        {
            // cindex first holds a design index, then the matching row number. Example: if
            // shipdruh.index is 5 and that design lands on row 2 after sorting, cindex becomes 2
            // and is used for scrolling. If no row matches, it keeps the design index and is reset
            // to 0 only when that falls outside the row range.
            int cindex = 0;
            griddruhship.Rows.Clear();

            chrac hrac = caplikace.aktualnihrac;

            // Only the Ship and Fighter kinds are listed.
            foreach (cshipdruh loc in hrac.shipdruhlist(TypStroje.Ship, TypStroje.Fighter))
            {
                //pridam radek
                DataGridViewRow myrow = new DataGridViewRow();
                myrow.Height = 28;
                griddruhship.Rows.Add(myrow);
                //naplnim radek
                griddruhship["cid", griddruhship.RowCount - 1].Value = loc.index;
                griddruhship["cobr", griddruhship.RowCount - 1].Value = loc.infoobrsmall();
                griddruhship["cjmeno", griddruhship.RowCount - 1].Value = loc.jmeno;
                griddruhship["chull", griddruhship.RowCount - 1].Value = loc.hull;
            }

            // With no current design, cindex stays 0, so a row whose id is 0 gets selected if one
            // exists.
            if (shipdruh != null) cindex = shipdruh.index;
            //setridim
            griddruhship.Sort(griddruhship.Columns["chull"], System.ComponentModel.ListSortDirection.Descending);
            //oznacim radek
            for (int i = 0; i < griddruhship.RowCount; i++)
            {
                // The search runs after the sort because sorting moves rows; matching is by the
                // hidden cid value, not by position.
                if (System.Convert.ToInt32(griddruhship["cid", i].Value) == cindex)
                {
                    griddruhship.Rows[i].Selected = true;
                    detail(i);
                    cindex = i;
                    break;
                }
            }
            if (cindex < 0 || cindex >= griddruhship.RowCount) cindex = 0;
            //nahodim radek
            if (griddruhship.RowCount > griddruhship.DisplayedRowCount(false)) griddruhship.FirstDisplayedScrollingRowIndex = cindex;
        }

        /// <summary>
        /// Loads the design whose id sits in the given row. Rows with a null cid are ignored. It
        /// leaves edit mode, enables Delete and the name box, and shows the name with a trailing
        /// "*", which every reader of textjmeno strips with Replace. Invalidate makes Paint redraw
        /// the design info.
        /// </summary>
        private void detail(int radek)
        {
            this.Focus();
            if ((griddruhship["cid", radek].Value) != null)
            {
                shipdruh = caplikace.aktualnihrac.shipdruh(System.Convert.ToInt32(griddruhship["cid", radek].Value));
                //vypis modulu
                shipdruh.listmodul(dataGridView1);
                //polozky
                editace(false);
                toolStripB_delete.Enabled = true;
                textjmeno.Enabled = true;
                //info
                textjmeno.Text = shipdruh.jmeno + "*";
                //prekresleni
                this.Invalidate();
            }
        }

        /// <summary>
        /// Removes the double-clicked module from the design. Special modules are then rechecked,
        /// because removing a module can change the hull. dataGridView1 is enabled only in edit
        /// mode.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (shipdruh != null)
            {
                shipdruh.delmodul(dataGridView1, e.RowIndex);
                specmodulok();
                this.Refresh();
            }
        }

        /// <summary>
        /// Module controls do not draw themselves here: kresli is called on each predek_modul among
        /// the form's controls. The design info is drawn 15 px right of the grid's left edge and 20
        /// px below its bottom. The description box is refilled from the design's class on every
        /// paint.
        /// </summary>
        private void Fworkshop_Paint(object sender, PaintEventArgs e)
        {
            //predek_modul
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] is predek_modul)
                {
                    ((predek_modul)this.Controls[i]).kresli(e.Graphics);
                }
            }
            //pokud se lod navrhuje, zobrazeni info o aktualni lodi
            if (shipdruh != null)
            {
                shipdruh.infodetail(e.Graphics, griddruhship.Left + 15, griddruhship.Top + griddruhship.Height + 20);
                textpopis.Text = shipdruh.trida.popis;
            }
        }

        private void textjmeno_KeyDown(object sender, KeyEventArgs e)
        {
            // Moving focus to the grid makes the name box raise Validating, so Return commits a
            // rename.
            if (e.KeyCode == Keys.Return) griddruhship.Focus();
        }

        private void bclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// true enters edit mode: Save, the module list and every module control are enabled and
        /// New is disabled; false reverses all of this. Save's Enabled state then serves as the
        /// edit flag.
        /// </summary>
        private void editace(bool b)
        {
            toolStripB_Save.Enabled = b;
            dataGridView1.Enabled = b;
            //moduly
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] is predek_modul) this.Controls[i].Enabled = b;
            }
            if (b) toolStripB_newclassdesign.Enabled = false; else toolStripB_newclassdesign.Enabled = true;
        }

        /// <summary>
        /// Acts only in edit mode; outside it, the special module controls keep whatever state
        /// editace gave them.
        /// </summary>
        public void specmodulok()
        {
            bool b = false;
            //pokud se plavidlo edituje
            if (toolStripB_Save.Enabled)
            {
                // Example: hull 6 disables all five special module controls, while hull 7 or more
                // enables them.
                if (shipdruh.hull >= 7)
                {
                    b = true;
                }

                //pokud je lod s potrebnym hullm a plnym modulem, je mozno vybat specialni moduly
                predek_mcolonize.Enabled = b;
                predek_mconstructor.Enabled = b;
                predek_mhangar.Enabled = b;
                predek_mtransport.Enabled = b;
                predek_mradar.Enabled = b;
            }
        }

        /// <summary>
        /// Renames a saved design only outside edit mode; a design being edited takes its name at
        /// Save. The "*" is stripped before comparing. If rename returns false, Cancel keeps focus
        /// in the box. The matching grid row's image and name are updated in place without
        /// reloading the grid.
        /// </summary>
        private void textjmeno_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (shipdruh != null)
                if (!toolStripB_Save.Enabled)
                {
                    if (shipdruh.jmeno != textjmeno.Text.Replace("*", ""))
                        if (caplikace.aktualnihrac.ashipdruh.rename(shipdruh.jmeno, textjmeno.Text.Replace("*", "")))
                        {
                            //refresh grid a znovuoznaceni
                            for (int i = 0; i < griddruhship.RowCount; i++)
                            {
                                if (System.Convert.ToInt32(griddruhship["cid", i].Value) == shipdruh.index)
                                {
                                    griddruhship["cobr", i].Value = shipdruh.infoobrsmall();
                                    griddruhship["cjmeno", i].Value = textjmeno.Text.Replace("*", "");
                                    break;
                                }
                            }
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                }
        }

        /// <summary>
        /// specmodulok runs after editace(true), so the hull rule applies at once to the new
        /// design.
        /// </summary>
        private void toolStripB_newclassdesign_Click(object sender, EventArgs e)
        {
            shipdruh = caplikace.aktualnihrac.shipdruhnew();
            textjmeno.Text = shipdruh.jmeno + "*";
            dataGridView1.Rows.Clear();
            editace(true);
            toolStripB_delete.Enabled = false;
            textjmeno.Enabled = true;
            specmodulok();
            this.Refresh();
            textjmeno.Focus();
        }

        //ulozit upravy
        private void toolStripB_Save_Click(object sender, EventArgs e)
        {
            // A design is saved only if its Speed is positive and the stripped name passes the
            // uniqueness check. The grid reload then reselects the row by shipdruh.index.
            if (shipdruh.Speed > 0)
            {
                if (caplikace.aktualnihrac.ashipdruh.kontrolaunikatnostijmena(textjmeno.Text.Replace("*", "")))
                {
                    shipdruh.jmeno = textjmeno.Text.Replace("*", "");
                    caplikace.aktualnihrac.shipdruhadd(shipdruh);
                    nactigrid_shipdruh();
                    editace(false);
                }
                else
                {
                    nutility.utility.errortxt(-1, "Pozor, jméno " + textjmeno.Text.Replace("*", "") + " již je použito, použijte jiný název / jméno!");
                }
            }
            else
            {
                MessageBox.Show("Navržené plavidlo má nulovou rychlost, nelze uložit!");
            }
        }

        //odstranit Hull
        private void toolStripB_delete_Click(object sender, EventArgs e)
        {
            // The selected design is removed, whatever the name box holds. Removal and the UI
            // reset happen only when shipdruhinships returns true. Otherwise nothing changes.
            if (caplikace.aktualnihrac.shipdruhinships(shipdruh.jmeno))
            {
                caplikace.aktualnihrac.shipdruhremove(shipdruh.jmeno);
                // The grid is reloaded while shipdruh is still set, and shipdruh is cleared only
                // afterwards. The following Refresh therefore paints without the design info.
                nactigrid_shipdruh();
                textjmeno.Text = "";
                dataGridView1.Rows.Clear();
                toolStripB_delete.Enabled = false;
                shipdruh = null;
                this.Refresh();
            }
        }

        private void toolStripB_napoveda_Click(object sender, EventArgs e)
        {
            nutility.utility.wwwopen("www.game-manual.example/galaxie/manual_workshop.htm");
        }

        private void griddruhship_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Runs for every cell entry, so moving between cells in the same row reloads the same
            // design.
            detail(e.RowIndex);
        }
    }
}
