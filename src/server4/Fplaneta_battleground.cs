/*
 * Runs a turn-based ground battle on a planet between the planet's units and an attacking fleet's
 * units, drawn and played in a WinForms window. The constructor builds a cpolemapabattle from the
 * planet's cells and places both sides' ground units. A left click selects a cell and marks where
 * its unit may go. A right click on a marked cell walks the selected human unit there one diagonal
 * step at a time, fighting any enemy on the way. End turn, from the button or the E or Enter key,
 * moves each computer unit one step toward the nearest human unit, declares a winner once only one
 * side has units, and recomputes air support from the fighters that are left. Closing the form
 * calls konec on both sides.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using server4.moje_komponenty;
using nutility;

namespace server4
{
    public class Fplaneta_battleground : predek_form
    {
        /// <summary>
        /// Public because cpolemapabattle.kresli reads Checked on every paint to decide whether
        /// cells, and with them the reachable-cell marks, are drawn.
        /// </summary>
        public CheckBox checkdrawgrid;
        /// <summary>
        /// Hidden until endturn finds that only one side still has units; it then shows the winner
        /// text just before the form closes.
        /// </summary>
        private Label lvysledek;
        ToolStrip toolStrip1;
        ToolStripButton toolB_endturn;
        ToolStripSeparator toolStripSeparator1;
        ToolStripButton toolB_napoveda;
        ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Holds all battle state; it is created in the constructor and used by the paint, mouse,
        /// key and close handlers.
        /// </summary>
        cpolemapabattle terenmapa;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The separator's left margin of 830 pushes the end-turn and help buttons to the right end
        /// of the 994-wide strip, clear of the air support bar drawn on the left.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fplaneta_battleground));
            this.checkdrawgrid = new System.Windows.Forms.CheckBox();
            this.lvysledek = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolB_endturn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolB_napoveda = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkdrawgrid
            // 
            this.checkdrawgrid.AutoSize = true;
            this.checkdrawgrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(50)))), ((int)(((byte)(100)))));
            this.checkdrawgrid.Checked = true;
            this.checkdrawgrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkdrawgrid.ForeColor = System.Drawing.Color.LimeGreen;
            this.checkdrawgrid.Location = new System.Drawing.Point(783, 5);
            this.checkdrawgrid.Name = "checkdrawgrid";
            this.checkdrawgrid.Size = new System.Drawing.Size(45, 17);
            this.checkdrawgrid.TabIndex = 4;
            this.checkdrawgrid.Text = "Grid";
            this.checkdrawgrid.UseVisualStyleBackColor = false;
            this.checkdrawgrid.CheckStateChanged += new System.EventHandler(this.checkdrawgrid_CheckStateChanged);
            // 
            // lvysledek
            // 
            this.lvysledek.BackColor = System.Drawing.Color.Transparent;
            this.lvysledek.Font = new System.Drawing.Font("Microsoft Sans Serif", 25.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lvysledek.ForeColor = System.Drawing.Color.Red;
            this.lvysledek.Location = new System.Drawing.Point(12, 308);
            this.lvysledek.Name = "lvysledek";
            this.lvysledek.Size = new System.Drawing.Size(768, 68);
            this.lvysledek.TabIndex = 1;
            this.lvysledek.Text = "label1";
            this.lvysledek.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lvysledek.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.toolB_endturn,
            this.toolStripSeparator2,
            this.toolB_napoveda});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(994, 28);
            this.toolStrip1.TabIndex = 12;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(830, 0, 0, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 28);
            // 
            // toolB_endturn
            // 
            this.toolB_endturn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolB_endturn.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.toolB_endturn.Image = ((System.Drawing.Image)(resources.GetObject("toolB_endturn.Image")));
            this.toolB_endturn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolB_endturn.Name = "toolB_endturn";
            this.toolB_endturn.Size = new System.Drawing.Size(89, 25);
            this.toolB_endturn.Text = "End turn (Enter)";
            this.toolB_endturn.Click += new System.EventHandler(this.toolB_endturn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 28);
            // 
            // toolB_napoveda
            // 
            this.toolB_napoveda.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolB_napoveda.Font = new System.Drawing.Font("Tahoma", 12.25F);
            this.toolB_napoveda.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.toolB_napoveda.Image = ((System.Drawing.Image)(resources.GetObject("toolB_napoveda.Image")));
            this.toolB_napoveda.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolB_napoveda.Name = "toolB_napoveda";
            this.toolB_napoveda.Size = new System.Drawing.Size(23, 25);
            this.toolB_napoveda.Text = "?";
            this.toolB_napoveda.Click += new System.EventHandler(this.toolB_napoveda_Click);
            // 
            // Fplaneta_battleground
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlText;
            this.ClientSize = new System.Drawing.Size(994, 668);
            this.ControlBox = false;
            this.Controls.Add(this.checkdrawgrid);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lvysledek);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Fplaneta_battleground";
            this.Text = "Fplaneta_battleground";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Fplaneta_battleground_Paint);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Fplaneta_battleground_FormClosed);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fplaneta_battleground_MouseDown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Fplaneta_battleground_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// InitializeComponent adds nothing to this container, so it stays null and Dispose skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// apole is the planet's full cell list, apolestavba holds the buildings drawn over those
        /// cells, and fleet is the attacking side; all four are passed on unchanged to
        /// cpolemapabattle.
        /// </summary>
        public Fplaneta_battleground(cplanet planeta,System.Collections.ArrayList apole, System.Collections.ArrayList apolestavba, cfleet fleet)
        {
            InitializeComponent();
            // Activates double buffering
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
           
            // ToolStripManager.Renderer is static, so this colour table applies to every ToolStrip
            // in the application, not only to this form.
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new cbarvaToolStrip());
            visiblebarevnyprechod = false;

            // Built after InitializeComponent and before the form is shown, so terenmapa is set
            // before the first Paint or input event reaches a handler.
            terenmapa = new cpolemapabattle(planeta,apole, apolestavba,fleet);
            KeyPreview = true;
        }

        /// <summary>
        /// All drawing is delegated to terenmapa; with the styles set in the constructor, every
        /// invalidate is painted through one buffer.
        /// </summary>
        private void Fplaneta_battleground_Paint(object sender, PaintEventArgs e)
        {
            
            terenmapa.kresli(this,e.Graphics);
            
        }

        /// <summary>
        /// A battle cell: cpole plus one ground-unit slot and per-turn flags. tahtest is true while
        /// the cell may still act this turn, dostupne marks a cell reachable from the selection,
        /// and exploze asks the unit to be drawn exploding.
        /// </summary>
        public class cpolebattle : cpole
        {
            public bool tahtest = false;
            public bool dostupne = false;
            cshipgb shipground;
            public bool exploze;
            public cshipgb Shipground
            {
                get { return shipground; }
                set { shipground = value; }
            }

            /// <summary>
            /// Every battle cell starts with no building; the map constructor assigns Stavba again
            /// for built cells after this base call.
            /// </summary>
            public cpolebattle(int index, int x, int y, cdruhpole druh)
                : base(index, x, y, druh)
            {
                Stavba = null;
                tahtest = true;
            }

            /// <summary>
            /// Places a unit only if its class is Ground and the cell is empty, and returns true
            /// when it did. Fighters and other non-ground units never occupy a cell and act only
            /// through air support.
            /// </summary>
            public bool obsadit(cship s)
            {
                bool im = false;
                if (s.druh.trida.Typstrojeobec_get == TypStrojeObec.Ground)
                    if (Shipground == null)
                    {
                        shipground = (cshipgb)s;
                        // Passes this cell as both the old and the new cell, because the unit is
                        // being placed rather than moved.
                        shipground.nactismer(this,  this);
                        im = true;
                    }
                return im;
            }

            /// <summary>
            /// Draws the cell, then the reachable mark when dostupne is set, so the mark is only
            /// ever seen when the grid is drawn.
            /// </summary>
            public override void kresli(Graphics g)
            {
                base.kresli(g);
                if (dostupne)
                {
                    kresli_oznacene(g);
                }
                
            }
            /// <summary>
            /// Kept apart from kresli so the map can draw all units after the buildings, putting
            /// them on top.
            /// </summary>
            public void kresliship(Graphics g)
            {
                if (Shipground != null)
                    shipground.kresli(g, exploze);
            }
        }

        /// <summary>
        /// Owns the battle cells, selection, turn counter and air support percentages for one
        /// battle, and drives movement, combat, the computer's moves and the check for a winner.
        /// </summary>
        public class cpolemapabattle
        {
            /// <summary>
            /// Counts finished endturn calls. It is still 0 when the constructor and the first
            /// endturn call powerairspocti, so no fighter is lost before the second end turn.
            /// </summary>
            private int turnnumber;
            
            /// <summary>
            /// Combined fighter power of both sides at the start, the 100 percent base for both
            /// sides' air support.
            /// </summary>
            private int startpowerair;
            private int fleetpowerair;
            private int planetpowerair;

            /// <summary>
            /// Position in apole of the selected cell, or -1. Positions match cpolebattle.index,
            /// because the constructor numbers the cells with the same counter that adds them.
            /// </summary>
            int indexclick=-1;
            cplanet planeta;
            cfleet fleet;
            System.Collections.ArrayList apolestavba = new System.Collections.ArrayList();//pole
            mujarraylist apole = new mujarraylist();//pole
            public cpolebattle Polebattle
            {
                get
                {
                    if (indexclick == -1) return null;
                    return (cpolebattle)apole[indexclick];
                }
            }
            public cshipgb Ship
            {
                get
                {
                    if (indexclick > -1)
                    {
                        return ((cpolebattle)apole[indexclick]).Shipground;
                    }
                    else return null;
                }

            }

            /// <summary>
            /// Copies the qualifying cells, puts planet units on them, then fleet units, and only
            /// then takes the starting fighter power.
            /// </summary>
            public cpolemapabattle(cplanet planeta,System.Collections.ArrayList apole,System.Collections.ArrayList apolestavba,cfleet fleet)
            {
                turnnumber = 0;
                this.planeta = planeta;
                this.fleet = fleet;
                this.apolestavba = apolestavba;

                int b = 0;
                cpolebattle p;
                foreach (cpole o in apole)
                {

                    // Only cells with y above 370 join the battle, renumbered from 0 in list
                    // order, so the first kept cell gets index 0 whatever its place in the
                    // planet's list.
                    if (o.y > 370)
                    {
                        if (o.Stavba != null)
                        {
                            // Cells with a building get the poleground kind and keep the building;
                            // the rest get polepomocne. Both keep their road connections.
                            p = new cpolebattle(b, o.x, o.y, caplikace.poleground);
                            p.Stavba = o.Stavba;
                            p.roadcon = o.roadcon;
                        }
                        else
                        {
                            p = new cpolebattle(b, o.x, o.y, caplikace.polepomocne);
                            p.roadcon = o.roadcon;
                        }
                        
                        this.apole.Add(p);
                        b++;
                    }
                }


                
                // a is the index of the first planet unit's cell, -1 until one is placed. The
                // first unit takes the first built cell that accepts it; each later unit takes the
                // first free cell with an index above a, built or not. Example: if the first unit
                // lands on 4, the second takes 5 and the third skips 5 and takes 6. A unit that no
                // cell accepts is left off the map.
                int a=-1;
                cship s;
                cpolebattle pole;
                foreach (Object i in planeta.aship)//planeta
                {
                    s = (cship)i;
                    foreach (Object o in this.apole )
                    {
                        pole=(cpolebattle)o;
                        if (a > -1)
                        {
                            if (pole.index > a)
                            {
                                if (pole.obsadit(s))
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (pole.Stavba != null)
                            {
                                if (pole.obsadit(s))
                                {
                                    a = pole.index;
                                    break;
                                }
                            }
                        }
                    }
                }

                // Fleet units take, in list order, the first empty unbuilt cell with x above 100.
                foreach (Object i in fleet.aship)
                {
                    s = (cship)i;
                    foreach (Object o in  this.apole )
                    {
                        pole = (cpolebattle)o;
                        if (pole.Stavba == null)
                            if (pole.x > 100)
                                if (pole.obsadit(s)) break;

                    }
                }

                // Counts fighters only, after placement; ground units never add to air power.
                this.startpowerair = fleet.power(new TypStroje[] { TypStroje.Fighter }) + planeta.power(new TypStroje[] { TypStroje.Fighter });
                powerairspocti();
   
                
            }
            /// <summary>
            /// Sets each side's air support as a whole percentage of the starting fighter power.
            /// Example: start 200, planet 150, fleet 50 gives 75 and 25. With no fighters at the
            /// start, both are 0.
            /// </summary>
            private void powerairspocti()
            {
                
                if (startpowerair > 0)
                {
                    this.planetpowerair = 100 * planeta.power(new TypStroje[] { TypStroje.Fighter }) / startpowerair;
                    this.fleetpowerair = 100 * fleet.power(new TypStroje[] { TypStroje.Fighter }) / startpowerair;
                }
                else
                {
                    this.planetpowerair = 0;
                    this.fleetpowerair = 0;
                }

                //zmenseni armady powerair

                #region snizenipowerair

                if (turnnumber > 0)
                {
                    // While the fleet has air power, the planet loses one fighter on turns that
                    // are multiples of max(1, planetpowerair / 10). Example: at 75 percent a
                    // fighter is lost every 7th turn, at 5 percent every turn, so the weaker air
                    // side loses fighters more often.
                    if (fleetpowerair > 0)
                    {
                        if (planetpowerair > 0)
                            if (turnnumber % Math.Max(1, planetpowerair / 10) == 0)
                            {
                                foreach (Object o in planeta.aship)
                                {
                                    cship s = (cship)o;

                                    if (s.druh.trida.typ == TypStroje.Fighter)
                                    {
                                        // The loop stops right after Remove, so the list is not
                                        // walked again after it changes, and at most one planet
                                        // fighter is lost per call.
                                        planeta.aship.Remove(s);
                                        break;
                                    }
                                }
                            }
                    }
                    else
                    {
                        // With no fleet fighters left, the planet still loses a fighter every
                        // (planet ship count + 3) turns. Example: 5 ships means every 8th turn.
                        if (planetpowerair > 0)
                            if (turnnumber % (planeta.aship.Count + 3) == 0)
                            {
                                foreach (Object o in planeta.aship)
                                {
                                    cship s = (cship)o;

                                    if (s.druh.trida.typ == TypStroje.Fighter)
                                    {
                                        planeta.aship.Remove(s);
                                        break;
                                    }
                                }
                            }
                    }


                    // The same rules for the fleet, using fleetpowerair and the fleet's ship
                    // count.
                    if (planetpowerair > 0)
                    {
                        if (fleetpowerair > 0)
                            if (turnnumber % Math.Max(1, fleetpowerair / 10) == 0)
                            {
                                foreach (Object o in fleet.aship)
                                {
                                    cship s = (cship)o;

                                    if (s.druh.trida.typ == TypStroje.Fighter)
                                    {
                                        fleet.aship.Remove(s);
                                        break;
                                    }
                                }
                            }
                    }
                    else
                    {
                        if (fleetpowerair > 0)
                            if (turnnumber % (fleet.aship.Count + 3) == 0)
                            {
                                foreach (Object o in fleet.aship)
                                {
                                    cship s = (cship)o;

                                    if (s.druh.trida.typ == TypStroje.Fighter)
                                    {
                                        fleet.aship.Remove(s);
                                        break;
                                    }
                                }
                            }

                    }
                }
                #endregion


                // Each ground unit gets its side's percentage as computed at the top of this call,
                // before any fighter was removed; a removal shows up only in the next call.
                foreach (Object o in planeta.aship)
                {
                    cship s = (cship)o;
                    if (s.druh.trida.Typstrojeobec_get == TypStrojeObec.Ground)
                        ((cshipgb)s).airsupport = planetpowerair;

                }
                foreach (Object o in fleet.aship)
                {
                    cship s = (cship)o;
                    if (s.druh.trida.Typstrojeobec_get == TypStrojeObec.Ground)
                        ((cshipgb)s).airsupport = fleetpowerair;

                }
            }

            /// <summary>
            /// Draws in layers: terrain, cells if the grid is on, buildings, then units so they
            /// cover buildings. Then come the fleet's air bar at x 5 and the planet's near the
            /// right edge, both at y 100, and finally the panel of the selected unit.
            /// </summary>
            public void kresli(Fplaneta_battleground f,Graphics g)
            {
                planeta.kresliteren(g);

                cpolebattle p;
                foreach (Object o in apole)
                {
                    p = (cpolebattle)o;
                    // Reachable marks are drawn inside p.kresli, so clearing the grid box hides
                    // them as well.
                    if (f.checkdrawgrid.Checked)
                        p.kresli(g);
                }

                foreach (cpolestavba o in apolestavba)
                {
                    o.kresli(g, apole);
                }
                foreach (Object o in apole)
                {
                    p = (cpolebattle)o;
                    p.kresliship(g);
                }

                int y = 100;
                fleet.kresliairsupport(g,5, y, fleetpowerair);
                planeta.kresliairsupport(g,f.Width - 200, y, planetpowerair);


                if (Ship != null)
                    Ship.kreslipanel(g, 10,400,this.Polebattle);
            }

            /// <summary>
            /// Acts only when the selected unit belongs to a human player, and accepts only a cell
            /// marked dostupne. On a hit, indexclick moves to the target and transfer walks the
            /// unit there. Returns whether a reachable cell was hit.
            /// </summary>
            public bool clickright(Fplaneta_battleground f,int mx, int my)
            {
                bool jepole = false;
                if (Ship != null)
                    if (Ship.Hrac.human)
                    {
                        // The old cell and unit are captured before the loop, since finding the
                        // target changes indexclick and with it what Ship returns.
                        cpolebattle oldpole=null;
                        if (indexclick > -1) oldpole=(cpolebattle)apole[indexclick];
                        cshipgb lship = Ship;

                        int i = 0;
                        cpolebattle newpole=null;
                        foreach (cpolebattle p in apole)
                        {
                            if (p.dostupne)
                                if (p.click(mx, my))
                                {
                                    newpole = p;
                                    indexclick = i;
                                    jepole = true;


                                    break;
                                }
                            i++;
                        }
                        if(jepole)transfer(f,oldpole ,newpole, lship);
                    }
                return jepole;
            }
            /// <param name="f"></param>
            /// <param name="poleold">musi obsahovat shipold</param>
            /// <param name="polewithenem">neni nutne</param>
            /// <param name="shipold"></param>
            /// <returns>
            /// true  pokud tahne k bojisti
            /// false pokud tahne z bojiste
            /// </returns>
            private bool battle(Fplaneta_battleground f, cpolebattle poleold, cpolebattle polewithenem, cshipgb shipold)
            {
                // ret stays true when no enemy is on the target cell, so the caller then treats
                // the step as open.
                bool ret = true;
                Rectangle oblast;
                int ox = poleold.x;
                int oy = poleold.y;
                if (polewithenem.x < poleold.x) ox = polewithenem.x;
                if (polewithenem.y < poleold.y) oy = polewithenem.y;
                // The repainted area starts 5 left and 40 above the smaller x and the smaller y of
                // the two cells and is 170 by 160. Example: cells at (200,400) and (240,420) give
                // (195,360,170,160).
                oblast = new Rectangle(ox - 5, oy - 40, 170, 160);

                // Ship is the selected unit, which may not be the attacker during a computer move;
                // it sounds only if a cell is selected and holds a unit.
                if (Ship != null)//battle
                    Ship.druh.trida.prehrajzvukshot();
                shipold.druh.trida.prehrajzvukshot();

                // Sets the explosion flag, lets the paint run through DoEvents, holds it for 300
                // ms, then clears it. The Invalidate at the end redraws the area without the
                // explosion after the fight.
                polewithenem.exploze = true;
                f.Invalidate(oblast);
                Application.DoEvents();
                System.Threading.Thread.Sleep(300);
                polewithenem.exploze = false;
                Application.DoEvents();
                //bitka

                if (polewithenem.Shipground != null)
                {
                    // A null result clears the defender's cell and returns true; any other result
                    // clears the attacker's own cell and returns false.
                    if (shipold.battleground(polewithenem.Shipground, polewithenem) == null)
                    {
                        polewithenem.Shipground = null;
                        ret = true;
                    }
                    else
                    {
                        poleold.Shipground = null;

                        ret = false;

                    }
                }
                f.Invalidate(oblast);
                return ret;

            }
            /// <summary>
            /// Returns the next cell one diagonal step from oldpole toward newpole. A step is 40 in
            /// x and 20 in y. A purely vertical or horizontal target still moves diagonally,
            /// picking the side that is dostupne, else the other side if the grid has it. It can
            /// return null when no cell has the computed coordinates.
            /// </summary>
            private cpolebattle cesta(cpolebattle oldpole, cpolebattle newpole)
            {
                bool vypocitej = true;

                cpolebattle testpole = oldpole;

                // When both cells are the same, oldpole itself is returned.
                if (oldpole.index != newpole.index)
                {
                    int x = oldpole.x;
                    int y = oldpole.y;

                    if (oldpole.x == newpole.x)
                    {
                        //nahoru/dolu
                        if (newpole.y > oldpole.y) y = oldpole.y + 20;
                        else y = oldpole.y - 20;

                        // Example: oldpole (200,400) toward (200,480) gives y 420. x is 240 if
                        // (240,420) is reachable or (160,420) is missing, else 160. The ?. turns a
                        // missing cell into false.
                        if (pole(oldpole.x + 40, y)?.dostupne == true || pole(oldpole.x - 40, y) == null) x = oldpole.x + 40;
                        else x = oldpole.x - 40;
                        vypocitej = false;
                    }
                    if (vypocitej)
                        if (oldpole.y == newpole.y)
                        {
                            //vlevo/vpravo
                            if (newpole.x > oldpole.x) x = oldpole.x + 40;
                            else x = oldpole.x - 40;

                            // Example: oldpole (200,400) toward (360,400) gives x 240. y is 420 if
                            // (240,420) is reachable or (240,380) is missing, else 380.
                            if (pole(x, oldpole.y + 20)?.dostupne == true || pole(x, oldpole.y - 20) == null) y = oldpole.y + 20;
                            else y = oldpole.y - 20;
                            vypocitej = false;
                        }
                    // Example: oldpole (200,400) toward (320,440) gives (240,420).
                    if (vypocitej)
                    {
                        //sikmo nahoru/dolu
                        if (oldpole.y < newpole.y)
                        {
                            y = oldpole.y + 20;
                        }
                        else
                        {
                            y = oldpole.y - 20;
                        }
                        if (oldpole.x < newpole.x) x = oldpole.x + 40;
                        else x = oldpole.x - 40;
                    }
                    testpole = pole(x, y);
                }
                return testpole;
            }

            /// <summary>
            /// posun mezi dvema polema
            /// </summary>
            /// <param name="f"></param>
            /// <param name="oldpole"></param>
            /// <param name="newpole"></param>
            private void transfer(Fplaneta_battleground f, cpolebattle oldpole, cpolebattle newpole, cshipgb lship)
            {

                
                //mezi poli
                cpolebattle testpole = null;
                cpolebattle stoji = oldpole; // the cell the unit stands on
                // Each pass takes one cesta step from oldpole toward newpole until they match.
                // stoji tracks where the unit really is, which differs from oldpole after a
                // blocked step.
                while (oldpole.index != newpole.index)
                {

                    
                    testpole = cesta(oldpole, newpole);

                    // For a computer unit the battle result is ignored and the walk goes on; the
                    // unit still moves only onto an empty cell.
                    if (!lship.Hrac.human)
                    {
                        if (testpole.Shipground != null)
                            if (testpole.Shipground.Hrac.human)
                                    battle(f, stoji, testpole, lship);
                    }


                    // A human unit stops as soon as a fight goes against it, since battle has then
                    // already cleared its cell.
                    if (lship.Hrac.human)
                    {
                        if (testpole.Shipground != null)
                            if (!testpole.Shipground.Hrac.human)
                                if (!battle(f, stoji, testpole, lship))//clovek prerusil tah bitkou
                                {
                                    return;
                                }
                    }

                    // The unit moves only onto an empty cell. oldpole still advances either way,
                    // so the unit passes a blocked step and goes on from the cell it stands on.
                    if (lship.druh.trida.Ground)
                    if (testpole.Shipground == null)
                    {

                        // The unit is moved in the cells before the animation starts, so the map
                        // already shows it on the new cell while it moves.
                        testpole.Shipground = lship;
                        stoji.Shipground = null;

                        // Clearing tahtest stops endturn from moving a computer unit twice when it
                        // steps onto a cell later in the scan, and limits a human unit to a single
                        // move per turn through clickindex.
                        testpole.tahtest = false;

                        // Called before stoji is updated, because it needs both the cell left and
                        // the cell entered.
                        lship.nactismer(stoji, testpole);
                        stoji = testpole;
                        lship.druh.trida.prehrajzvukmove();
                        // Calls pohyb until it returns true, pumping messages every 10 ms so each
                        // animation frame is painted. Input is handled during this loop, which is
                        // why the end-turn handlers disable the button around endturn.
                        while (!lship.pohyb(f))
                        { 
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(10); 
                        }

                    }
                    oldpole = testpole;

                }

            }
            /// <summary>
            /// vrati pole s clovekem
            /// </summary>
            /// <returns></returns>
            private cpole clickindex()
            {
                    mujarraylist ind = new mujarraylist();
                    mujarraylist dalsiind = new mujarraylist();
                    cpole p=null;
                    foreach (Object o in apole)
                    {
                        cpolebattle pole = (cpolebattle)o;
                        pole.dostupne = false;

                    }
                    p = (cpolebattle)apole[indexclick];
                    ind.Add(p.index);
                    if (Ship != null)
                        for (int i = 0; i < Ship.druh.Speed; i++)
                        {


                            foreach (int t in ind)
                            {
                                foreach (cpolebattle c in apole)
                                    if (c.index == t)
                                    {
                                        if (Ship.Hrac.human)
                                            if (((cpolebattle)p).tahtest)
                                            {
                                                //pro tohoto hrace
                                                foreach (Object o in apole)
                                                {
                                                    cpolebattle pole = (cpolebattle)o;

                                                    if (pole.Shipground != null)
                                                    {
                                                        if (!pole.Shipground.Hrac.human)
                                                            if (c.sousednipole4(pole))
                                                            {
                                                                pole.dostupne = true;
                                                                // Enemy cells are added too, so they are both
                                                                // targets and starting points for the next round.
                                                                dalsiind.Add(pole.index);
                                                            }
                                                    }
                                                    else
                                                    {
                                                        if (c.sousednipole4(pole))
                                                        {
                                                            pole.dostupne = true;
                                                            dalsiind.Add(pole.index);
                                                        }
                                                    }

                                                }
                                            }
                                            else ((cpolebattle)p).dostupne = true;

                                        break;
                                    }
                            }
                            // The next round works from every index reached so far, not only the
                            // new ones.
                            foreach (int h in dalsiind) ind.Add(h);
                            dalsiind.Clear();
                        }
                    return p;
            }
            /// <summary>
            /// Selects the cell under the mouse, or clears the selection when no cell is hit, and
            /// on a hit recomputes the reachable cells. Returns whether a cell was hit, which the
            /// form uses to decide whether to repaint.
            /// </summary>
            public bool click(int mx, int my)
            {
                bool jepole = false;
                int i = 0;

                indexclick = -1;
                foreach (cpolebattle p in apole)
                {
                    if (p.click(mx, my))
                    {
                        indexclick = i;
                        jepole = true;
                        break;
                    }
                    i++;
                }
                if (indexclick > -1)
                    clickindex();

                return jepole;
            }
            /// <summary>
            /// Runs from FormClosed, so both sides' checks run however the window closes, including
            /// the automatic close after a win.
            /// </summary>
            public void konec()
            {
                fleet.kontrolanaznicenelode();
                planeta.kontrolanaznicenelode();
            }

            /// <summary>
            /// vrati pole podle souradnic
            /// </summary>
            /// <param name="lx">luz souradnice x</param>
            /// <param name="ly">lu souradnice y</param>
            /// <returns></returns>
            private cpolebattle pole(int lx, int ly)
            {
                cpolebattle p = null;
                foreach (cpolebattle o in apole)
                {
                    if (o.x == lx && o.y == ly)
                    {
                        p = o;
                    }
                }
                return p;
            }

            public bool  endturn(Fplaneta_battleground f)
            {
                bool bojdal=true;
                // Each computer unit that has not moved this turn steps one diagonal cell toward the
                // nearest human unit. With no human left, the method stops and returns false.
                double vzdalenost;
                cpolebattle najblizsipole = null;
                // Resets the turn flags for every cell and drops the selection marks from display
                // before the computer moves.
                foreach (cpolebattle p in apole)
                {
                    p.tahtest = true;
                    p.dostupne = false;
                }
                f.Invalidate();

                bool idem = false;
                foreach (cpolebattle p in apole)
                {
                    idem = false;
                    if (p.Shipground != null)
                        if (!p.Shipground.Hrac.human)
                            idem = true;
                    if (p.tahtest)
                        if (idem)
                        {
                            //najdi nejblizsi pole s clovekem
                            vzdalenost = 100000;
                            najblizsipole = null;
                            foreach (cpolebattle o in apole)
                            {
                                if (o.Shipground != null)
                                    if (o.Shipground.Hrac.human)
                                        if (utility.delka(p.x, p.y, o.x, o.y) < vzdalenost)
                                        {
                                            vzdalenost = utility.delka(p.x, p.y, o.x, o.y);
                                            najblizsipole = o;
                                        }

                            }
                            if (najblizsipole == null) {bojdal = false; break; }
                            //end nasel nejblizsi pole s clovekem

                            cpolebattle testpole=null;
                            if (p.Shipground != null)
                            {
                                // The eight cases cover every position relative to the target and
                                // cannot overlap, so at most one sets testpole. Same row or column
                                // still steps diagonally: same row to the right goes down-right,
                                // to the left up-left; directly below the target goes up-right,
                                // directly above goes down-left. Example: p (200,400), target
                                // (360,440) gives (240,420).
                                if (p.x < najblizsipole.x && p.y == najblizsipole.y)
                                {
                                    //vpravo ve stejne vyska
                                    testpole = pole(p.x + 40, p.y + 20);
                                }
                                if (p.x < najblizsipole.x && p.y < najblizsipole.y)
                                {
                                    //vpravo niz
                                    testpole = pole(p.x + 40, p.y + 20);
                                }
                                if (p.x > najblizsipole.x && p.y > najblizsipole.y)
                                {
                                    //vlevo vys
                                    testpole = pole(p.x - 40, p.y - 20);
                                }
                                if (p.x < najblizsipole.x && p.y > najblizsipole.y)
                                {
                                    //vpravo vys
                                    testpole = pole(p.x + 40, p.y - 20);
                                }
                                if (p.x > najblizsipole.x && p.y < najblizsipole.y)
                                {
                                    //vlevo nis
                                    testpole = pole(p.x - 40, p.y + 20);
                                }
                                if (p.x == najblizsipole.x && p.y > najblizsipole.y)
                                {
                                    //nahore stejna sirka
                                    testpole = pole(p.x + 40, p.y - 20);
                                }
                                if (p.x > najblizsipole.x && p.y == najblizsipole.y)
                                {
                                    //vlevo stejna vyska
                                    testpole = pole(p.x - 40, p.y - 20);
                                }
                                if (p.x == najblizsipole.x && p.y < najblizsipole.y)
                                {
                                    //dole stejna sirka
                                    testpole = pole(p.x - 40, p.y + 20);
                                }
                                
                            }

                            // The target is one diagonal step away, so transfer makes a single
                            // step, fighting first if a human unit stands there.
                            if (testpole != null)
                            {
                                if (p.Shipground != null)
                                    transfer(f,p, testpole, p.Shipground);
                            }

                        }
                }
                // Finds any one computer-owned and any one human-owned unit still on the map; one
                // is enough to show that side is still in the fight.
                chrac clovek = null;
                chrac compik = null;
                foreach (cpolebattle p in apole)
                {
                    if (p.Shipground != null)
                        if (!p.Shipground.Hrac.human)
                        {
                            compik = p.Shipground.Hrac;
                            break;
                        }
                }
                foreach (cpolebattle p in apole)
                {
                    if (p.Shipground != null)
                        if (p.Shipground.Hrac.human)
                        {
                            clovek = p.Shipground.Hrac;
                            break;
                        }
                }
                // Only human units remain. A bonus is appended when the planet belongs to the
                // player found under "Pirates", and the planet is occupied by the winner.
                if (clovek != null && compik == null)
                {
                    f.lvysledek.Text = clovek.civilizaceget+" won !";
                    if (planeta.Idciv == ((chrac)caplikace.ahrac.najdi("Pirates")).index)
                    {
                        f.lvysledek.Text = f.lvysledek.Text + "  Bonus : " + clovek.kreditbonus_after_piratebase;
                    }
                    f.lvysledek.Visible = true;
                    planeta.occupation(clovek);
                }
                if (compik != null && clovek == null)
                {
                    f.lvysledek.Text = compik.civilizaceget+" won !";
                    if (planeta.Idciv == ((chrac)caplikace.ahrac.najdi("Pirates")).index)
                    {
                        f.lvysledek.Text = f.lvysledek.Text + "  Bonus : " + compik.kreditbonus_after_piratebase;
                    }
                    f.lvysledek.Visible = true;
                    planeta.occupation(compik);
                }
                // Shows the result for 1470 ms, then closes; the air recount and turn increment
                // below still run after Close.
                if (f.lvysledek.Visible)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1470);
                    f.Close();
                }
                
                // Recomputes air support after the moves; turnnumber is raised afterwards, so this
                // call uses the number of turns finished before this one.
                powerairspocti();

                turnnumber++;
                f.Invalidate();
                // False only when a computer unit found no human unit left; the handlers shown
                // ignore the value.
                return bojdal;
            }
        }

        private void Fplaneta_battleground_FormClosed(object sender, FormClosedEventArgs e)
        {
            terenmapa.konec();
        }

        /// <summary>
        /// A left click repaints only when a cell was hit; a right click does its own repainting
        /// through the move animation.
        /// </summary>
        private void Fplaneta_battleground_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
                if (terenmapa.click(e.X, e.Y)) this.Invalidate();
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                terenmapa.clickright(this, e.X, e.Y);
        }

        private void checkdrawgrid_CheckStateChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// The button is disabled while endturn runs, because endturn and the moves it makes pump
        /// messages and could otherwise take a second click.
        /// </summary>
        private void toolB_endturn_Click(object sender, EventArgs e)
        {
            toolB_endturn.Enabled = false;
            terenmapa.endturn(this);
            this.Invalidate();
            toolB_endturn.Enabled = true;
        }


        /// <summary>
        /// Opens the colony battle manual in the browser through utility.wwwopen.
        /// </summary>
        private void toolB_napoveda_Click(object sender, EventArgs e)
        {
            utility.wwwopen("www.galaxy-game.example/galaxie/manual_colony_battle.htm");
        }

        private void Fplaneta_battleground_KeyDown(object sender, KeyEventArgs e)
        {
            // This triggers on the E key and on Enter, as the button text says. KeyPreview lets
            // the form see the key before any child control does.
            if (e.KeyCode == Keys.E || e.KeyCode == Keys.Enter)
            {
                // Same sequence as the end-turn button, so both routes run one turn the same way.
                toolB_endturn.Enabled = false;
                terenmapa.endturn(this);
                this.Invalidate();
                toolB_endturn.Enabled = true;
            }
        }

    }
}
