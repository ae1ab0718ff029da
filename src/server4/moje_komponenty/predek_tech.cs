/*
 * Row control for one technology: nactitech fills its labels and checkbox from a ctech, the paint
 * handler colours the row by state, and checking the box makes this tech the player's current
 * research while unchecking sibling rows on the same Ftech. Hovering swaps to lighter colours and
 * invalidates the Ftech's pbox, and kresli draws this tech's detail only while those hover colours
 * are active.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace server4.moje_komponenty
{
	public partial class predek_tech : UserControl
	{
		Color barvadefaultfrom = Color.FromArgb(70, 120, 200), barvadefaultto = Color.FromArgb(50, 70, 120);
		Color barvaaltfrom = Color.FromArgb(100, 150, 230), barvaaltto = Color.FromArgb(90, 100, 150);
		/// <summary>
		/// Current gradient colours; kresli compares barvafrom with barvaaltfrom to tell whether
		/// the row is hovered.
		/// </summary>
		Color barvafrom, barvato;

		public predek_tech()
		{
			InitializeComponent();
			barvafrom = barvadefaultfrom; barvato = barvadefaultto;
		}

		private void predek_tech_Paint(object sender, PaintEventArgs e)
		{
			if (tech != null)
			{
				// A tech whose level has reached the base-research level is capped and painted red
				// with a warning; otherwise a checked row is painted orange.
				if (tech.level < caplikace.aktualnihrac.zakladnivyzkumlevelget)
				{
					if (checkBox1.CheckState == CheckState.Checked) nutility.utility.obrgradient(e.Graphics, Size, Color.FromArgb(200, 120, 70), Color.FromArgb(120, 70, 50));
					else nutility.utility.obrgradient(e.Graphics, Size, barvafrom, barvato);
					labpocettahu.Text = tech.infopopis(sciencetah, panel_science);
				} else
				{
					nutility.utility.obrgradient(e.Graphics, Size, Color.FromArgb(240, 70, 20), Color.FromArgb(200, 20, 0));
					labpocettahu.Text = "Je nutné pozvednout základní výzkum !";
				}
			}
		}

		ctech tech;
		int sciencetah;
		Ftech ftech;

		public void nactitech(ctech tech, int sciencetah, Ftech ftech)
		{
			// Fields are stored before the checkbox is set below, because changing CheckState
			// raises checkBox1_CheckStateChanged, which reads tech and ftech.
			this.ftech = ftech;
			this.sciencetah = sciencetah;
			this.tech = tech;
			labeltech.Text = tech.jmeno;
			if (tech.jmeno != caplikace.CTECHBASICRESEARCH) lablevel.Text = "Level: " + tech.level.ToString() + " / Max. " + caplikace.aktualnihrac.zakladnivyzkumlevelget.ToString();
			else lablevel.Text = "Level: " + tech.level.ToString() + " / Neomezeno";
			labpopis.Text = tech.popis;
			if (tech.index == caplikace.aktualnihrac.iactualscience) checkBox1.CheckState = CheckState.Checked;
			// A capped tech is forced unchecked and the whole row disabled; unchecking raises the
			// handler, which then only refreshes.
			if (tech.level >= caplikace.aktualnihrac.zakladnivyzkumlevelget)
			{
				checkBox1.CheckState = CheckState.Unchecked;
				Enabled = false;
			} else
			{
				Enabled = true;
			}
		}

		private void checkBox1_CheckStateChanged(object sender, EventArgs e)
		{
			if (checkBox1.CheckState == CheckState.Checked)
			{
				caplikace.aktualnihrac.iactualscience = tech.index;
				// Only direct children of ftech are scanned; each sibling being unchecked raises
				// its own handler, which just refreshes it.
				for (int a = 0; a < ftech.Controls.Count; a++)
				{
					if (ftech.Controls[a] is predek_tech)
					{
						if ((predek_tech)ftech.Controls[a] != this) ((predek_tech)ftech.Controls[a]).checkBox1.CheckState = CheckState.Unchecked;
					}
				}
			}
			Refresh();
		}

		/// <summary>
		/// Returns true only if it drew the hovered tech's detail; otherwise it clears the graphics
		/// to pbox's background colour.
		/// </summary>
		public bool kresli(Graphics g)
		{
			if (barvafrom == barvaaltfrom)
			{
				g.DrawString(tech.jmeno, caplikace.font10bold, caplikace.brushgreen, 5, 4);
				tech.kresli(g, 1, 20);
				g.DrawString("Actual", caplikace.fontbold, caplikace.brushwhite, 5, 170);
				g.DrawString(tech.Bonuspopis_get, caplikace.font, caplikace.brushgreen, 5, 185);
				ftech.textpopis.Text = tech.popis;
				// For fleet size and government, obrradazasebou is also called with tech.bonusget
				// and the ship or planet image, 34 px above textpopis's bottom edge.
				if (tech.jmeno == caplikace.CTECHFLEETSIZE) { nutility.utility.obrradazasebou(g, 0, tech.bonusget, null, caplikace.obrship_w, 5, ftech.textpopis.Top + ftech.textpopis.Height - 34, ftech.textpopis.Width); }
				if (tech.jmeno == caplikace.CTECHGOV) { nutility.utility.obrradazasebou(g, 0, tech.bonusget, null, caplikace.obrplanet, 5, ftech.textpopis.Top + ftech.textpopis.Height - 34, ftech.textpopis.Width); }
				return true;
			} else
			{
				ftech.textpopis.Text = "";
				g.Clear(ftech.pbox.BackColor);
				return false;
			}
		}

		private void predek_tech_MouseEnter(object sender, EventArgs e)
		{
			barvafrom = barvaaltfrom;
			barvato = barvaaltto;
			Invalidate();
			ftech.pbox.Invalidate();
		}

		private void predek_tech_MouseLeave(object sender, EventArgs e)
		{
			// MouseLeave also fires when the cursor moves onto a child label, so the colours reset
			// only once the cursor is really outside.
			if (ClientRectangle.Contains(PointToClient(Cursor.Position)))
			{
			} else
			{
				leavemouse();
			}
		}

		public void leavemouse()
		{
			Invalidate();
			barvafrom = barvadefaultfrom;
			barvato = barvadefaultto;
			ftech.pbox.Invalidate();
		}
	}
}
