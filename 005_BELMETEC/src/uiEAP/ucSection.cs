using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace uiEAP
{
    /// <summary>
    /// The page frmMain shows for a section: its name and the forms in it.
    /// </summary>
    public class ucSection : UserControl
    {
        public int SectionID;
        public string FullFileName;
        private Label lblSectionName;
        private Label lblForms;

        public ucSection()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblSectionName = new Label();
            lblForms = new Label();
            SuspendLayout();
            lblSectionName.AutoSize = true;
            lblSectionName.Font = new Font("Segoe UI", 14.25f, FontStyle.Bold);
            lblSectionName.ForeColor = SystemColors.ControlDarkDark;
            lblSectionName.Location = new Point(20, 20);
            lblSectionName.Name = "lblSectionName";
            lblForms.AutoSize = true;
            lblForms.Font = new Font("Segoe UI", 9.75f);
            lblForms.Location = new Point(24, 60);
            lblForms.Name = "lblForms";
            Controls.Add(lblSectionName);
            Controls.Add(lblForms);
            Name = "ucSection";
            ResumeLayout(false);
        }

        public void LoadSection()
        {
            belmetec.FormSection m_Section = belmetec.FormSection.GetFormSection(SectionID, FullFileName);
            lblSectionName.Text = m_Section == null ? "" : m_Section.SectionName;
            List<belmetec.QuestionForm> m_Forms = belmetec.QuestionForm.GetAllFormsInSection(SectionID, FullFileName);
            string text = "Forms in this section:";
            foreach (belmetec.QuestionForm m_Form in m_Forms)
            {
                text = text + Environment.NewLine + "    " + m_Form.FormName;
            }
            lblForms.Text = text;
        }
    }
}
