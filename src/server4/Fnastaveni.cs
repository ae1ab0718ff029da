/*
 * A settings dialog that edits shared values on caplikace. The constructor copies the
 * battle-automation flag into the checkbox and shows the current song name. Only Save writes the
 * flag back and persists the configuration, while Close discards an unsaved checkbox change. The
 * two music buttons act on caplikace.prehravac at once, whichever button later closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using nutility;
using server4.moje_komponenty;

namespace server4
{
    public class Fnastaveni : predek_form
    {
        CheckBox checkbitva;
        predek_button bzavrit;
        predek_button bulozit;
        predek_button bhudba;
        OpenFileDialog openFileDialog1;
        LinkLabel linkhelp;
        predek_button bhudba_puvodni;
        Label lhudba;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// timerenabled is cleared after InitializeComponent; autobitvaoption is read as 1 for
        /// checked and any other value as unchecked.
        /// </summary>
        public Fnastaveni()
        {
            InitializeComponent();
            timerenabled = false;
            if (caplikace.autobitvaoption == 1)
                checkbitva.Checked = true;
            else
                checkbitva.Checked = false;
            lhudba.Text=caplikace.prehravac.Jmenopisne; 
        }

        /// <summary>
        /// The checkbox state is stored as 1 or 0 before xmlulozkonfiguraci runs, so the saved
        /// configuration holds the new value.
        /// </summary>
        private void bulozit_Click(object sender, EventArgs e)
        {
            if (checkbitva.Checked) caplikace.autobitvaoption = 1;
            else caplikace.autobitvaoption = 0;
            caplikace.xmlulozkonfiguraci();
            Close();
        }

        private void bzavrit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A cancelled dialog leaves the song unchanged; in either case the working directory is
        /// reset afterwards.
        /// </summary>
        private void bhudba_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = "c:\\";
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                caplikace.prehravac.newsong(openFileDialog1.FileName);
                lhudba.Text = caplikace.prehravac.Jmenopisne;
            }
            // OpenFileDialog can move the process working directory to the picked folder, so it is
            // set back to caplikace.adresaraplikace.
            Directory.SetCurrentDirectory(caplikace.adresaraplikace);
        }

        private void bhudba_puvodni_Click(object sender, EventArgs e)
        {
            // Passes an empty name to newsong, then refreshes the label from Jmenopisne as the
            // other music button does.
            caplikace.prehravac.newsong("");
            lhudba.Text = caplikace.prehravac.Jmenopisne; 
        }

        private void linkhelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            utility.wwwopen("www.game-help.example/galaxie/manual_nastaveni.htm");
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fnastaveni));
            this.checkbitva = new System.Windows.Forms.CheckBox();
            this.bzavrit = new server4.moje_komponenty.predek_button();
            this.bulozit = new server4.moje_komponenty.predek_button();
            this.bhudba = new server4.moje_komponenty.predek_button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.linkhelp = new System.Windows.Forms.LinkLabel();
            this.bhudba_puvodni = new server4.moje_komponenty.predek_button();
            this.lhudba = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // checkbitva
            // 
            this.checkbitva.AutoSize = true;
            this.checkbitva.BackColor = System.Drawing.Color.Transparent;
            this.checkbitva.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkbitva.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.checkbitva.Location = new System.Drawing.Point(64, 31);
            this.checkbitva.Name = "checkbitva";
            this.checkbitva.Size = new System.Drawing.Size(288, 17);
            this.checkbitva.TabIndex = 0;
            this.checkbitva.Text = "Automatizovat bitvy s jednoznačnou převahou";
            this.checkbitva.UseVisualStyleBackColor = false;
            // 
            // bzavrit
            // 
            this.bzavrit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bzavrit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bzavrit.BackgroundImage")));
            this.bzavrit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bzavrit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bzavrit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bzavrit.ForeColor = System.Drawing.Color.White;
            this.bzavrit.Location = new System.Drawing.Point(225, 165);
            this.bzavrit.Name = "bzavrit";
            this.bzavrit.Size = new System.Drawing.Size(75, 23);
            this.bzavrit.TabIndex = 1;
            this.bzavrit.Text = "Zavřít";
            this.bzavrit.UseVisualStyleBackColor = true;
            this.bzavrit.Click += new System.EventHandler(this.bzavrit_Click);
            // 
            // bulozit
            // 
            this.bulozit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bulozit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bulozit.BackgroundImage")));
            this.bulozit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bulozit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bulozit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bulozit.ForeColor = System.Drawing.Color.White;
            this.bulozit.Location = new System.Drawing.Point(125, 165);
            this.bulozit.Name = "bulozit";
            this.bulozit.Size = new System.Drawing.Size(75, 23);
            this.bulozit.TabIndex = 2;
            this.bulozit.Text = "Uložit";
            this.bulozit.UseVisualStyleBackColor = true;
            this.bulozit.Click += new System.EventHandler(this.bulozit_Click);
            // 
            // bhudba
            // 
            this.bhudba.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bhudba.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bhudba.BackgroundImage")));
            this.bhudba.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bhudba.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bhudba.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bhudba.ForeColor = System.Drawing.Color.White;
            this.bhudba.Location = new System.Drawing.Point(206, 99);
            this.bhudba.Name = "bhudba";
            this.bhudba.Size = new System.Drawing.Size(136, 23);
            this.bhudba.TabIndex = 3;
            this.bhudba.Text = "Změnit hudbu";
            this.bhudba.UseVisualStyleBackColor = true;
            this.bhudba.Click += new System.EventHandler(this.bhudba_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "audio files (*.mp3)|*.mp3|(*.wav)|*.wav";
            // 
            // linkhelp
            // 
            this.linkhelp.AutoSize = true;
            this.linkhelp.BackColor = System.Drawing.Color.Transparent;
            this.linkhelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkhelp.LinkColor = System.Drawing.Color.PaleTurquoise;
            this.linkhelp.Location = new System.Drawing.Point(349, 103);
            this.linkhelp.Name = "linkhelp";
            this.linkhelp.Size = new System.Drawing.Size(14, 13);
            this.linkhelp.TabIndex = 4;
            this.linkhelp.TabStop = true;
            this.linkhelp.Text = "?";
            this.linkhelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkhelp_LinkClicked);
            // 
            // bhudba_puvodni
            // 
            this.bhudba_puvodni.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bhudba_puvodni.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bhudba_puvodni.BackgroundImage")));
            this.bhudba_puvodni.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bhudba_puvodni.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bhudba_puvodni.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bhudba_puvodni.ForeColor = System.Drawing.Color.White;
            this.bhudba_puvodni.Location = new System.Drawing.Point(64, 99);
            this.bhudba_puvodni.Name = "bhudba_puvodni";
            this.bhudba_puvodni.Size = new System.Drawing.Size(136, 23);
            this.bhudba_puvodni.TabIndex = 5;
            this.bhudba_puvodni.Text = "Původni hudba";
            this.bhudba_puvodni.UseVisualStyleBackColor = true;
            this.bhudba_puvodni.Click += new System.EventHandler(this.bhudba_puvodni_Click);
            // 
            // lhudba
            // 
            this.lhudba.BackColor = System.Drawing.Color.Transparent;
            this.lhudba.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lhudba.ForeColor = System.Drawing.Color.White;
            this.lhudba.Location = new System.Drawing.Point(69, 73);
            this.lhudba.Name = "lhudba";
            this.lhudba.Size = new System.Drawing.Size(291, 23);
            this.lhudba.TabIndex = 6;
            this.lhudba.Text = "label1";
            this.lhudba.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Fnastaveni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 200);
            this.Controls.Add(this.lhudba);
            this.Controls.Add(this.bhudba_puvodni);
            this.Controls.Add(this.linkhelp);
            this.Controls.Add(this.bhudba);
            this.Controls.Add(this.bulozit);
            this.Controls.Add(this.bzavrit);
            this.Controls.Add(this.checkbitva);
            this.Name = "Fnastaveni";
            this.Text = "Options";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
