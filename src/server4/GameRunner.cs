using nxna;

namespace server4
{
    /// <summary>
    /// Runs the 3D view of a battle on the thread that panel_ovladaci and cfleetplanet.combat start
    /// and join; the view reads and writes back the file that cfleet.xmlfor3D wrote.
    /// </summary>
    public class GameRunner
    {
        public static string soubor { get { return caplikace.adresar + caplikace.CTEMPFLEET + ".tmp"; } }

        public void runXNApohled()
        {
            xnaaplikace pohled = new xnaaplikace(soubor);
            pohled.Run();
            pohled.uloz();
        }
    }
}
