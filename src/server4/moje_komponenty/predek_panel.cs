/*
 * A panel that draws a value as a row of repeated copies of one image, with static kreslipas
 * overloads that other controls can call. nactihodnota stores the image, value and maximum and
 * invalidates, and the Paint handler then draws across the panel's width. The Color overloads and
 * kreslipaswithmax draw the same bar and then the number as text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace server4.moje_komponenty
{
    public class predek_panel : Panel
    {
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// State set by nactihodnota and read by the Paint handler; nothing is drawn until both max
        /// &gt; 0 and obr are set.
        /// </summary>
        Bitmap obr = null;
        int max = 0;
        int hodnota = 0;

        private System.ComponentModel.IContainer components = null;
        public predek_panel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Invalidate queues a repaint, so the new values show on the next Paint.
        /// </summary>
        public void nactihodnota(Bitmap obr, int hodnota, int max)
        {
            this.obr = obr;
            this.max = max;
            this.hodnota = hodnota;
            Invalidate();
        }

        private void predek_panel_Paint(object sender, PaintEventArgs e)
        {
            if (max > 0)
                if (obr != null)
                {
                    kreslipas(0, 0, Width, e.Graphics, obr, hodnota, max);
                }
        }
        /// <summary>
        /// Draws hodnota copies of obr from x, spaced krok apart, and returns the x of the last
        /// copy, or 0 when hodnota ≤ 0. Example: delka 200, image width 20, max 10 gives krok
        /// (200−10)/10 = 19; hodnota 3 draws at x, x+19, x+38 and returns x+38.
        /// </summary>
        public static int kreslipas(int x, int y, int delka, Graphics g, Bitmap obr, int hodnota, int max)
        {
            int xmax = 0;
            // When max exceeds the available length, max and hodnota are both divided by 10
            // (integer division), so 500 becomes 50 and 37 becomes 3.
            if (max > delka)
            {
                max = max / 10;
                hodnota = hodnota / 10;
            }
            int krok = 10;
            // krok stays 10 when max ≤ 0.
            if (max > 0)
                krok = (delka - obr.Width / 2) / max;
            for (int j = 0; j < hodnota; j++)
            {
                xmax = x + j * krok;
                g.DrawImage(obr, x + j * krok, y + 2);
            }
            return xmax;
        }

        /// <summary>
        /// Same layout as the first overload, but each copy is drawn at procenta percent of the
        /// image size. This overload does not divide max by 10, and max must be nonzero.
        /// </summary>
        public static int kreslipas(int x, int y, int delka, Graphics g, Bitmap obr, int hodnota, int max, int procenta)
        {
            int xmax = 0;
            int krok = (delka - obr.Width / 2) / max;
            for (int j = 0; j < hodnota; j++)
            {
                g.DrawImage(obr, x + j * krok, y + 2, obr.Width * procenta / 100, obr.Height * procenta / 100);
                xmax = x + j * krok;
            }
            return xmax;
        }

        /// <summary>
        /// Draws the bar for the absolute value, so a negative hodnota gives the same bar as a
        /// positive one, then writes the signed number in barva.
        /// </summary>
        public static int kreslipas(int x, int y, int delka, Graphics g, Bitmap obr, int hodnota, int max, Color barva)
        {
            using (Font font = new Font("Verdana", 9.0f, FontStyle.Bold))
            using (StringFormat formatString = new StringFormat())
            using (SolidBrush brush = new SolidBrush(barva))
            {
                formatString.Alignment = StringAlignment.Far;
                int xmax = kreslipas(x, y, delka, g, obr, Math.Abs(hodnota), max);
                // Far alignment puts the text's right edge at x+delka−30. The y offset is 20% of
                // the image height below y, as obr.Height minus 80% of it.
                g.DrawString(hodnota.ToString(), font, brush, x + delka - 30, y + obr.Height - obr.Height * 80 / 100, formatString);
                return xmax;
            }
        }

        public static int kreslipas(int x, int y, int delka, Graphics g, Bitmap obr, int hodnota, int max, Color barva, int procenta)
        {
            using (Font font = new Font("Verdana", 8.0f, FontStyle.Bold))
            using (StringFormat formatString = new StringFormat())
            using (SolidBrush brush = new SolidBrush(barva))
            {
                formatString.Alignment = StringAlignment.Far;
                int xmax = kreslipas(x, y, delka, g, obr, Math.Abs(hodnota), max, procenta);
                g.DrawString(hodnota.ToString(), font, brush, x + delka - 30, y + obr.Height - obr.Height * 80 / 100, formatString);
                return xmax;
            }
        }

        /// <summary>
        /// Draws hodnota as a bar without Math.Abs, then writes hodnota and "/max2" so that they
        /// meet at x+delka−30.
        /// </summary>
        public static void kreslipaswithmax(int x, int y, int delka, Graphics g, Bitmap obr, int hodnota, int max, int max2, Color barva)
        {
            using (StringFormat formatString = new StringFormat())
            using (StringFormat formatString2 = new StringFormat())
            using (Font font = new Font("Verdana", 9.0f, FontStyle.Bold))
            using (SolidBrush brush = new SolidBrush(barva))
            using (SolidBrush brush2 = new SolidBrush(Color.FromArgb(140, 140, 140)))
            {
                formatString.Alignment = StringAlignment.Near;
                formatString2.Alignment = StringAlignment.Far;
                int xmax = kreslipas(x, y, delka, g, obr, hodnota, max);
                g.DrawString(hodnota.ToString(), font, brush, x + delka - 30, y + obr.Height - obr.Height * 80 / 100, formatString2);
                // The "/max2" text is grey and left-aligned from the anchor where the
                // right-aligned hodnota ends.
                g.DrawString("/" + max2.ToString(), font, brush2, x + delka - 30, y + obr.Height - obr.Height * 80 / 100, formatString);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Subscribes predek_panel_Paint to this control's Paint event, and that handler does the
        /// bar drawing.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 100);
            this.panel1.TabIndex = 0;
            this.Paint += new PaintEventHandler(predek_panel_Paint);
            this.ResumeLayout(false);
        }
    }
}
