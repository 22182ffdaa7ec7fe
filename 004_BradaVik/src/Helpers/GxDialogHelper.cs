using System;
using System.IO;
using System.Windows.Forms;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace BradaVik.Helpers
{
    /// <summary>
    /// Browse for a feature class or a raster dataset of a workspace folder (file geodatabase, shapefile or raster folder).
    /// </summary>
    public static class GxDialogHelper
    {
        /// <summary>
        /// Let the user pick a feature class of the given geometry type; null on cancel.
        /// </summary>
        public static IFeatureClass OpenFeatureClass(string title, int parentHWnd, esriGeometryType geometryType, out bool isShapefile)
        {
            isShapefile = false;
            string datasetPath = BrowseDataset(title, parentHWnd, "Feature classes (*.xml)|*.xml");
            if (datasetPath == null)
            {
                return null;
            }

            string workspacePath = Path.GetDirectoryName(datasetPath);
            isShapefile = !workspacePath.EndsWith(".gdb", StringComparison.OrdinalIgnoreCase);
            IFeatureClass featureClass = ((IFeatureWorkspace)WorkspaceHelper.OpenFeatureWorkspace(workspacePath)).OpenFeatureClass(Path.GetFileNameWithoutExtension(datasetPath));
            if (featureClass.ShapeType != geometryType)
            {
                throw new Exception(string.Format("{0} is not a {1} feature class.", ((IDataset)featureClass).Name, geometryType));
            }
            return featureClass;
        }

        /// <summary>
        /// Let the user pick a raster dataset; null on cancel.
        /// </summary>
        public static IRasterDataset OpenRasterDataset(string title, int parentHWnd)
        {
            string datasetPath = BrowseDataset(title, parentHWnd, "Raster datasets (*.asc)|*.asc");
            if (datasetPath == null)
            {
                return null;
            }

            IRasterWorkspace rasterWorkspace = (IRasterWorkspace)WorkspaceHelper.OpenRasterWorkspace(Path.GetDirectoryName(datasetPath));
            return rasterWorkspace.OpenRasterDataset(Path.GetFileName(datasetPath));
        }

        private static string BrowseDataset(string title, int parentHWnd, string filter)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = title;
                dialog.Filter = filter;
                dialog.CheckFileExists = true;
                if (dialog.ShowDialog(parentHWnd == 0 ? null : Control.FromHandle(new IntPtr(parentHWnd))) != DialogResult.OK)
                {
                    return null;
                }
                return dialog.FileName;
            }
        }
    }
}
