using System.Collections;

namespace server4
{
	/// <summary>
	/// Counts per name (cvypis), e.g. the buildings of a colony for the governor's rules.
	/// </summary>
	public class cseznam
	{
		public ArrayList aseznam=new ArrayList();

		public void pridej(string jmeno, int hodnota)
		{
			foreach (cvypis v in aseznam)
				if (v.jmeno==jmeno)
				{
					v.hodnota+=hodnota;
					return;
				}
			aseznam.Add(new cvypis(jmeno, hodnota));
		}
	}
}
