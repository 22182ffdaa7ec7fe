/*
 * Wraps an ArcObjects scenario table: it turns configurable column names into column indexes,
 * caches one IScenarioModel per distinct scenario ID, and writes scenarios back as rows. The
 * constructor fixes the call order: store the table, run the schema mapping service over this
 * object, load the three coded-value domains, build the scenario cache with ScenarioIDs, then add
 * any missing selection columns with UpdateSchema. GetScenarioIDs and GetDescriptiveScenarioID
 * read the table through cursors, while GetSenarioByID and GetLastScenario read only the cache.
 * Update inserts or updates one row by scenario ID and then rebuilds the cache so that later
 * lookups see it. GetScenarioId and the Get...Code helpers turn domain descriptions into coded
 * values, and GetScenarioId joins them in the order event, release type, reservoir condition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ESRI.ArcGIS.Geodatabase;
using BradaVik.Entities;
using BradaVik.Helpers;
using BradaVik.Services;

namespace BradaVik.Models
{
    class ScenariosModel : IScenariosModel
    {

        /// <summary>
        /// Configured column names. Each setter below stores one name and at once looks up that
        /// column's position in _scenarioTab.
        /// </summary>
        private string _scenarIDFieldName;
        private string _eventFieldName;
        private string _releaTypFieldName;
        private string _rsvrElevFieldName;
        private string _rsvrCondFieldName;
        private string _descripFieldName;
        private string _mdlnFOIDFieldName;
        private string _caseNOFieldName;
        private string _versionIDFieldName;
        private string _sourceCITFieldName;
        private string _gdmModelRunFieldName;
        private string _defaultCrossSectionManningNFieldName;
        private string _inactiveManningNFieldName;
        private string _depthOfFloodingFieldName;
        private string _poolElevationAtBreachFieldName;
        private string _finalBreachBottomElevationFieldName;
        private string _nonBreachFlowFieldName;
        private string _finalBreachWidthFieldName;
        private string _breachDevelopTimeFieldName;
        private string _reservoirSurfaceAreaFieldName;
        private string _reservoirVolumeFieldName;
        private string _demNameFieldName;
        private string _demZUnitFieldName;
        private string _damTypeFieldName;
        private string _reservoirParameterSelectionFieldName;
        private string _breachParameterSelectionFieldName;

        /// <summary>
        /// Cached column positions. A value is -1 when the name was set while the table was null,
        /// or when FindField found no such column. The cursor loops read rows through these
        /// indexes, so they only stay right while the table's schema matches the one seen when the
        /// names were set.
        /// </summary>
        private int _eventFieldIndex;
        private int _releaTYPFieldIndex;
        private int _rsvrCONDFieldIndex;
        private int _rsvrELEVFieldIndex;
        private int _descripFieldIndex;
        private int _mdlnFOIDFieldIndex;
        private int _caseNOFieldIndex;
        private int _versionIDFieldIndex;
        private int _sourceCITFieldIndex;
        private int _scenarIDFieldIndex;
        private int _gdmModelRunFieldIndex;
        private int _defaultCrossSectinManningNFieldIndex;
        private int _inactiveManningNFieldIndex;
        private int _depthOfFloodingFieldIndex;
        private int _poolElevationAtBreachFieldIndex;
        private int _finalBreachBottomElevationFieldIndex;
        private int _nonBreachFlowFieldIndex;
        private int _finalBreachWidthFieldIndex;
        private int _breachDevelopTimeFieldIndex;
        private int _reservoirSurfaceAreaFieldIndex;
        private int _reservoirVolumeFieldIndex;
        private int _demNameFieldIndex;
        private int _demZUnitFieldIndex;

        private int _damTypeFieldIndex;
        private int _reservoirParameterSelectionFieldIndex;
        private int _breachParameterSelectionFieldIndex;

        /// <summary>
        /// Backing table for every read and write. Most members check it for null. A null table
        /// still cannot get through construction, because the domain lookups read the workspace of
        /// the cast table.
        /// </summary>
        private ITable _scenarioTab;

        /// <summary>
        /// Holds whatever the caller last assigned. Update and the cache rebuild never change it.
        /// </summary>
        private IScenarioModel _activeScenario;

        /// <summary>
        /// Domain lookups that the Get...Code methods use with the description as key and the coded
        /// value as value. They are loaded once in the constructor and never refreshed, whereas
        /// GetScenarioId reloads its own copies on every call.
        /// </summary>
        private IDictionary<string, object> _eventsDominDic;
        private IDictionary<string, object> _releaseTypeDomainDic;
        private IDictionary<string, object> _reservoirConditionDic;

        public ScenariosModel(ITable scenarioTab)
        {
            _scenarioTab = scenarioTab;
            // The table is stored before the mapping service runs because each field-name setter
            // resolves its index only when _scenarioTab is non-null. Any setter run during
            // UpdateProperties therefore sees a usable table.
            var tableSchemaMappingService = new TableSchemaMappingService(scenarioTab, this, "FieldName", true);
            tableSchemaMappingService.UpdateProperties();

           // All three domains come from the workspace that owns the scenario table, so they must
           // exist there under these exact names.
           _eventsDominDic= GeodatabaseHelper.GetDomainNameAndCodedValueByName("D_Event", ((IDataset)_scenarioTab).Workspace);
           _releaseTypeDomainDic = GeodatabaseHelper.GetDomainNameAndCodedValueByName("D_Release_Typ", ((IDataset)_scenarioTab).Workspace);
           _reservoirConditionDic = GeodatabaseHelper.GetDomainNameAndCodedValueByName("D_Reservoir_Cond", ((IDataset)_scenarioTab).Workspace);

           // The cache is built before UpdateSchema runs, so it is filled from the table as it
           // stood before any selection columns were added.
           ScenarioIDs();

           // Adds any missing DamType, ReservoirParameterSelection and BreachParameterSelection
           // columns.
           UpdateSchema();

        }


        #region IScenariosModel Members

         /// <summary>
         /// Every field-name setter in this class follows this pattern. It stores the name, resets
         /// the cached index to -1, and then asks the table for the column's position. A name that
         /// is not in the table, or a table that is still null, leaves the index at -1.
         /// </summary>
         [MemberRole(MemberType.FieldName)]
        [MemberName("Event")]
        public string EVENTFieldName
        {
            get
            {
                return _eventFieldName;
            }
            set
            {
                _eventFieldName = value;
                _eventFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _eventFieldIndex = _scenarioTab.FindField(_eventFieldName);
                }
            }
        }

        /// <summary>
        /// Setting the index directly does not touch EVENTFieldName, so the two can disagree until
        /// the name is set again. The other index properties that have setters work the same way.
        /// </summary>
        public int EVENTFieldIndex
        {
            get { return _eventFieldIndex; }
            set { _eventFieldIndex = value; }
        }

        /// <summary>
        /// Same pattern as EVENTFieldName. Its index is the second of the three parts read into
        /// descriptive IDs.
        /// </summary>
        public string RELEATYPFieldName
        {
            get
            {
                return _releaTypFieldName;
            }
            set
            {

                _releaTypFieldName = value;
                _releaTYPFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _releaTYPFieldIndex = _scenarioTab.FindField(_releaTypFieldName);
                }
            }
        }

        public int RELEATYPFieldIndex
        {
            get
            {
                return _releaTYPFieldIndex;
            }
            set
            {
                _releaTYPFieldIndex = value;
            }
        }

        /// <summary>
        /// Same pattern as EVENTFieldName. Its index is the third part of a descriptive ID.
        /// </summary>
        public string RSVRCONDFieldName
        {
            get
            {
                return _rsvrCondFieldName;
            }
            set
            {
                _rsvrCondFieldName = value;
                _rsvrCONDFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _rsvrCONDFieldIndex = _scenarioTab.FindField(_rsvrCondFieldName);
                }
            }

        }

        public int RSVRCONDFieldIndex
        {
            get
            {
                return _rsvrCONDFieldIndex;
            }
            set
            {
                _rsvrCONDFieldIndex = value;
            }
        }

        public string RSVRELEVFieldName
        {
            get
            {
                return _rsvrElevFieldName;
            }
            set
            {
                _rsvrElevFieldName = value;
                _rsvrELEVFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _rsvrELEVFieldIndex = _scenarioTab.FindField(_rsvrElevFieldName);
                }
            }

        }

        public int RSVRELEVFieldIndex
        {
            get
            {
                return _rsvrELEVFieldIndex;
            }
            set
            {
                _rsvrELEVFieldIndex = value;
            }
        }

        public string DESCRIPFieldName
        {
            get
            {
                return _descripFieldName;
            }
            set
            {
                _descripFieldName = value;
                _descripFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _descripFieldIndex = _scenarioTab.FindField(_descripFieldName);
                }
            }
        }

        public int DESCRIPFieldIndex
        {
            get
            {
                return _descripFieldIndex;
            }
            set
            {
                _descripFieldIndex = value;
            }
        }

        public string MDLNFOIDFieldName
        {
            get
            {
                return _mdlnFOIDFieldName;
            }
            set
            {
                _mdlnFOIDFieldName = value;
                _mdlnFOIDFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _mdlnFOIDFieldIndex = _scenarioTab.FindField(_mdlnFOIDFieldName);
                }
            }
        }

        public int MDLNFOIDFieldIndex
        {
            get
            {
                return _mdlnFOIDFieldIndex;
            }
            set
            {
                _mdlnFOIDFieldIndex = value;
            }
        }

        public string CASENOFieldName
        {
            get
            {
                return _caseNOFieldName;
            }
            set
            {
                _caseNOFieldName = value;
                _caseNOFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _caseNOFieldIndex = _scenarioTab.FindField(_caseNOFieldName);
                }
            }
        }

        public int CASENOFieldIndex
        {
            get
            {
                return _caseNOFieldIndex;
            }
            set
            {
                _caseNOFieldIndex = value;
            }
        }

        public string VERSIONIDFieldName
        {
            get
            {
                return _versionIDFieldName;
            }
            set
            {
                _versionIDFieldName = value;
                _versionIDFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _versionIDFieldIndex = _scenarioTab.FindField(_versionIDFieldName);
                }
            }
        }

        public int VERSIONIDFieldIndex
        {
            get
            {
                return _versionIDFieldIndex;
            }
            set
            {
                _versionIDFieldIndex = value;
            }
        }

        public string SOURCECITFieldName
        {
            get
            {
                return _sourceCITFieldName;
            }
            set
            {
                _sourceCITFieldName = value;
                _sourceCITFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _sourceCITFieldIndex = _scenarioTab.FindField(_sourceCITFieldName);
                }
            }

        }

        public int SOURCECITFieldIndex
        {
            get
            {
                return _sourceCITFieldIndex;
            }
            set
            {
                _sourceCITFieldIndex = value;
            }
        }

        /// <summary>
        /// Both forms of this column are used. Update and GetDescriptiveScenarioID put the name
        /// into SQL where clauses, while the non-descriptive branch of GetScenarioIDs reads the row
        /// value through the index.
        /// </summary>
        public string SCENARIDFieldName
        {
            get
            {
                return _scenarIDFieldName;
            }
            set
            {
                _scenarIDFieldName = value;
                _scenarIDFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _scenarIDFieldIndex = _scenarioTab.FindField(_scenarIDFieldName);
                }
            }
        }

        public int SCENARIDFieldIndex
        {
            get
            {
                return _scenarIDFieldIndex;
            }
            set
            {
                _scenarIDFieldIndex = value;
            }
        }

        /// <summary>
        /// Update uses this name to create the column when the table lacks it.
        /// </summary>
        public string GDMModelRunFieldName
        {
            get
            {
                return _gdmModelRunFieldName;
            }
            set
            {
                _gdmModelRunFieldName = value;
                _gdmModelRunFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _gdmModelRunFieldIndex = _scenarioTab.FindField(_gdmModelRunFieldName);
                }
            }
        }

        public int GDMModelRunFieldIndex
        {
            get
            {
                return _gdmModelRunFieldIndex;
            }
            set
            {
                _gdmModelRunFieldIndex = value;
            }
        }

        public string InactiveManningNFieldName
        {
            get
            {
                return _inactiveManningNFieldName;
            }
            set
            {
                _inactiveManningNFieldName = value;
                _inactiveManningNFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _inactiveManningNFieldIndex = _scenarioTab.FindField(_inactiveManningNFieldName);
                }
            }

        }

        public int InactiveManningNFieldIndex
        {
            get
            {
                return _inactiveManningNFieldIndex;
            }
            set
            {
                _inactiveManningNFieldIndex = value;
            }
        }

        public string DepthOfFloodingFieldName
        {
            get
            {
                return _depthOfFloodingFieldName;
            }
            set
            {
                _depthOfFloodingFieldName = value;
                _depthOfFloodingFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _depthOfFloodingFieldIndex = _scenarioTab.FindField(_depthOfFloodingFieldName);
                }
            }
        }
        public int DepthOfFloodingFieldIndex
        {
            get
            {
                return _depthOfFloodingFieldIndex;
            }
            set
            {
                _depthOfFloodingFieldIndex = value;
            }
        }

        public string PoolElevationAtBreachFieldName
        {
            get
            {
                return _poolElevationAtBreachFieldName;
            }
            set
            {
                _poolElevationAtBreachFieldName = value;
                _poolElevationAtBreachFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _poolElevationAtBreachFieldIndex = _scenarioTab.FindField(_poolElevationAtBreachFieldName);
                }
            }
        }

        public int PoolElevationAtBreachFieldIndex
        {
            get
            {
                return _poolElevationAtBreachFieldIndex;
            }
            set
            {
                _poolElevationAtBreachFieldIndex = value;
            }
        }

        public string FinalBreachBottomElevationFieldName
        {
            get
            {
                return _finalBreachBottomElevationFieldName;
            }
            set
            {
                _finalBreachBottomElevationFieldName = value;
                _finalBreachBottomElevationFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _finalBreachBottomElevationFieldIndex = _scenarioTab.FindField(_finalBreachBottomElevationFieldName);
                }
            }

        }

        public int FinalBreachBottomElevationFieldIndex
        {
            get
            {
                return _finalBreachBottomElevationFieldIndex;
            }
            set
            {
                _finalBreachBottomElevationFieldIndex = value;
            }
        }

        public string NonBreachFlowFieldName
        {
            get
            {
                return _nonBreachFlowFieldName;
            }
            set
            {
                _nonBreachFlowFieldName = value;
                _nonBreachFlowFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _nonBreachFlowFieldIndex = _scenarioTab.FindField(_nonBreachFlowFieldName);
                }
            }
        }

        public int NonBreachFlowFieldIndex
        {
            get
            {
                return _nonBreachFlowFieldIndex;
            }
            set
            {
                _nonBreachFlowFieldIndex = value;
            }
        }

        public string FinalBreachWidthFieldName
        {
            get
            {
                return _finalBreachWidthFieldName;
            }
            set
            {
                _finalBreachWidthFieldName = value;
                _finalBreachWidthFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _finalBreachWidthFieldIndex = _scenarioTab.FindField(_finalBreachWidthFieldName);
                }
            }
        }

        public int FinalBreachWidthFieldIndex
        {
            get
            {
                return _finalBreachWidthFieldIndex;
            }
            set
            {
                _finalBreachWidthFieldIndex = value;
            }
        }

        public string BreachDevelopTimeFieldName
        {
            get
            {
                return _breachDevelopTimeFieldName;
            }
            set
            {
                _breachDevelopTimeFieldName = value;
                _breachDevelopTimeFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _breachDevelopTimeFieldIndex = _scenarioTab.FindField(_breachDevelopTimeFieldName);
                }
            }

        }

        public int BreachDevelopTimeFieldIndex
        {
            get
            {
                return _breachDevelopTimeFieldIndex;
            }
            set
            {
                _breachDevelopTimeFieldIndex = value;
            }
        }

        public string ReservoirSurfaceAreaFieldName
        {
            get
            {
                return _reservoirSurfaceAreaFieldName;
            }
            set
            {
                _reservoirSurfaceAreaFieldName = value;
                _reservoirSurfaceAreaFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _reservoirSurfaceAreaFieldIndex = _scenarioTab.FindField(_reservoirSurfaceAreaFieldName);
                }
            }
        }

        public int ReservoirSurfaceAreaFieldIndex
        {
            get
            {
                return _reservoirSurfaceAreaFieldIndex;
            }
            set
            {
                _reservoirSurfaceAreaFieldIndex = value;
            }
        }

        public string ReservoirVolumeFieldName
        {
            get
            {
                return _reservoirVolumeFieldName;
            }
            set
            {
                _reservoirVolumeFieldName = value;
                _reservoirVolumeFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _reservoirVolumeFieldIndex = _scenarioTab.FindField(_reservoirVolumeFieldName);
                }
            }
        }

        public int ReservoirVolumeFieldIndex
        {
            get
            {
                return _reservoirVolumeFieldIndex;
            }
            set
            {
                _reservoirVolumeFieldIndex = value;
            }
        }

        

        /// <summary>
        /// Scans the whole table and returns one string per row. With descriptive true it joins the
        /// event, release type and reservoir condition values. Otherwise it returns the stored
        /// scenario ID. It returns an empty list when the table is null.
        /// </summary>
        public IList<string> GetScenarioIDs(bool descriptive)
        {
            IList<string> scenarioIds = new List<string>();

            if (_scenarioTab != null)
            {
                // A null filter selects every row. Passing false asks for a non-recycling cursor,
                // so each NextRow call returns its own row object rather than one reused buffer.
                ICursor cursor = _scenarioTab.Search(null, false);
                IRow curRow;

                if (descriptive)
                {
                    #region DesCriptive IDs

                    // Every row produces an entry here, even one whose three parts are all empty,
                    // in which case the entry is an empty string.
                    curRow = cursor.NextRow();
                    while (curRow != null)
                    {
                        string eventID=string.Empty;
                        string relaTYP = string.Empty;
                        string rsvrCond = string.Empty; 

                        // A null database value comes back as DBNull, and its ToString is empty,
                        // so that part adds nothing. Example: event A, a null release type and
                        // condition C give AC.
                        if (!string.IsNullOrEmpty(curRow.get_Value(_eventFieldIndex).ToString()))
                        {
                            eventID = curRow.get_Value(_eventFieldIndex).ToString();
                        }
                        if (!string.IsNullOrEmpty(curRow.get_Value(_releaTYPFieldIndex).ToString()))
                        {
                            relaTYP = curRow.get_Value(_releaTYPFieldIndex).ToString();
                        }
                        if (!string.IsNullOrEmpty(curRow.get_Value(_rsvrCONDFieldIndex).ToString()))
                        {
                            rsvrCond = curRow.get_Value(_rsvrCONDFieldIndex).ToString();
                        }
                        // The parts are joined with no separator, so A plus BC and AB plus C both
                        // give ABC.
                        scenarioIds.Add(eventID + relaTYP + rsvrCond);
                        curRow = cursor.NextRow();
                    }
                    #endregion
                    MemoryHelper.ReleaseMemoryImmediately(cursor);
                }
                else
                {
                   #region Regular IDs
                    curRow = cursor.NextRow();

                    while (curRow != null)
                    {
                        // Rows with an empty or null scenario ID are skipped. Duplicate IDs are
                        // kept, unlike in the cache built by ScenarioIDs.
                        if (!string.IsNullOrEmpty(curRow.get_Value(_scenarIDFieldIndex).ToString()))
                        {
                            scenarioIds.Add(curRow.get_Value(_scenarIDFieldIndex).ToString());
                        }

                        curRow = cursor.NextRow();
                    }
                    #endregion
                    MemoryHelper.ReleaseMemoryImmediately(cursor);
                }

            }
            return scenarioIds;

        }

        /// <summary>
        /// Replaces the whole cache with a fresh dictionary built from every row. The constructor
        /// and Update both call it, and each call creates new ScenarioModel objects.
        /// </summary>
        private void ScenarioIDs()
        {
            _scenarios = new Dictionary<string, IScenarioModel>();

            if (_scenarioTab != null)
            {
                ICursor cursor = _scenarioTab.Search(null, false);
                IRow curRow;

               
                    #region Regular IDs
                    curRow = cursor.NextRow();

                    while (curRow != null)
                    {
                        // The key comes from the model built from the row, not from the index
                        // cached in _scenarIDFieldIndex.
                        var scenario = new ScenarioModel(curRow);

                        // When two rows share an ID, the first row read stays in the cache and
                        // later rows are ignored.
                        if (!_scenarios.ContainsKey(scenario.ScenarID))
                        {
                            _scenarios.Add(scenario.ScenarID, scenario);
                        }

                        curRow = cursor.NextRow();
                    }
                    #endregion
                    MemoryHelper.ReleaseMemoryImmediately(cursor);
                

            }

        }


        /// <summary>
        /// Reads only the cache, so it reflects the table as of the last ScenarioIDs call. It
        /// returns null when the cache is empty or the ID is absent. A null ID with a non-empty
        /// cache makes TryGetValue throw ArgumentNullException.
        /// </summary>
        public IScenarioModel GetSenarioByID(string scenarioID)
        {
            if (_scenarios.Count > 0)
            {
                IScenarioModel scenario;
                if (_scenarios.TryGetValue(scenarioID, out scenario))
                {
                    return scenario;
                }
            }

            return null;

        }

        /// <summary>
        /// Returns the value that the cache enumerates last, or null when the cache holds no
        /// scenarios.
        /// </summary>
        public IScenarioModel GetLastScenario()
        {
            IScenarioModel scenario = null;

            if (_scenarios == null)
            {
                GetScenarioIDs(false);
            }

            if (_scenarios.Values.Count > 0)
            {
                // LINQ Last walks the dictionary's value collection in its enumeration order.
                scenario = _scenarios.Values.Last();
            }

            return scenario;
        }

        #endregion



        /// <summary>
        /// Same pattern as EVENTFieldName, but its index field is spelled
        /// _defaultCrossSectinManningNFieldIndex.
        /// </summary>
        public string DefaultCrossSectionManningNFieldName
        {
            get
            {
                return _defaultCrossSectionManningNFieldName;
            }
            set
            {
               
                _defaultCrossSectionManningNFieldName = value;
                _defaultCrossSectinManningNFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _defaultCrossSectinManningNFieldIndex = _scenarioTab.FindField(_defaultCrossSectionManningNFieldName);
                }
            }
        }

        /// <summary>
        /// Read-only. Despite the property name, it returns the cached column index set by
        /// DefaultCrossSectionManningNFieldName.
        /// </summary>
        public int DefaultCrossSectionManningN
        {
            get
            {
                return _defaultCrossSectinManningNFieldIndex;
            }
        }

        /// <summary>
        /// Writes one scenario into the table, either into the existing row with its ID or into a
        /// new row, and then reloads the cache. A null scenario or a missing descriptive part makes
        /// it return without doing anything.
        /// </summary>
        public void Update(IScenarioModel scenario)
        {
            if (scenario == null)
                return;

            // All three descriptive parts must be non-empty for a row to be written. ScenarID
            // itself is not checked here.
            if (string.IsNullOrEmpty(scenario.Event) || string.IsNullOrEmpty(scenario.ReleaTyp) || string.IsNullOrEmpty(scenario.RsvrCond))
            {
                return;
            }

            // The index is looked up fresh from the table rather than taken from
            // _gdmModelRunFieldIndex, so a column added since construction is still noticed.
            var gdmModelRunIndex = _scenarioTab.FindField(_gdmModelRunFieldName);

            if(gdmModelRunIndex==-1)
            {
                // Creates the column as a string field of length 50 under the configured name.
                _scenarioTab.AddField(TableHelper.CreateStringField(_gdmModelRunFieldName, 50, false, true));
            }

            IQueryFilter queryFilter = new QueryFilterClass();

            // Single quotes in the ID are doubled so the SQL literal stays well formed. Example:
            // O'B becomes SCENARID = 'O''B'. A null ScenarID matches the empty string ''.
            queryFilter.WhereClause = _scenarIDFieldName + " = '" + (scenario.ScenarID ?? string.Empty).Replace("'", "''") + "'";

            ICursor curosor = _scenarioTab.Search(queryFilter, false);
            IRow curRow = curosor.NextRow();

            // Only the first matching row is written. When no row matches, a new row is created
            // instead.
            if (curRow == null)
            {
                curRow = _scenarioTab.CreateRow();
            }

            // Copies the scenario's values into the found or newly created row through the
            // value-mapping service.
            TableValueMappingService tableValueMapping = new TableValueMappingService(curRow, scenario, true);
            tableValueMapping.UpdateRow();

            MemoryHelper.ReleaseMemoryImmediately(curosor);

            // Rebuilds the cache from the table, so GetSenarioByID and GetLastScenario see the
            // written row.
            ScenarioIDs();


        }





        /// <summary>
        /// Plain holder for the scenario the caller treats as current. A cache rebuild does not
        /// replace it, so it can point to an object that is no longer in _scenarios.
        /// </summary>
        public IScenarioModel ActiveScenario
        {
            get
            {
                return _activeScenario;
            }
            set
            {
                _activeScenario = value;
            }
        }

        

        /// <summary>
        /// Turns a domain description into its coded value. Input that is not a description is
        /// returned unchanged. Example: a description whose code is C returns C, while an unknown
        /// text X returns X. A null argument makes ContainsKey throw.
        /// </summary>
        public string GetEventCode(string eventDescription)
        {
            string eventCode = eventDescription;

            if (_eventsDominDic.ContainsKey(eventDescription))
            {
                eventCode = _eventsDominDic[eventDescription].ToString();
            }
            return eventCode;
        }

        /// <summary>
        /// Same lookup as GetEventCode, using the release-type domain.
        /// </summary>
        public string GetReleaseTypeCode(string releaseType)
        {
            string releaseTypeCode = releaseType;

            if (_releaseTypeDomainDic.ContainsKey(releaseType))
            {
                releaseTypeCode = _releaseTypeDomainDic[releaseType].ToString();
            }
            return releaseTypeCode;
        }

        /// <summary>
        /// Same lookup as GetEventCode, using the reservoir-condition domain.
        /// </summary>
        public string GetReservoirCondtionCode(string reservoirCondition)
        {
            string reservoirConditionCode = reservoirCondition;

            if (_reservoirConditionDic.ContainsKey(reservoirCondition))
            {
                reservoirConditionCode = _reservoirConditionDic[reservoirCondition].ToString();
            }
            return reservoirConditionCode;
        }


        /// <summary>
        /// Builds a scenario ID by joining the coded values of the three descriptions. It returns
        /// null if any input is null or empty. It returns an empty string when the reservoir
        /// condition is whitespace only.
        /// </summary>
        public string GetScenarioId(string eventDescription, string releaseType, string reservoirCondition)
        {
            string scenarioId = string.Empty;
            object eventCode = null;
            object releaseTypeCode = null;
            object reservoirConditionCode = null;
           

            if (string.IsNullOrEmpty(eventDescription) || string.IsNullOrEmpty(releaseType) || string.IsNullOrEmpty(reservoirCondition))
            {
                return null;
            }

            // The domains are reloaded from the workspace on every call instead of using the
            // dictionaries cached by the constructor.
            var eventDominDic= GeodatabaseHelper.GetDomainNameAndCodedValueByName("D_Event", ((IDataset)_scenarioTab).Workspace);
            var releaseTypeDomainDic = GeodatabaseHelper.GetDomainNameAndCodedValueByName("D_Release_Typ", ((IDataset)_scenarioTab).Workspace);
            var reservoirConditionDic = GeodatabaseHelper.GetDomainNameAndCodedValueByName("D_Reservoir_Cond", ((IDataset)_scenarioTab).Workspace);


            // There is no fallback for these two. A description missing from either domain makes
            // the indexer throw KeyNotFoundException.
            eventCode = eventDominDic[eventDescription];
            releaseTypeCode =releaseTypeDomainDic[releaseType];

            if (reservoirConditionDic.ContainsKey(reservoirCondition))
            {
                reservoirConditionCode = reservoirConditionDic[reservoirCondition];
            }
            else
            {
                // When the reservoir condition is not a domain description, its first character
                // stands in as the code. Example: event code E, release code R and condition text
                // Xyz give ERX. The string is not trimmed before Substring, so a leading space
                // would be taken as that character.
                if (reservoirCondition.Trim().Length > 0)
                {
                    reservoirConditionCode = reservoirCondition.Substring(0,1);
                }
            }
            // The code stays null only for whitespace-only input such as a few spaces, and then
            // the method returns string.Empty.
            if (reservoirConditionCode!=null)
            {
                scenarioId = eventCode.ToString() + releaseTypeCode.ToString() + reservoirConditionCode.ToString();
            }
            return scenarioId;

        }


        /// <summary>
        /// Same pattern as EVENTFieldName. The matching index can only be read, not set.
        /// </summary>
        public string DemNameFieldName
        {
            get
            {
                return _demNameFieldName;
            }
            set
            {
                _demNameFieldName = value;
                _demNameFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _demNameFieldIndex = _scenarioTab.FindField(_demNameFieldName);
                }
            }
        }

        public int DemNameFieldIndex
        {
            get
            {
                return _demNameFieldIndex;
            }
        }

        public string DemZUnitFieldName
        {
            get
            {
                return _demZUnitFieldName;
            }
            set
            {
                _demZUnitFieldName = value;
                _demZUnitFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _demZUnitFieldIndex = _scenarioTab.FindField(_demZUnitFieldName);
                }
            }
        }

        public int DemZUnitFieldIndex
        {
            get
            {
                return _demZUnitFieldIndex;
            }
        }

        /// <summary>
        /// Cache keyed by scenario ID. ScenarioIDs fills it in the constructor and again after each
        /// Update, and GetSenarioByID and GetLastScenario read from it.
        /// </summary>
        private IDictionary<string, IScenarioModel> _scenarios;

        /// <summary>
        /// Reads the event, release type and reservoir condition stored for one scenario ID. Each
        /// out value stays empty when the table is null, no row matches, or the column value is
        /// null.
        /// </summary>
        public void GetDescriptiveScenarioID(string scenarioID, out string eventID, out string releaseType, out string reservoirCondition)
        {
            eventID = string.Empty;
            releaseType = string.Empty;
            reservoirCondition = string.Empty;

            if (_scenarioTab != null)
            {
                IQueryFilter queryFilter = new QueryFilterClass();
                // Quotes are doubled the same way as in Update, and a null ID matches the empty
                // string.
                queryFilter.WhereClause =  _scenarIDFieldName + "='" + (scenarioID ?? string.Empty).Replace("'", "''") + "'";

                ICursor cursor = _scenarioTab.Search(queryFilter, false);
                IRow curRow = cursor.NextRow();

                // Only the first matching row is read, even when several rows share the ID.
                if (curRow != null)
                {
                    if (!string.IsNullOrEmpty(curRow.get_Value(_eventFieldIndex).ToString()))
                    {
                        eventID = curRow.get_Value(_eventFieldIndex).ToString();
                    }
                    if (!string.IsNullOrEmpty(curRow.get_Value(_releaTYPFieldIndex).ToString()))
                    {
                        releaseType = curRow.get_Value(_releaTYPFieldIndex).ToString();
                    }
                    if (!string.IsNullOrEmpty(curRow.get_Value(_rsvrCONDFieldIndex).ToString()))
                    {
                        reservoirCondition = curRow.get_Value(_rsvrCONDFieldIndex).ToString();
                    }
                }
                MemoryHelper.ReleaseMemoryImmediately(cursor);
            }
        }

        /// <summary>
        /// Same pattern as EVENTFieldName. UpdateSchema adds a DamType column, but it does not set
        /// this name or refresh the index.
        /// </summary>
        public string DamTypeFieldName
        {
            get
            {
                return _damTypeFieldName;
            }
            set
            {
                _damTypeFieldName = value;
                _damTypeFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _damTypeFieldIndex = _scenarioTab.FindField(_damTypeFieldName);
                }
            }
        }
        /// <summary>
        /// Same pattern as EVENTFieldName, with a read-only index.
        /// </summary>
        public string ReservoirParameterSelectionFieldName
        {
            get
            {
                return _reservoirParameterSelectionFieldName;
            }
            set
            {
                _reservoirParameterSelectionFieldName = value;
                _reservoirParameterSelectionFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _reservoirParameterSelectionFieldIndex = _scenarioTab.FindField(_reservoirParameterSelectionFieldName);
                }
            }
        }

        public int DamTypeFieldIndex
        {
            get
            {
                return _damTypeFieldIndex;
            }
        }

        public int ReservoirParameterSelectionFieldIndex
        {
            get
            {
                return _reservoirParameterSelectionFieldIndex;
            }
        }

        /// <summary>
        /// Adds three string columns of length 50 when they are missing. It runs at the end of the
        /// constructor, so any table opened by this class gets them.
        /// </summary>
        public void UpdateSchema()
        {
            // The column names here are fixed strings, not the configured property values. Indexes
            // already cached by DamTypeFieldName and its two siblings are not refreshed when a
            // column is added.
            if (_scenarioTab.FindField("DamType") == -1)
            {
                _scenarioTab.AddField(TableHelper.CreateStringField("DamType", 50, true, true));
            }

            if (_scenarioTab.FindField("ReservoirParameterSelection") == -1)
            {
                _scenarioTab.AddField(TableHelper.CreateStringField("ReservoirParameterSelection", 50, true, true));
            }
            
            if (_scenarioTab.FindField("BreachParameterSelection") == -1)
            {
                _scenarioTab.AddField(TableHelper.CreateStringField("BreachParameterSelection", 50, true, true));
            }
            
            
        }

        /// <summary>
        /// Same pattern as EVENTFieldName. Its index is read-only.
        /// </summary>
        public string BreachParameterSelectionFieldName
        {
            get
            {
                return _breachParameterSelectionFieldName;
            }
            set
            {
                _breachParameterSelectionFieldName = value;
                _breachParameterSelectionFieldIndex = -1;

                if (_scenarioTab != null)
                {
                    _breachParameterSelectionFieldIndex = _scenarioTab.FindField(_breachParameterSelectionFieldName);
                }
            }
        }

        public int BreachParameterSelectionFieldIndex
        {
            get
            {
                return _breachParameterSelectionFieldIndex;
            }
        }
    }
}
