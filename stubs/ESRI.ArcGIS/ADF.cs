// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.ADF: only the types and members the add-in calls.
using System;

namespace ESRI.ArcGIS.ADF
{
    /// <summary>Releases COM objects in ArcObjects; the stand-in's objects are managed, so there is nothing to release.</summary>
    public class ComReleaser : IDisposable
    {
        public void ManageLifetime(object o) { }
        public void Dispose() { }
    }
}

namespace ESRI.ArcGIS.ADF.CATIDs
{
    /// <summary>Component categories of ArcMap commands (the namespace is imported by the add-in).</summary>
    public static class MxCommands
    {
        public static void Register(string regKey) { }
    }
}
