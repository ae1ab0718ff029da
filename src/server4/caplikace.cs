/*
 * Holds the game's global state and constants: map and range limits, display text, fonts, brushes
 * and bitmaps created once when the type is first used, the definition lists read from XML, the
 * player list and the turn counter. nacti loads the definitions at start-up and must run before
 * nastavhrace, which takes each player's civilisation from aciv by position. newgame resets the
 * map and players and then calls tah, which advances the counter and hands play from player to
 * player until one player's own tah returns true. ulozhru and nactihru write and read the players,
 * planets, turn count and current player index as one binary graph, and load accepts only the
 * types that savebinder allows. The language, music and auto-battle settings go to and from
 * nastaveni.xml under adresar, and creport entries collected during a turn are shown by report and
 * respond when clicked.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.Serialization.Formatters.Binary;
using nutility;
using server4.Properties;
using server4.Resources;

namespace server4
{
    /// <summary>
    /// Every member is static and the class declares no instance fields, so serializing an instance
    /// carries no game state; saves go through ulozhru instead.
    /// </summary>
    [Serializable]
    class caplikace
    {
        public const string CCOPYRIGHT = "Copyright © 2009-2012 Example Author";
        /// <summary>
        /// The version string is part of adresar, so changing it points settings and temp files at
        /// a different folder.
        /// </summary>
        public const string CCVERZE = "1.22d";
        public const string CWWWHOME = "http://www.galaxy-game.example/galaxie/";
        public static TypJazyk jazyk = TypJazyk.english;
       
        /// <summary>
        /// Stored as the integer attribute autobitva of the bitva element in nastaveni.xml. It is 0
        /// until xmlnactikonfiguraci reads that file.
        /// </summary>
        public static int autobitvaoption = 0;

        // konstanty omezeni mapy
        public const int CMAPAMAXDELKA = 7000;    
        public const int CMAPAMAXSIRKA = 7000;    
        public const int CRANGEPLANETMAX = 70;     // rozsah v px kdy planekta vidi ostatni plane
        public const int CRANGEFLEETMAX = 25;      // rozsah fleet max
        public const int CRANGEFLEETPLANETMAX = 35;      // rozsah fleet max
        public const int CRANGESPACESTATIONMIN = 100;    // rozsah zakladen od space statisna                                                                                                                                                                                                       

        public const int CPLANETTERENTOP = 0;
        public const int CPLANETTERENLEFT = 0;

        public const int CSPEEDTURN = 600;
        /// <summary>
        /// Turn uses this as the year of tahpocet 0.
        /// </summary>
        public const int CTURNSTART = 2500;  // rok 2500 je turn 0 
        /// <summary>
        /// With 12 turns per year, tahpocet 12 is the first turn of year 2501.
        /// </summary>
        public const int CTURNDELIMITER = 12; // po kolika tazich se měni rok
        // konstanty hry
        public const int CSHIPMINFORMODUL = 7; // jak velka je ship kdyby nemela zadne pricne moduly
        public const int CHAPPYZAKLAD = 5;
        public const int CLIFEZONETERRABONUS = 20;

        // jmena civilizaci
        public const string CCIVPIRATES = "Pirates";
        public const string CCIVREBELS = "Rebels";
        public const string CCIVTRADERS = "Traders";

        // jmena moduly
        public static string CMODULENGINE = "Engine";      // modul jmeno engine
        public static string CMODULWEAPON = "Weapon";      // modul jmeno weapon
        public static string CMODULARMOUR = "Armour";       // modul jmeno armour
        public static string CMODULRADAR = "Radar";        // modul jmeno radar       
        //konstanty
        public static Color CCOLORTEXTYEL = Color.FromArgb(230, 240, 10);
        public static Color CCOLORTEXTALT = Color.LightBlue;

        // jmena postaveni
        public static string CBUILDCENTRUM = "Colony center";
        public static string CBUILDPALAC = "Palac";
        public static string CBUILDRADAR = "Radar";
        public static string CBUILDROAD = "Road";
        public static string CBUILDFOREST = "Forest";
        public static string CBUILDLICHEN = "Lichens";
        public static string CBUILDMININGSTATION = "Mining station";
        public static string CBUILDSHIPYARD = "Shipyard";
        public static string CBUILDSPACEPORT = "Spaceport";
        public static string CBUILDLABORATORYORBIT = "Orbit laboratory";

        // jmena fleet
        public static string CMODULCOLONY = "Colonization";
        public static string CMODULCONSTRUCTOR = "Constructor";
        public static string CMODULHANGAR = "Hangar";
        public static string CMODULTRANSPORT = "Transport";
        public static string CBUTTONDESIGN = "Design";
        public static string CJMENOTERRAFORM = "Environment";
        public static string CCOLONYSHIP = "Colonization ship";
        public static string CCONSTRUCTORSHIP = "Constructor ship";
        public static string CSPACESTATION = "Space station";
        public static string CINFANTRY = "Infantry";
        // adresare
        public const string CADRSOUND = "sound/";
        public const string CSTAR = "/stars";
        public const string CPLANET = "/planets";

        public const string CSTARDRUH = "/stars_druh";
        public const string CPLANETDRUH = "/planets_druh";       
        public const string CFLEETDRUH = "/fleet_druh";
        public const string CSTAVBADRUH = "/stavba_druh";
        public const string CINFRADRUH = "/stavba_infra";
        public const string CSUROVINADRUH = "/resource";
        public const string CMODUL_DRUH = "/module";
        public const string CSHIP_CLASS = "/ship_class";
        public const string CCIV = "/civ";

        public const string CTECH = "/technologie";
        public const string CIQSTAVBA = "/iqstavba";
        public const int CTAHSCORPION = 5;

        // temp data
        public const string CTEXTBUILDSPACESTATION = "Construct spacestation";
        public const string CTEXTUPGRADESPACESTATION = "Upgrade spacestation";
        public const string CTEXTINFOSPACESTATION = "Spacestation info";
        public const string CTEXTINFOTRADEFLEET = "Tradeship info";
        public const string CTEXTFLEETMANAGEMENT = "Fleet management";
        public const string CTEXTFLEETTRANSFER = "Transfer ships/units";

        public const string CTEMPFLEET = "fleet";
        public const string CTEMPPLANET = "planet";

        // konfigurace
        public const string CSAVEHRAC = "hrac.sav";
        public const string CSAVEPLANET = "planet.sav";

        public static string CMODULCORVETTE = "Corvette";
        public static string CMODULCUIRASSIER = "Cuirassier";
        public static string CMODULFRIGATE = "Frigate";
        public static string CMODULDESTROYER = "Destroyer";
        public static string CMODULCRUISER = "Cruiser";
        public static string CMODULBATTLESHIP = "Battleship";
        public static string CBUILDSHIP = "BuildShip";
        public static string CTECHBASICRESEARCH = "Basic research";
        public static string CTECHFLEETSIZE = "Fleet navigation";
        public static string CTECHSHIPSIZE = "Ship construction";
        public static string CTECHGOV = "Government";
      
        ///  FONTY
        //   POPISKY NAHORE
        public static Font font10bold = new Font("Verdana", 10, FontStyle.Bold);
        public static Font font = new Font("Verdana", 9, FontStyle.Regular);
        public static Font fontbold = new Font("Verdana", 9, FontStyle.Bold);
        public static Font font8 = new Font("Verdana", 8, FontStyle.Regular);
        public static Font font8bold = new Font("Verdana", 8, FontStyle.Bold);

        // Brushe k tiskum
        public static SolidBrush brushlime = new SolidBrush(Color.Lime);
        public static Brush brushokr = new SolidBrush(Color.FromArgb(240, 140, 70));
        public static Brush brushgreen = new SolidBrush(Color.LightGreen);
        public static SolidBrush brushyellow = new SolidBrush(Color.FromArgb(0xdd, 0xdd, 0x00)); 
        public static SolidBrush brushwhite = new SolidBrush(Color.FromArgb(0xff, 0xff, 0xff));
        public static SolidBrush brushwhitefalse = new SolidBrush(Color.FromArgb(0xaa, 0xaa, 0xaa));
        public static SolidBrush brushred = new SolidBrush(Color.FromArgb(0xff, 0x00, 0x00));
        public static Pen penred = new Pen(new SolidBrush(Color.FromArgb(0xf0, 0x28,0x28))); 
        public static Pen penwhite = new Pen(new SolidBrush(Color.FromArgb(0xff, 0xff, 0xff)));
        public static Pen penyellow = new Pen(new SolidBrush(Color.FromArgb(0xdd, 0xdd, 0x00)));
        public static Pen penblueobeznice = new Pen(new SolidBrush(Color.FromArgb(0x00, 0x50, 0xaa)));

        //  OBRÁZKY
        // nahrávám zdroje Bitmap a nastavuji transparentnost jednotlivých barev
        public static Bitmap obrasteroidspasbig = utility.obr("pas_asteroids.bmp", Color.Black);
        public static Bitmap obrgraf3Dgreen = utility.obr("graf3Dgreen_hor.bmp", Color.Black);
        public static Bitmap obrgraf3Dred = utility.obr("graf3Dred_hor.bmp", Color.Black);
        public static Bitmap obrface = utility.obr(Properties.Resources.icon_face, Color.Black);  
        public static Bitmap obrexploze = utility.obr("exploze.bmp", Color.Black);
        public static Bitmap obrfood = utility.obr(Properties.Resources.icon_food, Color.Black);
        public static Bitmap obrveda = utility.obr(Properties.Resources.icon_veda, Color.Black);
        public static Bitmap obrprod = utility.obr(Properties.Resources.icon_prod, Color.Black);
        public static Bitmap obrcredit = utility.obr(Properties.Resources.icon_credit, Color.Black);          
        public static Bitmap obrkorupce = utility.obr(Properties.Resources.icon_korupce, Color.Black);
        public static Bitmap obrterraform = utility.obr(Properties.Resources.icon_terraform, Color.Black);
        public static Bitmap obrterraformminus = utility.obr(Properties.Resources.icon_terraform_minus, Color.Black);
        public static Bitmap obrbwfood = utility.obr("iconbw_food.bmp", Color.Black);
        public static Bitmap obrbwveda = utility.obr("iconbw_veda.bmp", Color.Black);
        public static Bitmap obrbwprod = utility.obr("iconbw_prod.bmp", Color.Black);
        public static Bitmap obrbwcredit = utility.obr("iconbw_credit.bmp", Color.Black);
        public static Bitmap obrweaptank = utility.obr(Properties.Resources.icon_weap_tank, Color.Black);
        public static Bitmap obrweapfighter = utility.obr(Properties.Resources.icon_weap_fighter, Color.Black);
        public static Bitmap obrweapinfantry = utility.obr(Properties.Resources.icon_weap_infantry, Color.Black);
        public static Bitmap obrasteroids = utility.obr(Properties.Resources.asteroids, Color.Black);
        public static Bitmap obrship_w = utility.obr(Properties.Resources.icon_ship_w, Color.Black);  
        public static Bitmap obrship_g = utility.obr(Properties.Resources.icon_ship_g, Color.Black); 
        public static Bitmap obrshiptank_w = utility.obr(Properties.Resources.icon_ship_tank_w, Color.Black); 
        public static Bitmap obrshipfighter_w = utility.obr(Properties.Resources.icon_ship_fighter_w, Color.Black); 
        public static Bitmap obrshiptank_g = utility.obr(Properties.Resources.icon_ship_tank_g, Color.Black); 
        public static Bitmap obrshipfighter_g = utility.obr(Properties.Resources.icon_ship_fighter_g, Color.Black); 
        public static Bitmap obrshiptank_r = utility.obr(Properties.Resources.icon_ship_tank_r, Color.Black);
        public static Bitmap obrshipfighter_r = utility.obr(Properties.Resources.icon_ship_fighter_r, Color.Black); 
        public static cvlak vlak = new cvlak(0, "vlak", "vlaka"); // jmeno za vzor slova rychlost
        public static Bitmap obrpanacek = utility.obr(Properties.Resources.icon_panacek, Color.Black);
        public static Bitmap obrroadcon = utility.obr("icon_roadcon.bmp", Color.Black);
        public static Bitmap obrstarobecne = utility.obr("star_obecne.bmp", Color.Black);
        public static Bitmap obrspaceoverteren = utility.obr("space_cast.bmp", Color.Black);       
        public static Bitmap obrhappy = utility.obr(Properties.Resources.icon_happy, Color.Black);
        public static Bitmap obrunhappy = utility.obr(Properties.Resources.icon_unhappy, Color.Black);
        public static Bitmap obrunhappy_small = utility.obr(Properties.Resources.icon_unhappy_small, Color.Black);
        public static Bitmap obrfleet = utility.obr("fleet_near_planet.bmp", Color.Black);
        public static Bitmap obrtradeship = utility.obr("tradeship01.bmp", Color.Black);
        public static Bitmap obrtradeshipicon = utility.obr("icon_tradeship.bmp", Color.Black);
        public static Bitmap obrplanet = utility.obr(Properties.Resources.icon_planet, Color.Black);
        public static Bitmap obrterenbattleground = utility.obr("planet_teren.bmp", Color.Black);       
        public static Bitmap obrpoledostupne = utility.obr("pole_green.bmp", Color.Black);        
        public static Bitmap obrpoleobsazene = utility.obr("pole_red.bmp", Color.Black);        
        public static Bitmap obrpoledostupne_light = utility.obr("pole_green_light.bmp", Color.Black);
        public static Bitmap obrcesta_end = utility.obr("pole_rail_end.bmp", Color.Black);
        public static Bitmap obrcesta_ns = utility.obr("pole_rail_ns.bmp", Color.Black);
        public static Bitmap obrcesta_ew = utility.obr("pole_rail_ew.bmp", Color.Black);       
        /// <summary>
        /// These three cdruhpole are shared templates. nacti builds a fresh field per resource
        /// instead of reusing poleground, so each field can carry its own Surovinadruh.
        /// </summary>
        public static cdruhpole polepomocne = new cdruhpole(0, "Terrain", " ", "pole_pomocne.bmp", "obr_bteren.bmp", 0, 0);
        public static cdruhpole poleground = new cdruhpole(0, "Terrain", " ", "pole.bmp", "obr_bteren.bmp", 0, 0);
        public static cdruhpole polespace = new cdruhpole(0, "Space", " ", "pole_space.bmp", "obr_bspace.bmp", 0, 1);

        /// <summary>
        /// nacti fills the definition lists from the xml folder; before that they are empty.
        /// </summary>
        public static mujarraylist adruhstar = new mujarraylist();
        public static mujarraylist adruhplanet = new mujarraylist();    
        public static mujarraylist adruhstavba = new mujarraylist();
        public static mujarraylist asurovinadruh = new mujarraylist();
        public static mujarraylist apolesurovinadruh = new mujarraylist();
        public static mujarraylist amodules = new mujarraylist();
        public static mujarraylist ashipclass = new mujarraylist();
        public static mujarraylist adruhfleet = new mujarraylist();

        /// <summary>
        /// nastavhrace refills this list, and nactihru replaces it wholesale with the list from the
        /// save.
        /// </summary>
        public static mujarraylist ahrac = new mujarraylist(); // v projektu neni protože se generuje v kodu
        public static mujarraylist aciv = new mujarraylist(); // v projektu neni protože se generuje v kodu
        /// <summary>
        /// iqstavba walks this list in file order, so the order of iq_stavba.xml sets which rule
        /// wins.
        /// </summary>
        static mujarraylist aiqstavba = new mujarraylist(); // v projektu neni protože se generuje v kodu

        /// <summary>
        /// tah clears this list at the start of each turn, so it only ever holds the current turn's
        /// reports.
        /// </summary>
        static mujarraylist areport = new mujarraylist();

        /// <summary>
        /// nacti overwrites both sizes with the width and height of the main form.
        /// </summary>
        public static int tactmapdelka = 800;
        public static int tactmapsirka = 600;
        /// <summary>
        /// This is 0 for a new game and tah increments it before anyone moves, so the first turn
        /// played is turn 1.
        /// </summary>
        public static int tahpocet = 0;
       
        public static cprehravac prehravac;
        /// <summary>
        /// This is the index into ahrac of the player whose turn it is. aktualnihrac reads the list
        /// at this position, and ulozhru saves it along with the players.
        /// </summary>
        static int ihrac = 0;
       
        /// <summary>
        /// The path ends in "/" so file names such as nastaveni.xml can be appended directly. It is
        /// read once, when the type is initialised.
        /// </summary>
        public static string adresar = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/Galaxie" + CCVERZE + "/";
               
        /// <summary>
        /// This is captured at type initialisation, so later changes of the current directory do
        /// not affect it. Save files, by contrast, use the relative "save/" path.
        /// </summary>
        public static string adresaraplikace = Directory.GetCurrentDirectory();

        public static string Turn
        {
            get
            {
                // Integer division gives the year and the remainder gives the month, padded to two
                // digits by "0#". Example: tahpocet 25 gives 2500 + 2 = 2502 and 25 % 12 + 1 = 2,
                // so the result is "2502/02 A.D.".
                return ((CTURNSTART) + (tahpocet / CTURNDELIMITER)).ToString() + "/" + ((tahpocet % CTURNDELIMITER) + 1).ToString("0#") + " A.D.";
            }
        }
        public static bool Turn_konecroku
        {
            get
            {
                // True at turn 1 and at every multiple of 12, which includes 0 (so 0, 1, 12, 24
                // and so on).
                if (tahpocet == 1 || tahpocet % CTURNDELIMITER == 0) return true;
                else return false;
            }
        }

        /// <summary>
        /// An instance property that returns a new identity ColorMatrix on every read. Callers can
        /// change it without affecting anyone else.
        /// </summary>
        public ColorMatrix Colormatrix_get
        {
            get        {
                return new ColorMatrix();
            }
        }

        public static chrac aktualnihrac
        {
            get
            {
                // Returns null when there are no players yet, for example before nastavhrace or
                // nactihru has run.
                if (ahrac.Count > 0) return (chrac)ahrac[ihrac];
                else return null;
            }
        }

        /// <summary>
        /// Returns the first player in list order whose human flag is set, or null when there is
        /// none.
        /// </summary>
        public static chrac humanhrac
        {
            get
            {
                chrac hm = null;
                foreach (chrac hrac in ahrac)
                {
                    if (hrac.human)
                    {
                        hm = hrac;
                        break;
                    }    
                }
                return hm;
            }
        }

        /// <summary>
        /// Must run once before a game starts. It creates the settings folder if needed, takes the
        /// map size from the main form, and loads every definition list before cmapa.nacti runs
        /// last.
        /// </summary>
        public static void nacti(Form1 fhlavni)
        {
            utility.createdirifnoexist(adresar);
            tactmapdelka = fhlavni.Width;
            tactmapsirka = fhlavni.Height;           
            adruhstar.nactixml("xml\\stars_druh.xml", CSTARDRUH);
            adruhplanet.nactixml("xml\\planets_druh.xml", CPLANETDRUH);
            asurovinadruh.nactixml("xml\\resources.xml", CSUROVINADRUH);
            cdruhpole pole;         
            // This loop relies on asurovinadruh being loaded just above. It adds one Terrain field
            // per resource type, in the same order as asurovinadruh. The list is appended to and
            // never cleared here.
            foreach (csurovinadruh surovinadruh in asurovinadruh)
            {                
                pole = new cdruhpole(0, "Terrain", " ", "pole.bmp", "obr_bteren.bmp", 0, 0);
                pole.Surovinadruh = surovinadruh;
                apolesurovinadruh.Add(pole);
            }
            
            adruhstavba.nactixml("xml\\stavba_druh.xml", CSTAVBADRUH); 
            adruhfleet.nactixml("xml\\fleet_druh.xml", CFLEETDRUH);
            amodules.nactixml("xml\\modules.xml", CMODUL_DRUH); 
            ashipclass.nactixml("xml\\ship_class.xml", CSHIP_CLASS);                                                                                                               
            adruhfleet.nactixml("xml\\fleet_druh.xml", CFLEETDRUH);
            aciv.nactixml("xml\\civ.xml", CCIV);
            aiqstavba.nactixml("xml\\iq_stavba.xml", CIQSTAVBA);           
            cmapa.nacti(fhlavni, true);
        }
        /// <summary>
        /// Only Czech triggers a lookup, keyed by the control's Name. For English, or when
        /// ResourceManager finds no key and returns null, the designer text stays as it is.
        /// </summary>
        public static void lokalizace(Control objekt)
        {
            string result=null;
            switch(jazyk)
            {
                case TypJazyk.czech:
                        result = lokalizace_cz.ResourceManager.GetString(objekt.Name);
                         break;
            }
         
            if(result!=null)
            {
                objekt.Text = result;
            }
           
        }
        /// <summary>
        /// Same lookup as the Control overload, applied to menu and toolbar items by their Name.
        /// </summary>
        public static void lokalizace(ToolStripItem objekt)
        {
            string result = null;
            switch (jazyk)
            {
                case TypJazyk.czech:
                    {
                        result = lokalizace_cz.ResourceManager.GetString(objekt.Name);
                        break;
                    }
            }

            if (result != null)
            {
                objekt.Text = result;
            }

        }
        /// <summary>
        /// Deletes only the top-level files in adresar whose extension is exactly ".tmp".
        /// FileInfo.Extension includes the dot, and the comparison is case-sensitive, so ".TMP"
        /// files are kept.
        /// </summary>
        public static void deletetemp()
        {
            DirectoryInfo adres = new DirectoryInfo(adresar);
            FileInfo soubor;
            FileInfo[] soubory = adres.GetFiles();
            for (int a = 0; a < soubory.Length; a++)
            {
                soubor = soubory[a];
                if (soubor.Extension == ".tmp") soubor.Delete();
            }
        }

        /// <summary>
        /// Creates six players in a fixed order, and player i takes aciv[i]. civ.xml must therefore
        /// supply at least six civilisations, or the index or cast throws. Only player 0 is human.
        /// </summary>
        public static void nastavhrace()
        {
            ihrac = 0;
            tahpocet = 0; // a new game starts in 2500 (turn 0)
            ahrac.Clear();           
            ahrac.Add(new chrac(0, "Hrac1", true, (cciv)aciv[0]));
            ((chrac)ahrac[0]).newgame("Vega");
            ahrac.Add(new chrac(1, "Hrac2", false, (cciv)aciv[1]));
            ((chrac)ahrac[1]).newgame("Calloni02");
            ahrac.Add(new chrac(2, "Hrac3", false, (cciv)aciv[2]));
            ((chrac)ahrac[2]).newgame("Maui02");
            ahrac.Add(new chrac(3, CCIVPIRATES, false, (cciv)aciv[3]));
            ((chrac)ahrac[3]).newgame("Lindos");
            ahrac.Add(new chrac(4, CCIVREBELS, false, (cciv)aciv[4]));
            ((chrac)ahrac[4]).newgame("");
            ahrac.Add(new chrac(5, CCIVTRADERS, false, (cciv)aciv[5]));
            ((chrac)ahrac[5]).newgame("");
            // Leaves ihrac at 0 on return, whatever the newgame calls above did.
            ihrac = 0;
        }
        /// <summary>
        /// Order matters: the old players and map objects go first, then new players are created.
        /// The NewGame dialog is modal, so the first tah runs only after it is closed.
        /// </summary>
        public static void newgame()
        {
            ahrac.Clear();
            cmapa.destroyall(); 
            nastavhrace();
            Freport f1 = new Freport(TypZprava.NewGame,null);
            f1.ShowDialog(); 
            tah(); 
        }
        /// <summary>
        /// Returns a new list of building definitions whose typpole matches. The list is empty when
        /// none match, and adruhstavba itself is not changed.
        /// </summary>
        public static mujarraylist adruhstavbavyber(TypPole typpole)
        {
            mujarraylist seznam = new mujarraylist();
            foreach (cdruhstavba dstavba in adruhstavba)
            {
                if (dstavba.typpole == typpole ) seznam.Add(dstavba);
            }
            return seznam;
        }
        public static chrac hrac(int hracindex)
        {
            return ((chrac)ahrac.najdi(hracindex));
        }       
        /// <summary>
        /// Stops the main form's timer while the modal log is open and restarts it once the log
        /// closes. Returns whether there was anything to show.
        /// </summary>
        public static bool report()
        {
            if (areport.Count>0)
            {
                cmapa.fhlavni.timerstop();
                Freport_log f1 = new Freport_log(areport);
                f1.ShowDialog();
                cmapa.fhlavni.timerstart();
                return true;
            }  
            else return false;           
        }
        /// <summary>
        /// The index is Count + 1, so numbering starts at 1 and runs on in order within a turn,
        /// since tah clears the list.
        /// </summary>
        public static void reportadd(string jmeno,cgmapobject mapobjekt,string popis)
        {
            areport.Add(new caplikace.creport(areport.Count + 1,jmeno, mapobjekt, popis));
        }
        /// <summary>
        /// Advances the turn and finds the next player to act. Each player's own tah returns true
        /// when play should stop at that player. That player then gets radar detection, its story
        /// step and the report log. Players returning false are skipped.
        /// </summary>
        public static void tah()
        {    
            bool humanexist=true;
            areport.Clear();
            tahpocet++;
            ihrac++;
            // Example with six players: stepping ihrac onto 5, the last index, writes a diagnostic
            // through errortxt and sends play back to player 0.
            if(ihrac==(ahrac.Count-1)) // count -1 protože dva začínají ve 13 0..12
            {
                utility.errortxt(-1, ihrac.ToString() + " * ,*  " + ahrac.Count.ToString());
                ihrac=0;
            }
            // humanexist is only set false when the index wraps past the end. A second full wrap
            // with no player returning true ends the loop with the game-over message, leaving
            // ihrac equal to Count.
            while(ihrac<ahrac.Count)
            {             
                if (((chrac)ahrac[ihrac]).tah())
                {                    
                    cmapa.radardetect();
                    aktualnihrac.pribeh();
                    report();                
                    break;
                }
                else
                {
                    ihrac++; 
                    if(ihrac==ahrac.Count&&!humanexist) 
                    {
                        utility.errortxt(-1, "Game over, All humans player destroyed");
                        break;
                    }
               
                    if(ihrac==ahrac.Count)  
                    {
                        ihrac=0;
                        humanexist=false;
                    }
                }
            }
            // After the loop every player's fleet control runs, then the map is redrawn and the
            // info panel shows the current player.
            foreach (chrac h in ahrac)
                h.fleetcontrolsesmazanim();
                // nekobuguji se pri tahu mohou smazat v jiným tahu jakýkoliv objekt na mapě
            cmapa.prekresli();        
            aktualnihrac.infopanel(cmapa.fhlavni);
        }

        /// <summary>
        /// Checks the rules in aiqstavba in list order, and the first whose postav accepts seznam
        /// and velikost wins. Its jmeno is then looked up in adruhstavba. Returns null when no rule
        /// accepts.
        /// </summary>
        public static cdruhstavba iqstavba(cseznam seznam, int velikost)
        {
            cdruhstavba returnstavba = null;
            foreach (ciqstavba iqstavba in aiqstavba)
            {               
                if (iqstavba.postav(seznam,velikost))
                {
                    returnstavba = ((cdruhstavba)adruhstavba.najdi(iqstavba.jmeno));
                    break;
                }
            }
            return returnstavba;
        }
    
        /// <summary>
        /// Reads "save/" plus jmeno relative to the current directory. The root object must be a
        /// mujarraylist, or the cast throws. File and deserialization exceptions are passed on to
        /// the caller.
        /// </summary>
        public static mujarraylist load(string jmeno)
        {
            mujarraylist data;
            BinaryFormatter binform = new BinaryFormatter { Binder = new savebinder() };
            using (Stream openFileStream = File.OpenRead("save/" + jmeno))
                data = (mujarraylist)binform.Deserialize(openFileStream);
            return data;
        }
        /// <summary>
        /// Load reads only what a save holds: the game's own types and the framework types in it
        /// (pictures, colours, lists and the fleet's delegate); any other type is refused.
        /// </summary>
        class savebinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Framework types accepted besides the game's own assembly. The generic entries are
            /// open definitions, because povoleny compares a constructed type's definition and its
            /// arguments separately. The delegate holder entries let the fleet's delegate be
            /// rebuilt.
            /// </summary>
            static readonly Type[] povolene = { typeof(string), typeof(int), typeof(Bitmap), typeof(Color),
                typeof(System.Collections.Generic.List<>), typeof(System.Collections.Generic.KeyValuePair<,>),
                Type.GetType("System.DelegateSerializationHolder"), Type.GetType("System.DelegateSerializationHolder+DelegateEntry"),
                Type.GetType("System.Reflection.MemberInfoSerializationHolder") };

            /// <summary>
            /// Resolves the type from its name and assembly. A type that does not resolve (null) or
            /// is not allowed throws, which aborts the whole load.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type t = Type.GetType(typeName + ", " + assemblyName);
                if (!povoleny(t)) throw new System.Runtime.Serialization.SerializationException("No type of a saved game: " + typeName);
                return t;
            }

            /// <summary>
            /// Constructed generics are checked recursively. For example, List&lt;chrac&gt; passes
            /// because List&lt;&gt; is listed and chrac lives in the game's assembly, while
            /// List&lt;Form&gt; fails because Form's assembly is neither.
            /// </summary>
            static bool povoleny(Type t)
            {
                if (t != null && t.IsConstructedGenericType)
                    return povoleny(t.GetGenericTypeDefinition()) && Array.TrueForAll(t.GetGenericArguments(), povoleny);
                return t != null && (t.Assembly == typeof(caplikace).Assembly || Array.IndexOf(povolene, t) >= 0);
            }
        }
        // hra se uklada jednim grafem, aby planety a hraci dal sdileli tytez objekty (vlastnik, cile flotil)
        public static void ulozhru()
        {
            // Creates the save folder relative to the current directory, or does nothing if it
            // exists.
            Directory.CreateDirectory("save");
            // File.Create overwrites any earlier save of the same name.
            Stream saveFileStream = File.Create("save/" + CSAVEHRAC);
            // The order of the four items is the contract with nactihru: [0] players, [1] planets,
            // [2] tahpocet, [3] ihrac. The two integers are stored boxed.
            new BinaryFormatter().Serialize(saveFileStream, new mujarraylist { ahrac, cmapa.aplanet, tahpocet, ihrac });
            saveFileStream.Close();
        }
        /// <summary>
        /// Replaces players, planets, turn counter and current index from the save, reading them
        /// back by the positions ulozhru wrote. If there is no save it only reports the fact and
        /// changes nothing.
        /// </summary>
        public static void nactihru()
        {
            if (!File.Exists("save/" + CSAVEHRAC)) { utility.errortxt(-1, "No saved game."); return; }
            mujarraylist data = load(CSAVEHRAC);
            ahrac = (mujarraylist)data[0];
            cmapa.aplanet = (mujarraylistmap)data[1];
            tahpocet = (int)data[2];
            ihrac = (int)data[3];
            // Runs after all four values are restored, so the map and the info panel work from the
            // loaded player list.
            cmapa.najdiobjekt(null);
            aktualnihrac.infopanel(cmapa.fhlavni);
        }
        /// <summary>
        /// Maps the language to "cz" or "en", defaulting to "en". It then writes root nastaveni
        /// with the elements lang, audio and bitva, each holding one attribute, under the same
        /// names xmlnactikonfiguraci reads. prehravac must already exist, or reading its URL
        /// throws.
        /// </summary>
        public static void xmlulozkonfiguraci()
        {
            string jazyktxt = "en";
            switch (jazyk)
            {
                case TypJazyk.czech:
                    jazyktxt = "cz";
                    break;
                case TypJazyk.english:
                    jazyktxt = "en";
                    break;
            }
            XmlTextWriter writer = null;
            try
            {
                writer = new XmlTextWriter(new StreamWriter(adresar + "nastaveni.xml"));
                writer.WriteStartDocument();               
                    writer.WriteStartElement("nastaveni");
                    //ukládám informaci do xml p1,p2,p3
                    writer.WriteStartElement("lang");                
                    writer.WriteAttributeString("jazyk", jazyktxt);
                    writer.WriteEndElement();

                    writer.WriteStartElement("audio");  
                        writer.WriteAttributeString("hudba", prehravac.URL);
                    writer.WriteEndElement();

                    writer.WriteStartElement("bitva");
                    writer.WriteAttributeString("autobitva", caplikace.autobitvaoption.ToString());
                    writer.WriteEndElement();  
                    
                writer.WriteEndDocument();
            }
            finally
            {          
                // The writer is closed in the finally block, so a failure while writing still
                // releases the file.
                if (writer != null) writer.Close();
                
            }
        }
        /// <summary>
        /// Reads settings element by element. A missing attribute makes the indexer return null,
        /// and Trim then throws, is caught and shows a message while the default is kept. When
        /// autobitva is missing, Convert.ToInt32(null) returns 0 with no message; non-numeric text
        /// throws FormatException and shows the message.
        /// </summary>
        public static void xmlnactikonfiguraci()
        {            
            string hudba="";
            string jazyktxt="en";
            XmlReader reader;          
            if (File.Exists(adresar +"nastaveni.xml"))
            { 
                // Any DTD in the file is skipped instead of being processed.
                reader = new XmlTextReader(adresar +"nastaveni.xml") { DtdProcessing = DtdProcessing.Ignore };
                try
                {
                    while (reader.Read())
                    {
                        switch (reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                {                                   
                                    if (reader.Name.Equals("lang") && reader.HasAttributes)
                                    {
                                        try
                                        {
                                            jazyktxt = reader["jazyk"].Trim(); 
                                        }
                                        catch
                                        {
                                            MessageBox.Show("Zastarala XML ");                                      
                                        }
                                    }
                                    if (reader.Name.Equals("audio") && reader.HasAttributes)
                                    {
                                        try
                                        {
                                            hudba = reader["hudba"].Trim();


                                        }
                                        catch
                                        {
                                            MessageBox.Show("Zastarala XML ");
                                        }
                                    }
                                    if (reader.Name.Equals("bitva") && reader.HasAttributes)
                                    {
                                        try
                                        {
                                            caplikace.autobitvaoption = Convert.ToInt32(reader["autobitva"]);
                                        }
                                        catch
                                        {
                                            MessageBox.Show("Zastarala XML ");
                                        }
                                    }
                                    break;
                                }
                            default:
                                {                                  
                                    break;
                                }
                        }
                    }                   
                }
                finally
                {                    
                    reader.Close();
                    
                }
                // Language is set only when the file exists. Any code other than "cz", including a
                // blank one, selects English.
                switch (jazyktxt)
                {
                    case "cz":
                        {
                            jazyk = TypJazyk.czech;
                            break;
                        }
                    default:
                        {
                            jazyk = TypJazyk.english;
                            break;
                        }
                }
            }
             // prehravac is created whether or not the file exists, with an empty string when no
             // music was read. This is why this method has to run before xmlulozkonfiguraci.
             prehravac = new cprehravac(hudba);            
        }

        #region reportclass
        /// <summary>
        /// One line of the turn log. It may point at a map object, and clicking it either focuses
        /// that object or, for a report without one, acts on its name.
        /// </summary>
        public class creport : cbase
        {                       
            cgmapobject mapobjekt; // může být null která se zobrazi pro otevření formuláře ridící
            string popis;
            public creport(int index,string jmeno, cgmapobject mapobjekt, string popis)
                : base(index,jmeno)
            {                
                this.mapobjekt = mapobjekt;
                this.popis = popis;             
            }
            /// <summary>
            /// Fills row i of the grid. The name column shows the map object's name when there is
            /// one, otherwise the report's own jmeno.
            /// </summary>
            protected override void gridupdateradek(DataGridView grid, int i)
            {
                grid["cid", i].Value = this.index;
                if (mapobjekt != null) grid["cjmeno", i].Value = mapobjekt.jmeno; // pouzivám třídu a pokud existuje pouziji jmeno
                else grid["cjmeno", i].Value = jmeno;
                grid["cpopis", i].Value = popis;
            }
            /// <summary>
            /// With a map object, the map is focused on it, and a planet also opens its form.
            /// Without one, only a report named exactly CBUTTONDESIGN opens the workshop as a modal
            /// dialog; any other such report does nothing.
            /// </summary>
            public void click()
            {
                if (mapobjekt!=null)
                {
                    cmapa.najdiobjekt(mapobjekt); // inicializuje hrace prekresli mapu a fleetinfo(zaroven hledá objekt v seznamu hrace)                        
                    // listbox sele, zamerim se na planetu ovladacu farmu                 
                    if (mapobjekt is cplanet) ((cplanet)mapobjekt).showform();
                }
                else
                {
                    if(jmeno==CBUTTONDESIGN)
                    {
                        Fworkshop f1 = new Fworkshop();
                        f1.ShowDialog();
                        
                    }                   
                }
            }          
        }
        #endregion
    }
}
