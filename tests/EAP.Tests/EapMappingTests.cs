using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BradaVik;
using BradaVik.Models;
using EAP.Mapping;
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
    // EAP Mapping (003_EAPMapping) through MapPanelManager, on a project folder with run results: GISDATA holds
    // DamBreach.gdb (a scenario, its arrival/depth/duration rasters, the inundation area, the structure points).
    [Collection("Dam-break add-in")]
    public class EapMappingTests : IDisposable
    {
        const string Scenario = "SUNOF";
        readonly string _root = Path.Combine(Path.GetTempPath(), "eapmapping-" + Guid.NewGuid().ToString("N"));
        readonly string _eapFolder, _gisFolder, _xmlPath;
        readonly string _oldToolPath = StudyManager.EAPMappingToolPath, _oldXmlPath = StudyManager.EAPMappingXmlPath, _oldAssemblyPath = StudyManager.AssemblyPath;
        readonly CultureInfo _oldCulture = Thread.CurrentThread.CurrentCulture;
        readonly string _oldTitle;
        readonly List<string> _errors = new List<string>(), _statuses = new List<string>();

        public EapMappingTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(repo, "EAP.sln")))
                repo = Path.GetDirectoryName(repo);

            // the EAP Mapping tool folder as the add-in's build lays it out: preferences.xml, MapFiles, arcpy
            string tool = Path.Combine(_root, "tool");
            ProjectData.Copy(Path.Combine(repo, "003_EAPMapping", "MapFiles"), Path.Combine(tool, "MapFiles"));
            ProjectData.Copy(Path.Combine(repo, "stubs", "arcpy"), Path.Combine(tool, "arcpy"));
            _xmlPath = Path.Combine(tool, "preferences.xml");
            File.Copy(Path.Combine(repo, "003_EAPMapping", "preferences.xml"), _xmlPath);
            StudyManager.EAPMappingToolPath = tool;
            StudyManager.EAPMappingXmlPath = _xmlPath;
            StudyManager.AssemblyPath = Path.Combine(repo, "004_BradaVik");

            string project = Path.Combine(_root, "Clear Lake.dbk", "MO12345"); // a study folder named with a space
            _eapFolder = Path.Combine(project, ProjectModel.EAPMappingFolderName);
            _gisFolder = Path.Combine(project, ProjectModel.GISDATAFolderName);
            Directory.CreateDirectory(_eapFolder);
            string gdb = Path.Combine(_gisFolder, "DamBreach.gdb");
            ProjectData.Copy(Path.Combine(repo, "004_BradaVik", "Database", "damBreach.gdb"), gdb);
            string scenarios = Path.Combine(gdb, "L_Scenario.xml");
            File.WriteAllText(scenarios, File.ReadAllText(scenarios).Replace("</table>",
                "<row OBJECTID=\"1\" SCENAR_ID=\"" + Scenario + "\" EVENT=\"SUN\" RELEA_TYP=\"O\" RSVR_COND=\"F\" /></table>"));
            ProjectData.WriteGrid(Path.Combine(gdb, "DAM_Arrival_" + Scenario + ".asc"), 10, 10, 0, 0, 1000, (col, row) => 45);
            ProjectData.WriteGrid(Path.Combine(gdb, "DAM_Depth_" + Scenario + ".asc"), 10, 10, 0, 0, 1000, (col, row) => 12.4);
            ProjectData.WriteGrid(Path.Combine(gdb, "DAM_FID_" + Scenario + ".asc"), 10, 10, 0, 0, 1000, (col, row) => 90);
            // the structure points as the SMPDBK run leaves them (StructurePointModel)
            ProjectData.AddRows(gdb, DamBreachDataService.StructurePtFCName,
                "<row OBJECTID=\"1\" SHAPE=\"POINT (2000 3000)\" STRUC_NAME=\"Mill Road\" DEPTH_FLOOD=\"4.2\" FLOOD_TIME=\"35.7\" INUN_DURATION=\"120.4\" TIME_UNIT=\"MINUTES\" />",
                "<row OBJECTID=\"2\" SHAPE=\"POINT (6000 7000)\" STRUC_NAME=\"Route 9\" DEPTH_FLOOD=\"2.6\" FLOOD_TIME=\"1.256\" INUN_DURATION=\"2.5\" TIME_UNIT=\"HOURS\" />");
            ProjectData.AddRows(gdb, "S_DS_Inundation_Ar", "<row OBJECTID=\"1\" SHAPE=\"POLYGON ((1000 2000, 11000 2000, 11000 7000, 1000 7000, 1000 2000))\" SCENAR_ID=\"" + Scenario + "\" />");

            Assert.NotNull(AddinHost.AddIn);
            _oldTitle = App.Document.Title;
            App.Document.Title = "study.mxd";
            ((IGraphicsContainer)Map).DeleteAllElements();
            while (Map.LayerCount > 0)
                Map.DeleteLayer(Map.get_Layer(0));
        }

        public void Dispose()
        {
            MapPanelInput.Instance.Dispose();
            ((IGraphicsContainer)Map).DeleteAllElements();
            App.CurrentTool = null;
            App.Document.Title = _oldTitle;
            StudyManager.EAPMappingToolPath = _oldToolPath;
            StudyManager.EAPMappingXmlPath = _oldXmlPath;
            StudyManager.AssemblyPath = _oldAssemblyPath;
            Thread.CurrentThread.CurrentCulture = _oldCulture;
            try { Directory.Delete(_root, true); } catch (IOException) { }
        }

        static CommandItemClass Command(string id)
        {
            return AddinHost.AddIn.Commands.Single(c => c.Name == id);
        }

        MapPanelManager Manager(int scale = 12000, string layout = "8x11")
        {
            MapPanelManager manager = new MapPanelManager();
            manager.MPErrorEvent += (o, e) => _errors.Add(e.Error.Message);
            manager.MPStatusEvent += (o, e) => _statuses.Add(e.Status);
            manager.SelectedMapScale = scale;
            manager.Load(_eapFolder, layout);
            return manager;
        }

        static List<string> CalloutTexts()
        {
            List<string> texts = new List<string>();
            IGraphicsContainer gc = (IGraphicsContainer)Map;
            gc.Reset();
            for (IElement element = gc.Next(); element != null; element = gc.Next())
                texts.Add(((ITextElement)element).Text);
            return texts;
        }

        // the modal windows a job shows (PdfView, a message box), answered: their texts
        static List<string> Shown(Action job)
        {
            return ClosingDialogs(job, dialog => dialog is PdfView ? ((PdfView)dialog).PdfPath : dialog.Text);
        }

        IFeatureLayer InundationLayer()
        {
            IFeatureLayer inundation = new FeatureLayerClass();
            inundation.FeatureClass = ((IFeatureWorkspace)new FileGDBWorkspaceFactoryClass().OpenFromFile(Path.Combine(_gisFolder, "DamBreach.gdb"), 0)).OpenFeatureClass("S_DS_Inundation_Ar");
            inundation.Name = "S_DS_Inundation_Ar";
            return inundation;
        }

        static IEnvelope Extent(double width, double height)
        {
            IEnvelope extent = new EnvelopeClass();
            extent.Union(new PointClass { X = 1000, Y = 2000 }.Envelope);
            extent.Union(new PointClass { X = 1000 + width, Y = 2000 + height }.Envelope);
            return extent;
        }

        [Fact]
        public void MapPanelLoader_OpensTheInputWindowOnTheSavedOutputFolder_ItsPanelsCoverALayerInTheDamsGroup()
        {
            new Preferences().OutputLocation = _eapFolder;
            IFeatureLayer inundation = InundationLayer();
            GroupLayerClass group = new GroupLayerClass { Name = "MO12345" };
            group.Add(inundation);
            Map.AddLayer(group);

            Assert.Empty(Shown(delegate { ((MapPanelLoader)Command(AddinHost.MapPanelLoaderId).Command).Click(); }));
            Assert.True(MapPanelInput.Instance.Visible);
            Assert.Equal(_eapFolder, MapPanelInput.Instance.MpManager.OutputFolder);
            Assert.Equal("8x11M.mxd", App.Document.Title);

            ((ComboBox)MapPanelInput.Instance.Controls.Find("uxPanelLayerComboBox", true).Single()).SelectedItem = inundation.Name; // named after the scenario as the map opened
            Assert.Empty(Shown(((Button)MapPanelInput.Instance.Controls.Find("uxCreatePanelsButton", true).Single()).PerformClick));
            Assert.True(File.Exists(Path.Combine(_eapFolder, "PanelsGrid.xml")));
            Map.DeleteLayer(group);
            Map.DeleteLayer(Map.get_Layer(0));
        }

        [Fact]
        public void Init_RefusesAnUntitledMapDocument()
        {
            App.Document.Title = "Untitled";
            MapPanelManager manager = new MapPanelManager();
            manager.MPErrorEvent += (o, e) => _errors.Add(e.Error.Message);

            manager.Init();

            Assert.StartsWith("Cannot start with an 'Untitled' map document.", Assert.Single(_errors));
            Assert.Empty(Directory.GetFiles(_eapFolder));
        }

        [Theory]
        [InlineData(6000, "11x17L.mxd")]
        [InlineData(12000, "11x17M.mxd")]
        [InlineData(48000, "11x17H.mxd")]
        public void Load_CopiesTheTemplatesAndOpensTheOneForTheScale(int scale, string template)
        {
            Manager(scale, "11x17").MapTitle = "Clear Lake Dam";

            Assert.Empty(_errors);
            Assert.Equal(template, App.Document.Title);
            Assert.True(File.Exists(Path.Combine(_eapFolder, "GridIndex.py")));
            Assert.Equal(9, Directory.GetFiles(_eapFolder, "*.mxd").Length);
            Preferences preferences = new Preferences();
            Assert.Equal(new object[] { _eapFolder, "11x17", scale, "Clear Lake Dam" },
                new object[] { preferences.OutputLocation, preferences.SelectedLayout, preferences.SelectedMapScale, preferences.MapTitle });
        }

        [Fact]
        public void Load_RefusesALayoutThePreferencesDoNotOffer()
        {
            Manager(12000, "A4");

            Assert.Equal("A4 is not supported.  Please try again.", Assert.Single(_errors));
            Assert.Empty(Directory.GetFiles(_eapFolder));
        }

        [Fact]
        public void PanelExtent_GridIndexCoversTheExtentWithPanelsOfTheLayoutAndScale()
        {
            const double panel = 4155;
            const int rows = 2, cols = 3;
            MapPanelManager manager = Manager(6000, "11x17");

            manager.PanelExtent = Extent(10000, 5000);

            Assert.Empty(_errors);
            Assert.Equal(new[] { "Start Map Panel creation.", "Map panels created!" }, _statuses);
            IFeatureLayer panels = (IFeatureLayer)Map.get_Layer(0);
            Assert.Equal("Map Panels", panels.Name);
            List<IEnvelope> envelopes = new List<IEnvelope>();
            IFeatureCursor cursor = panels.FeatureClass.Search(null, false);
            for (IFeature feature = cursor.NextFeature(); feature != null; feature = cursor.NextFeature())
                envelopes.Add(feature.Shape.Envelope);
            Assert.Equal(rows * cols, envelopes.Count);
            Assert.All(envelopes, e => Assert.Equal(new[] { panel, panel }, new[] { e.Width, e.Height }));
            // the grid is centred on the extent
            Assert.InRange(envelopes.Min(e => e.LowerLeft.X), Math.Floor(6000 - cols * panel / 2) - 1, Math.Floor(6000 - cols * panel / 2));
            Map.DeleteLayer(panels);
        }

        [Fact]
        public void PanelExtent_WithoutPython_ReportsIt()
        {
            MapPanelManager manager = Manager();
            File.WriteAllText(_xmlPath, File.ReadAllText(_xmlPath).Replace("/usr/bin/python3", "/nowhere/python"));

            manager.PanelExtent = Extent(10000, 5000);

            Assert.Equal(new[] { "Python.exe not found.  Please contact system support.", "General error while running python scripts.  Please try again." }, _errors);
            Assert.False(File.Exists(Path.Combine(_eapFolder, "PanelsGrid.xml")));
        }

        [Fact]
        public void LoadStructures_CalloutsInTheStructuresTimeUnitReplaceOldOnesAndAreDeleted()
        {
            MapPanelManager manager = Manager();

            manager.LoadStructures();
            manager.LoadStructures();

            Assert.Equal(new[] {
                "Route 9\nTime to road overtopping <1.25 hours\nDepth of overtopping: 3 ft\nDuration of overtopping: 2.50 hours",
                "Mill Road\nTime to road overtopping <36 minutes\nDepth of overtopping: 4 ft\nDuration of overtopping: 120 minutes" },
                CalloutTexts().Select(t => t.Replace(Environment.NewLine, "\n")).OrderByDescending(t => t));
            manager.DeleteCallouts();
            Assert.Empty(CalloutTexts());
        }

        [Fact]
        public void CreateNewStructure_LabelsAUsersStructureInHours()
        {
            MapPanelManager manager = Manager();

            manager.CreateNewStructure(new PointClass { X = 500, Y = 500 }, "Farm bridge", true, 0.759, 1.5, 3);

            Assert.Equal("Farm bridge\nTime to road overtopping <0.75 hours\nDepth of overtopping: 2 ft\nDuration of overtopping: 3.00 hours",
                Assert.Single(CalloutTexts()).Replace(Environment.NewLine, "\n"));
        }

        [Fact]
        public void CreateGraphicCallout_AtTheClickedPointReadsTheScenarioRasters()
        {
            MapPanelManager manager = Manager();
            // the map view shows 0..10000 on 100 x 100 pixels; the click is at pixel (15, 75)
            DisplayTransformationClass view = (DisplayTransformationClass)((IMxDocument)App.Document).ActiveView.ScreenDisplay.DisplayTransformation;
            view.VisibleBounds = new EnvelopeClass();
            view.VisibleBounds.Union(Extent(-1000, -2000));
            view.VisibleBounds.Union(Extent(9000, 8000));
            view.DeviceWidth = view.DeviceHeight = 100;
            Command("Quareren_EAP_Mapping_CustomGraphicTool").Tool.MouseDown(15, 75);
            Assert.Equal(new[] { 1500.0, 2500.0 }, new[] { MapPanelInput.Instance.CalloutPoint.X, MapPanelInput.Instance.CalloutPoint.Y });

            Assert.Empty(Shown(delegate { manager.CreateGraphicCallout(MapPanelInput.Instance.CalloutPoint, "Camp ground"); }));

            Assert.Equal("Camp ground\nArrival Time <45 minutes\nDepth: 12 ft\nDuration: 90 minutes",
                Assert.Single(CalloutTexts()).Replace(Environment.NewLine, "\n"));
        }

        [Fact]
        public void CreateMapBook_WritesEAPMapPdfShowsItAndTheProjectReadsCompleted()
        {
            ProjectModel project = new ProjectModel(Path.Combine(_root, "Clear Lake.dbk"), "MO12345", "Clear Lake", false);
            MapPanelManager manager = Manager();
            manager.PanelExtent = Extent(10000, 5000);
            IFeatureLayer inundation = InundationLayer();
            Map.AddLayer(inundation);
            Assert.Equal(WorkflowModel.WorkflowStatus.InProgress, project.CheckEAPMappingStatus());

            List<string> shown = Shown(manager.CreateMapBook);

            string pdf = Path.Combine(_eapFolder, "EAPMap.pdf");
            Assert.Equal(pdf, Assert.Single(shown));
            Assert.StartsWith("%PDF-1.4", File.ReadAllText(pdf));
            Assert.Contains(" 5 5 re B", File.ReadAllText(pdf)); // a structure of S_Structure_Pt drawn on its page
            Assert.Equal(2, Directory.GetFiles(Path.Combine(_eapFolder, "tmp"), "EAPMapImage*.png").Length);
            Assert.Equal("SUN O F", inundation.Name);
            Assert.Equal(WorkflowModel.WorkflowStatus.Completed, project.CheckEAPMappingStatus());
            Map.DeleteLayer(inundation);
            Map.DeleteLayer(Map.get_Layer(0));
        }
    }
}
