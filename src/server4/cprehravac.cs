using System;
using System.IO;
using System.Media;
using System.Threading;

namespace server4
{
    /// <summary>
    /// Background music: plays a wav file round and round on a background thread. URL "" is the
    /// game's own song under sound/. Without a sound device (czvuk.zarizeni), or with a file
    /// SoundPlayer cannot play (it plays wav only), the game stays silent.
    /// </summary>
    class cprehravac
    {
        public const string CHUDBA = caplikace.CADRSOUND + "hudba.wav";
        SoundPlayer player;

        public cprehravac(string file)
        {
            newsong(file);
        }

        /// <summary>The chosen file as nastaveni.xml stores it; "" is the game's own song.</summary>
        public string URL { get; private set; }

        public string Jmenopisne
        {
            get { return Path.GetFileNameWithoutExtension(URL == "" ? CHUDBA : URL); }
        }

        public void newsong(string file)
        {
            URL = file;
            if (player != null) player.Stop();
            if (!czvuk.zarizeni) return;
            SoundPlayer p = player = new SoundPlayer(Path.GetFullPath(URL == "" ? CHUDBA : URL));
            // The thread ends when another song replaces this player; the 0.1 s pause keeps a
            // file that PlaySync refuses at once from spinning.
            new Thread(() =>
            {
                try
                {
                    p.Load();
                    while (player == p)
                    {
                        p.PlaySync();
                        Thread.Sleep(100);
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }
    }
}
