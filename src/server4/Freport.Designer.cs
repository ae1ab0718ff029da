namespace server4
{
    partial class Freport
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
 
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_tip = new System.Windows.Forms.Label();
            this.bhelp = new moje_komponenty.predek_btlabel();
            this.bclose = new moje_komponenty.predek_btlabel();
            this.label_text = new System.Windows.Forms.Label();
            this.label_tip2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_tip
            // 
            this.label_tip.AutoSize = true;
            this.label_tip.BackColor = System.Drawing.Color.Transparent;
            this.label_tip.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_tip.Location = new System.Drawing.Point(CLEFT, 467);
            this.label_tip.Name = "label_tip";
            this.label_tip.Size = new System.Drawing.Size(52, 18);
            this.label_tip.TabIndex = 0;
            this.label_tip.Text = "label1";
            // 
            // bhelp
            // 
            this.bhelp.BackColor = System.Drawing.Color.Transparent;
            this.bhelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bhelp.ForeColor = System.Drawing.SystemColors.Window;
            this.bhelp.Location = new System.Drawing.Point(252, 500);
            this.bhelp.MinimumSize = new System.Drawing.Size(50, 20);
            this.bhelp.Name = "bhelp";
            this.bhelp.Size = new System.Drawing.Size(200, 28);
            this.bhelp.TabIndex = 4;
            this.bhelp.Text = "Help";
            this.bhelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bhelp.Click += new System.EventHandler(this.bhelp_Click);
            // 
            // bclose
            // 
            this.bclose.BackColor = System.Drawing.Color.Transparent;
            this.bclose.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bclose.ForeColor = System.Drawing.SystemColors.Window;
            this.bclose.Location = new System.Drawing.Point(467, 500);
            this.bclose.MinimumSize = new System.Drawing.Size(50, 20);
            this.bclose.Name = "bclose";
            this.bclose.Size = new System.Drawing.Size(200, 28);
            this.bclose.TabIndex = 5;
            this.bclose.Text = "Close";
            this.bclose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bclose.Click += new System.EventHandler(this.bclose_Click);
            // 
            // label_text
            // 
            this.label_text.AutoSize = true;
            this.label_text.BackColor = System.Drawing.Color.Transparent;
            this.label_text.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_text.ForeColor = System.Drawing.Color.White;
            this.label_text.Location = new System.Drawing.Point(29, 32);
            this.label_text.Name = "label_text";
            this.label_text.Size = new System.Drawing.Size(78, 17);
            this.label_text.TabIndex = 6;
            this.label_text.Text = "label_text";
            // 
            // label_tip2
            // 
            this.label_tip2.AutoSize = true;
            this.label_tip2.BackColor = System.Drawing.Color.Transparent;
            this.label_tip2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_tip2.Location = new System.Drawing.Point(CLEFT, 420);
            this.label_tip2.Name = "label_tip2";
            this.label_tip2.Size = new System.Drawing.Size(52, 18);
            this.label_tip2.TabIndex = 7;
            this.label_tip2.Text = "label1";
            // 
            // Freport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 542);
            this.Controls.Add(this.label_tip2);
            this.Controls.Add(this.label_text);
            this.Controls.Add(this.bclose);
            this.Controls.Add(this.bhelp);
            this.Controls.Add(this.label_tip);
            this.ForeColor = System.Drawing.Color.Lime;
            this.Name = "Freport";
            this.Text = "Freport";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_tip;
        private moje_komponenty.predek_btlabel bhelp;
        private moje_komponenty.predek_btlabel bclose;
        private System.Windows.Forms.Label label_text;
        private System.Windows.Forms.Label label_tip2;
    }
}
