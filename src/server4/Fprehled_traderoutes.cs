/*
 * Shows the current player's trade routes by passing the list from traderoutes(null, null) to the
 * docked predek_traderoute control.
 */
using System.Windows.Forms;

namespace server4
{
    public partial class Fprehled_traderoutes : server4.moje_komponenty.predek_form
    {
        public Fprehled_traderoutes()
        {
            InitializeComponent();
            predek_traderoute1.nacti(caplikace.aktualnihrac.traderoutes(null, null));
        }
    }
}
