using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using BradaVik;
using BradaVik.Events;
using BradaVik.Forms;
using BradaVik.Models;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using Xunit;
using static EAP.Tests.AddinHost;

namespace EAP.Tests
{
    // Risk MAP datasets (RiskMapWindow) opened for the current project of a study on disk: the project geodatabase holds
    // the river, the inundation area, a scenario and (for the SMPDBK workflow) the run's cross sections and results rows.
    [Collection("Dam-break add-in")]
    public class AddinRiskMapTests : IDisposable
    {
        const string Nid = "MO12345", Scenario = "SUNOF";
        static readonly string Utm = SpatialReferences.WktOfCode(26915);
        readonly string _root = Path.Combine(Path.GetTempPath(), "riskmap-" + Guid.NewGuid().ToString("N"));
        readonly string _study, _gdb, _userGdb;
        readonly CultureInfo _oldCulture = Thread.CurrentThread.CurrentCulture;
        readonly List<ProcessStatusEventArgs> _statuses = new List<ProcessStatusEventArgs>();
        readonly DashboardWindow _dashboard;
        RiskMapWindow _window;

        public AddinRiskMapTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            _dashboard = AddinHost.Start();
            IMap map = Map;
            while (map.LayerCount > 0)
                map.DeleteLayer(map.get_Layer(0));

            string template = Path.Combine(AddinHost.Folder, "Database", "damBreach.gdb");
            _study = Path.Combine(_root, "study");
            ProjectData.Copy(template, Path.Combine(_study, "damBreach.gdb"));
            ProjectData.AddRows(Path.Combine(_study, "damBreach.gdb"), "S_RM_Dams_Pt", "<row OBJECTID=\"1\" SHAPE=\"POINT (-93 38.8)\" NID_ID=\"" + Nid + "\" NAME=\"Clear Lake\" />");
            _gdb = Path.Combine(_study, Nid, "GISDATA", "DamBreach.gdb");
            ProjectData.Copy(template, _gdb, text => Regex.Replace(text, "<spatialReference>.*?</spatialReference>", "<spatialReference>" + Utm + "</spatialReference>"));
            ProjectData.AddRows(_gdb, "L_Scenario", ScenarioRow(1, Scenario, "SUN"));
            ProjectData.AddRows(_gdb, "S_DS_River_Ln", "<row OBJECTID=\"1\" SHAPE=\"MULTILINESTRING ((500000 4300000, 503500 4300000))\" />");
            ProjectData.AddRows(_gdb, "S_DS_Inundation_Ar", "<row OBJECTID=\"1\" SHAPE=\"" + Box(500500, 503200, 150) + "\" SCENAR_ID=\"" + Scenario + "\" />");

            // the user's data: a DEM, a 2-D model's water-surface grid, a DFIRM flood-hazard layer, an outside 1-D model
            string data = Path.Combine(_root, "data");
            Directory.CreateDirectory(data);
            WriteGrid(Path.Combine(data, "dem.asc"), (x, y) => 100 + Math.Abs(y) / 20);
            WriteGrid(Path.Combine(data, "wse2d.asc"), (x, y) => 110 - x / 1000);
            _userGdb = Path.Combine(data, "model.gdb");
            Directory.CreateDirectory(_userGdb);
            WriteFeatureClass("S_Fld_Haz_Ar", "Polygon", "<field name=\"SFHA_TF\" type=\"String\" length=\"1\" />",
                "<row OBJECTID=\"1\" SHAPE=\"" + Box(500000, 501500, 300) + "\" SFHA_TF=\"T\" />",
                "<row OBJECTID=\"2\" SHAPE=\"" + Box(501500, 503500, 300) + "\" SFHA_TF=\"F\" />");
            WriteFeatureClass("Zones", "Polygon", "<field name=\"ZONE\" type=\"String\" length=\"4\" />",
                "<row OBJECTID=\"1\" SHAPE=\"" + Box(501500, 503500, 300) + "\" ZONE=\"X\" />");
        }

        public void Dispose()
        {
            if (_window != null)
                _window.Dispose();
            AddinHost.CloseDashboards();
            Thread.CurrentThread.CurrentCulture = _oldCulture;
            try { Directory.Delete(_root, true); } catch (IOException) { }
        }

        static string ScenarioRow(int id, string scenarioId, string eventCode)
        {
            return "<row OBJECTID=\"" + id + "\" SCENAR_ID=\"" + scenarioId + "\" EVENT=\"" + eventCode + "\" RELEA_TYP=\"O\" RSVR_COND=\"F\" />";
        }

        static string Box(double x1, double x2, double halfWidth)
        {
            double y1 = 4300000 - halfWidth, y2 = 4300000 + halfWidth;
            return string.Format(CultureInfo.InvariantCulture, "POLYGON (({0} {2}, {1} {2}, {1} {3}, {0} {3}, {0} {2}))", x1, x2, y1, y2);
        }

        static string CrossSection(double x)
        {
            return string.Format(CultureInfo.InvariantCulture, "MULTILINESTRING (({0} 4299800, {0} 4300200))", x);
        }

        // a 4 km x 800 m grid of 50 m cells over the valley; the value at a cell centre, in metres from the dam on the river
        static void WriteGrid(string file, Func<double, double, double> value)
        {
            ProjectData.WriteGrid(file, 80, 16, 500000, 4299600, 50, (col, row) => value(col * 50 + 25, 375 - row * 50));
            File.WriteAllText(Path.ChangeExtension(file, ".prj"), Utm);
        }

        void WriteFeatureClass(string name, string shapeType, string fields, params string[] rows)
        {
            File.WriteAllText(Path.Combine(_userGdb, name + ".xml"), "<table name=\"" + name + "\" shapeType=\"" + shapeType + "\"><spatialReference>" + Utm +
                "</spatialReference><field name=\"OBJECTID\" type=\"OID\" /><field name=\"SHAPE\" type=\"Geometry\" />" + fields + string.Concat(rows) + "</table>");
        }

        // the run's results as the SMPDBK run writes them: cross sections with their station (miles) and a results row per section
        void WriteRunResults(string xs2Arrival)
        {
            ProjectData.AddRows(_gdb, "S_Dams_XS_Ln",
                "<row OBJECTID=\"1\" SHAPE=\"" + CrossSection(501000) + "\" DAMS_XS_ID=\"1\" RM_DAMS_ID=\"" + Nid + "\" STREAM_STA=\"0.62\" DS_DIST=\"0.62\" />",
                "<row OBJECTID=\"2\" SHAPE=\"" + CrossSection(503000) + "\" DAMS_XS_ID=\"3\" RM_DAMS_ID=\"" + Nid + "\" STREAM_STA=\"1.86\" DS_DIST=\"1.86\" />",
                "<row OBJECTID=\"3\" SHAPE=\"" + CrossSection(502000) + "\" DAMS_XS_ID=\"2\" RM_DAMS_ID=\"" + Nid + "\" STREAM_STA=\"1.24\" DS_DIST=\"1.24\" />");
            ProjectData.AddRows(_gdb, "L_Dams_XS_MDL_Results",
                "<row OBJECTID=\"1\" DAMS_XS_ID=\"1\" RM_DAMS_ID=\"" + Nid + "\" WSE=\"110\" TIME_PK=\"0.5\" TIME_ARV=\"0.2\" TIME_DUR=\"3\" SCENAR_ID=\"" + Scenario + "\" TIME_UNIT=\"HOURS\" />",
                "<row OBJECTID=\"2\" DAMS_XS_ID=\"2\" RM_DAMS_ID=\"" + Nid + "\" WSE=\"108\" TIME_PK=\"1\" " + xs2Arrival + " TIME_DUR=\"3.5\" SCENAR_ID=\"" + Scenario + "\" TIME_UNIT=\"HOURS\" />",
                "<row OBJECTID=\"3\" DAMS_XS_ID=\"3\" RM_DAMS_ID=\"" + Nid + "\" WSE=\"106\" TIME_PK=\"1.5\" TIME_ARV=\"1\" TIME_DUR=\"4\" SCENAR_ID=\"" + Scenario + "\" TIME_UNIT=\"HOURS\" />");
        }

        // the study opened on the dashboard, the dam project loaded, the user's data on the map, Risk MAP Datasets clicked
        RiskMapWindow Open()
        {
            _dashboard.OpenStudy(_study);
            _dashboard.LoadDamProject(Nid);
            IRasterWorkspace data = (IRasterWorkspace)new RasterWorkspaceFactoryClass().OpenFromFile(Path.Combine(_root, "data"), 0);
            AddLayer(data.OpenRasterDataset("dem.asc"));
            AddLayer(data.OpenRasterDataset("wse2d.asc"));
            Map.AddLayer(new FeatureLayerClass { FeatureClass = UserFeatureClass("S_Fld_Haz_Ar"), Name = "S_Fld_Haz_Ar" });
            ((ToolStripMenuItem)typeof(DashboardWindow).GetField("uxRiskMapToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_dashboard)).PerformClick();
            _window = Application.OpenForms.OfType<RiskMapWindow>().Single(w => w.Visible);
            _window.ProcessStatusEvent += (sender, e) => _statuses.Add(e);
            return _window;
        }

        static void AddLayer(IRasterDataset dataset)
        {
            RasterLayer layer = new RasterLayerClass();
            layer.CreateFromDataset(dataset);
            Map.AddLayer(layer);
        }

        IFeatureClass UserFeatureClass(string name)
        {
            return ((IFeatureWorkspace)new FileGDBWorkspaceFactoryClass().OpenFromFile(_userGdb, 0)).OpenFeatureClass(name);
        }

        ITable ProjectTable(string name)
        {
            return ((IFeatureWorkspace)new FileGDBWorkspaceFactoryClass().OpenFromFile(_gdb, 0)).OpenTable(name);
        }

        static List<IRow> Rows(ITable table)
        {
            List<IRow> rows = new List<IRow>();
            ICursor cursor = table.Search(null, false);
            for (IRow row = cursor.NextRow(); row != null; row = cursor.NextRow())
                rows.Add(row);
            return rows;
        }

        static object Value(IRow row, string field)
        {
            return row.get_Value(row.Fields.FindField(field));
        }

        T Control<T>(string name) where T : Control
        {
            return (T)typeof(RiskMapWindow).GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_window);
        }

        void Select(string comboBox, string item)
        {
            ComboBox combo = Control<ComboBox>(comboBox);
            Assert.Contains(item, combo.Items.Cast<object>().Select(Convert.ToString));
            combo.SelectedItem = item;
        }

        void Check(string checkBox, bool value)
        {
            Control<CheckBox>(checkBox).Checked = value;
        }

        // clicks Create; the window's notice that it may take an hour is answered
        void Create()
        {
            Button create = Control<Button>("uxCreateRiskMapProducts");
            Assert.True(create.Enabled);
            Assert.Contains("BRAROTRA GeoDamBreach", AddinHost.ClosingDialogs(create.PerformClick, dialog => dialog.Text));
        }

        static ICompositeLayer ProjectGroupLayer
        {
            get { return (ICompositeLayer)Enumerable.Range(0, Map.LayerCount).Select(i => Map.get_Layer(i)).Single(l => l.Name == Nid); }
        }

        string DashboardLabel(string name)
        {
            object label = typeof(DashboardWindow).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_dashboard);
            return label is Control ? ((Control)label).Text : ((ToolStripItem)label).Text;
        }

        ProcessStatusEventArgs LastStatus
        {
            get { return _statuses.Last(); }
        }

        [Fact]
        public void RiskMapWindow_OnAProjectWithRunResults_OpensInTheSmpdbkWorkflowWithTheProjectLayersChosen()
        {
            WriteRunResults("TIME_ARV=\"0.6\"");
            RiskMapWindow window = Open();

            TabControl inputTabs = Control<TabControl>("uxInputTabControl");
            Assert.Equal("SMPDBK Data Inputs", inputTabs.TabPages.Cast<TabPage>().Single().Text);
            Assert.Equal("Flood Celerity Grid", Control<CheckBox>("uxOutputVelocityGridCheckBox").Text);
            Assert.Equal(Nid + "::S_DS_River_Ln", Control<ComboBox>("uxInputDSStreamLineComboBox").Text);
            Assert.Equal(Nid + "::S_Dams_XS_Ln", Control<ComboBox>("uxInputCrossSectionLineComboBox").Text);
            Assert.Equal(Nid + "::S_DS_Inundation_Ar", Control<ComboBox>("uxInputInundationPolygonComboBox").Text);
            Assert.Equal(Scenario, Control<ComboBox>("uxInputScenarioComboBox").Text);
            Assert.Equal(5, ProjectGroupLayer.Count);
            Assert.Same(StudyManager.CurrentStudy.Projects[Nid], window.Project);
            Assert.Same(_dashboard, window.Owner);
        }

        [Fact]
        public void Create_WritesTheResidualRiskArea_SavesTheChosenGrid_AndReportsTheCount()
        {
            WriteRunResults("TIME_ARV=\"0.6\"");
            ProjectData.AddRows(_gdb, "L_Scenario", ScenarioRow(2, "PMFOF", "PMF")); // the project's last scenario, not the one chosen
            Open();
            foreach (string output in new[] { "Depth", "Arrival", "Velocity", "PeakTime", "Distance", "Duration" })
                Check("uxOutput" + output + "GridCheckBox", false);
            Select("uxOutputWaterGridComboBox", "wse2d");
            Select("uxInputFldHazARPolygonComboBox", "S_Fld_Haz_Ar");
            Check("uxOutputResidualRiskPolygonCheckBox", true);

            Create();

            Assert.Equal(new[] { "Risk MAP datasets", "Completed", "1" }, new[] { LastStatus.ProcessName, LastStatus.ProcessStatus.ToString(), LastStatus.ProcessMessage });
            Assert.Equal(1, _window.RiskMapProductCount);
            Assert.Equal("Risk MAP datasets: Completed 1", DashboardLabel("uxProcessStatusLabel"));
            Assert.Contains("scenario " + Scenario + Environment.NewLine + "Risk MAP datasets: 1 of 7", DashboardLabel("uxWorkflowStatusLabel"));
            IRow residualRisk = Rows(ProjectTable("S_Res_Risk_Ar")).Single();
            Assert.Equal(Nid, Value(residualRisk, "NID_ID"));
            Assert.Equal(1700 * 300, ((IArea)((IFeature)residualRisk).Shape).Area, 0);
            Assert.Equal(File.ReadAllText(Path.Combine(_root, "data", "wse2d.asc")).Split('\n').Last(l => l.Length > 0),
                File.ReadAllText(Path.Combine(_gdb, "DAM_WSE_" + Scenario + ".asc")).Split('\n').Last(l => l.Length > 0));
            IStandaloneTableCollection tables = (IStandaloneTableCollection)Map;
            Assert.Contains("L_Dams_XS_MDL_Results", Enumerable.Range(0, tables.StandaloneTableCount).Select(i => tables.get_StandaloneTable(i).Name));
        }

        // grids made new from the run's cross sections: TINs of flood elevation and times, their grids masked where the
        // water stands on the DEM (a valley rising 1 in 20 from the river, in feet like the results)
        [Fact]
        public void Create_NewGrids_FromTheCrossSectionsOfTheRunResults()
        {
            WriteRunResults("TIME_ARV=\"0.6\"");
            Open();
            Select("uxInputDemGridComboBox", "dem");
            Select("uxInputDemZUnitComboBox", "Feet");

            Create();

            Assert.Equal(new[] { 1, 2, 3 }, _window.CrossSections.Cast<CrossSectionModel>().Select(xs => xs.ID));
            CrossSectionModel second = (CrossSectionModel)_window.CrossSections[1];
            Assert.Equal(new[] { 1.24, 108, 1, 0.6, 4.1, 3.5 }, new[] { second.DistanceFromBreakPoint, second.FloodElevation, second.TimeToMaxDepth, second.TimeToFlood, second.TimeToDeflood, second.InundationDuration }.Select(v => Math.Round(v, 6)));
            Assert.Equal(new[] { "Risk MAP datasets", "Completed", "7" }, new[] { LastStatus.ProcessName, LastStatus.ProcessStatus.ToString(), LastStatus.ProcessMessage });
            Assert.Contains("Risk MAP datasets: 6 of 7", DashboardLabel("uxWorkflowStatusLabel")); // the run's velocity grid is saved as DAM_CEL_, the count reads DAM_VEL_
            // water from 110 ft at x 501000 to 106 ft at 503000 on the DEM's 100 + |y| / 20 ft, in its cells, where it is wet
            Assert.Equal("xllcorner 501000", File.ReadAllLines(Path.Combine(_gdb, "DAM_WSE_" + Scenario + ".asc"))[2]);
            string[][] depth = File.ReadAllLines(Path.Combine(_gdb, "DAM_Depth_" + Scenario + ".asc")).Skip(6).Select(l => l.Split(' ')).ToArray();
            Assert.Equal(13, depth[0].Count(v => v != "-9999")); // 175 m from the river: wet while the water is above 108.75 ft
            Assert.Equal(6.7, double.Parse(depth[3][20], CultureInfo.InvariantCulture), 3); // x 502025, 25 m from the river
        }

        [Fact]
        public void Create_ForAScenarioWithoutResults_FailsWithNoAssociatedResults()
        {
            WriteRunResults("TIME_ARV=\"0.6\"");
            ProjectData.AddRows(_gdb, "L_Scenario", ScenarioRow(2, "PMFOF", "PMF"));
            Open();
            Select("uxInputScenarioComboBox", "PMFOF");
            Select("uxInputDemGridComboBox", "dem");
            Select("uxInputDemZUnitComboBox", "Meter");

            Create();

            Assert.Equal("Failed...", Control<StatusStrip>("statusStrip1").Items["uxStatusToolStripStatusLabel"].Text);
            Assert.Equal("No associated results found for the Scenario PMFOF", LastStatus.ProcessMessage);
        }

        [Fact]
        public void Create_RefusesTheArrivalGrid_WhenACrossSectionHasNoArrivalTime()
        {
            WriteRunResults("");
            Open();
            Select("uxInputDemGridComboBox", "dem");
            Select("uxInputDemZUnitComboBox", "Meter");
            Check("uxOutputWaterGridCheckBox", false);

            Create();

            Assert.Equal("Cannot create the arrival time raster because cross section 2 doesn't have time to flood.", LastStatus.ProcessMessage);
            Assert.False(File.Exists(Path.Combine(_gdb, "DAM_Arrival_" + Scenario + ".asc")));
        }

        [Fact]
        public void Create_RefusesAFloodHazardLayerWithoutTheSfhaField()
        {
            WriteRunResults("TIME_ARV=\"0.6\"");
            Open();
            Map.AddLayer(new FeatureLayerClass { FeatureClass = UserFeatureClass("Zones"), Name = "Zones" });
            foreach (string output in new[] { "Water", "Depth", "Arrival", "Velocity", "PeakTime", "Distance", "Duration" })
                Check("uxOutput" + output + "GridCheckBox", false);
            Select("uxInputDemGridComboBox", "dem");
            Select("uxInputDemZUnitComboBox", "Meter");
            Select("uxInputFldHazARPolygonComboBox", "Zones");
            Check("uxOutputResidualRiskPolygonCheckBox", true);

            Create();

            Assert.Equal("SFHA_TF: No such field found in Zones.", LastStatus.ProcessMessage);
            Assert.Empty(Rows(ProjectTable("S_Res_Risk_Ar")));
        }

        // an outside 1-D model in the user's geodatabase: river, cross sections with their own field names, inundation
        void WriteOutsideModel()
        {
            WriteFeatureClass("River", "Polyline", "", "<row OBJECTID=\"1\" SHAPE=\"MULTILINESTRING ((500000 4300000, 503500 4300000))\" />");
            WriteFeatureClass("XSections", "Polyline",
                "<field name=\"XSNO\" type=\"String\" length=\"10\" /><field name=\"STA\" type=\"Double\" /><field name=\"ELEV\" type=\"Double\" />" +
                "<field name=\"TPK\" type=\"Double\" /><field name=\"TARR\" type=\"Double\" /><field name=\"TDUR\" type=\"Double\" />",
                "<row OBJECTID=\"1\" SHAPE=\"" + CrossSection(501000) + "\" XSNO=\"10\" STA=\"0.62\" ELEV=\"111.5\" TPK=\"0.4\" TARR=\"0.1\" TDUR=\"2\" />",
                "<row OBJECTID=\"2\" SHAPE=\"" + CrossSection(502000) + "\" XSNO=\"20\" STA=\"1.24\" ELEV=\"109.5\" TPK=\"0.9\" TARR=\"0.5\" TDUR=\"2.5\" />");
            WriteFeatureClass("Flooded", "Polygon", "", "<row OBJECTID=\"1\" SHAPE=\"" + Box(500500, 502500, 120) + "\" />");
            foreach (string name in new[] { "River", "XSections", "Flooded" })
                Map.AddLayer(new FeatureLayerClass { FeatureClass = UserFeatureClass(name), Name = name });
        }

        // the import tab filled in as a user would: layers, the field mapping, the scenario from the domains
        void ImportOutsideModel(string durationField)
        {
            Select("uxImportRiverLineComboBox", "River");
            Select("uxImportCrossSectionLineComboBox", "XSections");
            Select("uxImportXSIDFieldComboBox", "XSNO");
            Select("uxImportXSStationingFieldComboBox", "STA");
            Select("uxImportWSEFieldComboBox", "ELEV");
            Select("uxImportPeakTimeFieldComboBox", "TPK");
            Select("uxImportArrivalTimeFieldComboBox", "TARR");
            if (durationField != null)
                Select("uxImportDurationFieldComboBox", durationField);
            Select("uxImportInundationPolygonComboBox", "Flooded");
            Select("uxImportEventDescriptionComboBox", "Probable Maximum Flood");
            Select("uxImportReleaseTypeComboBox", "Piping");
            Select("uxImportReservoirConditionComboBox", "Normal Pool");
            Control<TextBox>("uxImportModelTypeTextBox").Text = "HEC-RAS";
            Button import = Control<Button>("uxImportLayerButton");
            Assert.True(import.Enabled);
            import.PerformClick();
        }

        [Fact]
        public void RiskMapWindow_OnAProjectWithoutResults_OffersTheImportOfAnOutsideModel()
        {
            Open();

            Assert.Equal("Import External Layers", Control<TabControl>("uxInputTabControl").TabPages.Cast<TabPage>().Single().Text);
            Assert.Equal("Flood Velocity Grid", Control<CheckBox>("uxOutputVelocityGridCheckBox").Text);
            Assert.Equal(new[] { "Sunny Day", "1% Annual Chance Flood", "Probable Maximum Flood" }, Control<ComboBox>("uxImportEventDescriptionComboBox").Items.Cast<string>());
            Assert.False(Control<CheckBox>("uxOutputWaterGridCheckBox").Enabled);
        }

        [Fact]
        public void Import_TakesTheOutsideModelIntoTheProjectGeodatabase_WithTheFieldMappingAndTheScenario()
        {
            Open();
            WriteOutsideModel();

            ImportOutsideModel("TDUR");

            Assert.Equal(new[] { "Import Layers", "Completed" }, new[] { LastStatus.ProcessName, LastStatus.ProcessStatus.ToString() });
            Assert.Contains("PMFPN", Rows(ProjectTable("L_Scenario")).Select(r => Value(r, "SCENAR_ID")));
            Assert.Equal("PMFPN", _window.Project.ActiveScenarioModel.ScenarID);
            Assert.Equal(new object[] { "10", Nid, 0.62, 0.62, "20", Nid, 1.24, 1.24 },
                Rows(ProjectTable("S_Dams_XS_Ln")).SelectMany(r => new[] { Value(r, "DAMS_XS_ID"), Value(r, "RM_DAMS_ID"), Value(r, "STREAM_STA"), Value(r, "DS_DIST") }));
            Assert.Equal(new object[] { "20", 109.5, 0.9, 0.5, 2.5, "PMFPN", "HOURS" },
                new[] { "DAMS_XS_ID", "WSE", "TIME_PK", "TIME_ARV", "TIME_DUR", "SCENAR_ID", "TIME_UNIT" }.Select(f => Value(Rows(ProjectTable("L_Dams_XS_MDL_Results"))[1], f)));
            Assert.Single(Rows(ProjectTable("S_DS_River_Ln")));
            Assert.Equal(new object[] { Scenario, "PMFPN" }, Rows(ProjectTable("S_DS_Inundation_Ar")).Select(r => Value(r, "SCENAR_ID")));
            Assert.True(Control<CheckBox>("uxOutputDurationGridCheckBox").Enabled);

            foreach (string output in new[] { "Water", "Depth", "Arrival", "Velocity", "PeakTime", "Distance", "Duration" })
                Check("uxOutput" + output + "GridCheckBox", false);
            Select("uxImportDemGridComboBox", "dem");
            Select("uxImportDemZUnitComboBox", "Meter");
            Select("uxImportDFIRMFloodHazardLayerComboBox", "S_Fld_Haz_Ar");
            Check("uxOutputResidualRiskPolygonCheckBox", true);
            Create();
            Assert.Equal(1000 * 240, ((IArea)((IFeature)Rows(ProjectTable("S_Res_Risk_Ar")).Single()).Shape).Area, 0); // the import's inundation outside the SFHA
        }

        [Fact]
        public void Import_LeavesAnUnmappedResultEmpty_AndItsGridCannotBeCreated()
        {
            Open();
            WriteOutsideModel();

            ImportOutsideModel(null);

            Assert.All(Rows(ProjectTable("L_Dams_XS_MDL_Results")), r => Assert.Equal(DBNull.Value, Value(r, "TIME_DUR")));
            Assert.False(Control<CheckBox>("uxOutputDurationGridCheckBox").Enabled);
            Assert.True(Control<CheckBox>("uxOutputArrivalGridCheckBox").Enabled);
        }
    }
}
