using System;
using System.IO;
using System.Windows.Forms;
using server4;

namespace server4.Tests
{
    /// <summary>
    /// Starts the game once per test run as Program does (Form1 and its Load: settings, language,
    /// caplikace.nacti) and sets up a new game's players without the modal NewGame report.
    /// </summary>
    static class Hra
    {
        static Form1 form;

        public static Form1 Start()
        {
            if (form == null)
            {
                Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
                form = new Form1();
                form.Show();
                Application.DoEvents();
            }
            return form;
        }

        public static chrac NovaHra()
        {
            Start();
            caplikace.ahrac.Clear();
            cmapa.destroyall();
            caplikace.nastavhrace();
            return caplikace.humanhrac;
        }
    }
}
