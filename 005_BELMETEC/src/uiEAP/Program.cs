using System;
using System.IO;
using System.Windows.Forms;

namespace uiEAP
{
    static class Program
    {
        /// <summary>
        /// Starts EAP Development: the MDI shell, with the .eap named on the command line (if any) open.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var mdi = new MDIMain();
            foreach (string arg in args)
            {
                if (File.Exists(arg))
                {
                    mdi.Shown += (sender, e) => mdi.OpenFile(Path.GetFullPath(arg));
                }
            }
            Application.Run(mdi);
        }
    }
}
