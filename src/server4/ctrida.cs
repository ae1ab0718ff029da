/*
 * Describes a ship class read from XML: the base picture data, the machine kind and the names of
 * two sounds. The derived flags split the kinds: Tank and Infantry count as Ground, and Fighter
 * and Spacestation map to Space in TypStrojeObec. cshipdruh reads these flags to choose between
 * tile speed and map speed. The two sound methods pass the stored names to czvuk.zvuk.
 */
using System;
using System.Xml;

namespace server4
{
    /// <summary>
    /// A ship class (ship_class.xml): picture, kind of machine and the sounds of a ground battle.
    /// </summary>
    [Serializable]
    public class ctrida : cdruh
    {
        public TypStroje typ;
        string zvukmove;
        string zvukshot;

        public ctrida(int index, string jmeno, string popis, string soubor, string soubornahled, TypStroje typ, string zvukmove, string zvukshot)
            : base(index, jmeno, popis, soubor, soubornahled)
        {
            this.typ = typ;
            this.zvukmove = zvukmove;
            this.zvukshot = zvukshot;
        }

        public bool Ship => typ == TypStroje.Ship;
        public bool Fighter => typ == TypStroje.Fighter;
        public bool Ground => typ == TypStroje.Tank || typ == TypStroje.Infantry;
        public bool Spacestation => typ == TypStroje.Spacestation;
        /// <summary>Units a planet keeps: fighters and ground units.</summary>
        public bool GroundFighter => Ground || Fighter;
        public TypStrojeObec Typstrojeobec_get => Ground ? TypStrojeObec.Ground : TypStrojeObec.Space;

        public void prehrajzvukmove() { czvuk.zvuk(zvukmove); }

        public void prehrajzvukshot() { czvuk.zvuk(zvukshot); }

        public static new ctrida nactifromxml(int index, XmlNode zaznam)
        {
            // Position in n is the slot in v, so the constructor arguments follow this order.
            string[] n = { "jmeno", "popis", "soubor", "soubornahled", "typ", "zvukmove", "zvukshot" };
            string[] v = new string[n.Length];
            foreach (XmlNode z in zaznam)
                if (Array.IndexOf(n, z.Name) >= 0) v[Array.IndexOf(n, z.Name)] = z.InnerText.Trim();
            // Enum.Parse is case-sensitive: a typ text that names no TypStroje member throws
            // ArgumentException, and a missing typ throws ArgumentNullException.
            return new ctrida(index, v[0], v[1], v[2], v[3], (TypStroje)Enum.Parse(typeof(TypStroje), v[4]), v[5], v[6]);
        }
    }
}
