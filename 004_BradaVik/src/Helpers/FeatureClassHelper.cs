using System.IO;
using ESRI.ArcGIS.Geodatabase;

namespace BradaVik.Helpers
{
    public static class FeatureClassHelper
    {
        /// <summary>
        /// Open a feature class by its full path (a shapefile or a feature class in a geodatabase)
        /// </summary>
        /// <param name="featureClassPath">full path of the feature class</param>
        public static IFeatureClass OpenFeatureClass(string featureClassPath)
        {
            IFeatureWorkspace featureWorkspace = (IFeatureWorkspace)WorkspaceHelper.OpenFeatureWorkspace(Path.GetDirectoryName(featureClassPath));
            return featureWorkspace.OpenFeatureClass(Path.GetFileNameWithoutExtension(featureClassPath));
        }
    }
}
