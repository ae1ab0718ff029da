/*
 * Lists a collection of ships in a read-only grid, one row per ship, and draws a damage bar over
 * each row. The constructor makes two passes, Fighter ships first and then Ground ships, and
 * detail appends each row. A hidden column keeps the raw damage value that grid_RowPostPaint reads
 * back to size the bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using server4.moje_komponenty;

namespace server4
{
    public class Fprehled_unitplanet : predek_form
    {
        private predek_grid grid;
        private DataGridViewTextBoxColumn cid;
        private DataGridViewTextBoxColumn cjmeno;
        private DataGridViewTextBoxColumn ctrida;
        private DataGridViewImageColumn cobr;
        private DataGridViewTextBoxColumn cdamagevalue;
        private DataGridViewTextBoxColumn cdamage;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// A ship with both Fighter and Ground set gets two rows, and a ship with neither is not
        /// listed.
        /// </summary>
        public Fprehled_unitplanet(mujarraylist aship)
        {
            InitializeComponent();
            foreach (cship o in aship)
            {
                if (o.druh.trida.Fighter)
                    detail(o);
            }
            foreach (cship o in aship)
            {
                if (o.druh.trida.Ground)
                    detail(o);
            }
        }

        /// <summary>
        /// Appends a row at the index that RowCount held before the Add, so j addresses the new
        /// row. The thumbnail is a new 50×28 Bitmap.
        /// </summary>
        private void detail(cship s)
        {
            int j = grid.RowCount;
            DataGridViewRow row = new DataGridViewRow();
            row.Height = 25;
            // Setting RowTemplate.Height keeps rows the grid creates later at the same 25-pixel
            // height.
            grid.RowTemplate.Height = row.Height;
            grid.Rows.Add(row);
            grid["cid", j].Value = s.index;
            grid["cjmeno", j].Value = s.druh.jmeno;
            grid["ctrida", j].Value = s.druh.trida.jmeno;
            grid["cobr", j].Value = new Bitmap(s.druh.Obrnahled_get, 50, 28);
            grid["cdamagevalue", j].Value = s.Damageprocenta_get;
        }
        
        /// <summary>
        /// Draws two bars over each painted row: a full green bar of length 100, then a red bar
        /// scaled by the hidden damage value.
        /// </summary>
        private void grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // k is the row's position on screen counting from 1 at the first displayed row; rows
            // above it give k ≤ 0 and are skipped.
            int k = e.RowIndex - grid.FirstDisplayedScrollingRowIndex + 1;
            const int h = 100;
            if (k > 0)
            {
                grid.graf(h, 331, k, 100, e.Graphics, caplikace.obrgraf3Dgreen);
                // The stored value is multiplied by 100 and rounded, for example 0.35 gives a red
                // bar of 35 drawn over the green 100.
                grid.graf(Convert.ToInt32(Convert.ToDecimal(grid["cdamagevalue", e.RowIndex].Value) * 100), 331, k, 100, e.Graphics, caplikace.obrgraf3Dred);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.grid = new server4.moje_komponenty.predek_grid();
            this.cid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cjmeno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctrida = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cobr = new System.Windows.Forms.DataGridViewImageColumn();
            this.cdamagevalue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cdamage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cid,
            this.cjmeno,
            this.ctrida,
            this.cobr,
            this.cdamagevalue,
            this.cdamage});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Aqua;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle2;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.RowTemplate.Height = 25;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(464, 417);
            this.grid.TabIndex = 0;
            this.grid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.grid_RowPostPaint);
            // 
            // cid
            // 
            this.cid.HeaderText = "index";
            this.cid.Name = "cid";
            this.cid.Visible = false;
            // 
            // cjmeno
            // 
            this.cjmeno.HeaderText = "Name";
            this.cjmeno.Name = "cjmeno";
            this.cjmeno.Width = 140;
            // 
            // ctrida
            // 
            this.ctrida.HeaderText = "Class";
            this.ctrida.Name = "ctrida";
            this.ctrida.Width = 140;
            // 
            // cobr
            // 
            this.cobr.HeaderText = " ";
            this.cobr.Name = "cobr";
            this.cobr.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cobr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cobr.Width = 50;
            // 
            // cdamagevalue
            // 
            this.cdamagevalue.HeaderText = "damagevalue";
            this.cdamagevalue.Name = "cdamagevalue";
            this.cdamagevalue.Visible = false;
            // 
            // cdamage
            // 
            this.cdamage.HeaderText = "Damage";
            this.cdamage.Name = "cdamage";
            this.cdamage.Width = 110;
            // 
            // Fprehled_unitplanet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 417);
            this.Controls.Add(this.grid);
            this.Name = "Fprehled_unitplanet";
            this.Text = "Colonial army";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
