using System;
using System.Drawing;
using System.Windows.Forms;

namespace uiEAP
{
    /// <summary>
    /// A large editor for a long text answer; OK writes the text back through frmMain.saveZoomText.
    /// </summary>
    public class diaTextZoom : Form
    {
        public string strZoomText;
        public string controlName;
        private TextBox txtZoom;
        private Button btnOK;
        private Button btnCancel;

        public diaTextZoom()
        {
            Load += diaTextZoom_Load;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            txtZoom = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            txtZoom.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtZoom.Font = new Font("Segoe UI", 9.75f);
            txtZoom.Location = new Point(12, 12);
            txtZoom.Multiline = true;
            txtZoom.AcceptsReturn = true;
            txtZoom.Name = "txtZoom";
            txtZoom.ScrollBars = ScrollBars.Vertical;
            txtZoom.Size = new Size(560, 300);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new Point(416, 322);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 26);
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(497, 322);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 26);
            btnCancel.Text = "Cancel";
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(584, 360);
            Controls.Add(txtZoom);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            MinimizeBox = false;
            Name = "diaTextZoom";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Zoom";
            ResumeLayout(false);
            PerformLayout();
        }

        private void diaTextZoom_Load(object sender, EventArgs e)
        {
            txtZoom.Text = strZoomText;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A dialog of an MDI child window is owned by the MDI parent: the text goes to its active frmMain.
            Form owner = Owner is frmMain ? Owner : Owner.ActiveMdiChild;
            ((frmMain)owner).saveZoomText(txtZoom.Text, controlName);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
