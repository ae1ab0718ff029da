using System.Drawing;
using System.Windows.Forms;

namespace server4.moje_komponenty
{
    /// <summary>
    /// The game's button; its text and frame take the colour that marks the state of its action
    /// (e.g. lime: possible now, silver: not yet).
    /// </summary>
    public class predek_button : Button
    {
        public void forecoloralternate(Color barva)
        {
            ForeColor = barva;
            FlatAppearance.BorderColor = barva;
        }
    }
}
