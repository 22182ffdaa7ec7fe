using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BradaVik;
using BradaVik.Forms;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using Xunit;

namespace EAP.Tests
{
    // Studies from the dashboard: a study folder holding damBreach.gdb made from the add-in's template, its dams in StudyWindow.
    [Collection("Dam-break add-in")]
    public class AddinStudyTests : IDisposable
    {
        readonly string _root = Path.Combine(Path.GetTempPath(), "addin-study-" + Guid.NewGuid().ToString("N"));
        readonly string _study;
        readonly DashboardWindow _dashboard;

        public AddinStudyTests()
        {
            _study = Path.Combine(_root, "Clear Lake.dbk");
            _dashboard = AddinHost.Start();
        }

        public void Dispose()
        {
            AddinHost.CloseDashboards();
            try { Directory.Delete(_root, true); } catch (IOException) { }
        }

        string Gdb { get { return Path.Combine(_study, "damBreach.gdb"); } }

        IFeatureClass Dams()
        {
            return ((IFeatureWorkspace)new FileGDBWorkspaceFactoryClass().OpenFromFile(Gdb, 0)).OpenFeatureClass("S_RM_Dams_Pt");
        }

        DataGridView DamGrid { get { return _dashboard.StudyWindow.Controls.OfType<DataGridView>().Single(); } }

        // a study holding two dams, opened again as a user opens it
        void OpenStudyWithTwoDams()
        {
            _dashboard.CreateStudy(_study);
            DamBreachDataService dbService = StudyManager.CurrentStudy.DatabaseService;
            dbService.CreateDamPoint("MO30201", "Clear Lake Dam", new PointClass { X = 512000, Y = 4290000 }, 1);
            dbService.CreateDamPoint("MO30202", "Mill Creek Dam", new PointClass { X = 514000, Y = 4288000 }, 1);
            _dashboard.OpenStudy(_study);
        }

        [Fact]
        public void NewStudy_MakesTheStudyGeodatabaseFromTheTemplate_AndShowsItsEmptyDamList()
        {
            _dashboard.CreateStudy(_study);

            IWorkspace workspace = new FileGDBWorkspaceFactoryClass().OpenFromFile(Gdb, 0);
            IFeatureWorkspace features = (IFeatureWorkspace)workspace;
            foreach (string name in new[] { "S_RM_Dams_Pt", "S_DS_River_Ln", "S_Dams_XS_Ln", "S_US_Inundation_Ar", "S_DS_Inundation_Ar",
                                            "S_Inactive_Ar", "S_Structure_Pt", "S_Res_Risk_Ar" })
                Assert.Equal("RiskMAP", features.OpenFeatureClass(name).FeatureDataset.Name);
            Assert.NotEqual(-1, features.OpenTable("L_Scenario").FindField("SCENAR_ID"));
            Assert.NotEqual(-1, features.OpenTable("L_Dams_XS_MDL_Results").FindField("TIME_ARV"));
            foreach (string domain in new[] { "D_Event", "D_Release_Typ", "D_Reservoir_Cond" })
                Assert.NotNull(((IWorkspaceDomains2)workspace).get_DomainByName(domain));

            Assert.Equal("Clear Lake", StudyManager.CurrentStudy.StudyName);
            Assert.True(_dashboard.StudyWindow.Visible);
            Assert.Equal(0, _dashboard.StudyWindow.StudyDataTable.Rows.Count);
        }

        [Fact]
        public void OpenStudy_ListsItsDams_NameAndNidFirst_KeysReadOnly()
        {
            OpenStudyWithTwoDams();

            DataTable dams = _dashboard.StudyWindow.StudyDataTable;
            Assert.Equal(new[] { "NAME", "NID_ID", "OBJECTID", "GDM_ModelType", "GDM_RunDate", "CONST_TYPE" },
                         dams.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.True(dams.Columns["NAME"].ReadOnly && dams.Columns["NID_ID"].ReadOnly && dams.Columns["OBJECTID"].ReadOnly);
            Assert.Equal(new[] { "MO30201", "MO30202" }, dams.Rows.Cast<DataRow>().Select(r => (string)r["NID_ID"]));
            Assert.Equal(2, DamGrid.Rows.Count);
            Assert.True(StudyManager.CurrentStudy.Projects.ProjectExists("MO30202"));
        }

        [Fact]
        public void OpenStudy_OnAFolderThatIsNoStudy_FailsWithTheCodesMessage()
        {
            Directory.CreateDirectory(_root);

            Exception failure = Assert.ThrowsAny<Exception>(() => _dashboard.OpenStudy(_root));

            Assert.Equal("Database does not exist", failure.Message);
        }

        [Fact]
        public void EditingADamAttribute_IsStoredInTheStudy()
        {
            OpenStudyWithTwoDams();

            DamGrid.Rows[1].Cells["CONST_TYPE"].Value = "Earthen";

            IQueryFilter filter = new QueryFilterClass { WhereClause = "NID_ID = 'MO30202'" };
            IFeature dam = Dams().Search(filter, false).NextFeature();
            Assert.Equal("Earthen", dam.get_Value(dam.Fields.FindField("CONST_TYPE")));
        }

        [Fact]
        public void Delete_RemovesTheSelectedDamAndItsProjectFolder()
        {
            OpenStudyWithTwoDams();
            string projectFolder = Path.Combine(_study, "MO30201");
            Directory.CreateDirectory(Path.Combine(projectFolder, "GISDATA"));

            DamGrid.Rows[0].Selected = true;
            AddinHost.ClosingDialogs(_dashboard.StudyWindow.DeleteSelectedRow);

            Assert.False(Directory.Exists(projectFolder));
            Assert.Equal(1, Dams().FeatureCount(null));
            Assert.Equal("MO30202", DamGrid.Rows.Cast<DataGridViewRow>().Single().Cells["NID_ID"].Value);
        }
    }
}
