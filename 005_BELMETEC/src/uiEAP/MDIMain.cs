using System;
using System.Drawing;
using System.Windows.Forms;

namespace uiEAP
{
    /// <summary>
    /// The main window: an MDI shell that opens each .eap in its own frmMain, saves the active one, and holds the
    /// status strip frmMain writes to.
    /// </summary>
    public class MDIMain : Form
    {
        public MenuStrip MenuStrip;
        public ToolStripMenuItem FileMenu;
        public ToolStripMenuItem OpenToolStripMenuItem;
        public ToolStripMenuItem SaveToolStripMenuItem;
        public ToolStripMenuItem ExitToolStripMenuItem;
        public StatusStrip StatusStrip;
        public ToolStripStatusLabel ToolStripStatusLabel;

        public MDIMain()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            MenuStrip = new MenuStrip();
            FileMenu = new ToolStripMenuItem();
            OpenToolStripMenuItem = new ToolStripMenuItem();
            SaveToolStripMenuItem = new ToolStripMenuItem();
            ExitToolStripMenuItem = new ToolStripMenuItem();
            StatusStrip = new StatusStrip();
            ToolStripStatusLabel = new ToolStripStatusLabel();
            MenuStrip.SuspendLayout();
            StatusStrip.SuspendLayout();
            SuspendLayout();
            MenuStrip.Items.AddRange(new ToolStripItem[] { FileMenu });
            MenuStrip.Name = "MenuStrip";
            FileMenu.DropDownItems.AddRange(new ToolStripItem[] { OpenToolStripMenuItem, SaveToolStripMenuItem, new ToolStripSeparator(), ExitToolStripMenuItem });
            FileMenu.Name = "FileMenu";
            FileMenu.Text = "&File";
            OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
            OpenToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.O;
            OpenToolStripMenuItem.Text = "&Open...";
            OpenToolStripMenuItem.Click += OpenFile_Click;
            SaveToolStripMenuItem.Name = "SaveToolStripMenuItem";
            SaveToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.S;
            SaveToolStripMenuItem.Text = "&Save";
            SaveToolStripMenuItem.Click += Save_Click;
            ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            ExitToolStripMenuItem.Text = "E&xit";
            ExitToolStripMenuItem.Click += (sender, e) => Close();
            StatusStrip.Items.AddRange(new ToolStripItem[] { ToolStripStatusLabel });
            StatusStrip.Name = "StatusStrip";
            ToolStripStatusLabel.Name = "ToolStripStatusLabel";
            ToolStripStatusLabel.Text = "Status";
            ClientSize = new Size(1024, 740);
            Controls.Add(StatusStrip);
            Controls.Add(MenuStrip);
            IsMdiContainer = true;
            MainMenuStrip = MenuStrip;
            Name = "MDIMain";
            Text = "EAP Development";
            WindowState = FormWindowState.Maximized;
            MenuStrip.ResumeLayout(false);
            MenuStrip.PerformLayout();
            StatusStrip.ResumeLayout(false);
            StatusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        // Shows the .eap in a new document window.
        public frmMain OpenFile(string FullFileName)
        {
            var ChildForm = new frmMain();
            ChildForm.MdiParent = this;
            ChildForm.FullFileName = FullFileName;
            ChildForm.WindowState = FormWindowState.Maximized;
            ChildForm.Show();
            return ChildForm;
        }

        private void OpenFile_Click(object sender, EventArgs e)
        {
            using (var OpenFileDialog = new OpenFileDialog())
            {
                OpenFileDialog.Filter = "EAP Files (*.eap)|*.eap|All Files (*.*)|*.*";
                if (OpenFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    OpenFile(OpenFileDialog.FileName);
                }
            }
        }

        private void Save_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is frmMain)
            {
                ((frmMain)ActiveMdiChild).Save();
            }
        }
    }
}
