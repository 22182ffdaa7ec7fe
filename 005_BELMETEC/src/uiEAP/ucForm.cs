using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace uiEAP
{
    /// <summary>
    /// The page frmMain shows for a form: the form's questions in zOrder, each with the editor its OptionTypeID names
    /// (1 text, 10 image, 11 table whose columns are the child questions, 12 a notification flowchart, any other a
    /// choice from the question's OptionValues), loaded with the saved Results; Save writes the changed answers back
    /// as Results and has each flowchart save its boxes.
    /// </summary>
    public class ucForm : UserControl
    {
        public belmetec.QuestionForm m_Form;
        public string FullFileName;
        public List<belmetec.Question> m_Questions;
        public bool m_IsDirty;                      // Indicates whether user made changes in the screen
        public bool m_IsLoading;                    // Indicates whether user control is loading
        private Dictionary<int, Control> m_Editors; // the editor of each question
        private Dictionary<int, string> m_Loaded;   // the answer each editor was loaded with
        private Label lblFormName;
        private Panel pnlQuestions;

        public ucForm()
        {
            m_Questions = new List<belmetec.Question>();
            m_Editors = new Dictionary<int, Control>();
            m_Loaded = new Dictionary<int, string>();
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblFormName = new Label();
            pnlQuestions = new Panel();
            SuspendLayout();
            lblFormName.Dock = DockStyle.Top;
            lblFormName.Font = new Font("Segoe UI", 12f, FontStyle.Bold);
            lblFormName.ForeColor = SystemColors.ControlDarkDark;
            lblFormName.Name = "lblFormName";
            lblFormName.Padding = new Padding(8, 6, 0, 0);
            lblFormName.Size = new Size(790, 34);
            pnlQuestions.AutoScroll = true;
            pnlQuestions.Dock = DockStyle.Fill;
            pnlQuestions.Name = "pnlQuestions";
            Controls.Add(pnlQuestions);
            Controls.Add(lblFormName);
            Name = "ucForm";
            Size = new Size(790, 422);
            ResumeLayout(false);
        }

        public bool isDirty
        {
            get { return m_IsDirty; }
            set { m_IsDirty = value; }
        }

        public void LoadForm(belmetec.QuestionForm form, string fullFileName)
        {
            m_IsLoading = true;
            m_Form = form;
            FullFileName = fullFileName;
            lblFormName.Text = form.FormName;
            List<belmetec.Result> m_Results = belmetec.Result.GetAllResults(FullFileName);
            int top = 8;
            foreach (belmetec.Question m_Question in belmetec.Question.GetAllQuestionsInForm(form.FormID, FullFileName))
            {
                if (m_Question.ParentQuestionID != 0)
                {
                    continue;
                }
                m_Questions.Add(m_Question);
                top = AddLabel(m_Question.QuestionText, new Font("Segoe UI", 9.75f, FontStyle.Bold), top);
                if (!string.IsNullOrEmpty(m_Question.QuestionComments))
                {
                    top = AddLabel(m_Question.QuestionComments, new Font("Segoe UI", 8.25f, FontStyle.Italic), top);
                }
                string answer = "";
                foreach (belmetec.Result m_Result in m_Results)
                {
                    if (m_Result.QuestionID == m_Question.QuestionID && m_Result.ParentQuestionID == 0)
                    {
                        answer = m_Result.ResultText;
                    }
                }
                Control editor = NewEditor(m_Question, answer, m_Results, top);
                if (editor != null)
                {
                    m_Editors.Add(m_Question.QuestionID, editor);
                    m_Loaded.Add(m_Question.QuestionID, AnswerOf(editor));
                    top = editor.Bottom;
                }
                top = top + 14;
            }
            m_IsLoading = false;
            m_IsDirty = false;
        }

        public void Save()
        {
            string now = DateTime.Now.ToString("s");
            foreach (belmetec.Question m_Question in m_Questions)
            {
                Control editor;
                if (!m_Editors.TryGetValue(m_Question.QuestionID, out editor))
                {
                    continue;
                }
                if (editor is DataGridView)
                {
                    ((DataGridView)editor).EndEdit();
                }
                if (editor is ucWorkFlow1) ((ucWorkFlow1)editor).Save();
                if (editor is ucWorkFlow2) ((ucWorkFlow2)editor).Save();
                if (editor is ucWorkFlow3) ((ucWorkFlow3)editor).Save();
                string answer = AnswerOf(editor);
                if (answer == m_Loaded[m_Question.QuestionID])
                {
                    continue;
                }
                m_Loaded[m_Question.QuestionID] = answer;
                if (editor is DataGridView)
                {
                    SaveTable(m_Question, (DataGridView)editor, now);
                    continue;
                }
                // One Result per answered question; an emptied answer loses its Result.
                List<belmetec.Result> m_Results = belmetec.Result.GetAllResultsInQuestion(m_Question.QuestionID, FullFileName);
                if (answer.Length == 0)
                {
                    foreach (belmetec.Result m_Result in m_Results)
                    {
                        belmetec.Result.Delete(m_Result.ResultID, FullFileName);
                    }
                }
                else
                {
                    var m_Result = m_Results.Count > 0 ? m_Results[m_Results.Count - 1] : new belmetec.Result();
                    m_Result.QuestionID = m_Question.QuestionID;
                    m_Result.ResultText = answer;
                    m_Result.LastUpdate = now;
                    belmetec.Result.Save(m_Result, FullFileName);
                }
            }
            m_IsDirty = false;
        }

        // The image answer: the file's bytes as hex joined by '-' in a CDATA marker, as EAPDocGen reads it.
        public void SetImageAnswer(int QuestionID, string fileName)
        {
            var pic = (PictureBox)m_Editors[QuestionID];
            byte[] bytes = File.ReadAllBytes(fileName);
            pic.Image = Image.FromStream(new MemoryStream(bytes));
            pic.Tag = "<![CDATA[" + BitConverter.ToString(bytes) + "]]>";
            MarkDirty(pic, EventArgs.Empty);
        }

        private void SaveTable(belmetec.Question m_Question, DataGridView grid, string now)
        {
            foreach (belmetec.Result m_Result in belmetec.Result.GetAllResultsInChildQuestion(m_Question.QuestionID, FullFileName))
            {
                belmetec.Result.Delete(m_Result.ResultID, FullFileName);
            }
            int row = 0;
            foreach (DataGridViewRow gridRow in FilledRows(grid))
            {
                // A cell is a Result of its column's question, in the table's row zOrder; every cell of the row has
                // one (an empty cell an empty ResultText): the readers take a column's n-th Result as row n.
                foreach (DataGridViewCell cell in gridRow.Cells)
                {
                    belmetec.Result.Save(new belmetec.Result
                    {
                        QuestionID = Convert.ToInt32(grid.Columns[cell.ColumnIndex].Name),
                        ResultText = CellText(cell),
                        ParentQuestionID = m_Question.QuestionID,
                        zOrder = row,
                        LastUpdate = now
                    }, FullFileName);
                }
                row = row + 1;
            }
        }

        // The rows of a table that hold something (a text or a ticked box); empty rows are not saved.
        private static List<DataGridViewRow> FilledRows(DataGridView grid)
        {
            var rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow gridRow in grid.Rows)
            {
                bool filled = false;
                foreach (DataGridViewCell cell in gridRow.Cells)
                {
                    filled = filled || (CellText(cell) != "" && CellText(cell) != "False");
                }
                if (!gridRow.IsNewRow && filled)
                {
                    rows.Add(gridRow);
                }
            }
            return rows;
        }

        private static string CellText(DataGridViewCell cell)
        {
            if (cell is DataGridViewCheckBoxCell)
            {
                return Equals(cell.Value, true) ? "True" : "False";
            }
            return Convert.ToString(cell.Value);
        }

        private static string AnswerOf(Control editor)
        {
            if (editor is DataGridView)
            {
                string text = "";
                foreach (DataGridViewRow gridRow in FilledRows((DataGridView)editor))
                {
                    foreach (DataGridViewCell cell in gridRow.Cells)
                    {
                        text = text + CellText(cell) + "\t";
                    }
                    text = text + "\n";
                }
                return text;
            }
            if (editor is PictureBox)
            {
                return Convert.ToString(editor.Tag);
            }
            if (editor is ComboBox)
            {
                return Convert.ToString(((ComboBox)editor).SelectedItem);
            }
            return editor.Text;
        }

        private int AddLabel(string text, Font font, int top)
        {
            var lbl = new Label();
            lbl.Font = font;
            lbl.ForeColor = SystemColors.ControlDarkDark;
            lbl.Location = new Point(10, top);
            lbl.Size = new Size(720, TextRenderer.MeasureText(text, font, new Size(720, 0), TextFormatFlags.WordBreak).Height + 2);
            lbl.Text = text;
            pnlQuestions.Controls.Add(lbl);
            return lbl.Bottom + 2;
        }

        private Control NewEditor(belmetec.Question m_Question, string answer, List<belmetec.Result> m_Results, int top)
        {
            Control editor;
            switch ((EAPDocGen.DocGenMain.OptionTypeID)m_Question.OptionTypeID)
            {
                case EAPDocGen.DocGenMain.OptionTypeID.text:
                    {
                        var txt = new TextBox();
                        txt.Name = "txt_" + Convert.ToString(m_Question.QuestionID);
                        txt.Size = new Size(400, 22);
                        if (m_Question.OptionLength > 0)
                        {
                            txt.MaxLength = m_Question.OptionLength;
                        }
                        if (m_Question.OptionLength > 255)
                        {
                            txt.Multiline = true;
                            txt.ScrollBars = ScrollBars.Vertical;
                            txt.Height = 64;
                        }
                        txt.Text = answer;
                        txt.TextChanged += MarkDirty;
                        var btnZoom = new Button();
                        btnZoom.Location = new Point(418, top);
                        btnZoom.Size = new Size(60, 24);
                        btnZoom.Text = "Zoom";
                        btnZoom.Click += (sender, e) => ((frmMain)ParentForm).LoadZoomText(txt.Text, txt.Name);
                        pnlQuestions.Controls.Add(btnZoom);
                        editor = txt;
                        break;
                    }
                case EAPDocGen.DocGenMain.OptionTypeID.image:
                    {
                        var pic = new PictureBox();
                        pic.BorderStyle = BorderStyle.FixedSingle;
                        pic.Name = "img_" + Convert.ToString(m_Question.QuestionID);
                        pic.Size = new Size(240, 160);
                        pic.SizeMode = PictureBoxSizeMode.Zoom;
                        pic.Tag = answer;
                        Match match = new Regex("<!\\[CDATA\\[(.*)\\]\\]>").Match(answer);
                        if (match.Success)
                        {
                            string[] strArray = match.Groups[1].Value.Split('-');
                            byte[] bArray = new byte[strArray.Length];
                            for (int i = 0; i < strArray.Length; i++)
                            {
                                bArray[i] = Convert.ToByte(strArray[i], 16);
                            }
                            pic.Image = Image.FromStream(new MemoryStream(bArray));
                        }
                        var btnBrowse = new Button();
                        btnBrowse.Location = new Point(258, top);
                        btnBrowse.Size = new Size(80, 24);
                        btnBrowse.Text = "Browse...";
                        btnBrowse.Click += (sender, e) =>
                        {
                            using (var dlg = new OpenFileDialog())
                            {
                                dlg.Filter = "Images|*.png;*.jpg;*.jpeg;*.gif;*.bmp|All files|*.*";
                                if (dlg.ShowDialog(this) == DialogResult.OK)
                                {
                                    SetImageAnswer(m_Question.QuestionID, dlg.FileName);
                                }
                            }
                        };
                        var btnClear = new Button();
                        btnClear.Location = new Point(258, top + 30);
                        btnClear.Size = new Size(80, 24);
                        btnClear.Text = "Clear";
                        btnClear.Click += (sender, e) => { pic.Image = null; pic.Tag = ""; MarkDirty(pic, e); };
                        pnlQuestions.Controls.Add(btnBrowse);
                        pnlQuestions.Controls.Add(btnClear);
                        editor = pic;
                        break;
                    }
                case EAPDocGen.DocGenMain.OptionTypeID.table:
                    {
                        editor = NewTable(m_Question, m_Results);
                        break;
                    }
                default:
                    {
                        editor = NewWorkFlow(m_Question);
                        if (editor != null)
                        {
                            break;
                        }
                        List<belmetec.OptionValue> m_Options = belmetec.OptionValue.GetAllOptionValuesForQuestion(m_Question.QuestionID, FullFileName);
                        if (m_Options == null || m_Options.Count == 0)
                        {
                            return null;
                        }
                        var cbo = new ComboBox();
                        cbo.DropDownStyle = ComboBoxStyle.DropDownList;
                        cbo.Name = "cbo_" + Convert.ToString(m_Question.QuestionID);
                        cbo.Size = new Size(300, 22);
                        foreach (belmetec.OptionValue m_Option in m_Options)
                        {
                            cbo.Items.Add(m_Option.OptionValueText);
                        }
                        cbo.SelectedItem = answer;
                        cbo.SelectedIndexChanged += MarkDirty;
                        editor = cbo;
                        break;
                    }
            }
            editor.Location = new Point(10, top);
            pnlQuestions.Controls.Add(editor);
            return editor;
        }

        // A notification flowchart question hosts the chart its Mapping names (the charts call themselves fl1, fl2, fl3).
        private Control NewWorkFlow(belmetec.Question m_Question)
        {
            switch (m_Question.Mapping)
            {
                case "fl1":
                    return new ucWorkFlow1 { m_Question = m_Question, FullFileName = FullFileName };
                case "fl2":
                    return new ucWorkFlow2 { m_Question = m_Question, FullFileName = FullFileName };
                case "fl3":
                    return new ucWorkFlow3 { m_Question = m_Question, FullFileName = FullFileName };
            }
            return null;
        }

        // A table: one column per child question (a check box for OptionTypeID 3, a choice when it has OptionValues),
        // one row per zOrder of the cells' Results.
        private DataGridView NewTable(belmetec.Question m_Question, List<belmetec.Result> m_Results)
        {
            var grid = new DataGridView();
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.BackgroundColor = SystemColors.Window;
            grid.EditMode = DataGridViewEditMode.EditOnEnter;
            grid.Name = "tbl_" + Convert.ToString(m_Question.QuestionID);
            grid.Size = new Size(740, 200);
            foreach (belmetec.Question m_Child in belmetec.Question.GetAllChildQuestions(m_Question.QuestionID, FullFileName))
            {
                List<belmetec.OptionValue> m_Options = belmetec.OptionValue.GetAllOptionValuesForQuestion(m_Child.QuestionID, FullFileName);
                DataGridViewColumn col;
                if (m_Child.OptionTypeID == 3)
                {
                    col = new DataGridViewCheckBoxColumn();
                }
                else if (m_Options != null && m_Options.Count > 0)
                {
                    var cboCol = new DataGridViewComboBoxColumn();
                    foreach (belmetec.OptionValue m_Option in m_Options)
                    {
                        cboCol.Items.Add(m_Option.OptionValueText);
                    }
                    col = cboCol;
                }
                else
                {
                    col = new DataGridViewTextBoxColumn();
                }
                col.Name = Convert.ToString(m_Child.QuestionID);
                col.HeaderText = m_Child.QuestionText;
                grid.Columns.Add(col);
            }
            foreach (belmetec.Result m_Result in m_Results)
            {
                if (m_Result.ParentQuestionID == m_Question.QuestionID && grid.Columns.Contains(Convert.ToString(m_Result.QuestionID)))
                {
                    while (grid.Rows.Count <= m_Result.zOrder + 1)
                    {
                        grid.Rows.Add();
                    }
                    DataGridViewCell cell = grid.Rows[m_Result.zOrder].Cells[Convert.ToString(m_Result.QuestionID)];
                    cell.Value = cell is DataGridViewCheckBoxCell ? (object)(m_Result.ResultText == "True") : m_Result.ResultText;
                }
            }
            grid.CurrentCellDirtyStateChanged += (sender, e) => grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            grid.CellValueChanged += (sender, e) => MarkDirty(grid, e);
            // A user deletes rows above the new row; Mono takes the new row (the last) out and back as it shows the grid.
            grid.RowsRemoved += (sender, e) => { if (e.RowIndex < grid.Rows.Count) MarkDirty(grid, e); };
            return grid;
        }

        // An editor whose answer now differs from the one loaded or saved makes the form dirty.
        private void MarkDirty(object sender, EventArgs e)
        {
            if (m_IsLoading)
            {
                return;
            }
            foreach (KeyValuePair<int, Control> m_Editor in m_Editors)
            {
                if (m_Editor.Value == sender && AnswerOf(m_Editor.Value) != m_Loaded[m_Editor.Key])
                {
                    m_IsDirty = true;
                }
            }
        }
    }
}
