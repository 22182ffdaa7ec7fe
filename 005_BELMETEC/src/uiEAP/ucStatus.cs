using System.Drawing;
using System.Windows.Forms;

namespace uiEAP
{
    /// <summary>
    /// A status tile of frmMain's status strip: one section, complete or not, and the date of its last change.
    /// </summary>
    public class ucStatus : UserControl
    {
        private Label lblName;
        private Label lblDate;
        private PictureBox picStatus;
        private bool m_isComplete;

        public ucStatus()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            picStatus = new PictureBox();
            lblName = new Label();
            lblDate = new Label();
            SuspendLayout();
            picStatus.Location = new Point(3, 3);
            picStatus.Size = new Size(16, 16);
            picStatus.Image = StatusImage(false);
            lblName.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
            lblName.Location = new Point(22, 2);
            lblName.Size = new Size(128, 34);
            lblDate.Font = new Font("Segoe UI", 8.25f);
            lblDate.Location = new Point(22, 38);
            lblDate.Size = new Size(128, 16);
            BackColor = Color.Transparent;
            Controls.Add(picStatus);
            Controls.Add(lblName);
            Controls.Add(lblDate);
            Name = "ucStatus";
            Size = new Size(152, 56);
            ResumeLayout(false);
        }

        public string ModuleName
        {
            get { return lblName.Text; }
            set { lblName.Text = value; }
        }

        public bool isComplete
        {
            get { return m_isComplete; }
            set
            {
                m_isComplete = value;
                picStatus.Image = StatusImage(value);
            }
        }

        public string CompletedDate
        {
            get { return lblDate.Text; }
            set { lblDate.Text = value; }
        }

        // The status mark: green when complete, red when not.
        public static Image StatusImage(bool complete)
        {
            var bmp = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Transparent);
                g.FillEllipse(complete ? Brushes.ForestGreen : Brushes.Firebrick, 1, 1, 14, 14);
            }
            return bmp;
        }
    }
}
