using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EAP.Mapping
{
    /// <summary>
    /// Shows the map book PDF: its file, its pages, and opens it in the system's PDF viewer.
    /// </summary>
    public partial class PdfView : Form
    {
        private string _pdfPath;

        public PdfView()
        {
            InitializeComponent();
        }

        public string PdfPath
        {
            get { return _pdfPath; }
            set
            {
                _pdfPath = value;
                ShowPdf();
            }
        }

        private void ShowPdf()
        {
            uxPathTextBox.Text = _pdfPath;
            uxPagesListBox.Items.Clear();
            if (!File.Exists(_pdfPath))
            {
                uxInfoLabel.Text = "The map book was not written.";
                uxOpenButton.Enabled = false;
                return;
            }
            string pdf = File.ReadAllText(_pdfPath, System.Text.Encoding.GetEncoding("iso-8859-1"));
            int pages = Regex.Matches(pdf, @"/Type\s*/Page\b").Count;
            for (int page = 1; page <= pages; page++)
                uxPagesListBox.Items.Add("Page " + page);
            uxInfoLabel.Text = string.Format("{0} page(s), {1:N0} bytes, written {2}", pages, new FileInfo(_pdfPath).Length, File.GetLastWriteTime(_pdfPath));
            uxOpenButton.Enabled = true;
        }

        private void uxOpenButton_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(_pdfPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "No PDF viewer could open " + _pdfPath + ": " + ex.Message, "EAP Map Book");
            }
        }

        private void uxCloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
