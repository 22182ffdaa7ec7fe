using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using belmetec;
using uiEAP;
using Xunit;

namespace EAP.Tests
{
    // EAP Development's notification flowcharts (ucWorkFlow1/2/3 hosted by ucForm) on a copy of the master .eap with two
    // emergency contacts in TblESC, and the FlowChart records they save.
    public class EapFlowChartTests : EapFileTests
    {
        public EapFlowChartTests()
        {
            // TblESC (question 10) filled in its form as a user does, one row per contact; Jane's home phone left empty.
            frmMain frm = Open();
            var grid = Find<DataGridView>(OpenForm(frm, 3), "tbl_10");
            grid.Rows.Add("Jane Smith", "Dam Operator", "555-0100", "", "555-0102");
            grid.Rows.Add("Bob Jones", "State Engineer", "555-0200", "555-0201", "555-0202");
            frm.Save();
        }

        private static ComboBox Box(ucForm uc, string name) => (ComboBox)uc.Controls.Find(name, true).Single();

        private static string Status(frmMain frm) => frm.StatusStrip.Items["ToolStripStatusLabel"].Text;

        [Theory]
        [InlineData(5, "fl1")]
        [InlineData(6, "fl2")]
        [InlineData(7, "fl3")]
        public void FlowChart_ChosenContactsAreSavedAndComeBackInANewRun(int formID, string chart)
        {
            frmMain frm = Open();
            ucForm uc = OpenForm(frm, formID);
            ComboBox dr = Box(uc, "cboDamRep");
            Assert.Equal(new[] { "Make Selection...", "Jane Smith", "Bob Jones" }, dr.Items.Cast<object>().Select(dr.GetItemText));
            Assert.False(uc.isDirty);
            dr.SelectedIndex = 1;
            Box(uc, "cboSafety").SelectedIndex = 2;
            Assert.True(uc.isDirty);
            Assert.Equal("Changes Made", Status(frm));
            Assert.Contains("555-0100 (Office)", dr.Parent.Controls.OfType<Label>().Select(l => l.Text));
            frm.Save();
            FlowChart fc = FlowChart.GetFlowChartbyMapping(chart + "_dr", m_File);
            Assert.Equal(new[] { "Dam Operator", "Jane Smith", "555-0100", "", "555-0102" },
                new[] { fc.Title, fc.Name, fc.OfficePhone, fc.HomePhone, fc.CellPhone });
            Assert.Equal("Bob Jones", FlowChart.GetFlowChartbyMapping(chart + "_so", m_File).Name);

            frmMain again = Open();
            uc = OpenForm(again, formID);
            Assert.Equal("Jane Smith", Box(uc, "cboDamRep").Text);
            Assert.Equal("Bob Jones", Box(uc, "cboSafety").Text);
            Assert.False(uc.isDirty);
            Assert.Equal("Opened", Status(again));
        }

        [Fact]
        public void FlowChartRecord_InsertGetsTheNextIDUpdateKeepsItDeleteRemovesIt()
        {
            Assert.Null(FlowChart.GetFlowChartbyMapping("fl1_dr", m_File));
            FlowChart dr = FlowChart.Save(new FlowChart { FlowChartTypeID = 1, Mapping = "fl1_dr", Name = "Jane Smith" }, m_File);
            FlowChart so = FlowChart.Save(new FlowChart { FlowChartTypeID = 1, Mapping = "fl1_so", Name = "Bob Jones" }, m_File);
            Assert.Equal(new[] { 1, 2 }, new[] { dr.FlowChartID, so.FlowChartID });
            Assert.Equal("", dr.Title);
            dr.Name = "Bob Jones";
            FlowChart.Save(dr, m_File);
            Assert.Equal(2, XDocument.Load(m_File).Descendants("FlowChart").Count());
            Assert.Equal("Bob Jones", FlowChart.GetFlowChartbyMapping("fl1_dr", m_File).Name);
            FlowChart.Delete(dr.FlowChartID, m_File);
            Assert.Null(FlowChart.GetFlowChartbyMapping("fl1_dr", m_File));
            Assert.Equal(2, FlowChart.GetFlowChartbyMapping("fl1_so", m_File).FlowChartID);
        }

        [Fact]
        public void ClearedBox_LosesItsRecordAndLeavesTheOthersAlone()
        {
            frmMain frm = Open();
            ucForm uc = OpenForm(frm, 5);
            Box(uc, "cboDamRep").SelectedIndex = 1;
            frm.Save();
            Box(uc, "cboDamRep").SelectedIndex = 0;
            frm.Save();
            Assert.Null(FlowChart.GetFlowChartbyMapping("fl1_dr", m_File));
            // the next record takes the freed ID; saving again must not delete it in the cleared box's name
            Box(uc, "cboSafety").SelectedIndex = 2;
            frm.Save();
            frm.Save();
            Assert.Equal("Bob Jones", FlowChart.GetFlowChartbyMapping("fl1_so", m_File).Name);
            Box(uc, "cboDamRep").SelectedIndex = 1;
            frm.Save();
            Assert.Equal("Jane Smith", FlowChart.GetFlowChartbyMapping("fl1_dr", m_File).Name);
        }
    }
}
