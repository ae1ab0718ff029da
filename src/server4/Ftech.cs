using System.Drawing;
using System.Windows.Forms;
using server4.moje_komponenty;

namespace server4
{
	/// <summary>
	/// Research: one predek_tech row per tech of the current player; the row under the mouse draws
	/// itself into pbox and its description into textpopis.
	/// </summary>
	public class Ftech : predek_form
	{
		public PictureBox pbox = new PictureBox();
		public TextBox textpopis = new TextBox();

		public Ftech()
		{
			Text = "Research";
			AutoScroll = true;
			ClientSize = new Size(1150, 720);
			textpopis.SetBounds(865, 250, 270, 180);
			textpopis.Multiline = true;
			textpopis.ReadOnly = true;
			pbox.SetBounds(860, 40, 280, 640);
			pbox.BackColor = Color.FromArgb(30, 40, 70);
			pbox.Paint += pbox_Paint;
			Controls.Add(textpopis);
			Controls.Add(pbox);
			int sciencetah = ctech.sciencetah(caplikace.aktualnihrac);
			int y = 5;
			foreach (ctech tech in caplikace.aktualnihrac.atech)
			{
				predek_tech row = new predek_tech();
				row.Location = new Point(5, y);
				Controls.Add(row);
				row.nactitech(tech, sciencetah, this);
				row.Width = pbox.Left - 10; // the row scales itself wider with the font under Mono
				y += row.Height + 3;
			}
		}

		private void pbox_Paint(object sender, PaintEventArgs e)
		{
			foreach (Control c in Controls)
				if (c is predek_tech && ((predek_tech)c).kresli(e.Graphics)) break;
		}
	}
}
