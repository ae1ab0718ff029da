using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace nutility
{
    /// <summary>
    /// Helpers for pictures (loaded from obr/), files, messages and plane geometry.
    /// </summary>
    public static class utility
    {
        public static Bitmap obr(string soubor, Color transparent)
        {
            return obr(new Bitmap("obr/" + soubor.Replace('\\', '/')), transparent);
        }

        public static Bitmap obr(Bitmap obrazek, Color transparent)
        {
            obrazek.MakeTransparent(transparent);
            return obrazek;
        }

        public static void obr(Graphics g, Bitmap obrazek, int x, int y)
        {
            g.DrawImage(obrazek, x, y);
        }

        public static bool testfile(string soubor)
        {
            return File.Exists(soubor.Replace('\\', '/'));
        }

        public static void createdirifnoexist(string adresar)
        {
            if (!Directory.Exists(adresar)) Directory.CreateDirectory(adresar);
        }

        /// <summary>
        /// A negative number is a message for the player; any other number is an error code.
        /// </summary>
        public static void errortxt(int cislo, string text)
        {
            MessageBox.Show(text, cislo < 0 ? "Hlášení!" : "Chyba " + cislo);
        }

        /// <summary>
        /// The constant c of the line y = k*x + c through both points (c = y - k*x), so that
        /// cpole.click can compare y - k*x of a point against it.
        /// </summary>
        public static void primka(double x1, double y1, double x2, double y2, out double c)
        {
            c = y1 - (y2 - y1) / (x2 - x1) * x1;
        }

        public static double delka(double x1, double y1, double x2, double y2)
        {
            return Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
        }

        public static bool inobdelnikoblast(long x, long y, long x1, long y1, long x2, long y2)
        {
            return x >= x1 && x <= x2 && y >= y1 && y <= y2;
        }

        /// <summary>
        /// Moves x,y towards cx,cy by speed; within one step it lands exactly on the target.
        /// </summary>
        public static void pohyb(ref long x, ref long y, long cx, long cy, int speed)
        {
            double d = delka(x, y, cx, cy);
            if (d <= speed) { x = cx; y = cy; }
            else
            {
                x += (long)Math.Round((cx - x) * speed / d);
                y += (long)Math.Round((cy - y) * speed / d);
            }
        }

        /// <summary>
        /// Draws max(n, max) icons in rows of the given width: the first n as "on", the rest as
        /// "off". Returns the y below the last row (y itself when nothing is drawn).
        /// </summary>
        public static int obrradazasebou(Graphics g, int n, int max, Bitmap on, Bitmap off, int x, int y, int width)
        {
            int naradek = Math.Max(1, width / off.Width);
            int pocet = Math.Max(n, max);
            for (int i = 0; i < pocet; i++)
                g.DrawImage(i < n ? on : off, x + (i % naradek) * off.Width, y + (i / naradek) * off.Height);
            return y + (pocet + naradek - 1) / naradek * off.Height;
        }

        public static void obrgradient(Graphics g, Size velikost, Color od, Color k)
        {
            if (velikost.Width < 1 || velikost.Height < 1) return;
            using (LinearGradientBrush br = new LinearGradientBrush(new Rectangle(Point.Empty, velikost), od, k, LinearGradientMode.Vertical))
                g.FillRectangle(br, 0, 0, velikost.Width, velikost.Height);
        }

        public static void wwwopen(string adresa)
        {
            try { Process.Start(adresa.StartsWith("http") ? adresa : "http://" + adresa); }
            catch (System.ComponentModel.Win32Exception e) { errortxt(-1, adresa + ": " + e.Message); }
        }
    }
}
