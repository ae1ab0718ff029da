using System;
using Microsoft.Xna.Framework;

namespace nxna
{
    /// <summary>The camera of the 3D view: it looks from its place at the centre of the battle.</summary>
    class xnakamera
    {
        public Matrix View, Projection;

        public xnakamera(Vector3 pozice, float pomerstran)
        {
            View = Matrix.CreateLookAt(pozice, Vector3.Zero, Vector3.Up);
            Projection = Matrix.CreatePerspectiveFieldOfView((float)Math.PI / 4, pomerstran, 1, 10000);
        }
    }
}
