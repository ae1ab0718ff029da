/*
 * Models one warship on the 3D battle screen, built on xnamodeladv. Each frame pohyb runs the base
 * move, then strela looks in every opposing model list for the nearest ship and, if it is within
 * firerange, deals attackbase damage through that ship's attacked method. It then repositions a
 * green/red damage bar over the hull. DrawModel draws the hull, the bar and the current shot line
 * (cara), and DrawModelsprite draws the explosion and the info text for a clicked ship. Once
 * damage reaches damagemax an explosion starts, and when it ends visible_get turns false.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using System.Xml;using nutility;



namespace nxna
{
  class xnaship:xnamodeladv
    {
        /// <summary>
        /// Used three ways: as the vertex count of each bar strip, as half the bar's length along
        /// Z, and in the bar's height above the ship (CBANNERDELTA - 1 = 4 units).
        /// </summary>
        const int CBANNERDELTA = 5;
        public int idfleet;
        /// <summary>
        /// damage grows with each hit taken and is clamped to damagemax; the bar shows their ratio.
        /// </summary>
        int damage, damagemax;
        int attackbase;
        int firerange;
        private string trida="";
        private string civilizace="";
        xnakamera kamera;
        dxcara cara;
        VertexDeclaration deklarace;
        xnaexploze exploze=null;
        int strelafrekvence = 0;
        /// <summary>
        /// Five vertices close a thin rectangle (0.1 high). banner is the green part for remaining
        /// strength and bannerred the red part for damage taken.
        /// </summary>
        public VertexPositionColor[] banner = new VertexPositionColor[CBANNERDELTA];
        public VertexPositionColor[] bannerred = new VertexPositionColor[CBANNERDELTA];
        private Color caracolor1 = new Color();
        private Color caracolor2 = new Color();

        public xnaship(int index, string jmeno, int idfleet, string trida, string civilizace, string soubor, float speed,
         int attack, int firerange, int damage, int damagemax, Microsoft.Xna.Framework.Content.ContentManager content,
          Vector3 position, Vector3 rotate, float scale, xnakamera kamera, GraphicsDevice graphicsdevice, Effect effect):
            base(index, jmeno, soubor,speed, content, position, rotate, scale,graphicsdevice,effect)
        {
            this.trida = trida;
            this.civilizace = civilizace;
            this.idfleet = idfleet;
            this.attackbase = attack;
            this.firerange = firerange;
            this.damage = damage;
            this.damagemax = damagemax;
            exploze = new xnaexploze(content);
            // Fleet 2 fires yellow-to-red shot lines, every other fleet purple-to-blue, all at
            // alpha 180.
            if (idfleet == 2)
            {
                caracolor1 = new Color(255, 255, 70, 180);
                caracolor2 = new Color(255, 0, 0, 180);
            }
            else
            {
                caracolor1 = new Color(217, 70, 255, 180);
                caracolor2 = new Color(70, 17, 255, 180);
            }
            // Only the colours are set here; positions are rewritten by every
            // bannerpositionrefresh call.
            for (int a = 0; a < CBANNERDELTA;a++ )
            {
                banner[a].Color = new Color(0, 177, 0);
                bannerred[a].Color = new Color(177, 0, 0); ;
            }
            this.kamera = kamera;
            bannerpositionrefresh();
        }

        private void bannerpositionrefresh()
        {
            float NN;
            NN = 0;
            // The percentage uses integer division before it becomes float, so it is truncated:
            // damage 1 of 3 gives 33. With damagemax 0 the bar stays full.
            if (damagemax > 0) NN = 100 * damage / damagemax;
            // XX is where green ends and red starts, from -5 to +5. For damage 30 of 100: NN = 30,
            // XX = 5 - 30*2*5/100 = 2, so green covers 7 of the 10 units and red covers 3.
            float XX = CBANNERDELTA - NN * 2 * CBANNERDELTA / 100;
            banner[0].Position = new Vector3(position.X, position.Y + CBANNERDELTA - 1, position.Z - CBANNERDELTA);
            banner[1].Position = new Vector3(position.X, position.Y + CBANNERDELTA - 1, position.Z + XX);
            banner[2].Position = new Vector3(position.X, position.Y + CBANNERDELTA - 1 - 0.1f, position.Z + XX);
            banner[3].Position = new Vector3(position.X, position.Y + CBANNERDELTA - 1 - 0.1f, position.Z - CBANNERDELTA);
            banner[4].Position = new Vector3(position.X, position.Y + CBANNERDELTA - 1, position.Z - CBANNERDELTA);

            bannerred[0].Position = new Vector3(position.X, position.Y + CBANNERDELTA - 1, position.Z + XX);
            bannerred[1].Position = new Vector3(position.X, position.Y + CBANNERDELTA - 1, position.Z + CBANNERDELTA);
            bannerred[2].Position = new Vector3(position.X, position.Y + CBANNERDELTA - 1 - 0.1f, position.Z + CBANNERDELTA);
            bannerred[3].Position = new Vector3(position.X, position.Y + CBANNERDELTA - 1 - 0.1f, position.Z + XX);
            bannerred[4].Position = new Vector3(position.X, position.Y + CBANNERDELTA - 1, position.Z + XX);
        }

        /// <summary>
        /// Applies one hit and returns true while the ship survives. On the killing hit it clamps
        /// damage, projects the bounding sphere's centre into screen space to place a 2D explosion,
        /// and returns false. Once that explosion has ended it also parks the ship far away and
        /// drops its shot line.
        /// </summary>
        private bool attacked(xnakamera kam, GraphicsDevice dev,int attack)
        {
            damage = damage + attack;
            if (damage >= damagemax)
            {
                damage = damagemax;
                Vector3 a=dev.Viewport.Project(getBoundingSphere().Center,
                    kam.Projection, kam.View, Matrix.Identity);
                Vector2 p=new Vector2(a.X,a.Y);
                exploze.addexploze(p, 10, 80f, 2000f, xnaaplikace.gametime);
                if (exploze.skoncit(xnaaplikace.gametime))
                {
                    this.position = new Vector3(10000,10000,10000);
                    this.cara=null;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each list whose index equals this ship's idfleet is skipped as friendly. The nearest
        /// model of each other list must be an xnaship, because the cast throws otherwise. A later
        /// list with a target in range replaces the shot line set by an earlier one.
        /// </summary>
        private void strela(xnakamera kam, GraphicsDevice dev,params xnaarraylist[] amodel)
        {
            Vector3 n = new Vector3();
            for (int a = 0; a < amodel.Length; a++ )
            {
                if (idfleet != amodel[a].index)
                {
                    n=amodel[a].nearest(position).position;
                    if ((n - position).Length() < firerange)
                    {
                        // A shot line is kept only if the target survives the hit; on a kill the
                        // line is cleared.
                        if (((xnaship)amodel[a].nearest(position)).attacked(kam, dev, attackbase))
                        {
                            cara = new dxcara(position, n, caracolor1, caracolor2);
                            Cil = position;
                        }
                        else
                        {
                            cara = null;
                        }
                        strelafrekvence++;
                    }
                    else
                    {
                        // Out of range, only fleet-2 ships retarget on their own, and only while
                        // cil equals altcil.
                        if (idfleet == 2)//útok jen po rozkazu, soupeê útoèí ihned po spatøení
                        {
                            if (cil == altcil) Cil = n;//nìjaké cíle zajišuje pohyb
                        }
                    }
                 
                }
            }
        }

        /// <summary>
        /// Order matters: the base move runs first, then firing from the new position, then the bar
        /// follows the ship. A ship whose explosion is over is moved far off the map, so it is no
        /// one's nearest target any more.
        /// </summary>
        public override void pohyb(xnakamera kam,GraphicsDevice dev,params xnaarraylist[] amodel)
        {
            if (visible_get)
            {
                base.pohyb(kam,dev,amodel);
                strela(kam, dev,amodel);
                bannerpositionrefresh();
            }
            else
            {
                this.position = new Vector3(10000,10000,10000);
                this.cara=null;
            }
        }

        public override void DrawModel(xnakamera kam, GraphicsDevice dev, BasicEffect effect)
        {
            if (visible_get)
            {
                base.DrawModel(kam, dev, effect);
                //podkresleni lodi
                effect.Begin();
                foreach (EffectPass pass in effect.CurrentTechnique.Passes)
                {
                    pass.Begin();
                    // The line strips use the position-colour format; its vertex declaration is made
                    // once per ship and then reused.
                    if (deklarace == null) deklarace = new VertexDeclaration(dev, VertexPositionColor.VertexElements);
                    dev.VertexDeclaration = deklarace;
                    // Each five-vertex strip is drawn as four connected segments (CBANNERDELTA - 1
                    // primitives).
                    dev.DrawUserPrimitives(PrimitiveType.LineStrip, banner, 0, CBANNERDELTA - 1);
                    dev.DrawUserPrimitives(PrimitiveType.LineStrip, bannerred, 0, CBANNERDELTA - 1);
                    pass.End();
                }
                effect.End();
                //vykresleni cary
                if (cara != null) cara.kresli(dev, effect);
            }
            
        }
       
        public void DrawModelsprite(SpriteBatch sprit, SpriteFont font)
        {
            if (visible_get)
            {
                exploze.Draw(sprit);
                // Details appear only for the clicked ship. Fleet 1 also shows its speed and lists
                // its civilization in green; other fleets show the civilization in red on the
                // speed line.
                if (click)
                {
                    sprit.DrawString(font, "Name : " + jmeno, new Vector2(10, 10), Color.YellowGreen);
                    sprit.DrawString(font, "  Class : " + trida, new Vector2(10, 25), Color.YellowGreen);
                    if (idfleet == 1)
                    {
                        sprit.DrawString(font, "  Speed : " + speed, new Vector2(10, 40), Color.YellowGreen);
                        sprit.DrawString(font, "    " + civilizace, new Vector2(10, 50), Color.Green);
                    }
                    else sprit.DrawString(font, "    " + civilizace, new Vector2(10, 40), Color.Red);
                }
            }
        }

        /// <summary>
        /// Writes one self-contained ship element holding only the index and the current damage.
        /// The caller owns the writer and any enclosing elements.
        /// </summary>
        public void xmlfor2D(XmlTextWriter lWriter)
        {
            lWriter.WriteStartElement("ship");
            lWriter.WriteAttributeString("index", index.ToString());
            lWriter.WriteAttributeString("damage", damage.ToString());
            lWriter.WriteEndElement();
        }

        /// <summary>
        /// Depends on the shared xnaaplikace.gametime: a ship stays visible until its explosion
        /// reports finished. That includes the time before any explosion has been added.
        /// </summary>
        public bool visible_get
        {
            get 
            {
                if (!exploze.skoncit(xnaaplikace.gametime))
                    return true;
                else return false;
            }
        }


    }
}
