using System;
using System.Collections.Generic;
using nutility;

namespace server4
{
    /// <summary>
    /// A player: its civilisation, fleets, techs, ship designs, treasury and trade routes; its turn
    /// runs its colonies, fleets, research and treasury.
    /// </summary>
    [Serializable]
    public class chrac : cbase
    {
        const int CKREDITSTART = 100;
        const int CKREDITPIRATEBASE = 1000; // the winner's bonus for the pirates' home planet
        const int CCOLONYSIZESTART = 5;
        const string CSCORPION = "Scorpion";

        public bool human;
        cciv civ;
        long kredit = CKREDITSTART;
        int kreditzmena = 0; // the treasury's change in the last turn
        int indexfleet = 0;
        int indexship = 0;
        public int iactualscience = 0; // index of the tech under research
        public mujarraylistmap afleet = new mujarraylistmap();
        public mujarraylist atech = new mujarraylist();
        public mujarraylist ashipdruh = new mujarraylist();
        public mujarraylist atraderoute = new mujarraylist();
        List<TypZprava> apribeh = new List<TypZprava>(); // story reports already shown

        public chrac(int index, string jmeno, bool human, cciv civ) : base(index, jmeno)
        {
            this.human = human;
            this.civ = civ;
            foreach (string t in new string[] { caplikace.CTECHBASICRESEARCH, caplikace.CTECHFLEETSIZE, caplikace.CTECHSHIPSIZE, caplikace.CTECHGOV, caplikace.CBUILDRADAR })
                atech.Add(new ctech(atech.Count, t, 1));
            foreach (cmodul m in caplikace.amodules)
                if (atech.najdi(m.jmeno) == null) atech.Add(new ctech(atech.Count, m.jmeno, 1));
            string E = caplikace.CMODULENGINE, W = caplikace.CMODULWEAPON, A = caplikace.CMODULARMOUR;
            navrh("Centurion", "Tank", E, W, A);
            navrh("Revenger", "Tank", E, W, W, A, A);
            navrh("Merkava", "Tank", E, W, W, W, A, A, A);
            navrh("Valkyra", "Fighter", E, W);
            navrh("Acula", null, E, E, E, W, W, W, A, A, A);
            navrh("Foxtrot", null, E, E, E, E, W, W, W, W, A, A, A, A, caplikace.CMODULTRANSPORT, caplikace.CMODULTRANSPORT);
            navrh(caplikace.CCOLONYSHIP, null, E, E, A, caplikace.CMODULCOLONY);
            navrh(caplikace.CCONSTRUCTORSHIP, null, E, E, A, caplikace.CMODULCONSTRUCTOR);
            navrh("Battlestar", "Battlestar", E, E, E, W, W, W, W, W, A, A, A, A, A, caplikace.CMODULRADAR,
                caplikace.CMODULHANGAR, caplikace.CMODULHANGAR, caplikace.CMODULTRANSPORT, caplikace.CMODULTRANSPORT);
        }

        /// <summary>A design of level 0 modules; a null class follows the hull.</summary>
        private void navrh(string jmeno, string trida, params string[] moduly)
        {
            cshipdruh d = new cshipdruh(shipdruhnew().index, jmeno, (ctrida)caplikace.ashipclass.najdi(trida ?? ""));
            foreach (string m in moduly) d.addmodul(m, 0);
            ashipdruh.Add(d);
        }

        public string civilizaceget { get { return civ.jmeno; } }

        public bool kreditokget { get { return kredit >= 0; } }

        /// <summary>Read when this player has won the pirates' home planet: the bonus goes to the treasury.</summary>
        public int kreditbonus_after_piratebase
        {
            get
            {
                kredit += CKREDITPIRATEBASE;
                return CKREDITPIRATEBASE;
            }
        }

        public int Pocetplanet
        {
            get
            {
                int n = 0;
                foreach (cplanet p in cmapa.aplanet) if (p.Idciv == index) n++;
                return n;
            }
        }

        /// <summary>The colony with the palace, or null.</summary>
        public cplanet Hlavnikolonie
        {
            get
            {
                foreach (cplanet p in cmapa.aplanet) if (p.Idciv == index && p.Hlavnikolonie) return p;
                return null;
            }
        }

        /// <summary>Basic research caps the level of the other techs.</summary>
        public int zakladnivyzkumlevelget { get { return sciencelevel(caplikace.CTECHBASICRESEARCH); } }

        /// <summary>What the tech's level gives (e.g. the ships a fleet may hold).</summary>
        public int sciencelevel(string tech)
        {
            return ((ctech)atech.najdi(tech)).bonusget;
        }

        /// <summary>
        /// The player's start: its home planet colonized and its first fleet beside it; no planet
        /// and no fleet for an empty name.
        /// </summary>
        public void newgame(string homeplanet)
        {
            cplanet p = (cplanet)cmapa.aplanet.najdi(homeplanet);
            if (p == null) return;
            p.colonize(this, CCOLONYSIZESTART);
            if (!human) p.Visible = false; // found by the human's radar
            cfleet f = newfleet(p.xget + 30, p.yget);
            if (human)
            {
                f.addship(shipnew("Battlestar"));
                f.addship(shipnew(caplikace.CCOLONYSHIP));
                f.addship(shipnew(caplikace.CCONSTRUCTORSHIP));
                f.addship(shipnew(caplikace.CCONSTRUCTORSHIP));
            }
            else
            {
                f.addship(shipnew("Acula"));
                f.addship(shipnew(caplikace.CCOLONYSHIP));
            }
        }

        /// <summary>
        /// The player's turn: its colonies, its fleets, research and the treasury (colonies'
        /// income less buildings' and ships' upkeep). True for the human: the turn stops there.
        /// </summary>
        public bool tah()
        {
            long kreditpred = kredit;
            foreach (cplanet p in cmapa.aplanet)
                if (p.Idciv == index)
                {
                    p.tah(this, ref kredit);
                    foreach (cship s in p.aship) kredit -= s.druh.cenaprovozget;
                }
            foreach (cfleet f in afleet)
            {
                f.tah();
                kredit -= f.cenaprovozlodi();
            }
            ctech tech = (ctech)atech.najdi(iactualscience);
            if (tech.level < zakladnivyzkumlevelget && tech.pridejvedu(ctech.sciencetah(this)) && human)
                caplikace.reportadd(caplikace.amodules.najdi(tech.jmeno) == null ? tech.jmeno : caplikace.CBUTTONDESIGN, null, "Research: " + tech.jmeno + " reached level " + tech.level);
            if (human) ctraderoute.tah(this);
            kreditzmena = (int)(kredit - kreditpred);
            return human;
        }

        /// <summary>
        /// The story reports, each once a game (called on the human's turn after the radar): the
        /// Scorpion's S.O.S. (the station appears near the star Alfa, held by the Rebels), its
        /// discovery (basic research two levels up, the station becomes the finder's), the first
        /// pirate fleet seen and the pirates' home planet seen.
        /// </summary>
        public void pribeh()
        {
            chrac pirati = (chrac)caplikace.ahrac.najdi(caplikace.CCIVPIRATES);
            chrac rebelove = (chrac)caplikace.ahrac.najdi(caplikace.CCIVREBELS);
            cfleet scorpion = (cfleet)rebelove.afleet.najdi(CSCORPION);
            if (caplikace.tahpocet >= caplikace.CTAHSCORPION && zprava(TypZprava.Scorpion_help))
            {
                cgmapobject alfa = (cgmapobject)cmapa.astar.najdi("Alfa");
                rebelove.newspacestation(alfa.xget + 250, alfa.yget - 150).jmeno = CSCORPION;
            }
            if (scorpion != null && scorpion.Visible && zprava(TypZprava.Scorpion_discover))
            {
                ((ctech)atech.najdi(caplikace.CTECHBASICRESEARCH)).level += 2;
                rebelove.afleet.Remove(scorpion);
                newspacestation(scorpion.xget, scorpion.yget).jmeno = CSCORPION;
            }
            foreach (cfleet f in pirati.afleet) if (f.Visible && zprava(TypZprava.Pirates_first)) break;
            cplanet zakladna = pirati.Hlavnikolonie; // the pirates' home planet (Lindos), not any planet they colonized
            if (zakladna != null && zakladna.Visible) zprava(TypZprava.Pirates_base);
        }

        /// <summary>Shows the story report unless it was shown already; true when shown now.</summary>
        private bool zprava(TypZprava typ)
        {
            if (apribeh.Contains(typ)) return false;
            apribeh.Add(typ);
            new Freport(typ, null).ShowDialog();
            return true;
        }

        /// <summary>The date, the credits and the last turn's income in the main window.</summary>
        public void infopanel(Form1 f)
        {
            f.linfo.Text = caplikace.Turn + "   Credits: " + kredit + "   Income: " + (kreditzmena >= 0 ? "+" : "") + kreditzmena;
        }

        /// <summary>Drops the player's fleets that have no ship left.</summary>
        public void fleetcontrolsesmazanim()
        {
            for (int i = afleet.Count - 1; i >= 0; i--) fleetcontrolsesmazanim((cfleet)afleet[i]);
        }

        public void fleetcontrolsesmazanim(cfleet f)
        {
            if (f.aship.Count == 0)
            {
                afleet.Remove(f);
                if (cmapa.aktualniobjekt == f) cmapa.aktualniobjekt = null;
            }
        }

        public cfleet newfleet(long x, long y)
        {
            return newfleet(x, y, "Fleet", civ.druhfleet());
        }

        public cfleet newfleet(long x, long y, cship ship)
        {
            cfleet f = newfleet(x, y);
            f.addship(ship);
            return f;
        }

        /// <summary>Fleet indexes are unique over all players, names within the player.</summary>
        private cfleet newfleet(long x, long y, string jmeno, cdruhfleet druh)
        {
            indexfleet++;
            cfleet f = new cfleet(index * 100000 + indexfleet, x, y, jmeno + " " + indexfleet, druh, this);
            afleet.Add(f);
            return f;
        }

        /// <summary>A station fleet with its own design, "Space station N" (N its index), that upgrades change.</summary>
        public cfleet newspacestation(long x, long y)
        {
            cshipdruh d = new cshipdruh(shipdruhnew().index, "", (ctrida)caplikace.ashipclass.najdi(caplikace.CSPACESTATION));
            d.jmeno = caplikace.CSPACESTATION + " " + d.index;
            foreach (string m in new string[] { caplikace.CMODULARMOUR, caplikace.CMODULWEAPON, caplikace.CMODULRADAR, caplikace.CMODULHANGAR }) d.addmodul(m, 0);
            ashipdruh.Add(d);
            cfleet f = newfleet(x, y, caplikace.CSPACESTATION, (cdruhfleet)caplikace.adruhfleet.najdi(caplikace.CSPACESTATION));
            cship s = new cship(this, d);
            s.index = shipindex_create();
            f.aship.Add(s); // addship refuses to move a station
            return f;
        }

        public int shipindex_create()
        {
            return ++indexship;
        }

        /// <summary>A new ship of the design (a ground unit for a ground class) with a new index.</summary>
        public cship shipnew(string jmenodruh)
        {
            return shipnew(jmenodruh, shipindex_create());
        }

        public cship shipnew(string jmenodruh, int index)
        {
            cshipdruh d = shipdruh(jmenodruh);
            cship s = d.trida.Typstrojeobec_get == TypStrojeObec.Ground ? new cshipgb(this, d) : new cship(this, d);
            s.index = index;
            return s;
        }

        public cshipdruh shipdruh(string jmeno)
        {
            return (cshipdruh)ashipdruh.najdi(jmeno);
        }

        public cshipdruh shipdruh(int index)
        {
            return (cshipdruh)ashipdruh.najdi(index);
        }

        public mujarraylist shipdruhlist(params TypStroje[] typ)
        {
            mujarraylist l = new mujarraylist();
            foreach (cshipdruh d in ashipdruh) if (d.typstroje(typ)) l.Add(d);
            return l;
        }

        /// <summary>A new empty design with a free index, not yet in the list (shipdruhadd saves it).</summary>
        public cshipdruh shipdruhnew()
        {
            int i = 0;
            foreach (cshipdruh d in ashipdruh) i = Math.Max(i, d.index + 1);
            return new cshipdruh(i, "Design " + i, null);
        }

        public void shipdruhadd(cshipdruh druh)
        {
            ashipdruh.Add(druh);
        }

        public void shipdruhremove(string jmeno)
        {
            ashipdruh.Remove(shipdruh(jmeno));
        }

        /// <summary>True when no ship of the design exists (in a fleet, on a planet or under construction).</summary>
        public bool shipdruhinships(string jmeno)
        {
            bool ok = true;
            foreach (cfleet f in afleet) foreach (cship s in f.aship) if (s.druh.jmeno == jmeno) ok = false;
            foreach (cplanet p in cmapa.aplanet) if (p.Idciv == index && !p.shipdruhinships(jmeno)) ok = false;
            if (!ok) utility.errortxt(-1, "Ships of the design " + jmeno + " exist, it cannot be deleted!");
            return ok;
        }

        /// <summary>The player's trade routes from or to the planet, of the resource (null: all).</summary>
        public mujarraylist traderoutes(cplanet planet, csurovinadruh surovinadruh)
        {
            mujarraylist l = new mujarraylist();
            foreach (ctraderoute r in atraderoute)
                if ((planet == null || r.odkud == planet || r.mistocil == planet) && (surovinadruh == null || r.surovinadruh == surovinadruh)) l.Add(r);
            return l;
        }

        /// <summary>What the planet's routes carry out and in; aktivni: only routes not stopped by pirates.</summary>
        public void traderoutesexportimport(cplanet planet, csurovinadruh surovinadruh, out int export, out int import, bool aktivni)
        {
            export = import = 0;
            foreach (ctraderoute r in traderoutes(planet, surovinadruh))
                if (!aktivni || r.Aktivni)
                {
                    if (r.odkud == planet) export += r.Objem;
                    if (r.mistocil == planet) import += r.Objem;
                }
        }
    }
}
