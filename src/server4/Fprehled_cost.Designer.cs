namespace server4
{
    partial class Fprehled_cost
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gridprehled = new server4.moje_komponenty.predek_grid();
            this.cid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbuilding = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cobr = new System.Windows.Forms.DataGridViewImageColumn();
            this.cunit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cpocet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ccelkem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridprehled)).BeginInit();
            this.SuspendLayout();
            // 
            // gridprehled
            // 
            this.gridprehled.AllowUserToAddRows = false;
            this.gridprehled.AllowUserToDeleteRows = false;
            this.gridprehled.AllowUserToResizeColumns = false;
            this.gridprehled.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.gridprehled.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gridprehled.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridprehled.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cid,
            this.cbuilding,
            this.cobr,
            this.cunit,
            this.cpocet,
            this.ccelkem});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridprehled.DefaultCellStyle = dataGridViewCellStyle6;
            this.gridprehled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridprehled.Location = new System.Drawing.Point(0, 0);
            this.gridprehled.Name = "gridprehled";
            this.gridprehled.ReadOnly = true;
            this.gridprehled.RowHeadersVisible = false;
            this.gridprehled.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridprehled.Size = new System.Drawing.Size(582, 566);
            this.gridprehled.TabIndex = 0;
            this.gridprehled.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridprehled_CellFormatting);
            // 
            // cid
            // 
            this.cid.HeaderText = "id";
            this.cid.Name = "cid";
            this.cid.ReadOnly = true;
            this.cid.Visible = false;
            // 
            // cbuilding
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbuilding.DefaultCellStyle = dataGridViewCellStyle7;
            this.cbuilding.HeaderText = "Building/orbital stations";
            this.cbuilding.Name = "cbuilding";
            this.cbuilding.ReadOnly = true;
            this.cbuilding.Width = 170;
            // 
            // cobr
            // 
            this.cobr.HeaderText = "";
            this.cobr.Name = "cobr";
            this.cobr.ReadOnly = true;
            this.cobr.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cobr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cobr.Width = 90;
            // 
            // cunit
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle8.NullValue = null;
            this.cunit.DefaultCellStyle = dataGridViewCellStyle8;
            this.cunit.HeaderText = "Per unit";
            this.cunit.Name = "cunit";
            this.cunit.ReadOnly = true;
            this.cunit.Width = 110;
            // 
            // cpocet
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cpocet.DefaultCellStyle = dataGridViewCellStyle9;
            this.cpocet.HeaderText = "Count";
            this.cpocet.Name = "cpocet";
            this.cpocet.ReadOnly = true;
            // 
            // ccelkem
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle10.Format = "N0";
            dataGridViewCellStyle10.NullValue = null;
            this.ccelkem.DefaultCellStyle = dataGridViewCellStyle10;
            this.ccelkem.HeaderText = "Sum";
            this.ccelkem.Name = "ccelkem";
            this.ccelkem.ReadOnly = true;
            // 
            // Fprehled_cost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 566);
            this.Controls.Add(this.gridprehled);
            this.Name = "Fprehled_cost";
            this.Text = "Maintenance";
            ((System.ComponentModel.ISupportInitialize)(this.gridprehled)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private moje_komponenty.predek_grid gridprehled;
        private System.Windows.Forms.DataGridViewTextBoxColumn cid;
        private System.Windows.Forms.DataGridViewTextBoxColumn cbuilding;
        private System.Windows.Forms.DataGridViewImageColumn cobr;
        private System.Windows.Forms.DataGridViewTextBoxColumn cunit;
        private System.Windows.Forms.DataGridViewTextBoxColumn cpocet;
        private System.Windows.Forms.DataGridViewTextBoxColumn ccelkem;
    }
}
