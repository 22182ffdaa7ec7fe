using System.Drawing;
using System.Windows.Forms;

namespace uiEAP
{
    /// <summary>
    /// The legend in front of frmMain's status tiles: the complete and incomplete marks.
    /// </summary>
    public class ucStatusLegend : UserControl
    {
        private PictureBox picComplete;
        private PictureBox picIncomplete;
        private Label lblComplete;
        private Label lblIncomplete;

        public ucStatusLegend()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            picComplete = new PictureBox();
            picIncomplete = new PictureBox();
            lblComplete = new Label();
            lblIncomplete = new Label();
            SuspendLayout();
            picComplete.Location = new Point(3, 5);
            picComplete.Size = new Size(16, 16);
            picIncomplete.Location = new Point(3, 29);
            picIncomplete.Size = new Size(16, 16);
            lblComplete.Font = new Font("Segoe UI", 8.25f);
            lblComplete.Location = new Point(22, 5);
            lblComplete.Size = new Size(75, 16);
            lblComplete.Text = "Complete";
            lblIncomplete.Font = new Font("Segoe UI", 8.25f);
            lblIncomplete.Location = new Point(22, 29);
            lblIncomplete.Size = new Size(75, 16);
            lblIncomplete.Text = "Incomplete";
            BackColor = Color.Transparent;
            Controls.Add(picComplete);
            Controls.Add(lblComplete);
            Controls.Add(picIncomplete);
            Controls.Add(lblIncomplete);
            Name = "ucStatusLegend";
            Size = new Size(100, 56);
            ResumeLayout(false);
        }

        public void LoadImage()
        {
            picComplete.Image = ucStatus.StatusImage(true);
            picIncomplete.Image = ucStatus.StatusImage(false);
        }
    }
}
