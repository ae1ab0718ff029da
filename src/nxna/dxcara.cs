using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace nxna
{
    /// <summary>A line whose colour runs from the first colour at its start to the second at its end.</summary>
    class dxcara
    {
        VertexPositionColor[] body;

        public dxcara(Vector3 od, Vector3 po, Color barva1, Color barva2)
        {
            body = new VertexPositionColor[] { new VertexPositionColor(od, barva1), new VertexPositionColor(po, barva2) };
        }

        public void kresli(GraphicsDevice dev, BasicEffect effect)
        {
            effect.Begin();
            foreach (EffectPass pass in effect.CurrentTechnique.Passes)
            {
                pass.Begin();
                dev.VertexDeclaration = new VertexDeclaration(dev, VertexPositionColor.VertexElements);
                dev.DrawUserPrimitives(PrimitiveType.LineList, body, 0, 1);
                pass.End();
            }
            effect.End();
        }
    }
}
