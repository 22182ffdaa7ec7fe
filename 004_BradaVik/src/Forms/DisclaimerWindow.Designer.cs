namespace BradaVik.Forms
{
    partial class DisclaimerWindow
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
            this.uxDisclaimerLabel = new System.Windows.Forms.Label();
            this.uxAgreeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // uxDisclaimerLabel
            // 
            this.uxDisclaimerLabel.Location = new System.Drawing.Point(12, 12);
            this.uxDisclaimerLabel.Name = "uxDisclaimerLabel";
            this.uxDisclaimerLabel.Size = new System.Drawing.Size(396, 130);
            this.uxDisclaimerLabel.TabIndex = 0;
            this.uxDisclaimerLabel.Text = "The Dam Break Analysis Tool gives approximate results for emergency action planning. " +
                "Its dam-break, inundation, loss-of-life and map products rest on simplified methods and on the data the user provides; " +
                "they do not replace a detailed dam-break study. The user is responsible for checking the input data and the results " +
                "before using them.";
            // 
            // uxAgreeButton
            // 
            this.uxAgreeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.uxAgreeButton.Location = new System.Drawing.Point(333, 150);
            this.uxAgreeButton.Name = "uxAgreeButton";
            this.uxAgreeButton.Size = new System.Drawing.Size(75, 23);
            this.uxAgreeButton.TabIndex = 1;
            this.uxAgreeButton.Text = "I Agree";
            // 
            // DisclaimerWindow
            // 
            this.AcceptButton = this.uxAgreeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 185);
            this.Controls.Add(this.uxDisclaimerLabel);
            this.Controls.Add(this.uxAgreeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DisclaimerWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Disclaimer";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label uxDisclaimerLabel;
        private System.Windows.Forms.Button uxAgreeButton;
    }
}
