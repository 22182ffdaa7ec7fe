using System.IO;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.Geodatabase;

namespace BradaVik.Helpers
{
    public static class FeatureClassHelper
    {
        /// <summary>
        /// Open a shapefile by its full path
        /// </summary>
        /// <param name="shapefilePath">full path of the .shp file</param>
        public static IFeatureClass OpenFeatureClass(string shapefilePath)
        {
            IWorkspaceFactory workspaceFactory = new ShapefileWorkspaceFactoryClass();
            IFeatureWorkspace featureWorkspace = (IFeatureWorkspace)workspaceFactory.OpenFromFile(Path.GetDirectoryName(shapefilePath), 0);
            return featureWorkspace.OpenFeatureClass(Path.GetFileNameWithoutExtension(shapefilePath));
        }
    }
}
