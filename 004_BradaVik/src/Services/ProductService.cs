/*
 * Turns dam-breach cross-section results into flood rasters for the current project and adds each
 * one to the map as a colored layer. The constructor checks its inputs, sets one Spatial Analyst
 * math object to the elevation grid's extent and the temporary workspace, and reads optional ramp
 * colors from a resource file. CreateMaskRaster builds a flood-elevation surface from the cross
 * sections and derives from it an unmasked depth grid and a mask. Each other Create method reuses
 * the cached mask, or builds it first if it is missing. Each of these methods masks its own
 * interpolated surface, replaces a same-named raster in the project database, computes statistics
 * and styles the layer. ReleaseMemory drops every cached grid, so the next call rebuilds the mask.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.GeoAnalyst;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.SpatialAnalyst;
using BradaVik.Helpers;
using BradaVik.Models;

namespace BradaVik.Services
{
    /// <summary>
    /// Class that consists of product service.
    /// </summary>
    public class ProductService : IProductService
    {
        #region Private fields

        /// <summary>
        /// Flood-hazard features whose value in this field differs from this value count toward
        /// residual risk; the pair feeds the spatial filter's where clause.
        /// </summary>
        private const string _floodHazardCriteriaFieldName = "SFHA_TF";
        private const string _floodHazardCriteriaFieldValue = "T";

        /// <summary>
        /// Default ramp runs from black (0x000000) to white (0xFFFFFF); the constructor copies
        /// these into every product's pair unless the color file overrides them.
        /// </summary>
        private const int _defaultFromColor = 0x000000;
        private const int _defaultToColor = 0xFFFFFF;

        /// <summary>
        /// Holds this same object typed as the interface, so the Create methods can call
        /// CreateMaskRaster, which is only reachable through the interface.
        /// </summary>
        private IProductService _productService;
        private IProjectModel _activeProject;

        /// <summary>
        /// One RasterMathOpsClass instance serves as both _mathOp and _logicalOp, so all of them
        /// share one analysis environment (extent and output workspace).
        /// </summary>
        private RasterMathOpsClass _rasterMathOps = null;
        private IMathOp _mathOp = null;
        private ILogicalOp _logicalOp = null;

        /// <summary>
        /// Cross sections supplied by the caller; each Create method checks the one
        /// CrossSectionModel value it needs on every entry before any raster work starts.
        /// </summary>
        private ArrayList _xsColl = null;
        private IGeoDataset _elevationGridDS = null;
        private string _zUnitName = null;

        /// <summary>
        /// Start and end colors of each product's color ramp, as 0xRRGGBB integers split into
        /// channels by ApplyRasterSymbology.
        /// </summary>
        private int _arrivalTimeFromColor;
        private int _arrivalTimeToColor;
        private int _depthFromColor;
        private int _depthToColor;
        private int _distanceFromColor;
        private int _distanceToColor;
        private int _inundationDurationFromColor;
        private int _inundationDurationToColor;
        private int _peakTimeFromColor;
        private int _peakTimeToColor;
        private int _velocityFromColor;
        private int _velocityToColor;
        private int _waterSurfaceElevationFromColor;
        private int _waterSurfaceElevationToColor;

        /// <summary>
        /// Path and cell size of the elevation grid, passed to every TIN-to-raster conversion so
        /// each product grid matches the elevation grid's cells.
        /// </summary>
        private string _elevationGridPath = null;
        private double _elevationGridCellSize = 0d;

        /// <summary>
        /// Cached intermediates from CreateMaskRaster; a null here makes the dependent Create
        /// methods rebuild them.
        /// </summary>
        private IGeoDataset _unmaskedFloodElevationGridDS = null;
        private IGeoDataset _unmaskedFloodDepthGridDS = null;
        private IGeoDataset _maskGridDS = null;

        /// <summary>
        /// Last product grid built by each Create method, kept only so ReleaseMemory can release
        /// it.
        /// </summary>
        private IGeoDataset _arrivalTimeGridDS = null;
        private IGeoDataset _depthGridDS = null;
        private IGeoDataset _distanceGridDS = null;
        private IGeoDataset _inundationDurationGridDS = null;
        private IGeoDataset _peakTimeGridDS = null;
        private IGeoDataset _velocityGridDS = null;
        private IGeoDataset _waterSurfaceElevationGridDS = null;

        /// <summary>
        /// Folder for TINs and resampled rasters, also opened as the Spatial Analyst output
        /// workspace.
        /// </summary>
        private string _temporaryOutputPath = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductService"/> class.
        /// </summary>
        /// <param name="xsColl">Collection of CrossSectionModel objects.</param>
        /// <param name="elevationGridDS">Grid dataset for elevation.</param>
        /// <param name="zUnitName">Z unit name, useful when creating TIN.</param>
        public ProductService(ArrayList xsColl, IGeoDataset elevationGridDS, string zUnitName, string temporaryOutputPath)
        {
            #region Validation

            // The cross-section list and elevation grid must be non-null, and the z unit must
            // contain non-blank text; otherwise construction stops here before any workspace or
            // map state is touched.
            if (xsColl == null)
            {
                throw new ArgumentNullException("xsColl");
            }

            if (xsColl.Count == 0)
            {
                throw new ArgumentException("xsColl is empty.");
            }

            if (elevationGridDS == null)
            {
                throw new ArgumentNullException("elevationGridDS");
            }

            if (zUnitName == null)
            {
                throw new ArgumentNullException("zUnitName");
            }

            if (zUnitName.Trim() == "")
            {
                throw new ArgumentException("zUnitName is empty.");
            }

            #endregion

            // Because the Create methods are explicit interface implementations, the class reaches
            // CreateMaskRaster through this self reference.
            _productService = this;
            _xsColl = xsColl;
            _elevationGridDS = elevationGridDS;
            _zUnitName = zUnitName;

            // The project is captured once here, so outputs keep going to this project's database
            // even if the current project changes later.
            _activeProject = StudyManager.CurrentStudy.Projects.CurrentProject;

            // esriRasterEnvMinOf limits each math result to the area where its inputs overlap; the
            // elevation grid goes in the last argument, which SetExtent takes as the snap raster,
            // so outputs line up with its cells.
            _rasterMathOps = new RasterMathOpsClass();
            object missing = Type.Missing;
            object extent = elevationGridDS;
            ((IRasterAnalysisEnvironment)_rasterMathOps).SetExtent(esriRasterEnvSettingEnum.esriRasterEnvMinOf, ref missing, ref extent);
            // Both fields point at the same object, so the two SetOutWorkspace calls below set one
            // shared environment.
            _mathOp = _rasterMathOps;
            _logicalOp = _rasterMathOps;

            // Intermediate grids from Minus, GreaterThanEqual, Divide and Times land in the
            // temporary output folder until a Create method saves them to the project database.
            IRasterWorkspace rasterWorkspace = (IRasterWorkspace)WorkspaceHelper.OpenRasterWorkspace(temporaryOutputPath);
            SpatialAnalystHelper.SetOutWorkspace((IRasterAnalysisEnvironment)_mathOp, rasterWorkspace);
            SpatialAnalystHelper.SetOutWorkspace((IRasterAnalysisEnvironment)_logicalOp, rasterWorkspace);

            // Every product starts with the default black-to-white ramp, so a missing file,
            // missing element or unknown type still leaves valid colors.
            _arrivalTimeFromColor = _defaultFromColor;
            _arrivalTimeToColor = _defaultToColor;
            _depthFromColor = _defaultFromColor;
            _depthToColor = _defaultToColor;
            _distanceFromColor = _defaultFromColor;
            _distanceToColor = _defaultToColor;
            _inundationDurationFromColor = _defaultFromColor;
            _inundationDurationToColor = _defaultToColor;
            _peakTimeFromColor = _defaultFromColor;
            _peakTimeToColor = _defaultToColor;
            _velocityFromColor = _defaultFromColor;
            _velocityToColor = _defaultToColor;
            _waterSurfaceElevationFromColor = _defaultFromColor;
            _waterSurfaceElevationToColor = _defaultToColor;

            // Read once here so each TIN-to-raster conversion reuses the same source path and cell
            // size.
            _elevationGridPath = ((IRaster2)_elevationGridDS).RasterDataset.CompleteName;
            _elevationGridCellSize = LayerManager.GetRasterCellsize((IRaster)_elevationGridDS);

            // Set up raster renderer color scheme
            string rasterColorsFile = Path.Combine(StudyManager.ResourcesPath, "RasterColors.xml");
            // The color file is optional; without it every product keeps the default ramp.
            if (File.Exists(rasterColorsFile))
            {
                XmlDocument xmlDocument = new XmlDocument();
                // With a null resolver, loading the document does not fetch external DTDs or
                // entities.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(rasterColorsFile);
                XmlElement xmlElement = xmlDocument.DocumentElement;
                foreach (XmlNode rasterColorNode in xmlElement.GetElementsByTagName("RasterColor"))
                {
                    // A RasterColor element is used only if it has all three attributes; any
                    // element missing one is skipped and leaves that product's colors unchanged.
                    if (rasterColorNode.Attributes.GetNamedItem("RasterType") != null && rasterColorNode.Attributes.GetNamedItem("FromColor") != null
                        && rasterColorNode.Attributes.GetNamedItem("ToColor") != null)
                    {
                        string rasterType = rasterColorNode.Attributes["RasterType"].Value;
                        int fromColor = 0;
                        // Colors are plain hex digits with no prefix: "3366CC" parses to 3355596,
                        // while "0x3366CC" or "#3366CC" fails and falls back to the default for
                        // that end.
                        if (!int.TryParse(rasterColorNode.Attributes["FromColor"].Value, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out fromColor))
                        {
                            fromColor = _defaultFromColor;
                        }
                        int toColor = 0;
                        if (!int.TryParse(rasterColorNode.Attributes["ToColor"].Value, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out toColor))
                        {
                            toColor = _defaultToColor;
                        }
                        // A RasterType that matches no case is ignored; if two elements name the
                        // same type, the later one wins.
                        switch (rasterType)
                        {
                            case "ArrivalTime":
                                _arrivalTimeFromColor = fromColor;
                                _arrivalTimeToColor = toColor;
                                break;
                            case "Depth":
                                _depthFromColor = fromColor;
                                _depthToColor = toColor;
                                break;
                            case "Distance":
                                _distanceFromColor = fromColor;
                                _distanceToColor = toColor;
                                break;
                            case "InundationDuration":
                                _inundationDurationFromColor = fromColor;
                                _inundationDurationToColor = toColor;
                                break;
                            case "PeakTime":
                                _peakTimeFromColor = fromColor;
                                _peakTimeToColor = toColor;
                                break;
                            case "Velocity":
                                _velocityFromColor = fromColor;
                                _velocityToColor = toColor;
                                break;
                            case "WaterSurfaceElevation":
                                _waterSurfaceElevationFromColor = fromColor;
                                _waterSurfaceElevationToColor = toColor;
                                break;
                        }
                    }
                }
            }

            // Stored last, after the color file is read; the workspace setup above already used
            // the parameter directly.
            _temporaryOutputPath = temporaryOutputPath;
        }

        #endregion

        #region Implementation of IProductService

        /// <summary>
        /// Creates mask raster.
        /// </summary>
        void IProductService.CreateMaskRaster()
        {
            // xsModel.FloodElevation must be set
            for (int i = 0; i < _xsColl.Count; i++)
            {
                // Every cross section must have a flood elevation (not NaN); the first one without
                // it stops the run, and its ID ends the message text that the callers parse.
                CrossSectionModel xsModel = (CrossSectionModel)_xsColl[i];
                if (double.IsNaN(xsModel.FloodElevation))
                {
                    throw new Exception(string.Format("No flood elevation found for cross section {0}", xsModel.ID));
                }
            }

            // create TIN
            string inundationExtentTinPath = PostProcessor.CreateFloodElevationTIN(_xsColl, _zUnitName, _temporaryOutputPath);
            // The TIN built from the cross-section flood elevations is resampled onto the
            // elevation grid's path and cell size, so the flood surface and the elevation grid can
            // be combined cell by cell.
            string resampledTIN = PostProcessor.ConvertTINToRaster(_elevationGridPath, inundationExtentTinPath, _elevationGridCellSize, _temporaryOutputPath);

            // Remove any existing layers referring to the rasters we intend to create
            LayerManager.RemoveLayerFromMapByFilePath(resampledTIN);

            // The resampled flood-elevation surface covers the whole interpolated area, including
            // cells above the water line.
            _unmaskedFloodElevationGridDS = PostProcessor.OpenRasterAsGeoDataset(resampledTIN);
            // Depth is flood elevation minus ground; for example, water at 105.2 over ground at
            // 101.0 gives 4.2, while ground at 107.0 gives -1.8.
            _unmaskedFloodDepthGridDS = _mathOp.Minus(_unmaskedFloodElevationGridDS, _elevationGridDS);

            // Subtracting the grid from itself gives 0 wherever it has data, which serves as a
            // zero grid on the same cells.
            IGeoDataset zeroGridDataset = _mathOp.Minus(_unmaskedFloodElevationGridDS, _unmaskedFloodElevationGridDS);
            // Cells with depth of zero or more become 1 and all other cells become 0; for example,
            // 4.2 gives 1 and -1.8 gives 0.
            IGeoDataset qualifiedFloodDepthGridDataset = _logicalOp.GreaterThanEqual(_unmaskedFloodDepthGridDS, zeroGridDataset);
            MemoryHelper.ReleaseMemoryImmediately(zeroGridDataset);
            // Dividing the 0/1 grid by itself keeps 1 on flooded cells and makes the 0 cells a
            // division by zero, which Spatial Analyst writes as NoData; multiplying any grid by
            // this mask then blanks dry cells.
            _maskGridDS = _mathOp.Divide(qualifiedFloodDepthGridDataset, qualifiedFloodDepthGridDataset);
            MemoryHelper.ReleaseMemoryImmediately(qualifiedFloodDepthGridDataset);
        }

        /// <summary>
        /// Creates water surface elevation raster.
        /// </summary>
        void IProductService.CreateWaterSurfaceElevationRaster()
        {
            // Needs both the unmasked elevation and the mask; if either is missing,
            // CreateMaskRaster builds them.
            if (_unmaskedFloodElevationGridDS == null || _maskGridDS == null)
            {
                try
                {
                    // Generate intermediate mask raster with maximum extent
                    _productService.CreateMaskRaster();
                }
                catch (Exception exc)
                {
                    // Matches the fixed prefix that CreateMaskRaster writes and strips it to get
                    // the cross-section ID, so the two message texts must stay the same; any other
                    // exception is rethrown unchanged.
                    if (exc.Message.StartsWith("No flood elevation found for cross section "))
                    {
                        string id = exc.Message.Replace("No flood elevation found for cross section ", "");
                        throw new Exception(string.Format("Cannot create the water surface elevation raster because cross section {0} doesn't have flood elevation.", id));
                    }
                    throw;
                }
            }

            // Multiplying by the mask keeps flood elevation only on cells where depth is zero or
            // more.
            _waterSurfaceElevationGridDS = _mathOp.Times(_unmaskedFloodElevationGridDS, _maskGridDS);
            // Output names end with the active scenario ID, for example DAM_WSE_3 for scenario 3,
            // so each scenario keeps its own raster.
            string outputRasterName = "DAM_WSE_" + _activeProject.ActiveScenarioModel.ScenarID;
            // Any raster with the same name is deleted first, so the save below writes a fresh
            // dataset under that name.
            _activeProject.DatabaseService.DeleteRasterDataset(outputRasterName);
            // The cached field is replaced by the dataset returned from the save.
            _waterSurfaceElevationGridDS = (IGeoDataset)RasterHelper.SaveAsWithCompression((ISaveAs2)_waterSurfaceElevationGridDS, _activeProject.DatabaseService.damBreachDatabasePath, outputRasterName);
            string rasterFilePath = _activeProject.DatabaseService.damBreachDatabasePath + "\\" + outputRasterName;

            RasterHelper.CalculateRasterStatistics(rasterFilePath);

            // A layer already loaded from this path is reused; only when none is found is a new
            // layer added.
            ILayer layer = LayerManager.GetLayerByFullName(_activeProject.DatabaseService.damBreachDatabasePath + "\\" + outputRasterName);
            // Stays null when the found layer is not a valid raster layer, and
            // ApplyRasterSymbology then returns without styling.
            IRasterLayer rasterLayer = null;
            if (layer == null)
            {
                // Load layer to ArcMap
                rasterLayer = LayerManager.AddLayer(RasterHelper.OpenRasterDataset(_activeProject.DatabaseService.damBreachDatabasePath, outputRasterName));
            }
            else if (layer is IRasterLayer && layer.Valid)
            {
                rasterLayer = (IRasterLayer)layer;
            }

            // Apply renderer color coding
            ApplyRasterSymbology(rasterLayer, _waterSurfaceElevationFromColor, _waterSurfaceElevationToColor);
        }

        /// <summary>
        /// Creates depth raster.
        /// </summary>
        void IProductService.CreateDepthRaster()
        {
            // Needs the unmasked depth grid and the mask; depth comes out of CreateMaskRaster, so
            // this path never builds its own TIN.
            if (_unmaskedFloodDepthGridDS == null || _maskGridDS == null)
            {
                try
                {
                    // Generate intermediate mask raster with maximum extent
                    _productService.CreateMaskRaster();
                }
                catch (Exception exc)
                {
                    if (exc.Message.StartsWith("No flood elevation found for cross section "))
                    {
                        string id = exc.Message.Replace("No flood elevation found for cross section ", "");
                        throw new Exception(string.Format("Cannot create the depth raster because cross section {0} doesn't have flood elevation.", id));
                    }
                    throw;
                }
            }

            // Masking drops the negative depths, so the saved grid holds only depths of zero or
            // more.
            _depthGridDS = _mathOp.Times(_unmaskedFloodDepthGridDS, _maskGridDS);
            string outputRasterName = "DAM_Depth_" + _activeProject.ActiveScenarioModel.ScenarID;
            _activeProject.DatabaseService.DeleteRasterDataset(outputRasterName);
            RasterHelper.SaveAsWithCompression((ISaveAs2)_depthGridDS, _activeProject.DatabaseService.damBreachDatabasePath, outputRasterName);
            string rasterFilePath = _activeProject.DatabaseService.damBreachDatabasePath + "\\" + outputRasterName;

            RasterHelper.CalculateRasterStatistics(rasterFilePath);

            // Unlike the water-surface method, the found layer is cast straight to IRasterLayer,
            // with no Valid check.
            IRasterLayer rasterLayer = (IRasterLayer)LayerManager.GetLayerByFullName(_activeProject.DatabaseService.damBreachDatabasePath + "\\" + outputRasterName);
            if (rasterLayer == null)
            {
                // Load layer to ArcMap
                rasterLayer = LayerManager.AddLayer(RasterHelper.OpenRasterDataset(_activeProject.DatabaseService.damBreachDatabasePath, outputRasterName));
            }

            // Apply renderer color coding
            ApplyRasterSymbology(rasterLayer, _depthFromColor, _depthToColor);
        }

        /// <summary>
        /// Creates arrival time raster.
        /// </summary>
        void IProductService.CreateArrivalTimeRaster()
        {
            // Only the mask is needed here; the arrival values come from their own TIN below.
            if (_maskGridDS == null)
            {
                try
                {
                    // Generate intermediate mask raster with maximum extent
                    _productService.CreateMaskRaster();
                }
                catch (Exception exc)
                {
                    if (exc.Message.StartsWith("No flood elevation found for cross section "))
                    {
                        string id = exc.Message.Replace("No flood elevation found for cross section ", "");
                        throw new Exception(string.Format("Cannot create the arrival time raster because cross section {0} doesn't have flood elevation.", id));
                    }
                    throw;
                }
            }

            // xsModel.TimeToFlood must be set
            for (int i = 0; i < _xsColl.Count; i++)
            {
                // Every cross section needs a time to flood; this check runs after the mask is
                // built, so a missing value fails only after the flood-elevation work is done.
                CrossSectionModel xsModel = (CrossSectionModel)_xsColl[i];
                if (double.IsNaN(xsModel.TimeToFlood))
                {
                    throw new Exception(string.Format("Cannot create the arrival time raster because cross section {0} doesn't have time to flood.", xsModel.ID));
                }
            }

            // The second argument picks which cross-section value feeds the TIN; the masked result
            // is saved as the arrival time product.
            string inundationExtentTinPath = PostProcessor.CreateXSTIN(_xsColl, "ArrivalTime", _temporaryOutputPath);
            string resampledTIN = PostProcessor.ConvertTINToRaster(_elevationGridPath, inundationExtentTinPath, _elevationGridCellSize, _temporaryOutputPath);

            // Remove any existing layers referring to the rasters we intend to create
            LayerManager.RemoveLayerFromMapByFilePath(resampledTIN);

            // The unmasked surface is released as soon as it is masked, since only the product
            // grid is kept.
            IGeoDataset unmaskedFloodTimeGridDataset = PostProcessor.OpenRasterAsGeoDataset(resampledTIN);
            // Masking keeps arrival times only on cells that the flood-elevation mask marks as
            // flooded.
            _arrivalTimeGridDS = _mathOp.Times(unmaskedFloodTimeGridDataset, _maskGridDS);
            MemoryHelper.ReleaseMemoryImmediately(unmaskedFloodTimeGridDataset);
            // Named like the other products, for example DAM_Arrival_3 for scenario 3.
            string outputRasterName = "DAM_Arrival_" + _activeProject.ActiveScenarioModel.ScenarID;
            _activeProject.DatabaseService.DeleteRasterDataset(outputRasterName);
            RasterHelper.SaveAsWithCompression((ISaveAs2)_arrivalTimeGridDS, _activeProject.DatabaseService.damBreachDatabasePath, outputRasterName);
            string rasterFilePath = _activeProject.DatabaseService.damBreachDatabasePath + "\\" + outputRasterName;

            RasterHelper.CalculateRasterStatistics(rasterFilePath);

            IRasterLayer rasterLayer = (IRasterLayer)LayerManager.GetLayerByFullName(_activeProject.DatabaseService.damBreachDatabasePath + "\\" + outputRasterName);
            if (rasterLayer == null)
            {
                // Load layer to ArcMap
                rasterLayer = LayerManager.AddLayer(RasterHelper.OpenRasterDataset(_activeProject.DatabaseService.damBreachDatabasePath, outputRasterName));
            }

            // Apply renderer color coding
            ApplyRasterSymbology(rasterLayer, _arrivalTimeFromColor, _arrivalTimeToColor);
        }

        /// <summary>
        /// Creates peak time raster.
        /// </summary>
        void IProductService.CreatePeakTimeRaster()
        {
            // Same mask dependency and message rewrite as the other time products; only the
            // wording of the message differs.
            if (_maskGridDS == null)
            {
                try
                {
                    // Generate intermediate mask raster with maximum extent
                    _productService.CreateMaskRaster();
                }
                catch (Exception exc)
                {
                    if (exc.Message.StartsWith("No flood elevation found for cross section "))
                    {
                        string id = exc.Message.Replace("No flood elevation found for cross section ", "");
                        throw new Exception(string.Format("Cannot create the peak time raster because cross section {0} doesn't have flood elevation.", id));
                    }
                    throw;
                }
            }

            // xsModel.TimeToMaxDepth must be set
            for (int i = 0; i < _xsColl.Count; i++)
            {
                CrossSectionModel xsModel = (CrossSectionModel)_xsColl[i];
                if (double.IsNaN(xsModel.TimeToMaxDepth))
                {
                    throw new Exception(string.Format("Cannot create the peak time raster because cross section {0} doesn't have time to max depth.", xsModel.ID));
                }
            }

            // This TIN is built from the "TimeToPeak" selector after every cross section is
            // checked for TimeToMaxDepth.
            string inundationExtentTinPath = PostProcessor.CreateXSTIN(_xsColl, "TimeToPeak", _temporaryOutputPath);
            string resampledTIN = PostProcessor.ConvertTINToRaster(_elevationGridPath, inundationExtentTinPath, _elevationGridCellSize, _temporaryOutputPath);

            // Remove any existing layers referring to the rasters we intend to create
            LayerManager.RemoveLayerFromMapByFilePath(resampledTIN);

            IGeoDataset unmaskedFloodTimeGridDataset = PostProcessor.OpenRasterAsGeoDataset(resampledTIN);
            // Peak times survive only inside the flooded area marked by the mask.
            _peakTimeGridDS = _mathOp.Times(unmaskedFloodTimeGridDataset, _maskGridDS);
            MemoryHelper.ReleaseMemoryImmediately(unmaskedFloodTimeGridDataset);
            string outputRasterName = "DAM_Peak_" + _activeProject.ActiveScenarioModel.ScenarID;
            _activeProject.DatabaseService.DeleteRasterDataset(outputRasterName);
            RasterHelper.SaveAsWithCompression((ISaveAs2)_peakTimeGridDS, _activeProject.DatabaseService.damBreachDatabasePath, outputRasterName);
            string rasterFilePath = _activeProject.DatabaseService.damBreachDatabasePath + "\\" + outputRasterName;

            RasterHelper.CalculateRasterStatistics(rasterFilePath);

            IRasterLayer rasterLayer = (IRasterLayer)LayerManager.GetLayerByFullName(_activeProject.DatabaseService.damBreachDatabasePath + "\\" + outputRasterName);
            if (rasterLayer == null)
            {
                // Load layer to ArcMap
                rasterLayer = LayerManager.AddLayer(RasterHelper.OpenRasterDataset(_activeProject.DatabaseService.damBreachDatabasePath, outputRasterName));
            }

            // Apply renderer color coding
            ApplyRasterSymbology(rasterLayer, _peakTimeFromColor, _peakTimeToColor);
        }

        /// <summary>
        /// Creates inundation duration raster.
        /// </summary>
        void IProductService.CreateInundationDurationRaster()
        {
            // Same mask dependency as the other products; the mask is built at most once until
            // ReleaseMemory clears it.
            if (_maskGridDS == null)
            {
                try
                {
                    // Generate intermediate mask raster with maximum extent
                    _productService.CreateMaskRaster();
                }
                catch (Exception exc)
                {
                    if (exc.Message.StartsWith("No flood elevation found for cross section "))
                    {
                        string id = exc.Message.Replace("No flood elevation found for cross section ", "");
                        throw new Exception(string.Format("Cannot create the inundation duration raster because cross section {0} doesn't have flood elevation.", id));
                    }
                    throw;
                }
            }

            // xsModel.InundationDuration must be set
            for (int i = 0; i < _xsColl.Count; i++)
            {
                CrossSectionModel xsModel = (CrossSectionModel)_xsColl[i];
                if (double.IsNaN(xsModel.InundationDuration))
                {
                    throw new Exception(string.Format("Cannot create the inundation duration raster because cross section {0} doesn't have inundation duration.", xsModel.ID));
                }
            }

            // This TIN is built from each cross section's InundationDuration.
            string inundationExtentTinPath = PostProcessor.CreateXSTIN(_xsColl, "InundationDuration", _temporaryOutputPath);
            string resampledTIN = PostProcessor.ConvertTINToRaster(_elevationGridPath, inundationExtentTinPath, _elevationGridCellSize, _temporaryOutputPath);

            // Remove any existing layers referring to the rasters we intend to create
            LayerManager.RemoveLayerFromMapByFilePath(resampledTIN);

            IGeoDataset unmaskedFloodTimeGridDataset = PostProcessor.OpenRasterAsGeoDataset(resampledTIN);
            // The masked duration grid becomes the product.
            _inundationDurationGridDS = _mathOp.Times(unmaskedFloodTimeGridDataset, _maskGridDS);
            MemoryHelper.ReleaseMemoryImmediately(unmaskedFloodTimeGridDataset);
            // Duration outputs use the DAM_FID_ prefix plus the scenario ID.
            string outputRasterName = "DAM_FID_" + _activeProject.ActiveScenarioModel.ScenarID;
            _activeProject.DatabaseService.DeleteRasterDataset(outputRasterName);
            RasterHelper.SaveAsWithCompression((ISaveAs2)_inundationDurationGridDS, _activeProject.DatabaseService.damBreachDatabasePath, outputRasterName);
            string rasterFilePath = _activeProject.DatabaseService.damBreachDatabasePath + "\\" + outputRasterName;

            RasterHelper.CalculateRasterStatistics(rasterFilePath);

            IRasterLayer rasterLayer = (IRasterLayer)LayerManager.GetLayerByFullName(_activeProject.DatabaseService.damBreachDatabasePath + "\\" + outputRasterName);
            if (rasterLayer == null)
            {
                // Load layer to ArcMap
                rasterLayer = LayerManager.AddLayer(RasterHelper.OpenRasterDataset(_activeProject.DatabaseService.damBreachDatabasePath, outputRasterName));
            }

            // Apply renderer color coding
            ApplyRasterSymbology(rasterLayer, _inundationDurationFromColor, _inundationDurationToColor);
        }

        /// <summary>
        /// Creates velocity raster.
        /// </summary>
        void IProductService.CreateVelocityRaster(string outputRasterName)
        {
            // The output name comes from the caller here, not from a prefix plus the scenario ID.
            if (_maskGridDS == null)
            {
                try
                {
                    // Generate intermediate mask raster with maximum extent
                    _productService.CreateMaskRaster();
                }
                catch (Exception exc)
                {
                    if (exc.Message.StartsWith("No flood elevation found for cross section "))
                    {
                        string id = exc.Message.Replace("No flood elevation found for cross section ", "");
                        throw new Exception(string.Format("Cannot create the velocity raster because cross section {0} doesn't have flood elevation.", id));
                    }
                    throw;
                }
            }

            // xsModel.DistanceFromBreakPoint and xsModel.TimeToMaxDepth must be set
            for (int i = 0; i < _xsColl.Count; i++)
            {
                CrossSectionModel xsModel = (CrossSectionModel)_xsColl[i];
                if (double.IsNaN(xsModel.DistanceFromBreakPoint))
                {
                    throw new Exception(string.Format("Cannot create the velocity raster because cross section {0} doesn't have distance from break point.", xsModel.ID));
                }
                if (double.IsNaN(xsModel.TimeToMaxDepth))
                {
                    throw new Exception(string.Format("Cannot create the velocity raster because cross section {0} doesn't have time to max depth.", xsModel.ID));
                }
            }

            // The velocity values come from the "Velocity" selector; both distance from break
            // point and time to max depth are checked beforehand.
            string inundationExtentTinPath = PostProcessor.CreateXSTIN(_xsColl, "Velocity", _temporaryOutputPath);
            string resampledTIN = PostProcessor.ConvertTINToRaster(_elevationGridPath, inundationExtentTinPath, _elevationGridCellSize, _temporaryOutputPath);

            // Remove any existing layers referring to the rasters we intend to create
            LayerManager.RemoveLayerFromMapByFilePath(resampledTIN);

            IGeoDataset unmaskedFloodTimeGridDataset = PostProcessor.OpenRasterAsGeoDataset(resampledTIN);
            // Velocity is kept only on masked, flooded cells.
            _velocityGridDS = _mathOp.Times(unmaskedFloodTimeGridDataset, _maskGridDS);
            MemoryHelper.ReleaseMemoryImmediately(unmaskedFloodTimeGridDataset);
            // Whatever name the caller passed is deleted and then reused, so it should be a name
            // the project database can hold.
            _activeProject.DatabaseService.DeleteRasterDataset(outputRasterName);
            RasterHelper.SaveAsWithCompression((ISaveAs2)_velocityGridDS, _activeProject.DatabaseService.damBreachDatabasePath, outputRasterName);
            string rasterFilePath = _activeProject.DatabaseService.damBreachDatabasePath + "\\" + outputRasterName;

            RasterHelper.CalculateRasterStatistics(rasterFilePath);

            IRasterLayer rasterLayer = (IRasterLayer)LayerManager.GetLayerByFullName(_activeProject.DatabaseService.damBreachDatabasePath + "\\" + outputRasterName);
            if (rasterLayer == null)
            {
                // Load layer to ArcMap
                rasterLayer = LayerManager.AddLayer(RasterHelper.OpenRasterDataset(_activeProject.DatabaseService.damBreachDatabasePath, outputRasterName));
            }

            // Apply renderer color coding
            ApplyRasterSymbology(rasterLayer, _velocityFromColor, _velocityToColor);
        }

        /// <summary>
        /// Creates distance raster.
        /// </summary>
        void IProductService.CreateDistanceRaster()
        {
            // The distance product needs only the mask plus distances from the break point.
            if (_maskGridDS == null)
            {
                try
                {
                    // Generate intermediate mask raster with maximum extent
                    _productService.CreateMaskRaster();
                }
                catch (Exception exc)
                {
                    if (exc.Message.StartsWith("No flood elevation found for cross section "))
                    {
                        string id = exc.Message.Replace("No flood elevation found for cross section ", "");
                        throw new Exception(string.Format("Cannot create the distance raster because cross section {0} doesn't have flood elevation.", id));
                    }
                    throw;
                }
            }

            // xsModel.DistanceFromBreakPoint must be set
            for (int i = 0; i < _xsColl.Count; i++)
            {
                CrossSectionModel xsModel = (CrossSectionModel)_xsColl[i];
                if (double.IsNaN(xsModel.DistanceFromBreakPoint))
                {
                    throw new Exception(string.Format("Cannot create the distance raster because cross section {0} doesn't have distance from break point.", xsModel.ID));
                }
            }

            // This TIN is built from the "Distance" selector after every cross section is checked
            // for DistanceFromBreakPoint.
            string inundationExtentTinPath = PostProcessor.CreateXSTIN(_xsColl, "Distance", _temporaryOutputPath);
            string resampledTIN = PostProcessor.ConvertTINToRaster(_elevationGridPath, inundationExtentTinPath, _elevationGridCellSize, _temporaryOutputPath);

            // Remove any existing layers referring to the rasters we intend to create
            LayerManager.RemoveLayerFromMapByFilePath(resampledTIN);

            IGeoDataset unmaskedFloodTimeGridDataset = PostProcessor.OpenRasterAsGeoDataset(resampledTIN);
            _distanceGridDS = _mathOp.Times(unmaskedFloodTimeGridDataset, _maskGridDS);
            MemoryHelper.ReleaseMemoryImmediately(unmaskedFloodTimeGridDataset);
            // Distance outputs use the DAM_Dist_ prefix, for example DAM_Dist_3.
            string outputRasterName = "DAM_Dist_" + _activeProject.ActiveScenarioModel.ScenarID;
            _activeProject.DatabaseService.DeleteRasterDataset(outputRasterName);
            RasterHelper.SaveAsWithCompression((ISaveAs2)_distanceGridDS, _activeProject.DatabaseService.damBreachDatabasePath, outputRasterName);
            string rasterFilePath = _activeProject.DatabaseService.damBreachDatabasePath + "\\" + outputRasterName;

            RasterHelper.CalculateRasterStatistics(rasterFilePath);

            IRasterLayer rasterLayer = (IRasterLayer)LayerManager.GetLayerByFullName(_activeProject.DatabaseService.damBreachDatabasePath + "\\" + outputRasterName);
            if (rasterLayer == null)
            {
                // Load layer to ArcMap
                rasterLayer = LayerManager.AddLayer(RasterHelper.OpenRasterDataset(_activeProject.DatabaseService.damBreachDatabasePath, outputRasterName));
            }

            // Apply renderer color coding
            ApplyRasterSymbology(rasterLayer, _distanceFromColor, _distanceToColor);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Applies the raster symbology.
        /// </summary>
        /// <param name="rasterLayer">The raster layer.</param>
        /// <param name="fromColor">Color from which to start the rendering.</param>
        /// <param name="toColor">Color at which to end the rendering.</param>
        private static void ApplyRasterSymbology(IRasterLayer rasterLayer, int fromColor, int toColor)
        {
            // A null layer, such as an existing map layer that is not a valid raster layer, is
            // left with its current renderer.
            if (rasterLayer == null)
            {
                return;
            }

            // Each 0xRRGGBB integer is split by masking and shifting: 0x3366CC gives red 0x33
            // (51), green 0x66 (102) and blue 0xCC (204).
            IRgbColor rgbColorFrom = new RgbColorClass();
            rgbColorFrom.Red = (fromColor & 0xFF0000) >> 16;
            rgbColorFrom.Green = (fromColor & 0x00FF00) >> 8;
            rgbColorFrom.Blue = (fromColor & 0x0000FF);
            IRgbColor rgbColorTo = new RgbColorClass();
            rgbColorTo.Red = (toColor & 0xFF0000) >> 16;
            rgbColorTo.Green = (toColor & 0x00FF00) >> 8;
            rgbColorTo.Blue = (toColor & 0x0000FF);

            // A 255-step ramp is interpolated between the two colors and then applied to the
            // stretched values.
            IAlgorithmicColorRamp algRamp = new AlgorithmicColorRampClass();
            algRamp.Size = 255;
            algRamp.FromColor = rgbColorFrom;
            algRamp.ToColor = rgbColorTo;
            bool ok;
            algRamp.CreateRamp(out ok);

            // The renderer is bound to the layer's raster and updated before its band, ramp and
            // stretch are set.
            IRasterStretchColorRampRenderer stretchRenderer = new RasterStretchColorRampRendererClass();
            IRasterRenderer rasterRenderer = (IRasterRenderer)stretchRenderer;
            rasterRenderer.Raster = rasterLayer.Raster;
            rasterRenderer.Update();

            // Band 0 is the only band used, since each product raster holds one value per cell.
            stretchRenderer.BandIndex = 0;
            stretchRenderer.ColorRamp = algRamp;
            IRasterStretch rasterStretch = (IRasterStretch)rasterRenderer;
            // A standard-deviation stretch with parameter 2 spreads the ramp across the mean plus
            // or minus two standard deviations, so values beyond that range take the end colors.
            rasterStretch.StretchType = esriRasterStretchTypesEnum.esriRasterStretch_StandardDeviations;
            rasterStretch.StandardDeviationsParam = 2;

            // The new renderer replaces the layer's old one, and the table of contents is
            // refreshed so the map shows it.
            rasterLayer.Renderer = rasterRenderer;
            ArcMap.Document.UpdateContents();
        }

        #endregion

        #region Residual risk analysis

        /// <summary>
        /// Populates the residual risk feature class.
        /// </summary>
        /// <param name="inundationFC">Feature class for inundation zones.</param>
        /// <param name="floodHazardFC">Feature class to denote area in high-risk special flood hazard area.</param>
        public static void PopulateResidualRiskFeatureClass(IFeatureClass inundationFC, IFeatureClass floodHazardFC)
        {
            #region Validation

            // Both feature classes are required, and the flood-hazard class must contain the field
            // used in the where clause.
            if (inundationFC == null)
            {
                throw new Exception("inundationFC not specified.");
            }

            if (floodHazardFC == null)
            {
                throw new ArgumentNullException("floodHazardFC not specified.");
            }

            // FindField returns -1 when the field is absent.
            if (floodHazardFC.FindField(_floodHazardCriteriaFieldName) < 0)
            {
                throw new ArgumentException(string.Format("{0}: No such field found in {1}.", _floodHazardCriteriaFieldName, floodHazardFC.AliasName));
            }

            #endregion

            // The residual-risk class is opened from the current project's database and must have
            // an NID_ID field, which gets the project's NIDID below.
            IProjectModel currentProject = StudyManager.CurrentStudy.Projects.CurrentProject;
            IFeatureClass residualRiskFC = currentProject.DatabaseService.OpenResidualRiskFeatureClass();
            IFeature residualRiskFeature;
            int nidIdFieldIndex = residualRiskFC.FindField("NID_ID");
            if (nidIdFieldIndex < 0)
            {
                throw new Exception(string.Format("{0}: No such field found in {1}.", "NID_ID", "S_Res_Risk_Ar"));
            }

            // Editing starts before the residual-risk rows are deleted and recreated; StopEditing
            // at the end closes the session.
            currentProject.DatabaseService.StartEditing();

            #region Try another approach to update residual risk feature class

            // A non-recycling cursor is used because each feature's ShapeCopy is kept in the
            // filter and the intersection after NextFeature moves on.
            IFeatureCursor inundationFCursor = inundationFC.Search(null, false);
            IFeature inundationFeature = inundationFCursor.NextFeature();

            // Collects one clipped polygon for each inundation feature that touches qualifying
            // hazard area; these are merged into a single geometry after the loop.
            IGeometryCollection residualRiskGeometryCollection = new GeometryBag();
            object missing = Type.Missing;
            while (inundationFeature != null)
            {
                // Finds hazard polygons that intersect this inundation polygon.
                ISpatialFilter spatialFilter = new SpatialFilterClass();
                spatialFilter.GeometryField = floodHazardFC.ShapeFieldName;
                spatialFilter.Geometry = inundationFeature.ShapeCopy;
                spatialFilter.SpatialRel = esriSpatialRelEnum.esriSpatialRelIntersects;
                // With the constants above, the clause reads SFHA_TF <> 'T', so only features not
                // flagged 'T' are unioned.
                spatialFilter.WhereClause = string.Format("{0} <> '{1}'", _floodHazardCriteriaFieldName, _floodHazardCriteriaFieldValue);
                // Null or empty unions mean no qualifying hazard area touches this feature, so
                // nothing is added for it.
                IGeometry unionGeometry = GeometryHelper.CreateUnionGeometry(floodHazardFC, spatialFilter);
                if (unionGeometry != null)
                {
                    if (!unionGeometry.IsEmpty)
                    {
                        // Clipping the inundation polygon to the hazard union keeps only the part
                        // that lies both inside the flood and outside the 'T'-flagged zones.
                        ITopologicalOperator inundationTopologicalOperator = inundationFeature.ShapeCopy as ITopologicalOperator;
                        // Intersecting with the 2-dimension setting returns a polygon rather than
                        // lines or points.
                        residualRiskGeometryCollection.AddGeometry(inundationTopologicalOperator.Intersect(unionGeometry, esriGeometryDimension.esriGeometry2Dimension), ref missing, ref missing);
                    }
                }
                inundationFeature = inundationFCursor.NextFeature();
            }
            // The cursor is released after the loop, once every inundation feature has been read.
            MemoryHelper.ReleaseMemoryImmediately(inundationFCursor);

            ((ITable)residualRiskFC).DeleteSearchedRows(null);
            // All existing residual-risk rows are deleted before this insert, so the class ends up
            // with exactly one feature per run.
            residualRiskFeature = residualRiskFC.CreateFeature();
            // The one feature's shape is the union of every clipped polygon in the bag.
            residualRiskFeature.Shape = GeometryHelper.CreateUnionGeometry(residualRiskGeometryCollection);
            residualRiskFeature.set_Value(nidIdFieldIndex, currentProject.NIDID);
            residualRiskFeature.Store();

            #endregion

            // Ends the edit session that StartEditing opened before the rows were replaced.
            currentProject.DatabaseService.StopEditing();
        }

        #endregion

        #region Memory release

        /// <summary>
        /// Releases memory.
        /// </summary>
        void IProductService.ReleaseMemory()
        {
            // The intermediates go first; since _maskGridDS becomes null below, the next product
            // call rebuilds the mask.
            MemoryHelper.ReleaseMemoryImmediately(_unmaskedFloodElevationGridDS);
            MemoryHelper.ReleaseMemoryImmediately(_unmaskedFloodDepthGridDS);
            MemoryHelper.ReleaseMemoryImmediately(_maskGridDS);

            #region Output rasters

            MemoryHelper.ReleaseMemoryImmediately(_depthGridDS);
            MemoryHelper.ReleaseMemoryImmediately(_arrivalTimeGridDS);
            MemoryHelper.ReleaseMemoryImmediately(_peakTimeGridDS);
            MemoryHelper.ReleaseMemoryImmediately(_inundationDurationGridDS);
            MemoryHelper.ReleaseMemoryImmediately(_waterSurfaceElevationGridDS);
            MemoryHelper.ReleaseMemoryImmediately(_velocityGridDS);
            MemoryHelper.ReleaseMemoryImmediately(_distanceGridDS);

            #endregion

            // Nulling the fields after release keeps later calls from touching released objects
            // and makes the null checks in the Create methods trigger a rebuild.
            _unmaskedFloodElevationGridDS = null;
            _unmaskedFloodDepthGridDS = null;
            _maskGridDS = null;

            #region Output rasters

            _depthGridDS = null;
            _arrivalTimeGridDS = null;
            _peakTimeGridDS = null;
            _inundationDurationGridDS = null;
            _waterSurfaceElevationGridDS = null;
            _velocityGridDS = null;
            _distanceGridDS = null;

            #endregion
        }

        #endregion
    }
}
