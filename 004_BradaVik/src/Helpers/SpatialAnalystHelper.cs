/*
 * Directs a raster analysis environment's output into a given raster workspace.
 */
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.GeoAnalyst;

namespace BradaVik.Helpers
{
    public static class SpatialAnalystHelper
    {
        public static void SetOutWorkspace(IRasterAnalysisEnvironment spatialOperator, IRasterWorkspace rasterWs)
        {
            // The as cast gives null if the object lacks IWorkspace.
            spatialOperator.OutWorkspace = rasterWs as IWorkspace;
        }
    }
}
