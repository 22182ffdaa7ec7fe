// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.DataSourcesRaster: only the types and members the add-in calls.
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.DataSourcesRaster
{
    public interface IRaster2
    {
        object GetPixelValue(int iBand, int iColumn, int iRow);
        IRasterDataset RasterDataset { get; }
        int ToPixelColumn(double MapX);
        int ToPixelRow(double MapY);
    }

    public interface IRasterProps
    {
        IPnt MeanCellSize();
    }

    public interface IRasterWorkspace
    {
        IRasterDataset OpenRasterDataset(string Name);
    }

    public interface IRasterWorkspace2 : IRasterWorkspace
    {
    }

    /// <summary>ArcObjects' RasterWorkspaceFactory coclass: a folder of ESRI ASCII grids (.asc).</summary>
    public class RasterWorkspaceFactory : IWorkspaceFactory2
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

    public class RasterWorkspaceFactoryClass : RasterWorkspaceFactory
    {
    }
}
