/*
 * Keeps the shared state of the 2D strategic map in a WinForms form and works with it: a 7000×7000
 * world shown through a scroll offset (deltax, deltay), the currently selected object, and the
 * star and planet lists. nacti must run first, because it stores the form, builds the radar and
 * the overlay bitmap, and optionally loads stars and planets from XML. kresli clamps the offset
 * and paints orbits, stars, planets, fleets, the selection and the radar, then blends an overlay
 * bitmap at 10% opacity. Mouse handlers add the offset to screen coordinates to pick objects and
 * to give the selected fleet a target. radardetect hides the computer players' fleets, then lets
 * human planets and fleets detect objects again.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using nutility;
using server4.moje_komponenty;
namespace server4
{
    [Serializable]
    class cmapa
    {



        /// <summary>
        /// Sized from the form when nacti runs, and blended over the whole form rectangle in
        /// kresli.
        /// </summary>
        static Bitmap obrradarpodklad;
        const int CWIDTH = 7000;
        const int CHEIGHT = 7000;
        public const int VYSKAFORMULAR=38;
        /// <summary>
        /// Map coordinates of the view's top-left corner. Every screen point is turned into a map
        /// point by adding these.
        /// </summary>
        static long deltax = 0;
        static long deltay = 0;
        static public cgmapobject aktualniobjekt = null;
         public static Form1 fhlavni;
        /// <summary>
        /// Valid only after nacti has set fhlavni.
        /// </summary>
        public static panel_ovladaci PanelOvladaci
        {
            get {
                return fhlavni.panel_ovladaci1;
            }
        }
        static cradar radar;
        public static mujarraylistmap astar = new mujarraylistmap();
        public static mujarraylistmap aplanet = new mujarraylistmap();
        public static void nacti(Form1 pfhlavni, bool nactidata)
        {
            fhlavni = pfhlavni;
            // fhlavni must be assigned before this line, because PanelOvladaci reads it.
            PanelOvladaci.nacti(fhlavni);
            radar = new cradar(fhlavni.Width, fhlavni.Height, CWIDTH, CHEIGHT);
            obrradarpodklad = new Bitmap(fhlavni.Width, fhlavni.Height);
            // With nactidata false the star and planet lists keep whatever they already hold.
            if (nactidata)
            {
                //hvezdy
                astar.nactixml("xml\\stars.xml", "/stars");
                //planety
                aplanet.nactixml("xml\\planets.xml", "/planets");
                
            }
        }

        /// <summary>
        /// Edge scrolling by 14 pixels per call: within 40 px of the left or right edge, 60 px of
        /// the top, or 68 px (28+40) of the bottom. Both axes may move in one call. No clamping
        /// happens here, so deltax may briefly drop to -14 until kresli corrects it.
        /// </summary>
        public static bool mouseposun(int mx, int my)
        {
            bool zmena=false;
            if (mx < 40)
            {
                deltax = deltax - 14;
                zmena=true;
            }
            if (mx > fhlavni.Size.Width - 40)
            {
                deltax = deltax + 14;
                zmena = true;
            }
            if (my < 60)
            {
                deltay = deltay - 14;
                zmena=true;
            }
            if (my > fhlavni.Size.Height - 28-40)
            {
                deltay = deltay + 14;
                zmena = true;
            }
            return zmena;
        }

        static public void prekresli()
        {
            fhlavni.Invalidate();
        }

        public static void kresli(Graphics g)
        {
            obrradarpodklad.MakeTransparent(Color.Black);
            Graphics gr=Graphics.FromImage(obrradarpodklad);            
            gr.Clear(Color.Black);            
            GraphicsUnit units = GraphicsUnit.Pixel;            
            //meze mapy
            if (deltax < 0) deltax = 0;
            if (deltay < 0) deltay = 0;
            if (deltax > CWIDTH - fhlavni.Size.Width) deltax = CWIDTH - fhlavni.Size.Width;
            if (deltay > CHEIGHT - fhlavni.Size.Height) deltay = CHEIGHT - fhlavni.Size.Height;
            if (PanelOvladaci.checkvisibleobeznedrahy.CheckState == CheckState.Checked)
            {
                foreach (cplanet planet in aplanet)
                    planet.kresliobeznice(g, deltax, deltay);
            }            
            astar.kresli(g, gr, deltax, deltay);
            aplanet.kresli(g, gr, deltax, deltay);
            // The player named "Traders" is drawn only while its checkbox is ticked; every other
            // player is always drawn.
            foreach (chrac hrac in caplikace.ahrac)
            {
                if (hrac.jmeno != "Traders")
                    hrac.afleet.kresli(g, gr, deltax, deltay);
                else if (PanelOvladaci.checkvisibletrader.CheckState == CheckState.Checked)
                    hrac.afleet.kresli(g, gr, deltax, deltay);
            }            
            if (aktualniobjekt != null)
            {
                aktualniobjekt.aktualniobjekt(g, deltax, deltay);
            }
            radar.kresli(g, deltax, deltay);
            // The ImageAttributes is created per frame and disposed right after the blend.
            using (ImageAttributes nonpremultiplied = alphablending())
                g.DrawImage(obrradarpodklad, new Rectangle(0,0,fhlavni.Width,fhlavni.Height),0,0,fhlavni.Width,fhlavni.Height,units,nonpremultiplied);
            PanelOvladaci.Invalidate();
            
            gr.Dispose();
        }
        private static ImageAttributes alphablending()
        {
            // The identity matrix with alpha scaled by 0.1 leaves colours unchanged and makes the
            // overlay 10% opaque: a pixel of alpha 255 is drawn at about 25.
            float[][] matrix ={
               new float[] {1,0,0,0,0},
               new float[] {0,1,0,0,0},
               new float[] {0,0,1,0,0},
               new float[] {0,0,0,.1f,0},
               new float[] {0,0,0,0,1}};
            ColorMatrix colormatrix = new ColorMatrix(matrix);
            ImageAttributes nonpremultiplied = new ImageAttributes();
            nonpremultiplied.SetColorMatrix(colormatrix, ColorMatrixFlag.Default,ColorAdjustType.Bitmap);
            return nonpremultiplied;
        }

        /// <summary>
        /// Jumps the view straight to the given offset. Limits are applied on the next kresli.
        /// </summary>
        public static void clickradar(long mx, long my)
        {
            deltax = mx;
            deltay = my;
            fhlavni.Invalidate();
        }

       
        /// <summary>
        /// Gives the selected fleet an order at the point where the mouse was released. A fleet hit
        /// under the first player that has one becomes the target. Clicking the selected fleet
        /// itself counts as no hit, so the fleet is sent to the map point instead.
        /// </summary>
        static private void clickfleetcil(long mx, long my)
        {
            if (aktualniobjekt is cfleet)//rozkaz flotê
            {
                cfleet clickal = null;
                foreach (chrac hrac in caplikace.ahrac)
                {
                    clickal = (cfleet)hrac.afleet.click(deltax + mx, deltay + my);
                    if (clickal != null)
                    {
                        if (clickal.index == aktualniobjekt.index) clickal = null;
                        break;
                    }
                }
                if (clickal != null)
                {
                    ((cfleet)aktualniobjekt).cil(clickal);
                }
                else
                {
                    ((cfleet)aktualniobjekt).cil(mx + deltax, my + deltay,true);
                }
                fhlavni.Invalidate();
            }
        }
        /// <summary>
        /// A click the radar accepts leaves the selection unchanged. Otherwise, a fleet hit under
        /// any player ends the search. Without one, each loop pass replaces the result with that
        /// player's fleet test (null), then planets, then stars. The final value is the planet or
        /// star under the cursor, or null. With no players at all nothing is tested and the
        /// selection is cleared.
        /// </summary>
        public static cgmapobject click(int mx, int my)
        {
            if (radar.click(mx, my))
            {}
            else
            {
                aktualniobjekt = null;
                foreach (chrac hrac in caplikace.ahrac)
                {
                    if (hrac == caplikace.aktualnihrac)
                    {
                        aktualniobjekt = hrac.afleet.click(deltax + mx, deltay + my, PanelOvladaci);
                        if (aktualniobjekt != null)
                        {
                            break;
                        }
                    }
                    else
                    {
                        aktualniobjekt = hrac.afleet.click(deltax + mx, deltay + my, PanelOvladaci);
                        if (aktualniobjekt != null)
                        {
                            break;
                        }
                    }
                    if (aktualniobjekt == null)
                    {
                        aktualniobjekt = aplanet.click(deltax + mx, deltay + my, PanelOvladaci);
                    }
                    if (aktualniobjekt == null)
                        aktualniobjekt = astar.click(deltax + mx, deltay + my, PanelOvladaci);
                }
                if (aktualniobjekt == null)
                    PanelOvladaci.info(null, "");
                fhlavni.Invalidate();
            }
            return aktualniobjekt;
        }
        /// <summary>
        /// Called on mouse release. It turns a drag from a selected fleet into an order.
        /// </summary>
        public static void mouseup(long mx, long my)
        {
            if (aktualniobjekt is cfleet)//pokud je zvolena nìjaká flota a posouválo se
            {
                clickfleetcil(mx, my);
            }
        }
        /// <summary>
        /// Passing false to cil only previews the target while dragging. The form is repainted only
        /// when cil returns true.
        /// </summary>
        public static void mousemove(long mx, long my)
        {
            if (aktualniobjekt is cfleet)//pokud se vyebírá cíl
                if (((cfleet)aktualniobjekt).cil(mx + deltax, my + deltay, false))
                {
                    fhlavni.Invalidate();
                }
        }
        public static void radardetect()
        {
            foreach (chrac hrac in caplikace.ahrac)
            {
                // Every computer player's fleet is hidden before any detection pass runs.
                if (!hrac.human)
                {
                    foreach(cfleet fleet in hrac.afleet)
                        fleet.Visible=false;
                }
            }            

            foreach (cplanet planeta in aplanet)
            {
                // Only planets flagged Human detect other planets and computer players' fleets.
                if (planeta.Human)
                {
                    planeta.radardetect(aplanet);
                    foreach (chrac hrac in caplikace.ahrac)
                    {
                        if (!hrac.human) planeta.radardetect(hrac.afleet);
                    }
                }
            }
            //nepøátelské flotily
            foreach (cfleet fleet in caplikace.humanhrac.afleet)
            {
                foreach (chrac hrac in caplikace.ahrac)
                {
                    if (!hrac.human) 
                        fleet.radardetect(hrac.afleet);
                }
                fleet.radardetect(aplanet);
            }
            fhlavni.Invalidate();
        }

   
        /// <summary>
        /// Returns the shortest distance from o to any star or planet; fleets are not considered.
        /// With both lists empty it returns the 1000000000 start value.
        /// </summary>
        static public long rangenearestobjekt(cgmapobject o)
        {
            long r=1000000000;
            foreach (cstar star in astar) if (star.vzdalenost(o) < r) r = star.vzdalenost(o);
            foreach (cplanet planet in aplanet) if (planet.vzdalenost(o) < r) r = planet.vzdalenost(o);            
            return r;
        }


        /// <summary>
        /// Tests fleets player by player, then planets; stars are never tested. The form is
        /// repainted whether or not anything was hit.
        /// </summary>
        static public void doubleclick(int mx, int my)
        {
            cgmapobject objekt = null;
            foreach (chrac hrac in caplikace.ahrac)
            {
                objekt = hrac.afleet.doubleclick(deltax + mx, deltay + my, PanelOvladaci);
                if (objekt != null)
                {
                    break;
                }
            }
            if (objekt == null)
            {
                objekt = aplanet.doubleclick(deltax + mx, deltay + my, PanelOvladaci);
            }
            prekresli();
        }

        /// <summary>
        /// Centres the view on the object. For an object at (3500, 2000) on a 1000×800 form the
        /// offset becomes (3000, 1600). Only a fleet becomes the selection; other objects just show
        /// their info. null clears the selection.
        /// </summary>
        static public void najdiobjekt(cgmapobject mapobjekt)
        {
            if (mapobjekt is cfleet) aktualniobjekt = mapobjekt;            
            if (mapobjekt != null)
            {
                mapobjekt.info(PanelOvladaci);
                deltax = Convert.ToInt32(mapobjekt.xget) - fhlavni.Size.Width / 2;
                deltay = Convert.ToInt32(mapobjekt.yget) - fhlavni.Size.Height / 2;
            }
            else
            {
                aktualniobjekt = null;
            }
            fhlavni.Invalidate();
        }

        /// <summary>
        /// Calls destroycolony on every planet in aplanet.
        /// </summary>
        public static void destroyall()
        {
            foreach (cplanet planet in aplanet)
                planet.destroycolony();
        }
    }
}
