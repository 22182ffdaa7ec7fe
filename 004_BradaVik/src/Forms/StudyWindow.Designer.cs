namespace BradaVik.Forms
{
    partial class StudyWindow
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvDams = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uxDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxLoadDamProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDams)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvDams
            // 
            this.dgvDams.AllowUserToAddRows = false;
            this.dgvDams.AllowUserToOrderColumns = true;
            this.dgvDams.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDams.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDams.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDams.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDams.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDams.Location = new System.Drawing.Point(0, 0);
            this.dgvDams.MultiSelect = false;
            this.dgvDams.Name = "dgvDams";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDams.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDams.Size = new System.Drawing.Size(531, 273);
            this.dgvDams.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxDeleteToolStripMenuItem,
            this.uxLoadDamProjectToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(169, 48);
            // 
            // uxDeleteToolStripMenuItem
            // 
            this.uxDeleteToolStripMenuItem.Name = "uxDeleteToolStripMenuItem";
            this.uxDeleteToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.uxDeleteToolStripMenuItem.Text = "Delete";
            this.uxDeleteToolStripMenuItem.Click += new System.EventHandler(this.uxDeleteToolStripMenuItem_Click);
            // 
            // uxLoadDamProjectToolStripMenuItem
            // 
            this.uxLoadDamProjectToolStripMenuItem.Enabled = false;
            this.uxLoadDamProjectToolStripMenuItem.Name = "uxLoadDamProjectToolStripMenuItem";
            this.uxLoadDamProjectToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.uxLoadDamProjectToolStripMenuItem.Text = "Load Dam Project";
            this.uxLoadDamProjectToolStripMenuItem.Click += new System.EventHandler(this.uxLoadDamProjectToolStripMenuItem_Click);
            // 
            // StudyWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(531, 273);
            this.Controls.Add(this.dgvDams);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.Name = "StudyWindow";
            this.ShowIcon = false;
            this.Text = "Study: List of Dam Projects";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StudyWindow_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDams)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvDams;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem uxDeleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxLoadDamProjectToolStripMenuItem;
    }
}
