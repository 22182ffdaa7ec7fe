using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using belmetec;
using EAPDocGen;
using Ionic.Zip;
using uiEAP;
using Xunit;

namespace EAP.Tests
{
    // Exporting an .eap to a Word document. Behind the Aspose licence the template document is opened directly
    // (the default EAPDocGen constructor swallows the refusal); through the program the licence refuses.
    public class EapExportTests : IDisposable
    {
        private readonly string m_Dir;
        private readonly List<Form> m_Forms = new List<Form>();
        private static readonly string Template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "templates", "EAP_Fillable_form.doc");

        public EapExportTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            m_Dir = Path.Combine(Path.GetTempPath(), "eap-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_Dir);
        }

        public void Dispose()
        {
            foreach (Form form in m_Forms) form.Dispose();
            Directory.Delete(m_Dir, true);
        }

        private string Png(string name, int width, int height)
        {
            string file = Path.Combine(m_Dir, name);
            using (var bmp = new Bitmap(width, height)) { bmp.SetPixel(1, 1, Color.Red); bmp.Save(file, ImageFormat.Png); }
            return file;
        }

        // The answers as frmMain.buildTemplateExport hands them on for the master .eap's questions: one row per question
        // (QuestionID a number), a table's cells per row, an empty cell an empty answer.
        private static DataTable Answers(string imageAnswer)
        {
            var table = new DataTable("Output");
            foreach (string column in new[] { "QuestionID", "Question", "Answer", "Tag", "zOrder", "ParentID", "Type" }) table.Columns.Add(column, column == "QuestionID" ? typeof(int) : typeof(string));
            table.Rows.Add("1", "Dam name", "Hoover Dam", "di1", "1", "0", "1");
            table.Rows.Add("2", "Dam owner", null, "di2", "2", "0", "1");
            table.Rows.Add("9", "Crest length (ft)", "1244", "di39", "4", "0", "1");
            table.Rows.Add("18", "Photograph of the dam", imageAnswer, "MI1", "1", "0", "10");
            table.Rows.Add("10", "Emergency contacts", "", "TblESC", "1", "0", "11");
            string[][] contacts = { new[] { "Jane Smith", "Dam Operator", "555-0100", "", "True", "False" }, new[] { "John Doe", "County Sheriff", "555-0200", "555-0201", "False", "True" }, new[] { "Ann Lee", "State Engineer", "555-0300", "", "True", "True" } };
            foreach (string[] c in contacts)
            {
                table.Rows.Add("11", "Name", c[0], "ESC11", "1", "10", "1");
                table.Rows.Add("12", "Title", c[1], "ESC2", "2", "10", "1");
                table.Rows.Add("13", "Office phone", c[2], "ESC8", "3", "10", "1");
                table.Rows.Add("14", "Home phone", c[3], "ESC9", "4", "10", "1");
                table.Rows.Add("16", "Responsible for notification", c[4], "ESC12", "6", "10", "3");
                table.Rows.Add("17", "Concurs with the plan", c[5], "ESC13", "7", "10", "3");
            }
            for (int chart = 1; chart <= 3; chart++) table.Rows.Add((99 + chart).ToString(), "Who is notified", null, "fl" + chart, "1", "0", "12");
            return table;
        }

        private static string Between(string text, string from, string to)
        {
            int start = text.IndexOf(from, StringComparison.Ordinal);
            return text.Substring(start, text.IndexOf(to, start, StringComparison.Ordinal) - start);
        }

        [Fact]
        public void GenerateDocument_FillsTheTemplateBehindTheLicence()
        {
            string zip = Path.Combine(m_Dir, "EAPMapImage.zip");
            using (var z = new ZipFile()) { z.AddFile(Png("map1.png", 40, 30), ""); z.Save(zip); }
            var flowCharts = new DataTable();
            foreach (string column in new[] { "FlowChartID", "FlowChartTypeID", "Mapping", "Title", "Name", "OfficePhone", "HomePhone", "CellPhone" }) flowCharts.Columns.Add(column);
            flowCharts.Rows.Add("1", "1", "fl1_dr", "Dam Operator", "Jane Smith", "555-0100", "555-0101", "555-0102");
            var main = new DocGenMain
            {
                AllResultsDataTable = Answers("<![CDATA[" + BitConverter.ToString(File.ReadAllBytes(Png("photo.png", 400, 300))) + "]]>"),
                FlowChartDataTable = flowCharts,
                TemplateFullFilename = Template,
                WorkingDir = Path.Combine(m_Dir, "work"),
                ZipFilename = zip,
                OutputDir = Path.Combine(m_Dir, "Reports"),
                OutputFile = "plan.doc"
            };
            var docGen = new EAPDocGen.EAPDocGen { Doc = new Aspose.Words.Document(Template) };

            main.GenerateDocument(docGen);

            string doc = File.ReadAllText(Path.Combine(m_Dir, "Reports", "plan.doc"));
            Assert.True(File.Exists(Path.Combine(m_Dir, "work", "MI5_Images", "map1.png")));
            Assert.Contains("<td>Hoover Dam</td>", doc);
            Assert.Contains("<img width=168 height=126 ", Between(doc, "Photograph of the dam", "Vicinity map"));
            Assert.Contains("<img width=40 height=30 ", Between(doc, "4. Inundation Maps", "5. Concurrence"));
            string contacts = Between(doc, "3. Emergency Contacts", "<p><b>Responsible for notification");
            Assert.Contains("<td>1</td><td><font color='red'>Jane Smith</font>", contacts);
            Assert.Contains("<td>2</td><td><font color='red'>John Doe</font>", contacts);
            Assert.Contains("555-0100</font></td><td><b><font color='red'>This question has not been answered.", contacts);
            Assert.Contains("555-0200</font></td><td><font color='red'>555-0201</font>", contacts);
            string rh = Between(doc, "<p><b>Responsible for notification", "4. Inundation Maps");
            Assert.Contains("Jane Smith", rh);
            Assert.Contains("Ann Lee", rh);
            Assert.DoesNotContain("John Doe", rh);
            string concur = Between(doc, "5. Concurrence", "</body>");
            Assert.Contains("John Doe", concur);
            Assert.Contains("Ann Lee", concur);
            Assert.DoesNotContain("Jane Smith", concur);
            string chart = Between(doc, "Notification Flowchart 1", "Notification Flowchart 2");
            Assert.Contains("Jane Smith<br>Dam Operator", chart);
            Assert.Contains("555-0100 (office)<br>555-0101 (home)<br>555-0102 (cell)", chart);
            Assert.Contains("Generated " + DateTime.Now.ToString("MMM dd, yyyy"), doc);
            Assert.Contains("<td>Dam owner</td><td><b><u><font color='red'>This question has not been answered.</font></u></b></td>", doc);
            Assert.DoesNotMatch(new Regex(@"\[\w+\]"), Regex.Replace(doc, "<[^>]*>", ""));
        }

        // Clicks OK in each message box the action opens.
        private static void ClickOk(Action action)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    form.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "OK")?.PerformClick();
            };
            timer.Start();
            try { action(); } finally { timer.Dispose(); }
        }

        private (MDIMain, frmMain, string) OpenWithAnswers()
        {
            string eap = Path.Combine(m_Dir, "plan.eap");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "master.eap"), eap);
            Result.Save(new Result { QuestionID = 1, ResultText = "Hoover Dam", LastUpdate = "2024-05-01T10:00:00" }, eap);
            Result.Save(new Result { QuestionID = 11, ResultText = "Jane Smith", ParentQuestionID = 10, LastUpdate = "2024-05-01T10:00:00" }, eap);
            FlowChart.Save(new FlowChart { FlowChartTypeID = 1, Mapping = "fl1_dr", Name = "Jane Smith" }, eap);
            var mdi = new MDIMain();
            m_Forms.Add(mdi);
            mdi.Show();
            frmMain frm = mdi.OpenFile(eap);
            Application.DoEvents();
            return (mdi, frm, eap);
        }

        [Fact]
        public void Export_ReportsTheLicenceRefusalAndWritesNoDocument()
        {
            (MDIMain mdi, frmMain frm, string eap) = OpenWithAnswers();

            ClickOk(() => mdi.ExportToolStripMenuItem.PerformClick());

            Assert.Contains("licence refused", mdi.ToolStripStatusLabel.Text);
            Assert.Empty(Directory.GetFiles(m_Dir, "*.doc", SearchOption.AllDirectories));
            Assert.False(frm.UseWaitCursor);
            mdi.SaveToolStripMenuItem.PerformClick();
            Assert.Equal("Saved", mdi.ToolStripStatusLabel.Text);
        }

        [Fact]
        public void Export_WithPreferencesGoesToTheReportsFolderOfTheOutputLocation()
        {
            string location = Path.Combine(m_Dir, "EAPDevelopment");
            string preferences = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "preferences.xml");
            File.WriteAllText(preferences, "<Preferences><EAPDevelopmentOutputLocation>" + location + "</EAPDevelopmentOutputLocation><MDXOutputLocation></MDXOutputLocation></Preferences>");
            (MDIMain mdi, frmMain frm, string eap) = OpenWithAnswers();

            try { ClickOk(() => mdi.ExportToolStripMenuItem.PerformClick()); } finally { File.Delete(preferences); }

            Assert.True(Directory.Exists(Path.Combine(location, "Reports")));
            Assert.Contains("licence refused", mdi.ToolStripStatusLabel.Text);
            Assert.Empty(Directory.GetFiles(m_Dir, "*.doc", SearchOption.AllDirectories));
        }
    }
}
