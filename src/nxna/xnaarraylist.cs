using System.Collections;
using Microsoft.Xna.Framework;

namespace nxna
{
    /// <summary>The models of one fleet of the 3D view; index is the fleet's id (1 the player's, 2 the enemy).</summary>
    class xnaarraylist : ArrayList
    {
        public int index;

        public xnaarraylist(int index)
        {
            this.index = index;
        }

        /// <summary>The model nearest to the place (null for an empty list).</summary>
        public xnamodeladv nearest(Vector3 position)
        {
            xnamodeladv n = null;
            foreach (xnamodeladv m in this)
                if (n == null || (m.position - position).Length() < (n.position - position).Length()) n = m;
            return n;
        }
    }
}
