using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace EAPDocGen.My
{
    // The VB "My" object DocGenMain calls (My.Computer.FileSystem): the VB compiler generates it, the C# conversion left it out.
    [HideModuleName(), StandardModule()]
    internal static class MyProject
    {
        private static readonly Microsoft.VisualBasic.Devices.Computer m_Computer = new Microsoft.VisualBasic.Devices.Computer();

        internal static Microsoft.VisualBasic.Devices.Computer Computer
        {
            get { return m_Computer; }
        }
    }
}
