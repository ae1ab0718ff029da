// Stands in for XNA 3.1 (Microsoft.Xna.Framework.Input), a renderer no registry serves: only what the
// game calls. It reports no key and no click.
namespace Microsoft.Xna.Framework.Input
{
    public enum Keys { Escape = 27 }

    public enum ButtonState { Released, Pressed }

    public struct KeyboardState
    {
        public bool IsKeyDown(Keys key) { return false; }
    }

    public struct MouseState
    {
        public int X, Y;
        public ButtonState LeftButton, RightButton;
    }

    public static class Keyboard
    {
        public static KeyboardState GetState() { return new KeyboardState(); }
    }

    public static class Mouse
    {
        public static MouseState GetState() { return new MouseState(); }
    }
}
