namespace BradaVik
{
    partial class RatingCurveForm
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
            this.cboXS = new System.Windows.Forms.ComboBox();
            this.rdoDepth = new System.Windows.Forms.RadioButton();
            this.rdoElevation = new System.Windows.Forms.RadioButton();
            this.dgvRatingCurve = new System.Windows.Forms.DataGridView();
            this.Discharge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DepthOrElevation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRatingCurve)).BeginInit();
            this.SuspendLayout();
            // 
            // cboXS
            // 
            this.cboXS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboXS.Location = new System.Drawing.Point(12, 12);
            this.cboXS.Name = "cboXS";
            this.cboXS.Size = new System.Drawing.Size(121, 21);
            this.cboXS.TabIndex = 0;
            // 
            // rdoDepth
            // 
            this.rdoDepth.Checked = true;
            this.rdoDepth.Location = new System.Drawing.Point(150, 12);
            this.rdoDepth.Name = "rdoDepth";
            this.rdoDepth.Size = new System.Drawing.Size(70, 21);
            this.rdoDepth.TabIndex = 1;
            this.rdoDepth.TabStop = true;
            this.rdoDepth.Text = "Depth";
            // 
            // rdoElevation
            // 
            this.rdoElevation.Location = new System.Drawing.Point(226, 12);
            this.rdoElevation.Name = "rdoElevation";
            this.rdoElevation.Size = new System.Drawing.Size(80, 21);
            this.rdoElevation.TabIndex = 2;
            this.rdoElevation.Text = "Elevation";
            // 
            // dgvRatingCurve
            // 
            this.dgvRatingCurve.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRatingCurve.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Discharge,
            this.DepthOrElevation});
            this.dgvRatingCurve.Location = new System.Drawing.Point(12, 42);
            this.dgvRatingCurve.Name = "dgvRatingCurve";
            this.dgvRatingCurve.Size = new System.Drawing.Size(294, 250);
            this.dgvRatingCurve.TabIndex = 3;
            // 
            // Discharge
            // 
            this.Discharge.HeaderText = "Discharge(cfs)";
            this.Discharge.Name = "Discharge";
            // 
            // DepthOrElevation
            // 
            this.DepthOrElevation.HeaderText = "Depth(ft)";
            this.DepthOrElevation.Name = "DepthOrElevation";
            // 
            // RatingCurveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 304);
            this.Controls.Add(this.cboXS);
            this.Controls.Add(this.rdoDepth);
            this.Controls.Add(this.rdoElevation);
            this.Controls.Add(this.dgvRatingCurve);
            this.Name = "RatingCurveForm";
            this.ShowIcon = false;
            this.Text = "Rating Curve";
            ((System.ComponentModel.ISupportInitialize)(this.dgvRatingCurve)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ComboBox cboXS;
        public System.Windows.Forms.RadioButton rdoDepth;
        public System.Windows.Forms.RadioButton rdoElevation;
        public System.Windows.Forms.DataGridView dgvRatingCurve;
        private System.Windows.Forms.DataGridViewTextBoxColumn Discharge;
        private System.Windows.Forms.DataGridViewTextBoxColumn DepthOrElevation;
    }
}
