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
using BradaVik.Internal;
using BradaVik.Menus;
using BradaVik.Models;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using Xunit;
using static EAP.Tests.AddinHost;

namespace EAP.Tests
{
    [CollectionDefinition("Loss of life", DisableParallelization = true)]
    public class LossOfLifeCollection
    {
    }

    // Loss of life through LossOfLifeWindow (Brown & Graham) and LossOfLifeDSOWindow (DSO) on a project with
    // run results: the scenario SUNOF, its inundation polygon (x 0-4000, y 0-2000 from the origin below) and arrival
    // grid (8 x 4 cells of 500 m, arrival 10 + 20 * column minutes), and the user's population and building layers.
    [Collection("Loss of life")]
    public class AddinLossOfLifeTests : IDisposable
    {
        const string Scenario = "SUNOF";
        const double X0 = 500000, Y0 = 4290000;
        const string Utm15 = "PROJCS[\"NAD_1983_UTM_Zone_15N\",GEOGCS[\"GCS_North_American_1983\",DATUM[\"D_North_American_1983\",SPHEROID[\"GRS_1980\",6378137.0,298.257222101]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]],PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"False_Easting\",500000.0],PARAMETER[\"False_Northing\",0.0],PARAMETER[\"Central_Meridian\",-93.0],PARAMETER[\"Scale_Factor\",0.9996],PARAMETER[\"Latitude_Of_Origin\",0.0],UNIT[\"Meter\",1.0]]";

        readonly string _root = Path.Combine(Path.GetTempPath(), "lossoflife-" + Guid.NewGuid().ToString("N"));
        readonly string _study, _userData;
        readonly string _oldAssemblyPath = StudyManager.AssemblyPath;
        readonly CultureInfo _oldCulture = Thread.CurrentThread.CurrentCulture;
        readonly ProjectModel _project;
        readonly List<string> _statuses = new List<string>();

        public AddinLossOfLifeTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(repo, "EAP.sln")))
                repo = Path.GetDirectoryName(repo);
            StudyManager.AssemblyPath = Path.Combine(repo, "004_BradaVik"); // Resources, Database
            Assert.NotNull(AddinHost.AddIn); // the add-in loaded as ArcMap loads it
            while (Map.LayerCount > 0)
                Map.DeleteLayer(Map.get_Layer(0));
            ((IGraphicsContainer)Map).DeleteAllElements();
            Map.SpatialReference = null;
            ((DisplayTransformationClass)((IMxDocument)App.Document).ActiveView.ScreenDisplay.DisplayTransformation).VisibleBounds = null; // a pixel is a map unit (DrawArea)

            // the study (damBreach.gdb with the dam) and its project (GISDATA/DamBreach.gdb with the scenario's results)
            _study = Path.Combine(_root, "Clear Lake.dbk");
            string gdb = Path.Combine(_study, "MO12345", ProjectModel.GISDATAFolderName, "DamBreach.gdb");
            foreach (string folder in new[] { Path.Combine(_study, "damBreach.gdb"), gdb })
            {
                ProjectData.Copy(Path.Combine(repo, "004_BradaVik", "Database", "damBreach.gdb"), folder, text => Regex.Replace(text, "GEOGCS\\[.*?\\]\\](?=</spatialReference>)", Utm15));
                ProjectData.AddRows(folder, "S_RM_Dams_Pt", "<row OBJECTID=\"1\" SHAPE=\"POINT (" + Xy(-500, 1000) + ")\" NID_ID=\"MO12345\" NAME=\"Clear Lake\" CONST_TYPE=\"Earthen\" />");
            }
            ProjectData.AddRows(gdb, "L_Scenario", "<row OBJECTID=\"1\" SCENAR_ID=\"" + Scenario + "\" EVENT=\"SUN\" RELEA_TYP=\"O\" RSVR_COND=\"F\" />");
            ProjectData.AddRows(gdb, "S_DS_Inundation_Ar", "<row OBJECTID=\"1\" SHAPE=\"" + Rect(0, 0, 4000, 2000) + "\" SCENAR_ID=\"" + Scenario + "\" />");
            File.WriteAllText(Path.Combine(gdb, "DAM_Arrival_" + Scenario + ".asc"), "ncols 8\nnrows 4\nxllcorner " + X0 + "\nyllcorner " + Y0 + "\ncellsize 500\nNODATA_value -9999\n" +
                string.Join("\n", Enumerable.Repeat(string.Join(" ", Enumerable.Range(0, 8).Select(c => 10 + 20 * c)), 4)) + "\n");
            File.WriteAllText(Path.Combine(gdb, "DAM_Arrival_" + Scenario + ".prj"), Utm15);

            DamBreachDataService dbService = new DamBreachDataService();
            dbService.Connect(gdb);
            _project = new ProjectModel(_study, "MO12345", "Clear Lake", dbService, false, true, false);

            // the user's layers: census blocks with day and night population, buildings with their occupants
            _userData = Path.Combine(_root, "userdata");
            Directory.CreateDirectory(_userData);
            WriteShapefile("Population", "POPDAY", "POPNIGHT",
                Rect(0, 0, 1000, 1000) + "|100|200",        // inside, arrival 10
                Rect(2000, 0, 3000, 1000) + "|40|60",       // inside, arrival 90
                Rect(3500, 1000, 4500, 2000) + "|80|20",    // half inside, arrival 150
                Rect(5000, 0, 6000, 1000) + "|500|500");    // outside
            WriteShapefile("Buildings", "DAYPOP", "NIGHTPOP",
                Rect(100, 100, 200, 200) + "|10|40",        // high severity, vague by day
                Rect(1100, 100, 1200, 200) + "|20|50",      // medium severity
                Rect(3100, 100, 3200, 200) + "|30|60");     // low severity
            AddUserLayer("Population");
            AddUserLayer("Buildings");
        }

        public void Dispose()
        {
            AddinHost.CloseDashboards();
            if (LossOfLifeInput.lossOfLifeWindow != null)
                LossOfLifeInput.lossOfLifeWindow.Dispose();
            if (LossOfLifeInput.lossOfLifeDSOWindow != null)
                LossOfLifeInput.lossOfLifeDSOWindow.Dispose();
            LossOfLifeInput.lossOfLifeWindow = null;
            LossOfLifeInput.lossOfLifeDSOWindow = null;
            StudyManager.AssemblyPath = _oldAssemblyPath;
            Thread.CurrentThread.CurrentCulture = _oldCulture;
            try { Directory.Delete(_root, true); } catch (IOException) { }
        }

        static string Xy(double x, double y)
        {
            return (X0 + x).ToString(CultureInfo.InvariantCulture) + " " + (Y0 + y).ToString(CultureInfo.InvariantCulture);
        }

        static string Rect(double x1, double y1, double x2, double y2)
        {
            return "POLYGON ((" + Xy(x1, y1) + ", " + Xy(x2, y1) + ", " + Xy(x2, y2) + ", " + Xy(x1, y2) + ", " + Xy(x1, y1) + "))";
        }

        static IPolygon Polygon(double x1, double y1, double x2, double y2)
        {
            IPointCollection polygon = new PolygonClass();
            object missing = Type.Missing;
            foreach (double[] xy in new[] { new[] { x1, y1 }, new[] { x2, y1 }, new[] { x2, y2 }, new[] { x1, y2 } })
                polygon.AddPoint(new PointClass { X = X0 + xy[0], Y = Y0 + xy[1] }, ref missing, ref missing);
            return (IPolygon)polygon;
        }

        // a shapefile in the stand-in's format: rows "WKT|day|night"
        void WriteShapefile(string name, string dayField, string nightField, params string[] rows)
        {
            File.WriteAllText(Path.Combine(_userData, name + ".xml"), "<table name=\"" + name + "\" shapeType=\"Polygon\"><spatialReference>" + Utm15 + "</spatialReference>" +
                "<field name=\"FID\" type=\"OID\" /><field name=\"Shape\" type=\"Geometry\" /><field name=\"" + dayField + "\" type=\"Double\" /><field name=\"" + nightField + "\" type=\"Double\" />" +
                string.Concat(rows.Select((r, i) => r.Split('|')).Select((r, i) => "<row FID=\"" + i + "\" Shape=\"" + r[0] + "\" " + dayField + "=\"" + r[1] + "\" " + nightField + "=\"" + r[2] + "\" />")) + "</table>");
        }

        IFeatureLayer AddUserLayer(string name)
        {
            IFeatureWorkspace ws = (IFeatureWorkspace)new ShapefileWorkspaceFactoryClass().OpenFromFile(_userData, 0);
            IFeatureLayer layer = new FeatureLayerClass();
            layer.FeatureClass = ws.OpenFeatureClass(name);
            layer.Name = name;
            Map.AddLayer(layer);
            return layer;
        }

        static T Control<T>(Form window, string name)
        {
            return (T)window.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(window);
        }

        // runs a job that shows modal windows (message boxes, an input box): answers each and returns their texts
        static List<string> Answering(Action job, string input = null)
        {
            List<string> shown = new List<string>();
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
            closer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    TextBox box = dialog.Controls.OfType<TextBox>().FirstOrDefault();
                    FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic); // Mono's MessageBox
                    shown.Add(message != null ? (string)message.GetValue(dialog) : string.Join(" ", dialog.Controls.Cast<System.Windows.Forms.Control>().Select(c => c.Text)));
                    if (box != null && input != null)
                    {
                        box.Text = input;
                        dialog.DialogResult = DialogResult.OK;
                    }
                    else
                        dialog.Close();
                }
            };
            closer.Start();
            try { job(); }
            finally { closer.Dispose(); }
            return shown;
        }

        LossOfLifeWindow BrownAndGrahamWindow()
        {
            LossOfLifeWindow window = new LossOfLifeWindow(_project);
            LossOfLifeInput.lossOfLifeWindow = window;
            window.ProcessStatusEvent += (o, e) => _statuses.Add(e.ProcessName + ": " + e.ProcessStatus + " " + e.ProcessMessage);
            return window;
        }

        LossOfLifeDSOWindow DsoWindow()
        {
            LossOfLifeDSOWindow window = new LossOfLifeDSOWindow(_project);
            LossOfLifeInput.lossOfLifeDSOWindow = window;
            window.ProcessStatusEvent += (o, e) => _statuses.Add(e.ProcessName + ": " + e.ProcessStatus + " " + e.ProcessMessage);
            window.LOLMethodChangedEvent += (o, e) => _statuses.Add("method: " + e.NewMethod);
            return window;
        }

        static void Select(Form window, string combo, object item)
        {
            Control<ComboBox>(window, combo).SelectedItem = item;
        }

        static string Cell(string html, int table, int row, int column)
        {
            string t = Regex.Matches(html, "<table.*?</table>", RegexOptions.Singleline)[table - 1].Value;
            string r = Regex.Matches(t, "<tr>.*?</tr>", RegexOptions.Singleline)[row - 1].Value;
            return Regex.Replace(Regex.Matches(r, "<t[dh][^>]*>(.*?)</t[dh]>", RegexOptions.Singleline)[column - 1].Groups[1].Value, "<[^>]*>", "");
        }

        [Fact]
        public void BrownAndGraham_PicksTheFirstFloodedPlaceAndCalculatesTheReport()
        {
            LossOfLifeWindow window = BrownAndGrahamWindow();
            Assert.Equal(Scenario, _project.ActiveScenarioModel.ScenarID);
            Assert.Equal("Overtop", Control<ComboBox>(window, "comboBoxCauseOfFaliure").SelectedItem);
            Assert.Equal("Earthen", Control<ComboBox>(window, "comboBoxTypeOfDam").SelectedItem);
            Select(window, "comboBoxPopulationLayer", "Population");
            Select(window, "comboBoxDayPopulationField", "POPDAY");
            Select(window, "comboBoxNighttimePopulationFieldName", "POPNIGHT");
            Select(window, "comboBoxAreaDrainage", "Less than 100 sq.mi");
            Control<TextBox>(window, "textBoxPopulationLayerSourceCitation").Text = "Census 2010 blocks";
            Control<CheckBox>(window, "checkBoxIncludeEarlyWarning").Checked = true;

            // the first flooded place, picked on the map in the first arrival cell (10 minutes)
            ((MxDocumentClass)App.Document).CurrentLocation = new PointClass { X = X0 + 200, Y = Y0 + 300, SpatialReference = Map.SpatialReference };
            List<string> asked = Answering(() => new FirstPopulateAreaArcGISAddinTool().MouseDown(0, 0), "Mill Road bridge");
            Assert.Contains(asked, a => a.Contains("Enter a description for this location"));
            Assert.StartsWith("Arrival(minutes): 10;", window.textBoxFirstPopulatedAreaLocationRequired.Text);
            Assert.Contains("Latitude: 38.7", window.textBoxFirstPopulatedAreaLocationRequired.Text);
            Assert.Equal("-25", Control<TextBox>(window, "textBoxWarningInitiationTimeDay").Text);   // warning 0.25 h after the flood reaches the place
            Assert.Equal("-70", Control<TextBox>(window, "textBoxWarningInitiationTimeNight").Text); // 1 h after
            Assert.True(Control<Button>(window, "btnCalculateLossOfLife").Enabled);

            List<string> shown = Answering(() => Call(window, "button1_Click", window, EventArgs.Empty));

            Assert.Equal(new[] { "Compute Loss of Life: Started Started", "Loss of Life process: Completed Completed" }, _statuses);
            Assert.Equal(new[] { "Loss of life Report was successfully generated. Would you like to view it?" }, shown);
            string report = Assert.Single(Directory.GetFiles(_project.LossOfLifeFolderPath));
            Assert.EndsWith("LossOfLife_Clear Lake_SUNOF_Report.docx", report);
            string html = File.ReadAllText(report);
            Assert.Contains("Dam Name: Clear Lake     NID ID: MO12345", html);
            Assert.Contains("Population data source: Census 2010 blocks", html);
            Assert.Contains("First populated area to flood: Mill Road bridge", html);
            // day: warning -15 min (PAR 100), 65 min (PAR 40), 125 min (PAR 40 = half of 80)
            Assert.Equal(new[] { "100", "40", "40", "180" }, Enumerable.Range(2, 4).Select(r => Cell(html, 1, r, 2)));
            Assert.Equal(new[] { "50", "9", "0", "59" }, Enumerable.Range(2, 4).Select(r => Cell(html, 1, r, 3)));
            // night: -60 min (PAR 200), 20 and 80 min (PAR 60 + 10)
            Assert.Equal(new[] { "200", "70", "0", "270" }, Enumerable.Range(2, 4).Select(r => Cell(html, 2, r, 2)));
            Assert.Equal(new[] { "100", "13", "0", "113" }, Enumerable.Range(2, 4).Select(r => Cell(html, 2, r, 3)));
            // early detection by day: warning 15 min before the breach
            Assert.Equal("16 (Reduction: 43)", Cell(html, 3, 5, 3));
            Assert.Equal(4, Regex.Matches(html, "<table").Count);
        }

        // the severity tool as the DSO window's Identify buttons start it: the corners clicked, a double click to finish
        static void DrawArea(LossOfLifeDSOWindow window, IdentifyMode mode, double x1, double y1, double x2, double y2)
        {
            window.IdentifyToolMode = mode;
            DefineSeverityUnderstoodArea tool = new DefineSeverityUnderstoodArea();
            foreach (double[] xy in new[] { new[] { x1, y1 }, new[] { x2, y1 }, new[] { x2, y2 }, new[] { x1, y2 } })
                tool.MouseDown((int)(X0 + xy[0]), (int)(Y0 + xy[1]));
            tool.DoubleClick();
        }

        [Fact]
        public void Dso_DrawsTheSeverityAreasAndWritesTheReportFromTheTemplate()
        {
            LossOfLifeDSOWindow window = DsoWindow();
            Assert.Equal(new object[] { LossOfLifeInput.DamFailureTypeHuman, LossOfLifeInput.DamFailureTypeOvertopping },
                Control<ComboBox>(window, "comboBoxCauseOfFaliure").Items.Cast<object>()); // full pool
            Select(window, "comboBoxBuildingLayer", "Buildings");
            Select(window, "comboBoxDayPopulationField", "DAYPOP");
            Select(window, "comboBoxNighttimePopulationFieldName", "NIGHTPOP");
            Select(window, "comboBoxCauseOfFaliure", LossOfLifeInput.DamFailureTypeOvertopping);
            Select(window, "comboBoxAreaDrainage", "Less than 100 sq.mi");
            Select(window, "comboBoxObservers", "Yes");
            Assert.Equal("15", Control<TextBox>(window, "textBoxWarningInitiationTimeDay").Text);    // 0.25 h before the breach
            Assert.Equal("-15", Control<TextBox>(window, "textBoxWarningInitiationTimeNight").Text); // 0.25 h after
            Control<TextBox>(window, "textboxHighSeverityDesc").Text = "Houses swept away below the dam";
            Control<TextBox>(window, "textboxLowSeverityDesc").Text = "Shallow water on the fields";

            DrawArea(window, IdentifyMode.SeverityUnderstoodDay, 0, 0, 1000, 2000);
            DrawArea(window, IdentifyMode.SeverityUnderstoodNight, 3000, 0, 4000, 2000);
            DrawArea(window, IdentifyMode.SeverityCategoryHigh, 0, 0, 1000, 2000);
            DrawArea(window, IdentifyMode.SeverityCategoryLow, 3000, 0, 4000, 2000);
            Assert.Equal(1000 * 2000, ((IArea)window.SeverityHighGeometry).Area, 3);
            Assert.Equal(4, Graphics().Count);
            Assert.True(Control<Button>(window, "btnCalculateLossOfLifeDSO").Enabled);

            List<string> shown = Answering(() => Call(window, "btnCalculateLossOfLifeDSO_Click", window, EventArgs.Empty));

            Assert.Equal(new[] { "Compute Loss of Life: Started Started", "Loss of Life process: Completed Completed" }, _statuses);
            Assert.Equal(new[] { "Loss of life Report was successfully generated. Would you like to view it?" }, shown);
            string report = Path.Combine(_project.LossOfLifeDsoFolderPath, "LossOfLifeDSO_Clear Lake_SUN_Report.docx");
            string html = File.ReadAllText(report);
            Assert.Contains("Dam Name: Clear Lake", html);
            Assert.Contains("Methodology: DSO Procedure (DHS 2011)", html);
            Assert.Equal("15 minutes BEFORE breach", Cell(html, 1, 5, 2));
            Assert.Equal("15 minutes AFTER breach", Cell(html, 1, 6, 2));
            // day: high 10 x 0.5 (vague), medium 20 x 0.02, low 30 x 0.002; night (no warning): 40 x 0.75, 50 x 0.15, 60 x 0.01
            Assert.Equal(new[] { "Houses swept away below the dam", "5", "30" }, new[] { 2, 3, 4 }.Select(c => Cell(html, 2, 3, c)));
            Assert.Equal(new[] { "1", "8" }, new[] { 3, 4 }.Select(c => Cell(html, 2, 4, c)));
            Assert.Equal(new[] { "Shallow water on the fields", "1", "1" }, new[] { 2, 3, 4 }.Select(c => Cell(html, 2, 5, c)));
            Assert.Equal(new[] { "7", "39" }, new[] { 3, 4 }.Select(c => Cell(html, 2, 6, c)));
            Assert.True(File.Exists(Path.Combine(_project.LossOfLifeDsoFolderPath, "fatalityRate.xml")));
        }

        static List<IElement> Graphics()
        {
            List<IElement> elements = new List<IElement>();
            IGraphicsContainer container = (IGraphicsContainer)Map;
            container.Reset();
            for (IElement element = container.Next(); element != null; element = container.Next())
                elements.Add(element);
            return elements;
        }

        [Fact]
        public void Dso_RefusesOverlappingHighAndLowSeverityAreas()
        {
            LossOfLifeDSOWindow window = DsoWindow();
            DrawArea(window, IdentifyMode.SeverityUnderstoodDay, 0, 0, 1000, 2000);
            DrawArea(window, IdentifyMode.SeverityUnderstoodNight, 0, 0, 1000, 2000);
            DrawArea(window, IdentifyMode.SeverityCategoryHigh, 0, 0, 2000, 2000);
            DrawArea(window, IdentifyMode.SeverityCategoryLow, 1500, 0, 4000, 2000);

            List<string> shown = Answering(() => Call(window, "btnCalculateLossOfLifeDSO_Click", window, EventArgs.Empty));

            Assert.Equal(new[] { "Loss of Life Cannot Continue - Flood severity high and low area cannot overlap\nPlease redefine one or both area using Identify button" }, shown);
            Assert.Empty(_statuses);
            Assert.Empty(Directory.GetFiles(_project.LossOfLifeDsoFolderPath));
        }

        [Fact]
        public void Dashboard_OpensLossOfLifeForTheCurrentProject_AndSwapsTheMethodWindows()
        {
            DashboardWindow dashboard = AddinHost.Start();
            dashboard.OpenStudy(_study);
            StudyManager.CurrentStudy.Projects.CurrentProject = StudyManager.CurrentStudy.Projects["MO12345"]; // the dam project loaded

            Call(dashboard, "uxLossOfLifeToolStripMenuItem_Click", dashboard, EventArgs.Empty);

            LossOfLifeWindow brownGraham = LossOfLifeInput.lossOfLifeWindow;
            Assert.True(brownGraham.Visible);
            Assert.Equal("MO12345", brownGraham.Project.NIDID);
            Select(brownGraham, "comboBoxLOLMethod", LossOfLifeInput.LOLMethodDSO);
            Application.DoEvents();
            Assert.True(brownGraham.IsDisposed);
            Assert.Null(LossOfLifeInput.lossOfLifeWindow);
            LossOfLifeDSOWindow dso = LossOfLifeInput.lossOfLifeDSOWindow;
            Assert.True(dso.Visible);
            Select(dso, "comboBoxLOLMethod", LossOfLifeInput.LOLMethodRead);
            Application.DoEvents();
            Assert.True(dso.IsDisposed);
            Assert.True(LossOfLifeInput.lossOfLifeWindow.Visible);
        }

        [Fact]
        public void Dashboard_ShowsWhyTheDsoWindowCannotOpen()
        {
            DashboardWindow dashboard = AddinHost.Start();
            _project.DatabaseService.DeleteFeatureClass("S_DS_Inundation_Ar");

            List<string> shown = Answering(() => dashboard.OpenLossOfLife(_project, LossOfLifeInput.LOLMethodDSO));

            Assert.StartsWith("Loss of Life Cannot Continue - cannot find Breach inundation polygon in ", Assert.Single(shown));
            Assert.Null(LossOfLifeInput.lossOfLifeDSOWindow);
        }

        [Fact]
        public void BrownAndGraham_WithoutObserversNeedsTheFirstFloodedPlace()
        {
            LossOfLifeWindow window = BrownAndGrahamWindow();

            List<string> shown = Answering(() => Call(window, "button1_Click", window, EventArgs.Empty));

            Assert.StartsWith("If there are no observers at the dam - the location where flooding is first detected is needed", Assert.Single(shown));
            Assert.Empty(_statuses);
        }

        // Brown & Graham warning time: minutes added to the flood arrival time (DSO-99-06 tables), the flood reaching the
        // first populated area 30 minutes after the breach
        [Fact]
        public void BrownAndGraham_WarningTimesByDamTypeCauseDrainageAndObservers()
        {
            LossOfLifeWindow window = BrownAndGrahamWindow();
            window._obsPointArrivalTime = 30;
            string[][] cases =
            {
                new[] { "Earthen", "Overtop", "Less than 100 sq.mi", "No", "-45", "-90" },
                new[] { "Earthen", "Overtop", "Greater than or equal to 100 sq.mi", "No", "60", "0" },
                new[] { "Earthen", "Overtop", "Less than 100 sq.mi", "Yes", "15", "-15" },
                new[] { "Earthen", "Overtop", "Greater than or equal to 100 sq.mi", "Yes", "120", "60" },
                new[] { "Earthen", "Piping", "Less than 100 sq.mi", "No", "-45", "-90" },
                new[] { "Earthen", "Piping", "Greater than or equal to 100 sq.mi", "Yes", "60", "-30" },
                new[] { "Concrete", "Overtop", "Less than 100 sq.mi", "No", "-45", "-90" },
                new[] { "Concrete", "Overtop", "Greater than or equal to 100 sq.mi", "No", "0", "0" },
                new[] { "Concrete", "Piping", "Less than 100 sq.mi", "Yes", "0", "-30" },
            };
            foreach (string[] c in cases)
            {
                Select(window, "comboBoxTypeOfDam", c[0]);
                Select(window, "comboBoxCauseOfFaliure", c[1]);
                Select(window, "comboBoxAreaDrainage", c[2]);
                Select(window, "comboBoxObservers", c[3]);
                Assert.Equal(c[4] + " " + c[5], Control<TextBox>(window, "textBoxWarningInitiationTimeDay").Text + " " + Control<TextBox>(window, "textBoxWarningInitiationTimeNight").Text);
            }
        }

        // DSO: minutes before (+) or after (-) the breach that the warning starts; a concrete dam's are entered by hand
        [Fact]
        public void Dso_WarningInitiationByCauseFailurePeriodAndObservers()
        {
            ProjectData.AddRows(Path.Combine(_project.GISDataFolderPath, "DamBreach.gdb"), "L_Scenario", "<row OBJECTID=\"2\" SCENAR_ID=\"SUNPN\" EVENT=\"SUN\" RELEA_TYP=\"P\" RSVR_COND=\"N\" />");
            _project.DatabaseService.Disconnect();
            _project.DatabaseService.Connect(Path.Combine(_project.GISDataFolderPath, "DamBreach.gdb"));
            _project.ActiveScenarioModel = null; // the last scenario: normal pool
            LossOfLifeDSOWindow window = DsoWindow();
            Assert.Equal(new object[] { LossOfLifeInput.DamFailureTypePipping, LossOfLifeInput.DamFailureTypeSeismic, LossOfLifeInput.DamFailureTypeOvertopping },
                Control<ComboBox>(window, "comboBoxCauseOfFaliure").Items.Cast<object>());
            string[][] cases =
            {
                new[] { LossOfLifeInput.DamFailureTypePipping, null, "No", "-15", "-60" },
                new[] { LossOfLifeInput.DamFailureTypePipping, null, "Yes", "60", "30" },
                new[] { LossOfLifeInput.DamFailureTypeSeismic, "Immediate Failure", "Yes", "-15", "-30" },
                new[] { LossOfLifeInput.DamFailureTypeSeismic, "Delayed Failure", "No", "30", "30" },
                new[] { LossOfLifeInput.DamFailureTypeSeismic, "Delayed Failure", "Yes", "120", "120" },
                new[] { LossOfLifeInput.DamFailureTypeOvertopping, null, "Yes", "120", "90" }, // drainage of 100 sq.mi or more
            };
            Select(window, "comboBoxTypeOfDam", "Earthen");
            Select(window, "comboBoxAreaDrainage", "Greater than or equal to 100 sq.mi");
            foreach (string[] c in cases)
            {
                Select(window, "comboBoxCauseOfFaliure", c[0]);
                if (c[1] != null)
                    Select(window, "comboBoxFailurePeriod", c[1]);
                Select(window, "comboBoxObservers", c[2]);
                Assert.Equal(c[3] + " " + c[4], Control<TextBox>(window, "textBoxWarningInitiationTimeDay").Text + " " + Control<TextBox>(window, "textBoxWarningInitiationTimeNight").Text);
            }

            Select(window, "comboBoxTypeOfDam", "Concrete");
            Assert.Equal("", Control<TextBox>(window, "textBoxWarningInitiationTimeDay").Text);
            Assert.True(Control<TextBox>(window, "textBoxWarningInitiationTimeDay").Enabled);
            Assert.False(Control<ComboBox>(window, "comboBoxObservers").Enabled);
        }

        // a table in the user's shapefile folder with text or double fields, one row per value set
        ITable Table(string name, string[] fields, string type, params string[][] rows)
        {
            File.WriteAllText(Path.Combine(_userData, name + ".xml"), "<table name=\"" + name + "\" shapeType=\"Polygon\"><spatialReference>" + Utm15 + "</spatialReference>" +
                "<field name=\"FID\" type=\"OID\" /><field name=\"Shape\" type=\"Geometry\" />" + string.Concat(fields.Select(f => "<field name=\"" + f + "\" type=\"" + type + "\" length=\"20\" />")) +
                string.Concat(rows.Select((r, i) => "<row FID=\"" + i + "\" Shape=\"" + Rect(0, 0, 10, 10) + "\" " + string.Concat(r.Select((v, j) => v == null ? "" : fields[j] + "=\"" + v + "\" ")) + "/>")) + "</table>");
            return (ITable)((IFeatureWorkspace)new ShapefileWorkspaceFactoryClass().OpenFromFile(_userData, 0)).OpenFeatureClass(name);
        }

        static List<string> Column(ITable table, string field)
        {
            List<string> values = new List<string>();
            ICursor cursor = table.Search(null, false);
            for (IRow row = cursor.NextRow(); row != null; row = cursor.NextRow())
                values.Add(Convert.ToString(row.get_Value(table.FindField(field)), CultureInfo.InvariantCulture));
            return values;
        }

        // Brown & Graham: loss of life 0.5 PAR under 15 minutes of warning, PAR^0.6 from 15 to 90 minutes, 0.0002 PAR beyond
        [Fact]
        public void BrownAndGraham_LossOfLifeBandsByWarningTime()
        {
            LossOfLifeWindow window = BrownAndGrahamWindow();
            string[] fields = { "PARDy", "PARNt", "WrnDy", "WrnNt", "WrnDyEy", "WrnNtEy", "LOLDy", "LOLNt", "LOLDyEy", "LOLNtEy" };
            ITable table = Table("Bands", fields, "Double",
                new[] { "100", "100", "14.9", "-10", "15", "89.9", null, null, null, null },
                new[] { "100", null, "90", null, "0", null, null, null, null, null });
            IFeatureLayer layer = new FeatureLayerClass { FeatureClass = (IFeatureClass)table };

            Call(window, "CalculationLossOfLife", layer);

            Assert.Equal(new[] { "50", "0.02" }, Column(table, "LOLDy"));
            Assert.Equal(new[] { "50", "" }, Column(table, "LOLNt"));
            Assert.Equal(new[] { Math.Pow(100, 0.6).ToString(CultureInfo.InvariantCulture), "50" }, Column(table, "LOLDyEy"));
            Assert.Equal(new[] { Math.Pow(100, 0.6).ToString(CultureInfo.InvariantCulture), "" }, Column(table, "LOLNtEy"));
        }

        // Brown & Graham arrival time: the least arrival minutes of each polygon, 0 for one that the grid does not cover
        // (zonal statistics gives it no row)
        [Fact]
        public void BrownAndGraham_ArrivalTimeOfEachPolygonWhenOneHasNoData()
        {
            LossOfLifeWindow window = BrownAndGrahamWindow();
            WriteShapefile("Zones", "ArTime", "PARDy", Rect(0, 0, 1000, 1000) + "|0|0", Rect(5000, 0, 6000, 1000) + "|0|0", Rect(2000, 0, 3000, 1000) + "|0|0");
            IFeatureLayer zones = AddUserLayer("Zones");

            Call(window, "MinArrivalTimeOnPopulationFootPrint_UsingZonalStat", zones, window.ArrLoadedRasLayer, Path.Combine(_userData, "zones.dbf"));
            Call(window, "CalculationArrivalTime", zones, ((IFeatureWorkspace)new ShapefileWorkspaceFactoryClass().OpenFromFile(_userData, 0)).OpenTable("zones.dbf"));

            Assert.Equal(new[] { "10", "0", "90" }, Column((ITable)zones.FeatureClass, "ArTime"));
        }

        // DSO fatality rate by flood severity, warning time (minutes) and whether the severity is understood
        [Fact]
        public void Dso_FatalityRateLookup()
        {
            LossOfLifeDSOWindow window = DsoWindow();
            string[][] rows =
            {
                new[] { "high", "15", "vague", "0.5" }, new[] { "high", "60", "precise", "0.4" }, new[] { "high", "61", "vague", "0.4" },
                new[] { "high", "90", "precise", "0.2" }, new[] { "high", "14", "vague", "0.75" },
                new[] { "medium", "30", "vague", "0.04" }, new[] { "medium", "30", "precise", "0.02" }, new[] { "medium", "120", "vague", "0.03" },
                new[] { "medium", "120", "precise", "0.01" }, new[] { "medium", "-15", "precise", "0.15" },
                new[] { "low", "30", "vague", "0.007" }, new[] { "low", "30", "precise", "0.002" }, new[] { "low", "61", "vague", "0.0003" },
                new[] { "low", "61", "precise", "0.0002" }, new[] { "low", "0", "vague", "0.01" },
            };
            ITable table = Table("Rates", new[] { "CAT", "WARN_TIME", "SEV_UNDSTD", "FAT_RATE", "FAT_RANGE" }, "String",
                rows.Select(r => new[] { r[0], r[1], r[2], null, null }).ToArray());

            Call(window, "updateFatalityRate", table);

            Assert.Equal(rows.Select(r => r[3]), Column(table, "FAT_RATE"));
        }
    }
}
