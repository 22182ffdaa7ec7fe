using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BradaVik;
using BradaVik.Forms;
using BradaVik.Internal;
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
    [CollectionDefinition("Addin SMPDBK", DisableParallelization = true)]
    public class AddinSmpdbkCollection
    {
    }

    // The SMPDBK dam-break run as the dashboard joins it (DashboardWindow.RunSMPDBK) on a project laid out as
    // ProjectModel reads it: <study>/MO12345/GISDATA/DamBreach.gdb with a river, three cross sections, an inactive flow
    // area, the dam and a scenario; a DEM (.asc, metres) of a valley on the map. Then the rules the run rests on.
    [Collection("Addin SMPDBK")]
    public class AddinSmpdbkTests : IDisposable
    {
        const string Nid = "MO12345", Scenario = "PMFOF";
        const string Utm = "PROJCS[\"NAD_1983_UTM_Zone_15N\",GEOGCS[\"GCS_North_American_1983\",DATUM[\"D_North_American_1983\",SPHEROID[\"GRS_1980\",6378137.0,298.257222101]]," +
            "PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]],PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"False_Easting\",500000.0]," +
            "PARAMETER[\"False_Northing\",0.0],PARAMETER[\"Central_Meridian\",-93.0],PARAMETER[\"Scale_Factor\",0.9996],PARAMETER[\"Latitude_Of_Origin\",0.0],UNIT[\"Meter\",1.0]]";
        readonly string _root = Path.Combine(Path.GetTempPath(), "addinsmpdbk-" + Guid.NewGuid().ToString("N"));
        readonly string _study, _dem;
        readonly CultureInfo _oldCulture = Thread.CurrentThread.CurrentCulture;

        public AddinSmpdbkTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(repo, "EAP.sln")))
                repo = Path.GetDirectoryName(repo);
            string addin = AppDomain.CurrentDomain.BaseDirectory;
            StudyManager.AssemblyPath = addin;
            StudyManager.ResourcesPath = Path.Combine(addin, "Resources");
            StudyManager.IsNewApproach = true;

            // the project's geodatabase: the add-in's template in UTM zone 15N, with the project's data
            _study = Path.Combine(_root, "study.dbk");
            string gdb = Path.Combine(_study, Nid, ProjectModel.GISDATAFolderName, "DamBreach.gdb");
            ProjectData.Copy(Path.Combine(repo, "004_BradaVik", "Database", "damBreach.gdb"), gdb, text => Regex.Replace(text, "GEOGCS\\[.*?\\]\\]</", Utm + "</"));
            ProjectData.AddRows(gdb, "S_RM_Dams_Pt", "<row OBJECTID=\"1\" SHAPE=\"POINT (500300 4291150)\" NID_ID=\"" + Nid + "\" NAME=\"Clear Lake\" />");
            ProjectData.AddRows(gdb, "S_DS_River_Ln", "<row OBJECTID=\"1\" SHAPE=\"MULTILINESTRING ((500300 4291150, 500300 4290050))\" />");
            ProjectData.AddRows(gdb, "S_Dams_XS_Ln", Enumerable.Range(1, 3).Select(i => "<row OBJECTID=\"" + i + "\" SHAPE=\"MULTILINESTRING ((500050 " + (4291150 - new[] { 200, 500, 900 }[i - 1]) +
                ", 500550 " + (4291150 - new[] { 200, 500, 900 }[i - 1]) + "))\" />").ToArray());
            ProjectData.AddRows(gdb, "S_Inactive_Ar", "<row OBJECTID=\"1\" SHAPE=\"POLYGON ((500000 4290600, 500300 4290600, 500300 4290700, 500000 4290700, 500000 4290600))\" />");

            // a valley falling 2 m per km down the river, its sides rising 1 in 10; the scenario reads it as "meter"
            _dem = "dem" + Guid.NewGuid().ToString("N").Substring(0, 8);
            StringBuilder grid = new StringBuilder("ncols 60\nnrows 120\nxllcorner 500000\nyllcorner 4290000\ncellsize 10\nNODATA_value -9999\n");
            for (int row = 0; row < 120; row++)
                grid.AppendLine(string.Join(" ", Enumerable.Range(0, 60).Select(col =>
                    (300 - 0.002 * (1150 - (1200 - row * 10 - 5)) + 0.1 * Math.Abs(col * 10 + 5 - 300)).ToString("0.000"))));
            File.WriteAllText(Path.Combine(_root, _dem + ".asc"), grid.ToString());
            File.WriteAllText(Path.Combine(_root, _dem + ".prj"), Utm);
            ProjectData.AddRows(gdb, "L_Scenario", "<row OBJECTID=\"1\" SCENAR_ID=\"" + Scenario + "\" EVENT=\"PMF\" RELEA_TYP=\"O\" RSVR_COND=\"F\" RSVR_ELEV=\"1030\" DemName=\"" + _dem +
                "\" DemZUnit=\"meter\" DamType=\"1\" PoolElevationAtBreach=\"1030\" FinalBreachBottomElevation=\"985\" FinalBreachWidth=\"150\" BreachDevelopTime=\"30\"" +
                " NonBreachFlow=\"100\" ReservoirParameterSelection=\"Volume\" ReservoirVolume=\"5000\" DefaultCrossSectionManningN=\"0.045\" InactiveManningN=\"0.08\" DepthOfFlooding=\"2\" />");

            Assert.NotNull(AddinHost.AddIn); // the add-in loaded as ArcMap loads it
            IRasterLayer dem = new RasterLayerClass();
            dem.CreateFromDataset(((IRasterWorkspace)new RasterWorkspaceFactoryClass().OpenFromFile(_root, 0)).OpenRasterDataset(_dem));
            Map.AddLayer(dem);
        }

        public void Dispose()
        {
            for (int i = Map.LayerCount - 1; i >= 0; i--)
                Map.DeleteLayer(Map.get_Layer(i));
            Thread.CurrentThread.CurrentCulture = _oldCulture;
            try { Directory.Delete(_root, true); } catch (IOException) { }
        }

        IProjectModel Project()
        {
            IProjectModel project = new ProjectModel(_study, Nid, "Clear Lake", true);
            project.ActivateScenario(Scenario);
            return project;
        }

        // the run; a message box it shows (a warning of the code's own) fails the test instead of waiting for a click
        static ArrayList Run(IProjectModel project)
        {
            List<string> shown = new List<string>();
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    shown.Add(dialog.Controls.Cast<Control>().Aggregate(dialog.Text, (text, c) => text + " " + c.Text));
                    dialog.Close();
                }
            };
            closer.Start();
            try
            {
                ArrayList xsCollection = (ArrayList)Call("BradaVik.Forms.DashboardWindow", "RunSMPDBK", project, null);
                Assert.Empty(shown);
                return xsCollection;
            }
            finally { closer.Dispose(); }
        }

        static List<Dictionary<string, object>> Rows(ITable table)
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            ICursor cursor = table.Search(null, false);
            for (IRow row = cursor.NextRow(); row != null; row = cursor.NextRow())
            {
                Dictionary<string, object> values = new Dictionary<string, object>();
                for (int i = 0; i < row.Fields.FieldCount; i++)
                    values[row.Fields.get_Field(i).Name] = row.get_Value(i);
                rows.Add(values);
            }
            return rows;
        }

        static CrossSectionModel XS(int id, double distance, double minimumElevation)
        {
            CrossSectionModel xs = new CrossSectionModel { ID = id, DistanceFromBreakPoint = distance, ChannelManningsN = 0.045, DepthOfInterest = 2 };
            xs.ElevationCollection.AddRange(new object[] { minimumElevation + 20, minimumElevation, minimumElevation + 20 });
            xs.DistanceAlongXSCollection.AddRange(new object[] { 0.0, 100.0, 200.0 });
            return xs;
        }

        [Fact]
        public void RunSMPDBK_FromTheDemToTheResultsOfTheActiveScenario()
        {
            IProjectModel project = Project();
            project.ActiveScenarioModel.DemName = null; // no DEM layer chosen yet
            Assert.StartsWith("The scenario's DEM layer '' is not in the map", Assert.ThrowsAny<Exception>(() => Run(project)).Message);
            project.ActiveScenarioModel.DemName = _dem;

            ArrayList xsCollection = Run(project);

            string[] input = File.ReadAllLines(project.SMPDBKInputFilePath);
            Assert.Equal(new[] { "C1        Clear Lake", "C2        S_DS_River_Ln", "C3                 0         0         1         0         0",
                "C4           1030.00    985.00   5000.00              150.00     30.00    100.00", "C5                 3        11      .080      0.00" }, input.Take(5));
            Assert.Equal(new[] { "C6  1         0.1243      2.00", "C6  2         0.3107      2.00", "C6  3         0.5592      2.00" }, input.Where(l => l.StartsWith("C6")));
            Assert.Equal(33, input.Count(l => l.StartsWith("C7-") && l.EndsWith("     0.045")));
            // the inactive flow area over the left half of the valley at cross section 2 takes half of each width
            Assert.All(input.SkipWhile(l => !l.StartsWith("C6  2")).Skip(1).Take(11), l => Assert.Equal(l.Substring(20, 10), l.Substring(30, 10)));
            Assert.True(File.Exists(project.SMPDBKOutputFilePath));

            List<Dictionary<string, object>> results = Rows(project.DatabaseService.OpenDamsXsMdlResultsTable());
            Assert.Equal(new[] { "1", "2", "3" }, results.Select(r => r["DAMS_XS_ID"]));
            foreach (CrossSectionModel xs in xsCollection)
            {
                Dictionary<string, object> result = results.Single(r => (string)r["DAMS_XS_ID"] == xs.ID.ToString());
                Assert.Equal(new object[] { Nid, Scenario, "HOURS", xs.FloodElevation, xs.TimeToMaxDepth, xs.TimeToFlood, xs.InundationDuration },
                    new[] { result["RM_DAMS_ID"], result["SCENAR_ID"], result["TIME_UNIT"], result["WSE"], result["TIME_PK"], result["TIME_ARV"], result["TIME_DUR"] });
                Assert.InRange(xs.FloodDepth, 5, 45);
                Assert.True(xs.TimeToFlood < xs.TimeToMaxDepth && xs.TimeToMaxDepth < xs.TimeToDeflood);
            }
            Assert.Equal(new object[] { 0.1243, 0.3107, 0.5592 }, Rows((ITable)project.DatabaseService.OpenDamXSFeatureClass()).Select(r => (object)Math.Round((double)r["STREAM_STA"], 4)));
        }

        // then the inundation area, as Run SMPDBK goes on: the flood-elevation TIN of the cross sections, its grid, the cells
        // where the water stands over the DEM as a polygon of the scenario, on the map in the dam's group
        [Fact]
        public void DelineateInundation_OfTheRun_CoversTheValleyBelowTheFloodElevation()
        {
            IProjectModel project = Project();
            object[] run = { project, null };
            ArrayList xsCollection = null;
            ClosingDialogs(() => xsCollection = (ArrayList)Call("BradaVik.Forms.DashboardWindow", "RunSMPDBK", run));

            Assert.Equal("Floodplain is successfully created.", Call(run[1], "DelineateInundation", project, StudyManager.GetTemporaryOutputPath(), false));

            IFeature inundation = project.DatabaseService.OpenDSInundationArFeatureClass().Search(null, false).NextFeature();
            Assert.Equal(Scenario, inundation.get_Value(inundation.Fields.FindField("SCENAR_ID")));
            // at cross section 2 the valley (299 m at the river, rising 1 in 10) is wet up to the flood elevation, to a cell
            CrossSectionModel second = xsCollection.Cast<CrossSectionModel>().Single(xs => xs.ID == 2);
            double halfWidth = (second.FloodElevation * 0.3048 - 299) / 0.1;
            IPolyline xs2 = (IPolyline)((ITopologicalOperator)inundation.Shape).Intersect(second.XSGeometry, esriGeometryDimension.esriGeometry1Dimension);
            Assert.InRange(xs2.Length, 2 * halfWidth - 20, 2 * halfWidth + 20);
            ICompositeLayer group = (ICompositeLayer)Enumerable.Range(0, Map.LayerCount).Select(Map.get_Layer).Single(l => l.Name == Nid);
            Assert.Contains("S_DS_Inundation_Ar", Enumerable.Range(0, group.Count).Select(i => group.get_Layer(i).Name));
        }

        [Fact]
        public void SMPDBKParametersWindow_KeepsTheScenarioParameters()
        {
            IProjectModel project = Project();
            SMPDBKParametersWindow window = new SMPDBKParametersWindow(project);
            window.Show();
            List<ComboBox> boxes = window.Controls.OfType<ComboBox>().ToList();

            Assert.Equal(new[] { _dem, "meter", "1", "1030", "985" }, boxes.Take(5).Select(b => b.Text));
            Assert.Contains(_dem, boxes[0].Items.Cast<string>());
            boxes[5].Text = "210";
            boxes[8].Text = "Surface Area";
            boxes[10].Text = "260";
            window.Controls.OfType<Button>().Single(b => b.Text == "Graphical Help").PerformClick();
            GraphicalHelp help = window.OwnedForms.OfType<GraphicalHelp>().Single();
            Assert.Equal(window.Right, help.Left);
            Assert.NotNull(help.Controls.OfType<PictureBox>().Single().Image);
            window.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();

            IScenarioModel scenario = new ProjectModel(_study, Nid, "Clear Lake", true).GetScenariosModel().GetSenarioByID(Scenario);
            Assert.Equal(new[] { "210", "Surface Area", "5000", "260", "985" },
                new[] { scenario.FinalBreachWidth, scenario.ReservoirParameterSelection, scenario.ReservoirVolume, scenario.ReservoirSurfaceArea, scenario.FinalBreachBottomElevation });
        }

        [Fact]
        public void XSVisualizer_KeepsManningsNAndARatingCurveThatTheNextRunUses()
        {
            IProjectModel project = Project();
            XSVisualizer visualizer = new XSVisualizer(Run(project), project.ProjectFolderPath, false);
            Func<string, object> control = name => typeof(XSVisualizer).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(visualizer);
            visualizer.Show();
            ((ComboBox)control("cboXSSelector")).SelectedItem = 1;
            ((TextBox)control("txtChannelManningsN")).Text = "0.06";
            ((ComboBox)control("cboXSSelector")).SelectedItem = 3;
            ((CheckBox)control("chkIsBridgeCulvert")).Checked = true;
            ((TextBox)control("uxStructureName")).Text = "Mill Road";
            ((TextBox)control("uxOvertoppingElevation")).Text = "1000";
            DataGridView ratingCurve = (DataGridView)control("dgvRatingCurve");
            ratingCurve.Rows.Add("500000", "80");
            ratingCurve.Rows.Add("1000", "20");
            ((Button)control("uxSave")).PerformClick();
            visualizer.Close();

            ArrayList xsCollection = Run(project);

            string[] input = File.ReadAllLines(project.SMPDBKInputFilePath);
            Assert.Equal(new[] { "C6  1         0.1243      2.00", "C6  3         0.5592      2.00" }, input.Where(l => l.StartsWith("C6")));
            Assert.Equal(11, input.Count(l => l.StartsWith("C7-") && l.EndsWith("     0.060")));
            CrossSectionModel upstream = (CrossSectionModel)xsCollection[1], bridge = (CrossSectionModel)xsCollection[2];
            Assert.Equal(CrossSectionType.StructureUpstream, upstream.Type);
            Assert.Equal(20 + 60 * (bridge.MaxFlow - 1000) / 499000, upstream.FloodDepth, 6);
            Assert.Equal(bridge.MaxFlow, upstream.MaxFlow);

            Dictionary<string, object> structure = Assert.Single(Rows((ITable)project.DatabaseService.OpenStructurePointFeatureClass()));
            Assert.Equal(new object[] { "2", "Mill Road", 1000.0, upstream.FloodDepth - upstream.DepthOfInterest, "HOURS" },
                new[] { structure["XS_ID"], structure["STRUC_NAME"], Math.Round((double)structure["OVERTOP_ELEV"], 6), structure["DEPTH_FLOOD"], structure["TIME_UNIT"] });
        }

        [Fact]
        public void SimplifyXSNWS_SlicesTheDamHeightIntoTenMonotonicTrapezoids()
        {
            // a trapezoidal channel: 100 ft bottom, sides 1 in 2, 30 ft deep; the dam is 20 ft high
            CrossSectionModel xs = new CrossSectionModel { ID = 7 };
            xs.DistanceAlongXSCollection.AddRange(new object[] { 0.0, 60.0, 160.0, 220.0 });
            xs.ElevationCollection.AddRange(new object[] { 130.0, 100.0, 100.0, 130.0 });
            IPointCollection line = new PolylineClass { SpatialReference = new SpatialReferenceEnvironmentClass().CreateProjectedCoordinateSystem(26915) };
            object missing = Type.Missing;
            line.AddPoint(new PointClass { X = 500000, Y = 4290000 }, ref missing, ref missing);
            line.AddPoint(new PointClass { X = 500000 + 220 / 3.2808399, Y = 4290000 }, ref missing, ref missing);
            xs.XSGeometry = (IPolyline)line;
            IFeatureClass noInactiveAreas = ((IFeatureWorkspace)new FileGDBWorkspaceFactoryClass().OpenFromFile(Path.Combine(AddinHost.Folder, "Database", "damBreach.gdb"), 0)).OpenFeatureClass("S_Inactive_Ar");

            string warning = XSSimplifier.SimplifyXSNWS(new ArrayList { xs }, 20, 1.0, new InactivePolygonModel(noInactiveAreas, null), true);

            Assert.Equal("", warning);
            Assert.Equal(new[] { 20.0, 18, 16, 14, 12, 10, 8, 6, 4, 2 }, xs.SimplifiedDepthCollection.Cast<double>().Select(d => Math.Round(d, 6)));
            double[] widths = xs.SimplifiedActiveWidthCollection.Cast<double>().ToArray();
            Assert.Equal(11, widths.Length);
            Assert.True(widths.Zip(widths.Skip(1), (upper, lower) => upper >= lower).All(b => b));
            Assert.Equal(180, widths[0], 0);
            Assert.Equal(100, widths[10], 0);
            Assert.All(xs.SimplifiedInactiveWidthCollection.Cast<double>(), w => Assert.Equal(0, w, 6));

            // an inactive strip on the bottom between two stations (70 to 90 ft) holds its width times each depth
            string gdb = Path.Combine(_study, Nid, ProjectModel.GISDATAFolderName, "DamBreach.gdb");
            ProjectData.AddRows(gdb, "S_Inactive_Ar", "<row OBJECTID=\"2\" SHAPE=\"POLYGON ((500021.336 4289990, 500027.432 4289990, 500027.432 4290010, 500021.336 4290010, 500021.336 4289990))\" />");
            IFeatureClass strip = ((IFeatureWorkspace)new FileGDBWorkspaceFactoryClass().OpenFromFile(gdb, 0)).OpenFeatureClass("S_Inactive_Ar");
            ArrayList areas = ((IInactivePolygonModel)new InactivePolygonModel(strip, null)).CalculateAccumulatedInactiveAreas(xs);
            Assert.Equal(new[] { 40.0, 80, 120, 160, 200, 240, 280, 320, 360, 400 }, areas.Cast<double>().Select(a => Math.Round(a, 3)));
        }

        [Fact]
        public void CreateSMPDBKInputFile_WritesTheCardsWithANegativeWidthAsZero()
        {
            CrossSectionModel far = XS(2, 1.25, 990), near = XS(1, 0.5, 995);
            near.SimplifiedDepthCollection.AddRange(new object[] { 10.0, 6.0, 3.0 });
            near.SimplifiedActiveWidthCollection.AddRange(new object[] { 400.0, 250.0, 120.0, -5.0 });
            near.SimplifiedInactiveWidthCollection.AddRange(new object[] { 0.0, 0.0, 0.0, 0.0 });
            far.ChannelManningsN = 0.04;
            far.SimplifiedDepthCollection.AddRange(new object[] { 10.0, 6.0, 3.0 });
            far.SimplifiedActiveWidthCollection.AddRange(new object[] { 500.0, 300.0, 150.0, 50.0 });
            far.SimplifiedInactiveWidthCollection.AddRange(new object[] { 20.0, 10.0, 0.0, 0.0 });
            SMPDBKInputModel model = new SMPDBKInputModel
            {
                DamName = "Sample Dam", RiverName = "Sample Creek", DamType = 1, DamCrestElevation = 1050, BreachBottomElevation = 1000, ReservoirVolume = 5000,
                BreachWidth = 150, TimeOfBreachDevelop = 30, NonBreachFlow = 100, OffChannelManningsN = 0.05, XSCollection = new ArrayList { far, near }
            };
            string file = Path.Combine(_root, "smpdbk_input.txt");
            Directory.CreateDirectory(_root);

            Call("BradaVik.SMPDBKDataValidator", "CheckTheNegativeSimplifiedXSWidth", true, model);
            Call("BradaVik.SMPDBKInputFileCreator", "createSMPDBKInputFile", file, model);

            Assert.Equal(new[] {
                "C1        Sample Dam", "C2        Sample Creek", "C3                 0         0         1         0         0",
                "C4           1050.00   1000.00   5000.00              150.00     30.00    100.00", "C5                 2         4      .050      0.00",
                "C6  1         0.5000      2.00",
                "C7- 1         995.00      0.00      0.00     0.045", "C7- 2         998.00    120.00      0.00     0.045",
                "C7- 3        1001.00    250.00      0.00     0.045", "C7- 4        1005.00    400.00      0.00     0.045",
                "C6  2         1.2500      2.00",
                "C7- 1         990.00     50.00      0.00     0.040", "C7- 2         993.00    150.00      0.00     0.040",
                "C7- 3         996.00    300.00     10.00     0.040", "C7- 4        1000.00    500.00     20.00     0.040" }, File.ReadAllLines(file));
        }

        [Fact]
        public void ParseOutputFile_ReadsTheTableRowsOntoTheCrossSectionsOfTheInputFile()
        {
            string file = Path.Combine(_root, "smpdbk_output.txt");
            Directory.CreateDirectory(_root);
            File.WriteAllLines(file, new[] {
                " (free text echoed by sdbj_new.exe)",
                " VOLUME OF RESERVOIR  (VOL)                    5000.00",
                " TIME OF DAM FAILURE  (TFM)                      30.00",
                " NON-BREACH FLOW  (QO)                          100.00",
                "  ********  ********  ********  ********  ********  ********  ********  ********",
                "         1  52000.00   1003.50      8.50      0.35      0.10      9.80      0.35",
                "         2  41000.00    997.20      7.20      0.60      0.25     10.40",
                "         3  41000.00    997.20      7.20      0.60      0.25     10.40      0.60",
                "", " ANALYSIS IS COMPLETE" });
            object[] args = { file, 0.0, 0.0, 0.0 };
            CrossSectionModel first = XS(1, 0.5, 995), upstreamFace = XS(2, 0.9, 993), third = XS(3, 1.2, 990);
            upstreamFace.Type = CrossSectionType.StructureUpstream;

            ArrayList output = (ArrayList)Call("BradaVik.SMPDBKOutputFileParser", "ParseOutputFile", args);
            PostProcessor.updateXSWithSMPDBKOutput(new ArrayList { third, upstreamFace, first }, output);

            Assert.Equal(new object[] { 5000.0, 100.0, 30.0 }, args.Skip(1));
            Assert.Equal(new[] { 52000, 1003.5, 8.5, 0.35, 0.1, 9.8, 9.7 },
                new[] { first.MaxFlow, first.FloodElevation, first.FloodDepth, first.TimeToMaxDepth, first.TimeToFlood, first.TimeToDeflood, Math.Round(first.InundationDuration, 6) });
            Assert.Equal(new[] { 41000, 997.2, 0.25 }, new[] { third.MaxFlow, third.FloodElevation, third.TimeToFlood });
            Assert.Equal(-9999, upstreamFace.FloodElevation);
        }

        [Fact]
        public void IntegrateRatingCurve_SetsTheUpstreamFaceFromTheStructuresRatingCurve()
        {
            CrossSectionModel upstreamFace = XS(4, 0.5, 990), bridge = XS(5, 0.6, 988);
            upstreamFace.Type = CrossSectionType.StructureUpstream;
            upstreamFace.DepthOfInterest = 8;
            bridge.Type = CrossSectionType.StructureDownstream;
            bridge.MaxFlow = 30000;
            bridge.TimeToMaxDepth = 1.0;
            Directory.CreateDirectory(Path.Combine(_root, "SMPDBK"));
            File.WriteAllText(Path.Combine(_root, "SMPDBK", "CrossSections.xml"), "<CrossSections><CrossSection ID=\"5\" StructureName=\"Mill Road\">" +
                "<RatingCurve Flow=\"10000\" Depth=\"5\" /><RatingCurve Flow=\"40000\" Depth=\"15\" /></CrossSection></CrossSections>");

            Call("BradaVik.SMPDBKOutputFileParser", "IntegrateRatingCurve", new ArrayList { upstreamFace, bridge }, _root, 5000.0, 0.0, 30.0);

            Assert.Equal(new[] { 11.666667, 988 + 11.666667, 30000, 1.0, 0.816667, 2.295556 },
                new[] { upstreamFace.FloodDepth, upstreamFace.FloodElevation, upstreamFace.MaxFlow, upstreamFace.TimeToMaxDepth, upstreamFace.TimeToFlood, upstreamFace.TimeToDeflood }.Select(v => Math.Round(v, 6)));
            bridge.MaxFlow = 50000;
            Exception tooHigh = Assert.Throws<Exception>(() => Call("BradaVik.SMPDBKOutputFileParser", "IntegrateRatingCurve", new ArrayList { upstreamFace, bridge }, _root, 5000.0, 0.0, 30.0));
            Assert.StartsWith("The rating curve for cross section ID 5 has a maximum discharge of 40000 cfs, but the calculated peak discharge is 50000 cfs.", tooHigh.Message);
        }

        [Fact]
        public void ValleyAndFloodLevels_DoNotRiseDownstream()
        {
            CrossSectionModel first = XS(1, 0.2, 995), second = XS(2, 0.7, 996), third = XS(3, 1.1, 990);
            first.FloodElevation = 1000; first.FloodDepth = 5;
            second.FloodElevation = 1004; second.FloodDepth = 9.01;
            third.FloodElevation = 998; third.FloodDepth = 8;
            SMPDBKInputModel model = new SMPDBKInputModel { XSCollection = new ArrayList { third, first, second } };

            Call("BradaVik.SMPDBKDataValidator", "CheckCrossSectionCollectionMonotonicDecrease", true, model);
            Call("BradaVik.SMPDBKOutputFileParser", "AdjustFloodDepth", model.XSCollection);

            Assert.Equal(new[] { 995, 994.99, 990 }, new[] { first.MinimumElevation(), second.MinimumElevation(), third.MinimumElevation() });
            Assert.Equal(new[] { 1004.0, 9.01, 1004, 9.01, 998, 8 }, new[] { first.FloodElevation, first.FloodDepth, second.FloodElevation, second.FloodDepth, third.FloodElevation, third.FloodDepth });
        }
    }
}
