// Stands in for XNA 3.1 (Microsoft.Xna.Framework.Graphics), a renderer no registry serves: only what the
// game calls. Viewport.Project is real; the drawing calls draw nothing.
using System.Collections.Generic;
using SN = System.Numerics;

namespace Microsoft.Xna.Framework.Graphics
{
    public enum PrimitiveType { LineList, LineStrip }

    public struct Viewport
    {
        public int Width, Height;
        public float AspectRatio => (float)Width / Height;

        /// <summary>World to screen: pixels in X and Y, depth 0..1 in Z.</summary>
        public Vector3 Project(Vector3 source, Matrix projection, Matrix view, Matrix world)
        {
            SN.Vector4 v = SN.Vector4.Transform(new SN.Vector4(source.V, 1), world.M * view.M * projection.M);
            return new Vector3((v.X / v.W + 1) * 0.5f * Width, (1 - v.Y / v.W) * 0.5f * Height, v.Z / v.W);
        }
    }

    public class GraphicsDevice
    {
        /// <summary>
        /// Always 800 by 600 here; in XNA the viewport follows the back buffer's size.
        /// </summary>
        public Viewport Viewport { get; } = new Viewport { Width = 800, Height = 600 };
        public VertexDeclaration VertexDeclaration { get; set; }
        public void Clear(Color color) { }
        public void DrawUserPrimitives<T>(PrimitiveType typ, T[] data, int offset, int pocet) { }
    }

    public struct VertexElement { }

    public struct VertexPositionColor
    {
        public Vector3 Position;
        public Color Color;
        public static readonly VertexElement[] VertexElements = new VertexElement[2];
        public VertexPositionColor(Vector3 position, Color color) { Position = position; Color = color; }
    }

    public class VertexDeclaration
    {
        public VertexDeclaration(GraphicsDevice device, VertexElement[] elements) { }
    }

    public class EffectPass
    {
        public void Begin() { }
        public void End() { }
    }

    public class EffectTechnique
    {
        public List<EffectPass> Passes { get; } = new List<EffectPass> { new EffectPass() };
    }

    public class EffectPool { }

    public class Effect
    {
        public EffectTechnique CurrentTechnique { get; } = new EffectTechnique();
        public void Begin() { }
        public void End() { }
    }

    public class BasicEffect : Effect
    {
        public Matrix World, View, Projection;
        public bool VertexColorEnabled;
        /// <summary>
        /// The device and pool are ignored, which lets ModelMesh build its effect from nulls.
        /// </summary>
        public BasicEffect(GraphicsDevice device, EffectPool pool) { }
        public void EnableDefaultLighting() { }
    }

    /// <summary>A blank model: one mesh of radius 1 with one BasicEffect.</summary>
    public class Model
    {
        public List<ModelMesh> Meshes { get; } = new List<ModelMesh> { new ModelMesh() };
    }

    public class ModelMesh
    {
        public List<Effect> Effects { get; } = new List<Effect> { new BasicEffect(null, null) };
        public BoundingSphere BoundingSphere { get; } = new BoundingSphere(Vector3.Zero, 1);
        public void Draw() { }
    }

    public class Texture2D
    {
        /// <summary>
        /// Every texture is 64 by 64 here; in XNA a texture has the size it was loaded with.
        /// </summary>
        public int Width = 64, Height = 64;
    }

    public class SpriteFont { }

    public class SpriteBatch
    {
        public SpriteBatch(GraphicsDevice device) { }
        public void Begin() { }
        public void End() { }
        public void Draw(Texture2D texture, Rectangle cil, Rectangle? zdroj, Color color) { }
        public void DrawString(SpriteFont font, string text, Vector2 position, Color color) { }
    }
}
