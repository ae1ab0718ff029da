using System;
using System.Windows.Forms;
using System.Drawing;

namespace server4.moje_komponenty
{
    partial class predek_modul : ListBox
    {
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        /// 
        /// Clean up any resources being used.
        /// 
        /// true if managed resources should be disposed; otherwise, false.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// 
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// 
        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(0, 0);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(120, 95);
            this.listBox1.TabIndex = 0;
            // 
            // predek_modul
            // 
            this.BackColor = Color.DimGray;
            this.BorderStyle = BorderStyle.None;
            this.ForeColor = System.Drawing.SystemColors.Window;
            this.Size = new Size(120, 91);
            this.Resize += new System.EventHandler(this.predek_shipmodul_Resize);
            this.DoubleClick += new System.EventHandler(this.predek_shipmodul_DoubleClick);
            this.Click += new EventHandler(predek_shipmodul_Click);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox listBox1;
    }
}
