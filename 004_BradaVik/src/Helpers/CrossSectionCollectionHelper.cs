/*
 * Builds the cross-section list for one scenario by joining the current project's dam
 * cross-section feature class with its model results table. It first checks that every needed
 * field exists in both sources. It then walks every feature and looks up the matching result row
 * by DAMS_XS_ID and SCENAR_ID. It copies geometry, station, water surface elevation and timing
 * values into a CrossSectionModel. Models are keyed by their STREAM_STA distance in a sorted list,
 * so the returned ArrayList is ordered by increasing distance and holds at most one model per
 * distance.
 */
#region
using System;
using System.Collections;
using System.Collections.Generic;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
#endregion

namespace BradaVik.Helpers
{
    public static class CrossSectionCollectionHelper
    {
        /// <summary>
        /// Throws when a field is missing. Features with a null DAMS_XS_ID, no matching result row
        /// or a null STREAM_STA are skipped without notice, so the result can be empty.
        /// </summary>
        public static ArrayList CreateCrossSectionCollection(string scenarioId)
        {
            var mdlResultsManager = StudyManager.CurrentStudy.Projects.CurrentProject;
            var XSFeatureClass = mdlResultsManager.DatabaseService.OpenDamXSFeatureClass();
            var mdlResultTable = mdlResultsManager.DatabaseService.OpenDamsXsMdlResultsTable();

            #region find the index for feild of the SMPDBK original input file
            int indexSegmentNamePar = XSFeatureClass.FindField("DAMS_XS_ID");
            int indexRmDamsIdPar = XSFeatureClass.FindField("RM_DAMS_ID");
            int indexDistFromBreakPoint = XSFeatureClass.FindField("STREAM_STA");
            int indexDownStreamDist = XSFeatureClass.FindField("DS_DIST");


            int indexSegmentNamePar2 = mdlResultTable.FindField("DAMS_XS_ID");
            int indexRmDamsIdPar2 = mdlResultTable.FindField("RM_DAMS_ID");
            int indexFloodElevation = mdlResultTable.FindField("WSE");
            int indexTimeToMaxDepth = mdlResultTable.FindField("TIME_PK");
            int indexTimeToFlood = mdlResultTable.FindField("TIME_ARV");
            int indexTimeToDeflood = mdlResultTable.FindField("TIME_DUR");
            int indexScenarioId = mdlResultTable.FindField("SCENAR_ID");

            const string DAMS_XS_ID = "DAMS_XS_ID";
            const string RM_DAMS_ID = "RM_DAMS_ID";
            const string STREAM_STA = "STREAM_STA";
            const string WSE = "WSE";
            const string TIME_PK = "TIME_PK";
            const string TIME_ARV = "TIME_ARV";
            const string TIME_DUR = "TIME_DUR";
            const string SCENAR_ID = "SCENAR_ID";

            // FindField returns -1 for an absent field, so any negative index stops the build with
            // an exception naming that field.
            if (indexSegmentNamePar < 0) throw new Exception(string.Format("{0}: No such field found.", DAMS_XS_ID));
            if (indexRmDamsIdPar < 0) throw new Exception(string.Format("{0}: No such field found.", RM_DAMS_ID));
            if (indexDistFromBreakPoint < 0) throw new Exception(string.Format("{0}: No such field found.", STREAM_STA));
            if (indexDownStreamDist < 0) throw new Exception(string.Format("{0}: No such field found.", "DS_DIST"));

            if (indexSegmentNamePar2 < 0) throw new Exception(string.Format("{0}: No such field found.", DAMS_XS_ID));
            if (indexRmDamsIdPar2 < 0) throw new Exception(string.Format("{0}: No such field found.", RM_DAMS_ID));
            if (indexFloodElevation < 0) throw new Exception(string.Format("{0}: No such field found.", WSE));
            if (indexTimeToMaxDepth < 0) throw new Exception(string.Format("{0}: No such field found.", TIME_PK));
            if (indexTimeToFlood < 0) throw new Exception(string.Format("{0}: No such field found.", TIME_ARV));
            if (indexTimeToDeflood < 0) throw new Exception(string.Format("{0}: No such field found.", TIME_DUR));
            if (indexScenarioId < 0) throw new Exception(string.Format("{0}: No such field found.", SCENAR_ID));
            #endregion

            // Keyed by distance from the break point so enumerating Values yields models in
            // ascending station order.
            var XSModelDistListSorted = new SortedList<double, CrossSectionModel>();

            // A null filter returns every feature; false asks for a non-recycling cursor, so each
            // NextFeature gives a separate feature object.
            IFeatureCursor featureCursor = XSFeatureClass.Search(null, false);
            IFeature feature = featureCursor.NextFeature();
            while (feature != null)
            {
                if (Convert.IsDBNull(feature.Value[indexSegmentNamePar]) == false)
                {
                    IQueryFilter queryFilter = new QueryFilterClass();
                    // Single quotes in both values are doubled so they stay inside the SQL string
                    // literals, e.g. O'Neil becomes 'O''Neil'; a null scenarioId is treated as an
                    // empty string.
                    queryFilter.WhereClause = string.Format("{0} = '{1}' and {2} = '{3}'", DAMS_XS_ID, Convert.ToString(feature.Value[indexSegmentNamePar]).Replace("'", "''"), SCENAR_ID, (scenarioId ?? string.Empty).Replace("'", "''"));
                    ICursor cursor1 = mdlResultTable.Search(queryFilter, false);
                    // Only the first matching result row is read; further rows for the same cross
                    // section and scenario are ignored.
                    IRow row1 = cursor1.NextRow();

                    if (row1 != null)
                    {
                        if (Convert.IsDBNull(feature.Value[indexDistFromBreakPoint]) == false)
                        {
                            var XSModel = new CrossSectionModel();

                            // ShapeCopy hands SplitCrossSection a copy, so the stored feature
                            // shape is not altered by that processing.
                            XSModel.XSGeometry = CrossSectionProcessor.SplitCrossSection(feature.ShapeCopy, 10.0); // this polyline geometry is in the order from left bank to right bank
                            // Convert.ToInt32 throws if the DAMS_XS_ID value cannot be read as an
                            // integer, which aborts the whole build.
                            XSModel.ID = Convert.ToInt32(feature.Value[indexSegmentNamePar]);
                            if (Convert.IsDBNull(feature.Value[indexDistFromBreakPoint]) == false)
                            {
                                // Unboxing with a direct cast needs the stored value to be a
                                // double; a field holding another numeric type throws
                                // InvalidCastException.
                                XSModel.DistanceFromBreakPoint = (double)feature.Value[indexDistFromBreakPoint];
                            }
                            else
                            {
                                XSModel.DistanceFromBreakPoint = double.NaN;
                            }

                            // Null result values become NaN, never 0.
                            if (!Convert.IsDBNull(row1.Value[indexFloodElevation]))
                            {
                                XSModel.FloodElevation = (double)row1.Value[indexFloodElevation];
                            }
                            else
                            {
                                XSModel.FloodElevation = double.NaN;
                            }

                            if (!Convert.IsDBNull(row1.Value[indexTimeToMaxDepth]))
                            {
                                XSModel.TimeToMaxDepth = (double)row1.Value[indexTimeToMaxDepth];
                            }
                            else
                            {
                                XSModel.TimeToMaxDepth = double.NaN;
                            }
                            if (!Convert.IsDBNull(row1.Value[indexTimeToFlood]))
                            {
                                XSModel.TimeToFlood = (double)row1.Value[indexTimeToFlood];
                                // TIME_DUR is treated as a duration measured from arrival.
                                if (!Convert.IsDBNull(row1.Value[indexTimeToDeflood]))
                                {
                                    // E.g. TIME_ARV 2.0 and TIME_DUR 3.5 give TimeToDeflood 5.5
                                    // and InundationDuration 5.5 - 2.0 = 3.5.
                                    XSModel.TimeToDeflood = XSModel.TimeToFlood + (double) row1.Value[indexTimeToDeflood];
                                    XSModel.InundationDuration = XSModel.TimeToDeflood - XSModel.TimeToFlood;
                                }
                                else
                                {
                                    XSModel.TimeToDeflood = double.NaN;
                                    XSModel.InundationDuration = double.NaN;
                                }
                            }
                            else
                            {
                                // Without an arrival time, deflood time and duration are NaN too,
                                // even when TIME_DUR has a value.
                                XSModel.TimeToFlood = double.NaN;
                                XSModel.TimeToDeflood = double.NaN;
                                XSModel.InundationDuration = double.NaN;

                            }
                            // When two features share a station, only the first one seen is kept;
                            // a NaN key cannot occur because null stations were filtered out
                            // above.
                            if (!XSModelDistListSorted.ContainsKey(XSModel.DistanceFromBreakPoint))
                            {
                                XSModelDistListSorted.Add(XSModel.DistanceFromBreakPoint, XSModel);
                            }                                 
                        }
                    }
                }
                feature = featureCursor.NextFeature();
            }

            // Releases the feature cursor's COM object as soon as enumeration has finished.
            MemoryHelper.ReleaseMemoryImmediately(featureCursor);

            // Values are copied in key order into a non-generic ArrayList, so callers must cast
            // each item back to CrossSectionModel.
            ArrayList resultList = new ArrayList();
            foreach (CrossSectionModel xsModel in XSModelDistListSorted.Values)
            {
                resultList.Add(xsModel);
            }

            return resultList;
        }
    }
}
