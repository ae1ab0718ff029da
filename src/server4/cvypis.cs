namespace server4
{
	/// <summary>
	/// One line of a cseznam: a name and its count.
	/// </summary>
	public class cvypis
	{
		public string jmeno;
		public int hodnota;

		public cvypis(string jmeno, int hodnota)
		{
			this.jmeno=jmeno;
			this.hodnota=hodnota;
		}
	}
}
