using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml.Linq;
using BradaVik;
using BradaVik.Models;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ArcMap = BradaVik.ArcMap;

namespace EAP.Mapping
{
    /// <summary>
    /// Helpers of MapPanelManager: the tool's map files, the project data beside the output folder (the project's
    /// EAPMapping folder; its GISDATA folder holds the dam-break geodatabase with the structures, the scenarios and
    /// the result rasters), callout graphics, the layers of the map and the ArcGIS Python scripts.
    /// </summary>
    public static class Utilities
    {
        #region Map files
        public static string GetAssemblyDirectoryMapFilesPath()
        {
            //the EAP Mapping tool's folder in the add-in cache holds the map templates and the python scripts
            return Path.Combine(StudyManager.EAPMappingToolPath, "MapFiles");
        }

        public static void CopyFilesToFolder(string srcFolder, string destFolder)
        {
            //a file already in the output folder is the user's (e.g. the map document he works on): keep it
            foreach (string srcFile in Directory.GetFiles(srcFolder))
            {
                string destFile = Path.Combine(destFolder, Path.GetFileName(srcFile));
                if (!File.Exists(destFile))
                    File.Copy(srcFile, destFile);
            }
        }
        #endregion

        #region Project data
        private static string GetGISDataFolderPath()
        {
            return Path.GetFullPath(Path.Combine(new Preferences().OutputLocation, "..", ProjectModel.GISDATAFolderName));
        }

        public static bool GetStructures(out List<StructurePointEntity> structures)
        {
            structures = new List<StructurePointEntity>();
            try
            {
                //the structure points the dam-break run writes into the project geodatabase
                IWorkspaceFactory workspaceFactory = new FileGDBWorkspaceFactoryClass();
                IFeatureWorkspace featureWorkspace = (IFeatureWorkspace)workspaceFactory.OpenFromFile(Path.Combine(GetGISDataFolderPath(), "DamBreach.gdb"), 0);
                IFeatureClass structureFC = featureWorkspace.OpenFeatureClass(DamBreachDataService.StructurePtFCName);
                int nameIndex = structureFC.FindField("STRUC_NAME");
                int floodTimeIndex = structureFC.FindField("FLOOD_TIME");
                int depthIndex = structureFC.FindField("DEPTH_FLOOD");
                int durationIndex = structureFC.FindField("INUN_DURATION");
                int timeUnitIndex = structureFC.FindField("TIME_UNIT");

                IFeatureCursor cursor = structureFC.Search(null, false);
                IFeature feature = cursor.NextFeature();
                while (feature != null)
                {
                    StructurePointEntity structure = new StructurePointEntity();
                    structure.structure_point = feature.Shape as IPoint;
                    structure.struc_name = Convert.ToString(feature.get_Value(nameIndex));
                    structure.flood_time = ToDouble(feature.get_Value(floodTimeIndex));
                    structure.depth_flood = ToDouble(feature.get_Value(depthIndex));
                    structure.inun_duration = ToDouble(feature.get_Value(durationIndex));
                    structure.time_unit = Convert.ToString(feature.get_Value(timeUnitIndex));
                    structures.Add(structure);
                    feature = cursor.NextFeature();
                }
                return true;
            }
            catch (Exception ex)
            {
                StudyManager.LogException(ex);
                return false;
            }
        }

        private static double ToDouble(object value)
        {
            if (value == null || value is DBNull)
                return 0;
            return Convert.ToDouble(value);
        }

        private static IScenariosModel GetScenariosModel()
        {
            DamBreachDataService dbService = new DamBreachDataService();
            dbService.Connect(Path.Combine(GetGISDataFolderPath(), "DamBreach.gdb"));
            return dbService.GetScenariosModel();
        }

        public static string GetScenarioId()
        {
            //the scenario the dashboard made active, else the project's last scenario
            try
            {
                IProjectModel project = StudyManager.CurrentStudy == null ? null : StudyManager.CurrentStudy.Projects.CurrentProject;
                if (project != null && project.ActiveScenarioModel != null)
                    return project.ActiveScenarioModel.ScenarID;

                IScenarioModel scenario = GetScenariosModel().GetLastScenario();
                if (scenario != null)
                    return scenario.ScenarID;
            }
            catch (Exception ex)
            {
                StudyManager.LogException(ex);
            }
            return string.Empty;
        }

        public static string GetScenarioLabel(string scenarioId)
        {
            string eventID, releaseType, reservoirCondition;
            try
            {
                GetScenariosModel().GetDescriptiveScenarioID(scenarioId, out eventID, out releaseType, out reservoirCondition);
            }
            catch (Exception ex)
            {
                StudyManager.LogException(ex);
                return string.Empty;
            }
            return (eventID + " " + releaseType + " " + reservoirCondition).Trim();
        }

        public static double GetFileGDBRasterValueAtPoint(string fileGDB, string rasterName, IPoint point)
        {
            //a relative path is relative to the map document's folder, the output folder
            string gdbPath = Path.GetFullPath(Path.Combine(new Preferences().OutputLocation, fileGDB));
            IWorkspaceFactory workspaceFactory = new FileGDBWorkspaceFactoryClass();
            IRasterWorkspaceEx rasterWorkspace = (IRasterWorkspaceEx)workspaceFactory.OpenFromFile(gdbPath, 0);
            IRasterDataset rasterDataset = rasterWorkspace.OpenRasterDataset(rasterName);

            IRasterLayer rasterLayer = new RasterLayerClass();
            rasterLayer.CreateFromDataset(rasterDataset);
            IRaster2 raster = (IRaster2)rasterLayer.Raster;
            int colIndex = raster.ToPixelColumn(point.X);
            int rowIndex = raster.ToPixelRow(point.Y);
            if (rowIndex < 0 || colIndex < 0 || rowIndex >= rasterLayer.RowCount || colIndex >= rasterLayer.ColumnCount)
                return 0;
            return ToDouble(raster.GetPixelValue(0, colIndex, rowIndex));
        }
        #endregion

        #region Map
        public static IElement CalloutGraphic(IPoint point, string label)
        {
            ITextSymbol textSymbol = new TextSymbolClass();
            textSymbol.Size = 8;
            textSymbol.HorizontalAlignment = esriTextHorizontalAlignment.esriTHACenter;
            textSymbol.VerticalAlignment = esriTextVerticalAlignment.esriTVABottom;

            ITextElement textElement = new TextElementClass();
            textElement.Symbol = textSymbol;
            textElement.Text = label;

            IElement element = (IElement)textElement;
            element.Geometry = point;
            return element;
        }

        public static void RefreshAllDataFrames()
        {
            ArcMap.Document.ActiveView.Refresh();
        }

        internal static ILayer FindLayer(string layerName)
        {
            IMap map = ArcMap.Document.FocusMap;
            IEnumLayer layers = map.get_Layers(null, true);
            ILayer layer = layers.Next();
            while (layer != null)
            {
                if (layer.Name == layerName)
                    return layer;
                layer = layers.Next();
            }
            return null;
        }

        public static void SetLayerNameAndZoom(string layerName, string newName)
        {
            ILayer layer = FindLayer(layerName);
            if (layer == null)
                return;
            layer.Name = newName;
            if (layer is IGeoDataset)
                ArcMap.Document.ActiveView.Extent = ((IGeoDataset)layer).Extent;
            ArcMap.Document.UpdateContents();
            RefreshAllDataFrames();
        }

        public static void DeleteShapefile(string shapefilePath)
        {
            string name = Path.GetFileNameWithoutExtension(shapefilePath);
            IWorkspaceFactory workspaceFactory = new ShapefileWorkspaceFactoryClass();
            IWorkspace workspace = workspaceFactory.OpenFromFile(Path.GetDirectoryName(shapefilePath), 0);
            if (((IWorkspace2)workspace).get_NameExists(esriDatasetType.esriDTFeatureClass, name))
            {
                IDataset dataset = (IDataset)((IFeatureWorkspace)workspace).OpenFeatureClass(name);
                dataset.Delete();
            }
        }

        public static void AddLayerToAllDataFrames(string layerFilePath)
        {
            //the layer file names the layer and its shapefile, beside the layer file
            XElement layerFile = XElement.Load(layerFilePath);
            string layerName = (string)layerFile.Attribute("name");
            string source = Path.Combine(Path.GetDirectoryName(layerFilePath), (string)layerFile.Attribute("source"));

            IWorkspaceFactory workspaceFactory = new ShapefileWorkspaceFactoryClass();
            IWorkspace workspace = workspaceFactory.OpenFromFile(Path.GetDirectoryName(source), 0);
            //a layer whose data source is missing would show broken: leave it out
            if (!((IWorkspace2)workspace).get_NameExists(esriDatasetType.esriDTFeatureClass, Path.GetFileNameWithoutExtension(source)))
                return;
            IFeatureLayer featureLayer = new FeatureLayerClass();
            featureLayer.FeatureClass = ((IFeatureWorkspace)workspace).OpenFeatureClass(Path.GetFileNameWithoutExtension(source));
            featureLayer.Name = layerName;

            IMap map = ArcMap.Document.FocusMap;
            ILayer oldLayer = FindLayer(layerName);
            if (oldLayer != null)
                map.DeleteLayer(oldLayer);
            map.AddLayer(featureLayer);
            ArcMap.Document.UpdateContents();
        }
        #endregion

        #region Python
        public static void ExecuteCommand(object command)
        {
            ProcessStartInfo procStartInfo = new ProcessStartInfo("/bin/sh", "-c '" + command.ToString().Replace("'", @"'\''") + "'");
            procStartInfo.UseShellExecute = false;
            procStartInfo.CreateNoWindow = true;
            procStartInfo.RedirectStandardOutput = true;
            procStartInfo.RedirectStandardError = true;
            //ArcGIS's python finds arcpy in the ArcGIS install; the tool's folder holds the arcpy the scripts use here
            procStartInfo.EnvironmentVariables["PYTHONPATH"] = StudyManager.EAPMappingToolPath;

            using (Process proc = Process.Start(procStartInfo))
            {
                System.Threading.Tasks.Task<string> errorsRead = proc.StandardError.ReadToEndAsync();
                string output = proc.StandardOutput.ReadToEnd();
                proc.WaitForExit();
                string errors = errorsRead.Result;
                StudyManager.LogService.Log("{0}", command + Environment.NewLine + output + errors);
                if (proc.ExitCode != 0)
                    throw new Exception("Python script failed: " + command + Environment.NewLine + errors);
            }
        }
        #endregion
    }
}
