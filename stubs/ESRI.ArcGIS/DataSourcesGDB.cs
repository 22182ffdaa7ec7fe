// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.DataSourcesGDB: only the types and members the add-in calls.
using System;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.DataSourcesGDB
{
    /// <summary>File geodatabase: a folder "name.gdb" in the stand-in's plain format (FORMAT.md).</summary>
    public class FileGDBWorkspaceFactoryClass : IWorkspaceFactory2
    {
        public IWorkspace OpenFromFile(string fileName, int hWnd) { return WorkspaceClass.OpenFolder(fileName, false); }

        public IWorkspace Open(IPropertySet ConnectionProperties, int hWnd)
        {
            return OpenFromFile((string)((PropertySetClass)ConnectionProperties).GetProperty("DATABASE"), hWnd);
        }

        public IWorkspaceName Create(string parentDirectory, string Name, IPropertySet ConnectionProperties, int hWnd)
        {
            string path = System.IO.Path.Combine(parentDirectory, Name.EndsWith(Extension, StringComparison.OrdinalIgnoreCase) ? Name : Name + Extension);
            if (System.IO.Directory.Exists(path)) throw new System.Runtime.InteropServices.COMException(path + " already exists.", unchecked((int)0x80040352));
            System.IO.Directory.CreateDirectory(path);
            WorkspaceClass ws = WorkspaceClass.OpenFolder(path, false);
            ws.SaveWorkspaceFile();
            return (IWorkspaceName)((IDataset)ws).FullName;
        }

        protected virtual string Extension { get { return ".gdb"; } }
    }

    /// <summary>Personal geodatabase: the same plain format in a folder "name.mdb".</summary>
    public class AccessWorkspaceFactoryClass : FileGDBWorkspaceFactoryClass
    {
        protected override string Extension { get { return ".mdb"; } }
    }

    /// <summary>In-memory workspace: tables and feature classes that are never written.</summary>
    public class InMemoryWorkspaceFactoryClass : IWorkspaceFactory
    {
        public IWorkspaceName Create(string parentDirectory, string Name, IPropertySet ConnectionProperties, int hWnd)
        {
            return (IWorkspaceName)((IDataset)new WorkspaceClass(null, Name, false)).FullName;
        }

        public IWorkspace Open(IPropertySet ConnectionProperties, int hWnd) { return new WorkspaceClass(null, "InMemory", false); }

        public IWorkspace OpenFromFile(string fileName, int hWnd) { return new WorkspaceClass(null, fileName, false); }
    }

    /// <summary>Scratch workspace: a new file geodatabase folder under the temporary folder.</summary>
    public class ScratchWorkspaceFactoryClass : IScratchWorkspaceFactory
    {
        public IWorkspace CreateNewScratchWorkspace()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ArcObjectsScratch");
            System.IO.Directory.CreateDirectory(dir);
            IWorkspaceName name = new FileGDBWorkspaceFactoryClass().Create(dir, "scratch" + Guid.NewGuid().ToString("N").Substring(0, 8), null, 0);
            return (IWorkspace)((IName)name).Open();
        }
    }

    /// <summary>ArcSDE: no database server stands behind the stand-in; connecting fails as without a network.</summary>
    public class SdeWorkspaceFactoryClass : IWorkspaceFactory2
    {
        public IWorkspace OpenFromFile(string fileName, int hWnd) { throw new System.Runtime.InteropServices.COMException("Failed to connect to the database server: " + fileName, unchecked((int)0x80040216)); }
        public IWorkspace Open(IPropertySet ConnectionProperties, int hWnd) { throw new System.Runtime.InteropServices.COMException("Failed to connect to the database server.", unchecked((int)0x80040216)); }
        public IWorkspaceName Create(string parentDirectory, string Name, IPropertySet ConnectionProperties, int hWnd) { throw new System.Runtime.InteropServices.COMException("Failed to connect to the database server.", unchecked((int)0x80040216)); }
    }
}
