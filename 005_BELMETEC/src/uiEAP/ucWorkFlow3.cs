using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace uiEAP
{
    public partial class ucWorkFlow3
    {
        public ucWorkFlow3()
        {
            Load += ucWorkFlow3_Load;
            m_Results = new List<belmetec.Result>();
            m_ValueLists = new List<belmetec.Question>();
            tbl = new DataTable();
            strTitle = "";
            strName = "";
            strOffice = "";
            strHome = "";
            strCell = "";
            strWorkFlowName = "fl3";
            InitializeComponent();
        }

        public belmetec.Question m_Question;
        public string FullFileName; // The name of the questionaire (file/DB)
        public List<belmetec.Result> m_Results;
        public bool m_IsDirty;                      // Indicates whether user made changes in the screen 
        public bool m_IsLoading;                    // Indicates whether user control is loading
        public List<belmetec.Question> m_ValueLists;
        public bool isOnlyQuestion;
        public int m_Height;
        public DataTable tbl;
        public string strTitle;
        public string strName;
        public string strOffice;
        public string strHome;
        public string strCell;
        public string strWorkFlowName;

        private void ucWorkFlow3_Load(object sender, EventArgs e)
        {
            m_IsLoading = true;
            LoadLookups();
            LoadSavedValues();
            m_IsLoading = false;
        }

        public void LoadLookups()
        {
            {
                // Get all child questions and add a columns and bind to the combobox

                var lstESC = new List<belmetec.Question>();
                int total, key = 0;
                var lstResult = new List<belmetec.OptionValue>();
                var defaultResult = new belmetec.OptionValue();
                defaultResult.OptionValueID = 0;
                defaultResult.OptionValueText = "Make Selection..";
                defaultResult.zOrder = 0;
                lstResult.Add(defaultResult);
                List<belmetec.OptionValue> vo = new List<belmetec.OptionValue>();
                vo = belmetec.OptionValue.GetAllOptionValuesForQuestion(0, FullFileName);
                string dataSource = "";
                foreach (var option in vo)
                    dataSource = option.OptionValueText;
                belmetec.Question ParentQuestion;
                DataRow tableRow;
                ParentQuestion = new belmetec.Question();
                ParentQuestion = belmetec.Question.GetQuestionByMapping("TblESC", FullFileName);
                lstESC = new List<belmetec.Question>();
                lstESC = belmetec.Question.GetAllChildQuestions(ParentQuestion.QuestionID, FullFileName);
                m_Results = belmetec.Result.GetAllResultsInChildQuestion(ParentQuestion.QuestionID, FullFileName);
                tbl.Columns.Add("Row");
                foreach (belmetec.Question child in lstESC)
                {
                    var dc = new DataColumn();
                    dc.ColumnName = Conversions.ToString(child.QuestionID);
                    dc.Caption = child.Mapping;
                    if (string.Equals(child.Mapping, "ESC11"))
                        key = child.QuestionID;
                    tbl.Columns.Add(dc);
                }

                total = 0;
                foreach (belmetec.Result res in m_Results)
                {
                    if (res.zOrder > total)
                        total = res.zOrder;
                }

                var loopTo = checked(total + 1);
                for (int i = 1; i <= loopTo; i++)
                {
                    tableRow = tbl.NewRow();
                    tableRow["Row"] = i;
                    tbl.Rows.Add(tableRow);
                }

                foreach (belmetec.Result newResult in m_Results)
                {
                    if (newResult.ParentQuestionID > 0)
                    {
                        if (string.Equals(tbl.Columns[Conversions.ToString(newResult.QuestionID)].DataType.Name, "Boolean"))
                        {
                            if (Strings.Len(Strings.Trim(newResult.ResultText)) > 0)
                            {
                                tbl.Rows[newResult.zOrder][Conversions.ToString(newResult.QuestionID)] = newResult.ResultText;
                            }
                            else
                            {
                                tbl.Rows[newResult.zOrder][Conversions.ToString(newResult.QuestionID)] = "False";
                            }
                        }
                        else
                        {
                            tbl.Rows[newResult.zOrder][Conversions.ToString(newResult.QuestionID)] = newResult.ResultText;
                        }
                    }
                }

                tableRow = tbl.NewRow();
                tableRow["Row"] = 0;
                tableRow[key.ToString()] = "Make Selection...";
                tbl.Rows.InsertAt(tableRow, 0);
                foreach (Control c in this.Controls)
                {
                    if (string.Equals(c.GetType().Name, "Panel"))
                    {
                        var pnl = (Panel)c;
                        foreach (Control ctl in pnl.Controls)
                        {
                            if (string.Equals(ctl.GetType().Name, "ComboBox"))
                            {
                                var cboBox = (ComboBox)ctl;
                                // set the data source
                                cboBox.DataSource = tbl.Copy();
                                cboBox.DisplayMember = Conversions.ToString(key);
                                cboBox.ValueMember = "Row";
                                cboBox.SelectedIndexChanged += cboBox_Changed;
                            }
                        }
                    }
                }

                foreach (DataColumn column in tbl.Columns)
                {
                    if (string.Equals(column.Caption, "ESC2"))
                        strTitle = column.ColumnName;
                    if (string.Equals(column.Caption, "ESC11"))
                        strName = column.ColumnName;
                    if (string.Equals(column.Caption, "ESC8"))
                        strOffice = column.ColumnName;
                    if (string.Equals(column.Caption, "ESC9"))
                        strHome = column.ColumnName;
                    if (string.Equals(column.Caption, "ESC10"))
                        strCell = column.ColumnName;
                }
            }
        }

        public void LoadSavedValues()
        {
            belmetec.FlowChart fc = new belmetec.FlowChart();
            foreach (Control c in Controls)
            {
                if (string.Equals(c.GetType().Name, "Panel"))
                {
                    var pnl = (Panel)c;
                    fc = belmetec.FlowChart.GetFlowChartbyMapping(Strings.Replace(pnl.Name, "pnl", strWorkFlowName, 1, -1, CompareMethod.Binary).ToString(), FullFileName);
                    if (fc is object)
                    {
                        pnl.Tag = fc.FlowChartID;
                        foreach (Control ctl in pnl.Controls)
                        {
                            if (string.Equals(ctl.GetType().Name, "ComboBox"))
                            {
                                var cboBox = (ComboBox)ctl;
                                foreach (System.Data.DataRowView item in cboBox.Items)
                                {
                                    if (Operators.ConditionalCompareObjectEqual(item[strName], fc.Name, false))
                                    {
                                        cboBox.SelectedItem = item;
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
            belmetec.FlowChart l;
            foreach (Control c in Controls)
            {
                if (string.Equals(c.GetType().Name, "Panel"))
                {
                    var pnl = (Panel)c;
                    foreach (Control ctl in pnl.Controls)
                    {
                        if (string.Equals(ctl.GetType().Name, "ComboBox"))
                        {
                            var cboBox = (ComboBox)ctl;
                            if (cboBox.SelectedIndex > 0)
                            {
                                var Row = (DataRowView)cboBox.SelectedItem;
                                l = new belmetec.FlowChart();
                                if (Versioned.IsNumeric(RuntimeHelpers.GetObjectValue(pnl.Tag)))
                                {
                                    l.FlowChartID = Conversions.ToInteger(pnl.Tag);
                                }
                                else
                                {
                                    l.FlowChartID = 0;
                                }

                                l.FlowChartTypeID = 1;
                                l.Mapping = Strings.Replace(pnl.Name, "pnl", strWorkFlowName, 1, -1, CompareMethod.Binary).ToString();
                                l.Title = Conversions.ToString(Row[strTitle]);
                                l.Name = Conversions.ToString(Row[strName]);
                                l.OfficePhone = Conversions.ToString(Row[strOffice]);
                                l.HomePhone = Conversions.ToString(Row[strHome]);
                                l.CellPhone = Conversions.ToString(Row[strCell]);
                                belmetec.FlowChart.Save(l, FullFileName);
                            }
                            else if (Versioned.IsNumeric(RuntimeHelpers.GetObjectValue(pnl.Tag)))
                            {
                                belmetec.FlowChart.Delete(Conversions.ToInteger(pnl.Tag), FullFileName);
                                pnl.Tag = null;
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
                return;
            var obj = (ComboBox)sender;
            DataRowView row;
            var pnl = (Panel)obj.Parent;
            row = (DataRowView)obj.SelectedItem;
            string nVal = string.Empty;
            foreach (Control c in pnl.Controls)
            {
                if (string.Equals(c.GetType().Name, "Label"))
                {
                    var lbl = (Label)c;
                    if (Strings.InStr(Strings.LCase(lbl.Name), "title", CompareMethod.Binary) != 0)
                    {
                        lbl.Text = row[strTitle].ToString();
                    }

                    if (Strings.InStr(Strings.LCase(lbl.Name), "office", CompareMethod.Binary) > 0)
                    {
                        if (row[strOffice].ToString().Length > 0)
                        {
                            nVal = row[strOffice].ToString();
                            nVal = nVal.Replace("_", string.Empty);
                        }
                        else
                        {
                            nVal = "XXX-XXX-XXXX";
                        }

                        lbl.Text = nVal + " (Office)";
                    }

                    if (Strings.InStr(Strings.LCase(lbl.Name), "home", CompareMethod.Binary) > 0)
                    {
                        if (row[strHome].ToString().Length > 0)
                        {
                            nVal = row[strHome].ToString();
                            nVal = nVal.Replace("_", string.Empty);
                        }
                        else
                        {
                            nVal = "XXX-XXX-XXXX";
                        }

                        lbl.Text = nVal + " (Home)";
                    }

                    if (Strings.InStr(Strings.LCase(lbl.Name), "cell", CompareMethod.Binary) > 0)
                    {
                        if (row[strCell].ToString().Length > 0)
                        {
                            nVal = row[strCell].ToString();
                            nVal = nVal.Replace("_", string.Empty);
                        }
                        else
                        {
                            nVal = "XXX-XXX-XXXX";
                        }

                        lbl.Text = nVal + " (Cell)";
                    }
                }
            }
        }

        private void cbo_MouseWheel(object sender, MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (e is HandledMouseEventArgs mm)
                mm.Handled = true;
        }

        public void isDirty()
        {
            if (!m_IsLoading)
            {
                var parentForm = (ucForm)this.Parent.Parent;
                parentForm.isDirty = true;
                var sForm = (frmMain)this.ParentForm;
                sForm.StatusStrip.Items["ToolStripStatusLabel"].Text = "Changes Made";
                m_IsDirty = true;
            }
        }

        private void cboBox_Changed(object sender, EventArgs e)
        {
            isDirty();
        }
    }
}
