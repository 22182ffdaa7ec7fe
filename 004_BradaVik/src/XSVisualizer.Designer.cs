namespace BradaVik
{
    partial class XSVisualizer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XSVisualizer));
            this.cboXSSelector = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.plotXS = new ZedGraph.ZedGraphControl();
            this.txtChannelManningsN = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkIsBridgeCulvert = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.uxSave = new System.Windows.Forms.Button();
            this.btnRCDelete = new System.Windows.Forms.Button();
            this.cboHeightType = new System.Windows.Forms.ComboBox();
            this.dgvRatingCurve = new System.Windows.Forms.DataGridView();
            this.Discharge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DepthOrElevation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxOvertoppingElevationLabel = new System.Windows.Forms.Label();
            this.uxOvertoppingElevation = new System.Windows.Forms.TextBox();
            this.uxStructureName = new System.Windows.Forms.TextBox();
            this.uxStructureNameLabel = new System.Windows.Forms.Label();
            this.uxFormRightBoundLabel = new System.Windows.Forms.Label();
            this.uxFormLeftBoundLabel = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRatingCurve)).BeginInit();
            this.SuspendLayout();
            // 
            // cboXSSelector
            // 
            this.cboXSSelector.FormattingEnabled = true;
            this.cboXSSelector.Location = new System.Drawing.Point(60, 10);
            this.cboXSSelector.Name = "cboXSSelector";
            this.cboXSSelector.Size = new System.Drawing.Size(78, 21);
            this.cboXSSelector.TabIndex = 0;
            this.cboXSSelector.SelectedIndexChanged += new System.EventHandler(this.cboXSSelector_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "XS FID";
            // 
            // plotXS
            // 
            this.plotXS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.plotXS.Location = new System.Drawing.Point(10, 37);
            this.plotXS.Name = "plotXS";
            this.plotXS.ScrollGrace = 0D;
            this.plotXS.ScrollMaxX = 0D;
            this.plotXS.ScrollMaxY = 0D;
            this.plotXS.ScrollMaxY2 = 0D;
            this.plotXS.ScrollMinX = 0D;
            this.plotXS.ScrollMinY = 0D;
            this.plotXS.ScrollMinY2 = 0D;
            this.plotXS.Size = new System.Drawing.Size(579, 376);
            this.plotXS.TabIndex = 2;
            // 
            // txtChannelManningsN
            // 
            this.txtChannelManningsN.Location = new System.Drawing.Point(283, 10);
            this.txtChannelManningsN.Name = "txtChannelManningsN";
            this.txtChannelManningsN.Size = new System.Drawing.Size(47, 20);
            this.txtChannelManningsN.TabIndex = 8;
            this.txtChannelManningsN.TextChanged += new System.EventHandler(this.txtChannelManningsN_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(144, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(134, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Cross Section Manning\'s N";
            // 
            // chkIsBridgeCulvert
            // 
            this.chkIsBridgeCulvert.AutoSize = true;
            this.chkIsBridgeCulvert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIsBridgeCulvert.Location = new System.Drawing.Point(346, 12);
            this.chkIsBridgeCulvert.Name = "chkIsBridgeCulvert";
            this.chkIsBridgeCulvert.Size = new System.Drawing.Size(243, 17);
            this.chkIsBridgeCulvert.TabIndex = 10;
            this.chkIsBridgeCulvert.Text = "This cross section is bridge or culvert.";
            this.chkIsBridgeCulvert.UseVisualStyleBackColor = true;
            this.chkIsBridgeCulvert.CheckedChanged += new System.EventHandler(this.chkIsBridgeCulvert_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.uxSave);
            this.groupBox1.Controls.Add(this.btnRCDelete);
            this.groupBox1.Controls.Add(this.cboHeightType);
            this.groupBox1.Controls.Add(this.dgvRatingCurve);
            this.groupBox1.Location = new System.Drawing.Point(602, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(224, 320);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Rating Curve";
            // 
            // uxSave
            // 
            this.uxSave.Location = new System.Drawing.Point(7, 291);
            this.uxSave.Name = "uxSave";
            this.uxSave.Size = new System.Drawing.Size(102, 23);
            this.uxSave.TabIndex = 4;
            this.uxSave.Text = "Save";
            this.uxSave.UseVisualStyleBackColor = true;
            this.uxSave.Click += new System.EventHandler(this.btnRCSave_Click);
            // 
            // btnRCDelete
            // 
            this.btnRCDelete.Location = new System.Drawing.Point(115, 291);
            this.btnRCDelete.Name = "btnRCDelete";
            this.btnRCDelete.Size = new System.Drawing.Size(102, 23);
            this.btnRCDelete.TabIndex = 3;
            this.btnRCDelete.Text = "Delete";
            this.btnRCDelete.UseVisualStyleBackColor = true;
            this.btnRCDelete.Click += new System.EventHandler(this.btnRCDelete_Click);
            // 
            // cboHeightType
            // 
            this.cboHeightType.FormattingEnabled = true;
            this.cboHeightType.Items.AddRange(new object[] {
            "Use Depth",
            "Use Elevation"});
            this.cboHeightType.Location = new System.Drawing.Point(5, 19);
            this.cboHeightType.Name = "cboHeightType";
            this.cboHeightType.Size = new System.Drawing.Size(212, 21);
            this.cboHeightType.TabIndex = 1;
            this.cboHeightType.SelectedIndexChanged += new System.EventHandler(this.cboHeightType_SelectedIndexChanged);
            // 
            // dgvRatingCurve
            // 
            this.dgvRatingCurve.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRatingCurve.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Discharge,
            this.DepthOrElevation});
            this.dgvRatingCurve.Location = new System.Drawing.Point(7, 46);
            this.dgvRatingCurve.Name = "dgvRatingCurve";
            this.dgvRatingCurve.Size = new System.Drawing.Size(210, 239);
            this.dgvRatingCurve.TabIndex = 0;
            // 
            // Discharge
            // 
            this.Discharge.HeaderText = "Q (cfs)";
            this.Discharge.Name = "Discharge";
            this.Discharge.Width = 80;
            // 
            // DepthOrElevation
            // 
            this.DepthOrElevation.HeaderText = "Elevation (ft)";
            this.DepthOrElevation.Name = "DepthOrElevation";
            this.DepthOrElevation.Width = 80;
            // 
            // uxOvertoppingElevationLabel
            // 
            this.uxOvertoppingElevationLabel.AutoSize = true;
            this.uxOvertoppingElevationLabel.Location = new System.Drawing.Point(602, 367);
            this.uxOvertoppingElevationLabel.Name = "uxOvertoppingElevationLabel";
            this.uxOvertoppingElevationLabel.Size = new System.Drawing.Size(130, 13);
            this.uxOvertoppingElevationLabel.TabIndex = 12;
            this.uxOvertoppingElevationLabel.Text = "Overtopping Elevation (ft):";
            // 
            // uxOvertoppingElevation
            // 
            this.uxOvertoppingElevation.Location = new System.Drawing.Point(738, 364);
            this.uxOvertoppingElevation.Name = "uxOvertoppingElevation";
            this.uxOvertoppingElevation.Size = new System.Drawing.Size(88, 20);
            this.uxOvertoppingElevation.TabIndex = 13;
            this.uxOvertoppingElevation.TextChanged += new System.EventHandler(this.uxOvertoppingElevation_TextChanged);
            // 
            // uxStructureName
            // 
            this.uxStructureName.Location = new System.Drawing.Point(692, 15);
            this.uxStructureName.Name = "uxStructureName";
            this.uxStructureName.Size = new System.Drawing.Size(134, 20);
            this.uxStructureName.TabIndex = 15;
            this.uxStructureName.TextChanged += new System.EventHandler(this.uxStructureName_TextChanged);
            // 
            // uxStructureNameLabel
            // 
            this.uxStructureNameLabel.AutoSize = true;
            this.uxStructureNameLabel.Location = new System.Drawing.Point(602, 18);
            this.uxStructureNameLabel.Name = "uxStructureNameLabel";
            this.uxStructureNameLabel.Size = new System.Drawing.Size(84, 13);
            this.uxStructureNameLabel.TabIndex = 14;
            this.uxStructureNameLabel.Text = "Structure Name:";
            // 
            // uxFormRightBoundLabel
            // 
            this.uxFormRightBoundLabel.AutoSize = true;
            this.uxFormRightBoundLabel.Location = new System.Drawing.Point(848, 553);
            this.uxFormRightBoundLabel.Name = "uxFormRightBoundLabel";
            this.uxFormRightBoundLabel.Size = new System.Drawing.Size(86, 13);
            this.uxFormRightBoundLabel.TabIndex = 16;
            this.uxFormRightBoundLabel.Text = "FormRightBound";
            // 
            // uxFormLeftBoundLabel
            // 
            this.uxFormLeftBoundLabel.AutoSize = true;
            this.uxFormLeftBoundLabel.Location = new System.Drawing.Point(619, 553);
            this.uxFormLeftBoundLabel.Name = "uxFormLeftBoundLabel";
            this.uxFormLeftBoundLabel.Size = new System.Drawing.Size(79, 13);
            this.uxFormLeftBoundLabel.TabIndex = 17;
            this.uxFormLeftBoundLabel.Text = "FormLeftBound";
            this.uxFormLeftBoundLabel.Visible = false;
            // 
            // XSVisualizer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 422);
            this.Controls.Add(this.uxFormLeftBoundLabel);
            this.Controls.Add(this.uxFormRightBoundLabel);
            this.Controls.Add(this.uxStructureName);
            this.Controls.Add(this.uxStructureNameLabel);
            this.Controls.Add(this.uxOvertoppingElevation);
            this.Controls.Add(this.uxOvertoppingElevationLabel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkIsBridgeCulvert);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtChannelManningsN);
            this.Controls.Add(this.plotXS);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboXSSelector);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XSVisualizer";
            this.Text = "Cross Section Viewer";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRatingCurve)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cboXSSelector;
        private System.Windows.Forms.Label label1;
        private ZedGraph.ZedGraphControl plotXS;
        private System.Windows.Forms.TextBox txtChannelManningsN;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkIsBridgeCulvert;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cboHeightType;
        private System.Windows.Forms.DataGridView dgvRatingCurve;
        private System.Windows.Forms.Button btnRCDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn Discharge;
        private System.Windows.Forms.DataGridViewTextBoxColumn DepthOrElevation;
        private System.Windows.Forms.Label uxOvertoppingElevationLabel;
        private System.Windows.Forms.TextBox uxOvertoppingElevation;
        private System.Windows.Forms.Button uxSave;
        private System.Windows.Forms.TextBox uxStructureName;
        private System.Windows.Forms.Label uxStructureNameLabel;
        private System.Windows.Forms.Label uxFormRightBoundLabel;
        private System.Windows.Forms.Label uxFormLeftBoundLabel;
    }
}
