using System;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using BradaVik.Models;

namespace BradaVik.Helpers
{
    /// <summary>
    /// Copies the layers and grids of an outside model into the current project's geodatabase.
    /// </summary>
    public static class ImportHelper
    {
        /// <summary>
        /// Replaces the project's cross sections (S_Dams_XS_Ln) by the outside model's and writes their results for the scenario
        /// (L_Dams_XS_MDL_Results) from the mapped fields; false when the cross-section ID field is not in the feature class.
        /// </summary>
        public static bool ImportCrossSectionFeatureClass(IFeatureClass sourceFC, string xsIdFieldName, string stationFieldName, string wseFieldName,
            string peakTimeFieldName, string arrivalTimeFieldName, string durationFieldName, string scenarioId, string timeUnit)
        {
            int xsIdIndex = sourceFC.FindField(xsIdFieldName);
            if (xsIdIndex < 0)
            {
                return false;
            }

            IProjectModel project = StudyManager.CurrentStudy.Projects.CurrentProject;
            IFeatureClass xsFC = project.DatabaseService.OpenDamXSFeatureClass();
            ITable resultsTable = project.DatabaseService.OpenDamsXsMdlResultsTable();

            project.DatabaseService.StartEditing();
            ((ITable)xsFC).DeleteSearchedRows(null);
            IQueryFilter queryFilter = new QueryFilterClass();
            queryFilter.WhereClause = string.Format("{0} = '{1}'", DamBreachDataService.ResultsScenarioIdFieldName, scenarioId.Replace("'", "''"));
            resultsTable.DeleteSearchedRows(queryFilter);

            IFeatureCursor featureCursor = sourceFC.Search(null, false);
            IFeature sourceFeature = featureCursor.NextFeature();
            while (sourceFeature != null)
            {
                if (!Convert.IsDBNull(sourceFeature.get_Value(xsIdIndex)))
                {
                    string xsId = Convert.ToString(sourceFeature.get_Value(xsIdIndex));
                    object station = GetNumericValue(sourceFeature, stationFieldName);

                    IFeature xsFeature = xsFC.CreateFeature();
                    IGeometry shape = sourceFeature.ShapeCopy;
                    shape.Project(((IGeoDataset)xsFC).SpatialReference);
                    xsFeature.Shape = shape;
                    xsFeature.set_Value(xsFC.FindField(DamBreachDataService.XsIdFieldName), xsId);
                    xsFeature.set_Value(xsFC.FindField(DamBreachDataService.XsDamIdFieldName), project.NIDID);
                    xsFeature.set_Value(xsFC.FindField(DamBreachDataService.XsStreamStationFieldName), station);
                    xsFeature.set_Value(xsFC.FindField(DamBreachDataService.XsDsDistanceFieldName), station);
                    xsFeature.Store();

                    IRow resultsRow = resultsTable.CreateRow();
                    resultsRow.set_Value(resultsTable.FindField(DamBreachDataService.ResultsXsIdFieldName), xsId);
                    resultsRow.set_Value(resultsTable.FindField(DamBreachDataService.ResultsDamIdFieldName), project.NIDID);
                    resultsRow.set_Value(resultsTable.FindField(DamBreachDataService.ResultsWseFieldName), GetNumericValue(sourceFeature, wseFieldName));
                    resultsRow.set_Value(resultsTable.FindField(DamBreachDataService.ResultsTimePeakFieldName), GetNumericValue(sourceFeature, peakTimeFieldName));
                    resultsRow.set_Value(resultsTable.FindField(DamBreachDataService.ResultsTimeArrivalFieldName), GetNumericValue(sourceFeature, arrivalTimeFieldName));
                    resultsRow.set_Value(resultsTable.FindField(DamBreachDataService.ResultsTimeDurationFieldName), GetNumericValue(sourceFeature, durationFieldName));
                    resultsRow.set_Value(resultsTable.FindField(DamBreachDataService.ResultsScenarioIdFieldName), scenarioId);
                    resultsRow.set_Value(resultsTable.FindField(DamBreachDataService.ResultsTimeUnitFieldName), string.IsNullOrEmpty(timeUnit) ? DamBreachDataService.ResultsTimeUnitFieldValue : timeUnit);
                    resultsRow.Store();
                }
                sourceFeature = featureCursor.NextFeature();
            }
            MemoryHelper.ReleaseMemoryImmediately(featureCursor);
            project.DatabaseService.StopEditing();
            return true;
        }

        /// <summary>
        /// Replaces the project's downstream river (S_DS_River_Ln) by the outside model's.
        /// </summary>
        public static bool ImportRiverFeatureClass(IFeatureClass sourceFC)
        {
            IProjectModel project = StudyManager.CurrentStudy.Projects.CurrentProject;
            IFeatureClass riverFC = project.DatabaseService.OpenDsRiverFeatureClass();

            project.DatabaseService.StartEditing();
            ((ITable)riverFC).DeleteSearchedRows(null);
            LayerManager.CopyGeometry(sourceFC, riverFC);
            project.DatabaseService.StopEditing();
            return true;
        }

        /// <summary>
        /// Replaces the scenario's downstream inundation polygons (S_DS_Inundation_Ar) by the outside model's.
        /// </summary>
        public static bool ImportInundationFeatureClass(IFeatureClass sourceFC, string scenarioId)
        {
            IProjectModel project = StudyManager.CurrentStudy.Projects.CurrentProject;
            IFeatureClass inundationFC = project.DatabaseService.OpenDSInundationArFeatureClass();
            int scenarioIdIndex = inundationFC.FindField(DamBreachDataService.DsInundationScenarioFieldName);

            project.DatabaseService.StartEditing();
            IQueryFilter queryFilter = new QueryFilterClass();
            queryFilter.WhereClause = string.Format("{0} = '{1}'", DamBreachDataService.DsInundationScenarioFieldName, scenarioId.Replace("'", "''"));
            ((ITable)inundationFC).DeleteSearchedRows(queryFilter);

            IFeatureCursor featureCursor = sourceFC.Search(null, false);
            IFeature sourceFeature = featureCursor.NextFeature();
            while (sourceFeature != null)
            {
                IFeature inundationFeature = inundationFC.CreateFeature();
                IGeometry shape = sourceFeature.ShapeCopy;
                shape.Project(((IGeoDataset)inundationFC).SpatialReference);
                inundationFeature.Shape = shape;
                inundationFeature.set_Value(scenarioIdIndex, scenarioId);
                inundationFeature.Store();
                sourceFeature = featureCursor.NextFeature();
            }
            MemoryHelper.ReleaseMemoryImmediately(featureCursor);
            project.DatabaseService.StopEditing();
            return true;
        }

        /// <summary>
        /// Saves a raster into the project geodatabase under the given name (replacing one of that name) and adds it to the map.
        /// </summary>
        public static void ImportRaster(string rasterName, IRaster raster)
        {
            IProjectModel project = StudyManager.CurrentStudy.Projects.CurrentProject;
            project.DatabaseService.DeleteRasterDataset(rasterName);
            RasterHelper.SaveAsWithCompression((ISaveAs2)raster, project.DatabaseService.damBreachDatabasePath, rasterName);
            LayerManager.AddLayer(project.DatabaseService.OpenRasterDataset(rasterName));
        }

        private static object GetNumericValue(IFeature feature, string fieldName)
        {
            int fieldIndex = feature.Fields.FindField(fieldName);
            if (fieldIndex < 0 || Convert.IsDBNull(feature.get_Value(fieldIndex)))
            {
                return DBNull.Value;
            }
            return Convert.ToDouble(feature.get_Value(fieldIndex), System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
