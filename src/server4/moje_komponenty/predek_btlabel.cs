/*
 * Turns a Label into a flat button. It draws a one-pixel border that is white, or gray when
 * disabled. Hovering gives a translucent blue background and bold text, and leaving undoes both.
 * Pressing plays a click sound and tints the background green until release. Every font change
 * goes through pismo, which keeps the font it made in vlastnifont so the control can dispose it
 * later.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using nutility;

namespace server4.moje_komponenty
{
    public class predek_btlabel : Label
    {
        private Label label1;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {components.Dispose();}
            base.Dispose(disposing);
            // vlastnifont is the only font this class creates, so only it is disposed here; the
            // font the label had before the first hover is left alone.
            if (disposing && (vlastnifont != null)) {vlastnifont.Dispose();}
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // predek_btlabel
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.ForeColor = System.Drawing.SystemColors.Window;
            this.MinimumSize = new System.Drawing.Size(50, 20);
            this.Size = new System.Drawing.Size(100, 25);
            this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MouseLeave += new System.EventHandler(this.predek_btlabel_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.predek_btlabel_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.predek_btlabel_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.predek_btlabel_MouseUp);
            this.EnabledChanged += new System.EventHandler(this.predek_btlabel_EnabledChanged);
            this.MouseEnter += new System.EventHandler(this.predek_btlabel_MouseEnter);
            this.ResumeLayout(false);
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        public predek_btlabel()
        {
            InitializeComponent();
        }

        private void predek_btlabel_Paint(object sender, PaintEventArgs e) {
            int tloust=1;
            Color barvaramecku = Color.White;
            if (!Enabled) barvaramecku = Color.Gray;
            // The same colour, width and style are used for all four sides, which gives a uniform
            // one-pixel frame inside DisplayRectangle.
            ControlPaint.DrawBorder(e.Graphics, this.DisplayRectangle, barvaramecku, tloust, ButtonBorderStyle.Solid,
                                    barvaramecku, tloust, ButtonBorderStyle.Solid, barvaramecku, tloust, ButtonBorderStyle.Solid,
                                    barvaramecku, tloust, ButtonBorderStyle.Solid);
        }

        private void predek_btlabel_MouseEnter(object sender, EventArgs e) {
            if (Enabled) {
                BackColor = Color.FromArgb(140,0,70,177);
                // Builds a new Font each time and disposes the one it built before; leaving swaps
                // it back to Regular, so text width changes on hover.
                pismo(FontStyle.Bold);
            }
        }

        private void predek_btlabel_MouseLeave(object sender, EventArgs e) {
            if (Enabled) {
                BackColor = Color.Transparent;
                pismo(FontStyle.Regular);
            }
        }

        /// <summary>
        /// Holds the most recent font made by pismo; it is null until the first hover.
        /// </summary>
        private Font vlastnifont;

        private void pismo(FontStyle styl) {
            Font stary = vlastnifont;
            // The new font copies the current family and size and changes only the style.
            Font = vlastnifont = new Font(Font,styl);
            // The setter keeps the old font when the new one equals it; that one stays undisposed.
            if (stary != null && stary != Font) stary.Dispose();
        }

        private void predek_btlabel_EnabledChanged(object sender, EventArgs e) {
            // MouseLeave does nothing while disabled, so disabling clears the background itself to
            // keep a hover or press tint from staying.
            if (Enabled) ForeColor = Color.White; else {
                ForeColor = Color.Gray;
                BackColor = Color.Transparent;
            }
        }

        private void predek_btlabel_MouseDown(object sender, MouseEventArgs e) {
            czvuk.zvuk("click2");
            BackColor = Color.FromArgb(70,0,255,0);
        }

        private void predek_btlabel_MouseUp(object sender, MouseEventArgs e) {
            // Release always returns to transparent, not to the hover colour, even if the pointer
            // is still over the label; the bold font stays until the pointer leaves.
            BackColor = Color.Transparent;
        }
    }
}
