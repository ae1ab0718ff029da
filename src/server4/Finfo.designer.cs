using System.Drawing;
using System.Windows.Forms;
using server4.moje_komponenty;
namespace server4 {
    partial class Finfo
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
            if (disposing && (components != null)) {components.Dispose();}
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bnavod = new server4.moje_komponenty.predek_button();
            this.SuspendLayout();
            // 
            // bnavod
            // 
            this.bnavod.BackColor = Color.FromArgb(70,100,140);
            this.bnavod.FlatStyle = FlatStyle.Popup;
            this.bnavod.Font = new System.Drawing.Font("Verdana", 10.75F, System.Drawing.FontStyle.Bold,
                                                       System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bnavod.ForeColor = System.Drawing.Color.Red;
            this.bnavod.Location = new System.Drawing.Point(516, 2);
            this.bnavod.Name = "bnavod";
            this.bnavod.Size = new System.Drawing.Size(75, 23);
            this.bnavod.TabIndex = 11;
            this.bnavod.Text = "?";
            this.bnavod.UseVisualStyleBackColor = true;
            this.bnavod.Click += new System.EventHandler(this.bnavod_Click);
            // 
            // Finfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 366);
            this.Controls.Add(bnavod);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Finfo";
            this.Text = "Trade ship - detail";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Finfo_Paint);
            Shown += new System.EventHandler(Finfo_Shown);
            this.ResumeLayout(false);
        }
        #endregion


    }
}
