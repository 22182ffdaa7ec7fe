using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace uiEAP
{
    public partial class ucWorkFlow1 : UserControl
    {
        public ucWorkFlow1()
        {
            InitializeComponent();
            this.Load += new EventHandler(ucWorkFlow1_Load);
        }

        public belmetec.Question m_Question;
        public string FullFileName;
        public List<belmetec.Result> m_Results = new List<belmetec.Result>();
        public bool m_IsDirty;
        public bool m_IsLoading;
        public List<belmetec.Question> m_ValueLists = new List<belmetec.Question>();
        public bool isOnlyQuestion;
        public int m_Height;
        public DataTable tbl = new DataTable();

        public string strTitle = "";
        public string strName = "";
        public string strOffice = "";
        public string strHome = "";
        public string strCell = "";

        public string strWorkFlowName = "fl1";

        private void ucWorkFlow1_Load(object sender, EventArgs e)
        {
            m_IsLoading = true;
            LoadLookups();
            LoadSavedValues();
            m_IsLoading = false;
        }

        public void LoadLookups()
        {
            List<belmetec.Question> dsChildQuestions;
            int y = 0;
            int maxOrderSeq;

            int I;
            List<belmetec.OptionValue> olvList = new List<belmetec.OptionValue>();
            belmetec.OptionValue olv = new belmetec.OptionValue();
            olv.OptionValueID = 0;
            olv.OptionValueText = "Make Selection..";
            olv.zOrder = 0;
            olvList.Add(olv);

            List<belmetec.OptionValue> dsAllOtherLabels = new List<belmetec.OptionValue>();
            dsAllOtherLabels = belmetec.OptionValue.GetAllOptionValuesForQuestion(0, FullFileName);

            string strSQL = "";

            foreach (belmetec.OptionValue row in dsAllOtherLabels)
            {
                strSQL = row.OptionValueText;
            }

            belmetec.Question parentQuestion = new belmetec.Question();
            parentQuestion = belmetec.Question.GetQuestionByMapping("TblESC", FullFileName);
            dsChildQuestions = new List<belmetec.Question>();
            dsChildQuestions = belmetec.Question.GetAllChildQuestions(parentQuestion.QuestionID, FullFileName);

            m_Results = belmetec.Result.GetAllResultsInChildQuestion(parentQuestion.QuestionID, FullFileName);

            /*-- Create Storage Table --*/
            /*>> Create Columns*/
            tbl.Columns.Add("Row");
            foreach (belmetec.Question cq in dsChildQuestions)
            {
                DataColumn colQ = new DataColumn();
                colQ.ColumnName = Conversions.ToString(cq.QuestionID);
                colQ.Caption = cq.Mapping;
                if (string.Compare(cq.Mapping, "ESC11", false) == 0)
                {
                    y = cq.QuestionID;
                }
                tbl.Columns.Add(colQ);
            }

            /*>> Create Rows*/
            maxOrderSeq = 0;
            foreach (belmetec.Result orderSeqOPT in m_Results)
            {
                if (orderSeqOPT.zOrder > maxOrderSeq)
                {
                    maxOrderSeq = orderSeqOPT.zOrder;
                }
            }
            int I3 = 1;
            int I4 = checked(maxOrderSeq + 1);
            for (I = I3; I <= I4; I = checked(I + 1))
            {
                DataRow row = tbl.NewRow();
                row["Row"] = I;
                tbl.Rows.Add(row);
            }
            /*>> Populate Data-Table */
            foreach (belmetec.Result selResult in m_Results)
            {
                if (selResult.ParentQuestionID > 0)
                {
                    if (string.Compare(tbl.Columns[Conversions.ToString(selResult.QuestionID)].DataType.Name, "Boolean", false) == 0)
                    {
                        if (Strings.Len(Strings.Trim(selResult.ResultText)) > 0)
                        {
                            tbl.Rows[selResult.zOrder][Conversions.ToString(selResult.QuestionID)] = selResult.ResultText;
                        }
                        else
                        {
                            tbl.Rows[selResult.zOrder][Conversions.ToString(selResult.QuestionID)] = "False";
                        }
                    }
                    else
                    {
                        tbl.Rows[selResult.zOrder][Conversions.ToString(selResult.QuestionID)] = selResult.ResultText;
                    }
                }
            }
            /*-- Top Default Setting --*/
            DataRow firstRow = tbl.NewRow();
            firstRow["Row"] = 0;
            firstRow[y.ToString()] = "Make Selection...";
            tbl.Rows.InsertAt(firstRow, 0);

            /*-- Populate Comboboxes --*/
            foreach (Control c1 in this.Controls)
            {
                if (string.Compare(c1.GetType().Name, "Panel", false) == 0)
                {
                    Panel p = (Panel)c1;
                    foreach (Control c2 in p.Controls)
                    {
                        if (string.Compare(c2.GetType().Name, "ComboBox", false) == 0)
                        {
                            ComboBox cbo = (ComboBox)c2;
                            cbo.DataSource = tbl.Copy();
                            cbo.DisplayMember = Conversions.ToString(y);
                            cbo.ValueMember = "Row";
                            cbo.SelectedIndexChanged += new EventHandler(cbo_MarkDirty);
                        }
                    }
                }
            }
            foreach (DataColumn c in tbl.Columns)
            {
                if (string.Compare(c.Caption, "ESC2", false) == 0)
                {
                    strTitle = c.ColumnName;
                }
                if (string.Compare(c.Caption, "ESC11", false) == 0)
                {
                    strName = c.ColumnName;
                }
                if (string.Compare(c.Caption, "ESC8", false) == 0)
                {
                    strOffice = c.ColumnName;
                }
                if (string.Compare(c.Caption, "ESC9", false) == 0)
                {
                    strHome = c.ColumnName;
                }
                if (string.Compare(c.Caption, "ESC10", false) == 0)
                {
                    strCell = c.ColumnName;
                }
            }

        }
        public void LoadSavedValues()
        {
            foreach (Control c in this.Controls)
            {
                if (string.Compare(c.GetType().Name, "Panel", false) == 0)
                {
                    Panel p = (Panel)c;
                    belmetec.FlowChart fc = new belmetec.FlowChart();

                    fc = belmetec.FlowChart.GetFlowChartbyMapping((Strings.Replace(p.Name, "pnl", strWorkFlowName, 1, -1, Microsoft.VisualBasic.CompareMethod.Binary))
                                                          .ToString(), FullFileName);
                    if (fc != null)
                    {
                        p.Tag = fc.FlowChartID;

                        foreach (Control c1 in p.Controls)
                        {
                            if (string.Compare(c1.GetType().Name, "ComboBox", false) == 0)
                            {
                                ComboBox cbo = (ComboBox)c1;
                                foreach (DataRowView row in cbo.Items)
                                {
                                    if (Operators.ConditionalCompareObjectEqual(row[strName], fc.Name, false))
                                    {
                                        cbo.SelectedItem = row;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }
        public void Save()
        {
            foreach (Control c in this.Controls)
            {
                if (string.Compare(c.GetType().Name, "Panel", false) == 0)
                {
                    Panel p = (Panel)c;
                    foreach (Control c2 in p.Controls)
                    {
                        if (string.Compare(c2.GetType().Name, "ComboBox", false) == 0)
                        {
                            ComboBox cbo = (ComboBox)c2;
                            if (cbo.SelectedIndex > 0)
                            {
                                System.Data.DataRowView selectedRow = (DataRowView)cbo.SelectedItem;
                                belmetec.FlowChart fc = new belmetec.FlowChart();
                                if (Versioned.IsNumeric(RuntimeHelpers.GetObjectValue(p.Tag)))
                                {
                                    fc.FlowChartID = Conversions.ToInteger(p.Tag);
                                }
                                else
                                {
                                    fc.FlowChartID = 0;
                                }
                                fc.FlowChartTypeID = 1;
                                fc.Mapping = Strings.Replace(p.Name, "pnl", strWorkFlowName, 1, -1, Microsoft.VisualBasic.CompareMethod.Binary).ToString();
                                fc.Title = Conversions.ToString(selectedRow[strTitle]);
                                fc.Name = Conversions.ToString(selectedRow[strName]);
                                fc.OfficePhone = Conversions.ToString(selectedRow[strOffice]);
                                fc.HomePhone = Conversions.ToString(selectedRow[strHome]);
                                fc.CellPhone = Conversions.ToString(selectedRow[strCell]);
                                belmetec.FlowChart.Save(fc, FullFileName);
                            }
                            else if (Versioned.IsNumeric(RuntimeHelpers.GetObjectValue(p.Tag)))
                            {
                                belmetec.FlowChart.Delete(Conversions.ToInteger(p.Tag), FullFileName);
                                p.Tag = null;
                            }
                        }
                    }
                }
            }

            LoadSavedValues();

        }
        private void cbo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (strName.Length == 0)
            {
                return;
            }
            ComboBox cbo = (ComboBox)sender;
            Panel p = (Panel)cbo.Parent;
            System.Data.DataRowView selectedRow = (System.Data.DataRowView)cbo.SelectedItem;
            string strValue = string.Empty;
            foreach (Control c in p.Controls)
            {
                if (string.Compare(c.GetType().Name, "Label", false) == 0)
                {
                    Label label = (Label)c;
                    if (Strings.InStr(Strings.LCase(label.Name), "title", Microsoft.VisualBasic.CompareMethod.Binary) != 0)
                    {
                        label.Text = selectedRow[strTitle].ToString();
                    }
                    if (Strings.InStr(Strings.LCase(label.Name), "office", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                    {
                        if (selectedRow[strOffice].ToString().Length > 0)
                        {
                            strValue = selectedRow[strOffice].ToString();
                            strValue = strValue.Replace("_", string.Empty);
                        }
                        else
                        {
                            strValue = "XXX-XXX-XXXX";
                        }
                        label.Text = strValue + " (Office)";
                    }
                    if (Strings.InStr(Strings.LCase(label.Name), "home", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                    {
                        if (selectedRow[strHome].ToString().Length > 0)
                        {
                            strValue = selectedRow[strHome].ToString();
                            strValue = strValue.Replace("_", string.Empty);
                        }
                        else
                        {
                            strValue = "XXX-XXX-XXXX";
                        }
                        label.Text = strValue + " (Home)";
                    }
                    if (Strings.InStr(Strings.LCase(label.Name), "cell", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                    {
                        if (selectedRow[strCell].ToString().Length > 0)
                        {
                            strValue = selectedRow[strCell].ToString();
                            strValue = strValue.Replace("_", string.Empty);
                        }
                        else
                        {
                            strValue = "XXX-XXX-XXXX";
                        }
                        label.Text = strValue + " (Cell)";
                    }
                }
            }
        }
        private void cbo_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (e is HandledMouseEventArgs) ((HandledMouseEventArgs)e).Handled = true;
        }
        public void isDirty()
        {
            if (!this.m_IsLoading)
            {
                ucForm uc = (ucForm)this.Parent.Parent;
                uc.isDirty = true;
                uiEAP.frmMain frm = (frmMain)this.ParentForm;
                frm.StatusStrip.Items["ToolStripStatusLabel"].Text = "Changes Made";
                m_IsDirty = true;
            }
        }

		private void cbo_MarkDirty(object sender, EventArgs e)
		{
			isDirty();
		}
    }
}
