// Stands in for XNA 3.1 (Microsoft.Xna.Framework), a renderer no registry serves: only what the game
// calls. The vector and matrix maths is real (System.Numerics does it), nothing is drawn.
using System;
using SN = System.Numerics;

namespace Microsoft.Xna.Framework
{
    public struct Vector2
    {
        public float X, Y;
        public Vector2(float x, float y) { X = x; Y = y; }
    }

    public struct Vector3
    {
        public float X, Y, Z;
        public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }
        internal Vector3(SN.Vector3 v) : this(v.X, v.Y, v.Z) { }
        internal SN.Vector3 V => new SN.Vector3(X, Y, Z);
        public static Vector3 Zero => new Vector3();
        public static Vector3 Up => new Vector3(0, 1, 0);
        public float Length() { return V.Length(); }
        public static Vector3 Normalize(Vector3 v) { return new Vector3(SN.Vector3.Normalize(v.V)); }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.V + b.V); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.V - b.V); }
        public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.V * f); }
        public static bool operator ==(Vector3 a, Vector3 b) { return a.V == b.V; }
        public static bool operator !=(Vector3 a, Vector3 b) { return a.V != b.V; }
        public override bool Equals(object o) { return o is Vector3 && (Vector3)o == this; }
        public override int GetHashCode() { return V.GetHashCode(); }
    }

    /// <summary>Row-vector matrices, right-handed, as XNA's (and System.Numerics').</summary>
    public struct Matrix
    {
        internal SN.Matrix4x4 M;
        Matrix(SN.Matrix4x4 m) { M = m; }
        public static Matrix Identity => new Matrix(SN.Matrix4x4.Identity);
        public static Matrix CreateLookAt(Vector3 kamera, Vector3 cil, Vector3 nahoru) { return new Matrix(SN.Matrix4x4.CreateLookAt(kamera.V, cil.V, nahoru.V)); }
        public static Matrix CreatePerspectiveFieldOfView(float fov, float pomer, float blizko, float daleko) { return new Matrix(SN.Matrix4x4.CreatePerspectiveFieldOfView(fov, pomer, blizko, daleko)); }
        public static Matrix CreateScale(float s) { return new Matrix(SN.Matrix4x4.CreateScale(s)); }
        public static Matrix CreateRotationY(float uhel) { return new Matrix(SN.Matrix4x4.CreateRotationY(uhel)); }
        public static Matrix CreateTranslation(Vector3 v) { return new Matrix(SN.Matrix4x4.CreateTranslation(v.V)); }
        public static Matrix operator *(Matrix a, Matrix b) { return new Matrix(a.M * b.M); }
    }

    public struct BoundingSphere
    {
        public Vector3 Center;
        public float Radius;
        public BoundingSphere(Vector3 center, float radius) { Center = center; Radius = radius; }
    }

    public struct Rectangle
    {
        public int X, Y, Width, Height;
        public Rectangle(int x, int y, int width, int height) { X = x; Y = y; Width = width; Height = height; }
    }

    /// <summary>XNA 3.1 keeps Color in .Graphics; here it is in Microsoft.Xna.Framework (as XNA 4), so that
    /// the game's files that use .Graphics keep System.Drawing.Color.</summary>
    public struct Color
    {
        public byte R, G, B, A;
        public Color(byte r, byte g, byte b) : this(r, g, b, 255) { }
        public Color(byte r, byte g, byte b, byte a) { R = r; G = g; B = b; A = a; }
        public static Color Black => new Color(0, 0, 0);
        public static Color White => new Color(255, 255, 255);
        public static Color Red => new Color(255, 0, 0);
        public static Color Green => new Color(0, 128, 0);
        public static Color YellowGreen => new Color(154, 205, 50);
    }

    public class GameTime
    {
        public TimeSpan TotalGameTime { get; }
        public TimeSpan ElapsedGameTime { get; }
        internal GameTime(TimeSpan total, TimeSpan elapsed) { TotalGameTime = total; ElapsedGameTime = elapsed; }
    }

    public class GraphicsDeviceManager
    {
        /// <summary>
        /// The device is made here, in the manager's constructor; XNA makes it only later, when Run
        /// starts the game.
        /// </summary>
        public GraphicsDeviceManager(Game game) { game.GraphicsDevice = new Graphics.GraphicsDevice(); }
    }

    /// <summary>Run calls LoadContent once, then Update and Draw with a fixed
    /// frame time of 1/60 s until Exit is called or CMAXCAS of game time has passed.</summary>
    public class Game
    {
        static readonly TimeSpan CKROK = TimeSpan.FromTicks(166667), CMAXCAS = TimeSpan.FromMinutes(10);
        bool konec;
        public Content.ContentManager Content { get; } = new Content.ContentManager();
        public Graphics.GraphicsDevice GraphicsDevice { get; internal set; }

        /// <summary>
        /// Unlike XNA, Run has no window and no Initialize step, and it never waits between frames:
        /// game time advances by the fixed step however fast the loop runs.
        /// </summary>
        public void Run()
        {
            LoadContent();
            for (TimeSpan t = CKROK; !konec && t <= CMAXCAS; t += CKROK)
            {
                GameTime gt = new GameTime(t, CKROK);
                Update(gt);
                if (!konec) Draw(gt);
            }
        }

        public void Exit() { konec = true; }
        protected virtual void LoadContent() { }
        protected virtual void Update(GameTime gameTime) { }
        protected virtual void Draw(GameTime gameTime) { }
    }
}
