/*
 * Shows one illustrated game message, with its title, background image and story text chosen in
 * the constructor from a TypZprava value. Each branch is a separate if test on the same value, so
 * at most one applies. Any other value keeps the designer's placeholder title and text, no
 * background and a visible help button. The two tip labels appear only for a new game, and each of
 * the other branches hides the help button. The close button closes the form, and the help button
 * opens the manual page through the shared utility.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace server4
{
    //nasledovnik ojece nastaveni
    public partial class Freport : moje_komponenty.predek_form
    {
        /// <summary>
        /// X position of both tip labels; the designer code reads this constant when placing them.
        /// </summary>
        private const int CLEFT = 10;
        private const int CRADEK = 15;
        private System.Drawing.Font font = new Font("Verdana", 9, FontStyle.Bold);
        private TypZprava typ;
        private mujarraylist areport;

        /// <summary>
        /// typ and areport are stored in fields, and only typ decides what the constructor sets up.
        /// </summary>
        public Freport(TypZprava typ, mujarraylist areport)
        {
            // InitializeComponent has to run first, because every step below changes controls it
            // creates.
            InitializeComponent();
            visiblebarevnyprechod = false;
            lokalizace();
            this.typ = typ;
            this.areport = areport;
            // Both tip labels start hidden and are shown again only in the NewGame branch.
            labeltipvisible(false);
            if (typ == TypZprava.NewGame)
            {
                labeltipvisible(true);
                // Background images load from the obr folder relative to the working directory.
                // The Bitmap constructor throws if a file can't be loaded, and then the form is
                // not created.
                this.BackgroundImage = new Bitmap("obr/hra_uvod.bmp");
                label_tip2.Text = "Pohyb flotil : Stiskněte levé tlačítko myši nad flotilou se kterou chcete manipulovat. " +
                    "\r\n                    Tlačítko držte a táhněte myší.Tlačítko uvolněte až nad cílovým místem.";
                label_tip.Text = "TIP : Dvojklikem na vlastní flotilu či planetu otevřete obrazovku objektu";
                this.Text = "New Game";
                // Line breaks are written into the text because label_text is auto-sized, so it
                // grows to fit each line instead of wrapping.
                label_text.Text = "Strangelet, surovina  nezbytná pro  časoprostorové skoky v minulosti umožnila  expanzi  " +
                    "\r\ncivilizace do vesmíru. Již uběhlo několik desetiletí co bylo zavřeno poslední známé " +
                    "\r\nnaleziště a vyčerpány zbylé zásoby. Jednotlivé kolonie mezi sebou ztratily dopravní  " +
                    "\r\nspojení. Jedinou možností komunikace tak zbylo zdlouhavé radiové spojení či pomalé  " +
                    "\r\nneefektivní podsvětelné cestování. Situace se stala vážnou, když tvoje kolonie  " +
                    "\r\nztratila radiového spojení s ostatnimi." +
                    "\r\n      Flotila kterou disponuješ se skládá ze staré koloniální battlestar," +
                    "kolonizačního " +
                    "\r\nplavidla a dvou konstručních lodí sloužících pro zakládání a vylepšování kosmických " +
                    "\r\nstanic. ";
                // Appends a second paragraph to the text set just above.
                label_text.Text += "\r\nTvá kolonie byla 'obilnicí' starého světa, průmyslová a obchodní základna je " +
                    "\r\nnedostatečná, místní technologické znalosti umožňují konstruovat vesmirná plavidla pouze " +
                    "\r\nnižších tříd. Velká plavidla se dříve stavěla v centrálních koloniích a zdejší orbitální " +
                    "\r\nloděnice sloužily hlavně pro  údržbu těchto plavidel." +
                    "\r\n   Akutním problémem je vysoce deficitní  rozpočet.  Údržba battlestar je náročná" +
                    "\r\na finančně zatěžuje koloniální pokladnu.  " +
                    "\r\nJe otázkou zda je nutné mít plavidlo tohoto typu v činné službě. Kolonie rovněž  " +
                    "\r\nnedisponuje znalostmi pro stavbu velkých plavidel vyžadující orbitální loděnice. ";

            }
            if (typ == TypZprava.Colonize)
            {
                // A colony message shows only its image and title, with no story text.
                label_text.Visible = false;
                this.Text = "New colony found";
                this.BackgroundImage = new Bitmap("obr/hra_colonize.bmp");
                bhelp.Visible = false;
                
            }
            if (typ == TypZprava.Pribeh_battlestar_lost)
            {
                this.Text = "Battlestar lost";
                // Moves the story text from its designer position at 32 down to 400.
                label_text.Top = 400;
                label_text.Text = "Battlestar otřásla mohutná exploze, loď je zcela zničena, pravděpodobnou příčinou " +
                    "\r\nhavárie byla technická závada v anihilační jednotce.";

                this.BackgroundImage = new Bitmap("obr/hra_battlestar_lost.bmp");
                bhelp.Visible = false;
                
            }
            if (typ == TypZprava.Pirates_first) 
            {
                this.Text = "Pirates";
                label_text.Text = "Planetární prstence, neobydlené planety a další možné  úkryty mimo dosah radarů " +
                    "\r\nse mohou stát útočištěm pirátů napadající obchodní lodě či flotily. Piráti se vyskytují " +
                    "\r\nv blízkosti kolonizovaných planet či měsíců. Zřídka se vydávají osamoceně do vzdálených " +
                    "\r\nneobydlených hvězdných systémů. Jejich flotily se skládají převažně z vyzbrojených " +
                    "\r\nobchodních lodí a vyřazených vojenských fregat. " +
                    "\r\nPokud chcete výrazně omezit jejich činnost je třeba pokrýt radarovým signálem " +
                    "\r\nneobydlená místa svých hvězdných soustav.";
                this.BackgroundImage = new Bitmap("obr/hra_pirates.bmp");
                bhelp.Visible = false;
            }
            if (typ == TypZprava.Pirates_base) 
            {
                this.Text = "Pirate base found";
                label_text.Text = "    Na zdánlivě opuštěné planetě na okraji hvězdného systému byla objevena základna " +
                   "\r\npirátů. ";
                this.BackgroundImage = new Bitmap("obr/hra_piratbase.bmp");
                bhelp.Visible = false;
            }
            if (typ == TypZprava.Scorpion_help) 
            {
                this.Text = "Scorpion S.O.S.";
                label_text.Text = "      Radioteleskopy zachytily nouzové vysílání ze stanice s kódovým označením Škorpión." +
                  "\r\nHlavní reaktor stanice je z důvodu poruchy vyřazen z provozu, záložní zdroj " +
                  "\r\nenergie je schopen udržet v provozu pouze základní funkce LSS(life support system). " +
                  "\r\nHydroponické farmy byly z důvodu nedostatku energie vyřazeny z provozu a zásoby" +
                  "\r\npotravin jsou na kriticky nízkých úrovních." +
                  "\r\nPřesná poloha stanice není známá, nezmiňují se o ni ani staré navigační databáze. " +
                  "\r\nZdroj signálu bylo lokalizován v relativně blízkém hvězdném systému Alfa. Radiový" +
                  "\r\nsignál putoval vesmírem několik let a není šance na efektivní pomoc. Utajení stanice " +
                  "\r\nnaznačuje ,že se může jednat o tajnou výzkumnou základnu, mohou zde byt nalezeny " +
                  "\r\nnové technologie a  není ani vyloučena možnost znovuzprovoznění stanice.";
                this.BackgroundImage = new Bitmap("obr/hra_scorpion.bmp");
                bhelp.Visible = false;
            }
            // Uses the same title and image as the distress message. The bonuses listed are only
            // text in this form, and nothing here applies them.
            if (typ == TypZprava.Scorpion_discover)
            {
                this.Text = "Scorpion S.O.S.";
                label_text.Text = "      Stanice objevena. Průzkum potvrdil obavy, že je již pouhou hrobkou." +
                  "\r\nTechnický stav stanice umožňuje obnovení jejího provozu. " +
                  "\r\nNa palubě nalezena technologická data k základnímu výzkumu." +
                  "Bonusy: " +
                  "\r\n - Základní výzkum navýšen o dvě úrovně" +
                  "\r\n - Stanice zprovozněna";
                this.BackgroundImage = new Bitmap("obr/hra_scorpion.bmp");
                bhelp.Visible = false;
            }
        }

        /// <summary>
        /// Shows or hides both tip labels together.
        /// </summary>
        private void labeltipvisible(bool v)
        {
            label_tip.Visible = v;
            label_tip2.Visible = v;
        }

        private void bclose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bhelp_Click(object sender, EventArgs e)
        {
            // Opens the game manual through nutility.utility.wwwopen, with the page address fixed
            // in this call.
            nutility.utility.wwwopen("www.starmap-manual.example/galaxie/manual_starmap.htm");
        }
    }
}
