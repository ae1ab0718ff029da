using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace nxna
{
    /// <summary>
    /// An explosion on the screen: the picture "exploze" holds its frames side by side; once added it
    /// shows them one after another, growing to its size, for its time (ms), and then it is over.
    /// </summary>
    class xnaexploze
    {
        Texture2D obr;
        Vector2 pozice;
        int snimku;
        float velikost, trvani;
        double zacatek = -1;
        float faze;

        public xnaexploze(ContentManager content)
        {
            obr = content.Load<Texture2D>("exploze");
        }

        /// <summary>Starts the explosion; one already started goes on.</summary>
        public void addexploze(Vector2 pozice, int snimku, float velikost, float trvani, GameTime cas)
        {
            if (zacatek >= 0) return;
            this.pozice = pozice;
            this.snimku = snimku;
            this.velikost = velikost;
            this.trvani = trvani;
            zacatek = cas.TotalGameTime.TotalMilliseconds;
        }

        /// <summary>True once a started explosion has run its time.</summary>
        public bool skoncit(GameTime cas)
        {
            if (zacatek < 0) return false;
            faze = (float)((cas.TotalGameTime.TotalMilliseconds - zacatek) / trvani);
            return faze >= 1;
        }

        public void Draw(SpriteBatch sprit)
        {
            if (zacatek < 0 || faze >= 1) return;
            int r = (int)(velikost * faze / 2), w = obr.Width / snimku;
            sprit.Draw(obr, new Rectangle((int)pozice.X - r, (int)pozice.Y - r, 2 * r, 2 * r),
                new Rectangle((int)(faze * snimku) * w, 0, w, obr.Height), Color.White);
        }
    }
}
