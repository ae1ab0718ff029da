/*
 * Base form that stops the main window's timer through cmapa.fhlavni when it is constructed and
 * starts it again when closed, and paints a two-colour blue gradient as its background. Subclasses
 * can switch off the gradient or the timer restart with the two protected flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace server4.moje_komponenty
{
	public partial class predek_form : Form
	{
		protected bool visiblebarevnyprechod = true;
		protected bool timerenabled=true;

		public predek_form()
		{
			InitializeComponent();
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			if (cmapa.fhlavni != null)cmapa.fhlavni.timerstop();
		}

		/// <summary>
		/// Runs only for the Czech language, and visits only direct child buttons and labels, so
		/// controls nested inside panels are not localized.
		/// </summary>
		protected void lokalizace()
		{
			if (caplikace.jazyk == TypJazyk.czech)
			{
				for (int a = 0; a < Controls.Count; a++)
				{
					if (Controls[a] is predek_button || Controls[a] is Label)
					{
						caplikace.lokalizace(Controls[a]);
					}
				}
			}
		}

		private void predek_form_Paint(object sender, PaintEventArgs e)
		{
			if (visiblebarevnyprechod) nutility.utility.obrgradient(e.Graphics, Size, Color.FromArgb(47, 70, 107), Color.FromArgb(78, 109, 163));
		}

		private void predek_form_FormClosed(object sender, FormClosedEventArgs e)
		{
			// With timerenabled false, the timer stopped in the constructor stays stopped after
			// this form closes.
			if (timerenabled) if (cmapa.fhlavni != null) cmapa.fhlavni.timerstart();
		}

		private void predek_form_Shown(object sender, EventArgs e)
		{
		}
	}
}
