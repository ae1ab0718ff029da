/*
 * A list box for one module in the workshop form. It lists one entry per tech level of the module,
 * a click picks a level, and a double-click adds the module at that level to the workshop's
 * selected ship type. nactimodul must run first, because the click, double-click and drawing code
 * read modul and form. kresli draws a frame with the module name and description above the list
 * onto a surface its owner passes in, using corner points that the Resize handler recomputes from
 * the control's bounds.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace server4.moje_komponenty
{
    public partial class predek_modul : ListBox
    {
        /// <summary>
        /// Height of one caption row; the frame reaches two rows above the list, with the name in
        /// the upper row and the description in the lower.
        /// </summary>
        private const int CTOPY = 20;

        private cmodul modul;
        private Fworkshop form;
        /// <summary>
        /// Text of the last clicked item, for example "Laser 2"; it stays empty until the first
        /// click.
        /// </summary>
        public string jmenoitem = "";

        /// <summary>
        /// Level index of the selected entry; nactimodul sets it to 0 and clicks take it from the
        /// item's trailing number.
        /// </summary>
        private int level = -1;
        [System.ComponentModel.Description("Nastaví velikost objektu")]
        [System.ComponentModel.DisplayName("Detail")]
        [System.ComponentModel.Category("Behavior")]
        public bool Detail
        {
            get { return detail; }
            set
            {
                detail = value;
                // Switches between 90 and 15 pixels high.
                if (detail) this.Height = 90; else this.Height = 15;
            }
        }
        private bool detail = true;

        /// <summary>
        /// Eight frame corners, filled only by the Resize handler.
        /// </summary>
        private System.Drawing.Point[] polypoint = new System.Drawing.Point[8];

        /// <summary>
        /// The blue pen and translucent brush are for an enabled module, and the f variants are
        /// grey for a disabled one.
        /// </summary>
        private System.Drawing.Pen polypen = new Pen(Color.FromArgb(30, 40, 170));

        private System.Drawing.SolidBrush polybrush = new System.Drawing.SolidBrush(Color.FromArgb(140, 40, 50, 220));

        private System.Drawing.Pen polypenf = new Pen(Color.FromArgb(100, 100, 100));

        private System.Drawing.SolidBrush polybrushf = new System.Drawing.SolidBrush(Color.FromArgb(140, 128, 128, 128));

        public predek_modul()
        {
            InitializeComponent();
        }

        public void nactimodul(cmodul modul, Fworkshop form)
        {
            this.form = form;
            this.modul = modul;

            // The entry count is the player's tech level for the module, or 1 when no tech of that
            // name is found. Entries are numbered from 0, so level 3 gives "name 0", "name 1" and
            // "name 2".
            ctech pomtech = (ctech)caplikace.aktualnihrac.atech.najdi(modul.jmeno);
            level = 1;
            if (pomtech != null) level = pomtech.level;
            for (int i = 0; i < level; i++)
            {
                this.Items.Add(modul.jmeno + " " + i.ToString());
            }
            this.SelectedIndex = 0;

            // Matches the level of the entry selected by SelectedIndex 0.
            level = 0;

            // Reassigning Detail applies its height again after the items are added.
            this.Detail = this.Detail;
        }

        private void predek_shipmodul_Click(object sender, EventArgs e)
        {
            if (this.SelectedItem != null)
            {
                jmenoitem = this.SelectedItem.ToString();
                // Reads the number after the last space: "Laser 2" gives " 2", which
                // Convert.ToInt32 reads as 2. This depends on the item text built in nactimodul.
                level = System.Convert.ToInt32(jmenoitem.Substring(jmenoitem.LastIndexOf(" ")));
                this.Refresh();
            }
        }

        private void predek_shipmodul_DoubleClick(object sender, EventArgs e)
        {
            // Without a selected ship type, nothing is added and a warning box appears.
            if (form.shipdruh != null)
            {
                form.shipdruh.addmodul(form.dataGridView1, modul.jmeno, level);
                form.specmodulok();
                form.Refresh();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Není vybrán žádný druh lodě","Pozor!");
            }
        }

        public void kresli(System.Drawing.Graphics g)
        {
            // Enabled chooses between the blue set with white text and the grey set; the
            // description comes from popismodulu for the current level.
            if (this.Enabled)
            {
                g.FillPolygon(polybrush, polypoint);
                g.DrawPolygon(polypen, polypoint);
                g.DrawString(modul.jmeno, caplikace.font10bold, caplikace.brushwhite, this.Left + 3, this.Top - 18 - CTOPY);
                g.DrawString(modul.popismodulu(level), caplikace.font8, caplikace.brushwhite, this.Left + 3, this.Top - 18);
            }
            else
            {
                g.FillPolygon(polybrushf, polypoint);
                g.DrawPolygon(polypenf, polypoint);
                g.DrawString(modul.jmeno, caplikace.font10bold, caplikace.brushwhitefalse, this.Left + 3, this.Top - 18 - CTOPY);
                g.DrawString(modul.popismodulu(level), caplikace.font8, caplikace.brushwhitefalse, this.Left + 3, this.Top - 18);
            }
        }

        private void predek_shipmodul_Resize(object sender, EventArgs e)
        {
            // x1 and x2 lie 3 pixels outside the sides, points 1 and 4 are 5-pixel notches, and
            // the bottom is 3 pixels below the list. For Left 10, Top 100, Width 120, Height 90,
            // the result is x1=7, x2=133, top y=60 and bottom y=193. A move without a resize
            // leaves the frame where it was.
            int x1 = this.Left - 3;
            int x2 = this.Left + this.Width + 3;
            polypoint[0] = new Point(x1, this.Top - CTOPY);
            polypoint[1] = new Point(x1 - 5, this.Top - 5 - CTOPY);
            polypoint[2] = new Point(x1, this.Top - CTOPY - CTOPY);
            polypoint[3] = new Point(x2, this.Top - CTOPY - CTOPY);
            polypoint[4] = new Point(x2 + 5, this.Top - 5 - CTOPY);
            polypoint[5] = new Point(x2, this.Top - CTOPY);
            polypoint[6] = new Point(x2, this.Top + this.Height + 3);
            polypoint[7] = new Point(x1, this.Top + this.Height + 3);
        }

    }
}
