using System;

namespace server4
{
	/// <summary>
	/// A colony's stock of one resource kind and this turn's flows: mining, the buildings'
	/// consumption and, once trade routes exist, import and export.
	/// </summary>
	[Serializable]
	public class csurovina : cbase
	{
		public csurovinadruh surovinadruh;
		public cplanet planeta;
		private int pocet=0;
		public int tezba=0;
		public int spotreba=0;
		public int import=0;
		public int export=0;

		public int Pocet
		{
			get { return pocet; }
		}

		private int Balance
		{
			get { return tezba+import-export-spotreba; }
		}

		public string Balance_get
		{
			get { return (Balance>0 ? "+" : "")+Balance; }
		}

		public csurovina(int index, string jmeno, cplanet planeta) : base(index, jmeno)
		{
			this.planeta=planeta;
			this.surovinadruh=(csurovinadruh)caplikace.asurovinadruh.najdi(jmeno);
		}

		public void prepocitej(int tezba, int spotreba)
		{
			this.tezba=tezba;
			this.spotreba=spotreba;
			planeta.Hrac.traderoutesexportimport(planeta, surovinadruh, out export, out import, true);
		}

		/// <summary>
		/// Adds the balance to the stock as far as the free storage allows (a deficit empties the
		/// stock at most to 0) and returns the storage left free.
		/// </summary>
		public int tah(int free)
		{
			int zmena=Math.Max(Math.Min(Balance, free), -pocet);
			pocet+=zmena;
			return free-zmena;
		}
	}
}
