/*
 * Creates, copies, opens and edits a file geodatabase of dam breach data: feature classes,
 * stand-alone tables and rasters. Connect, CreateDatabase or CopyDatabase sets the feature
 * workspace, the raster workspace, the database path and the name that most Open, Update, Delete
 * and Populate methods rely on, so one of them must succeed before those calls; Disconnect
 * releases that state and nulls it. Dam point features go out to a DataTable through
 * CreateDamPointDataTable and come back through the UpdateDamPointFeatureClass overloads, matched
 * on NID_ID plus NAME. Scenario rows and cross-section results are keyed by a scenario id, and
 * AreCrossSectionFieldsPopulated rates how completely one scenario's results are filled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BradaVik.Helpers;
using BradaVik.Models;
using ESRI.ArcGIS.Geodatabase;
using System.IO;
using ESRI.ArcGIS.DataSourcesGDB;
using BradaVik.Services;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.GeoDatabaseDistributed;
using ESRI.ArcGIS.Geometry;
using System.Reflection;
using Path = System.IO.Path;

namespace BradaVik {
    /// <summary>
    /// Holds one geodatabase connection at a time. The dam point feature class and its DataTable
    /// are cached in fields and shared by the dam point methods, so they reflect whichever
    /// workspace was open when they were first loaded.
    /// </summary>
    public class DamBreachDataService {
        //Variable Declaration
        private IFeatureClass _damPointFeatureClass;
        /// <summary>
        /// Built by CreateDamPointDataTable and replaced by whatever table the
        /// UpdateDamPointFeatureClass overloads receive. DeleteDamPointFeatures does nothing while
        /// it is null.
        /// </summary>
        private DataTable _damPointDataTable;
        /// <summary>
        /// These name fields start as the public constants in the constructor; the Open methods
        /// read the fields, not the constants.
        /// </summary>
        private string _damPointFeatureClassName;
        private string _usInundationArFCName;
        private string _dsInundationArFCName;
        private string _dsRiverFCName;
        private string _damXSFCName;
        private string _damsXsMdlResultsTableName;
        private string _scenarioTableName;
        private string _inactiveArFCName;
        private string _structurePtFCName;
        private string _residualRiskArFCName;

        /// <summary>
        /// Dataset name to dataset map filled by ReadSchema; a new map replaces the old one on each
        /// call.
        /// </summary>
        private IDictionary<string, IDataset> _tableDic;
        /// <summary>
        /// Taken from the downstream river feature class by Connect, or given to CreateDatabase; it
        /// stays null when Connect cannot open the river class.
        /// </summary>
        private ISpatialReference _spatialReference;

        private IFeatureWorkspace _damBreachWs;
        /// <summary>
        /// Raster view of the same geodatabase path as the feature workspace, used by
        /// OpenRasterDataset and DeleteRasterDataset.
        /// </summary>
        private IRasterWorkspaceEx _rasterWs;
        /// <summary>
        /// Set once by Dispose so that a second call releases nothing again.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Replaced on each GetScenariosModel call and released by Disconnect.
        /// </summary>
        private IScenariosModel _scenariosModel;

        private string _damBreachDbName;
        private string _damBreachDbPath;
        private string _damBreachDbTemplatePath;
        private string _damBreachRiskMapFeatureDatasetName;

        /// <summary>
        /// Serves both as the template folder name under the add-in's Database folder and as the
        /// default database name.
        /// </summary>
        public const string DamBreachGdbName = "damBreach.gdb";
        public const string RiskMapFeatureDatasetName = "RiskMAP";
        public const string DamPointFeatureclassName = "S_RM_Dams_Pt";
        public const string UsInundationArFCName = "S_US_Inundation_Ar";
        public const string DsInundationArFCName = "S_DS_Inundation_Ar";
        public const string DsRiverFCName = "S_DS_River_Ln";
        public const string DamXSFCName = "S_Dams_XS_Ln";
        public const string DamsXsMdlResultsTableName = "L_Dams_XS_MDL_Results";
        public const string ScenarioTableName = "L_Scenario";
        public const string InactiveArFCName = "S_Inactive_Ar";
        public const string StructurePtFCName = "S_Structure_Pt";
        public const string ResidualRiskArFCName = "S_Res_Risk_Ar";

        public const string DepthRasterPrefix = "DAM_Depth_";
        public const string ArrivalTimeRasterPrefix = "DAM_Arrival_";
        public const string PeakTimeRasterPrefix = "DAM_Peak_";
        public const string InundationDurationRasterPrefix = "DAM_FID_";
        public const string WaterSurfaceElevationRasterPrefix = "DAM_WSE_";
        public const string VelocityRasterPrefix = "DAM_VEL_";
        public const string CelerityRasterPrefix = "DAM_CEL_";
        public const string DistanceRasterPrefix = "DAM_Dist_";

        /// <summary>
        /// Fields of the cross-section feature class; AreCrossSectionFieldsPopulated matches
        /// results to cross sections on DAMS_XS_ID and checks DS_DIST.
        /// </summary>
        public const string XsIdFieldName =			                    "DAMS_XS_ID";
        public const string XsDamIdFieldName =			                "RM_DAMS_ID";
        public const string XsStreamStationFieldName =			        "STREAM_STA";
        public const string XsDsDistanceFieldName =		                "DS_DIST";
        

        /// <summary>
        /// Fields of the results table written by PopulateCrossSectionResults and read back by
        /// AreCrossSectionFieldsPopulated; every written row gets the HOURS value in TIME_UNIT.
        /// </summary>
        public const string ResultsXsIdFieldName =					    "DAMS_XS_ID";
        public const string ResultsDamIdFieldName =					    "RM_DAMS_ID";
        public const string ResultsWseFieldName =					    "WSE";
        public const string ResultsTimePeakFieldName =					"TIME_PK";
        public const string ResultsTimeArrivalFieldName =				"TIME_ARV";
        public const string ResultsTimeDurationFieldName =				"TIME_DUR";
        public const string ResultsScenarioIdFieldName =				"SCENAR_ID";
        public const string ResultsTimeUnitFieldName =					"TIME_UNIT";
        public const string ResultsTimeUnitFieldValue =					"HOURS";

        public const string DsInundationScenarioFieldName = "SCENAR_ID";

        /// <summary>
        /// Used as the dam point key together with NAME in every dam point lookup and update.
        /// </summary>
        public const string ResidualRiskArNidIdFieldName = "NID_ID";

        /// <summary>
        /// Only sets names and paths. No workspace is opened here, so Connect, CreateDatabase or
        /// CopyDatabase must run before any data access.
        /// </summary>
        public DamBreachDataService() {
            _damBreachWs = null;

            _damPointFeatureClassName = DamPointFeatureclassName;
            _usInundationArFCName = UsInundationArFCName;
            _dsInundationArFCName = DsInundationArFCName;
            _dsRiverFCName = DsRiverFCName;
            _damXSFCName = DamXSFCName;
            _damsXsMdlResultsTableName = DamsXsMdlResultsTableName;
            _scenarioTableName = ScenarioTableName;

            // Get assembly location of the corresponding add-in
            string installFolder = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // The install folder is only logged; the template path below is built from
            // StudyManager.AssemblyPath instead.
            StudyManager.LogService.Log("install folder:" + installFolder);

            string dbTemplatePath = System.IO.Path.Combine(StudyManager.AssemblyPath, "Database");
            StudyManager.LogService.Log("assembly path:" + StudyManager.AssemblyPath);
            // Strips a URI-style prefix so the path works with Directory calls, e.g.
            // "file:\C:\AddIn\Database" becomes "C:\AddIn\Database".
            dbTemplatePath = dbTemplatePath.Replace(@"file:\", "");
            StudyManager.LogService.Log("template db path:" + dbTemplatePath);
            _damBreachRiskMapFeatureDatasetName = RiskMapFeatureDatasetName;

            // A file geodatabase is a folder, so this is the folder whose files CreateDatabase
            // copies.
            _damBreachDbTemplatePath = Path.Combine(dbTemplatePath, DamBreachGdbName);

            // The constant holds no "mdb", so the name stays "damBreach.gdb" until Connect,
            // CreateDatabase or CopyDatabase sets it from the real path.
            _damBreachDbName = DamBreachGdbName.Replace("mdb", "gdb");

            _inactiveArFCName = InactiveArFCName;
            _structurePtFCName = StructurePtFCName;
            _residualRiskArFCName = ResidualRiskArFCName;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; a null value becomes an empty string through Convert.ToString.
        /// </summary>
        private static string EscapeSqlValue(object value) {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Opens the given geodatabase on its own, apart from the connected workspace, and maps
        /// each dataset inside each feature dataset and each stand-alone table by name. Feature
        /// classes at the geodatabase root are not collected, since only feature datasets and
        /// tables are enumerated. Dictionary.Add throws if two datasets share a name.
        /// </summary>
        public void ReadSchema(string databasePath) {
            //Read Database
            IFeatureWorkspace ifws = null;
            IWorkspace ws = null;
            IWorkspaceFactory wsf = null;
            IFeatureDataset fds = null;
            IEnumDataset edsFC = null;
            IDataset ds = null;
            IEnumDataset eds = null;
            // Replacing the map means a second ReadSchema call never mixes datasets from two
            // databases.
            _tableDic = new Dictionary<string, IDataset>();
            wsf = new FileGDBWorkspaceFactoryClass();
            ifws = (IFeatureWorkspace)wsf.OpenFromFile(databasePath, 0);
            ws = (IWorkspace)ifws;
            eds = ws.get_Datasets(esriDatasetType.esriDTFeatureDataset);
            fds = (IFeatureDataset)eds.Next();
            while (fds != null) {
                edsFC = fds.Subsets;
                ds = edsFC.Next();
                while (ds != null) {
                    _tableDic.Add(ds.Name, ds);
                    ds = edsFC.Next();
                }
                fds = (IFeatureDataset)eds.Next();
            }
            MemoryHelper.ReleaseMemoryImmediately(fds);
            MemoryHelper.ReleaseMemoryImmediately(eds);

            //Read the stand-alone tables as well
            edsFC = ws.get_Datasets(esriDatasetType.esriDTTable);
            // Stand-alone tables are added to the same map, so a table name that matches a feature
            // class name makes Add throw.
            ds = edsFC.Next();
            while (ds != null) {
                _tableDic.Add(ds.Name, ds);
                ds = edsFC.Next();
            }
            MemoryHelper.ReleaseMemoryImmediately(edsFC);
            MemoryHelper.ReleaseMemoryImmediately(ds);
            MemoryHelper.ReleaseMemoryImmediately(wsf);
            MemoryHelper.ReleaseMemoryImmediately(ws);
        }

        public IScenariosModel GetScenariosModel() {
            // A fresh model over a freshly opened scenario table on each call, so the result
            // reflects the table as it is now.
            _scenariosModel = new ScenariosModel(OpenScenarioTable());
            return _scenariosModel;
        }

        public IFeatureClass OpenDamPointFeatureClass() {
            return OpenFeatureClass(_damPointFeatureClassName);
        }

        public IFeatureClass OpenDamXSFeatureClass() {
            return OpenFeatureClass(_damXSFCName);
        }

        public IFeatureClass OpenDsRiverFeatureClass() {
            return OpenFeatureClass(_dsRiverFCName);
        }

        public IFeatureClass OpenDSInundationArFeatureClass() {
            return OpenFeatureClass(_dsInundationArFCName);
        }

        public IFeatureClass OpenUSInundationFeatureClass() {
            return OpenFeatureClass(_usInundationArFCName);
        }

        public ITable OpenDamsXsMdlResultsTable() {
            return OpenTable(_damsXsMdlResultsTableName);
        }

        public ITable OpenScenarioTable() {
            return OpenTable(_scenarioTableName);
        }

        public IFeatureClass OpenInactiveAreaFeatureClass() {
            return OpenFeatureClass(_inactiveArFCName);
        }

        public IFeatureClass OpenStructurePointFeatureClass() {
            return OpenFeatureClass(_structurePtFCName);
        }

        public IFeatureClass OpenResidualRiskFeatureClass() {
            return OpenFeatureClass(_residualRiskArFCName);
        }

        /// <summary>
        /// Any failure from the workspace, such as a missing class, is rethrown as a MISSING INPUT
        /// DATA exception naming the class and the workspace path; the original exception is
        /// dropped.
        /// </summary>
        private IFeatureClass OpenFeatureClass(string fcName) {
            try {
                return _damBreachWs.OpenFeatureClass(fcName);
            } catch {
                throw new Exception(string.Format(@"MISSING INPUT DATA: '{0}' FeatureClass does not exist in {1}", fcName, ((IWorkspace)_damBreachWs).PathName));
            }
        }

        /// <summary>
        /// Same error translation as OpenFeatureClass, but against the raster workspace opened on
        /// the same geodatabase.
        /// </summary>
        public IRasterDataset OpenRasterDataset(string rdsName) {
            try {
                return _rasterWs.OpenRasterDataset(rdsName);
            } catch {
                throw new Exception(string.Format(@"MISSING INPUT DATA: '{0}' RasterDataset does not exist in {1}", rdsName, ((IWorkspace)_rasterWs).PathName));
            }
        }

        /// <summary>
        /// Same error translation as OpenFeatureClass, for stand-alone tables such as the scenario
        /// and results tables.
        /// </summary>
        private ITable OpenTable(string tableName) {
            try {
                return _damBreachWs.OpenTable(tableName);
            } catch {
                throw new Exception(string.Format(@"MISSING INPUT DATA: '{0}' Table does not exist in {1}", tableName, ((IWorkspace)_damBreachWs).PathName));
            }
        }

        //Fetching datasets
        public ISpatialReference SpatialReference {
            get { return _spatialReference; }
        }

        //Database Properties
        public string damBreachDatabaseName {
            get { return _damBreachDbName; }
            set { _damBreachDbName = value; }
        }

        public string damBreachDatabasePath {
            get { return _damBreachDbPath; }
            // Setting the path opens nothing; Connect, CreateDatabase and CopyDatabase set it
            // themselves from the folder they open.
            set { _damBreachDbPath = value; }
        }

        public string damBreachDatabaseTemplatePath {
            get { return _damBreachDbTemplatePath; }
        }

        public string damBreachRiskMapFeatureDatasetName {
            get { return _damBreachRiskMapFeatureDatasetName; }
            set { _damBreachRiskMapFeatureDatasetName = value; }
        }

        public IFeatureWorkspace damBreachWorkspace {
            get { return _damBreachWs; }
            // Setting the workspace directly leaves the raster workspace, the path and the cached
            // dam point objects as they were.
            set { _damBreachWs = value; }
        }

        //Intialize Database
        public bool Connect(string damBreachDbPath) {
            if (_damBreachWs == null) {
                if (Directory.Exists(damBreachDbPath)) {
                    _damBreachDbPath = damBreachDbPath;
                    _damBreachDbName = Path.GetFileName(damBreachDbPath);
                    _damBreachWs = (IFeatureWorkspace)WorkspaceHelper.OpenFeatureWorkspace(damBreachDatabasePath);

                    // Both workspaces open on the same path, so feature, table and raster calls
                    // all hit one geodatabase.
                    _rasterWs = (IRasterWorkspaceEx)WorkspaceHelper.OpenFileGDBWorkspace(damBreachDatabasePath);
                    try {
                        // The spatial reference comes from the downstream river class; if that
                        // class is missing the connection still succeeds with a null reference.
                        _spatialReference = ((IGeoDataset)_damBreachWs.OpenFeatureClass(_dsRiverFCName)).SpatialReference;
                    } catch {
                        // Let the spatial reference be null
                    }
                }
            }
            return _damBreachWs != null;
        }

        //close Database connection
        public void Disconnect() {
            // Releases each held object first and nulls the fields after, so the next Connect call
            // sees no workspace and opens the database again.
            MemoryHelper.ReleaseMemoryImmediately(_damBreachWs);
            MemoryHelper.ReleaseMemoryImmediately(_scenariosModel);
            MemoryHelper.ReleaseMemoryImmediately(_spatialReference);
            MemoryHelper.ReleaseMemoryImmediately(_rasterWs);
            MemoryHelper.ReleaseMemoryImmediately(_damPointDataTable);
            MemoryHelper.ReleaseMemoryImmediately(_tableDic);
            MemoryHelper.ReleaseMemoryImmediately(_damPointFeatureClass);
            _damPointFeatureClass = null;
            _damPointDataTable = null;
            _tableDic = null;
            _spatialReference = null;
            _damBreachWs = null;
            _rasterWs = null;
            _scenariosModel = null;
        }

        /// <summary>
        /// Copies the template geodatabase files into the output folder, opens the copy, deletes
        /// its RiskMAP feature dataset and creates it again with the given spatial reference. It
        /// then copies the template's feature classes into the new dataset with the
        /// FeatureClassToGeodatabase tool, reopens the copy, removes the spatial index from each
        /// feature class in each feature dataset, and records the path, name and raster workspace.
        /// Returns false when the template folder does not exist.
        /// </summary>
        public bool CreateDatabase(string outDamBreachDbPath, ISpatialReference damBreachDbSpatialReference) {
            bool result = false;
            _damBreachWs = null;
            IDataset fdsDataSet, fcSubDataSet;
            IEnumDataset fdsEDS, fcSubEDS;
            IGeoProcessingService geoprocServices;
            string strInFCs, strInFdsPath;
            string strOutFclassName = string.Empty;
            strInFCs = string.Empty;
            // The template workspace is read further down to list the feature classes to bring
            // over.
            IWorkspace WS = WorkspaceHelper.OpenFileGDBWorkspace(_damBreachDbTemplatePath);
            geoprocServices = new GeoProcessingService();
            _spatialReference = damBreachDbSpatialReference;

            if (!Directory.Exists(outDamBreachDbPath)) {
                Directory.CreateDirectory(outDamBreachDbPath);
            }
            StudyManager.LogService.Log("Check database template path:" + _damBreachDbTemplatePath);

            // When the template folder is missing, the workspace stays null from above and the
            // method returns false.
            if (Directory.Exists(_damBreachDbTemplatePath)) {
                string[] files = Directory.GetFiles(_damBreachDbTemplatePath);
                StudyManager.LogService.Log("reading files from " + _damBreachDbTemplatePath);
                try {
                    foreach (string s in files) {
                        string strInFilename = Path.GetFileName(s);
                        string strOutFilename = Path.Combine(outDamBreachDbPath, strInFilename);
                        // Lock files mark the template as in use and are left out so the copy
                        // opens as a fresh geodatabase.
                        if (!s.EndsWith(".lock")) {
                            File.Copy(s, strOutFilename, true);
                        }
                    }
                } catch (Exception ex) {
                    // Copy errors are logged and not rethrown; a bad copy surfaces when the
                    // workspace is opened next.
                    StudyManager.LogException(ex);
                }

                StudyManager.LogService.Log("open workspace:" + outDamBreachDbPath);
                _damBreachWs = (IFeatureWorkspace)WorkspaceHelper.OpenFeatureWorkspace(outDamBreachDbPath);
                // The copied RiskMAP dataset is dropped so it can be rebuilt below under the
                // caller's spatial reference.
                _damBreachWs.OpenFeatureDataset(RiskMapFeatureDatasetName).Delete();

                strInFCs = "";

                fdsEDS = WS.get_Datasets(esriDatasetType.esriDTFeatureDataset);
                fdsDataSet = fdsEDS.Next();
                // Example: template "C:\AddIn\Database\damBreach.gdb" with dataset RiskMAP holding
                // classes A and B gives the list
                // "C:\AddIn\Database\damBreach.gdb\RiskMAP\A;C:\AddIn\Database\damBreach.gdb\RiskMAP\B".
                strInFdsPath = Path.Combine(_damBreachDbTemplatePath, fdsDataSet.Name);
                while (fdsDataSet != null) {
                    fcSubEDS = ((IFeatureDataset)fdsDataSet).Subsets;
                    fcSubDataSet = fcSubEDS.Next();
                    while (fcSubDataSet != null) {
                        // Assemble the data set list through this style because the sequence contained other geodataset.
                        strInFCs = strInFCs + Path.Combine(strInFdsPath, fcSubDataSet.Name) + ";";
                        fcSubDataSet = fcSubEDS.Next();
                    }
                    fdsDataSet = fdsEDS.Next();
                }
                // Trims the trailing separator left by the loop, so "X;Y;" becomes "X;Y" as the
                // tool input.
                if (!string.IsNullOrEmpty(strInFCs) && strInFCs.EndsWith(";")) {
                    strInFCs = strInFCs.Substring(0, strInFCs.LastIndexOf(";"));
                }
                MemoryHelper.ReleaseMemoryImmediately(fdsEDS);
                _damBreachWs.CreateFeatureDataset(RiskMapFeatureDatasetName, _spatialReference);
                // The field is not set to null here, so the spatial index block below still runs
                // and reopens the workspace.
                MemoryHelper.ReleaseMemoryImmediately(_damBreachWs);

                StudyManager.LogService.Log(strInFCs);
                StudyManager.LogService.Log(strOutFclassName);
                // The tool writes into the new RiskMAP dataset inside the output geodatabase.
                strOutFclassName = Path.Combine(outDamBreachDbPath, RiskMapFeatureDatasetName);
                geoprocServices.Execute("FeatureClassToGeodatabase_conversion", true, false, new object[] { strInFCs, strOutFclassName });
            }

            // If a workspace exists, remove all spatial indexes.
            if (_damBreachWs != null) {
                _damBreachWs = null;
                _damBreachWs = (IFeatureWorkspace)WorkspaceHelper.OpenFeatureWorkspace(outDamBreachDbPath);
                fdsEDS = ((IWorkspace)_damBreachWs).get_Datasets(esriDatasetType.esriDTFeatureDataset);
                fdsDataSet = fdsEDS.Next();
                while (fdsDataSet != null) {
                    fcSubEDS = ((IFeatureDataset)fdsDataSet).Subsets;
                    fcSubDataSet = fcSubEDS.Next();
                    while (fcSubDataSet != null) {
                        // Each feature class is addressed by its full name, since the tool takes a
                        // path and not an ArcObjects reference.
                        geoprocServices.Execute("RemoveSpatialIndex_management", true, false, new object[] { GeodatabaseHelper.GetFullName(fcSubDataSet) });
                        fcSubDataSet = fcSubEDS.Next();
                    }
                    fdsDataSet = fdsEDS.Next();
                }

                _damBreachDbPath = outDamBreachDbPath;
                _damBreachDbName = Path.GetFileName(outDamBreachDbPath);
                // The raster workspace opens only on success, so a failed create leaves the
                // previous raster workspace in place.
                _rasterWs = (IRasterWorkspaceEx)WorkspaceHelper.OpenFileGDBWorkspace(outDamBreachDbPath);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Copies the current study's geodatabase files, except lock files, into the output folder,
        /// connects to the copy and empties its dam point feature class. Returns true when the
        /// connection to the copy succeeds.
        /// </summary>
        public bool CopyDatabase(string outDamBreachDbPath) {
            bool result = false;
            _damBreachWs = null;
            // The source path is read from the database service of the current study, not from
            // this instance.
            string _strInMDB = StudyManager.CurrentStudy.DatabaseService._damBreachDbPath;

            if (!Directory.Exists(outDamBreachDbPath)) {
                Directory.CreateDirectory(outDamBreachDbPath);
            }

            // A missing source copies nothing, but the output folder was created above, so Connect
            // still opens it.
            if (Directory.Exists(_strInMDB)) {
                string[] files = Directory.GetFiles(_strInMDB);
                foreach (string s in files) {
                    string strInFilename = Path.GetFileName(s);
                    string strOutFilename = Path.Combine(outDamBreachDbPath, strInFilename);
                    if (!s.EndsWith(".lock")) {
                        File.Copy(s, strOutFilename, true);
                    }
                }
            }

            // The workspace was set to null at the start of the method, so Connect here really
            // opens the output folder.
            if (Connect(outDamBreachDbPath)) {
                _damBreachWs = null;
                _damBreachWs = (IFeatureWorkspace)WorkspaceHelper.OpenFeatureWorkspace(outDamBreachDbPath);
                _damBreachDbPath = outDamBreachDbPath;
                _damBreachDbName = Path.GetFileName(outDamBreachDbPath);

                //Remove all past run dam points.
                ((ITable)OpenDamPointFeatureClass()).DeleteSearchedRows(null);

                _rasterWs = (IRasterWorkspaceEx)WorkspaceHelper.OpenFileGDBWorkspace(_damBreachDbPath);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Silent no-op when no workspace is open or the class cannot be opened; the open error is
        /// swallowed so only an existing class is deleted.
        /// </summary>
        public void DeleteFeatureClass(string featureClassName) {
            if (_damBreachWs != null) {
                IFeatureClass fc = null;
                try {
                    fc = _damBreachWs.OpenFeatureClass(featureClassName);
                } catch {
                }
                if (fc != null) {
                    IDataset ds = (IDataset)fc;
                    ds.Delete();
                }
            }
        }

        /// <summary>
        /// Same pattern as DeleteFeatureClass, but against the raster workspace.
        /// </summary>
        public void DeleteRasterDataset(string rasterDatasetName) {
            if (_rasterWs != null) {
                IRasterDataset rds = null;
                try {
                    rds = _rasterWs.OpenRasterDataset(rasterDatasetName);
                } catch {

                }
                if (rds != null) {
                    IDataset ds = (IDataset)rds;
                    ds.Delete();
                }
            }
        }

        /// <summary>
        /// True when at least one dam point has both this NID_ID and this NAME, whatever its
        /// location.
        /// </summary>
        public bool DamPointExists(string NIDID, string studyName) {
            if (_damPointFeatureClass == null) {
                _damPointFeatureClass = _damBreachWs.OpenFeatureClass(_damPointFeatureClassName);
            }
            bool exists = false;
            int count;
            IQueryFilter qFilter = new QueryFilterClass();
            qFilter.WhereClause = @"NID_ID ='" + EscapeSqlValue(NIDID) + @"' AND NAME = '" + EscapeSqlValue(studyName) + "'";
            count = _damPointFeatureClass.FeatureCount(qFilter);
            if (count > 0) {
                exists = true;
            }
            return exists;
        }

        /// <summary>
        /// Like the two-argument overload, but a point also has to lie within the tolerance in
        /// planar X/Y distance. Example: a stored point at (100, 200) and a given point at (103,
        /// 204) are 5 apart, which fails a tolerance of 5 because the test is strict and passes a
        /// tolerance of 6.
        /// </summary>
        public bool DamPointExists(string NIDID, string studyName, IPoint studyDamPoint, double clusterTolerance) {
            if (_damPointFeatureClass == null) {
                _damPointFeatureClass = _damBreachWs.OpenFeatureClass(_damPointFeatureClassName);
            }
            bool exists = false;
            IFeature feature;
            IFeatureCursor featureCursor;
            IPoint point;
            IQueryFilter qFilter = new QueryFilterClass();
            qFilter.WhereClause = @"NID_ID ='" + EscapeSqlValue(NIDID) + @"' AND NAME = '" + EscapeSqlValue(studyName) + "'";

            // The cursor is not recycling, so each feature read from it stays valid while it is
            // being compared.
            featureCursor = _damPointFeatureClass.Search(qFilter, false);
            feature = featureCursor.NextFeature();
            while (feature != null) {
                point = (IPoint)feature.Shape;
                if (Math.Sqrt(Math.Pow(point.X - studyDamPoint.X, 2) + Math.Pow(point.Y - studyDamPoint.Y, 2)) < clusterTolerance) {
                    exists = true;
                    break;
                }
                feature = featureCursor.NextFeature();
            }
            MemoryHelper.ReleaseMemoryImmediately(featureCursor);

            return exists;
        }

        /// <summary>
        /// Builds the DataTable schema once and reuses it on later calls, then reloads every dam
        /// point into it. NAME and NID_ID come first as read-only columns, followed by each other
        /// field except blob, geometry, raster and XML fields. Each column is typed string, and
        /// OBJECTID is read-only.
        /// </summary>
        public DataTable CreateDamPointDataTable() {
            if (_damBreachWs == null) {
                throw new Exception("Database does not exist");
            }

            if (_damPointFeatureClass == null) {
                _damPointFeatureClass = _damBreachWs.OpenFeatureClass(_damPointFeatureClassName);
            }
            string strFieldName;
            DataColumn col;
            DataRow row;

            IField field;
            IFeatureCursor fCursor;
            IFeature feature;
            // Schema built only on the first call, so fields added to the class later do not
            // appear until the table field is reset by Disconnect.
            if (_damPointDataTable == null) {
                _damPointDataTable = new DataTable(_damPointFeatureClassName);
                if (_damPointFeatureClass.FindField("NAME") != -1) {
                    col = new DataColumn();
                    col.DataType = System.Type.GetType("System.String");
                    col.ColumnName = "NAME";
                    col.ReadOnly = true;
                    col.Caption = "NAME";
                    _damPointDataTable.Columns.Add(col);
                }
                if (_damPointFeatureClass.FindField(ResidualRiskArNidIdFieldName) != -1) {
                    col = new DataColumn();
                    col.DataType = System.Type.GetType("System.String");
                    col.ColumnName = ResidualRiskArNidIdFieldName;
                    col.ReadOnly = true;
                    col.Caption = ResidualRiskArNidIdFieldName;
                    _damPointDataTable.Columns.Add(col);
                }
                //Add Fields
                for (int j = 0; j < _damPointFeatureClass.Fields.FieldCount; j++) {
                    field = _damPointFeatureClass.Fields.get_Field(j);
                    if (field.Type != esriFieldType.esriFieldTypeBlob) {
                        if (field.Type != esriFieldType.esriFieldTypeGeometry) {
                            if (field.Type != esriFieldType.esriFieldTypeRaster) {
                                if (field.Type != esriFieldType.esriFieldTypeXML) {
                                    strFieldName = field.Name;
                                    // NAME and NID_ID were already added above; comparing in upper
                                    // case keeps them from being added twice.
                                    if (strFieldName.ToUpper() != "NAME" && strFieldName.ToUpper() != ResidualRiskArNidIdFieldName) {
                                        col = new DataColumn();
                                        col.DataType = System.Type.GetType("System.String");
                                        col.ColumnName = strFieldName;
                                        if (strFieldName.ToUpper() == "OBJECTID") {
                                            col.ReadOnly = true;
                                        }
                                        col.Caption = strFieldName;
                                        _damPointDataTable.Columns.Add(col);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Rows are cleared on each call so the table always mirrors the current features and
            // never stacks duplicates.
            _damPointDataTable.Rows.Clear();
            col = null;

            //Populate Data
            try {
                fCursor = _damPointFeatureClass.Search(null, false);
                feature = fCursor.NextFeature();
                while (feature != null) {
                    row = _damPointDataTable.NewRow();
                    for (int j = 0; j < feature.Fields.FieldCount; j++) {
                        field = _damPointFeatureClass.Fields.get_Field(j);
                        if (field.Type != esriFieldType.esriFieldTypeBlob) {
                            if (field.Type != esriFieldType.esriFieldTypeGeometry) {
                                if (field.Type != esriFieldType.esriFieldTypeRaster) {
                                    if (field.Type != esriFieldType.esriFieldTypeXML) {
                                        // Values go into string columns by field name, so
                                        // DataTable converts numbers and dates to text.
                                        row[field.Name] = feature.get_Value(j);
                                    }
                                }
                            }
                        }
                    }
                    _damPointDataTable.Rows.Add(row);
                    feature = fCursor.NextFeature();
                }
                MemoryHelper.ReleaseMemoryImmediately(fCursor);

            } catch (Exception) { }
            // Marks all loaded rows as unchanged, so later user edits show as modified rows.
            _damPointDataTable.AcceptChanges();
            return _damPointDataTable;
        }

        /// <summary>
        /// Upserts the one row at rowIndex: the first feature with the row's NID_ID and NAME gets
        /// every column except OBJECTID; with no match a new feature is created with those values
        /// and no shape. The given table replaces the cached one.
        /// </summary>
        public void UpdateDamPointFeatureClass(DataTable damPointDataTable, int rowIndex) {
            _damPointDataTable = damPointDataTable;
            if (_damPointFeatureClass == null) {
                _damPointFeatureClass = _damBreachWs.OpenFeatureClass(_damPointFeatureClassName);
            }
            if (_damPointDataTable == null) {
                return;
            }
            IFeatureCursor feaCursor;
            IQueryFilter qfilter = new QueryFilterClass();
            IFeature feature;
            // rowIndex must be within the table's rows, or DataRowCollection throws.
            DataRow row = _damPointDataTable.Rows[rowIndex];
            if (row != null) {
                qfilter.WhereClause = @"NID_ID = '" + EscapeSqlValue(row[ResidualRiskArNidIdFieldName]) + @"' AND NAME = '" + EscapeSqlValue(row["NAME"]) + "'";
                feaCursor = _damPointFeatureClass.Search(qfilter, false);
                feature = feaCursor.NextFeature();
                if (feature != null) {
                    foreach (DataColumn col in _damPointDataTable.Columns) {
                        if (col.ColumnName.ToUpper() != "OBJECTID") {
                            feature.set_Value(_damPointFeatureClass.FindField(col.ColumnName), row[col.ColumnName]);
                        }
                    }
                    feature.Store();
                } else {
                    feature = _damPointFeatureClass.CreateFeature();
                    foreach (DataColumn col in _damPointDataTable.Columns) {
                        if (col.ColumnName.ToUpper() != "OBJECTID") {
                            feature.set_Value(_damPointFeatureClass.FindField(col.ColumnName), row[col.ColumnName]);
                        }
                    }
                    feature.Store();
                }
                MemoryHelper.ReleaseMemoryImmediately(feaCursor);
            }
        }

        /// <summary>
        /// Writes one cell back: the value at rowIndex and columnIndex goes into the matching field
        /// of the first feature with the row's NID_ID and NAME. Unlike the one-row overload, no
        /// feature is created when none matches.
        /// </summary>
        public void UpdateDamPointFeatureClass(DataTable damPointDataTable, int rowIndex, int columnIndex) {
            _damPointDataTable = damPointDataTable;
            if (_damPointFeatureClass == null) {
                _damPointFeatureClass = _damBreachWs.OpenFeatureClass(_damPointFeatureClassName);
            }
            if (_damPointDataTable == null) {
                return;
            }
            IFeatureCursor feaCursor;
            IQueryFilter qfilter;
            IFeature feature;
            int fieldIndex;
            DataRow row = _damPointDataTable.Rows[rowIndex];
            DataColumn col = _damPointDataTable.Columns[columnIndex];

            fieldIndex = _damPointFeatureClass.FindField(col.ColumnName);

            // A column with no field in the feature class, such as one added only to the
            // DataTable, is skipped.
            if (fieldIndex == -1) {
                return;
            }

            qfilter = new QueryFilterClass();

            if (row != null) {
                qfilter.WhereClause = @"NID_ID = '" + EscapeSqlValue(row[ResidualRiskArNidIdFieldName]) + @"' AND NAME = '" + EscapeSqlValue(row["NAME"]) + "'";
                feaCursor = _damPointFeatureClass.Search(qfilter, false);
                feature = feaCursor.NextFeature();
                if (feature != null) {
                    feature.set_Value(fieldIndex, row[col.ColumnName]);
                    feature.Store();
                }
                MemoryHelper.ReleaseMemoryImmediately(feaCursor);
            }
        }

        /// <summary>
        /// Same upsert as the one-row overload, applied to each row in the table, changed or not.
        /// </summary>
        public void UpdateDamPointFeatureClass(DataTable damPointDataTable) {
            _damPointDataTable = damPointDataTable;
            if (_damPointFeatureClass == null) {
                _damPointFeatureClass = _damBreachWs.OpenFeatureClass(_damPointFeatureClassName);
            }
            if (_damPointDataTable == null) {
                return;
            }
            IFeatureCursor feaCursor;
            IQueryFilter qfilter = new QueryFilterClass();
            IFeature feature;
            foreach (DataRow row in _damPointDataTable.Rows) {
                if (row != null) {
                    // The same filter object is reused and its clause is rewritten for each row.
                    qfilter.WhereClause = @"NID_ID = '" + EscapeSqlValue(row[ResidualRiskArNidIdFieldName]) + @"' AND NAME = '" + EscapeSqlValue(row["NAME"]) + "'";
                    feaCursor = _damPointFeatureClass.Search(qfilter, false);
                    feature = feaCursor.NextFeature();
                    if (feature != null) {
                        foreach (DataColumn col in _damPointDataTable.Columns) {
                            if (col.ColumnName.ToUpper() != "OBJECTID") {
                                feature.set_Value(_damPointFeatureClass.FindField(col.ColumnName), row[col.ColumnName]);
                            }
                        }
                        feature.Store();
                    } else {
                        feature = _damPointFeatureClass.CreateFeature();
                        foreach (DataColumn col in _damPointDataTable.Columns) {
                            if (col.ColumnName.ToUpper() != "OBJECTID") {
                                feature.set_Value(_damPointFeatureClass.FindField(col.ColumnName), row[col.ColumnName]);
                            }
                        }
                        feature.Store();
                    }
                    MemoryHelper.ReleaseMemoryImmediately(feaCursor);
                }
            }
        }

        /// <summary>
        /// Deletes features by object id; ids with no feature are skipped. Nothing is deleted until
        /// a dam point DataTable has been built or passed in.
        /// </summary>
        public void DeleteDamPointFeatures(IList<int> objectIDs) {
            if (_damPointFeatureClass == null) {
                _damPointFeatureClass = _damBreachWs.OpenFeatureClass(_damPointFeatureClassName);
            }
            if (_damPointDataTable == null) {
                return;
            }
            IFeatureCursor feaCursor;
            IQueryFilter qfilter = new QueryFilterClass();
            IFeature feature;
            foreach (int objectId in objectIDs) {
                // Numeric ids need no quoting, e.g. "OBJECTID = 42".
                qfilter.WhereClause = _damPointFeatureClass.OIDFieldName + " = " + objectId;
                feaCursor = _damPointFeatureClass.Search(qfilter, false);
                feature = feaCursor.NextFeature();
                if (feature != null) {
                    feature.Delete();
                }
                MemoryHelper.ReleaseMemoryImmediately(feaCursor);
            }
        }

        /// <summary>
        /// Upserts one scenario row and returns its id, or null when the event, release type or
        /// reservoir condition is empty. The id joins the coded values of the event, the release
        /// type and the reservoir condition. Example: an event coded 1, a release type coded 2 and
        /// a condition "Normal" not found in its domain give "12N".
        /// </summary>
        public string PopulateScenarioTable(string eventDescription, string releaseType, string reservoirCondition,
                                            string bridgeFullElevation) {
            if (string.IsNullOrEmpty(eventDescription) || string.IsNullOrEmpty(releaseType) ||
                string.IsNullOrEmpty(reservoirCondition)) {
                return null;
            }
            ITable scenarioTable;
            IRow row;
            string fieldName = "GDM_ModelRun";
            ICursor cursor;
            IQueryFilter qFilter;
            IDictionary<string, object> eventDomainNameAndCodedValueByName;
            IDictionary<string, object> releaseTypeDomainNameAndCodedValueByName;
            IDictionary<string, object> reservoirCondDomainNameAndCodedValueByName;


            scenarioTable = OpenScenarioTable();

            int field = scenarioTable.FindField(fieldName);
            if (field == -1) {
                // Adds the model-run field on first use, a string of length 50, so older databases
                // gain it without a schema change.
                scenarioTable.AddField(TableHelper.CreateStringField(fieldName, 50, false, true));
                field = scenarioTable.FindField(fieldName);
            }

            // Each map goes from a domain's description to its coded value, so callers pass
            // descriptions and the table stores codes.
            eventDomainNameAndCodedValueByName = GeodatabaseHelper.GetDomainNameAndCodedValueByName("D_Event",
                                                 (IWorkspace)_damBreachWs);
            releaseTypeDomainNameAndCodedValueByName =
                GeodatabaseHelper.GetDomainNameAndCodedValueByName("D_Release_Typ", (IWorkspace)_damBreachWs);
            reservoirCondDomainNameAndCodedValueByName =
                GeodatabaseHelper.GetDomainNameAndCodedValueByName("D_Reservoir_Cond", (IWorkspace)_damBreachWs);


            object eve, rel, res;

            // An event or release type missing from its domain makes the dictionary indexer throw
            // KeyNotFoundException.
            eve = eventDomainNameAndCodedValueByName[eventDescription];
            rel = releaseTypeDomainNameAndCodedValueByName[releaseType];

            if (reservoirCondDomainNameAndCodedValueByName.ContainsKey(reservoirCondition)) {
                res = reservoirCondDomainNameAndCodedValueByName[reservoirCondition];
            } else {
                // A reservoir condition outside the domain falls back to its first character.
                res = reservoirCondition.Substring(0, 1);
            }

            qFilter = new QueryFilterClass();
            string EEC = eve.ToString() + rel.ToString() + res.ToString();
            qFilter.WhereClause = @"SCENAR_ID = '" + EscapeSqlValue(EEC) + "'";
            cursor = scenarioTable.Search(qFilter, false);
            row = cursor.NextRow();
            // An existing row with the same SCENAR_ID is overwritten, so one scenario id never
            // gets two rows.
            if (row == null) {
                row = scenarioTable.CreateRow();
            }
            row.set_Value(scenarioTable.FindField("EVENT"), eve.ToString());
            row.set_Value(scenarioTable.FindField("RELEA_TYP"), rel.ToString());
            row.set_Value(scenarioTable.FindField("RSVR_COND"), res.ToString());
            // The reservoir elevation is only written when given, so an update keeps any earlier
            // value.
            if (!string.IsNullOrEmpty(bridgeFullElevation)) {
                row.set_Value(scenarioTable.FindField("RSVR_ELEV"), bridgeFullElevation);
            }
            row.set_Value(scenarioTable.FindField("SCENAR_ID"), EEC);
            // Stamps the write time as ten digits: month, day, hour on a twelve-hour clock, minute
            // and second.
            row.set_Value(field, DateTime.Now.ToString("MMddhhmmss"));

            row.Store();
            MemoryHelper.ReleaseMemoryImmediately(cursor);
            return EEC;
        }

        /// <summary>
        /// Update Scenarios Model
        /// </summary>
        /// <param name="scenarioModel"></param>
        public void PopulateScenarioTable(IScenarioModel scenarioModel) {
            // Passes the model to a scenarios model built fresh over the scenario table.
            GetScenariosModel().Update(scenarioModel);
        }

        /// <summary>
        /// Adds a dam point with the given NID_ID and NAME unless one with both values already lies
        /// within the tolerance. A match farther away than the tolerance leads to a second point
        /// with the same pair.
        /// </summary>
        public void CreateDamPoint(string nidIDName, string projectName, IPoint damPoint, double clusterTolerance) {
            if (!DamPointExists(nidIDName, projectName, damPoint, clusterTolerance)) {
                IFeature feature;
                IFeatureClass featureClass = OpenDamPointFeatureClass();
                feature = featureClass.CreateFeature();
                feature.Shape = damPoint;
                int indexOfNid = feature.Fields.FindField(ResidualRiskArNidIdFieldName);
                int indexOfName = feature.Fields.FindField("NAME");

                feature.set_Value(indexOfNid, nidIDName);
                feature.set_Value(indexOfName, projectName);
                feature.Store();
            }
        }

        public IDomainsModel Domains {
            get {
                // A new DomainsModel is built on each read, and null is returned when no workspace
                // is open.
                if (_damBreachWs != null) {
                    IDomainsModel iDomainsModel = new DomainsModel((IWorkspace)_damBreachWs);

                    return iDomainsModel;
                }

                return null;
            }
        }

        /// <summary>
        /// Releases managed resources once and skips the finalizer.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            if (!_disposed) {
                // Resources are released only on an explicit Dispose; the flag is set either way
                // so a later call does nothing.
                if (disposing) {
                    if (_damBreachWs != null) {
                        MemoryHelper.ReleaseMemoryImmediately(_damBreachWs);
                    }
                    if (_damPointDataTable != null) {
                        _damPointDataTable.Dispose();
                    }
                    MemoryHelper.ReleaseMemoryImmediately(_rasterWs);
                    MemoryHelper.ReleaseMemoryImmediately(_spatialReference);
                    _tableDic = null;
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// Write the SMPDBK results of the cross sections for a scenario (replacing the scenario's earlier rows)
        /// </summary>
        public void PopulateCrossSectionResults(string scenarioId, string damId, System.Collections.ArrayList xsCollection) {
            ITable resultsTable = OpenDamsXsMdlResultsTable();
            IQueryFilter qfilter = new QueryFilterClass();
            qfilter.WhereClause = string.Format(@"{0} = '{1}'", ResultsScenarioIdFieldName, EscapeSqlValue(scenarioId));
            resultsTable.DeleteSearchedRows(qfilter);
            // Each item must be a CrossSectionModel, or the foreach cast throws
            // InvalidCastException after the old rows are already deleted.
            foreach (CrossSectionModel xs in xsCollection) {
                IRow row = resultsTable.CreateRow();
                row.set_Value(resultsTable.FindField(ResultsXsIdFieldName), xs.ID.ToString());
                row.set_Value(resultsTable.FindField(ResultsDamIdFieldName), damId);
                // Mapping: WSE from FloodElevation, TIME_PK from TimeToMaxDepth, TIME_ARV from
                // TimeToFlood, TIME_DUR from InundationDuration.
                row.set_Value(resultsTable.FindField(ResultsWseFieldName), xs.FloodElevation);
                row.set_Value(resultsTable.FindField(ResultsTimePeakFieldName), xs.TimeToMaxDepth);
                row.set_Value(resultsTable.FindField(ResultsTimeArrivalFieldName), xs.TimeToFlood);
                row.set_Value(resultsTable.FindField(ResultsTimeDurationFieldName), xs.InundationDuration);
                row.set_Value(resultsTable.FindField(ResultsScenarioIdFieldName), scenarioId);
                row.set_Value(resultsTable.FindField(ResultsTimeUnitFieldName), ResultsTimeUnitFieldValue);
                row.Store();
            }
        }

        /// <summary>
        /// Rating used by AreCrossSectionFieldsPopulated; Not is zero, so it is also the default
        /// value.
        /// </summary>
        public enum FieldPopulated {
            Not = 0,
            Partially,
            Fully
        }

        /// <summary>
        /// The three editing methods act on the feature workspace only; CancelEditing passes false
        /// where StopEditing passes true.
        /// </summary>
        public void StartEditing() {
            WorkspaceHelper.StartEditingWorkspace((IWorkspace)_damBreachWs, true);
        }

        public void StopEditing() {
            WorkspaceHelper.StopEditingWorkspace((IWorkspace)_damBreachWs, true);
        }

        public void CancelEditing() {
            WorkspaceHelper.StopEditingWorkspace((IWorkspace)_damBreachWs, false);
        }

        /// <summary>
        /// Counts, over the results rows of one scenario, how many have each value set and rates
        /// each count against the row total: all rows gives Fully, some gives Partially, none gives
        /// Not. Example: 10 rows with 7 WSE values rates WSE Partially. With no rows every output
        /// stays Not.
        /// </summary>
        public void AreCrossSectionFieldsPopulated(string scenarioId, out FieldPopulated xsIdPopulated,
                                                   out FieldPopulated xsStationPopulated,
                                                   out FieldPopulated xsWsePopulated,
                                                   out FieldPopulated xsTimePeakPopulated,
                                                   out FieldPopulated xsTimeArrivalPopulated,
                                                   out FieldPopulated xsTimeDurationPopulated) {
            //Get Relevant Dataset to verfiy
            ITable resultsTable = OpenDamsXsMdlResultsTable();
            IFeatureClass xsFeatureClass = OpenDamXSFeatureClass();

            int xsIdIndex = resultsTable.FindField(ResultsXsIdFieldName);
            int resultsDamIdIndexField = resultsTable.FindField(ResultsDamIdFieldName);
            int resultsWseIndexField = resultsTable.FindField(ResultsWseFieldName);
            int resultsTimePeakIndexField = resultsTable.FindField(ResultsTimePeakFieldName);
            int resultsTimeArrivalIndexField = resultsTable.FindField(ResultsTimeArrivalFieldName);
            int resultsTimeDurationIndexField = resultsTable.FindField(ResultsTimeDurationFieldName);

            // The station rating actually checks the downstream distance field of the matched
            // cross section.
            int xsstreamstationIndexField = xsFeatureClass.FindField(XsDsDistanceFieldName);

            //Initialize out variables
            xsIdPopulated = FieldPopulated.Not;
            xsStationPopulated = FieldPopulated.Not;
            xsWsePopulated = FieldPopulated.Not;
            xsTimePeakPopulated = FieldPopulated.Not;
            xsTimeArrivalPopulated = FieldPopulated.Not;
            xsTimeDurationPopulated = FieldPopulated.Not;

            //Iterate over table and ascertain whether the values are fully, partially or not populated

            int rowCount = 0;
            int xsIdPopulatedCount = 0;
            int xsstreamstationIdPopulatedCount = 0;
            int xsWsePopulatedCount = 0;
            int xsTimePeakPopulatedCount = 0;
            int xsTimeArrivalPopulatedCount = 0;
            int xsTimeDurationPopulatedCount = 0;

            IQueryFilter qfilter = new QueryFilterClass();
            qfilter.WhereClause = string.Format(@"{0} = '{1}'", ResultsScenarioIdFieldName, EscapeSqlValue(scenarioId));
            ICursor cursor = resultsTable.Search(qfilter, false);
            IRow row = cursor.NextRow();
            while (row != null) {
                rowCount++;
                // The cross-section id counts only when a cross section with that id exists, so an
                // id with no matching feature counts as missing.
                if (!Convert.IsDBNull(row.get_Value(xsIdIndex))) {
                    //Look up the matching cross section and check its downstream distance
                    IQueryFilter qf1 = new QueryFilterClass();
                    // One query per results row, each with its own cursor released right after.
                    qf1.WhereClause = string.Format(@"{0} = '{1}'", XsIdFieldName, EscapeSqlValue(row.get_Value(xsIdIndex)));
                    IFeatureCursor FCcursor = xsFeatureClass.Search(qf1, false);
                    IFeature  xsrow = FCcursor.NextFeature();
                    if (xsrow != null) {
                        xsIdPopulatedCount++;
                        // The station is counted only for matched cross sections, so it can be
                        // Fully only when each id also matched.
                        if (!Convert.IsDBNull(xsrow.get_Value(xsstreamstationIndexField))) {
                            xsstreamstationIdPopulatedCount++;
                        }
                    }
                    MemoryHelper.ReleaseMemoryImmediately(FCcursor);
                }
                if (!Convert.IsDBNull(row.get_Value(resultsWseIndexField))) {
                    xsWsePopulatedCount++;
                }
                if (!Convert.IsDBNull(row.get_Value(resultsTimePeakIndexField))) {
                    xsTimePeakPopulatedCount++;
                }
                if (!Convert.IsDBNull(row.get_Value(resultsTimeArrivalIndexField))) {
                    xsTimeArrivalPopulatedCount++;
                }
                if (!Convert.IsDBNull(row.get_Value(resultsTimeDurationIndexField))) {
                    xsTimeDurationPopulatedCount++;
                }

                row = cursor.NextRow();
            }
            MemoryHelper.ReleaseMemoryImmediately(cursor);

            if (rowCount > 0) {
                if ((xsIdPopulatedCount == rowCount)) {
                    xsIdPopulated = FieldPopulated.Fully;
                } else if (xsIdPopulatedCount > 0) {
                    xsIdPopulated = FieldPopulated.Partially;
                }

                if ((xsstreamstationIdPopulatedCount == rowCount)) {
                    xsStationPopulated = FieldPopulated.Fully;
                } else if (xsstreamstationIdPopulatedCount > 0) {
                    xsStationPopulated = FieldPopulated.Partially;
                }
                if ((xsWsePopulatedCount == rowCount)) {
                    xsWsePopulated = FieldPopulated.Fully;
                } else if (xsWsePopulatedCount > 0) {
                    xsWsePopulated = FieldPopulated.Partially;
                }

                if ((xsTimePeakPopulatedCount == rowCount)) {
                    xsTimePeakPopulated = FieldPopulated.Fully;
                } else if (xsTimePeakPopulatedCount > 0) {
                    xsTimePeakPopulated = FieldPopulated.Partially;
                }

                if ((xsTimeArrivalPopulatedCount == rowCount)) {
                    xsTimeArrivalPopulated = FieldPopulated.Fully;
                } else if (xsTimeArrivalPopulatedCount > 0) {
                    xsTimeArrivalPopulated = FieldPopulated.Partially;
                }

                if ((xsTimeDurationPopulatedCount == rowCount)) {
                    xsTimeDurationPopulated = FieldPopulated.Fully;
                } else if (xsTimeDurationPopulatedCount > 0) {
                    xsTimeDurationPopulated = FieldPopulated.Partially;
                }
            }

        }
    }
}
