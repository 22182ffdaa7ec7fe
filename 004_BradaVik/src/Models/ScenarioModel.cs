/*
 * Holds one dam-breach scenario as a set of string properties, each backed by a private field. An
 * instance is built either empty, to be filled through its setters, or from a geodatabase IRow. In
 * the second case TableValueMappingService is handed the row and this instance, and its
 * UpdateProperties call does the filling before the constructor returns. GetScenarioID is the only
 * method with logic: it overwrites ScenarID by joining the three code fields. It therefore has to
 * run after EventTypeCode, ReleaTypeCode and RsvrCondCode hold their final values.
 */
using ESRI.ArcGIS.Geodatabase;

namespace BradaVik.Models
{
    class ScenarioModel : IScenarioModel
    {
        /// <summary>
        /// Every value, including elevations, areas, volumes and times, is kept as a string;
        /// nothing in this class parses it or checks its units or range.
        /// </summary>
        private string _event;
        /// <summary>
        /// The three *Code fields are the only inputs GetScenarioID uses; the descriptive fields
        /// paired with them never affect the scenario ID.
        /// </summary>
        private string _eventCode;
        private string _releaTyp;
        private string _releaTypCode;
        private string _rsvrCond;
        private string _rsvrCondCode;
        private string _rsvrElev;
        private string _descrip;
        private string _mdlNfoID;
        private string _caseNO;
        private string _versionID;
        private string _sourceCit;
        private string _scenarID;
        private string _gdmModelRun;
        /// <summary>
        /// One field backs both InactiveManning and InactiveManningN, so a value written through
        /// either property is read back through the other.
        /// </summary>
        private string _inactiveManning;
        private string _depthOfFlooding;
        private string _poolElevationAtBreach;
        private string _finalBreachBottomElevation;
        private string _nonBreachFlow;
        private string _finalBreachWidth;
        private string _breachDevelopTime;
        private string _reservoirSurfaceArea;
        private string _reservoirVolume;
        private string _defaultCrossSectionManningN;
        private string _demName;
        private string _demZUnit;
        private string _damType;
        private string _reservoirParameterSelection;
        private string _breachParameterSelection;

        /// <summary>
        /// All fields stay null until a setter or GetScenarioID assigns them.
        /// </summary>
        public ScenarioModel()
        { 
        }

        public ScenarioModel(IRow r)
        {
            /* scenario model should be updated when retrieve from database,
             * this is the first time.*/
            // mapped columns to model properties
            BradaVik.Services.TableValueMappingService columnPropertyMapping = new BradaVik.Services.TableValueMappingService(r, this, true);
            // GetScenarioID is not called here, so ScenarID keeps only what the mapping writes to
            // it until GetScenarioID is called.
            columnPropertyMapping.UpdateProperties();
        }

        /// <summary>
        /// A value set here is replaced as soon as GetScenarioID runs.
        /// </summary>
        public string ScenarID
        {
            get { return _scenarID; }
            set { _scenarID = value; }
        }

        public string ReleaTyp
        {
            get { return _releaTyp; }
            set { _releaTyp = value; }
        }

        public string RsvrElev
        {
            get { return _rsvrElev; }
            set { _rsvrElev = value; }
        }
        public string Event
        {
            get { return _event; }
            set { _event = value; }
        }

        /// <summary>
        /// Alias of InactiveManning; both read and write _inactiveManning.
        /// </summary>
        public string InactiveManningN
        {
            get { return _inactiveManning; }
            set { _inactiveManning = value; }
        }

        public string RsvrCond
        {
            get { return _rsvrCond; }
            set { _rsvrCond = value; }
        }

        public string Descrip
        {
            get { return _descrip; }
            set { _descrip = value; }
        }

        public string MdlNfoID
        {
            get { return _mdlNfoID; }
            set { _mdlNfoID = value; }
        }

        public string CaseNO
        {
            get { return _caseNO; }
            set { _caseNO = value; }
        }

        public string VersionID
        {
            get { return _versionID; }
            set { _versionID = value; }
        }

        public string SourceCit
        {
            get { return _sourceCit; }
            set { _sourceCit = value; }
        }

        public string GdmModelRun
        {
            get { return _gdmModelRun; }
            set { _gdmModelRun = value; }
        }

        public string InactiveManning
        {
            get { return _inactiveManning; }
            set { _inactiveManning = value; }
        }

        public string DepthOfFlooding
        {
            get { return _depthOfFlooding; }
            set { _depthOfFlooding = value; }
        }

        public string PoolElevationAtBreach
        {
            get { return _poolElevationAtBreach; }
            set { _poolElevationAtBreach = value; }
        }

        public string FinalBreachBottomElevation
        {
            get { return _finalBreachBottomElevation; }
            set { _finalBreachBottomElevation = value; }
        }

        public string NonBreachFlow
        {
            get { return _nonBreachFlow; }
            set { _nonBreachFlow = value; }
        }

        public string FinalBreachWidth
        {
            get { return _finalBreachWidth; }
            set { _finalBreachWidth = value; }
        }

        public string BreachDevelopTime
        {
            get { return _breachDevelopTime; }
            set { _breachDevelopTime = value; }
        }

        public string ReservoirSurfaceArea
        {
            get { return _reservoirSurfaceArea; }
            set { _reservoirSurfaceArea = value; }
        }

        public string ReservoirVolume
        {
            get { return _reservoirVolume; }
            set { _reservoirVolume = value; }
        }

        public string DefaultCrossSectionManningN
        {
            get { return _defaultCrossSectionManningN; }
            set { _defaultCrossSectionManningN = value; }
        }

        /// <summary>
        /// Exposes _releaTypCode, the second part of the joined scenario ID.
        /// </summary>
        public string ReleaTypeCode
        {
            get { return _releaTypCode; }
            set { _releaTypCode = value; }
        }

        /// <summary>
        /// Exposes _eventCode, the first part of the joined scenario ID.
        /// </summary>
        public string EventTypeCode
        {
            get { return _eventCode; }
            set { _eventCode = value; }
        }

        public string RsvrCondCode
        {
            get { return _rsvrCondCode; }
            set { _rsvrCondCode = value; }
        }

        /// <summary>
        /// Despite its name it returns nothing and only assigns _scenarID.
        /// </summary>
        public void GetScenarioID()
        {
            // The codes are joined in a fixed order with no separator: event "A", release "B" and
            // reservoir "C" give "ABC". A null code adds nothing to the result.
            _scenarID = _eventCode + _releaTypCode + _rsvrCondCode;
        }

        public string DemName
        {
            get { return _demName; }
            set { _demName = value; }
        }

        public string DemZUnit
        {
            get { return _demZUnit; }
            set { _demZUnit = value; }
        }

        public string DamType
        {
            get { return _damType; }
            set { _damType = value; }
        }

        public string ReservoirParameterSelection
        {
            get { return _reservoirParameterSelection; }
            set { _reservoirParameterSelection = value; }
        }

        public string BreachParameterSelection
        {
            get { return _breachParameterSelection; }
            set { _breachParameterSelection = value; }
        }
    }
}
