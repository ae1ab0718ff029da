using System;
using System.IO;
using System.Media;

namespace server4
{
    /// <summary>Short sounds of the game: sound/NAME.wav.</summary>
    static class czvuk
    {
        /// <summary>
        /// Mono plays through ALSA and, with no sound card, spins a core forever in its silent
        /// stand-in device; so off Windows a sound plays only where /dev/snd is there.
        /// </summary>
        public static readonly bool zarizeni = Environment.OSVersion.Platform != PlatformID.Unix || Directory.Exists("/dev/snd");

        public static void zvuk(string name)
        {
            if (!zarizeni) return;
            SoundPlayer p = new SoundPlayer(Path.GetFullPath(caplikace.CADRSOUND + name + ".wav"));
            try
            {
                p.Load();
                p.Play();
            }
            catch (Exception) { }
        }
    }
}
