/*
 * Models a fleet on the map as a list of ships in aship. cfleet limits which ships may join and
 * moves the fleet each turn toward cx, cy, which is either a clicked point or a followed object.
 * For computer players it also steers fleets toward colonizable planets, human planets or human
 * fleets. tah runs one turn in a fixed order: AI targeting, combat, following, movement, merging
 * into a followed human fleet, shipyard repair and panel refresh. Capacity helpers compare hangar
 * and transport totals with fighter and ground counts, both to drop overloaded units and to draw
 * them. xmlfor3D and xmlfor3Dafter pass a battle to a 3D view and back through a file, and
 * cfleettrade is a trader fleet that empties itself on reaching its route's destination.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using nutility;
using System.Windows.Forms;
using System.Xml;

namespace server4
{
    /// <summary>
    /// A movable fleet. druh is kept again with the narrower cdruhfleet type, and cx, cy hold the
    /// destination that tah moves x, y toward.
    /// </summary>
    [Serializable]
    public class cfleet : cfleetplanet
    {
        //druh tohoto objektu, sámotný objekt je nějakým polymorfismem
        protected cdruhfleet druh;

        private cfleet.druhlode dcolonyin = new cfleet.druhlode(colonyin);
        private static Random nahoda = new Random(); // one generator, so convoys rolling in one turn roll apart
        /// <summary>
        /// The followed object. While it is set, tah copies its centre into cx, cy each turn, and
        /// cilok merges this fleet into it when it is a human fleet in range.
        /// </summary>
        private cfleetplanet cilobjekt;
        /// <summary>
        /// Cached AI colonization target, kept across turns until colonizetest fails for it.
        /// </summary>
        private cplanet cilplanetcolonize;
        /// <summary>
        /// Cached AI target among human planets, kept only while it stays human and this fleet
        /// still carries ground units.
        /// </summary>
        private cplanet cilplanethuman;
        /// <summary>
        /// Destination coordinates. When they equal x, y the fleet stands still, and kresli draws
        /// no target line.
        /// </summary>
        private long cx;
        private long cy;
        /// <summary>
        /// Set by click on an own, movable fleet. While it is true, tah does not move the fleet,
        /// and cil(x, y, up) accepts a new destination.
        /// </summary>
        private bool mousedown = false;
        /// <summary>
        /// Recomputed every turn in tah and true only after a shipyard repair that turn. kresli
        /// shows a label while it is set.
        /// </summary>
        private bool servis = false;
        /// <summary>
        /// Returns the first ship whose class is a space station, or null. A non-null result makes
        /// the whole fleet a station: it has no speed, takes no destination and accepts only
        /// fighters.
        /// </summary>
        public cship Spacestation
        {
            get
            {
                cship st = null;
                foreach (cship s in aship)
                    if (s.druh.trida.Spacestation) { st = s; break; }
                return st;
            }
        }

        /// <summary>
        /// The destination starts at the fleet's own position, so a new fleet stays put until a
        /// target is set.
        /// </summary>
        public cfleet(int index, long x, long y, string jmeno, cdruhfleet druh, chrac hrac) : 
            base(index, x,y,jmeno,druh)
        {
            this.druh = druh;
            cx = x;
            cy = y;
            this.hrac = hrac;
        }

        //vrací zda byla lod přidána do flotily a důvod proč nebyla přidána
        public override cbase.Typerroraddship addship(cship pship)
        {
            // Station ships are always refused. A Ship-class unit is accepted only while the Ship
            // count is below caplikace.aktualnihrac's CTECHFLEETSIZE level. For example, with
            // level 4 and 4 ships aboard, the result is Maxfleet.
            if (!pship.druh.trida.Spacestation)
                if (pship.druh.trida.Ship)
                {
                    if (pocet(TypStroje.Ship) <
                        caplikace.aktualnihrac.sciencelevel(caplikace.CTECHFLEETSIZE))
                    {
                        // A fleet that already holds a station accepts nothing but fighters.
                        if ((Spacestation!=null) && (!pship.druh.trida.Fighter))
                            return Typerroraddship.Spacestationfleet;
                        else
                        {
                            base.addship(pship);
                            // Radar range is recomputed because the new ship may carry the largest
                            // radar.
                            radarrange();
                            return Typerroraddship.OK;
                        }
                    }
                    else
                        return Typerroraddship.Maxfleet;
                }
                else
                {
                    // Units that are not Ship class (fighters, ground units) are added with no
                    // fleet-size check, a station takes only fighters. Their hangar and transport
                    // limits are enforced later by kapacitakontrola.
                    if ((Spacestation!=null) && (!pship.druh.trida.Fighter))
                        return Typerroraddship.Spacestationfleet;
                    base.addship(pship);
                    return Typerroraddship.OK;
                }
            else return Typerroraddship.Spacestationnomove;
        }

        /// <summary>
        /// The ship is removed from the source fleet only after addship accepts it, so a refused
        /// ship stays where it was. The returned reason lets callers report the refusal.
        /// </summary>
        public override cbase.Typerroraddship transfership(cfleetplanet fleetpuv, cship ship)
        {
            Typerroraddship o = addship(ship);
            if (o == Typerroraddship.OK)
            {
                fleetpuv.aship.Remove(ship);
                this.radarrange();
            }
            return o;
        }

        /// <summary>
        /// Takes the ship named in column 0 of the grid's current row, transfers it and shows one
        /// message box per refusal reason. An empty grid does nothing.
        /// </summary>
        public override void transfership(cfleetplanet fleetpuv, DataGridView grid)
        {
            if (grid.RowCount > 0)
            {
                cship sh = (server4.cship)fleetpuv.aship.najdi(grid[0, grid.CurrentRow.Index].Value.ToString());
                cbase.Typerroraddship tom = transfership(fleetpuv, sh);
                
                if (tom == Typerroraddship.Maxfleet)
                    MessageBox.Show("Vaše technologická úroveň v oblasti navigace neumožňuje sestavit flotilu větší než " + caplikace.aktualnihrac.sciencelevel(caplikace.CTECHFLEETSIZE).ToString() + " lodí!, Orientujte se na výzkum 'Fleet navigation'.", "Hlášení!");
                if (tom == Typerroraddship.Spacestationfleet) 
                    MessageBox.Show("Do vesmirné stanice lze umístit pouze stíhačky.", "Hlášení!");
                if (tom == Typerroraddship.Spacestationnomove)
                    MessageBox.Show("Vesmírnou stanici nelze přemísťovat!", "Hlášení!");
            }
        }

        /// <summary>
        /// Creates a new fleet for the current player, offset by 10 on both axes, and moves the
        /// ship of the grid's current row into it. The grid must have a current row.
        /// </summary>
        public cfleetplanet split(DataGridView grid)
        {
            cfleetplanet fleetnew = caplikace.aktualnihrac.newfleet(xget + 10, yget + 10);
            fleetnew.transfership(this,
                (cship)aship.najdi(grid[0, grid.CurrentRow.Index].Value.ToString()));
            return fleetnew;
        }

        #region Pohyb

        /// <summary>
        /// Sets the destination only while mousedown is armed by an earlier click, and returns
        /// whether it did. A call with up true still applies its point before clearing the flag.
        /// </summary>
        public bool cil(long cx, long cy, bool up)
        {
            bool fakt = false;
            if (mousedown)
            {
                this.cil(cx, cy);
                fakt = true;
            }
            if (up) mousedown = false;
            return fakt;
        }

        /// <summary>
        /// Stations never get a destination. Any followed object is dropped. A point inside the
        /// fleet's own image rectangle is ignored, so clicking the fleet itself does not move it.
        /// </summary>
        private void cil(long cx, long cy)
        {
            if (this.Spacestation == null)
            {
                cilobjekt = null;
                if (!utility.inobdelnikoblast(cx, cy, x, y, x + druh.Obrwidth_get, y + druh.Obrheight_get))
                {
                    this.cx = cx;
                    this.cy = cy;
                }
            }
        }

        /// <summary>
        /// Makes the fleet follow o, and tah then refreshes cx, cy from o's centre each turn.
        /// Targeting itself, or being a station, leaves the current target unchanged.
        /// </summary>
        public void cil(cfleetplanet o)
        {
            mousedown = false;
            if (this != o) if (this.Spacestation == null)
            {
                cilobjekt = o;
                cx = o.xget;
                cy = o.yget;
                mousedown = false;
            }
        }

        /// <summary>
        /// When the followed object is a human fleet within CRANGEFLEETMAX, this fleet's ships move
        /// into it and the target is dropped. The return value tells whether the fleet stands
        /// exactly on cx, cy.
        /// </summary>
        public bool cilok()
        {
            if (cilobjekt != null)
            {
                if (cilobjekt is cfleet) if (cilobjekt.Human)
                    {
                        if (this.vzdalenost(cilobjekt) < caplikace.CRANGEFLEETMAX)
                        {
                            bool presun = true;
                            // Each pass restarts the enumeration and transfers only the first
                            // remaining ship, which transfership removes from aship. The first
                            // refusal ends the loop, so a refused ship is not retried forever.
                            while (aship.Count > 0 && presun)
                            {
                                foreach (cship s in aship)
                                {
                                    presun = ((cfleet)cilobjekt).transfership(this, s) == Typerroraddship.OK;
                                    break;
                                }
                            }
                            ((cfleet)cilobjekt).kapacitakontrola(); //smaže prebytek transportu pokud to nepotřebuje
                            cilobjekt = null;
                        }
                    }
            }
            if (x == cx && y == cy) return true; else return false;
        }
        #endregion
        /// <summary>
        /// Radar is the largest radar of any ship, or 0 for an empty fleet, and is set before the
        /// base class handles it.
        /// </summary>
        protected override void radarrange()
        {
            radar = 0;
            foreach (cship s in aship)
                if (s.druh.radar > radar) radar = s.druh.radar;
            base.radarrange();
        }

        #region Pomocné funkce
        /// <summary>
        /// Selector for colonyinfleet: it returns the ship when its type can colonize, otherwise
        /// null.
        /// </summary>
        static private cship colonyin(cship s)
        {
            if (s.druh.colony) return s; else return null;
        }

        /// <summary>
        /// Returns the first ship for which the selector gives non-null, or null when no ship
        /// matches or the fleet is empty.
        /// </summary>
        private cship colonyinfleet(cfleet.druhlode d)
        {
            cship c = null;
            foreach (cship s in aship)
            {
                c = d(s);
                if (c != null)
                {
                    break;
                }
            }
            return c;
        }

        /// <summary>
        /// Returns the first ship whose type has the constructor flag, or null.
        /// </summary>
        private cship constructorinfleet()
        {
            cship c = null;
            foreach (cship s in aship)
                if (s.druh.constructor)
                {
                    c = s;
                    break;
                }
            return c;
        }

        /// <summary>
        /// Starts from cmapa's distance to the nearest map object and lowers it to any closer
        /// station fleet of the owner. The result is compared with CRANGESPACESTATIONMIN to allow a
        /// new station.
        /// </summary>
        private long constructionstationrange()
        {

            long r = cmapa.rangenearestobjekt(this);
            foreach (cfleet q in Hrac.afleet)
                if (q.Spacestation != null)
                    if (q.vzdalenost(this) < r) r = q.vzdalenost(this);
            return r;
        }

        /// <summary>
        /// Requires a constructor in this fleet. Returns the first of the owner's station fleets
        /// within CRANGEFLEETMAX, or null.
        /// </summary>
        public cfleet constructionupgradeinrange()
        {
            cfleet stat = null;
            if (constructorinfleet() != null)
                foreach (cfleet q in Hrac.afleet)
                    if (q.Spacestation != null)
                        if (q.vzdalenost(this) < caplikace.CRANGEFLEETMAX)
                        {
                            stat = q;
                            break;
                        }
            return stat;
        }


        /// <summary>
        /// Returns a colony ship only when some colonizable planet lies within
        /// CRANGEFLEETPLANETMAX, otherwise null.
        /// </summary>
        private cship colonyshipnearlanet()
        {
            cship c = null;
            cplanet pl = nearplanethabitable();
            if (pl != null) c = colonyinfleet(new cfleet.druhlode(colonyin));
            return c;
        }

        /// <summary>
        /// Uses up one colony ship on the first colonizable planet in range and colonizes it for
        /// the owner. Returns that planet, or null when nothing was done.
        /// </summary>
        public cplanet colonize()
        {
            cplanet pl = null;
            cship ship = colonyshipnearlanet();
            if (ship != null)
            {
                pl=nearplanethabitable();
                // The ship is removed before the capacity check, so fighters or ground units that
                // relied on its hangar or transport are dropped.
                this.aship.Remove(ship);
                ship = null;
                pl.colonize(hrac);
                kapacitakontrola();
                if (this.Human) hrac.fleetcontrolsesmazanim(this);
            }
            return pl;
        }

        /// <summary>
        /// On success the panel is refreshed. Otherwise an error explains that the fleet must first
        /// move next to a habitable planet.
        /// </summary>
        public cplanet colonize(server4.moje_komponenty.panel_ovladaci fp)
        {
            cplanet c = colonize();
            if (c != null)
            {
                this.info(fp);
            }
            else
            {
                utility.errortxt(-1, "Flotilu s kolonizační lodí je nutné přesunout do blízkosti obyvatelné planety, kterou chcete kolonizovat. \r\nPoznáte to rovněž podle barvy textu tlačítka 'Colonize', které změní barvu na světle zelenou.");
            }
            return c;
        }

        public void constructspacestation(server4.moje_komponenty.panel_ovladaci fp)
        {
            // Building needs at least CRANGESPACESTATIONMIN to the nearest object. A constructor
            // is used up and the owner creates the station at this fleet's position. The panel is
            // refreshed even when no constructor was aboard.
            long r = constructionstationrange();
            if (r >= caplikace.CRANGESPACESTATIONMIN)
            {
                cship ship = constructorinfleet();
                if (ship != null)
                {
                    this.aship.Remove(ship);
                    ship = null;
                    this.Hrac.newspacestation(x, y);
                    kapacitakontrola();
                    if (this.Human) hrac.fleetcontrolsesmazanim(this);
                }
                this.info(fp);
            }
            else
            {
                utility.errortxt(-1, 
                    " Podle stále uznávané koloniální konvence nelze " +
                    " stavět kosmické stanice  " +
                    " blízko jiných objektů jako jsou hvězdy, planety,měsíce či jiné kosmické stanice." +
                    "\r\nMusíte se s konstruční lodí vzdálit nejméně o " + 
                    caplikace.CRANGESPACESTATIONMIN + " kAU od zmiňovaných objektů, aby jste mohl postavit kosmickou stanici. " +
                    "Současná vzdálenost od nejbližšího objektu  je "+r+" kAU" +
                    "\r\nKonstruktory lze rovněž použít k rozíření stávajících kosmických stanic. " +
                    "Pokud chcete rozšířit kosmickou stanici přesuňte flotilu s konstrukturem k této stanici, " +
                    "pokud budete dostatečně blízko stanice vysvítí se na panelu tlačítko 'Upgrade spacestation'.");
            }
        }

        /// <summary>
        /// Only looks for a station fleet in range and refreshes the panel, or reports that none is
        /// near. It changes no station itself.
        /// </summary>
        public cfleet upgradespacestation(server4.moje_komponenty.panel_ovladaci fp)
        {
            cfleet sta=constructionupgradeinrange();
            if (sta != null) 
            {
                //OK bylo provedeno
                info(fp);
            }
            else
            {
                MessageBox.Show("V dosahu není žádná vesmírná stanice!", "Informace!");
            }
            return sta;
        }

        /// <summary>
        /// Takes the station fleet's first ship's druh.index and looks up the ship type named
        /// CSPACESTATION, a space and that index. For example, index 3 gives CSPACESTATION + " 3".
        /// The module is added at the given level, and this fleet's constructor is used up.
        /// </summary>
        public void upgradespacestation(string modul, int level) 
        {
            cfleet sta = constructionupgradeinrange();
            if (sta != null)
            {
                int i = ((cship)sta.aship[0]).druh.index;
                cshipdruh druh = Hrac.shipdruh(caplikace.CSPACESTATION + " " + i.ToString());
                druh.addmodul(modul, level);
                cship ship = constructorinfleet();
                aship.Remove(ship);
                if (this.Human) hrac.fleetcontrolsesmazanim(this);
            }
        }

        /// <summary>
        /// Adds the module to the type of this fleet's own first ship. There is no range check and
        /// no constructor is used, and aship must not be empty.
        /// </summary>
        public void upgradespacestationstaticky(string modul, int level)
        {
            int i = ((cship)aship[0]).druh.index;
            cshipdruh druh = Hrac.shipdruh(caplikace.CSPACESTATION + " " + i.ToString());
            druh.addmodul(modul, level);
        }

        /// <summary>
        /// Speed is the slowest Ship-class speed, so fighters and ground units never slow the
        /// fleet. A station returns 0. A fleet without Ship-class units returns the starting value
        /// 10000.
        /// </summary>
        private int speed()
        {
            int sp = 0;
            if (this.Spacestation == null)
            {
                sp = 10000;
                foreach (cship s in aship)
                    if (s.druh.trida.Ship)
                        if (s.druh.Speed<sp) sp=s.druh.Speed;
            }
            return sp;
        }

        /// <summary>
        /// Only fleets without tanks or infantry look for a human fleet. The result is the closest
        /// one among all players, or null if none lies within 100000000.
        /// </summary>
        private cfleet nearestfleethuman()
        {
            cfleet fleet = null;
            if (pocet(new TypStroje[] { TypStroje.Tank, TypStroje.Infantry }) == 0)
            {
                long range = 100000000;
                foreach (chrac h in caplikace.ahrac)
                    foreach (cfleet f in h.afleet)
                        if (f.Human)
                            if (this.vzdalenost(f) < range)
                            {
                                range = this.vzdalenost(f);
                                fleet = f;
                            }
            }
            return fleet;
        }

        //najde přátelskou flotilu v dosahu
        public cfleet nearfleetfriendly() 
        {
            // Searches caplikace.aktualnihrac's fleets, skipping this fleet and station fleets.
            // The first one within CRANGEFLEETMAX is returned, which need not be the nearest.
            cfleet fleet=null;
            foreach (cfleet pl in caplikace.aktualnihrac.afleet)
                if (pl != this && pl.Spacestation==null)
                    if (this.vzdalenostok(pl, caplikace.CRANGEFLEETMAX))
                    {
                        fleet = pl;
                        break;
                    }
            return fleet;
        }

        /// <summary>
        /// Returns the first planet with this fleet's Idciv within CRANGEFLEETPLANETMAX, or null.
        /// </summary>
        public cplanet nearplanetfriendly() 
        {
            cplanet planet = null;
            foreach (cplanet pl in cmapa.aplanet)
                if (pl.Idciv == this.Idciv)
                    if (this.vzdalenostok(pl, caplikace.CRANGEFLEETPLANETMAX))
                    {
                        planet = pl;
                        break;
                    }
            return planet;
        }

        //najde jestli je nějaká přátelská planeta v dosahu
        private bool nearplanetshipyard()
        {
            // Uses a fixed range of 25. tah repairs every ship when this is true.
            bool rc = false;
            foreach (cplanet pl in cmapa.aplanet)
                if (this.Idciv == pl.Idciv)
                    if (this.vzdalenostok(pl, 25))
                    {
                        rc = true;
                        break;
                    }
            return rc;
        }

        /// <summary>
        /// Returns the closest human planet, or null when none lies within 100000000.
        /// </summary>
        public cplanet nearestplanethumanbase()
        {
            cplanet planet = null;
            long range = 100000000;
            foreach (cplanet pl in cmapa.aplanet)
                if (pl.Human)
                    if (this.vzdalenost(pl) < range)
                    {
                        range = this.vzdalenost(pl);
                        planet = pl;
                    }
            return planet;
        }

        /// <summary>
        /// Drops the cached target when it is no longer human or the fleet has no ground units
        /// left. A new target is chosen only while tanks or infantry are carried, so only such
        /// fleets head for human planets.
        /// </summary>
        private cplanet nearestplanethuman()
        {
            if (cilplanethuman != null)
                if (!cilplanethuman.Human) cilplanethuman = null;
            if (cilplanethuman != null)
                if (this.pocet(new TypStroje[] { TypStroje.Tank, TypStroje.Infantry }) == 0)
                    cilplanethuman = null;
            if (cilplanethuman == null)
            {
                if (this.pocet(new TypStroje[] { TypStroje.Tank, TypStroje.Infantry}) > 0)
                {
                    cilplanethuman= nearestplanethumanbase();
                }
            }
            return cilplanethuman;
        }

        private cplanet nearestplanethabitable()
        {
            // A cached target is kept while colonizetest still passes, even if no colony ship
            // remains. Otherwise the closest colonizable planet is chosen, but only when a colony
            // ship is aboard.
            if (cilplanetcolonize != null) if (!cilplanetcolonize.colonizetest()) cilplanetcolonize = null;
            if (cilplanetcolonize == null)
                if (this.colonyinfleet(new cfleet.druhlode(colonyin)) != null)
                {
                    long range = 100000000;
                    foreach (cplanet pl in cmapa.aplanet)
                        if (pl.colonizetest())
                            if (this.vzdalenost(pl) < range)
                            {
                                range = this.vzdalenost(pl);
                                cilplanetcolonize = pl;
                            }
                }
            return cilplanetcolonize;
        }

        /// <summary>
        /// Returns the first colonizable planet within CRANGEFLEETPLANETMAX, not the nearest one.
        /// </summary>
        private cplanet nearplanethabitable()
        {
            cplanet planet = null;
            foreach (cplanet pl in cmapa.aplanet)
                if (pl.colonizetest())
                    if (this.vzdalenostok(pl, caplikace.CRANGEFLEETPLANETMAX))
                    {
                        planet = pl;
                        break;
                    }
            return planet;
        }

        /// <summary>
        /// Returns the first planet of any owner within CRANGEFLEETPLANETMAX, or null.
        /// </summary>
        public cplanet nearplanet()
        {
            cplanet planet = null;
            foreach (cplanet pl in cmapa.aplanet)
                if (this.vzdalenostok(pl, caplikace.CRANGEFLEETPLANETMAX))
                {
                    planet = pl;
                    break;
                }
            return planet;
        }

        #region Obchody

        //spočítá ceny za údržbu lodí v této flotile
        public int cenaprovozlodi() 
        {
            // Sums the upkeep of every ship type aboard; an empty fleet costs 0.
            int cena=0;
            foreach (cship s in aship)
            {
                    cena+=s.druh.cenaprovozget;
            }
            return cena;
        }
        #endregion
        #endregion
        /// <summary>
        /// One turn for this fleet. AI fleets first choose a destination, then combat checks run,
        /// then following, movement, merging and repair.
        /// </summary>
        public override bool tah()
        {
            if (!this.Human)
            {
                // For computer fleets a colonization target has priority. colonize succeeds only
                // once a planet is within CRANGEFLEETPLANETMAX, so it is retried every turn while
                // the fleet approaches.
                cplanet plcolonize = nearestplanethabitable();
                if (plcolonize != null)
                {
                    cil(plcolonize.xget, plcolonize.yget);
                    colonize();
                }
                if (plcolonize == null) //není ještě blízko volná planeta, zda není někde lidská
                    if (Hrac.civilizaceget != "Traders")
                    {
                        // Non-trader AI goes after a human planet when carrying ground units, and
                        // otherwise after the nearest human fleet.
                        cplanet plhuman = nearestplanethuman();
                        if (plhuman != null)
                        {
                            cil(plhuman.xget, plhuman.yget);
                        }
                        if (plhuman == null)
                        {
                            cfleet fhum = nearestfleethuman();
                            if (fhum != null) cil(fhum.xget, fhum.yget);
                        }
                    }

                // Every fleet of the Traders civilization must be a cfleettrade for the casts in
                // this block.
                if (Hrac.civilizaceget == "Traders")
                {
                    ((cfleettrade)this).ciltest();
                    if (!this.Visible)
                    {
                        // An invisible trader rolls for pirates when tahpocet plus index is a
                        // multiple of 10. For example, index 3 rolls on turns 7, 17, 27. Next(1,
                        // 10) yields 1 to 9, so 7 comes up one time in nine.
                        if ((caplikace.tahpocet + index) % 10 == 0)
                        {
                            int pirat = nahoda.Next(1, 10);
                            if (pirat == 7)
                            {
                                // The pirate fleet holds one Acula ship and appears at +13, -13
                                // from this fleet. It is made visible, and the route is marked as
                                // pirated.
                                cfleet fltam = ((chrac)caplikace.ahrac.najdi("Pirates")).newfleet(xget + 25-12, yget - 25 +12);
                                fltam.addship(((chrac)caplikace.ahrac.najdi("Pirates")).shipnew("Acula"));
                                fltam.Visible = true;
                                ((cfleettrade)this).traderoute.pirated();
                            }
                        }
                    }
                }
            }

            if (this.Human)  //kontrola zda kolem není lodní flotila někoho nepřátelského, atakuj
            {
                // Only human fleets start combat here: every fleet of each other non-trader player
                // within CRANGEFLEETMAX is fought.
                foreach (chrac ch in caplikace.ahrac)
                    if (ch.civilizaceget != "Traders") 
                        if (ch.index != this.Idciv)
                            foreach (cfleet f in ch.afleet)
                            {
                                if (this.vzdalenostok(f, caplikace.CRANGEFLEETMAX))
                                {
                                    this.combat(f);
                                }
                            }
            }
            //kontrola planet v blízkosti
            if (Hrac.civilizaceget != "Traders")
            {
                // Fleets with ground units make each other player's planet within 25 run
                // combatplanet. Planets with Idciv below 0 are skipped.
                if (this.pocet(new TypStroje[] { TypStroje.Tank, TypStroje.Infantry }) > 0)
                {
                    foreach (cplanet pl in cmapa.aplanet)
                        if (pl.Idciv > -1) 
                            if ((this.Idciv != pl.Idciv))
                                if (pl.vzdalenostok(this, 25)) pl.combatplanet(this);
                }
            }

            //pokud existuje cíl, uprav dle objektu - pro pohyblivé objekty
            if (this.cilobjekt != null)
            {
                // A followed object that turns invisible is dropped, and the destination resets to
                // the current position, which halts the fleet.
                if (!cilobjekt.Visible)
                {
                    cilobjekt = null;
                    cx = x;
                    cy = y;
                }
                if (cilobjekt != null)
                {
                    // Otherwise the destination tracks the followed object's centre every turn.
                    cx = cilobjekt.xstred;
                    cy = cilobjekt.ystred;
                }
            }
            // No movement happens while mousedown is armed.
            if (!mousedown) utility.pohyb(ref x, ref y, cx, cy, this.speed());
            cilok(); //kontrola jestli nehledí k flotile, a pokud ano, lodi se k ní připojí

            Visible = false; //do testu zpět
            // Repair happens only when base.tah returns true and an owned planet lies within 25.
            // Every ship is then repaired once and servis is set. An empty fleet is never repaired
            // or flagged.
            servis = false;
            if (base.tah())
            {
                foreach (cship s in aship)
                {
                        if (this.nearplanetshipyard())
                        {
                            servis = true;
                            foreach (cship s1 in aship) s1.repair(true);
                            break;
                        }
                }
            }

            if (this.Human)
            {
                // On turn 270 a human fleet loses its first Battlestar-class ship and the matching
                // report dialog opens. The break also ends enumeration right after the removal.
                if (caplikace.tahpocet == 270)
                    foreach (cship s in aship)
                        if (s.druh.trida.jmeno == "Battlestar")
                        {
                            this.aship.Remove(s);
                            Freport fr = new Freport(TypZprava.Pribeh_battlestar_lost, null);
                            fr.ShowDialog();
                            break;
                        }
            }
            // The control panel is refreshed only for the currently selected object.
            if ((this == cmapa.aktualniobjekt))
                this.info(cmapa.PanelOvladaci);
            return true; //pokud true, přemalovav radar
        }

        /// <summary>
        /// Own fleets get the full panel: speed, counts with hangar and transport maxima, and
        /// action buttons. A Lime highlight marks an action that is possible now. Other players'
        /// fleets show only their civilization.
        /// </summary>
        public override void info(server4.moje_komponenty.panel_ovladaci fp)
        {
            if (this.Idciv == caplikace.aktualnihrac.index)
            {
                fp.info(this, caplikace.aktualnihrac.civilizaceget,
                    "Speed: " + speed().ToString(),
                    "Ships : " + pocet(new TypStroje[] { TypStroje.Ship }).ToString(),
                    "Fighters: " + pocet(new TypStroje[] { TypStroje.Fighter }).ToString() +
                    " (Max.: " + kapacitafighter().ToString() + ")",
                    "Ground forces: " + pocet(new TypStroje[] { TypStroje.Tank, TypStroje.Infantry }).ToString() +
                        " (Max.: " + kapacitaground().ToString() + ")");
                fp.b3dpohled.Visible = true;
                fp.bnextfleet.Visible = true;
                fp.bfleetmanagement.Visible = true;
                fp.bfleetmanagement.Text = "Fleet management";
                fp.bfleetmanagement.ForeColor = System.Drawing.Color.White;
                // A station has no fleet management button and offers station info instead.
                if (Spacestation != null)
                {
                    fp.bfleetmanagement.Visible = false;
                    fp.binfo.Visible = true;
                    fp.binfo.Text = "Spacestation info";
                }
                if (this.nearfleetfriendly() != null || this.nearplanetfriendly() != null)
                {
                    fp.bfleetmanagement.Text = "Transfer ships/units";
                    fp.bfleetmanagement.forecoloralternate(System.Drawing.Color.Lime);
                }
                if (this.constructorinfleet() != null)
                {
                           fp.bconstructspacest.forecoloralternate(System.Drawing.Color.Silver);
                        fp.bconstructspacest.Visible = true;
                    // Upgrade takes precedence over construction. When neither applies, the button
                    // stays Silver with its earlier text.
                    if (this.constructionupgradeinrange() != null) 
                    { 
                        fp.bconstructspacest.Text = "Upgrade spacestation";
                        fp.bconstructspacest.forecoloralternate(System.Drawing.Color.Lime);            
                    }
                    else
                        if (this.constructionstationrange() >= caplikace.CRANGESPACESTATIONMIN)
                        { 
                            fp.bconstructspacest.Text = "Construct spacestation";
                            fp.bconstructspacest.forecoloralternate(System.Drawing.Color.Lime);
                        }
                }
                if (this.colonyinfleet(new cfleet.druhlode(colonyin)) != null)
                {
                    fp.bcolony.Text = "Colonize";
                    fp.bcolony.forecoloralternate(System.Drawing.Color.Silver);
                    // The Colonize button turns Lime only when a colonizable planet is within
                    // CRANGEFLEETPLANETMAX.
                    if (this.colonyshipnearlanet() != null)
                    {
                        fp.bcolony.forecoloralternate(System.Drawing.Color.Lime);
                    }
                    fp.bcolony.Visible = true;
                }
            }
            else fp.info(this, Hrac.civilizaceget);
        }

        /// <summary>
        /// Only a human, non-station fleet arms mousedown, so its next cil(x, y, up) sets the
        /// destination.
        /// </summary>
        public override bool click(long mx, long my, server4.moje_komponenty.panel_ovladaci fp)
        {
            bool ok = base.click(mx, my, fp);
            if (ok)
                if (Human)
                    if (Spacestation == null)
                        mousedown = true;
            return ok;
        }

        /// <summary>
        /// Opens Ffleet for a movable own fleet or Fspacestation for a station, then refreshes the
        /// panel. Clearing mousedown drops the drag armed by the first click of the double click.
        /// </summary>
        public override bool doubleclick(long mx, long my, server4.moje_komponenty.panel_ovladaci fp)
        {
            bool ok = base.doubleclick(mx, my, fp);
            if (ok)
            {

                if (this.Idciv == caplikace.aktualnihrac.index)
                {
                    if (this.Spacestation == null)
                    {
                        mousedown = false;
                        Ffleet q = new Ffleet(this);
                        q.ShowDialog();
                    }
                    else
                    {
                        Fspacestation q = new Fspacestation(this);
                        q.ShowDialog();
                    }
                    info(fp);
                }
                else MessageBox.Show("No your fleet!");
            }
            return ok;
        }

        #region Test

        /// <summary>
        /// True when any unit is a Ship or Fighter. Otherwise aship is cleared, so a fleet holding
        /// only ground units loses them.
        /// </summary>
        private bool existencespaceships()
        {
            bool rc = false;
            foreach (cship s in this.aship)
            {
                if (s.druh.typstroje(TypStroje.Ship, TypStroje.Fighter))
                {
                    rc = true;
                    break;
                }
            }
            if (!rc) aship.Clear();
            return rc;
        }

        #endregion
        #region Kapacity flotily

        /// <summary>
        /// Hangar capacity is the sum of hangar over every unit aboard.
        /// </summary>
        private int kapacitafighter()
        {
            int kap = 0;
            foreach (cship s in aship)
                kap += s.druh.hangar;
            return kap;
        }

        /// <summary>
        /// Ground capacity is the sum of transport over every unit aboard.
        /// </summary>
        private int kapacitaground()
        {
            int kap = 0;
            foreach (cship s in aship)
                kap += s.druh.transport;
            return kap;
        }

        //kontroluje zda lodi nejsou přetížené pokud ano, vyhazuje lodi
        public bool kapacitakontrola()
        {
            // While fighters exceed hangar capacity, the first fighter found is removed; the same
            // then happens for ground units against transport. The result is false if anything was
            // removed. For example, hangar 2 with 3 fighters removes one fighter. Radar is
            // recomputed at the end.
            cship sh = null;
            bool rc = true;
            while (kapacitafighter() < pocet(TypStroje.Fighter))
            {
                sh = null;
                foreach (cship s in aship)
                    if (s.druh.trida.Fighter)
                    {
                        rc = false;
                        sh = s;
                        break;
                    }
                aship.Remove(sh);
            }
            while (kapacitaground() < pocet(new TypStroje[] { TypStroje.Tank, TypStroje.Infantry }))
            {
                sh = null;
                foreach (cship s in aship)
                    if (s.druh.trida.Ground)
                    {
                        rc = false; 
                        sh = s;
                        break;
                    }
                aship.Remove(sh);
            }
            radarrange();
            return rc;
        }
        #endregion

        /// <summary>
        /// Draws one _r icon for every fighter over hangar capacity and for every ground unit over
        /// transport capacity, wrapping every maxradek icons. The ship count against the fleet size
        /// level is then drawn above the grid.
        /// </summary>
        public void kreslikapacitu(System.Drawing.Graphics g, DataGridView grid, int maxradek)
        {
            int dlefta = 5;
            int dnorem = grid.Top;
            int dprava=grid.Left + grid.Width + dlefta;
            // When the grid sits right of 200, the icons go to its left and reserve maxradek icon
            // widths. For example, maxradek 4 with 20-pixel icons starts 85 pixels left of the
            // grid.
            if (grid.Left > 200) dprava = grid.Left-dlefta - maxradek * caplikace.obrshipfighter_w.Width;
            int x = dprava;
            int d = caplikace.obrshipfighter_w.Height;

            int cyk;
            cyk = pocet(new TypStroje[] { TypStroje.Fighter }) - kapacitafighter();
            if (cyk > 0)
            {
                for (int i = 0; i < cyk; i++)
                {
                    g.DrawImage(caplikace.obrshipfighter_r, x + i * caplikace.obrshipfighter_w.Width, dnorem);
                    // After each maxradek icons the row moves down one icon height. x is pulled
                    // back by the icons drawn so far, so the next icon lands at dprava again.
                    if ((i + 1) % maxradek == 0)
                    {
                        dnorem += d; x = dprava - (i + 1) * caplikace.obrshipfighter_w.Width;
                    }
                }
            }
            // Ground overflow starts on a fresh row below any fighter overflow.
            if (cyk > 0)
            {
                x = dprava; dnorem += d;
            }
            cyk = pocet(new TypStroje[] {TypStroje.Tank, TypStroje.Infantry}) - kapacitaground();
            if (cyk > 0)
            {
                for (int i = 0; i < cyk; i++)
                {
                    g.DrawImage(caplikace.obrshiptank_r, x + i * caplikace.obrshipfighter_w.Width, dnorem);
                    if ((i + 1) % maxradek == 0)
                    {
                        dnorem += d; x = dprava - (i + 1) * caplikace.obrshipfighter_w.Width;
                    }
                }
            }

            // The fleet size row is placed two icon heights above the grid, indented by dlefta.
            dnorem = grid.Top - 2 * caplikace.obrshipfighter_w.Height - 2;
            dprava = grid.Left + dlefta;
            //kreslení stavu velikosti flotily
            utility.obrradazasebou(g, pocet(TypStroje.Ship), caplikace.aktualnihrac.sciencelevel(caplikace.CTECHFLEETSIZE), 
                caplikace.obrship_g, caplikace.obrship_w,
                dprava, dnorem, grid.Width);
        }
        /// <summary>
        /// Stations use the base drawing. Other fleets show speed, then ship, fighter and ground
        /// rows. obrradazasebou returns the y for the next row. Fighters and ground units of
        /// computer fleets appear only as dashes.
        /// </summary>
        public override void kreslinapanel(System.Drawing.Graphics dc)
        {
            //kreslí v obří grafice - zobrazí se v panelu
            if (Spacestation != null) base.kreslinapanel(dc);
            else
            {
                int dx = 5;
                int dy = server4.moje_komponenty.panel_ovladaci.CODSADTOPNAHLED;
                dc.DrawString("Speed: "+ speed().ToString(),caplikace.font8bold,caplikace.brushwhite,dx,dy);
                int dl = cmapa.PanelOvladaci.Width-100;

                dy += 15;
                dc.DrawString("Ships",caplikace.font8,caplikace.brushlime, dx,dy);
                dy += 15;
                dy = utility.obrradazasebou(dc, pocet(TypStroje.Ship), caplikace.aktualnihrac.sciencelevel(caplikace.CTECHFLEETSIZE), 
                    caplikace.obrship_g,caplikace.obrship_w,
                    dx,dy,dl);

                dx = 5;
                dy += 15;
                dc.DrawString("Fighters", caplikace.font8,caplikace.brushlime, dx, dy);
                dy += 15;
                if (Human)  
                    dy = utility.obrradazasebou(dc, pocet(TypStroje.Fighter), kapacitafighter(),
                        caplikace.obrshipfighter_g, caplikace.obrshipfighter_w,
                        dx, dy, dl);
                else
                {
                    dc.DrawString("-------",caplikace.font8,caplikace.brushlime,dx,dy);
                    dy= dy + 15 - 15;
                }

                dx = 5;
                dy += 15;
                dc.DrawString("Ground units", caplikace.font8,caplikace.brushlime,dx,dy);
                dy += 15;
                if (Human) 
                    dy = utility.obrradazasebou(dc, pocet(new TypStroje[] {TypStroje.Tank, TypStroje.Infantry}), kapacitaground(),
                        caplikace.obrshiptank_g, caplikace.obrshiptank_w,
                        dx, dy, dl);
                else
                {
                    dc.DrawString("-------",caplikace.font8,caplikace.brushlime, dx, dy);
                    dy = dy + 15 - 15;
                }
            }
        }
        
        public override void kresli(System.Drawing.Graphics dc, System.Drawing.Graphics radardc, long dx, long dy)
        {
            base.kresli(dc, radardc, dx, dy);
            //kreslí cíl - pokud máme pohyb a není to jen enemy flotila
            if (this.Human) if ((x != cx) || (y != cy))
                    dc.DrawLine(
                      System.Drawing.Pens.White, 
                      System.Convert.ToInt32(x + druh.Obrwidth_get / 2 - dx), 
                      System.Convert.ToInt32(y + druh.Obrheight_get / 2 - dy), 
                      System.Convert.ToInt32(cx - dx), System.Convert.ToInt32(cy - dy));
            if (servis)
            { 
            
                // The shipyard label sits under the fleet image, moved left by 3 pixels per
                // character to roughly centre it.
                string s = "[shipyard servis]";
                    dc.DrawString(s, 
                    caplikace.font8,
                        caplikace.brushyellow,
                        x -dx + druh.Obrwidth_get/2 - s.Length*3, y - dy +druh.Obrheight_get+12);
            }
        }
        /// <summary>
        /// Writes the battle for the 3D view into GameRunner.soubor (a .tmp file in caplikace.adresar):
        /// this fleet (id 1) and every enemy fleet within 25 that is no Traders' (id 2), each with its
        /// owner and index, and their ships. The view's model is named after the ship's class. Returns
        /// the file's name, which the view writes its outcome into, for xmlfor3Dafter.
        /// </summary>
        public string xmlfor3D()
        {
            XmlTextWriter w = new XmlTextWriter(GameRunner.soubor, System.Text.Encoding.UTF8);
            w.WriteStartElement("fleet3d");
            foreach (chrac ch in caplikace.ahrac)
                foreach (cfleet f in ch.afleet)
                    if (f == this || (ch.index != Idciv && ch.civilizaceget != "Traders" && vzdalenostok(f, caplikace.CRANGEFLEETMAX)))
                    {
                        w.WriteStartElement("fleet");
                        w.WriteAttributeString("id", f == this ? "1" : "2");
                        w.WriteAttributeString("hrac", ch.index.ToString());
                        w.WriteAttributeString("index", f.index.ToString());
                        foreach (cship s in f.aship)
                        {
                            w.WriteStartElement("ship");
                            string[] a = { "index", s.index.ToString(), "jmeno", s.jmeno, "trida", s.druh.trida.jmeno, "civilizace", ch.civilizaceget,
                                "soubor", s.druh.trida.jmeno, "speed", s.druh.Speed.ToString(), "attack", s.druh.attack.ToString(),
                                "firerange", s.druh.firerange.ToString(), "damage", s.damage.ToString(), "damagemax", s.druh.damagemax.ToString() };
                            // a holds name and value pairs written two at a time, so its length
                            // must stay even.
                            for (int i = 0; i < a.Length; i += 2) w.WriteAttributeString(a[i], a[i + 1]);
                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                    }
            w.WriteEndElement();
            // Closing finishes the document and releases GameRunner.soubor before the 3D view
            // reads it.
            w.Close();
            return GameRunner.soubor;
        }

        /// <summary>
        /// Reads the view's outcome (per fleet its owner and index, per ship its index and damage),
        /// sets the ships' damage and removes the destroyed ones.
        /// </summary>
        public void xmlfor3Dafter(string soubor)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(soubor);
            foreach (XmlElement zf in xml.DocumentElement.ChildNodes)
            {
                // Each fleet element is matched back by owner index and fleet index, and each ship
                // element by ship index.
                cfleet f = (cfleet)((chrac)caplikace.ahrac.najdi(int.Parse(zf.GetAttribute("hrac")))).afleet.najdi(int.Parse(zf.GetAttribute("index")));
                foreach (XmlElement z in zf.ChildNodes)
                    ((cship)f.aship.najdi(int.Parse(z.GetAttribute("index")))).damage = int.Parse(z.GetAttribute("damage"));
                // Runs only after all damage values of a fleet are set, so it sees the full
                // outcome.
                f.kontrolanaznicenelode();
            }
        }
        /// <summary>
        /// Selector type for colonyinfleet: it returns the ship when it matches, otherwise null.
        /// </summary>
        private delegate cship druhlode(cship s);
    }

    /// <summary>
    /// A trader fleet bound to a route. It starts invisible and follows traderoute.mistocil, and
    /// cfleet.tah calls ciltest for it every turn.
    /// </summary>
    [Serializable]
    public class cfleettrade : cfleet
    {
        public ctraderoute traderoute;

        public cfleettrade(int index, long x, long y, string jmeno, cdruhfleet druh, chrac hrac, ctraderoute traderoute) :
            base(index, x, y, jmeno, druh, hrac)
        {
            this.traderoute = traderoute;
            // cil(cfleetplanet) sets cx, cy from the route's destination right away, so the trader
            // moves from its first turn.
            cil(traderoute.mistocil);
            Visible = false;
        }

        /// <summary>
        /// Shows the route's Info text instead of fleet counts and offers the trade ship info
        /// button.
        /// </summary>
        public override void info(server4.moje_komponenty.panel_ovladaci fp)
        {
            fp.info(this, Hrac.civilizaceget, traderoute.Info);
            fp.binfo.Visible = true;
            fp.binfo.Text = "Tradeship info";
        }

        public void ciltest()
        {
            // On arrival, firstroutetest runs on the route and all ships are cleared.
            if (cilok())
            {
                traderoute.firstroutetest();
                aship.Clear();
            }
        }

        public void showinfo()
        {
            Finfo fi = new Finfo(this, TypParametru.Nic);
            fi.Size = caplikace.obrtradeship.Size;
            fi.ShowDialog();
        }

        /// <summary>
        /// Calls base.click, not base.doubleclick, so the route info window opens instead of the
        /// fleet dialog. The panel is refreshed after it closes.
        /// </summary>
        public override bool doubleclick(long mx, long my, server4.moje_komponenty.panel_ovladaci fp)
        {
            bool ok = false;
            ok = base.click(mx, my, fp);
            if (ok)
            {
                showinfo();
                info(fp);
            }
            return ok;
        }

        /// <summary>
        /// Draws the trade ship image at the origin, then the route preview over it.
        /// </summary>
        public void kreslinahled(System.Drawing.Graphics g, Finfo f)
        {
            utility.obr(g, caplikace.obrtradeship, 0, 0);
            traderoute.kreslinahled(g, f);
        }

        /// <summary>
        /// The panel shows only the trade ship image, scaled to 140 by 75 at 70, 37.
        /// </summary>
        public override void kreslinapanel(System.Drawing.Graphics dc)
        {
            dc.DrawImage(caplikace.obrtradeship, 70, 37, 140, 75);
        }
        private delegate cship druhlode(cship s);
    }
}
