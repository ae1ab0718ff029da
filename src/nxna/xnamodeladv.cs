using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace nxna
{
    /// <summary>
    /// A model of the 3D view: its place, turn and scale, and a target it flies to at its speed
    /// (units per second). altcil is the target of a ship with no order: when the ship reaches cil,
    /// cil and altcil both become where it stopped.
    /// </summary>
    class xnamodeladv
    {
        public int index;
        public string jmeno;
        public float speed;
        public Vector3 position;
        public Vector3 cil, altcil;
        public bool click = false;
        protected Vector3 rotate;
        protected float scale;
        protected Model model;

        public xnamodeladv(int index, string jmeno, string soubor, float speed, ContentManager content, Vector3 position,
            Vector3 rotate, float scale, GraphicsDevice graphicsdevice, Effect effect)
        {
            this.index = index;
            this.jmeno = jmeno;
            this.speed = speed;
            this.position = cil = altcil = position;
            this.rotate = rotate;
            this.scale = scale;
            model = content.Load<Model>(soubor);
        }

        /// <summary>A new target; the model turns to face it.</summary>
        public Vector3 Cil
        {
            get { return cil; }
            set
            {
                cil = value;
                if (value != position) rotate.Y = (float)Math.Atan2(value.X - position.X, value.Z - position.Z);
            }
        }

        public virtual void pohyb(xnakamera kam, GraphicsDevice dev, params xnaarraylist[] amodel)
        {
            Vector3 d = cil - position;
            float krok = speed * (float)xnaaplikace.gametime.ElapsedGameTime.TotalSeconds;
            if (d.Length() <= krok) position = altcil = cil;
            else position = position + Vector3.Normalize(d) * krok;
        }

        public virtual void DrawModel(xnakamera kam, GraphicsDevice dev, BasicEffect effect)
        {
            foreach (ModelMesh mesh in model.Meshes)
            {
                foreach (BasicEffect e in mesh.Effects)
                {
                    e.EnableDefaultLighting();
                    e.World = Matrix.CreateScale(scale) * Matrix.CreateRotationY(rotate.Y) * Matrix.CreateTranslation(position);
                    e.View = kam.View;
                    e.Projection = kam.Projection;
                }
                mesh.Draw();
            }
        }

        public BoundingSphere getBoundingSphere()
        {
            BoundingSphere s = model.Meshes[0].BoundingSphere;
            return new BoundingSphere(position + s.Center * scale, s.Radius * scale);
        }
    }
}
