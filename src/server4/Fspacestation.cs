using System;
using System.Drawing;
using System.Windows.Forms;
using server4.moje_komponenty;

namespace server4
{
    /// <summary>
    /// A space station: its figures, modules and ships (fighters). Opened on the station itself
    /// (info, double-click) or on a constructor fleet in range of it ("Upgrade spacestation"); while
    /// an own fleet with a constructor is within 25, a module of the best level the player's tech
    /// allows can be added, which uses up one constructor.
    /// </summary>
    public class Fspacestation : predek_form
    {
        public Fspacestation(cfleet fleet)
        {
            cfleet sta = fleet.Spacestation != null ? fleet : fleet.constructionupgradeinrange();
            cfleet kon = fleet != sta ? fleet : null;
            foreach (cfleet q in sta.Hrac.afleet)
                if (kon == null && q.constructionupgradeinrange() == sta) kon = q;
            cshipdruh druh = sta.Spacestation.druh;
            Text = sta.jmeno;
            ClientSize = new Size(780, 420);
            DataGridView gridmodul = new DataGridView();
            gridmodul.SetBounds(250, 10, 200, 300);
            gridmodul.ReadOnly = true;
            gridmodul.AllowUserToAddRows = false;
            gridmodul.RowHeadersVisible = false;
            gridmodul.Columns.Add("cmodul", "Module");
            gridmodul.Columns.Add("clevel", "Level");
            Controls.Add(gridmodul);
            druh.listmodul(gridmodul);
            Ffleet.nacti(Ffleet.novygrid(this, 460, 10, 310, 300), sta);
            Paint += delegate (object o, PaintEventArgs e) { druh.infodetail(e.Graphics, 10, 10); };

            ComboBox cmodul = new ComboBox();
            cmodul.DropDownStyle = ComboBoxStyle.DropDownList;
            cmodul.SetBounds(250, 330, 200, 25);
            foreach (string m in new string[] { caplikace.CMODULWEAPON, caplikace.CMODULARMOUR, caplikace.CMODULRADAR, caplikace.CMODULHANGAR })
            {
                ctech tech = (ctech)sta.Hrac.atech.najdi(m);
                cmodul.Items.Add(m + " " + Math.Max(0, (tech != null ? tech.level : 1) - 1));
            }
            cmodul.SelectedIndex = 0;
            Button bupgrade = new Button();
            bupgrade.Text = caplikace.CTEXTUPGRADESPACESTATION;
            bupgrade.SetBounds(460, 330, 310, 25);
            bupgrade.Enabled = kon != null;
            bupgrade.Click += delegate
            {
                string m = cmodul.Text;
                kon.upgradespacestation(m.Substring(0, m.LastIndexOf(' ')), Convert.ToInt32(m.Substring(m.LastIndexOf(' '))));
                druh.listmodul(gridmodul);
                bupgrade.Enabled = kon.constructionupgradeinrange() == sta;
                Invalidate();
            };
            Controls.Add(cmodul);
            Controls.Add(bupgrade);
        }
    }
}
