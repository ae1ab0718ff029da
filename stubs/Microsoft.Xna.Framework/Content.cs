// Stands in for XNA 3.1 (Microsoft.Xna.Framework.Content), a renderer no registry serves: only what the
// game calls. It hands out blank assets (models, fonts, textures) whatever the name.
using System;

namespace Microsoft.Xna.Framework.Content
{
    public class ContentManager
    {
        public T Load<T>(string assetName) { return (T)Activator.CreateInstance(typeof(T), true); }
    }
}
