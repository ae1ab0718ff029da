using System;using System.Collections.Generic;using System.Runtime.Remoting.Contexts;using Microsoft.Xna.Framework;using Microsoft.Xna.Framework.Graphics;using Microsoft.Xna.Framework.Input;using server4.moje_komponenty;namespace server4{public partial class Fplaneta_build_new{
/// <summary> 
/// Required designer variable.
/// </summary>
private System.ComponentModel.IContainer components = null;
/// <summary> 
/// Clean up any resources being used.
/// </summary>
/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
protected override void Dispose(bool disposing)
{
    if (disposing && (components != null))
    {
        components.Dispose();
    }
    base.Dispose(disposing);
}
#region Windows Form Designer generated code
/// <summary>
/// Required method for Designer support - do not modify 
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent()
{
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fplaneta_build_new));
    this.listbuild = new server4.moje_komponenty.predek_listbox();
    this.karta_stavba1 = new server4.moje_komponenty.karta_stavba();
    this.bclose = new server4.moje_komponenty.predek_button();
    this.bbuild = new server4.moje_komponenty.predek_button();
    this.SuspendLayout();
    //
    // listbuild
    //
    this.listbuild.BackColor = System.Drawing.Color.FromArgb(70, 105, 140);
    this.listbuild.BorderStyle = System.Windows.Forms.BorderStyle.None;
    this.listbuild.ColumnWidth = 120;
    this.listbuild.Dock = System.Windows.Forms.DockStyle.Top;
    this.listbuild.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.listbuild.ForeColor = System.Drawing.SystemColors.Window;
    this.listbuild.FormattingEnabled = true;
    this.listbuild.Location = new System.Drawing.Point(0, 0);
    this.listbuild.MultiColumn = true;
    this.listbuild.Name = "listbuild";
    this.listbuild.Size = new System.Drawing.Size(548, 91);
    this.listbuild.TabIndex = 7;
    this.listbuild.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listbuild_DrawItem);
    this.listbuild.DoubleClick += new System.EventHandler(this.listbuild_DoubleClick);
    this.listbuild.Click += new System.EventHandler(this.listbuild_Click);
    //
    // karta_stavba1
    //
    this.karta_stavba1.Location = new System.Drawing.Point(0, 97);
    this.karta_stavba1.Name = "karta_stavba1";
    this.karta_stavba1.Size = new System.Drawing.Size(541, 195);
    this.karta_stavba1.TabIndex = 21;
    //
    // bclose
    //
    this.bclose.BackColor = System.Drawing.Color.FromArgb(70, 100, 140);
    this.bclose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bclose.BackgroundImage")));
    this.bclose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.bclose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
    this.bclose.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.bclose.ForeColor = System.Drawing.Color.White;
    this.bclose.Location = new System.Drawing.Point(287, 298);
    this.bclose.Name = "bclose";
    this.bclose.Size = new System.Drawing.Size(122, 23);
    this.bclose.TabIndex = 22;
    this.bclose.Text = "Close";
    this.bclose.UseVisualStyleBackColor = true;
    this.bclose.Click += new System.EventHandler(this.bclose_Click);
    //
    // bbuild
    //
    this.bbuild.BackColor = System.Drawing.Color.FromArgb(70, 100, 140);
    this.bbuild.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bbuild.BackgroundImage")));
    this.bbuild.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.bbuild.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
    this.bbuild.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.bbuild.ForeColor = System.Drawing.Color.White;
    this.bbuild.Location = new System.Drawing.Point(148, 298);
    this.bbuild.Name = "bbuild";
    this.bbuild.Size = new System.Drawing.Size(122, 23);
    this.bbuild.TabIndex = 23;
    this.bbuild.Text = "Build";
    this.bbuild.UseVisualStyleBackColor = true;
    this.bbuild.Click += new System.EventHandler(this.bbuild_Click);
    // 
    // Fplaneta_build_new
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(548, 331);
    this.Controls.Add(this.bbuild);
    this.Controls.Add(this.bclose);
    this.Controls.Add(this.karta_stavba1);
    this.Controls.Add(this.listbuild);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
    this.MinimizeBox = false;
    this.Name = "Fplaneta_build_new";
    this.Text = "Building construction";
    this.ResumeLayout(false);
}
#endregion
public server4.moje_komponenty.predek_listbox listbuild;
private server4.moje_komponenty.karta_stavba karta_stavba1;
private server4.moje_komponenty.predek_button bclose;
private server4.moje_komponenty.predek_button bbuild;
}}
