/*
 * Static helpers that copy a raster dataset into a file geodatabase, open a raster dataset from a
 * workspace path, and run the CalculateStatistics geoprocessing tool on a raster path. Both save
 * paths open the target workspace through WorkspaceHelper.OpenFileGDBWorkspace and call
 * SaveAsRasterDataset with format "GDB" and a new RasterStorageDefClass. Opening picks the
 * workspace interface from the path's ending.
 */
#region

using System;
using ESRI.ArcGIS.DataSourcesRaster; //IRaster2
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geoprocessing;
using ESRI.ArcGIS.Geoprocessor; //Geoprocessor
using ESRI.ArcGIS.CatalogUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesGDB; //RasterWorkSpaceFactory
#endregion

namespace BradaVik.Helpers
{
    public static class RasterHelper
    {
        /// <summary>
        /// The dataset must also implement ISaveAs2, or the cast throws. Storage here is PackBits
        /// compression, quality 30, tiled in 64 by 64 cells, and the new dataset is not returned.
        /// </summary>
        public static void SaveAsWithCompression(IRasterDataset rasterDataset, string outputGdbPath, string outRasterName)
        {
            ISaveAs2 rasterSaveAs = (ISaveAs2)rasterDataset;

            IRasterStorageDef2 rasterStorageDef = new RasterStorageDefClass();
            rasterStorageDef.CompressionType = esriRasterCompressionType.esriRasterCompressionPackBits;
            rasterStorageDef.CompressionQuality = 30;
            rasterStorageDef.Tiled = true;
            rasterStorageDef.TileHeight = 64;
            rasterStorageDef.TileWidth = 64;

            var outputWorkspace = WorkspaceHelper.OpenFileGDBWorkspace(outputGdbPath);
            rasterSaveAs.SaveAsRasterDataset(outRasterName,outputWorkspace,"GDB",rasterStorageDef);
        }

        #region Save as dataset with compression
        public static IRasterDataset SaveAsWithCompression(ISaveAs2 saveAs, string outputGdbPath, string outRasterName)
        {
            // Forwards fixed values of 30, true, 128 and 128 to the longer overload and returns
            // its new dataset.
            return SaveAsWithCompression(saveAs, outputGdbPath, outRasterName, 30, true, 128, 128);
        }

        public static IRasterDataset SaveAsWithCompression(ISaveAs2 saveAs, string outputGdbPath, string outRasterName, int compressionQuality, bool tiled, int tileHeight, int tileWidth)
        {
            // Only the pyramid level is set on this storage definition before saving.
            IRasterStorageDef2 storageDef = new RasterStorageDefClass();
            storageDef.PyramidLevel = 0;

            var outputWorkspace = WorkspaceHelper.OpenFileGDBWorkspace(outputGdbPath);
            var outputRasterDataset = saveAs.SaveAsRasterDataset(outRasterName, outputWorkspace, "GDB", storageDef);

            return outputRasterDataset;
        }
        #endregion

        #region Open raster dataset
        public static IRasterDataset OpenRasterDataset(string rasterDatasetFilePath, string rdsName)
        {
            // Paths ending in .gdb, .mdb or .sde are opened through IRasterWorkspaceEx, and any
            // other path through IRasterWorkspace2. The match is case-sensitive, so a path ending
            // in ".GDB" takes the second branch.
            if (rasterDatasetFilePath.EndsWith(".gdb") || rasterDatasetFilePath.EndsWith(".mdb") || rasterDatasetFilePath.EndsWith(".sde"))
            {
                var rw = (IRasterWorkspaceEx)WorkspaceHelper.OpenRasterWorkspace(rasterDatasetFilePath);
                return rw.OpenRasterDataset(rdsName);
            }
            else
            {
                var rw = (IRasterWorkspace2)WorkspaceHelper.OpenRasterWorkspace(rasterDatasetFilePath);
                return rw.OpenRasterDataset(rdsName);
            }
        }
        #endregion

        public static void CalculateRasterStatistics(string rasterPath)
        {
            var executer = new GeoProcessingToolExecuter();
            // In the CalculateStatistics tool the two 1 values are the x and y skip factors, so
            // every cell is sampled, and "#" keeps the default for ignored values.
            executer.Execute("CalculateStatistics", true, new object[] { rasterPath, 1, 1, "#" });
        }

    }

}
