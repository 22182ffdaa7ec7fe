/*
 * Turns per-cross-section flood results into ArcGIS surfaces and an inundation polygon.
 * updateXSWithSMPDBKOutput copies simulation output arrays onto the cross-section models that are
 * marked for the input file. CreateFloodElevationTIN and CreateXSTIN build a TIN from those
 * models' values, bounded by a polygon from CrossSectionProcessor, and save it under a generated
 * name. ConvertTINToRaster turns such a TIN into a raster through a geoprocessing tool.
 * CalculateFloodplain subtracts a DEM from that flood-elevation raster, converts the wet cells to
 * polygons, optionally smooths them and stores one polygon per active scenario. Rasters and TINs
 * pass between these steps only as file paths.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Collections;

using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.SpatialAnalyst;
using ESRI.ArcGIS.GeoAnalyst;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.ArcMapUI;
using BradaVik.Helpers;
using BradaVik.Models;
using BradaVik.Services;

namespace BradaVik
{

    public static class PostProcessor
    {
        /// <summary>
        /// Passed to FloodplainSmoothService as its area threshold when smoothing is requested.
        /// </summary>
        private const double _floodplainAreaRemovalThresholdInSquareFeet = 10000d;
        /// <summary>
        /// The offset the smoothing service receives; it overrides the cell-size-based value
        /// computed in CalculateFloodplain.
        /// </summary>
        private const double _floodplainSmoothMaxOffsetInFeet = 100d;

        /// <summary>
        /// Grows one envelope over every cross-section by unioning each geometry's envelope; the
        /// TIN builders use it as their initial extent. With an empty collection the envelope is
        /// returned as created.
        /// </summary>
        private static IEnvelope GetEnvelope(ArrayList XSCollection)
        {
            IEnvelope env = new EnvelopeClass();
            for (int i = 0; i < XSCollection.Count; i++)
            {
                CrossSectionModel XSModel = (CrossSectionModel)XSCollection[i];
                IGeometry geo = XSModel.XSGeometry;
                env.Union(geo.Envelope);
            }
            return env;
        }

        /// <summary>
        /// Splits a full raster path into folder and file name for the two-argument overload.
        /// </summary>
        public static IGeoDataset OpenRasterAsGeoDataset(string rasterPath)
        {
            string path = Path.GetDirectoryName(rasterPath);
            string name = Path.GetFileName(rasterPath);
            return OpenRasterAsGeoDataset(path, name);
        }

        public static IGeoDataset OpenRasterAsGeoDataset(string path, string name)
        {
            IWorkspaceFactory pWSFac = new RasterWorkspaceFactoryClass();
            // The dataset is cast to IGeoDataset so it can feed the Spatial Analyst operators
            // directly.
            IRasterDataset pRasterDS = RasterHelper.OpenRasterDataset(path, name); 
            IGeoDataset pGeoDS = (IGeoDataset)pRasterDS;
            return pGeoDS;
        }

        // To create flood inundation area
        public static IGeoDataset CalculateFloodplain(IProjectModel project, string temporaryFloodElevationRasterFilePath, string elevationRasterFilePath, string temporaryOutputPath, bool smoothFloodplainPolygon)
        {
            // Wet cells are found as water surface minus ground, turned into a 1-valued mask,
            // vectorized into a shapefile in temporaryOutputPath, then merged or smoothed into one
            // polygon that is written to the project's inundation feature class.
            IGeoDataset pInunAreaGeoDS;
            // Create a cell by cell (Local) raster math operator.
            IMathOp pMathOp = new RasterMathOpsClass();
            // Intermediate rasters from the math operator are written to the temporary folder
            // rather than the default workspace.
            IRasterWorkspace pRstWorkspace = (IRasterWorkspace)WorkspaceHelper.OpenRasterWorkspace(temporaryOutputPath);
            IRasterAnalysisEnvironment pRstAnalysisEnvi = (IRasterAnalysisEnvironment)pMathOp;
            pRstAnalysisEnvi.OutWorkspace = (IWorkspace)pRstWorkspace;

            // Difference between water surface level and DEM cell value, pInunAreaGeoDS is the raster inundation area to convert
            IGeoDataset pWaterDS = OpenRasterAsGeoDataset(Path.GetDirectoryName(temporaryFloodElevationRasterFilePath), Path.GetFileName(temporaryFloodElevationRasterFilePath));
            IGeoDataset pDEMDS = OpenRasterAsGeoDataset(Path.GetDirectoryName(elevationRasterFilePath), Path.GetFileName(elevationRasterFilePath));

            // Gives depth per cell; for example water 105 over ground 100 gives 5, and ground 110
            // gives -5.
            pInunAreaGeoDS = pMathOp.Minus(pWaterDS, pDEMDS);

            // The raster Inundation Area is bigger than 0
            IGeoDataset pZeroDS = pMathOp.Minus(pWaterDS, pWaterDS);

            // Each operator object carries its own analysis environment, so the logical operator
            // needs its output workspace set again.
            ILogicalOp pLogicalOp = new RasterMathOpsClass();

            pRstAnalysisEnvi = (IRasterAnalysisEnvironment)pLogicalOp;
            pRstAnalysisEnvi.OutWorkspace = (IWorkspace)pRstWorkspace;

            // Yields 1 where depth is at least zero and 0 elsewhere, so the 5 above becomes 1 and
            // the -5 becomes 0.
            IGeoDataset pDifferencingDS = pLogicalOp.GreaterThanEqual(pInunAreaGeoDS, pZeroDS);

            // A null result gets one retry with the same inputs; a second null shows an error box
            // and throws, ending the method before anything is stored.
            if (pDifferencingDS == null)
            {
                System.Windows.Forms.MessageBox.Show("logicalOp.GreaterThanEqual(diffGridDS, zeroGridDS) return null value. It will attempt to create maskgrid again.");
                pDifferencingDS = pLogicalOp.GreaterThanEqual(pInunAreaGeoDS, pZeroDS);
                if (pDifferencingDS == null)
                {
                    MessageBox.Show("You have hit a known bug with GeoDam-BREACH when delineating the inundation polygon. We are working to fix this for the next release.  However by closing ArcMap and reopening the GeoDam-BREACH study frequently fixes this issue.  Sorry for the inconvenience.", "Unexpected ArcGIS error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    throw new Exception("Unexpected error");
                }
            }

            // Dividing the 0/1 grid by itself leaves 1 on wet cells, while dry cells become 0
            // divided by 0, which Spatial Analyst writes as NoData, so only wet cells are
            // vectorized.
            IGeoDataset pMask = null;
            try
            {
                pMask = pMathOp.Divide(pDifferencingDS, pDifferencingDS);
            }
            catch (Exception)
            {
            }

            // One retry; if the division throws again the 0/1 grid itself becomes the mask. Then
            // dry cells are vectorized too, which is why GRIDCODE 0 polygons are deleted below and
            // why pDifferencingDS is not released when it is the mask.
            if (pMask == null)
            {
                try
                {
                    pMask = pMathOp.Divide(pDifferencingDS, pDifferencingDS);
                }
                catch (Exception)
                {
                    pMask = pDifferencingDS;
                }
            }       
            
            IConversionOp pRstConOp = new RasterConversionOpClass();

            // Output of the conversion operator also goes to the temporary raster workspace.
            SpatialAnalystHelper.SetOutWorkspace((IRasterAnalysisEnvironment)pRstConOp, pRstWorkspace);         

            IWorkspaceFactory pWorkspaceFactory = new ShapefileWorkspaceFactoryClass();
            // The folder must exist before it can be opened as a shapefile workspace.
            if (!Directory.Exists(temporaryOutputPath))
            {
                Directory.CreateDirectory(temporaryOutputPath);
            }
            string sInundationAr_export = "dsInundationAr";
            IFeatureWorkspace pFeatureWorkspace = (IFeatureWorkspace)pWorkspaceFactory.OpenFromFile(temporaryOutputPath, 0);
            IWorkspace pWorkspace = (IWorkspace)pFeatureWorkspace;

            try
            {
                // Each polygon carries the source cell value in a GRIDCODE field, which the
                // deletion below relies on.
                pRstConOp.ToFeatureData(pMask, ESRI.ArcGIS.Geometry.esriGeometryType.esriGeometryPolygon, pWorkspace, sInundationAr_export + ".shp");
            }
            catch (Exception ex)
            {
                MessageBox.Show("You have hit a known bug with GeoDam-BREACH when delineating the inundation polygon. We are working to fix this for the next release.  However by closing ArcMap and reopening the GeoDam-BREACH study frequently fixes this issue.  Sorry for the inconvenience.", "Unexpected ArcGIS error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Rethrown as a plain Exception carrying only the original message.
                throw new Exception(ex.Message);
            }

            IFeatureClass pFeatureClass, pFloodplainFeatureClass, pDamCrestFeatureClass;

            IQueryFilter pQF = new QueryFilterClass();
            // Dry-area polygons only exist when the 0/1 fallback mask was converted; deleting
            // GRIDCODE 0 rows leaves wet areas only.
            pFloodplainFeatureClass = ((IFeatureWorkspace)pWorkspace).OpenFeatureClass(sInundationAr_export);
            pQF.WhereClause = "GRIDCODE = 0";
            ((ITable)pFloodplainFeatureClass).DeleteSearchedRows(pQF);

            // The dam cross-section class is given to the smoothing service together with the raw
            // floodplain polygons.
            pDamCrestFeatureClass = project.DatabaseService.OpenDamXSFeatureClass();

            // smooth the inundation area --> based on the polyline of the upstream cross section line and downstream inundation area
            // clean up boundary to get rid of artifacts
            IPolygon pInundationArea;
            if (smoothFloodplainPolygon)
            {
                // The DEM must carry a projected coordinate system, or this cast throws.
                IProjectedCoordinateSystem pProjectedCS = (IProjectedCoordinateSystem)pDEMDS.SpatialReference;
                // Feet per map unit: a metre-based projection gives 1 × 3.2808399 ≈ 3.28, a
                // foot-based one 0.3048 × 3.2808399 ≈ 1.
                double unitToFeet = pProjectedCS.CoordinateUnit.MetersPerUnit * 3.2808399;
                // Cell size in feet, e.g. a 10 m cell gives about 32.8; the DEM must be loaded in
                // the map under its full path for this lookup. The next line replaces the value
                // with the fixed 100.
                double maxOffset = LayerManager.GetRasterCellsize(((IRasterLayer)LayerManager.GetLayerByFullName(elevationRasterFilePath)).Raster) * unitToFeet;
                maxOffset = _floodplainSmoothMaxOffsetInFeet;

                IFloodplainSmoothService pFSService = new FloodplainSmoothService(pFloodplainFeatureClass, pDamCrestFeatureClass, _floodplainAreaRemovalThresholdInSquareFeet, maxOffset);
                // CleanAndSmoothFloodplain must run before SmoothFloodplainPolygon is read, as the
                // property holds its result.
                pFSService.CleanAndSmoothFloodplain(temporaryOutputPath);
                pInundationArea = pFSService.SmoothFloodplainPolygon;
            }
            else
            {
                // Without smoothing, all remaining polygons are unioned into a single shape.
                pInundationArea = (IPolygon)GeometryHelper.CreateUnionGeometry(pFloodplainFeatureClass);
            }

            int fieldIndex;
            IFeature pFeature;

            // The delete and the insert below happen inside one edit session that StopEditing
            // closes after Store.
            project.DatabaseService.StartEditing();

            // Open floodplain
            pFeatureClass = project.DatabaseService.OpenDSInundationArFeatureClass();
            fieldIndex = pFeatureClass.FindField("SCENAR_ID");
            
            // Check for previous inundation area and delete it
            pQF = new QueryFilterClass();
            // The scenario ID is compared as a quoted string with single quotes doubled, so A'B
            // becomes 'A''B'; removing earlier rows keeps at most one inundation polygon per
            // scenario.
            pQF.WhereClause = "SCENAR_ID = '" + Convert.ToString((object)project.ActiveScenarioModel.ScenarID).Replace("'", "''") + "'";
            ((ITable)pFeatureClass).DeleteSearchedRows(pQF);

            pFeature = pFeatureClass.CreateFeature();
            pFeature.Shape = pInundationArea;
            pFeature.set_Value(fieldIndex, project.ActiveScenarioModel.ScenarID);
            pFeature.Store();
            project.DatabaseService.StopEditing();

            // Intermediate rasters are released here; pMask is returned to the caller, and
            // pDifferencingDS is kept when it doubles as the mask.
            MemoryHelper.ReleaseMemoryImmediately(pZeroDS);
            if (pMask != pDifferencingDS)
                MemoryHelper.ReleaseMemoryImmediately(pDifferencingDS);
            MemoryHelper.ReleaseMemoryImmediately(pInunAreaGeoDS);
            MemoryHelper.ReleaseMemoryImmediately(pWaterDS);
            MemoryHelper.ReleaseMemoryImmediately(pDEMDS);

            // The caller receives the mask raster: 1 on wet cells, or the whole 0/1 grid in the
            // fallback case.
            return pMask;
        }


        // Convert TIN to Raster using TinRaster tool in 3D Analyst toolbox.
        public static string ConvertTINToRaster(string demPath, string TINFilePath, double CellSize, string tempOutputPath)
        {        
            // The executer is built from the DEM path, and the tool runs with that context.
            GeoProcessingToolExecuter gtool = new GeoProcessingToolExecuter(demPath);

            // GetTempFileName creates an empty file in the system temp folder; only its base name
            // is reused, so the output lands in tempOutputPath under a generated name.
            string tempPath = Path.GetTempFileName();
            string Name1 = Path.GetDirectoryName(tempPath);
            string Name2 = Path.GetFileNameWithoutExtension(tempPath);
            string path = Path.Combine(tempOutputPath, Name2);

            // Arguments are input TIN, output raster, two empty optional parameters and a sampling
            // method of the form "CELLSIZE 10".
            gtool.Execute("TinRaster", true, new object[] { TINFilePath, path, "", "", "CELLSIZE " + CellSize.ToString() });

            return path;
        }


        // Convert Raster to TIN using RasterTin tool in 3D Analyst toolbox.
        public static void ConvertRasterToTIN(string RasterLayerName, string outputFileName)
        {
            ArrayList LayerNamelist = new ArrayList();
            IMxDocument m_Mdoc = ArcMap.Document;

            IMap map = m_Mdoc.FocusMap;
            int i = 0;

            // Scans the focus map's top-level layers in order; only the first layer whose name
            // matches is converted, and with no match nothing happens.
            while (i < map.LayerCount)
            {
                ILayer layer;
                layer = map.get_Layer(i);
                if (layer.Name == RasterLayerName)
                {
                    IRasterLayer rasterLayer;
                    rasterLayer = layer as IRasterLayer;
                    string demPath = rasterLayer.FilePath;

                    GeoProcessingToolExecuter gtool = new GeoProcessingToolExecuter(demPath);
                    // Runs the RasterTin tool on the layer's source file, writing the TIN to
                    // outputFileName.
                    gtool.Execute("RasterTin_3d", true, new object[] { demPath, outputFileName });
                    break;
                }

                i++;
            }

        }


        // Return whether is a number or not
        private static bool IsNumeric(string input, NumberStyles numberStyle)
        {
            // Parsing uses the current culture, matching the double.ToString calls that produce
            // the strings checked here.
            double Dummy;
            return Double.TryParse(input, numberStyle, CultureInfo.CurrentCulture, out Dummy);
        }

        /// <summary>
        /// Returns the multiplier from feet to the raster's vertical unit, case-insensitively:
        /// "Meter" gives 0.3048, so 500 ft becomes 152.4; "feet" gives 1; any other name gives
        /// -9999 as a not-found marker.
        /// </summary>
        private static double GetRasterVerticalZUnitFactorFromFeet2(string ZUnitName)
        {
            if (ZUnitName.ToLower() == "meter")
            {
                return 0.3048;
            }
            else if (ZUnitName.ToLower() == "feet")
            {
                return 1.0;
            }
            else
            {
                return -9999;
            }
        }

        /// <summary>
        /// Builds a TIN whose surface is the flood elevation along each cross-section, in the
        /// raster's vertical unit, and returns the saved TIN's path, or null for an unknown unit
        /// name.
        /// </summary>
        public static string CreateFloodElevationTIN(ArrayList XSCollection, string ZUnitName, string outputPath)
        {
            double factor = GetRasterVerticalZUnitFactorFromFeet2(ZUnitName);
            if (factor == -9999) //error
                return null;

            ITinEdit pTinEdit;
            pTinEdit = new TinClass();

            IEnvelope env = GetEnvelope(XSCollection);
            // The TIN's extent covers every cross-section, including ones without a usable
            // elevation.
            pTinEdit.InitNew(env);

            int i;
            CrossSectionModel XSModel;
            for (i = 0; i < XSCollection.Count; i++)
            {
                XSModel = (CrossSectionModel)XSCollection[i];
                try
                {
                    // Cross-sections with NaN elevation are skipped; the others are added as mass
                    // points with the value in data as height, so the whole line sits at one
                    // level. A failure on one cross-section is ignored and the loop continues.
                    if (!double.IsNaN(XSModel.FloodElevation) && IsNumeric(XSModel.FloodElevation.ToString(), NumberStyles.Any))
                    {
                        double z = XSModel.FloodElevation * factor;
                        object data = z;
                        pTinEdit.AddShape(XSModel.XSGeometry, esriTinSurfaceType.esriTinMassPoint, 0, ref data);
                    }
                }
                catch (System.Exception ex)
                { }
            }

            // Boundary vertices carry their own Z values, which the segments below use after
            // scaling.
            IPolygon boundingPolygon = CrossSectionProcessor.GetBoundingPolygon(XSCollection, "floodelevation");
            IPointCollection ptICol = (IPointCollection)boundingPolygon;
            int j;

            // A polygon's point collection repeats its first point at the end, so stopping at
            // PointCount - 1 visits each edge once; each edge becomes a Z-aware two-point line.
            for (j = 0; j < (ptICol.PointCount - 1); j++)
            {
                IPolyline pLine = new PolylineClass();
                pLine.FromPoint = ptICol.get_Point(j);
                pLine.ToPoint = ptICol.get_Point(j + 1);
                IZAware pZAware;
                pZAware = (IZAware)pLine;
                pZAware.ZAware = true;
                IZ pZ;
                pZ = (IZ)pLine;
                // Scales the boundary Z values by the same factor as the cross-section heights, so
                // both are in the same unit.
                pZ.MultiplyZs(factor);
                try
                {
                    object data = System.Reflection.Missing.Value;
                    pTinEdit.AddShapeZ(pLine, esriTinSurfaceType.esriTinMassPoint, 0, ref data);
                }
                catch (System.Exception ex)
                { }
            }


            try
            {
                object data = System.Reflection.Missing.Value;
                // The polygon is added as a hard line so the triangulation follows the boundary.
                pTinEdit.AddShape(boundingPolygon, esriTinSurfaceType.esriTinHardLine, 0, ref data);
            }
            catch (System.Exception ex)
            { }

            // Passed to SaveAs as its overwrite flag.
            object init = true;

            string tempPath = Path.GetTempFileName();
            string Name1 = Path.GetDirectoryName(tempPath);
            string Name2 = Path.GetFileNameWithoutExtension(tempPath);
            // Same naming scheme as ConvertTINToRaster: a unique base name from GetTempFileName
            // inside the given folder.
            string path = Path.Combine(outputPath, Name2);
            pTinEdit.SaveAs(path, ref init);

            return path;
        }

        /// <summary>
        /// Builds a TIN of one per-cross-section value chosen by InterpolationPropertyName,
        /// case-insensitive: times in minutes, velocity in ft/s or distance as stored, and returns
        /// the saved path.
        /// </summary>
        public static string CreateXSTIN(ArrayList XSCollection, string InterpolationPropertyName, string temporaryOutputPath)
        {
            ITinEdit pTinEdit;

            CrossSectionModel preXSModel;

            pTinEdit = new TinClass();
            IEnvelope env = GetEnvelope(XSCollection);
            pTinEdit.InitNew(env);

            // Holds the previous included cross-section in collection order; only the velocity
            // case reads it.
            preXSModel = null;

            for (int i = 0; i < XSCollection.Count; i++)
            {
                CrossSectionModel XSModel = (CrossSectionModel)XSCollection[i];
                // Cross-sections not marked for the input file add nothing and do not become the
                // previous one.
                if (XSModel.IncludeInInputFile)
                {
                    try
                    {
                        double z = double.NaN;
                        // An unknown property name matches no case, leaving z as NaN so nothing is
                        // added.
                        switch (InterpolationPropertyName.ToLower())
                        {
                            case "arrivaltime":
                                if (double.IsNaN(XSModel.TimeToFlood)) break;
                                z = XSModel.TimeToFlood * 60.0; //min
                                break;
                            case "timetopeak":
                                if (double.IsNaN(XSModel.TimeToMaxDepth)) break;
                                z = XSModel.TimeToMaxDepth * 60.0; //min
                                break;
                            case "inundationduration":
                                if (double.IsNaN(XSModel.InundationDuration)) break;
                                z = XSModel.InundationDuration * 60.0; //min
                                break;
                            case "velocity":
                                // Velocity needs distance and peak time on both this and the
                                // previous cross-section; if any is NaN it is skipped.
                                if (double.IsNaN(XSModel.DistanceFromBreakPoint) || double.IsNaN(XSModel.TimeToMaxDepth) || (preXSModel != null && (double.IsNaN(preXSModel.DistanceFromBreakPoint) || double.IsNaN(preXSModel.TimeToMaxDepth)))) break;
                                double distance;
                                double timeChange;

                                // The first included cross-section measures from the break point
                                // and time zero: 2 mi and 0.5 h give 10560 ft / 1800 s ≈ 5.87
                                // ft/s.
                                if (preXSModel == null)
                                {
                                    distance = XSModel.DistanceFromBreakPoint * 5280; // From miles to ft
                                    timeChange = XSModel.TimeToMaxDepth * 3600;
                                }
                                else
                                {
                                    // Later ones use differences: previous 2 mi at 0.5 h, current
                                    // 3 mi at 0.75 h gives 5280 ft / 900 s ≈ 5.87 ft/s.
                                    distance = (XSModel.DistanceFromBreakPoint - preXSModel.DistanceFromBreakPoint) * 5280; // From miles to ft
                                    timeChange = (XSModel.TimeToMaxDepth - preXSModel.TimeToMaxDepth) * 3600;
                                }
                                // Equal peak times would divide by zero, so no value is added.
                                if (timeChange == 0) break;
                                z = distance / timeChange; //time in s, distance in ft, velocity in ft/s
                                break;
                            case "distance":
                                if (double.IsNaN(XSModel.DistanceFromBreakPoint)) break;
                                z = XSModel.DistanceFromBreakPoint;
                                break;
                        }

                        if (!double.IsNaN(z) && IsNumeric(z.ToString(), NumberStyles.Any))
                        {

                            object data = z;
                            // Added as soft-replace lines at constant height, unlike the mass
                            // points used in the flood-elevation TIN.
                            pTinEdit.AddShape(XSModel.XSGeometry, esriTinSurfaceType.esriTinSoftReplace, 0, ref data);
                        }
                    }
                    catch (System.Exception ex)
                    { }

                    // Updated even when z stayed NaN or an exception was swallowed, so velocity
                    // always uses the immediately preceding included cross-section.
                    preXSModel = XSModel;
                }
            }

            // With an unknown property name the polygon stays empty, so no boundary edges are
            // added.
            IPolygon boundingPolygon = new ESRI.ArcGIS.Geometry.PolygonClass();
            switch (InterpolationPropertyName.ToLower())
            {
                case "arrivaltime":
                    boundingPolygon = CrossSectionProcessor.GetBoundingPolygon(XSCollection, "timetoflood");
                    break;
                case "timetopeak":
                    boundingPolygon = CrossSectionProcessor.GetBoundingPolygon(XSCollection, "timetomaxdepth");
                    break;
                case "inundationduration":
                    boundingPolygon = CrossSectionProcessor.GetBoundingPolygon(XSCollection, "inundationduration");
                    break;
                case "velocity":
                    boundingPolygon = CrossSectionProcessor.GetBoundingPolygon(XSCollection, "velocity");
                    break;
                case "distance":
                    boundingPolygon = CrossSectionProcessor.GetBoundingPolygon(XSCollection, "distance");
                    break;
            }

            IPointCollection ptICol = (IPointCollection)boundingPolygon;
            int j;

            for (j = 0; j < (ptICol.PointCount - 1); j++)
            {
                IPolyline pLine = new PolylineClass();
                pLine.FromPoint = ptICol.get_Point(j);
                pLine.ToPoint = ptICol.get_Point(j + 1);
                IZAware pZAware;
                pZAware = (IZAware)pLine;
                // Unlike the flood-elevation TIN, boundary Z values here are used unscaled.
                pZAware.ZAware = true;
                try
                {
                    object data = System.Reflection.Missing.Value;
                    pTinEdit.AddShapeZ(pLine, esriTinSurfaceType.esriTinMassPoint, 0, ref data);
                }
                catch (System.Exception ex)
                { }
            }


            try
            {
                object data = System.Reflection.Missing.Value;
                pTinEdit.AddShape(boundingPolygon, esriTinSurfaceType.esriTinHardLine, 0, ref data);
            }
            catch (System.Exception ex)
            { }

            // Overwrite flag for SaveAs.
            object init = true;

            string tempPath = Path.GetTempFileName();
            string Name1 = Path.GetDirectoryName(tempPath);
            string Name2 = Path.GetFileNameWithoutExtension(tempPath);
            // Output gets a generated unique base name inside temporaryOutputPath.
            string path = Path.Combine(temporaryOutputPath, Name2);
            pTinEdit.SaveAs(path, ref init);

            return path;

        }

    /// <summary>
    /// Copies simulation results onto the included cross-sections and derives inundation duration;
    /// it returns true in every path that does not throw.
    /// </summary>
    public static bool updateXSWithSMPDBKOutput(ArrayList XSCollection, ArrayList SimulationResultArray)
        {

            // Output              { SimLogArray, ArrayListMaxFlowOfXSU, ArrayFloodingElevationOfXSU, ArrayWaterDepthOfXSU, outputTimeToMaxDepthArr, outputTimeToFloodArr, outputTimeToDefloodArr, outputMaxFlowTimeJJJArr }

            ArrayList SimLogArray               = (ArrayList)(SimulationResultArray[0]);
            // Indexes follow the layout in the comment above; each entry must be a boxed double,
            // or the unboxing casts below throw.
            ArrayList ArrayListMaxFlowOfXSU     = (ArrayList)(SimulationResultArray[1]);
            ArrayList ArrayFloodingElevationOfXSU = (ArrayList)(SimulationResultArray[2]);
            ArrayList ArrayWaterDepthOfXSU      = (ArrayList)(SimulationResultArray[3]);
            ArrayList outputTimeToMaxDepthArr   = (ArrayList)(SimulationResultArray[4]);
            ArrayList outputTimeToFloodArr      = (ArrayList)(SimulationResultArray[5]);
            ArrayList outputTimeToDefloodArr    = (ArrayList)(SimulationResultArray[6]);
            ArrayList outputMaxFlowTimeJJJArr   = (ArrayList)(SimulationResultArray[7]);

            // assume the first and last XS have not been removed
            XSCollection = CrossSectionProcessor.sortXSCollectionBasedOnDistanceFromDamBreakPoint(XSCollection);


            // iArr advances only on included cross-sections, so result entry k belongs to the k-th
            // included one in sorted order: with A included, B excluded and C included, A gets
            // index 0 and C gets index 1.
            int i = 0, iArr = 0;
            for (; i < XSCollection.Count; i++)
            {
                CrossSectionModel XSModel = (CrossSectionModel)XSCollection[i];
                if (XSModel.IncludeInInputFile)
                {
                    XSModel.MaxFlow           = (double)(ArrayListMaxFlowOfXSU[iArr]);
                    XSModel.FloodElevation    = (double)(ArrayFloodingElevationOfXSU[iArr]);
                    XSModel.FloodDepth        = (double)(ArrayWaterDepthOfXSU[iArr]);
                    XSModel.TimeToFlood       = (double)(outputTimeToFloodArr[iArr]);
                    XSModel.TimeToDeflood     = (double)(outputTimeToDefloodArr[iArr]);
                    XSModel.TimeToMaxDepth    = (double)(outputTimeToMaxDepthArr[iArr]);
                    // Duration is deflood time minus flood time, e.g. 3.5 − 1.25 = 2.25.
                    XSModel.InundationDuration = (XSModel.TimeToDeflood - XSModel.TimeToFlood);
                    iArr++;
                }
            }
            // The update result is stored in XSCollection

            return true;
        }

    }
}
