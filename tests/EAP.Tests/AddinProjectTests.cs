using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using BradaVik;
using BradaVik.Forms;
using BradaVik.Models;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using Xunit;
using static EAP.Tests.AddinHost;

namespace EAP.Tests
{
    // Dam projects from the dashboard: a dam added with the Add Dam Point tool and its project, a project loaded
    // from the study window, its river and cross sections imported, its scenarios, where its workflows stand, and EAP
    // Development prepared and started for it.
    [Collection("Dam-break add-in")]
    public class AddinProjectTests : IDisposable
    {
        const string Utm15 = "PROJCS[\"NAD_1983_UTM_Zone_15N\",GEOGCS[\"GCS_North_American_1983\",DATUM[\"D_North_American_1983\",SPHEROID[\"GRS_1980\",6378137.0,298.257222101]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]],PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"False_Easting\",500000.0],PARAMETER[\"False_Northing\",0.0],PARAMETER[\"Central_Meridian\",-93.0],PARAMETER[\"Scale_Factor\",0.9996],PARAMETER[\"Latitude_Of_Origin\",0.0],UNIT[\"Meter\",1.0]]";

        readonly string _root = Path.Combine(Path.GetTempPath(), "addin-project-" + Guid.NewGuid().ToString("N"));
        readonly string _study;
        readonly CultureInfo _oldCulture = Thread.CurrentThread.CurrentCulture;
        readonly DisplayTransformationClass _transformation;
        readonly IEnvelope _oldBounds;
        readonly DashboardWindow _dashboard;

        public AddinProjectTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            _study = Path.Combine(_root, "Mill Creek.dbk");
            _dashboard = AddinHost.Start();
            while (Map.LayerCount > 0)
                Map.DeleteLayer(Map.get_Layer(0));
            Map.SpatialReference = new SpatialReferenceEnvironmentClass().CreateProjectedCoordinateSystem(26915);
            // the map shows x 500000-504000, y 4288000-4291000 on 400 x 300 pixels
            _transformation = (DisplayTransformationClass)((IMxDocument)AddinHost.App.Document).ActiveView.ScreenDisplay.DisplayTransformation;
            _oldBounds = _transformation.VisibleBounds;
            _transformation.VisibleBounds = new EnvelopeClass { XMin = 500000, YMin = 4288000, XMax = 504000, YMax = 4291000, SpatialReference = Map.SpatialReference };
            _transformation.DeviceWidth = 400;
            _transformation.DeviceHeight = 300;
            _dashboard.CreateStudy(_study);
        }

        public void Dispose()
        {
            AddinHost.CloseDashboards();
            _transformation.VisibleBounds = _oldBounds;
            while (Map.LayerCount > 0)
                Map.DeleteLayer(Map.get_Layer(0));
            Map.SpatialReference = null;
            AddinHost.App.CurrentTool = null;
            Thread.CurrentThread.CurrentCulture = _oldCulture;
            try { Directory.Delete(_root, true); } catch (IOException) { }
        }

        string WorkflowStatus { get { return _dashboard.Controls.Find("uxWorkflowStatusLabel", false).Single().Text; } }

        DataGridView DamGrid { get { return _dashboard.StudyWindow.Controls.OfType<DataGridView>().Single(); } }

        static IFeatureWorkspace Workspace(string gdb)
        {
            return (IFeatureWorkspace)new FileGDBWorkspaceFactoryClass().OpenFromFile(gdb, 0);
        }

        // Add Dam, then a click on the map with the Add Dam Point tool
        IProjectModel AddDam(string nidID, string name, int x, int y)
        {
            _dashboard.AddDam(nidID, name);
            ((CommandItemClass)AddinHost.App.CurrentTool).Tool.MouseDown(x, y);
            return StudyManager.CurrentStudy.Projects[nidID];
        }

        // a user's feature class in a file geodatabase of their own
        string UserFeatureClass(string name, string shapeType, params string[] wkts)
        {
            string gdb = Path.Combine(_root, "userdata.gdb");
            Directory.CreateDirectory(gdb);
            new XElement("table", new XAttribute("name", name), new XAttribute("shapeType", shapeType),
                new XElement("spatialReference", Utm15),
                new XElement("field", new XAttribute("name", "OBJECTID"), new XAttribute("type", "OID")),
                new XElement("field", new XAttribute("name", "SHAPE"), new XAttribute("type", "Geometry")),
                wkts.Select((wkt, i) => new XElement("row", new XAttribute("OBJECTID", i + 1), new XAttribute("SHAPE", wkt)))).Save(Path.Combine(gdb, name + ".xml"));
            return Path.Combine(gdb, name + ".xml");
        }

        // runs a job that shows a file dialog; answers it with the file
        static void AnsweringFileDialog(string fileName, Action job)
        {
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 };
            answer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    List<Control> controls = Descendants(dialog).ToList();
                    controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                    controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                }
            };
            answer.Start();
            try { job(); }
            finally { answer.Dispose(); }
        }

        static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control descendant in Descendants(child))
                    yield return descendant;
            }
        }

        [Fact]
        public void AddDam_AClickOnTheMapAddsTheDam_AndMakesItsProject()
        {
            AddDam("MO30101", "Upper Mill Dam", 100, 150);
            AddinHost.AddIn.Commands.Single(c => c.Name == "Quavirio_BradaVik_AddDamPointArcGISAddin").Tool.MouseDown(300, 200); // the tool picked again

            Assert.Equal(1, Workspace(Path.Combine(_study, "damBreach.gdb")).OpenFeatureClass("S_RM_Dams_Pt").FeatureCount(null));
            IFeature dam = Workspace(Path.Combine(_study, "damBreach.gdb")).OpenFeatureClass("S_RM_Dams_Pt").Search(null, false).NextFeature();
            Assert.Equal("MO30101", dam.get_Value(dam.Fields.FindField("NID_ID")));
            Assert.Equal(501000, ((IPoint)dam.Shape).X, 3);
            Assert.Equal(4289500, ((IPoint)dam.Shape).Y, 3);
            Assert.Null(AddinHost.App.CurrentTool);
            Assert.Equal("MO30101", _dashboard.StudyWindow.StudyDataTable.Rows.Cast<System.Data.DataRow>().Single()["NID_ID"]);

            string project = Path.Combine(_study, "MO30101");
            foreach (string folder in new[] { "GISDATA", "Models", "SMPDBK", "LossOfLife", "LossOfLifeDSO", "EAPMapping", "EAPDevelopment" })
                Assert.True(Directory.Exists(Path.Combine(project, folder)), folder);
            IFeatureClass projectDams = Workspace(Path.Combine(project, "GISDATA", "DamBreach.gdb")).OpenFeatureClass("S_RM_Dams_Pt");
            Assert.Equal(1, projectDams.FeatureCount(null));
            XElement preferences = XElement.Load(Path.Combine(project, "preferences.xml"));
            Assert.Equal("Upper Mill Dam", (string)preferences.Element("DAMName"));
            Assert.Equal("MO30101", (string)preferences.Element("DAMNIDID"));
            Assert.Equal(Path.Combine(project, "EAPDevelopment"), (string)preferences.Element("EAPDevelopmentOutputLocation"));
            Assert.InRange(double.Parse((string)preferences.Element("DAMLat"), CultureInfo.InvariantCulture), 38.75, 38.76); // the click, in degrees
            Assert.InRange(double.Parse((string)preferences.Element("DAMLong"), CultureInfo.InvariantCulture), -92.99, -92.98);
        }

        [Fact]
        public void AddDam_TwoDams_EachGetsItsProject_ButAnNidIdTheStudyHasIsRefused()
        {
            AddDam("MO30101", "Upper Mill Dam", 100, 150);
            AddDam("MO30102", "Lower Mill Dam", 300, 200);

            Exception refused = Assert.ThrowsAny<Exception>(() => _dashboard.AddDam("MO30102", "Another Dam"));

            Assert.Equal("The study already has a dam with the NID ID MO30102.", refused.Message);
            Assert.Null(AddinHost.App.CurrentTool);
            Assert.Equal(2, Workspace(Path.Combine(_study, "damBreach.gdb")).OpenFeatureClass("S_RM_Dams_Pt").FeatureCount(null));
            Assert.True(File.Exists(Path.Combine(_study, "MO30101", "preferences.xml")));
            Assert.True(File.Exists(Path.Combine(_study, "MO30102", "preferences.xml")));
        }

        [Fact]
        public void ThePreferencesTemplate_HoldsEveryTagTheProjectWrites()
        {
            XElement template = XElement.Load(StudyManager.PreferenceXmlTemplatePath);

            foreach (string tag in Enum.GetNames(typeof(ProjectModel.PreferenceXMLNodes)))
                Assert.NotNull(template.Element(tag));
        }

        [Fact]
        public void LoadDamProject_IsOfferedForASelectedRow_AndMakesTheProjectCurrent()
        {
            AddDam("MO30101", "Upper Mill Dam", 100, 150);
            AddDam("MO30102", "Lower Mill Dam", 300, 200);
            _dashboard.OpenStudy(_study); // as the study opens another day
            ContextMenuStrip menu = DamGrid.ContextMenuStrip;
            ToolStripItem load = menu.Items["uxLoadDamProjectToolStripMenuItem"];

            DamGrid.ClearSelection();
            menu.Show(DamGrid, 0, 0);
            menu.Close();
            Assert.False(load.Enabled);
            DamGrid.ClearSelection();
            DamGrid.Rows[1].Selected = true;
            menu.Show(DamGrid, 0, 0);
            menu.Close();
            Assert.True(load.Enabled);
            load.PerformClick();

            IProjectModel project = StudyManager.CurrentStudy.Projects.CurrentProject;
            Assert.Equal("MO30102", project.NIDID);
            Assert.Equal("Lower Mill Dam", project.ProjectName);
            Assert.StartsWith("Dam project MO30102 Lower Mill Dam, scenario (none)", WorkflowStatus);
        }

        [Fact]
        public void ImportRiverAndCrossSections_CopiesTheUsersLinesIntoTheProject_InItsGroupLayer()
        {
            IProjectModel project = AddDam("MO30101", "Upper Mill Dam", 100, 150);
            string river = UserFeatureClass("River", "Polyline", "MULTILINESTRING ((500000 4290000, 502000 4289200, 504000 4288200))");
            string crossSections = UserFeatureClass("XS", "Polyline", "MULTILINESTRING ((500800 4289000, 501200 4290000))", "MULTILINESTRING ((502800 4288000, 503200 4289000))");

            bool riverImported = false, crossSectionsImported = false;
            AnsweringFileDialog(river, delegate { riverImported = project.ImportRiverLayer(); });
            AnsweringFileDialog(crossSections, delegate { crossSectionsImported = project.ImportCrossSectionLayer(); });

            Assert.True(riverImported && crossSectionsImported);
            IFeatureWorkspace projectGdb = Workspace(Path.Combine(project.GISDataFolderPath, "DamBreach.gdb"));
            Assert.Equal(1, projectGdb.OpenFeatureClass("S_DS_River_Ln").FeatureCount(null));
            Assert.Equal(2, projectGdb.OpenFeatureClass("S_Dams_XS_Ln").FeatureCount(null));
            ICompositeLayer group = (ICompositeLayer)Enumerable.Range(0, Map.LayerCount).Select(i => Map.get_Layer(i)).Single(l => l.Name == "Upper Mill Dam");
            Assert.Equal(new[] { "S_DS_River_Ln", "S_Dams_XS_Ln" }, Enumerable.Range(0, group.Count).Select(i => group.get_Layer(i).Name).OrderBy(n => n, StringComparer.Ordinal));
        }

        [Fact]
        public void AScenarioDefinedFromTheDomains_IsStoredAndMadeActive()
        {
            IProjectModel project = AddDam("MO30101", "Upper Mill Dam", 100, 150);
            using (ScenarioWindow scenarios = new ScenarioWindow(project))
            {
                scenarios.Show();
                ((ComboBox)scenarios.Controls["uxEventComboBox"]).SelectedItem = "Probable Maximum Flood";
                ((ComboBox)scenarios.Controls["uxReleaseTypeComboBox"]).SelectedItem = "Overtopping";
                ((ComboBox)scenarios.Controls["uxReservoirConditionComboBox"]).SelectedItem = "Full Pool";
                scenarios.Controls["uxReservoirElevationTextBox"].Text = "1250.5";
                ((Button)scenarios.Controls["uxDefineButton"]).PerformClick();
                ((Button)scenarios.Controls["uxOKButton"]).PerformClick();
                Assert.Equal(DialogResult.OK, scenarios.DialogResult);
            }

            Assert.Equal("PMFOF", project.ActiveScenarioModel.ScenarID);
            Assert.Equal("PMF", project.ActiveScenarioModel.Event);
            Assert.Equal("1250.5", project.ActiveScenarioModel.RsvrElev);
            Assert.Equal(new[] { "PMFOF" }, project.GetScenarios());
        }

        [Fact]
        public void ScenarioId_IsTheDomainCodes_AReservoirConditionOutsideItsDomainGivesItsFirstLetter()
        {
            IProjectModel project = AddDam("MO30101", "Upper Mill Dam", 100, 150);
            DamBreachDataService dbService = project.DatabaseService;

            Assert.Equal("SUNPN", dbService.PopulateScenarioTable("Sunny Day", "Piping", "Normal Pool", null));
            Assert.Equal("1PCTSH", dbService.PopulateScenarioTable("1% Annual Chance Flood", "Seismic", "High water", null));
            Assert.Null(dbService.PopulateScenarioTable("Sunny Day", "", "Full Pool", null));
            Assert.Equal(new[] { "SUNPN", "1PCTSH" }, project.GetScenarios());
        }

        [Fact]
        public void WorkflowStatus_FollowsTheProjectsFiles()
        {
            IProjectModel project = AddDam("MO30101", "Upper Mill Dam", 100, 150);
            Assert.False(project.LossOfLifeReadyToLaunch()); // no scenario yet
            string scenario = project.DatabaseService.PopulateScenarioTable("Sunny Day", "Overtopping", "Full Pool", null);
            project.ActivateScenario(scenario);
            Assert.False(project.LossOfLifeReadyToLaunch()); // no arrival grid
            Assert.Equal(WorkflowModel.WorkflowStatus.NotStarted, project.CheckEAPMappingStatus());
            Assert.Equal(WorkflowModel.WorkflowStatus.NotStarted, project.CheckEAPDevelopmentStatus());

            string gdb = Path.Combine(project.GISDataFolderPath, "DamBreach.gdb");
            foreach (string grid in new[] { "DAM_Arrival_", "DAM_Depth_", "DAM_VEL_" })
                File.WriteAllText(Path.Combine(gdb, grid + scenario + ".asc"), "ncols 1\nnrows 1\nxllcorner 500000\nyllcorner 4288000\ncellsize 10\n5\n");
            File.WriteAllText(Path.Combine(project.EAPMappingFolderPath, "Panels.shp"), "");
            File.WriteAllText(Path.Combine(project.EAPDevelopmentFolderPath, "MO30101.eap"), "");
            File.WriteAllText(Path.Combine(project.LossOfLifeDsoFolderPath, "LossOfLifeDSO_Report.docx"), "");

            Assert.True(project.LossOfLifeReadyToLaunch());
            Assert.Equal(3, project.RiskMapProductsCount(scenario));
            Assert.False(project.LossOfLifeDocExist());
            Assert.True(project.LossOfLifeDsoDocExist());
            Assert.Equal(WorkflowModel.WorkflowStatus.InProgress, project.CheckEAPMappingStatus());
            Assert.Equal(WorkflowModel.WorkflowStatus.InProgress, project.CheckEAPDevelopmentStatus());

            File.WriteAllText(Path.Combine(project.EAPMappingFolderPath, "MO30101_EAPMap.pdf"), "");
            Directory.CreateDirectory(Path.Combine(project.EAPDevelopmentFolderPath, "Reports"));
            File.WriteAllText(Path.Combine(project.EAPDevelopmentFolderPath, "Reports", "MO30101.doc"), "");
            Assert.Equal(WorkflowModel.WorkflowStatus.Completed, project.CheckEAPMappingStatus());
            Assert.Equal(WorkflowModel.WorkflowStatus.Completed, project.CheckEAPDevelopmentStatus());

            _dashboard.LoadDamProject("MO30101");
            Assert.Equal("Dam project MO30101 Upper Mill Dam, scenario SUNOF" + Environment.NewLine +
                         "Risk MAP datasets: 3 of 7    Loss of Life: ready, report none, DSO report done    EAP Mapping: Completed    EAP Development: Completed", WorkflowStatus);
            _dashboard.OpenStudy(_study); // the band follows the study opened
            Assert.Equal("No dam project loaded", WorkflowStatus);
        }

        [Fact]
        public void EAPDevelopment_GetsTheProjectsPreferences_AndOpensItsEapMadeFromTheMaster_ThenReadsInProgress()
        {
            AddDam("MO30101", "Upper Mill Dam", 100, 150);
            _dashboard.LoadDamProject("MO30101");
            // an install folder of EAP Development without the program: mono is started and gives up at once
            string install = Path.Combine(_root, "EAPDevelopment");
            Directory.CreateDirectory(Path.Combine(install, "data"));
            File.Copy(Path.Combine(AddinHost.Folder, "data", "master.eap"), Path.Combine(install, "data", "master.eap"));
            File.Copy(Path.Combine(AddinHost.Folder, "Integration", "EAPDevelopment", "preferences.xml"), Path.Combine(install, "preferences.xml"));
            StudyManager.EAPDevelopmentToolPath = install;
            StudyManager.EAPDevelopmentXmlTemplatePath = Path.Combine(install, "preferences.xml");
            Assert.Contains("EAP Development: NotStarted", WorkflowStatus);

            ((ToolStripMenuItem)_dashboard.MainMenuStrip.Items["uxEAPDevelopmentToolStripMenuItem"]).PerformClick();

            string project = Path.Combine(_study, "MO30101"), eap = Path.Combine(project, "EAPDevelopment", "MO30101.eap");
            Assert.Equal(File.ReadAllText(Path.Combine(install, "data", "master.eap")), File.ReadAllText(eap));
            XElement preferences = XElement.Load(Path.Combine(install, "preferences.xml"));
            Assert.Equal("Upper Mill Dam", (string)preferences.Element("DAMName"));
            Assert.Equal("MO30101", (string)preferences.Element("DAMNIDID"));
            Assert.Equal(Path.Combine(project, "EAPDevelopment"), (string)preferences.Element("EAPDevelopmentOutputLocation"));
            Assert.Equal(Path.Combine(project, "EAPMapping", "EAPMapImage.zip"), (string)preferences.Element("MDXOutputLocation"));
            Assert.Equal((string)XElement.Load(Path.Combine(project, "preferences.xml")).Element("DAMLat"), (string)preferences.Element("DAMLat"));
            Assert.EndsWith("EAP Development: InProgress", WorkflowStatus);
            Assert.Equal(eap, _dashboard.PrepareEAPDevelopment(StudyManager.CurrentStudy.Projects.CurrentProject)); // the project's .eap, once made, is kept
        }
    }
}
