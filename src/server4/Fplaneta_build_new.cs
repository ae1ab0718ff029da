/*
 * Lets the user choose a building type for a planet. The list holds the types that caplikace
 * allows for the given field type, and clicking an entry shows that type on the card for this
 * planet. Build or a double-click stores the selected entry's text and closes the form. The Close
 * button does not store it. The caller then reads the choice through vyber.
 */
using System;using System.Collections.Generic;using System.Runtime.Remoting.Contexts;using Microsoft.Xna.Framework;using Microsoft.Xna.Framework.Graphics;using Microsoft.Xna.Framework.Input;using server4.moje_komponenty;namespace server4{public partial class Fplaneta_build_new : predek_form
{
  private cdruhstavba stavba = null;
  private string buildtext = "";
  cplanet planeta;
  public Fplaneta_build_new(cplanet planeta, TypPole typpole)
  {
    InitializeComponent();
    timerenabled = false;
    this.planeta = planeta;

    listbuild.Items.Clear();
    listbuild.nactiarraylist(caplikace.adruhstavbavyber(typpole));
    if (listbuild.Items.Count > 0)
    {
      // Selecting the first entry gives listbuild.Text a value, so the card is filled as soon as
      // the form opens.
      listbuild.SelectedIndex = 0;
      stavbanacti(listbuild.Text);
    }
    if (typpole == TypPole.Space) this.Text = "Orbital station construction";
  }
  private void stavbanacti(string text)
  {
    stavba = (cdruhstavba)caplikace.adruhstavba.najdi(listbuild.Text);
    karta_stavba1.nacti(stavba, planeta, -1,null);
  }
  private void listbuild_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
  {
  }
  private void listbuild_DoubleClick(object sender, EventArgs e)
  {
    buildtext = listbuild.Text;
    this.Close();
  }
  public cdruhstavba vyber()
  {
    // Empty or blank text, as left by the Close button, yields null instead of a lookup.
    if (buildtext.Trim().Length > 0)
      return (cdruhstavba)caplikace.adruhstavba.najdi(buildtext);
    return null;
  }
  private void listbuild_Click(object sender, EventArgs e)
  {
    stavbanacti(listbuild.Text);
  }
  private void bclose_Click(object sender, EventArgs e)
  {
    this.Close();
  }
  private void bbuild_Click(object sender, EventArgs e)
  {
    buildtext = listbuild.Text;
    this.Close();
  }
}}
