/*
 * Shows a fixed-size detail window for one map object and draws its content on every paint. A
 * trade fleet gets a preview, and a planet gets its happiness, budget or terraform view depending
 * on the parameter kind passed in. The constructor stores both values and sets the title for
 * planets, so other objects keep the designer title. The help button opens a manual page chosen by
 * the same object and kind tests.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using server4.moje_komponenty;
using nutility;

namespace server4 {
    public partial class Finfo : predek_form {
        private predek_button bnavod;
        private cgmapobject objekt;
        private TypParametru typp;

        public Finfo(cgmapobject objekt,TypParametru typp) {
            InitializeComponent();
            this.objekt = objekt;
            this.typp = typp;

            if (objekt is cplanet) {
                if (typp == TypParametru.Happy) this.Text = "Spokojenost";
                if (typp == TypParametru.Credit) this.Text = "Budget";
                if (typp == TypParametru.Terraform) this.Text = caplikace.CJMENOTERRAFORM;
            }
        }

        private void Finfo_Paint(object sender, PaintEventArgs e) {
            if (objekt is cfleettrade) ((cfleettrade)objekt).kreslinahled(e.Graphics,this);
            if (objekt is cplanet) {
                if (typp == TypParametru.Happy) ((cplanet)objekt).kreslihappy(e.Graphics,40,20);
                // The budget view hides the help button on each repaint, so the button stays
                // visible only for trade fleets and for happiness and terraform planets.
                if (typp == TypParametru.Credit) {((cplanet)objekt).kreslikredit(e.Graphics,20); bnavod.Visible=false;}
                if (typp == TypParametru.Terraform) ((cplanet)objekt).kresliterraform(e.Graphics,50,20);
            }
        }

        private void bnavod_Click(object sender, EventArgs e) {
            if (objekt is cfleettrade) utility.wwwopen("www.game-manual.example/galaxie/manual_obchod.htm");
            if (objekt is cplanet) {
                // Happy and Credit both fall into the else branch.
                if (typp == TypParametru.Terraform) utility.wwwopen("www.game-manual.example/galaxie/manual_terraform.htm");
                else utility.wwwopen("www.game-manual.example/galaxie/manual_spokojenost.htm");
            }
        }

        private void Finfo_Shown(object sender, EventArgs e) {
            // The designer's fixed location is replaced by one computed from the shown window
            // width, which keeps the button 10 pixels inside the right edge.
            bnavod.Left = this.Width-bnavod.Width-10;
        }
    }
}
