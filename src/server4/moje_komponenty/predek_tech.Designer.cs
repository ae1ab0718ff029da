using System;
using System.Drawing;
using System.Windows.Forms;

namespace server4.moje_komponenty
{
	partial class predek_tech
	{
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
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.labpopis = new System.Windows.Forms.Label();
			this.labeltech = new System.Windows.Forms.Label();
			this.panel_science = new server4.moje_komponenty.predek_panel();
			this.lablevel = new System.Windows.Forms.Label();
			this.labpocettahu = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.BackColor = System.Drawing.Color.Transparent;
			this.checkBox1.ForeColor = System.Drawing.Color.Snow;
			this.checkBox1.Location = new System.Drawing.Point(638, 26);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(52, 17);
			this.checkBox1.TabIndex = 3;
			this.checkBox1.Text = "Vývoj";
			this.checkBox1.UseVisualStyleBackColor = false;
			this.checkBox1.CheckStateChanged += new System.EventHandler(this.checkBox1_CheckStateChanged);
			// 
			// labpopis
			// 
			this.labpopis.AutoSize = true;
			this.labpopis.BackColor = System.Drawing.Color.Transparent;
			this.labpopis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labpopis.ForeColor = System.Drawing.Color.LawnGreen;
			this.labpopis.Location = new System.Drawing.Point(3, 49);
			this.labpopis.Name = "labpopis";
			this.labpopis.Size = new System.Drawing.Size(41, 13);
			this.labpopis.TabIndex = 5;
			this.labpopis.Text = "label1";
			// 
			// labeltech
			// 
			this.labeltech.AutoSize = true;
			this.labeltech.BackColor = System.Drawing.Color.Transparent;
			this.labeltech.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labeltech.ForeColor = System.Drawing.Color.AliceBlue;
			this.labeltech.Location = new System.Drawing.Point(3, 6);
			this.labeltech.Name = "labeltech";
			this.labeltech.Size = new System.Drawing.Size(41, 13);
			this.labeltech.TabIndex = 1;
			this.labeltech.Text = "label1";
			// 
			// panel_science
			// 
			this.panel_science.BackColor = System.Drawing.Color.Wheat;
			this.panel_science.Location = new System.Drawing.Point(6, 22);
			this.panel_science.Name = "panel_science";
			this.panel_science.Size = new System.Drawing.Size(626, 24);
			this.panel_science.TabIndex = 21;
			// 
			// lablevel
			// 
			this.lablevel.AutoSize = true;
			this.lablevel.BackColor = System.Drawing.Color.Transparent;
			this.lablevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lablevel.ForeColor = System.Drawing.Color.Snow;
			this.lablevel.Location = new System.Drawing.Point(574, 6);
			this.lablevel.Name = "lablevel";
			this.lablevel.Size = new System.Drawing.Size(41, 13);
			this.lablevel.TabIndex = 2;
			this.lablevel.Text = "label1";
			// 
			// labpocettahu
			// 
			this.labpocettahu.AutoSize = true;
			this.labpocettahu.BackColor = System.Drawing.Color.Transparent;
			this.labpocettahu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labpocettahu.ForeColor = System.Drawing.Color.Snow;
			this.labpocettahu.Location = new System.Drawing.Point(319, 6);
			this.labpocettahu.Name = "labpocettahu";
			this.labpocettahu.Size = new System.Drawing.Size(41, 13);
			this.labpocettahu.TabIndex = 4;
			this.labpocettahu.Text = "label1";
			// 
			// predek_tech
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lablevel);
			this.Controls.Add(this.panel_science);
			this.Controls.Add(this.labpocettahu);
			this.Controls.Add(this.labeltech);
			this.Controls.Add(this.labpopis);
			this.Controls.Add(this.checkBox1);
			this.DoubleBuffered = true;
			this.Name = "predek_tech";
			this.Size = new System.Drawing.Size(850, 67);
			this.MouseLeave += new System.EventHandler(this.predek_tech_MouseLeave);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.predek_tech_Paint);
			this.MouseEnter += new System.EventHandler(this.predek_tech_MouseEnter);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label labeltech;
		private System.Windows.Forms.Label lablevel;
		private System.Windows.Forms.Label labpocettahu;
		public System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Label labpopis;
		public predek_panel panel_science;
	}
}
