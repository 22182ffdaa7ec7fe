using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BradaVik;
using BradaVik.Forms;
using BradaVik.Internal;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Desktop.AddIns;
using ESRI.ArcGIS.Framework;
using Xunit;

namespace EAP.Tests
{
    [CollectionDefinition("Dam-break add-in", DisableParallelization = true)]
    public class AddinCollection
    {
    }

    // The add-in as the ArcMap stand-in starts it: Config.esriaddinx, BradaVik.dll, its startup object, ToolActivate.
    static class AddinHost
    {
        public const string ToolActivateId = "Quavirio_ArcMapAddin1_ToolActivate";
        public const string MapPanelLoaderId = "Quareren_EAP_Mapping_MapPanelLoader";

        static AddIn _addIn;

        // the add-in's install folder: the build copies BradaVik.dll, Config.esriaddinx and Database/ here
        public static string Folder
        {
            get { return Path.GetDirectoryName(typeof(ToolActivate).Assembly.Location); }
        }

        public static AddIn AddIn
        {
            get { return _addIn ?? (_addIn = AddIn.Load(Folder, new MxApplicationClass())); }
        }

        // the application the add-in's ArcMap accessor hands out (the first hook its startup object took)
        public static IApplication App
        {
            get { return (IApplication)typeof(AddInStartupObject).Assembly.GetType("BradaVik.ArcMap").GetProperty("Application").GetValue(null); }
        }

        public static IMap Map
        {
            get { return ((IMxDocument)App.Document).FocusMap; }
        }

        public static ToolActivate ToolActivate
        {
            get { return (ToolActivate)AddIn.Commands.Single(c => c.Name == ToolActivateId).Command; }
        }

        // a click on ToolActivate: the modal disclaimer is agreed to; returns the dashboard it shows
        public static DashboardWindow Start()
        {
            Assert.Contains("DisclaimerWindow", ClosingDialogs(ToolActivate.Click));
            return Application.OpenForms.OfType<DashboardWindow>().Single(d => !d.IsDisposed);
        }

        // runs a job that shows modal windows; answers each with OK and returns what describe tells of each (its type)
        public static List<string> ClosingDialogs(Action job, Func<Form, string> describe = null)
        {
            List<string> shown = new List<string>();
            Timer closer = new Timer { Interval = 50 };
            closer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    shown.Add(describe == null ? dialog.GetType().Name : describe(dialog));
                    dialog.DialogResult = DialogResult.OK;
                }
            };
            closer.Start();
            try { job(); }
            finally { closer.Dispose(); }
            return shown;
        }

        public static void CloseDashboards()
        {
            foreach (DashboardWindow dashboard in Application.OpenForms.OfType<DashboardWindow>().ToList())
                dashboard.Close();
        }

        // a non-public member of the add-in, its exception unwrapped: a static one of the type named, or one of the target
        public static object Call(string type, string method, params object[] args)
        {
            return Invoke(typeof(DashboardWindow).Assembly.GetType(type), null, method, args);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return Invoke(target.GetType(), target, method, args);
        }

        static object Invoke(Type type, object target, string method, object[] args)
        {
            try
            {
                return type.GetMethod(method, BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    // the project data the tests lay out as the add-in's runs leave it: geodatabase copies, their rows, ASCII grids
    static class ProjectData
    {
        // copies a folder's files but compiled python; edit, where given, rewrites each file's text
        public static void Copy(string from, string to, Func<string, string> edit = null)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                if (edit != null)
                    File.WriteAllText(Path.Combine(to, Path.GetFileName(file)), edit(File.ReadAllText(file)));
                else if (!file.EndsWith(".pyc"))
                    File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
        }

        // rows of a table (or feature class) of a geodatabase in the stand-in's format
        public static void AddRows(string gdb, string table, params string[] rows)
        {
            string file = Path.Combine(gdb, table + ".xml");
            File.WriteAllText(file, File.ReadAllText(file).Replace("</table>", string.Concat(rows) + "</table>"));
        }

        // an ASCII grid of cols x rows cells from its lower-left corner; the value at a cell's column and row (row 0 on top)
        public static void WriteGrid(string file, int cols, int rows, double xll, double yll, double cellsize, Func<int, int, double> value)
        {
            StringBuilder text = new StringBuilder(string.Format(CultureInfo.InvariantCulture,
                "ncols {0}\nnrows {1}\nxllcorner {2}\nyllcorner {3}\ncellsize {4}\nNODATA_value -9999\n", cols, rows, xll, yll, cellsize));
            for (int row = 0; row < rows; row++)
                text.Append(string.Join(" ", Enumerable.Range(0, cols).Select(col => value(col, row).ToString("0.###", CultureInfo.InvariantCulture)))).Append("\n");
            File.WriteAllText(file, text.ToString());
        }
    }

    [Collection("Dam-break add-in")]
    public class AddinStartTests : IDisposable
    {
        public void Dispose()
        {
            AddinHost.CloseDashboards();
        }

        [Fact]
        public void ToolActivate_ShowsTheDisclaimerThenTheDashboard_AndSetsThePathsFromTheInstallFolder()
        {
            ToolActivate toolActivate = AddinHost.ToolActivate;
            CommandBarsClass commandBars = (CommandBarsClass)AddinHost.App.Document.CommandBars;
            if (commandBars.Find(AddinHost.MapPanelLoaderId) == null) // as ArcMap knows it when EAP Mapping is installed
                commandBars.AddCommand(new CommandItemClass(AddinHost.App, AddinHost.MapPanelLoaderId, "EAP Mapping", ""));

            toolActivate.Update();
            Assert.True(toolActivate.Enabled);
            DashboardWindow dashboard = AddinHost.Start();

            Assert.True(dashboard.Visible);
            Assert.True(dashboard.IsMdiContainer);
            Assert.Null(AddinHost.App.CurrentTool);
            Assert.Equal(AddinHost.Folder, StudyManager.AssemblyPath);
            Assert.Equal(Path.Combine(AddinHost.Folder, "Resources"), StudyManager.ResourcesPath);
            Assert.Equal(Path.Combine(AddinHost.Folder, "Integration", "EAPDevelopment"), StudyManager.EAPDevelopmentToolPath);
            Assert.Equal(Path.Combine(AddinHost.Folder, "XML", "preferences.xml"), StudyManager.PreferenceXmlTemplatePath);
            Assert.Equal(Path.Combine(Path.GetDirectoryName(AddinHost.Folder), "{20BA5CA7-4275-671A-081E-568266548867}"), StudyManager.EAPMappingToolPath);
            ICommandBar standard = (ICommandBar)commandBars.Find(CommandBarsClass.StandardToolBar);
            Assert.NotNull(standard.Find(AddinHost.MapPanelLoaderId));
        }

        [Fact]
        public void ToolActivate_KeepsOneDashboard_AndMakesANewOneOnceItIsClosed()
        {
            DashboardWindow first = AddinHost.Start();
            Assert.Same(first, AddinHost.Start());

            first.Close();
            DashboardWindow second = AddinHost.Start();

            Assert.True(first.IsDisposed);
            Assert.NotSame(first, second);
        }
    }
}
