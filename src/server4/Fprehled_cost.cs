/*
 * Builds a read-only table of the current player's maintenance costs, in one of two modes picked
 * by the constructor flag. Building mode counts each building kind across the player's planets.
 * Ship mode groups ship kinds into ships, spacestations and ground units and counts them across
 * the player's fleets and planets. radektyp appends one group with its subtotal and a spacer, then
 * returns the subtotal. The constructor adds these subtotals into a final total row. The hidden id
 * column marks subtotal rows with -9 and the total row with -10, and the CellFormatting handler
 * reads it to color them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace server4
{
    //nasledovnik ojece nastaveni
    public partial class Fprehled_cost : moje_komponenty.predek_form
    {
        private const string CBUILD = "Buildings/orbital stations";
        private const string CSHIP = "Ships/spacestations/ground";
        /// <summary>
        /// Width of the blank bitmaps placed in the image cells of header, subtotal, total and
        /// spacer rows.
        /// </summary>
        private const int COBRWIDTH = 250;
        private const int COBRHEIGHT = 140;

        /// <summary>
        /// A true bbuild lists building kinds followed by one total row; false lists three ship
        /// groups, each with its own subtotal, and then the total.
        /// </summary>
        public Fprehled_cost(bool bbuild)
        {
            InitializeComponent();
            gridprehled.sortzakazat();
            
            if (bbuild)
            {
                this.Text = "Maintenance - Buildings/orbital stations";
                gridprehled.Columns["cbuilding"].HeaderText = CBUILD;
            }
            else
            {
                this.Text = "Maintenance - Ships/spacestations/ground";
                gridprehled.Columns["cbuilding"].HeaderText = CSHIP;
            }
            int ar;
            DataGridViewRow radek = null;
            int pocet;
            int suma=0;
            if (bbuild)
            {
                foreach (cdruhstavba dstavba in caplikace.adruhstavba)
                {
                    pocet = 0;
                    // Only planets whose Idciv equals the current player's index are counted, so 2
                    // of a kind on one owned planet and 1 on another give a count of 3.
                    foreach (cplanet p in cmapa.aplanet)
                        if (p.Idciv == caplikace.aktualnihrac.index) pocet += p.pocetstaveb(dstavba);
                    if (pocet > 0)
                    {
                        // RowCount is read before Add, so ar is the index of the row being added,
                        // and the cell writes below address it by column name and that index.
                        ar = gridprehled.RowCount;
                        radek = new DataGridViewRow();
                        radek.Height = 40;
                        gridprehled.Rows.Add(radek);
                        gridprehled["cid", ar].Value = dstavba.index;
                        gridprehled["cbuilding", ar].Value = dstavba.jmeno;
                        gridprehled["cobr", ar].Value = new Bitmap(dstavba.Obrnahled_get, 90, 40);
                        gridprehled["cunit", ar].Value = dstavba.cenaprovoz;
                        gridprehled["cpocet", ar].Value = pocet;
                        // Row cost is count times unit cost, for example 3 buildings at 12 each
                        // give 36. The same product is added to suma for the total row.
                        gridprehled["ccelkem", ar].Value = pocet * dstavba.cenaprovoz;
                        suma += pocet * dstavba.cenaprovoz;
                    }
                }
            }
            else
            {
                ar = gridprehled.RowCount;
                radek = new DataGridViewRow();
                radek.Height = 27;
                gridprehled.Rows.Add(radek);
                // Group header row with no id: Convert.ToInt32 in CellFormatting reads a null
                // value as 0, so the row keeps the default colors.
                gridprehled["cbuilding", ar].Value = "Ships";
                gridprehled["cobr", ar].Value = new Bitmap(COBRWIDTH, 27);
                // radektyp adds the matching kinds, a subtotal and a spacer under this header and
                // returns the subtotal. Ship and Fighter share the Ships group.
                suma +=radektyp(TypStroje.Ship,TypStroje.Fighter);
                ar = gridprehled.RowCount;
                radek = new DataGridViewRow();
                radek.Height = 27;
                gridprehled.Rows.Add(radek);
                gridprehled["cbuilding", ar].Value = "Spacestations";
                gridprehled["cobr", ar].Value = new Bitmap(COBRWIDTH, 27);
                suma +=radektyp(TypStroje.Spacestation);
                ar = gridprehled.RowCount;
                radek = new DataGridViewRow();
                radek.Height = 27;
                gridprehled.Rows.Add(radek);
                gridprehled["cbuilding", ar].Value = "Ground units";
                gridprehled["cobr", ar].Value = new Bitmap(COBRWIDTH, 27);
                suma +=radektyp(TypStroje.Tank,TypStroje.Infantry);
            }
            ar = gridprehled.RowCount;
            radek = new DataGridViewRow();
            radek.Height = 40;
            gridprehled.Rows.Add(radek);
            // The -10 id marks the grand total for CellFormatting; its unit and count cells stay
            // empty.
            gridprehled["cid", ar].Value = -10;
            gridprehled["cbuilding", ar].Value = "Total ";
            gridprehled["cobr", ar].Value = new Bitmap(COBRWIDTH, 40);
            gridprehled["ccelkem", ar].Value = suma;
        }
        /// <summary>
        /// Separator row added after each ship group; its id of 0 keeps it out of the colored rows.
        /// </summary>
        private void radekmezera()
        { 
            //jen se prida prazdny radek
            int ar = gridprehled.RowCount;
            DataGridViewRow radek = new DataGridViewRow();
            radek.Height = 20;
            gridprehled.Rows.Add(radek);
            gridprehled["cid", ar].Value = 0;
            gridprehled["cbuilding", ar].Value = " ";
            gridprehled["cobr", ar].Value = new Bitmap(COBRWIDTH, 40);
        }
        //postupne se da po jednotliv druzich, k tomu radek

        //konecna suma
        private int radektyp(params TypStroje[] ts)
        {
            int pocet = 0; 
            int suma=0;
            int ar;
            DataGridViewRow radek;
            foreach (cshipdruh sdruh in caplikace.aktualnihrac.ashipdruh)
            {
                if (sdruh.typstroje(ts))
                {
                    pocet=0;
                    // A kind's count is its units in all of the current player's fleets plus those
                    // on planets the player owns.
                    foreach (cfleet f in caplikace.aktualnihrac.afleet) pocet+=f.pocet(sdruh);
                    foreach (cplanet p in cmapa.aplanet)
                        if (p.Idciv == caplikace.aktualnihrac.index) pocet += p.pocet(sdruh) ;
                    if (pocet > 0)
                    {
                        ar = gridprehled.RowCount;
                        radek = new DataGridViewRow();
                        radek.Height = 70;
                        gridprehled.Rows.Add(radek);
                        gridprehled["cid", ar].Value = sdruh.index;
                        gridprehled["cbuilding", ar].Value = sdruh.jmeno;
                        gridprehled["cobr", ar].Value = new Bitmap(sdruh.Obrnahled_get, 125, 70);
                        gridprehled["cunit", ar].Value = sdruh.cenaprovozget;
                        gridprehled["cpocet", ar].Value = pocet;
                        gridprehled["ccelkem", ar].Value = pocet * sdruh.cenaprovozget;
                        suma += pocet * sdruh.cenaprovozget;
                    }
                }
            }
            ar = gridprehled.RowCount;
            radek = new DataGridViewRow();
            radek.Height = 25;
            gridprehled.Rows.Add(radek);
            gridprehled["cid", ar].Value = -9;
            gridprehled["cbuilding", ar].Value = "Total ";
            gridprehled["cobr", ar].Value = new Bitmap(COBRWIDTH, 25);
            gridprehled["ccelkem", ar].Value = suma;
            radekmezera();
            return suma;
        }

        /// <summary>
        /// Runs as each cell is formatted. The id in the hidden column decides the background: the
        /// total row (-10) gets a darker red than each group subtotal (-9), and every other row
        /// keeps the grid's styles.
        /// </summary>
        private void gridprehled_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (Convert.ToInt32(gridprehled["cid",e.RowIndex].Value)==-10)
                e.CellStyle.BackColor = Color.FromArgb(147,0,0);
            if (Convert.ToInt32(gridprehled["cid", e.RowIndex].Value) == -9)
                e.CellStyle.BackColor = Color.FromArgb(177,0,0); 
        }

    }
}
