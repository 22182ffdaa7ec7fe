/*
 * Keeps the folder layout, stored settings and status checks for one project folder, which is
 * built from a study path plus an ID name. The constructors call SetupProject first, which only
 * derives path strings. Depending on their flags, they then connect a DamBreachDataService to the
 * project's geodatabase, create the folders on disk, and seed or refresh the project's
 * preferences.xml. Most setting setters write straight through to that XML. ReadProjectXML loads
 * some of those values back into fields. Workflow status is read from the files in the project
 * folders, while scenario and raster queries go through the data service, which Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BradaVik.Helpers;
using ESRI.ArcGIS.Geodatabase;
using System.IO;
using Microsoft.Office.Interop.Word;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;

using Path = System.IO.Path;

namespace BradaVik.Models
{
    /// <summary>
    /// Dispose disposes whichever DamBreachDataService is held, including one passed into the
    /// second constructor, so a caller sharing that service must not use it after disposing this
    /// model.
    /// </summary>
    public class ProjectModel : IProjectModel, IDisposable
    {
        /// <summary>
        /// Public folder names fed to SetupProject by both constructors; SMPDBKFolderName is also
        /// the value SMPDBKInputExists writes as the ModelType node.
        /// </summary>
        public const string GISDATAFolderName = "GISDATA";
        public const string SMPDBKFolderName = "SMPDBK";
        public const string ModelFolderName = "Models";
        public const string LossOfLifeFolderName = "LossOfLife";
        public const string LossOfLifeDSOFolderName = "LossOfLifeDSO";
        public const string EAPMappingFolderName = "EAPMapping";
        public const string EAPDevelopmentFolderName = "EAPDevelopment";
        /// <summary>
        /// The same file name is used for the project-level preferences file and for the one
        /// derived inside the EAP mapping folder.
        /// </summary>
        private const string _preferenceXMLName = "preferences.xml";
        /// <summary>
        /// Subfolder of the EAP development folder that CheckEAPDevelopmentStatus searches for
        /// report documents.
        /// </summary>
        private const string _developmentReportFolderName = "Reports";
        private string _currentScenarioID;
        private string _projectName;
        private string _nidID;
        private string _projectFolderPath;
        private string _gisDataFolderPath;
        private string _gisFolderName;
        private string _smpdbkFolderName;
        private string _lossOfLifeFolderName;
        private string _lossOfLifeDSOFolderName;
        private string _eapMappingFolderName;
        private string _eapDevelopmentFolderName;
        private string _smpdbkFolderPath;
        private string _lossOfLifeFolderPath;
        private string _lossOfLifeDSOFolderPath;
        private string _modelFolderName;
        private string _eapMappingFolderPath;
        private string _eapDevelopmentFolderPath;
        private string _modelFolderPath;
        private string _smpdbkInputFileName;
        private string _smpdbkInputFilePath;
        private string _smpdbkOutputFileName;
        private string _smpdbkOutputFilePath;
        /// <summary>
        /// Coordinates are kept and written as strings, exactly as given to the setters or read by
        /// ReadProjectXML.
        /// </summary>
        private string _damLocationLatitude;
        private string _damLocationLongitude;
        private string _eapMapImageZipFilePath;
        private string _projectPreferenceXMLPath;
        /// <summary>
        /// SetupProject gives this and _smpdbkFolderPath the same value.
        /// </summary>
        private string _oldSMPDBKFolderPath;
        private string _eapMappingPreferenceXmlPath;
        /// <summary>
        /// Hold the last result of the Check methods, or whatever was assigned through the status
        /// properties.
        /// </summary>
        private WorkflowModel.WorkflowStatus _eapMappingStatus;
        private WorkflowModel.WorkflowStatus _eapDevelopmentStatus;
        private string _eapDevelopmentReportFolderPath;
        /// <summary>
        /// Loaded by ReadProjectXML and written back to XML by their setters and by
        /// UpdatePreferenceXML.
        /// </summary>
        private string _modelType;
        private string _wselPriorToBreach;
        private string _heightOfWaterAtTimeOfBreach;
        private string _peakBreachDischarge;
        private string _numberOfCrossSections;
        /// <summary>
        /// Only the MDXOutputLocation setter assigns this; the constructor and UpdatePreferenceXML
        /// write _eapMapImageZipFilePath to that node instead.
        /// </summary>
        private string _mdxOutputLocation;

        /// <summary>
        /// Makes a second Dispose call do nothing.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Null when the second constructor receives null; ScenarioResults, the import methods,
        /// UpdateDamPointInProjectXML and GetScenariosModel dereference it without a check.
        /// </summary>
        private DamBreachDataService _dbService;
        private IRasterLayer _demLayer;
        private IDomainsModel _domainsModel;
        private string _demZunit;
        private IScenarioModel _activeScenario;


        #region constructor

        /// <summary>
        /// The project folder is the study path joined with nidIDName; for example "Study1" and
        /// "ABC123" give "Study1\ABC123", and SetupProject takes "ABC123" back out as the NID ID.
        /// This overload neither creates folders nor touches the XML.
        /// </summary>
        public ProjectModel(string studyFullPathWithExtension, string nidIDName, string projectName, bool connectDatabase)
        {
            var projectFolderPath = Path.Combine( studyFullPathWithExtension, nidIDName);
            SetupProject(projectFolderPath, projectName, GISDATAFolderName, ModelFolderName, SMPDBKFolderName, LossOfLifeFolderName, LossOfLifeDSOFolderName, EAPMappingFolderName,
                EAPDevelopmentFolderName);

            if (connectDatabase)
            {
                // Always true here, since the field starts null, so this overload creates and owns
                // a new service.
                if (_dbService == null)
                {
                    _dbService = new DamBreachDataService();
                }
                // The geodatabase is expected at GISDATA\DamBreach.gdb under the project folder.
                _dbService.Connect(Path.Combine(_gisDataFolderPath, "DamBreach.gdb"));
            }
        }

        public ProjectModel(string studyFullPathWithExtension, string nidIDName, string projectName, DamBreachDataService projectDbService, bool connectDatabase, bool createFolders, bool updateXML)
        {
            var projectFolderPath = Path.Combine(studyFullPathWithExtension, nidIDName);
            // Assigned before SetupProject so the connect step below can use the service that was
            // passed in.
            _dbService = projectDbService;

            SetupProject(projectFolderPath, projectName, GISDATAFolderName, ModelFolderName, SMPDBKFolderName, LossOfLifeFolderName, LossOfLifeDSOFolderName, EAPMappingFolderName,
                EAPDevelopmentFolderName);

            if (connectDatabase)
            {
                // With no service passed in, the connect step is skipped and the model stays
                // without database access.
                if (_dbService != null)
                {
                    _dbService.Connect(Path.Combine(_gisDataFolderPath, "DamBreach.gdb"));
                }
            }

            // Runs before the XML step because File.Copy into the project folder throws
            // DirectoryNotFoundException if the folder is missing; with createFolders false, the
            // folder must already exist when updateXML is true.
            if (createFolders)
            {
                CreateProjectDirectories();
            }

            if (updateXML)
            {
                // A new file is copied from the template; an existing one is read first so its
                // stored breach values reach the fields before the four nodes below are
                // overwritten.
                if (!File.Exists(_projectPreferenceXMLPath))
                {
                    File.Copy(StudyManager.PreferenceXmlTemplatePath, _projectPreferenceXMLPath);
                }
                else
                {
                    ReadProjectXML();
                }
                XmlHelper.UpdateXML(_projectPreferenceXMLPath,PreferenceXMLNodes.DAMName.ToString(),_projectName);
                XmlHelper.UpdateXML(_projectPreferenceXMLPath, PreferenceXMLNodes.DAMNIDID.ToString(), _nidID);
                XmlHelper.UpdateXML(_projectPreferenceXMLPath, PreferenceXMLNodes.EAPDevelopmentOutputLocation.ToString(), _eapDevelopmentFolderPath);
                // The MDXOutputLocation node receives the path of the EAP map image zip, not
                // _mdxOutputLocation.
                XmlHelper.UpdateXML(_projectPreferenceXMLPath, PreferenceXMLNodes.MDXOutputLocation.ToString(), _eapMapImageZipFilePath);
            }
        }

        #endregion

        #region private method

        /// <summary>
        /// Only computes strings, with no disk access; for project folder "Study1\ABC123" the
        /// SMPDBK input becomes "Study1\ABC123\SMPDBK\smpdbk_input.txt" and the project XML becomes
        /// "Study1\ABC123\preferences.xml".
        /// </summary>
        private void SetupProject(string projectFolderPath, string projectName, string gisFolderName, string modelFolderName, string smpdkFolderName, string lossOfLifeFolderName, string lossOfLifeDsoFolderName, string eapMappingFolderName, string eapDevelopmentFolderName)
        {
            _projectFolderPath = projectFolderPath;
            // Path.GetFileName returns the last segment, so a nidIDName ending in a directory
            // separator yields an empty ID.
            _nidID = Path.GetFileName(_projectFolderPath);
            _projectName = projectName;

            _gisFolderName = gisFolderName;
            _smpdbkFolderName = smpdkFolderName;
            _lossOfLifeFolderName = lossOfLifeFolderName;
            _lossOfLifeDSOFolderName = lossOfLifeDsoFolderName;
            _eapMappingFolderName = eapMappingFolderName;
            _eapDevelopmentFolderName = eapDevelopmentFolderName;

            _gisDataFolderPath = Path.Combine(_projectFolderPath, _gisFolderName);
            _modelFolderName = modelFolderName;
            _modelFolderPath = Path.Combine(_projectFolderPath, _modelFolderName);

            _oldSMPDBKFolderPath = Path.Combine(_projectFolderPath, _smpdbkFolderName);
            _smpdbkFolderPath = _oldSMPDBKFolderPath;
            _lossOfLifeFolderPath = Path.Combine(_projectFolderPath, _lossOfLifeFolderName);
            _lossOfLifeDSOFolderPath = Path.Combine(_projectFolderPath, _lossOfLifeDSOFolderName);
            _eapMappingFolderPath = Path.Combine(_projectFolderPath, _eapMappingFolderName);
            _eapMappingPreferenceXmlPath = Path.Combine(_eapMappingFolderPath, _preferenceXMLName);
            _eapDevelopmentFolderPath = Path.Combine(_projectFolderPath, _eapDevelopmentFolderName);
            _eapDevelopmentReportFolderPath = Path.Combine(_eapDevelopmentFolderPath,_developmentReportFolderName);


            // Fixed names; Delete and SMPDBKInputExists rebuild full paths from these, not from
            // the stored full paths.
            _smpdbkInputFileName = "smpdbk_input.txt";
            _smpdbkOutputFileName = "smpdbk_output.txt";
            _smpdbkInputFilePath = Path.Combine(_smpdbkFolderPath, _smpdbkInputFileName);
            _smpdbkOutputFilePath = Path.Combine(_smpdbkFolderPath, _smpdbkOutputFileName);
            _projectPreferenceXMLPath = Path.Combine(_projectFolderPath, _preferenceXMLName);
            _eapMapImageZipFilePath = Path.Combine(_eapMappingFolderPath, "EAPMapImage.zip");

        }

        #endregion

        #region properties

        public DamBreachDataService DatabaseService
        {
            get { return _dbService; }
        }

        public string ProjectFolderPath
        {
            get { return _projectFolderPath; }
        }

        public string GISDataFolderPath
        {
            get { return _gisDataFolderPath; }
        }

        public string CurrentScenarioID
        {
            get { return _currentScenarioID; }
            set { _currentScenarioID = value; }
        }

        public string DemZUnit
        {
            get { return _demZunit; }
            set { _demZunit = value; }
        }

        public string ProjectName
        {
            get { return _projectName; }
            // Unlike CurrentScenarioID and DemZUnit, which stay in memory only, this setter also
            // writes the value into the DAMName node of the project preferences XML.
            set { _projectName = value; XmlHelper.UpdateXML(_projectPreferenceXMLPath, PreferenceXMLNodes.DAMName.ToString(), _projectName); }
        }

        public string NIDID
        {
            get { return _nidID; }
            // Changing the ID does not change any folder path, since those were derived from the
            // original ID at construction.
            set { _nidID = value; XmlHelper.UpdateXML(_projectPreferenceXMLPath, PreferenceXMLNodes.DAMNIDID.ToString(), _nidID); }
        }

        public string SMPDBKFolderPath
        {
            get { return _smpdbkFolderPath; }
        }

        public string LossOfLifeFolderPath
        {
            get { return _lossOfLifeFolderPath; }
        }

        public string LossOfLifeDsoFolderPath
        {
            get { return _lossOfLifeDSOFolderPath; }
        }


        public string EAPMappingFolderPath
        {
            get { return _eapMappingFolderPath; }
        }

        public string EAPDevelopmentFolderPath
        {
            get { return _eapDevelopmentFolderPath; }
        }


        /// <summary>
        /// Held in memory only; Dispose does not release it.
        /// </summary>
        public IRasterLayer DemLayer
        {
            get { return _demLayer; }
            set { _demLayer = value; }
        }

        public string DamInputLatitude
        {
            get { return _damLocationLatitude; }
            // UpdateDamPointInProjectXML writes these same nodes from the dam geometry without
            // changing the latitude and longitude fields.
            set { _damLocationLatitude = value; XmlHelper.UpdateXML(_projectPreferenceXMLPath, PreferenceXMLNodes.DAMLat.ToString(), _damLocationLatitude); }
        }

        public string DamInputLongitude
        {
            get { return _damLocationLongitude; }
            set { _damLocationLongitude = value; XmlHelper.UpdateXML(_projectPreferenceXMLPath, PreferenceXMLNodes.DAMLong.ToString(), _damLocationLongitude); }
        }

        public string MDXOutputLocation
        {
            get { return _mdxOutputLocation; }
            // The constructor with updateXML and UpdatePreferenceXML later overwrite this node
            // with the map image zip path.
            set { _mdxOutputLocation = value; XmlHelper.UpdateXML(_projectPreferenceXMLPath, PreferenceXMLNodes.MDXOutputLocation.ToString(), _mdxOutputLocation); }
        }
        public string ModelType
        {
            get { return _modelType;  }
            set { _modelType = value; XmlHelper.UpdateXML(_projectPreferenceXMLPath, PreferenceXMLNodes.ModelType.ToString(), _modelType); }
        }
        public string WaterSurfaceElevationAtPriorToBreach
        {
            get { return _wselPriorToBreach; }
            set { _wselPriorToBreach = value; XmlHelper.UpdateXML(_projectPreferenceXMLPath, PreferenceXMLNodes.WSELPriorBreach.ToString(), _wselPriorToBreach); }
        }
        public string HeightOfWaterAtTimeOfBreach
        {
            get { return _heightOfWaterAtTimeOfBreach; }
            set { _heightOfWaterAtTimeOfBreach  = value; XmlHelper.UpdateXML(_projectPreferenceXMLPath, PreferenceXMLNodes.WHTBreach.ToString(), _heightOfWaterAtTimeOfBreach); }
        }
        public string PeakBreachDischarge
        {
            get { return _peakBreachDischarge; }
            set { _peakBreachDischarge = value; XmlHelper.UpdateXML(_projectPreferenceXMLPath, PreferenceXMLNodes.PKDischarge.ToString(), _peakBreachDischarge); }
        }

        /// <summary>
        /// Written only by this setter; neither ReadProjectXML nor UpdatePreferenceXML handles this
        /// node.
        /// </summary>
        public string NumberOfCrossSections
        {
            get { return _numberOfCrossSections ; }
            set
            {
                _numberOfCrossSections = value;
                XmlHelper.UpdateXML(_projectPreferenceXMLPath, PreferenceXMLNodes.NumberOfCrossSections.ToString(), _numberOfCrossSections);
            }
        }

        public string SMPDBKInputFilePath
        {
            get { return _smpdbkInputFilePath; }
        }

        public string SMPDBKOutputFilePath
        {
            get { return _smpdbkOutputFilePath; }

        }

        #endregion

        #region  methods

        /// <summary>
        /// Creates the eight project folders if they are missing, so it can be repeated safely; the
        /// Reports subfolder under EAP development is not created here.
        /// </summary>
        public void CreateProjectDirectories()
        {
            if (!Directory.Exists(_projectFolderPath))
            {
                Directory.CreateDirectory(_projectFolderPath);
            }

            if (!Directory.Exists(_gisDataFolderPath))
            {
                Directory.CreateDirectory(_gisDataFolderPath);
            }

            if (!Directory.Exists(_modelFolderPath))
            {
                Directory.CreateDirectory(_modelFolderPath);
            }

            if (!Directory.Exists(_smpdbkFolderPath))
            {
                Directory.CreateDirectory(_smpdbkFolderPath);
            }

            if (!Directory.Exists(_lossOfLifeFolderPath))
            {
                Directory.CreateDirectory(_lossOfLifeFolderPath);
            }

            if (!Directory.Exists(_lossOfLifeDSOFolderPath))
            {
                Directory.CreateDirectory(_lossOfLifeDSOFolderPath);
            }

            if (!Directory.Exists(_eapMappingFolderPath))
            {
                Directory.CreateDirectory(_eapMappingFolderPath);
            }

            if (!Directory.Exists(_eapDevelopmentFolderPath))
            {
                Directory.CreateDirectory(_eapDevelopmentFolderPath);
            }

        }

        /// <summary>
        /// Removes all three SMPDBK files.
        /// </summary>
        public void Delete()
        {
            Delete(true, true, true);
        }

        /// <summary>
        /// Delete the SMPDBK cross section XML, input and output files
        /// </summary>
        public void Delete(bool deleteCrossSectionXML, bool deleteSmpdbkInput, bool deleteSmpdbkOutput)
        {

            // Each flag is handled on its own, and a file already missing is skipped; the SMPDBK
            // folder itself stays.
            string crossSectionXMLPath = Path.Combine(_smpdbkFolderPath, "CrossSections.xml");
            string smpdbkInputFullPath = Path.Combine(_smpdbkFolderPath, _smpdbkInputFileName);
            string smpdbkOutputFullPath = Path.Combine(_smpdbkFolderPath, _smpdbkOutputFileName);

            if (deleteCrossSectionXML && File.Exists(crossSectionXMLPath))
                File.Delete(crossSectionXMLPath);

            if (deleteSmpdbkInput) if (File.Exists(smpdbkInputFullPath)) File.Delete(smpdbkInputFullPath);

            if (deleteSmpdbkOutput) if (File.Exists(smpdbkOutputFullPath)) File.Delete(smpdbkOutputFullPath);

        }

        /// <summary>
        /// File.Copy without overwrite throws IOException when the destination exists, so call
        /// Delete first to replace an input.
        /// </summary>
        public void CopySMPDBKInput(string source)
        {
            File.Copy(source, _smpdbkInputFilePath);
        }

        public void CopySMPDBKOuput(string source)
        {
            File.Copy(source, _smpdbkOutputFilePath);
        }

        /// <summary>
        /// Scans every row of the scenario table and returns distinct SCENAR_ID values as strings,
        /// in the order first seen; a null table gives an empty list.
        /// </summary>
        public IList<string> ScenarioResults()
        {
            ITable scenTable = null;
            IList<string> scenarioIDs = new List<string>();

            scenTable = _dbService.OpenScenarioTable();
            if (scenTable != null)
            {
                int idIndex = scenTable.FindField("SCENAR_ID");
                ICursor scenCursor;
                IRow scenRow;

                // A null query filter returns all rows, and a non-recycling cursor gives each row
                // its own object.
                scenCursor = scenTable.Search(null, false);
                scenRow = scenCursor.NextRow();

                while (scenRow != null)
                {
                    string id = scenRow.get_Value(idIndex).ToString();
                    // Contains keeps duplicates out; for rows with IDs 1, 2, 1 the result is [1,
                    // 2].
                    if (!scenarioIDs.Contains(id))
                    {
                        scenarioIDs.Add(id);
                    }
                    scenRow = scenCursor.NextRow();
                }
            }

            return scenarioIDs;
        }

        /// <summary>
        /// Besides answering, a found input file stamps ModelType as "SMPDBK" in the XML; the
        /// _modelType field is left unchanged.
        /// </summary>
        public bool SMPDBKInputExists()
        {
            bool result =File.Exists(Path.Combine(_smpdbkFolderPath, _smpdbkInputFileName));
            if (result)
            {
                XmlHelper.UpdateXML(_projectPreferenceXMLPath, PreferenceXMLNodes.ModelType.ToString(), SMPDBKFolderName);
            }
            return result;
        }

        /// <summary>
        /// Tries seven raster names, each a fixed prefix plus the scenario ID, such as
        /// "DAM_Arrival_3" for ID 3; each one that opens adds one, so the result runs from 0 to 7,
        /// and it is 0 with no data service.
        /// </summary>
        public int RiskMapProductsCount(string scenarioID)
        {
            int count = 0;

            if (_dbService != null)
            {
                IRasterDataset tempRD;

                try
                {
                    tempRD = _dbService.OpenRasterDataset("DAM_Arrival_" + scenarioID);
                    if (tempRD != null)
                    {
                        // Only existence is counted, so the dataset is released at once.
                        MemoryHelper.ReleaseMemoryImmediately(tempRD);
                        count++;
                    }
                }
                catch { }

                try
                {
                    tempRD = _dbService.OpenRasterDataset("DAM_WSE_" + scenarioID);
                    if (tempRD != null)
                    {
                        MemoryHelper.ReleaseMemoryImmediately(tempRD);
                        count++;
                    }
                }
                catch { }

                try
                {
                    tempRD = _dbService.OpenRasterDataset("DAM_Depth_" + scenarioID);
                    if (tempRD != null)
                    {
                        MemoryHelper.ReleaseMemoryImmediately(tempRD);
                        count++;
                    }
                }
                catch { }

                try
                {
                    tempRD = _dbService.OpenRasterDataset("DAM_Dist_" + scenarioID);
                    if (tempRD != null)
                    {
                        MemoryHelper.ReleaseMemoryImmediately(tempRD);
                        count++;
                    }
                }
                catch { }

                try
                {
                    tempRD = _dbService.OpenRasterDataset("DAM_FID_" + scenarioID);
                    if (tempRD != null)
                    {
                        MemoryHelper.ReleaseMemoryImmediately(tempRD);
                        count++;
                    }
                }
                catch { }

                try
                {
                    tempRD = _dbService.OpenRasterDataset("DAM_Peak_" + scenarioID);
                    if (tempRD != null)
                    {
                        count++;
                    }
                }
                catch { }

                try
                {
                    tempRD = _dbService.OpenRasterDataset("DAM_VEL_" + scenarioID);
                    if (tempRD != null)
                    {
                        count++;
                    }
                }
                catch { }
            }
            return count;
        }

        /// <summary>
        /// True when the downstream inundation feature class opens and at least one scenario's
        /// Arrival raster opens; with no data service, the initial true is returned unchanged.
        /// </summary>
        public bool LossOfLifeReadyToLaunch()
        {

            bool result = true;
            try
            {
                if (_dbService != null)
                {
                    result = true;
                    try
                    {
                        // Opening is the test; any exception means the inundation layer is not
                        // there yet.
                        _dbService.OpenDSInundationArFeatureClass();
                    }
                    catch
                    {
                        result = false;
                    }

                    if (result)
                    {
                        IList<string> scenarioRunIDs;
                        //check flood rasters
                        var tempScenariosModel = new ScenariosModel(_dbService.OpenScenarioTable());
                        scenarioRunIDs = tempScenariosModel.GetScenarioIDs(false);
                        // Reset before the loop so an empty scenario list gives false.
                        result = false;

                        foreach (var scenarioRunID in scenarioRunIDs)
                        {
                            // Each scenario starts as a success and the loop stops at the first
                            // whose raster opens without throwing; for scenarios A and B with only
                            // B's raster present, A sets false and B sets true and breaks.
                            result = true;
                            try
                            {
                                var tempRD = _dbService.OpenRasterDataset("DAM_Arrival_" + scenarioRunID);
                                //if pass this step, success
                                break;
                            }
                            catch { result = false; }
                        }

                    }
                }
            }
            catch
            {
                // Catches failures from opening the scenario table or listing scenario IDs.
                result = false;
            }
            return result;

        }

        //loss of life
        public bool LossOfLifeDocExist()
        {
            // True when the loss of life folder holds at least one file of any kind; subfolders do
            // not count, and a missing folder throws DirectoryNotFoundException, which becomes
            // false.
            bool result = true;
            try
            {
                string[] files = Directory.GetFiles(_lossOfLifeFolderPath);
                if (files.Length > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }

            }
            catch
            {
                result = false;
            }
            return result;
        }

        //dso
        public bool LossOfLifeDsoDocExist()
        {
            // Same rule as LossOfLifeDocExist, applied to the DSO folder.
            bool result = true;
            try
            {
                string[] files = Directory.GetFiles(_lossOfLifeDSOFolderPath);
                if (files.Length > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }

            }
            catch
            {
                result = false;
            }
            return result;
        }

        #endregion

        #region  EAP

        /// <summary>
        /// Can be set directly, and is also overwritten by CheckEAPMappingStatus.
        /// </summary>
        public WorkflowModel.WorkflowStatus EAPMappingStatus
        {
            get { return _eapMappingStatus; }
            set { _eapMappingStatus = value; }
        }

        public WorkflowModel.WorkflowStatus EAPDevelopmentStatus
        {
            get { return _eapDevelopmentStatus; }
            set { _eapDevelopmentStatus = value; }
        }

        /// <summary>
        /// NotStarted when the mapping folder is missing or has no files; Completed when any
        /// top-level file name ends with "EAPMap.pdf"; InProgress otherwise.
        /// </summary>
        public WorkflowModel.WorkflowStatus CheckEAPMappingStatus()
        {
            _eapMappingStatus = WorkflowModel.WorkflowStatus.NotStarted;
            if (Directory.Exists(_eapMappingFolderPath))
            { 
                string[] files = Directory.GetFiles(_eapMappingFolderPath);
                _eapMappingStatus = WorkflowModel.WorkflowStatus.InProgress;
                if (files.Length == 0)
                {
                    _eapMappingStatus = WorkflowModel.WorkflowStatus.NotStarted;
                }
                else if (files.Length > 0)
                {
                    foreach (var file in files)
                    {
                        // EndsWith is case-sensitive here, so "eapmap.pdf" does not count, while
                        // "OldEAPMap.pdf" does.
                        if (file.EndsWith("EAPMap.pdf"))
                        {
                            _eapMappingStatus = WorkflowModel.WorkflowStatus.Completed;
                            break;
                        }
                        _eapMappingStatus = WorkflowModel.WorkflowStatus.InProgress;
                    }
                }
            }
            return _eapMappingStatus;
        }

        /// <summary>
        /// NotStarted when the development folder is missing or has no files directly in it;
        /// Completed only when a top-level ".eap" file exists and Reports holds a ".doc" or
        /// ".docx"; InProgress otherwise.
        /// </summary>
        public WorkflowModel.WorkflowStatus CheckEAPDevelopmentStatus()
        {
            _eapDevelopmentStatus = WorkflowModel.WorkflowStatus.NotStarted;
            if (Directory.Exists(_eapDevelopmentFolderPath))
            {
                string[] files = Directory.GetFiles(_eapDevelopmentFolderPath);
                _eapDevelopmentStatus = WorkflowModel.WorkflowStatus.InProgress;
                bool hasEAP = false;
                bool hasReport = false;

                // GetFiles lists files only, so a folder holding just the Reports subfolder still
                // counts as NotStarted.
                if (files.Length == 0)
                {
                    _eapDevelopmentStatus = WorkflowModel.WorkflowStatus.NotStarted;
                }
                else if (files.Length > 0)
                {
                    foreach (var file in files)
                    {
                        if (file.EndsWith(".eap"))
                        {
                            hasEAP = true;
                            _eapDevelopmentStatus = WorkflowModel.WorkflowStatus.InProgress;
                            break;
                        }
                    }

                    // Reports is searched only after an .eap file is found; with an .eap file but
                    // no document, the status stays InProgress.
                    if(hasEAP && Directory.Exists(_eapDevelopmentReportFolderPath))
                    {
                        files = Directory.GetFiles(_eapDevelopmentReportFolderPath);

                        foreach (var file in files)
                        {
                            if (file.EndsWith(".doc") || file.EndsWith(".docx"))
                            {
                                hasReport = true;
                                break;
                            }
                        }

                        if(hasReport)
                            _eapDevelopmentStatus = WorkflowModel.WorkflowStatus.Completed;
                    }

                }
            }

            return _eapDevelopmentStatus;
        }

        #endregion

        #region Get scenarios from ProjectModel
        /// <summary>
        /// Any failure, including a null data service, yields an empty list instead of an
        /// exception.
        /// </summary>
        public IList<string> GetScenarios()
        {
            IList<string> result;

            try
            {
                ITable scenariosTable = _dbService.OpenScenarioTable();
                IScenariosModel scenariosModel = new ScenariosModel(scenariosTable);
                result = scenariosModel.GetScenarioIDs(false);
            }
            catch
            {
                result = new List<string>();
            }
            return result;
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// With disposing true, the data service is disposed, shared or not; the DEM layer and
        /// active scenario are left alone.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_dbService != null)
                    {
                        _dbService.Dispose();
                    }

                }
                _disposed = true;
            }
        }

        #endregion

        #region imports
        /// <summary>
        /// Member names become XML node names through ToString, so renaming a member changes which
        /// node is read or written.
        /// </summary>
        public enum PreferenceXMLNodes
        {
            DAMName,
            DAMNIDID,
            ModelType,
            WSELPriorBreach,
            WHTBreach,
            PKDischarge,
            NumberOfCrossSections,
            DAMLat,
            DAMLong,
            EAPDevelopmentOutputLocation,
            MDXOutputLocation
        }

        /// <summary>
        /// Prompt the user to open river feature class
        /// </summary>
        /// <returns></returns>
        public bool ImportRiverLayer()
        {

            // Asks for a polyline feature class; cancelling returns false, otherwise its
            // geometries are copied into the project's downstream river feature class, which is
            // then added as a layer with the project name.
            bool IsShapefile;
            IFeatureClass sourceFC = GxDialogHelper.OpenFeatureClass("Open River FeatureClass", 0,
              ESRI.ArcGIS.Geometry.esriGeometryType.esriGeometryPolyline, out IsShapefile);
            IFeatureClass desFC = null;

            if (sourceFC != null)
            {
                desFC = _dbService.OpenDsRiverFeatureClass();

                LayerManager.CopyGeometry(sourceFC, desFC);
                LayerManager.AddLayer(desFC, _projectName);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Prompt the user to open cross section feature class
        /// </summary>
        /// <returns></returns>
        public bool ImportCrossSectionLayer()
        {
            bool IsShapefile;
            // Same flow as ImportRiverLayer, copying polylines into the dam cross section feature
            // class.
            IFeatureClass sourceFC = GxDialogHelper.OpenFeatureClass("Open Cross Section FeatureClass", 0,
             ESRI.ArcGIS.Geometry.esriGeometryType.esriGeometryPolyline, out IsShapefile);
            IFeatureClass desFC = null;

            if (sourceFC != null)
            {
                desFC = _dbService.OpenDamXSFeatureClass();

                LayerManager.CopyGeometry(sourceFC, desFC);
                LayerManager.AddLayer(desFC, _projectName);
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool ImportInundationLayer()
        {
            bool IsShapefile;
            // Copies polygons into the downstream inundation feature class, the one
            // LossOfLifeReadyToLaunch checks for.
            IFeatureClass sourceFC = GxDialogHelper.OpenFeatureClass("Open Inundation FeatureClass", 0,
              ESRI.ArcGIS.Geometry.esriGeometryType.esriGeometryPolygon, out IsShapefile);
            IFeatureClass desFC = null;

            if (sourceFC != null)
            {
                desFC = _dbService.OpenDSInundationArFeatureClass();

                LayerManager.CopyGeometry(sourceFC, desFC);
                LayerManager.AddLayer(desFC, _projectName);
                return true;
            }
            else
            {
                return false;
            }

        }

        #endregion
        #region Preference XML

        /// <summary>
        /// Writes the current values into the shared EAP development template file at the
        /// StudyManager path, not into a per-project copy.
        /// </summary>
        public void UpdateEAPPreferenceXML()
        {
            string preferenceXmlPath = StudyManager.EAPDevelopmentXmlTemplatePath;
            UpdatePreferenceXML(preferenceXmlPath);
        }

        /// <summary>
        /// Writes ten nodes from the fields; NumberOfCrossSections is not among them, and the MDX
        /// node receives the map image zip path.
        /// </summary>
        private void UpdatePreferenceXML(string xmlPath)
        {
            XmlHelper.UpdateXML(xmlPath, PreferenceXMLNodes.EAPDevelopmentOutputLocation.ToString(), _eapDevelopmentFolderPath);
            XmlHelper.UpdateXML(xmlPath, PreferenceXMLNodes.DAMName.ToString(), _projectName);
            XmlHelper.UpdateXML(xmlPath, PreferenceXMLNodes.DAMNIDID.ToString(), _nidID);
            XmlHelper.UpdateXML(xmlPath, PreferenceXMLNodes.ModelType.ToString(), _modelType);
            XmlHelper.UpdateXML(xmlPath, PreferenceXMLNodes.WSELPriorBreach.ToString(), _wselPriorToBreach);
            XmlHelper.UpdateXML(xmlPath, PreferenceXMLNodes.WHTBreach.ToString(), _heightOfWaterAtTimeOfBreach);
            XmlHelper.UpdateXML(xmlPath, PreferenceXMLNodes.PKDischarge.ToString(), _peakBreachDischarge);
            XmlHelper.UpdateXML(xmlPath, PreferenceXMLNodes.DAMLat.ToString(), _damLocationLatitude);
            XmlHelper.UpdateXML(xmlPath, PreferenceXMLNodes.DAMLong.ToString(), _damLocationLongitude);
            XmlHelper.UpdateXML(xmlPath, PreferenceXMLNodes.MDXOutputLocation.ToString(), _eapMapImageZipFilePath);
        }

        /// <summary>
        /// Finds the dam point whose ID matches this project's NID ID and writes its coordinates
        /// into the project XML; it requires a data service, and nothing is written when the
        /// workspace or the point is missing.
        /// </summary>
        public void UpdateDamPointInProjectXML()
        {
            //check if DamPoint exists
            if (_dbService.damBreachWorkspace != null)
            {
                IDamPointsModel damPointModel = new DamPointsModel(this._dbService.OpenDamPointFeatureClass());
                IFeature damPointF = damPointModel.GetDamPointByID(this._nidID);
                if (damPointF != null)
                {
                    IPoint tempPoint = (IPoint)damPointF.Shape;
                    // Projecting onto the geographic system underlying the projected one turns X
                    // and Y into longitude and latitude; a point already in geographic coordinates
                    // is written as it is.
                    if (damPointF.Shape.SpatialReference is IProjectedCoordinateSystem)
                    {
                        IProjectedCoordinateSystem tempProjectedCoordinateSystem = (IProjectedCoordinateSystem)damPointF.Shape.SpatialReference;
                        IGeographicCoordinateSystem tempGeographicCoordinateSystem = tempProjectedCoordinateSystem.GeographicCoordinateSystem;
                        tempPoint.Project(tempGeographicCoordinateSystem);
                    }
                    // Y goes to latitude and X to longitude, formatted with the current culture,
                    // so the decimal separator follows the machine's settings.
                    XmlHelper.UpdateXML(_projectPreferenceXMLPath, "DAMLat", tempPoint.Y.ToString());
                    XmlHelper.UpdateXML(_projectPreferenceXMLPath, "DAMLong", tempPoint.X.ToString());
                }
            }
        }

        /// <summary>
        /// Same conversion for a feature the caller already holds; a null feature writes nothing.
        /// </summary>
        public void UpdateDamPointInProjectXML(IFeature damPointF)
        {
            if (damPointF != null)
            {
                IPoint tempPoint = (IPoint)damPointF.Shape;
                if (damPointF.Shape.SpatialReference is IProjectedCoordinateSystem)
                {
                    IProjectedCoordinateSystem tempProjectedCoordinateSystem = (IProjectedCoordinateSystem)damPointF.Shape.SpatialReference;
                    IGeographicCoordinateSystem tempGeographicCoordinateSystem = tempProjectedCoordinateSystem.GeographicCoordinateSystem;
                    tempPoint.Project(tempGeographicCoordinateSystem);
                }
                XmlHelper.UpdateXML(_projectPreferenceXMLPath, "DAMLat", tempPoint.Y.ToString());
                XmlHelper.UpdateXML(_projectPreferenceXMLPath, "DAMLong", tempPoint.X.ToString());
            }
        }

        /// <summary>
        /// Creates the project XML from the template when it is missing, then writes all ten
        /// values; the project folder must already exist for the copy.
        /// </summary>
        public void UpdateProjectXML()
        {
            // If XML doesn't exist for the project, then create a copy of it
            // Update content
            string projectPreferenceXMLPath = Path.Combine(_projectFolderPath, _preferenceXMLName);
            if (!File.Exists(projectPreferenceXMLPath))
            {
                File.Copy(StudyManager.PreferenceXmlTemplatePath, projectPreferenceXMLPath);
            }

            UpdatePreferenceXML(projectPreferenceXMLPath);
        }



        /// <summary>
        /// Loads six stored values into their fields; name, ID, MDX location and cross section
        /// count are not read, and a missing file leaves every field as it was.
        /// </summary>
        public void ReadProjectXML()
        {
            string projectPreferenceXMLPath = Path.Combine(_projectFolderPath, _preferenceXMLName);
            if (File.Exists(projectPreferenceXMLPath))
            {
                XmlHelper.ReadXML(projectPreferenceXMLPath, PreferenceXMLNodes.ModelType.ToString(), out _modelType);
                XmlHelper.ReadXML(projectPreferenceXMLPath, PreferenceXMLNodes.WSELPriorBreach.ToString(), out _wselPriorToBreach);
                XmlHelper.ReadXML(projectPreferenceXMLPath, PreferenceXMLNodes.WHTBreach.ToString(), out _heightOfWaterAtTimeOfBreach);
                XmlHelper.ReadXML(projectPreferenceXMLPath, PreferenceXMLNodes.PKDischarge.ToString(), out _peakBreachDischarge);
                XmlHelper.ReadXML(projectPreferenceXMLPath, PreferenceXMLNodes.DAMLat.ToString(), out _damLocationLatitude);
                XmlHelper.ReadXML(projectPreferenceXMLPath, PreferenceXMLNodes.DAMLong.ToString(), out _damLocationLongitude);
            }
        }

        #endregion


        public void SaveProject(string SaveFileFullPath)
        {
        }
        /// <summary>
        /// Set directly or through ActivateScenario; CurrentScenarioID is a separate value that
        /// neither updates.
        /// </summary>
        public IScenarioModel ActiveScenarioModel
        {
            get { return _activeScenario; }
            set { _activeScenario = value; }
        }


        /// <summary>
        /// Retrieve a scenariosmodel based on the project
        /// </summary>
        /// <returns></returns>
        public IScenariosModel GetScenariosModel()
        {
            // Opens the scenario table again on each call, so every caller gets a new
            // ScenariosModel.
            var projectScenariosTable = DatabaseService.OpenScenarioTable();
            var projectScenariosModel = new ScenariosModel(projectScenariosTable);
            return projectScenariosModel;
        }

        /// <summary>
        /// Sets the active scenario
        /// </summary>
        /// <param name="scenarioID"></param>
        public void ActivateScenario(string scenarioID)
        {
            // Whatever GetSenarioByID returns replaces the active scenario, without touching
            // CurrentScenarioID.
            IScenariosModel scenariosModel = GetScenariosModel();
            _activeScenario = scenariosModel.GetSenarioByID(scenarioID);
        }
    }

}
