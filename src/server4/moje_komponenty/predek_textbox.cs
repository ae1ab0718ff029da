/*
 * A TextBox subclass that adds no members or behaviour of its own.
 */
using System.Windows.Forms;

namespace server4.moje_komponenty
{
    public class predek_textbox : TextBox
    {
    }
}
