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
            this.uxLossOfLifeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.uxSMPDBKToolStripMenuItem,
            this.uxLossOfLifeToolStripMenuItem});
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
            // uxLossOfLifeToolStripMenuItem
            // 
            this.uxLossOfLifeToolStripMenuItem.Name = "uxLossOfLifeToolStripMenuItem";
            this.uxLossOfLifeToolStripMenuItem.Text = "&Loss of Life";
            this.uxLossOfLifeToolStripMenuItem.Click += new System.EventHandler(this.uxLossOfLifeToolStripMenuItem_Click);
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
        private System.Windows.Forms.ToolStripMenuItem uxSMPDBKToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxSMPDBKParametersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxRunSMPDBKToolStripMenuItem;
        private System.Windows.Forms.StatusStrip uxStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel uxStudyStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel uxProcessStatusLabel;
    }
}
