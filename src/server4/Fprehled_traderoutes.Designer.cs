namespace server4
{
    partial class Fprehled_traderoutes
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
            this.predek_traderoute1 = new server4.moje_komponenty.predek_traderoute();
            this.SuspendLayout();
            // 
            // predek_traderoute1
            // 
            this.predek_traderoute1.BackColor = System.Drawing.Color.DimGray;
            this.predek_traderoute1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.predek_traderoute1.Location = new System.Drawing.Point(0, 0);
            this.predek_traderoute1.Name = "predek_traderoute1";
            this.predek_traderoute1.Size = new System.Drawing.Size(601, 451);
            this.predek_traderoute1.TabIndex = 0;
            // 
            // Fprehled_traderoutes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 451);
            this.Controls.Add(this.predek_traderoute1);
            this.Name = "Fprehled_traderoutes";
            this.Text = "Trade routes";
            this.ResumeLayout(false);

        }

        #endregion

        private server4.moje_komponenty.predek_traderoute predek_traderoute1;
    }
}
