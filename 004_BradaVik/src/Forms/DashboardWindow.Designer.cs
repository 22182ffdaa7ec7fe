namespace BradaVik.Forms
{
    partial class DashboardWindow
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
            this.uxMenuStrip = new System.Windows.Forms.MenuStrip();
            this.uxStudyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxNewStudyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxOpenStudyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxStudyWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxDamProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxAddDamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxImportRiverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxImportCrossSectionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxImportInundationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxScenarioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxEAPDevelopmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxEAPMappingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxWorkflowStatusLabel = new System.Windows.Forms.Label();
            this.uxLossOfLifeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxRiskMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxSMPDBKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxSMPDBKParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxRunSMPDBKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxStatusStrip = new System.Windows.Forms.StatusStrip();
            this.uxStudyStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.uxProcessStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.uxMenuStrip.SuspendLayout();
            this.uxStatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxMenuStrip
            // 
            this.uxMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxStudyToolStripMenuItem,
            this.uxDamProjectToolStripMenuItem,
            this.uxSMPDBKToolStripMenuItem,
            this.uxRiskMapToolStripMenuItem,
            this.uxLossOfLifeToolStripMenuItem,
            this.uxEAPMappingToolStripMenuItem,
            this.uxEAPDevelopmentToolStripMenuItem});
            this.uxMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.uxMenuStrip.Name = "uxMenuStrip";
            this.uxMenuStrip.Size = new System.Drawing.Size(784, 24);
            this.uxMenuStrip.TabIndex = 0;
            // 
            // uxStudyToolStripMenuItem
            // 
            this.uxStudyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxNewStudyToolStripMenuItem,
            this.uxOpenStudyToolStripMenuItem,
            this.uxStudyWindowToolStripMenuItem});
            this.uxStudyToolStripMenuItem.Name = "uxStudyToolStripMenuItem";
            this.uxStudyToolStripMenuItem.Text = "&Study";
            // 
            // uxNewStudyToolStripMenuItem
            // 
            this.uxNewStudyToolStripMenuItem.Name = "uxNewStudyToolStripMenuItem";
            this.uxNewStudyToolStripMenuItem.Text = "&New Study...";
            this.uxNewStudyToolStripMenuItem.Click += new System.EventHandler(this.uxNewStudyToolStripMenuItem_Click);
            // 
            // uxOpenStudyToolStripMenuItem
            // 
            this.uxOpenStudyToolStripMenuItem.Name = "uxOpenStudyToolStripMenuItem";
            this.uxOpenStudyToolStripMenuItem.Text = "&Open Study...";
            this.uxOpenStudyToolStripMenuItem.Click += new System.EventHandler(this.uxOpenStudyToolStripMenuItem_Click);
            // 
            // uxStudyWindowToolStripMenuItem
            // 
            this.uxStudyWindowToolStripMenuItem.Name = "uxStudyWindowToolStripMenuItem";
            this.uxStudyWindowToolStripMenuItem.Text = "&Dam Projects";
            this.uxStudyWindowToolStripMenuItem.Click += new System.EventHandler(this.uxStudyWindowToolStripMenuItem_Click);
            // 
            // uxSMPDBKToolStripMenuItem
            // 
            this.uxSMPDBKToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxSMPDBKParametersToolStripMenuItem,
            this.uxRunSMPDBKToolStripMenuItem});
            this.uxSMPDBKToolStripMenuItem.Name = "uxSMPDBKToolStripMenuItem";
            this.uxSMPDBKToolStripMenuItem.Text = "SMP&DBK";
            // 
            // uxSMPDBKParametersToolStripMenuItem
            // 
            this.uxSMPDBKParametersToolStripMenuItem.Name = "uxSMPDBKParametersToolStripMenuItem";
            this.uxSMPDBKParametersToolStripMenuItem.Text = "&Parameters...";
            this.uxSMPDBKParametersToolStripMenuItem.Click += new System.EventHandler(this.uxSMPDBKParametersToolStripMenuItem_Click);
            // 
            // uxRunSMPDBKToolStripMenuItem
            // 
            this.uxRunSMPDBKToolStripMenuItem.Name = "uxRunSMPDBKToolStripMenuItem";
            this.uxRunSMPDBKToolStripMenuItem.Text = "&Run SMPDBK";
            this.uxRunSMPDBKToolStripMenuItem.Click += new System.EventHandler(this.uxRunSMPDBKToolStripMenuItem_Click);
            // 
            // uxRiskMapToolStripMenuItem
            // 
            this.uxRiskMapToolStripMenuItem.Name = "uxRiskMapToolStripMenuItem";
            this.uxRiskMapToolStripMenuItem.Text = "&Risk MAP Datasets";
            this.uxRiskMapToolStripMenuItem.Click += new System.EventHandler(this.uxRiskMapToolStripMenuItem_Click);
            // 
            // uxLossOfLifeToolStripMenuItem
            // 
            this.uxLossOfLifeToolStripMenuItem.Name = "uxLossOfLifeToolStripMenuItem";
            this.uxLossOfLifeToolStripMenuItem.Text = "&Loss of Life";
            this.uxLossOfLifeToolStripMenuItem.Click += new System.EventHandler(this.uxLossOfLifeToolStripMenuItem_Click);
            // 
            // uxDamProjectToolStripMenuItem
            // 
            this.uxDamProjectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxAddDamToolStripMenuItem,
            this.uxImportRiverToolStripMenuItem,
            this.uxImportCrossSectionsToolStripMenuItem,
            this.uxImportInundationToolStripMenuItem,
            this.uxScenarioToolStripMenuItem});
            this.uxDamProjectToolStripMenuItem.Name = "uxDamProjectToolStripMenuItem";
            this.uxDamProjectToolStripMenuItem.Text = "Dam &Project";
            // 
            // uxAddDamToolStripMenuItem
            // 
            this.uxAddDamToolStripMenuItem.Name = "uxAddDamToolStripMenuItem";
            this.uxAddDamToolStripMenuItem.Text = "&Add Dam...";
            this.uxAddDamToolStripMenuItem.Click += new System.EventHandler(this.uxAddDamToolStripMenuItem_Click);
            // 
            // uxImportRiverToolStripMenuItem
            // 
            this.uxImportRiverToolStripMenuItem.Name = "uxImportRiverToolStripMenuItem";
            this.uxImportRiverToolStripMenuItem.Text = "Import &River...";
            this.uxImportRiverToolStripMenuItem.Click += new System.EventHandler(this.uxImportRiverToolStripMenuItem_Click);
            // 
            // uxImportCrossSectionsToolStripMenuItem
            // 
            this.uxImportCrossSectionsToolStripMenuItem.Name = "uxImportCrossSectionsToolStripMenuItem";
            this.uxImportCrossSectionsToolStripMenuItem.Text = "Import &Cross Sections...";
            this.uxImportCrossSectionsToolStripMenuItem.Click += new System.EventHandler(this.uxImportCrossSectionsToolStripMenuItem_Click);
            // 
            // uxImportInundationToolStripMenuItem
            // 
            this.uxImportInundationToolStripMenuItem.Name = "uxImportInundationToolStripMenuItem";
            this.uxImportInundationToolStripMenuItem.Text = "Import &Inundation Area...";
            this.uxImportInundationToolStripMenuItem.Click += new System.EventHandler(this.uxImportInundationToolStripMenuItem_Click);
            // 
            // uxScenarioToolStripMenuItem
            // 
            this.uxScenarioToolStripMenuItem.Name = "uxScenarioToolStripMenuItem";
            this.uxScenarioToolStripMenuItem.Text = "&Scenarios...";
            this.uxScenarioToolStripMenuItem.Click += new System.EventHandler(this.uxScenarioToolStripMenuItem_Click);
            // 
            // uxEAPDevelopmentToolStripMenuItem
            // 
            this.uxEAPDevelopmentToolStripMenuItem.Name = "uxEAPDevelopmentToolStripMenuItem";
            this.uxEAPDevelopmentToolStripMenuItem.Text = "&EAP Development";
            this.uxEAPDevelopmentToolStripMenuItem.Click += new System.EventHandler(this.uxEAPDevelopmentToolStripMenuItem_Click);
            // 
            // uxEAPMappingToolStripMenuItem
            // 
            this.uxEAPMappingToolStripMenuItem.Name = "uxEAPMappingToolStripMenuItem";
            this.uxEAPMappingToolStripMenuItem.Text = "EAP &Mapping";
            this.uxEAPMappingToolStripMenuItem.Click += new System.EventHandler(this.uxEAPMappingToolStripMenuItem_Click);
            // 
            // uxWorkflowStatusLabel
            // 
            this.uxWorkflowStatusLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uxWorkflowStatusLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxWorkflowStatusLabel.Name = "uxWorkflowStatusLabel";
            this.uxWorkflowStatusLabel.Size = new System.Drawing.Size(784, 34);
            this.uxWorkflowStatusLabel.Text = "No dam project loaded";
            // 
            // uxStatusStrip
            // 
            this.uxStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxStudyStatusLabel,
            this.uxProcessStatusLabel});
            this.uxStatusStrip.Location = new System.Drawing.Point(0, 539);
            this.uxStatusStrip.Name = "uxStatusStrip";
            this.uxStatusStrip.Size = new System.Drawing.Size(784, 22);
            this.uxStatusStrip.TabIndex = 1;
            // 
            // uxStudyStatusLabel
            // 
            this.uxStudyStatusLabel.Name = "uxStudyStatusLabel";
            this.uxStudyStatusLabel.Text = "No study loaded";
            // 
            // uxProcessStatusLabel
            // 
            this.uxProcessStatusLabel.Name = "uxProcessStatusLabel";
            this.uxProcessStatusLabel.Spring = true;
            this.uxProcessStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DashboardWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.uxWorkflowStatusLabel);
            this.Controls.Add(this.uxStatusStrip);
            this.Controls.Add(this.uxMenuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.uxMenuStrip;
            this.Name = "DashboardWindow";
            this.ShowIcon = false;
            this.Text = "BRAROTRA GeoDamBreach - Dam Break Analysis Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DashboardWindow_FormClosing);
            this.uxMenuStrip.ResumeLayout(false);
            this.uxMenuStrip.PerformLayout();
            this.uxStatusStrip.ResumeLayout(false);
            this.uxStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip uxMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem uxStudyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxNewStudyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxOpenStudyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxStudyWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxLossOfLifeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxRiskMapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxSMPDBKToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxSMPDBKParametersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxRunSMPDBKToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxDamProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxAddDamToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxImportRiverToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxImportCrossSectionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxImportInundationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxScenarioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxEAPDevelopmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxEAPMappingToolStripMenuItem;
        private System.Windows.Forms.Label uxWorkflowStatusLabel;
        private System.Windows.Forms.StatusStrip uxStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel uxStudyStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel uxProcessStatusLabel;
    }
}
