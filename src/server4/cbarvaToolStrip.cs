/*
 * Supplies the colours that ToolStripProfessionalRenderer uses for menus, tool strips and
 * drop-downs, built from three shades of one blue. Resting strips run from the middle shade down
 * to the darkest, hovered items light up in the lightest shade, and pressed items go dark. Form1
 * installs it application-wide through ToolStripManager.Renderer, so every strip drawn by the
 * manager shares these colours.
 */
using System.Drawing;
using System.Windows.Forms;

namespace server4
{
    /// <summary>
    /// Dark space colours for the tool strips and menus.
    /// </summary>
    public class cbarvaToolStrip : ProfessionalColorTable
    {
        /// <summary>
        /// Darkest shade: strip ends, borders, drop-down background and image margin.
        /// </summary>
        static Color tmava = Color.FromArgb(30, 40, 60);
        static Color stredni = Color.FromArgb(47, 70, 107);
        static Color svetla = Color.FromArgb(78, 109, 163);

        /// <summary>
        /// Begin and middle are equal, so the strip gradient only darkens near its end.
        /// </summary>
        public override Color ToolStripGradientBegin { get { return stredni; } }
        public override Color ToolStripGradientMiddle { get { return stredni; } }
        public override Color ToolStripGradientEnd { get { return tmava; } }
        public override Color ToolStripBorder { get { return tmava; } }
        public override Color ToolStripDropDownBackground { get { return tmava; } }
        public override Color MenuStripGradientBegin { get { return stredni; } }
        public override Color MenuStripGradientEnd { get { return tmava; } }
        /// <summary>
        /// Hovered menu items and their border use the lightest shade, so the item under the cursor
        /// stands out against the dark strip.
        /// </summary>
        public override Color MenuItemSelected { get { return svetla; } }
        public override Color MenuItemBorder { get { return svetla; } }
        public override Color MenuItemSelectedGradientBegin { get { return svetla; } }
        public override Color MenuItemSelectedGradientEnd { get { return stredni; } }
        /// <summary>
        /// Pressed items start dark and ease back to the middle shade, the reverse of a resting
        /// strip.
        /// </summary>
        public override Color MenuItemPressedGradientBegin { get { return tmava; } }
        public override Color MenuItemPressedGradientEnd { get { return stredni; } }
        public override Color ButtonSelectedGradientBegin { get { return svetla; } }
        public override Color ButtonSelectedGradientMiddle { get { return svetla; } }
        public override Color ButtonSelectedGradientEnd { get { return stredni; } }
        public override Color ButtonPressedGradientBegin { get { return tmava; } }
        public override Color ButtonPressedGradientMiddle { get { return tmava; } }
        public override Color ButtonPressedGradientEnd { get { return stredni; } }
        /// <summary>
        /// All three image-margin stops are the darkest shade, giving a flat margin beside
        /// drop-down items.
        /// </summary>
        public override Color ImageMarginGradientBegin { get { return tmava; } }
        public override Color ImageMarginGradientMiddle { get { return tmava; } }
        public override Color ImageMarginGradientEnd { get { return tmava; } }
    }
}
