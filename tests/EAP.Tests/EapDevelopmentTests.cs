using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using belmetec;
using Infragistics.Win.UltraWinTree;
using uiEAP;
using Xunit;

namespace EAP.Tests
{
    // Tests on a copy of the master .eap: open it from MDIMain as the user does, open a form of it; the windows and the
    // copy go at the end.
    public abstract class EapFileTests : IDisposable
    {
        protected readonly string m_File;
        private readonly List<Form> m_Forms = new List<Form>();

        protected EapFileTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            m_File = Path.Combine(Path.GetTempPath(), "eap-" + Guid.NewGuid().ToString("N") + ".eap");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "master.eap"), m_File);
        }

        public void Dispose()
        {
            foreach (Form form in m_Forms) form.Dispose();
            File.Delete(m_File);
        }

        protected frmMain Open()
        {
            var mdi = new MDIMain();
            m_Forms.Add(mdi);
            mdi.Show();
            frmMain frm = mdi.OpenFile(m_File);
            Application.DoEvents();
            return frm;
        }

        protected static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        protected static ucForm OpenForm(frmMain frm, int formID)
        {
            frm.LoadControl("Form", formID);
            Application.DoEvents();
            return Find<Panel>(frm, "pnlControls").Controls.OfType<ucForm>().Single();
        }
    }

    // EAP Development (uiEAP): the jobs from MDIMain through frmMain and ucForm on a copy of the master .eap.
    public class EapDevelopmentTests : EapFileTests
    {

        private static List<ucStatus> Tiles(frmMain frm) => Find<FlowLayoutPanel>(frm, "pnlStatus").Controls.OfType<ucStatus>().ToList();

        // Answers the modal dialogs the next action opens, one button text per dialog, in order.
        private static void Answer(Action action, params string[] buttons)
        {
            var queue = new Queue<string>(buttons);
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    Button button = queue.Count == 0 || !form.Modal ? null
                        : AllControls(form).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == queue.Peek());
                    if (button != null) { queue.Dequeue(); button.PerformClick(); return; }
                }
            };
            timer.Start();
            try { action(); } finally { timer.Dispose(); }
            Assert.Empty(queue);
        }

        private static IEnumerable<Control> AllControls(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));

        [Fact]
        public void Start_OpensTheEapInADocumentWindowAndSavesIt()
        {
            frmMain frm = Open();
            var mdi = (MDIMain)frm.MdiParent;
            Assert.Equal(Path.GetFileName(m_File), frm.Text);
            Assert.Equal("Opened", mdi.StatusStrip.Items["ToolStripStatusLabel"].Text);
            mdi.SaveToolStripMenuItem.PerformClick();
            Assert.Equal("Saved", mdi.StatusStrip.Items["ToolStripStatusLabel"].Text);
        }

        [Fact]
        public void OpenEap_ShowsTreeVersionHeaderAndStatus()
        {
            frmMain frm = Open();
            var tree = Find<UltraTree>(frm, "UltraTree1");
            Assert.Equal(new[] { "Dam Information", "Emergency Contacts", "Photographs and Maps", "Notification Flowcharts" },
                tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "Form_1", "Form_2" }, tree.GetNodeByKey("Sec_1").Nodes.Cast<UltraTreeNode>().Select(n => n.Key));
            Assert.Equal("Generated from template 'EAP Master' V-1.0", Find<Label>(frm, "lblVersionInformation").Text);
            Assert.Equal("n/a", Find<Label>(frm, "lblDamName").Text);
            Assert.Equal(4, Tiles(frm).Count);
            Assert.All(Tiles(frm), t => Assert.False(t.isComplete));
            Assert.All(Tiles(frm), t => Assert.Equal("", t.CompletedDate));
        }

        [Fact]
        public void Browse_SectionPageThenFormsWithNextAndTheNotSavedPrompt()
        {
            frmMain frm = Open();
            var tree = Find<UltraTree>(frm, "UltraTree1");
            var pnlControls = Find<Panel>(frm, "pnlControls");
            tree.SelectedNode = tree.GetNodeByKey("Sec_1");
            Assert.IsType<ucSection>(pnlControls.Controls[0]);
            tree.SelectedNode = tree.GetNodeByKey("Form_1");
            ucForm uc = pnlControls.Controls.OfType<ucForm>().Single();
            Assert.False(uc.isDirty);
            Find<TextBox>(uc, "txt_1").Text = "Hoover Dam";
            Assert.True(uc.isDirty);
            Answer(() => Find<Button>(frm, "btnNext").PerformClick(), "Yes", "OK");
            Assert.Equal("Dam Location and Size", Find<Label>(pnlControls, "lblFormName").Text);
            Assert.False(Find<Button>(frm, "btnNext").Enabled);
            Assert.Equal("Hoover Dam", Find<Label>(frm, "lblDamName").Text);
        }

        [Fact]
        public void FillForm_TextChoiceImageAndTableAreSavedAndShownInANewRun()
        {
            string image = Path.Combine(Path.GetTempPath(), "eap-" + Guid.NewGuid().ToString("N") + ".png");
            using (var bmp = new Bitmap(8, 6)) { bmp.SetPixel(1, 1, Color.Red); bmp.Save(image); }
            frmMain frm = Open();
            ucForm uc = OpenForm(frm, 1);
            Find<TextBox>(uc, "txt_1").Text = "Hoover Dam";
            Find<ComboBox>(uc, "cbo_4").SelectedItem = "High";
            frm.Save();
            uc = OpenForm(frm, 4);
            uc.SetImageAnswer(18, image);
            frm.Save();
            uc = OpenForm(frm, 3);
            var grid = Find<DataGridView>(uc, "tbl_10");
            grid.Rows.Add("Jane Smith", "Dam Operator", "555-0100", "555-0101", "555-0102", true, false);
            Assert.True(uc.isDirty);
            frm.Save();
            File.Delete(image);

            frmMain again = Open();
            Assert.Equal("Hoover Dam", Find<Label>(again, "lblDamName").Text);
            Assert.Equal("High", Find<Label>(again, "lblClassification").Text);
            uc = OpenForm(again, 1);
            Assert.Equal("Hoover Dam", Find<TextBox>(uc, "txt_1").Text);
            Assert.Equal("High", Find<ComboBox>(uc, "cbo_4").SelectedItem);
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)Find<PictureBox>(OpenForm(again, 4), "img_18").Image).GetPixel(1, 1).ToArgb());
            uc = OpenForm(again, 3);
            Assert.False(uc.isDirty); // viewing a table changes nothing
            DataGridViewRow row = Find<DataGridView>(uc, "tbl_10").Rows[0];
            Assert.Equal(new object[] { "Jane Smith", "Dam Operator", "555-0100", "555-0101", "555-0102", true, false },
                row.Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.True(Tiles(again)[1].isComplete);
        }

        [Fact]
        public void ZoomText_EditsTheTextAnswerInTheLargeEditor()
        {
            frmMain frm = Open();
            ucForm uc = OpenForm(frm, 1);
            Answer(() => frm.LoadZoomText("Concrete arch-gravity dam.", "txt_5"), "OK");
            Assert.Equal("Concrete arch-gravity dam.", Find<TextBox>(uc, "txt_5").Text);
            Assert.True(uc.isDirty);
        }

        [Fact]
        public void Status_SectionWithAnUnansweredQuestionStaysIncomplete()
        {
            frmMain frm = Open();
            ucForm uc = OpenForm(frm, 1);
            foreach (string name in new[] { "txt_1", "txt_2", "txt_3", "txt_5" }) Find<TextBox>(uc, name).Text = "x";
            Find<ComboBox>(uc, "cbo_4").SelectedItem = "Low";
            frm.Save();
            Assert.False(Tiles(frm)[0].isComplete);
            Assert.NotEqual("", Tiles(frm)[0].CompletedDate);
            uc = OpenForm(frm, 2);
            foreach (string name in new[] { "txt_6", "txt_7", "txt_8", "txt_9" }) Find<TextBox>(uc, name).Text = "1";
            frm.Save();
            Assert.True(Tiles(frm)[0].isComplete);
        }

        [Fact]
        public void TableComplete_OnlyWhenEveryCellOfEveryRowIsAnswered()
        {
            frmMain frm = Open();
            Assert.Equal("", frm.isTableComplete(10));
            var grid = Find<DataGridView>(OpenForm(frm, 3), "tbl_10");
            grid.Rows.Add("Jane Smith", "Dam Operator", "555-0100", "", "555-0102", false, false);
            frm.Save();
            Assert.Equal(7, Result.GetAllResultsInChildQuestion(10, m_File).Count); // the empty cell too
            Assert.Equal("", frm.isTableComplete(10));
            grid.Rows.Cast<DataGridViewRow>().Single(r => Equals(r.Cells[0].Value, "Jane Smith")).Cells[3].Value = "555-0101";
            frm.Save();
            Assert.True(DateTime.TryParse(frm.isTableComplete(10), out _));
        }

        [Fact]
        public void Header_MappingIsMatchedWhateverItsCase()
        {
            XDocument doc = XDocument.Load(m_File);
            doc.Descendants("Question").Single(q => q.Element("Mapping").Value == "di8").SetElementValue("Mapping", "DI8");
            doc.Save(m_File);
            Result.Save(new Result { QuestionID = 8, ResultText = "726", LastUpdate = "2024-05-01T10:00:00" }, m_File);
            Assert.Equal("726", Find<Label>(Open(), "lblHeight").Text);
        }

        [Fact]
        public void Results_AreOrderedByTheirRow()
        {
            foreach (int row in new[] { 2, 0, 1 })
                Result.Save(new Result { QuestionID = 11, ResultText = "row " + row, ParentQuestionID = 10, zOrder = row }, m_File);
            Assert.Equal(new[] { "row 0", "row 1", "row 2" }, Result.GetAllResultsInChildQuestion(10, m_File).Select(r => r.ResultText));
        }

        [Fact]
        public void EmptiedAnswer_LosesItsResult()
        {
            frmMain frm = Open();
            ucForm uc = OpenForm(frm, 1);
            Find<TextBox>(uc, "txt_1").Text = "Hoover Dam";
            uc.Save();
            Assert.Single(Result.GetAllResultsInQuestion(1, m_File));
            Find<TextBox>(uc, "txt_1").Text = "";
            uc.Save();
            Assert.Empty(Result.GetAllResultsInQuestion(1, m_File));
        }

        [Fact]
        public void Template_AbsentGivesUnknownTemplate()
        {
            XDocument doc = XDocument.Load(m_File);
            doc.Descendants("Template").Remove();
            doc.Save(m_File);
            Assert.Equal("Unknown Template", Find<Label>(Open(), "lblVersionInformation").Text);
        }
    }
}
