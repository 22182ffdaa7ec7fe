using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace uiEAP
{
    /// <summary>
    /// The page frmMain shows for a module: the sections in it. It loads itself when shown.
    /// </summary>
    public class ucModule : UserControl
    {
        public int ModuleID;
        public string FullFileName;
        private Label lblSections;

        public ucModule()
        {
            lblSections = new Label();
            lblSections.AutoSize = true;
            lblSections.Font = new Font("Segoe UI", 9.75f);
            lblSections.Location = new Point(20, 20);
            Controls.Add(lblSections);
            Load += ucModule_Load;
        }

        private void ucModule_Load(object sender, EventArgs e)
        {
            string text = "Sections in this module:";
            foreach (belmetec.FormSection m_Section in belmetec.FormSection.GetAllFormSections(FullFileName))
            {
                if (m_Section.ModuleID == ModuleID)
                {
                    text = text + Environment.NewLine + "    " + m_Section.SectionName;
                }
            }
            lblSections.Text = text;
        }
    }
}
