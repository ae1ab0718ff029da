using System.Collections.Generic;
using System.Text;
using System.Xml;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace nxna
{
    /// <summary>
    /// The 3D view of a battle (XNA Game). It reads the fleets that cfleet.xmlfor3D wrote (fleet id 1
    /// the player's, 2 the enemy), one list per fleet, lets them fight, and writes each ship's damage
    /// back into the same file (uloz, xnaship.xmlfor2D) after it ends: when one side has no ship left or on Escape. A left
    /// click selects a ship (its info is shown); a right click on a ship sends the selected own ship there.
    /// </summary>
    class xnaaplikace : Game
    {
        public static GameTime gametime;
        string soubor;
        XmlDocument xml = new XmlDocument();
        List<xnaarraylist> afleet = new List<xnaarraylist>();
        xnaarraylist[] abitva;
        xnakamera kamera;
        BasicEffect effect;
        SpriteBatch sprite;
        SpriteFont font;
        xnaship vybrana;

        public xnaaplikace(string soubor)
        {
            this.soubor = soubor;
            new GraphicsDeviceManager(this);
        }

        protected override void LoadContent()
        {
            kamera = new xnakamera(new Vector3(0, 150, 150), GraphicsDevice.Viewport.AspectRatio);
            effect = new BasicEffect(GraphicsDevice, null) { VertexColorEnabled = true, World = Matrix.Identity, View = kamera.View, Projection = kamera.Projection };
            sprite = new SpriteBatch(GraphicsDevice);
            font = Content.Load<SpriteFont>("font");
            xml.Load(soubor);
            int[] pocet = new int[3];
            foreach (XmlElement f in xml.DocumentElement.ChildNodes)
            {
                int id = int.Parse(f.GetAttribute("id"));
                xnaarraylist l = new xnaarraylist(id);
                // the player's ships in a row in front, the enemy's behind
                foreach (XmlElement s in f.ChildNodes)
                    l.Add(new xnaship(int.Parse(s.GetAttribute("index")), s.GetAttribute("jmeno"), id, s.GetAttribute("trida"),
                        s.GetAttribute("civilizace"), s.GetAttribute("soubor"), int.Parse(s.GetAttribute("speed")), int.Parse(s.GetAttribute("attack")),
                        int.Parse(s.GetAttribute("firerange")), int.Parse(s.GetAttribute("damage")), int.Parse(s.GetAttribute("damagemax")), Content,
                        new Vector3(15 * pocet[id]++ - 60, 0, id == 1 ? 40 : -40), Vector3.Zero, 1f, kamera, GraphicsDevice, effect));
                afleet.Add(l);
            }
            abitva = afleet.FindAll(l => l.Count > 0).ToArray();
        }

        protected override void Update(GameTime gameTime)
        {
            gametime = gameTime;
            MouseState m = Mouse.GetState();
            xnaship s = m.LeftButton == ButtonState.Pressed || m.RightButton == ButtonState.Pressed ? naklik(m) : null;
            if (s != null && m.LeftButton == ButtonState.Pressed)
            {
                if (vybrana != null) vybrana.click = false;
                vybrana = s;
                s.click = true;
            }
            else if (s != null && vybrana != null && vybrana.idfleet == 1) vybrana.Cil = s.position;
            bool[] zije = new bool[3];
            foreach (xnaarraylist l in abitva)
                foreach (xnaship lod in l)
                {
                    lod.pohyb(kamera, GraphicsDevice, abitva);
                    zije[l.index] |= lod.visible_get;
                }
            if (!zije[1] || !zije[2] || Keyboard.GetState().IsKeyDown(Keys.Escape)) Exit();
            base.Update(gameTime);
        }

        /// <summary>The ship whose centre is within 20 pixels of the mouse, or null.</summary>
        xnaship naklik(MouseState m)
        {
            foreach (xnaarraylist l in abitva)
                foreach (xnaship lod in l)
                {
                    Vector3 p = GraphicsDevice.Viewport.Project(lod.getBoundingSphere().Center, kamera.Projection, kamera.View, Matrix.Identity);
                    if ((new Vector3(p.X - m.X, p.Y - m.Y, 0)).Length() < 20 && lod.visible_get) return lod;
                }
            return null;
        }

        /// <summary>The outcome: each fleet element as it came, with its ships' index and damage.</summary>
        public void uloz()
        {
            XmlTextWriter w = new XmlTextWriter(soubor, Encoding.UTF8);
            w.WriteStartElement("fleet3d");
            for (int i = 0; i < afleet.Count; i++)
            {
                w.WriteStartElement("fleet");
                foreach (XmlAttribute a in xml.DocumentElement.ChildNodes[i].Attributes) w.WriteAttributeString(a.Name, a.Value);
                foreach (xnaship lod in afleet[i]) lod.xmlfor2D(w);
                w.WriteEndElement();
            }
            w.WriteEndElement();
            w.Close();
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            foreach (xnaarraylist l in abitva)
                foreach (xnaship lod in l) lod.DrawModel(kamera, GraphicsDevice, effect);
            sprite.Begin();
            foreach (xnaarraylist l in abitva)
                foreach (xnaship lod in l) lod.DrawModelsprite(sprite, font);
            sprite.End();
            base.Draw(gameTime);
        }
    }
}
