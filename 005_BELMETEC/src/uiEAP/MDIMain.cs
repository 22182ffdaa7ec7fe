using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace uiEAP
{
    /// <summary>
    /// The main window: an MDI shell that opens each .eap in its own frmMain, saves and exports the active one, and holds the
    /// status strip frmMain writes to.
    /// </summary>
    public class MDIMain : Form
    {
        public MenuStrip MenuStrip;
        public ToolStripMenuItem FileMenu;
        public ToolStripMenuItem OpenToolStripMenuItem;
        public ToolStripMenuItem SaveToolStripMenuItem;
        public ToolStripMenuItem ExportToolStripMenuItem;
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
            ExportToolStripMenuItem = new ToolStripMenuItem();
            ExitToolStripMenuItem = new ToolStripMenuItem();
            StatusStrip = new StatusStrip();
            ToolStripStatusLabel = new ToolStripStatusLabel();
            MenuStrip.SuspendLayout();
            StatusStrip.SuspendLayout();
            SuspendLayout();
            MenuStrip.Items.AddRange(new ToolStripItem[] { FileMenu });
            MenuStrip.Name = "MenuStrip";
            FileMenu.DropDownItems.AddRange(new ToolStripItem[] { OpenToolStripMenuItem, SaveToolStripMenuItem, ExportToolStripMenuItem, new ToolStripSeparator(), ExitToolStripMenuItem });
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
            ExportToolStripMenuItem.Name = "ExportToolStripMenuItem";
            ExportToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.E;
            ExportToolStripMenuItem.Text = "&Export to Word";
            ExportToolStripMenuItem.Click += Export_Click;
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

        // Exports the active .eap to a Word document. Where preferences.xml beside the program names the project's
        // EAPDevelopmentOutputLocation (the add-in writes it), the report goes to its Reports folder and the map images
        // come from the zip MDXOutputLocation; otherwise the report goes beside the .eap.
        private void Export_Click(object sender, EventArgs e)
        {
            if (!(ActiveMdiChild is frmMain))
            {
                return;
            }
            var frm = (frmMain)ActiveMdiChild;
            string WorkingDir = Path.GetDirectoryName(frm.FullFileName);
            string ReportDir = WorkingDir;
            string ZipFilename = "";
            string PreferencesFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "preferences.xml");
            if (File.Exists(PreferencesFile))
            {
                XDocument myXML = XDocument.Load(PreferencesFile);
                string OutputLocation = (string)myXML.Descendants("EAPDevelopmentOutputLocation").FirstOrDefault();
                if (!string.IsNullOrEmpty(OutputLocation))
                {
                    WorkingDir = OutputLocation;
                    ReportDir = Path.Combine(OutputLocation, "Reports");
                    ZipFilename = (string)myXML.Descendants("MDXOutputLocation").FirstOrDefault() ?? "";
                }
            }
            string OutputFilename = Path.Combine(ReportDir, Path.GetFileNameWithoutExtension(frm.FullFileName) + ".doc");
            try
            {
                frm.buildTemplateExport(OutputFilename, WorkingDir, ZipFilename);
                ToolStripStatusLabel.Text = File.Exists(OutputFilename) ? "Exported" : "Not exported";
                MessageBox.Show(this, File.Exists(OutputFilename) ? "The EAP was exported to " + OutputFilename : "No document was written.", Text);
            }
            catch (Exception ex)
            {
                // buildTemplateExport leaves its wait cursor on when the export throws.
                frm.UseWaitCursor = false;
                Cursor.Current = Cursors.Default;
                ToolStripStatusLabel.Text = "Export failed: " + ex.Message;
                MessageBox.Show(this, "The EAP could not be exported." + Environment.NewLine + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
