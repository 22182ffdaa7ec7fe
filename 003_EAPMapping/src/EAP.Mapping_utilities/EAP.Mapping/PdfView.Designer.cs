namespace EAP.Mapping
{
    partial class PdfView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.uxPathTextBox = new System.Windows.Forms.TextBox();
            this.uxInfoLabel = new System.Windows.Forms.Label();
            this.uxPagesListBox = new System.Windows.Forms.ListBox();
            this.uxOpenButton = new System.Windows.Forms.Button();
            this.uxCloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // uxPathTextBox
            this.uxPathTextBox.Location = new System.Drawing.Point(12, 12);
            this.uxPathTextBox.Name = "uxPathTextBox";
            this.uxPathTextBox.ReadOnly = true;
            this.uxPathTextBox.Size = new System.Drawing.Size(416, 20);
            // uxInfoLabel
            this.uxInfoLabel.Location = new System.Drawing.Point(12, 40);
            this.uxInfoLabel.Name = "uxInfoLabel";
            this.uxInfoLabel.Size = new System.Drawing.Size(416, 20);
            // uxPagesListBox
            this.uxPagesListBox.Location = new System.Drawing.Point(12, 64);
            this.uxPagesListBox.Name = "uxPagesListBox";
            this.uxPagesListBox.Size = new System.Drawing.Size(416, 160);
            // uxOpenButton
            this.uxOpenButton.Location = new System.Drawing.Point(236, 234);
            this.uxOpenButton.Name = "uxOpenButton";
            this.uxOpenButton.Size = new System.Drawing.Size(100, 25);
            this.uxOpenButton.Text = "Open PDF";
            this.uxOpenButton.Click += new System.EventHandler(this.uxOpenButton_Click);
            // uxCloseButton
            this.uxCloseButton.Location = new System.Drawing.Point(342, 234);
            this.uxCloseButton.Name = "uxCloseButton";
            this.uxCloseButton.Size = new System.Drawing.Size(86, 25);
            this.uxCloseButton.Text = "Close";
            this.uxCloseButton.Click += new System.EventHandler(this.uxCloseButton_Click);
            // PdfView
            this.ClientSize = new System.Drawing.Size(440, 270);
            this.Controls.Add(this.uxPathTextBox);
            this.Controls.Add(this.uxInfoLabel);
            this.Controls.Add(this.uxPagesListBox);
            this.Controls.Add(this.uxOpenButton);
            this.Controls.Add(this.uxCloseButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "PdfView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EAP Map Book";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox uxPathTextBox;
        private System.Windows.Forms.Label uxInfoLabel;
        private System.Windows.Forms.ListBox uxPagesListBox;
        private System.Windows.Forms.Button uxOpenButton;
        private System.Windows.Forms.Button uxCloseButton;
    }
}
