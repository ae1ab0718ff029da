using System;

namespace server4
{
    /// <summary>
    /// A point on the map or screen.
    /// </summary>
    [Serializable]
    public class bod
    {
        public long x;
        public long y;

        public bod(long x, long y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
