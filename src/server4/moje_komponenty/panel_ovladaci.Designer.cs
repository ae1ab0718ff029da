namespace server4.moje_komponenty
{
    partial class panel_ovladaci
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(panel_ovladaci));
            this.checkvisibleobeznedrahy = new System.Windows.Forms.CheckBox();
            this.checkvisibletrader = new System.Windows.Forms.CheckBox();
            this.ltyp = new System.Windows.Forms.Label();
            this.ljmeno = new System.Windows.Forms.Label();
            this.binfo = new predek_button();
            this.bspeed3 = new predek_button();
            this.bspeed2 = new predek_button();
            this.bspeed1 = new predek_button();
            this.bspeed0 = new predek_button();
            this.b3dpohled = new predek_button();
            this.bfleetmanagement = new predek_button();
            this.bbuildship = new predek_button();
            this.bcolony = new predek_button();
            this.bconstructspacest = new predek_button();
            this.bnextfleet = new predek_button();
            this.SuspendLayout();
            // 
            // checkvisibleobeznedrahy
            // 
            this.checkvisibleobeznedrahy.AutoSize = true;
            this.checkvisibleobeznedrahy.BackColor = System.Drawing.Color.Transparent;
            this.checkvisibleobeznedrahy.Checked = true;
            this.checkvisibleobeznedrahy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkvisibleobeznedrahy.ForeColor = System.Drawing.Color.White;
            this.checkvisibleobeznedrahy.Location = new System.Drawing.Point(130, 85);
            this.checkvisibleobeznedrahy.Name = "checkvisibleobeznedrahy";
            this.checkvisibleobeznedrahy.Size = new System.Drawing.Size(84, 17);
            this.checkvisibleobeznedrahy.TabIndex = 58;
            this.checkvisibleobeznedrahy.Text = "Visible orbits";
            this.checkvisibleobeznedrahy.UseVisualStyleBackColor = false;
            this.checkvisibleobeznedrahy.CheckStateChanged += new System.EventHandler(this.checkvisibleobeznedrahy_CheckStateChanged);
            // 
            // checkvisibletrader
            // 
            this.checkvisibletrader.AutoSize = true;
            this.checkvisibletrader.BackColor = System.Drawing.Color.Transparent;
            this.checkvisibletrader.Checked = true;
            this.checkvisibletrader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkvisibletrader.ForeColor = System.Drawing.Color.White;
            this.checkvisibletrader.Location = new System.Drawing.Point(130, 62);
            this.checkvisibletrader.Name = "checkvisibletrader";
            this.checkvisibletrader.Size = new System.Drawing.Size(106, 17);
            this.checkvisibletrader.TabIndex = 57;
            this.checkvisibletrader.Text = "Visible trade fleet";
            this.checkvisibletrader.UseVisualStyleBackColor = false;
            this.checkvisibletrader.CheckStateChanged += new System.EventHandler(this.checkvisibletrader_CheckStateChanged);
            // 
            // ltyp
            // 
            this.ltyp.AutoSize = true;
            this.ltyp.BackColor = System.Drawing.Color.Transparent;
            this.ltyp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ltyp.ForeColor = System.Drawing.Color.Gold;
            this.ltyp.Location = new System.Drawing.Point(127, 20);
            this.ltyp.Name = "ltyp";
            this.ltyp.Size = new System.Drawing.Size(75, 13);
            this.ltyp.TabIndex = 47;
            this.ltyp.Text = "-----------------";
            // 
            // ljmeno
            // 
            this.ljmeno.AutoSize = true;
            this.ljmeno.BackColor = System.Drawing.Color.Transparent;
            this.ljmeno.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ljmeno.ForeColor = System.Drawing.Color.Gold;
            this.ljmeno.Location = new System.Drawing.Point(127, 3);
            this.ljmeno.Name = "ljmeno";
            this.ljmeno.Size = new System.Drawing.Size(74, 17);
            this.ljmeno.TabIndex = 46;
            this.ljmeno.Text = "-----------";
            this.ljmeno.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // binfo
            // 
            this.binfo.BackColor = System.Drawing.Color.FromArgb(70, 100, 140);
            this.binfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("binfo.BackgroundImage")));
            this.binfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.binfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.binfo.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.binfo.ForeColor = System.Drawing.SystemColors.Window;
            this.binfo.Location = new System.Drawing.Point(194, 36);
            this.binfo.Name = "binfo";
            this.binfo.Size = new System.Drawing.Size(80, 32);
            this.binfo.TabIndex = 52;
            this.binfo.Text = "Spacestation detail";
            this.binfo.UseVisualStyleBackColor = false;
            this.binfo.Visible = false;
            this.binfo.Click += new System.EventHandler(this.binfo_Click);
            // 
            // bspeed3
            // 
            this.bspeed3.BackColor = System.Drawing.Color.FromArgb(70, 100, 140);
            this.bspeed3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bspeed3.BackgroundImage")));
            this.bspeed3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bspeed3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bspeed3.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bspeed3.ForeColor = System.Drawing.Color.White;
            this.bspeed3.Location = new System.Drawing.Point(75, 3);
            this.bspeed3.Name = "bspeed3";
            this.bspeed3.Size = new System.Drawing.Size(39, 20);
            this.bspeed3.TabIndex = 62;
            this.bspeed3.Text = ">>>";
            this.bspeed3.UseVisualStyleBackColor = true;
            this.bspeed3.Click += new System.EventHandler(this.bspeed3_Click);
            // 
            // bspeed2
            // 
            this.bspeed2.BackColor = System.Drawing.Color.FromArgb(70, 100, 140);
            this.bspeed2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bspeed2.BackgroundImage")));
            this.bspeed2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bspeed2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bspeed2.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bspeed2.ForeColor = System.Drawing.Color.Lime;
            this.bspeed2.Location = new System.Drawing.Point(44, 3);
            this.bspeed2.Name = "bspeed2";
            this.bspeed2.Size = new System.Drawing.Size(30, 20);
            this.bspeed2.TabIndex = 61;
            this.bspeed2.Text = ">>";
            this.bspeed2.UseVisualStyleBackColor = true;
            this.bspeed2.Click += new System.EventHandler(this.bspeed2_Click);
            // 
            // bspeed1
            // 
            this.bspeed1.BackColor = System.Drawing.Color.FromArgb(70, 100, 140);
            this.bspeed1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bspeed1.BackgroundImage")));
            this.bspeed1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bspeed1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bspeed1.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bspeed1.ForeColor = System.Drawing.Color.White;
            this.bspeed1.Location = new System.Drawing.Point(25, 3);
            this.bspeed1.Name = "bspeed1";
            this.bspeed1.Size = new System.Drawing.Size(18, 20);
            this.bspeed1.TabIndex = 60;
            this.bspeed1.Text = ">";
            this.bspeed1.UseVisualStyleBackColor = true;
            this.bspeed1.Click += new System.EventHandler(this.bspeed1_Click);
            // 
            // bspeed0
            // 
            this.bspeed0.BackColor = System.Drawing.Color.FromArgb(70, 100, 140);
            this.bspeed0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bspeed0.BackgroundImage")));
            this.bspeed0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bspeed0.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bspeed0.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bspeed0.ForeColor = System.Drawing.Color.White;
            this.bspeed0.Location = new System.Drawing.Point(6, 3);
            this.bspeed0.Name = "bspeed0";
            this.bspeed0.Size = new System.Drawing.Size(18, 20);
            this.bspeed0.TabIndex = 59;
            this.bspeed0.Text = "0";
            this.bspeed0.UseVisualStyleBackColor = true;
            this.bspeed0.Click += new System.EventHandler(this.bspeed0_Click);
            // 
            // b3dpohled
            // 
            this.b3dpohled.BackColor = System.Drawing.Color.FromArgb(70, 100, 140);
            this.b3dpohled.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("b3dpohled.BackgroundImage")));
            this.b3dpohled.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.b3dpohled.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.b3dpohled.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.b3dpohled.ForeColor = System.Drawing.SystemColors.Window;
            this.b3dpohled.Location = new System.Drawing.Point(6, 36);
            this.b3dpohled.Name = "b3dpohled";
            this.b3dpohled.Size = new System.Drawing.Size(32, 20);
            this.b3dpohled.TabIndex = 56;
            this.b3dpohled.Text = "3D";
            this.b3dpohled.UseVisualStyleBackColor = false;
            this.b3dpohled.Visible = false;
            this.b3dpohled.Click += new System.EventHandler(this.b3dpohled_Click);
            // 
            // bfleetmanagement
            // 
            this.bfleetmanagement.BackColor = System.Drawing.Color.FromArgb(70, 100, 140);
            this.bfleetmanagement.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bfleetmanagement.BackgroundImage")));
            this.bfleetmanagement.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bfleetmanagement.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bfleetmanagement.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bfleetmanagement.ForeColor = System.Drawing.SystemColors.Window;
            this.bfleetmanagement.Location = new System.Drawing.Point(112, 36);
            this.bfleetmanagement.Name = "bfleetmanagement";
            this.bfleetmanagement.Size = new System.Drawing.Size(82, 32);
            this.bfleetmanagement.TabIndex = 55;
            this.bfleetmanagement.Text = "Fleet management";
            this.bfleetmanagement.UseVisualStyleBackColor = false;
            this.bfleetmanagement.Visible = false;
            this.bfleetmanagement.Click += new System.EventHandler(this.bfleetmanagement_Click);
            // 
            // bbuildship
            // 
            this.bbuildship.BackColor = System.Drawing.Color.FromArgb(70, 100, 140);
            this.bbuildship.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bbuildship.BackgroundImage")));
            this.bbuildship.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bbuildship.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bbuildship.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bbuildship.ForeColor = System.Drawing.SystemColors.Window;
            this.bbuildship.Location = new System.Drawing.Point(202, 58);
            this.bbuildship.Name = "bbuildship";
            this.bbuildship.Size = new System.Drawing.Size(67, 32);
            this.bbuildship.TabIndex = 54;
            this.bbuildship.Text = "Build ship/unit";
            this.bbuildship.UseVisualStyleBackColor = false;
            this.bbuildship.Visible = false;
            this.bbuildship.Click += new System.EventHandler(this.bbuildship_Click);
            // 
            // bcolony
            // 
            this.bcolony.BackColor = System.Drawing.Color.FromArgb(70, 100, 140);
            this.bcolony.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bcolony.BackgroundImage")));
            this.bcolony.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bcolony.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bcolony.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bcolony.ForeColor = System.Drawing.SystemColors.Window;
            this.bcolony.Location = new System.Drawing.Point(198, 36);
            this.bcolony.Name = "bcolony";
            this.bcolony.Size = new System.Drawing.Size(75, 20);
            this.bcolony.TabIndex = 53;
            this.bcolony.Text = "Colony";
            this.bcolony.UseVisualStyleBackColor = false;
            this.bcolony.Visible = false;
            this.bcolony.Click += new System.EventHandler(this.bcolony_Click);
            // 
            // bconstructspacest
            // 
            this.bconstructspacest.BackColor = System.Drawing.Color.FromArgb(70, 100, 140);
            this.bconstructspacest.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bconstructspacest.BackgroundImage")));
            this.bconstructspacest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bconstructspacest.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bconstructspacest.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bconstructspacest.ForeColor = System.Drawing.Color.Lime;
            this.bconstructspacest.Location = new System.Drawing.Point(195, 58);
            this.bconstructspacest.Name = "bconstructspacest";
            this.bconstructspacest.Size = new System.Drawing.Size(77, 32);
            this.bconstructspacest.TabIndex = 51;
            this.bconstructspacest.Text = "Construct spacestation";
            this.bconstructspacest.UseVisualStyleBackColor = false;
            this.bconstructspacest.Visible = false;
            this.bconstructspacest.Click += new System.EventHandler(this.bconstructspacest_Click);
            // 
            // bnextfleet
            // 
            this.bnextfleet.BackColor = System.Drawing.Color.FromArgb(70, 100, 140);
            this.bnextfleet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnextfleet.BackgroundImage")));
            this.bnextfleet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bnextfleet.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bnextfleet.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bnextfleet.ForeColor = System.Drawing.Color.Lime;
            this.bnextfleet.Location = new System.Drawing.Point(41, 36);
            this.bnextfleet.Name = "bnextfleet";
            this.bnextfleet.Size = new System.Drawing.Size(70, 20);
            this.bnextfleet.TabIndex = 50;
            this.bnextfleet.Text = "Next fleet";
            this.bnextfleet.UseVisualStyleBackColor = true;
            this.bnextfleet.Visible = false;
            this.bnextfleet.Click += new System.EventHandler(this.bnextfleet_Click);
            // 
            // panel_ovladaci
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.binfo);
            this.Controls.Add(this.bspeed3);
            this.Controls.Add(this.bspeed2);
            this.Controls.Add(this.bspeed1);
            this.Controls.Add(this.bspeed0);
            this.Controls.Add(this.checkvisibleobeznedrahy);
            this.Controls.Add(this.checkvisibletrader);
            this.Controls.Add(this.b3dpohled);
            this.Controls.Add(this.bfleetmanagement);
            this.Controls.Add(this.bbuildship);
            this.Controls.Add(this.bcolony);
            this.Controls.Add(this.bconstructspacest);
            this.Controls.Add(this.bnextfleet);
            this.Controls.Add(this.ltyp);
            this.Controls.Add(this.ljmeno);
            this.DoubleBuffered = true;
            this.Name = "panel_ovladaci";
            this.Size = new System.Drawing.Size(275, 170);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_ovladaci_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public predek_button bspeed3;
        public predek_button bspeed2;
        public predek_button bspeed1;
        public predek_button bspeed0;
        public System.Windows.Forms.CheckBox checkvisibletrader;
        public predek_button b3dpohled;
        public predek_button bfleetmanagement;
        public predek_button bbuildship;
        public predek_button bcolony;
        public predek_button binfo;
        public predek_button bconstructspacest;
        public predek_button bnextfleet;
        public System.Windows.Forms.Label ltyp;
        public System.Windows.Forms.Label ljmeno;
        public System.Windows.Forms.CheckBox checkvisibleobeznedrahy;
    }
}
