// Stand-in for ArcMap.exe, the ArcGIS Desktop host program: a plain window that loads one add-in from its
// Config.esriaddinx, hands its startup object the IMxApplication hook, shows its commands and tools, a map area and a
// table of contents. Usage: mono ArcMap.exe [add-in folder or Config.esriaddinx] [data files to add to the map...]
// Without arguments it loads the dam-break add-in from its build output, 004_BradaVik/bin/Debug of this repository.
using System;
using System.IO;
using System.Windows.Forms;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Desktop.AddIns;

namespace ArcMap
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            string addInPath = args.Length > 0 ? args[0] : DefaultAddInFolder();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            MxApplicationClass application = new MxApplicationClass();
            MainForm form = new MainForm(application);
            application.hWnd = form.Handle.ToInt32();

            AddIn addIn = null;
            try
            {
                addIn = AddIn.Load(addInPath, application);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("ArcMap: the add-in at " + addInPath + " could not be loaded: " + ex.Message);
                MessageBox.Show("The add-in at " + addInPath + " could not be loaded:\n" + ex.Message, "ArcMap");
            }
            form.ShowAddIn(addIn);
            for (int i = 1; i < args.Length; i++)
                form.AddData(args[i]);

            Application.Run(form);
            if (addIn != null)
                addIn.Shutdown();
            return 0;
        }

        // <repository>/004_BradaVik/bin/Debug, seen from <repository>/stubs/ArcMap/bin/Debug/ArcMap.exe
        static string DefaultAddInFolder()
        {
            string exeFolder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            return Path.GetFullPath(Path.Combine(exeFolder, "..", "..", "..", "..", "004_BradaVik", "bin", "Debug"));
        }
    }
}
