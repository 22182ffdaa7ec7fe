// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.DataSourcesFile: only the types and members the add-in calls.
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.DataSourcesFile
{
    /// <summary>Shapefile folder: feature classes in the stand-in's plain format (FORMAT.md), object ids in "FID".</summary>
    public class ShapefileWorkspaceFactoryClass : IWorkspaceFactory2
    {
        public IWorkspace OpenFromFile(string fileName, int hWnd) { return WorkspaceClass.OpenFolder(fileName, true); }

        public IWorkspace Open(IPropertySet ConnectionProperties, int hWnd)
        {
            return OpenFromFile((string)((PropertySetClass)ConnectionProperties).GetProperty("DATABASE"), hWnd);
        }

        public IWorkspaceName Create(string parentDirectory, string Name, IPropertySet ConnectionProperties, int hWnd)
        {
            string path = System.IO.Path.Combine(parentDirectory, Name);
            System.IO.Directory.CreateDirectory(path);
            return (IWorkspaceName)((IDataset)WorkspaceClass.OpenFolder(path, true)).FullName;
        }
    }

    /// <summary>TIN folder: a plain folder workspace (TINs are plain in the stand-in).</summary>
    public class TinWorkspaceFactoryClass : IWorkspaceFactory
    {
        public IWorkspace OpenFromFile(string fileName, int hWnd) { return WorkspaceClass.OpenFolder(fileName, false); }
        public IWorkspace Open(IPropertySet ConnectionProperties, int hWnd) { return OpenFromFile((string)((PropertySetClass)ConnectionProperties).GetProperty("DATABASE"), hWnd); }

        public IWorkspaceName Create(string parentDirectory, string Name, IPropertySet ConnectionProperties, int hWnd)
        {
            string path = System.IO.Path.Combine(parentDirectory, Name);
            System.IO.Directory.CreateDirectory(path);
            return (IWorkspaceName)((IDataset)WorkspaceClass.OpenFolder(path, false)).FullName;
        }
    }
}
