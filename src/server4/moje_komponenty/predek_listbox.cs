using System.Windows.Forms;

namespace server4.moje_komponenty
{
	/// <summary>
	/// A list box that lists the names of a list of game objects.
	/// </summary>
	public class predek_listbox : ListBox
	{
		public void nactiarraylist(mujarraylist alist)
		{
			foreach (cbase o in alist) Items.Add(o.jmeno);
		}
	}
}
