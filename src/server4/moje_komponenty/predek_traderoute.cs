/*
 * Lists trade routes in a details view that fills the control. nacti clears the list and adds one
 * full-row-selectable line per route, with from, to, resource, amount and state.
 */
using System.Windows.Forms;

namespace server4.moje_komponenty
{
	/// <summary>
	/// A list of trade routes: from, to, resource, amount and state.
	/// </summary>
	public class predek_traderoute : UserControl
	{
		ListView seznam = new ListView();

		public predek_traderoute()
		{
			seznam.Dock = DockStyle.Fill;
			seznam.View = View.Details;
			seznam.FullRowSelect = true;
			foreach (string s in new string[] { "From", "To", "Resource", "Amount", "State" }) seznam.Columns.Add(s, 110);
			Controls.Add(seznam);
		}

		public void nacti(mujarraylist atraderoute)
		{
			seznam.Items.Clear();
			// Every item of the passed list must be a ctraderoute, or the foreach cast throws.
			foreach (ctraderoute r in atraderoute)
				seznam.Items.Add(new ListViewItem(new string[] { r.odkud.jmeno, r.mistocil.jmeno, r.jmeno, r.Objem.ToString(), r.Stav }));
		}
	}
}
