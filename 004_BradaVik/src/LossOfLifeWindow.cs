/*
 * Runs a loss-of-life estimate for one dam-breach scenario from inside ArcMap and writes the
 * result to a Word report. Loading a scenario puts its inundation polygons and arrival-time raster
 * into the dam's group layer and presets the form. The combo handlers then recheck the inputs with
 * dataCheckEnableButton and refill the default warning minutes with
 * updateWarningDetectionValuesinUI. The calculate click chains the steps in a fixed order: select,
 * union, PARDy/PARNt, ArTime, Wrn*, LOL* fields, then totals. CreateLOLWordDoc builds the report
 * from the totals and the form's current values, so it must run after CalculationLossOfLife.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using BradaVik.Events;
using BradaVik.Forms;
using ESRI.ArcGIS.Carto;            /*For ESRI ArcGIS Carto namespace */
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;
using Word = Microsoft.Office.Interop.Word;

namespace BradaVik
{
    public partial class LossOfLifeWindow : System.Windows.Forms.Form
    {
        public string _methodologyUse = "";
        public string _arrivalTimeGridLayerNamUse = "";
        public string _breachInundationPolygonFeatureLayerNameUse = "";
        //For DSO Procedure
        public string _poplayerNameUse = "";
        public string _poplayerDayFieldUse = "";
        public string _popLayerNightFieldUse = "";
        public string _popLayerDataCitationUse = "";
        public string _firstAreaDetailsComboUse = "";
        public string _typeDamUse = "";
        public string _causeFaliureUse = "";
        /// <summary>
        /// Overwritten on each warning-time calculation with 99 or 101, depending on whether the
        /// drainage combo text contains "Less". Only its side of 100 matters to the overtop
        /// branches.
        /// </summary>
        public double _drainageArea100Use = 100.00;
        public string _damTypeuse = "";
        public string _causeOfFailureUse = "";
        public double _timeWarningDayUse;
        public double _timeWarningNightUse ;
        /// <summary>
        /// Holds "Yes" or "No" from comboBoxObservers. When "Yes", the regular day and night
        /// warning factors are replaced by the early-detection ones, and the report leaves out the
        /// first-flooded-area line.
        /// </summary>
        private string _observersAtDam = "No";
        public string _ScenarioEvent="_ScenarioEvent";
        public string _TypeOfRelease="_TypeOfRelease";
        public string _reservoirConditon="_reservoirConditon";


        private double _drainageAreaSqMiles;
        private bool _overrideDefault = false;
        /// <summary>
        /// Latitude of the first populated area to flood. It is printed in the report only when
        /// there are no observers at the dam.
        /// </summary>
        public double _obsPointLat;
        public double _obsPointLong;
        /// <summary>
        /// Minutes from breach to flooding at the first populated area.
        /// calculateWarningTimeFactorMinutes converts it to hours and folds it into most of its
        /// warning offsets; the report also prints it.
        /// </summary>
        public double _obsPointArrivalTime;
        public string _obsPointDescription;
        /// <summary>
        /// Results of calculateWarningTimeFactorMinutes, in minutes. The day and night values are
        /// shown in the warning text boxes, which the user may override. The two early values skip
        /// the text boxes and go straight to CalculationWarningTime.
        /// </summary>
        private double _nightWarningFactorMinutes;
        private double _dayWarningFactorMinutes;
        private double _nightWarningFactorMinutesEarly;
        private double _dayWarningFactorMinutesEarly;
        /// <summary>
        /// Sums of per-polygon loss of life for each warning band. The suffix 0 is under 15
        /// minutes, 15 is 15 up to 90, and 90 is 90 or more; Early marks early detection. They are
        /// reset and rounded by CalculationLossOfLife. The Word tables do not read these sums; they
        /// recompute loss of life from the _PAR totals.
        /// </summary>
        private double _totLOLDay0 = 0;
        private double _totLOLNight0 = 0;
        private double _totLOLDay15 = 0;
        private double _totLOLNight15 = 0;
        private double _totLOLDay90 = 0;
        private double _totLOLNight90 = 0;
        private double _totLOLDayEarly0 = 0;
        private double _totLOLNightEarly0 = 0;
        private double _totLOLDayEarly15 = 0;
        private double _totLOLNightEarly15 = 0;
        private double _totLOLDayEarly90 = 0;
        private double _totLOLNightEarly90 = 0;
        //Calculate Totals
        private double _PARDay0 = 0;
        /// <summary>
        /// Population at risk summed per warning band, using the same suffixes as the loss-of-life
        /// sums above. CalculationLossOfLife resets these, fills them and rounds them to whole
        /// people. They are the only numbers the report tables are built from.
        /// </summary>
        private double _PARNight0 = 0;
        private double _PARDay15 = 0;
        private double _PARNight15 = 0;
        private double _PARDay90 = 0;
        private double _PARNight90 = 0;
        private double _PARDayEarly0 = 0;
        private double _PARNightEarly0 = 0;
        private double _PARDayEarly15 = 0;
        private double _PARNightEarly15 = 0;
        private double _PARDayEarly90 = 0;
        private double _PARNightEarly90 = 0;
        private double _cumulativeDayReduction = 0;
        private double _cumulativeNightReduction = 0;
        /// <summary>
        /// Scratch folder that receives the union shapefile and the zonal-statistics dbf of each
        /// run. Both files are named from the current time of day.
        /// </summary>
        private string _tempScratchPath;
        private string _nidID;
        private string _projectName;
        private string _logoImagePath;
        private string _projectFolderPath;
        private string _releaseType;

        private Models.IProjectModel _activeProject;
        private ITable _scenarioTable;
        /// <summary>
        /// Set when a scenario's data is loaded. While this or the arrival raster is null,
        /// dataCheckEnableButton keeps the calculate button disabled.
        /// </summary>
        private IFeatureLayer _inunLoadedLayer=null;
        public IRasterLayer ArrLoadedRasLayer=null;
        /// <summary>
        /// Set by comboBoxPopulationLayer_SelectedIndexChanged_1 from the chosen combo entry. The
        /// calculation, the field combos and the report all read the population layer from here.
        /// </summary>
        private IFeatureLayer _popLayer = null;

        private Models.IScenarioModel _selectedScenarioModel;

        /// <summary>
        /// Receives Started, Completed and Failed notices from the calculation and from the
        /// identify tool. On failure the exception itself is passed as the sender.
        /// </summary>
        private LossOfLifeProcessStatusEventDelegate _eventLOL;
        public event LossOfLifeProcessStatusEventDelegate ProcessStatusEvent
        {
            add { _eventLOL += value; }
            remove { _eventLOL -= value; }
        }

        public Models.IProjectModel Project
        {
            get { return _activeProject; }
        }

        /// <summary>
        /// Needs a scenario list with at least one ID, because selecting index 0 and
        /// LoadDataForScenario both depend on a selected scenario.
        /// </summary>
        public LossOfLifeWindow(Models.IProjectModel activeProject)
        {
            InitializeComponent();

            // Enables both extensions before anything else runs, because the union and
            // zonal-statistics tools used later run through geoprocessing.
            Helpers.ExtensionHelper.EnableExtension("3D Analyst");
            Helpers.ExtensionHelper.EnableExtension("Spatial Analyst");

            _activeProject = activeProject;
            _tempScratchPath = StudyManager.GetTemporaryOutputPath("LossOfLife");

         
            // The data source and first selection must be set before LoadDataForScenario runs,
            // since that method reads comboBoxScenario.SelectedItem.
            comboBoxScenario.DataSource = _activeProject.GetScenariosModel().GetScenarioIDs(false);
            comboBoxScenario.SelectedIndex = 0;

           
            // Falls back to the project's last scenario only when none is active yet.
            // LoadDataForScenario then activates the scenario selected in the combo anyway.
            if (_activeProject.ActiveScenarioModel == null)
            {
                _activeProject.ActiveScenarioModel = _activeProject.DatabaseService.GetScenariosModel().GetLastScenario();
            }

            _projectFolderPath = activeProject.ProjectFolderPath;
            _nidID = activeProject.NIDID;
            _projectName = activeProject.ProjectName;

            // Loading fills the population-layer combo once. The map subscription that follows
            // keeps that combo current as layers come and go.
            LoadDataForScenario();
            ListenToLayerAddedEvent();
            // The report inserts this logo only if the file exists at this path.
            _logoImagePath = Path.Combine(StudyManager.AssemblyPath, "Resources", "LOLReport_1.png");
        }

        /// <summary>
        /// Subscribes to the layer-added and layer-removed events of the focus map current at call
        /// time. The delegates are kept in fields because unsubscribing from a COM event needs the
        /// same delegate instance that was added.
        /// </summary>
        public void ListenToLayerAddedEvent()
        {
            IMxDocument desMxDocument = ArcMap.Document;
            IMap focusMap = desMxDocument.FocusMap;

            IActiveViewEvents_Event pActiveEvent = focusMap as IActiveViewEvents_Event;

            _activeViewEventsItemAdded = new IActiveViewEvents_ItemAddedEventHandler(OnActiveViewEventsItemAdded);
            pActiveEvent.ItemAdded += _activeViewEventsItemAdded;

            _activeViewEventsItemDeleted = new IActiveViewEvents_ItemDeletedEventHandler(OnActiveViewEventsItemDeleted);
            pActiveEvent.ItemDeleted += _activeViewEventsItemDeleted;
        }

        /// <summary>
        /// Removes the two handlers stored by ListenToLayerAddedEvent. Each is removed only if it
        /// was created.
        /// </summary>
        public void StopListeningToLayerAddedEvent()
        {
            IMxDocument desMxDocument = ArcMap.Document;
            IMap focusMap = desMxDocument.FocusMap;

            IActiveViewEvents_Event pActiveEvent = focusMap as IActiveViewEvents_Event;

            if (_activeViewEventsItemAdded != null)
                pActiveEvent.ItemAdded -= _activeViewEventsItemAdded;

            if (_activeViewEventsItemDeleted != null)
                pActiveEvent.ItemDeleted -= _activeViewEventsItemDeleted;
        }

        /// <summary>
        /// Any layer change rebuilds the whole population list rather than patching it.
        /// </summary>
        private void OnActiveViewEventsItemDeleted(object Item)
        {
            reloadLayerListInPopulationComboBox();
        }

        private void OnActiveViewEventsItemAdded(object Item)
        {
            reloadLayerListInPopulationComboBox();
        }

        private IActiveViewEvents_ItemAddedEventHandler _activeViewEventsItemAdded;

        private IActiveViewEvents_ItemDeletedEventHandler _activeViewEventsItemDeleted;

        /// <summary>
        /// Lists polygon feature layers for the population combo. A top-level layer is listed by
        /// its own name and must also be Valid. A child one level inside a group layer is listed as
        /// "Group&gt;Child", for example "Census&gt;Blocks"; nested groups are not searched. The
        /// selection handler splits entries at the first "&gt;", so layer names containing "&gt;"
        /// would be split wrongly. Clearing the items also drops the current selection.
        /// </summary>
        public void reloadLayerListInPopulationComboBox()
        {
            comboBoxPopulationLayer.Items.Clear();

            IMxDocument desMxDocument = ArcMap.Document;
            IMap focusMap = desMxDocument.FocusMap;

            for (int i = 0; i < focusMap.LayerCount; i++)
            {
                ILayer lyr = focusMap.get_Layer(i);
                if (lyr is IFeatureLayer && lyr.Valid)
                {
                    IFeatureLayer2 currentFeatureLayer = lyr as IFeatureLayer2;
                    if (currentFeatureLayer.FeatureClass.ShapeType == esriGeometryType.esriGeometryPolygon)
                    {
                        comboBoxPopulationLayer.Items.Add(lyr.Name);
                    }
                }
                else if (lyr is IGroupLayer)
                {
                    IGroupLayer grpLyr = (IGroupLayer)lyr;
                    ICompositeLayer compLayer = (ICompositeLayer)grpLyr;
                    for (int c = 0; c < compLayer.Count; c++)
                    {
                        ILayer compositeLayer = compLayer.get_Layer(c);
                        if (compositeLayer is IFeatureLayer2)
                        {
                            IFeatureLayer2 currentFeatureLayer = compositeLayer as IFeatureLayer2;
                            if (currentFeatureLayer.FeatureClass.ShapeType == esriGeometryType.esriGeometryPolygon)
                            {
                                comboBoxPopulationLayer.Items.Add(lyr.Name + ">" + compositeLayer.Name);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the dam's group layer for the selected scenario. Both datasets are first opened
        /// only to test that they exist; a failure shows a message and returns, and the layer
        /// fields keep their earlier values. The group layer is re-added before those checks, so a
        /// failed load leaves it empty. On success the form is preset from the scenario and the dam
        /// record.
        /// </summary>
        private void LoadDataForScenario()
        {
            string scenarioId = comboBoxScenario.SelectedItem.ToString();
            _selectedScenarioModel = _activeProject.GetScenariosModel().GetSenarioByID(scenarioId);

            LayerManager.RemoveGroupLayerFromMAP(_activeProject.NIDID);
            Models.IDamPointsModel damPointsModel = new Models.DamPointsModel(_activeProject.DatabaseService.OpenDamPointFeatureClass());

            _activeProject.ActivateScenario(scenarioId);
            LayerManager.AddGroupLayer(_activeProject.NIDID);

            try
            {
                // The dataset opened here is thrown away; it is opened again when the layer is
                // added below.
                _activeProject.DatabaseService.OpenRasterDataset("DAM_Arrival_" + scenarioId);
            }
            catch
            {
                MessageBox.Show("Loss of Life Cannot Continue - No Arrival Time Raster was found!" + Environment.NewLine + "Ensure that RiskMAP Datasets are successfully generated before retrying");
                return;
            }
            try
            {
                _activeProject.DatabaseService.OpenDSInundationArFeatureClass();
            }
            catch
            {
                MessageBox.Show("Loss of Life Cannot Continue - No Breach Inundation Polygon was found!" + Environment.NewLine + "Ensure that SMPDBK workflow has successfully completed before retrying");
                return;
            }
            _inunLoadedLayer= LayerManager.AddLayer(_activeProject.DatabaseService.OpenDSInundationArFeatureClass(), _activeProject.NIDID);
            ArrLoadedRasLayer =LayerManager.AddLayer(_activeProject.DatabaseService.OpenRasterDataset("DAM_Arrival_" + scenarioId), _activeProject.NIDID);

            // Disables calculation directly when either layer could not be added. Later combo
            // changes rerun dataCheckEnableButton, which applies the same test.
            if (_inunLoadedLayer == null || ArrLoadedRasLayer == null)
            {
                 btnCalculateLossOfLife.Enabled = false;
            }
            
           //RELEASE TYPE
            if (_selectedScenarioModel.ReleaTyp.Contains("O"))  
            {
                // Release types containing "O" map to Overtop, checked before "P". A value
                // containing both letters therefore becomes Overtop, and one with neither leaves
                // the combo unchanged.
                comboBoxCauseOfFaliure.SelectedItem = "Overtop";
            }
            else if (_selectedScenarioModel.ReleaTyp.Contains("P"))
            {
                comboBoxCauseOfFaliure.SelectedItem = "Piping";
            }
           
            //TYPE OF DAM
            comboBoxTypeOfDam.SelectedItem = damPointsModel.GetDamType(_activeProject.NIDID);
  
            //LOSS OF LIFE METHODOLOGY 
            comboBoxLOLMethod.SelectedItem = LossOfLifeInput.LOLMethodRead;

            // These assignments can raise the combos' SelectedIndexChanged handlers, which
            // revalidate the inputs and recompute the default warning minutes. Observers "No"
            // switches the first-flooded-area text back to its prompt.
            comboBoxObservers.SelectedItem = "No";
            
            //POPULATED AREA LAYER
            reloadLayerListInPopulationComboBox();
        }

        /// <summary>
        /// Runs the whole estimate for the scenario currently active in the project. Most steps
        /// catch their own errors, show a message and let the run continue. Only exceptions that
        /// reach the outer catch, such as those rethrown by CalculationPAR, from text-box
        /// conversion or from Word, turn into a Failed status.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            #region Check Files
            try
            {
              
                _activeProject.DatabaseService.OpenRasterDataset("DAM_Arrival_" + _activeProject.ActiveScenarioModel.ScenarID);
            }
            catch
            {
                MessageBox.Show("Loss of Life Cannot Continue - No Arrival Time Raster was found!" + Environment.NewLine + "Ensure that RiskMAP Datasets are successfully generated before retrying");
                return;
            }
            try
            {
                _activeProject.DatabaseService.OpenDSInundationArFeatureClass();
            }
            catch
            {
                MessageBox.Show("Loss of Life Cannot Continue - No Breach Inundation Polygon was found!" + Environment.NewLine + "Ensure that SMPDBK workflow has successfully completed before retrying");
                return;
            }
            #endregion

            #region Check for First Point of Flooding in case of no observers

            // The text still holds the "Locate..." prompt set when observers is "No", which means
            // the first flooded point has not been picked yet. "Not Required", set when observers
            // is "Yes", passes this check.
            if (textBoxFirstPopulatedAreaLocationRequired.Text.Contains("Locate"))
            {
                MessageBox.Show("If there are no observers at the dam - the location where flooding is first detected is needed" + Environment.NewLine + System.Environment.NewLine + "Click on the identify button to locate this point on your map then retry Loss of life computation");
                buttonIdentifyFirtPopulationAreaFlooded.BackColor = System.Drawing.Color.DarkSeaGreen;
                return;
            }
            #endregion

            _popLayerDataCitationUse = textBoxPopulationLayerSourceCitation.Text.Trim();
            _observersAtDam = comboBoxObservers.SelectedItem.ToString();

            toolStripProgressBarLOL.Value = 0;
            toolStripProgressBarLOL.PerformStep();

            System.DateTime startTime = System.DateTime.Now;

            IFeatureLayer fLayerInundation = _inunLoadedLayer;
            IRasterLayer fLayerArrivalTime = ArrLoadedRasLayer;
            IFeatureLayer fLayerPopulation = _popLayer;

            try
            {
                _eventLOL(sender, new ProcessStatusEventArgs("Compute Loss of Life", ProcessStatus.Started, "Started"));

                // Builds the set of population polygons that intersect any inundation polygon.
                // CalculationPAR later reads each original polygon's full area from this set.
                ISelectionSet popPolysFallInBreachPath = GenerateSelection(fLayerInundation, fLayerPopulation);

                IFeatureLayer tempPopFLayer;
                toolStripStatusLabelLOL.Text = "Selected population polygons affected by breach...";

                #region Union

                // Builds a name from the long time string with spaces and colons removed, so
                // 2:05:09 PM becomes TEMP_20509PM. The exact form depends on the current culture's
                // time format.
                string lyrName = "TEMP_" + DateTime.Now.ToLongTimeString().Trim().Replace(" ", string.Empty).Replace(":", string.Empty);
                string lyrPath = Path.Combine(_tempScratchPath, lyrName + ".shp");
                // Unions the two layers by their map names. The output is written as a shapefile
                // in the scratch folder.
                unionLayer_2(_inunLoadedLayer.Name, _popLayer.Name, lyrPath);

                // Reuses a map layer of that name if one exists. Otherwise it opens the new
                // shapefile and adds it to the map.
                tempPopFLayer = (IFeatureLayer)LayerManager.GetLayerHandleByLayerNameAndGroup(string.Empty, lyrName);

                if (tempPopFLayer == null)
                {
                    IFeatureClass unionFLayer = Helpers.FeatureClassHelper.OpenFeatureClass(lyrPath);
                    tempPopFLayer = (IFeatureLayer)LayerManager.AddLayer(unionFLayer);
                }
                #endregion

                // Add required fields
                addFieldToFeatureLayer(tempPopFLayer, "PARDy");
                // Adds double fields for PAR, arrival time, warning time and loss of life,
                // together with PARDy above. Each is added only if missing, and every name fits
                // the ten-character limit on dBase field names.
                addFieldToFeatureLayer(tempPopFLayer, "PARNt");
                addFieldToFeatureLayer(tempPopFLayer, "ArTime");
                addFieldToFeatureLayer(tempPopFLayer, "WrnDy");
                addFieldToFeatureLayer(tempPopFLayer, "WrnNt");
                addFieldToFeatureLayer(tempPopFLayer, "WrnDyEy");
                addFieldToFeatureLayer(tempPopFLayer, "WrnNtEy");
                addFieldToFeatureLayer(tempPopFLayer, "LOLDy");
                addFieldToFeatureLayer(tempPopFLayer, "LOLNt");
                addFieldToFeatureLayer(tempPopFLayer, "LOLDyEy");
                addFieldToFeatureLayer(tempPopFLayer, "LOLNtEy");

                // The day field is always set here, because the button is enabled only when it is.
                // With no night field chosen, the day field is reused for the night PAR.
                string PopDayFieldName = comboBoxDayPopulationField.SelectedItem.ToString();
                string PopNFieldName = "";
                if (comboBoxNighttimePopulationFieldName.SelectedItem != null)
                    PopNFieldName = comboBoxNighttimePopulationFieldName.SelectedItem.ToString();
                else
                    PopNFieldName = PopDayFieldName;
                CalculationPAR(fLayerInundation, fLayerPopulation, tempPopFLayer, PopDayFieldName, PopNFieldName, popPolysFallInBreachPath);

                toolStripStatusLabelLOL.Text = "Calculated Population At Risk...";
                toolStripProgressBarLOL.PerformStep();

                // Uses the same time-based naming as the union layer. The extension is .dbf so the
                // table can be reopened below through a shapefile workspace on the scratch folder.
                string zonalStatTableName = "ZST_" + DateTime.Now.ToLongTimeString().Trim().Replace(" ", string.Empty).Replace(":", string.Empty);
                string zonalStatTablePath = Path.Combine(_tempScratchPath, zonalStatTableName + ".dbf");
                MinArrivalTimeOnPopulationFootPrint_UsingZonalStat(tempPopFLayer, fLayerArrivalTime, zonalStatTablePath);

                IWorkspaceFactory workspaceFactory = new ESRI.ArcGIS.DataSourcesFile.ShapefileWorkspaceFactoryClass();
                IFeatureWorkspace featureWorkspace = (IFeatureWorkspace)workspaceFactory.OpenFromFile(_tempScratchPath, 0);
                ITable zonalStatTable = featureWorkspace.OpenTable(zonalStatTableName + ".dbf");

                CalculationArrivalTime(tempPopFLayer, zonalStatTable);
                toolStripStatusLabelLOL.Text = "Calculated Arrival Time to Population At Risk...";

                CalculationWarningTime(tempPopFLayer, Convert.ToDouble(textBoxWarningInitiationTimeDay.Text.Trim()), Convert.ToDouble(textBoxWarningInitiationTimeNight.Text.Trim()),
                    _dayWarningFactorMinutesEarly, _nightWarningFactorMinutesEarly);

               toolStripStatusLabelLOL.Text = "Calculate Loss of Life....";
                // Must run before the report, which reads the _PAR totals this step fills.
                CalculationLossOfLife(tempPopFLayer);

                string reportFilePath = CreateLOLWordDoc(_activeProject.LossOfLifeFolderPath);
                
                System.DateTime endTime = System.DateTime.Now;

                toolStripProgressBarLOL.PerformStep();
                toolStripStatusLabelLOL.Text = "Done: " + System.Convert.ToString(System.Math.Ceiling(endTime.Subtract(startTime).TotalSeconds)) + " seconds";
                toolStripProgressBarLOL.Value = 0;
                if (MessageBox.Show("Loss of life Report was successfully generated. Would you like to view it?", "Loss of Life Report", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // CreateLOLWordDoc returns the path without its extension, so ".docx" is added
                    // back here.
                    OpenMicrosoftWord(reportFilePath + ".docx");
                }
                _eventLOL(sender, new ProcessStatusEventArgs("Loss of Life process", ProcessStatus.Completed, "Completed"));
            }
            catch (Exception ex)
            {
                _eventLOL(ex, new ProcessStatusEventArgs("Loss of Life process", ProcessStatus.Failed, ex.Message));
            }
        }

        #region Form Events and Supporting Code

        #region Form Events

        /// <summary>
        /// Toggles manual editing of the two warning-minute boxes. While the button reads "Save",
        /// the boxes are editable. Any later change to dam type, cause, drainage area, observers or
        /// first-area text still rewrites them through updateWarningDetectionValuesinUI.
        /// </summary>
        private void buttonOverrideWarninDefault_Click(object sender, EventArgs e)
        {
            if (_overrideDefault)
            {
                textBoxWarningInitiationTimeDay.Enabled = false;
                textBoxWarningInitiationTimeNight.Enabled = false;
                labelWarningInitiate1.Enabled = false;
                labelWarningInitiate9.Enabled = false;
                labelWarningInitiate13.Enabled = false;
                labelWarningInitiate14.Enabled = false;
                labelWarningInitiate15.Enabled = false;

                _overrideDefault = false;
                buttonOverrideWarninDefault.Text = "Change";
                dataCheckEnableButton();
            }
            else
            {
                textBoxWarningInitiationTimeDay.Enabled = true;
                textBoxWarningInitiationTimeNight.Enabled = true;
                labelWarningInitiate1.Enabled = true;
                labelWarningInitiate9.Enabled = true;
                labelWarningInitiate13.Enabled = true;
                labelWarningInitiate14.Enabled = true;
                labelWarningInitiate15.Enabled = true;

                _overrideDefault = true;
                buttonOverrideWarninDefault.Text = "Save";
                dataCheckEnableButton();
            }
        }

        /// <summary>
        /// Requires the arrival raster to be loaded. It then makes an add-in map tool, found by its
        /// UID in the command bars, the current ArcMap tool. If the tool is not found, it returns
        /// silently and no tool is active.
        /// </summary>
        private void buttonIdentifyFirtPopulationAreaFlooded_Click(object sender, EventArgs e)
        {
            if (ArrLoadedRasLayer == null)
            {
                MessageBox.Show("Click Load Data for Selected Scenario Button");
                return;
            }
            try
            {
                MessageBox.Show("Click on the map to identify the location where flooding will be first observed", "BRAROTRA GeoDamBreach");
                ArcMap.Application.CurrentTool = null;
                UID cmdID = new UIDClass();
                cmdID.Value = "Quavirio_BradaVik_FirstPopulateAreaArcGISAddinTool";
                IDocument mxDoc = (IDocument)ArcMap.Document;   
                ICommandItem tool = mxDoc.CommandBars.Find(cmdID, false, false);
               
                // Set tool, null check
                if (tool == null)
                    return;
                ArcMap.Application.CurrentTool = tool;
            }
            catch (Exception ex)
            {
                _eventLOL(ex, new ProcessStatusEventArgs("Identify First Floodpoint", ProcessStatus.Failed, ex.Message));
            }
        }

        private void comboBoxTypeOfDam_SelectedIndexChanged(object sender, EventArgs e)
        {
            dataCheckEnableButton();
            updateWarningDetectionValuesinUI();
        }

        private void comboBoxCauseOfFaliure_SelectedIndexChanged(object sender, EventArgs e)
        {
            dataCheckEnableButton();
            updateWarningDetectionValuesinUI();
        }

        private void comboBoxPopulationLayer_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void comboBoxAreaDrainage_SelectedIndexChanged(object sender, EventArgs e)
        {
            dataCheckEnableButton();
            updateWarningDetectionValuesinUI();
        }

        #endregion

        #region Supporting Code

        /// <summary>
        /// Parses the combo entry back into group and layer names: "Census&gt;Blocks" gives group
        /// "Census" and layer "Blocks", while a top-level entry gives an empty group. Both
        /// population-field combos are then refilled with that layer's numeric fields.
        /// </summary>
        private void comboBoxPopulationLayer_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            string fWS = string.Empty;
            string fLName;

            if (comboBoxPopulationLayer.SelectedItem.ToString().Contains(">"))
            {
                int pos = comboBoxPopulationLayer.SelectedItem.ToString().Trim().IndexOf(">");
                fWS = comboBoxPopulationLayer.SelectedItem.ToString().Substring(0, pos);
                fLName = comboBoxPopulationLayer.SelectedItem.ToString().Substring(pos + 1);
            }
            else
            {
                fLName = comboBoxPopulationLayer.SelectedItem.ToString();

            }
            _popLayer = (IFeatureLayer)LayerManager.GetLayerHandleByLayerNameAndGroup(fWS, fLName);
            if (comboBoxPopulationLayer.SelectedItem != null)
            {
                ListFieldsInCombo(comboBoxDayPopulationField, _popLayer);
                ListFieldsInCombo(comboBoxNighttimePopulationFieldName, _popLayer);
                dataCheckEnableButton();
            }
        }

        /// <summary>
        /// Replaces the combo's items with the layer's numeric field names, which also clears any
        /// previous choice.
        /// </summary>
        private void ListFieldsInCombo(ComboBox cbo, IFeatureLayer fLyr)
        {
            IList<string> numericColumnNames = Helpers.TableHelper.GetNumericFieldNames(fLyr.FeatureClass as ITable);
            cbo.Items.Clear();

            foreach (string columnName in numericColumnNames)
            {
                cbo.Items.Add(columnName);
            }
        }

        /// <summary>
        /// The helper returns an empty string when the field's values are valid, otherwise a
        /// description of the problem. An invalid field stops here, without refilling the night
        /// combo. A valid choice refills the night combo, clearing its choice, so the night field
        /// falls back to the day field until it is picked again.
        /// </summary>
        private void comboBoxDayPopulationField_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
           string result = Helpers.TableHelper.ValidateNumericValue(_popLayer as ITable, cbo.Text);
            if (!string.IsNullOrEmpty(result))
            {
                MessageBox.Show("Invalid field values. Please select valid field!" + Environment.NewLine + Environment.NewLine + result, "BRAROTRA GeoDamBreach Warning");
                return;
            }

            ListFieldsInCombo(comboBoxNighttimePopulationFieldName, _popLayer);
            if (comboBoxDayPopulationField.SelectedItem != null)
            {
                comboBoxNighttimePopulationFieldName.Enabled = true;
            }
            else
            {
                comboBoxNighttimePopulationFieldName.Enabled = false;
            }

            dataCheckEnableButton();
        }

        private void comboBoxArrivalTimeLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            dataCheckEnableButton();
        }

        /// <summary>
        /// Raised only when the DSO method is chosen; other methods change nothing beyond
        /// validation.
        /// </summary>
        private LossOfLifeMethodChangedEventDelegate _eventLOLMethodChanged;

        public event LossOfLifeMethodChangedEventDelegate LOLMethodChangedEvent
        {
            add { _eventLOLMethodChanged += value; }
            remove { _eventLOLMethodChanged -= value; }
        }

        private void comboBoxLOLMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            dataCheckEnableButton();

            if (comboBoxLOLMethod.Text == LossOfLifeInput.LOLMethodDSO)
            {
                _eventLOLMethodChanged(sender, new LOLMethodChangedEventArgs(comboBoxLOLMethod.SelectedItem.ToString()));
            }
        }

        private void comboBoxInundationPolyogn_SelectedIndexChanged(object sender, EventArgs e)
        {
            dataCheckEnableButton();
        }

        private void textBoxPopulationLayerSourceCitation_TextChanged(object sender, EventArgs e)
        {
            dataCheckEnableButton();
        }

        /// <summary>
        /// "Yes" turns off and unchecks the early-detection report option and marks the first
        /// flooded point as not required. Any other choice reopens the point picker with the prompt
        /// text that the calculate click checks for. Warning defaults are recomputed either way,
        /// since observers switch the factors to early values.
        /// </summary>
        private void comboBoxObservers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxObservers.SelectedItem != null)
            {
                if (comboBoxObservers.SelectedItem.ToString() == "Yes")
                {
                    checkBoxIncludeEarlyWarning.Checked = false;
                    checkBoxIncludeEarlyWarning.Enabled = false;
                    labelFirstPop.Enabled = false;
                    textBoxFirstPopulatedAreaLocationRequired.Enabled = false;
                    textBoxFirstPopulatedAreaLocationRequired.Text = "Not Required";                   
                    buttonIdentifyFirtPopulationAreaFlooded.Enabled = false;
                }
                else
                {
                    checkBoxIncludeEarlyWarning.Enabled = true;
                    labelFirstPop.Enabled = true;
                    textBoxFirstPopulatedAreaLocationRequired.Enabled = true;
                    textBoxFirstPopulatedAreaLocationRequired.Text = "Locate this point on the map"; 
                    buttonIdentifyFirtPopulationAreaFlooded.Enabled = true;
                }
            }
            dataCheckEnableButton();

            updateWarningDetectionValuesinUI();
        }

        private void comboBoxScenario_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does the same loading as LoadDataForScenario. The difference is that the group layer is
        /// re-added only after both datasets are found, so a failed check leaves no group layer on
        /// the map.
        /// </summary>
        private void buttonAddLayer_Click(object sender, EventArgs e)
        {
            string scenarioId = comboBoxScenario.SelectedItem.ToString();
            _selectedScenarioModel = _activeProject.GetScenariosModel().GetSenarioByID(scenarioId);

            LayerManager.RemoveGroupLayerFromMAP(_activeProject.NIDID);
            Models.IDamPointsModel damPointsModel = new Models.DamPointsModel(_activeProject.DatabaseService.OpenDamPointFeatureClass());

            _activeProject.ActivateScenario(scenarioId);

            try
            {
                _activeProject.DatabaseService.OpenRasterDataset("DAM_Arrival_" + scenarioId);
            }
            catch
            {
                MessageBox.Show("Loss of Life Cannot Continue - No Arrival Time Raster was found!" + Environment.NewLine + "Ensure that RiskMAP Datasets are successfully generated before retrying");
                return;
            }
            try
            {
                _activeProject.DatabaseService.OpenDSInundationArFeatureClass();
            }
            catch
            {
                MessageBox.Show("Loss of Life Cannot Continue - No Breach Inundation Polygon was found!" + Environment.NewLine + "Ensure that SMPDBK workflow has successfully completed before retrying");
                return;
            }
            LayerManager.AddGroupLayer(_activeProject.NIDID);
            _inunLoadedLayer = LayerManager.AddLayer(_activeProject.DatabaseService.OpenDSInundationArFeatureClass(), _activeProject.NIDID);
            ArrLoadedRasLayer = LayerManager.AddLayer(_activeProject.DatabaseService.OpenRasterDataset("DAM_Arrival_" + scenarioId), _activeProject.NIDID);

            if (_inunLoadedLayer == null || ArrLoadedRasLayer == null)
            {
                btnCalculateLossOfLife.Enabled = false;
            }

            //RELEASE TYPE
            if (_selectedScenarioModel.ReleaTyp.Contains("O"))
            {
                comboBoxCauseOfFaliure.SelectedItem = "Overtop";
            }
            else if (_selectedScenarioModel.ReleaTyp.Contains("P"))
            {
                comboBoxCauseOfFaliure.SelectedItem = "Piping";
            }

            //TYPE OF DAM
            comboBoxTypeOfDam.SelectedItem = damPointsModel.GetDamType(_activeProject.NIDID);

            //LOSS OF LIFE METHODOLOGY 
            comboBoxLOLMethod.SelectedItem = LossOfLifeInput.LOLMethodRead;

            comboBoxObservers.SelectedItem = "No";

            //POPULATED AREA LAYER
            reloadLayerListInPopulationComboBox();
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            reloadLayerListInPopulationComboBox();
        }

        /// <summary>
        /// Changes to this text, such as switching between the prompt and "Not Required", rerun
        /// validation and the warning defaults.
        /// </summary>
        private void textBoxFirstPopulatedAreaLocationRequired_TextChanged(object sender, EventArgs e)
        {
            dataCheckEnableButton();
            updateWarningDetectionValuesinUI();
        }

        /// <summary>
        /// Unlike the day handler, an invalid night field only shows a warning; the selection
        /// stays.
        /// </summary>
        private void comboBoxNighttimePopulationFieldName_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            string result = Helpers.TableHelper.ValidateNumericValue(_popLayer as ITable, cbo.Text);
            if (!string.IsNullOrEmpty(result)) //Invalid value
            {
                MessageBox.Show("Invalid field values. Please select valid field!" + Environment.NewLine + Environment.NewLine + result, "BRAROTRA GeoDamBreach Warning");
            }
        }
        #endregion
        #endregion

        #region Module1

        /// <summary>
        /// Enables calculation only when the method, population layer, day field, dam type, cause,
        /// drainage area and both warning boxes are filled, and both scenario layers are loaded.
        /// The night field and the data citation are optional. The first flooded point is checked
        /// later, in the calculate click.
        /// </summary>
        public bool dataCheckEnableButton()
        {
            bool bEnable = true;

            if (comboBoxLOLMethod.SelectedItem == null || comboBoxLOLMethod.SelectedItem.ToString().Trim() == string.Empty)
                bEnable = false;

            if (comboBoxPopulationLayer.SelectedItem == null || comboBoxPopulationLayer.Text.Trim() == string.Empty)
                bEnable = false;

            if ((comboBoxDayPopulationField.SelectedItem == null || comboBoxDayPopulationField.Text.Trim() == string.Empty))
                bEnable = false;

            if (comboBoxTypeOfDam.SelectedItem == null || comboBoxTypeOfDam.Text.Trim() == string.Empty)
                bEnable = false;

            if (comboBoxCauseOfFaliure.SelectedItem == null || comboBoxCauseOfFaliure.Text.Trim() == string.Empty)
                bEnable = false;

            if (comboBoxAreaDrainage.SelectedItem == null || comboBoxAreaDrainage.Text.Trim() == string.Empty)
                bEnable = false;

            if ((textBoxWarningInitiationTimeDay.Text == null || textBoxWarningInitiationTimeDay.Text.ToString().Trim() == string.Empty))
                bEnable = false;
            if ((textBoxWarningInitiationTimeNight.Text == null || textBoxWarningInitiationTimeNight.Text.ToString().Trim() == string.Empty))
                bEnable = false;

            if (_inunLoadedLayer == null || ArrLoadedRasLayer == null)
            {
                bEnable = false;
            }
            btnCalculateLossOfLife.Enabled = bEnable;

            if (!bEnable)
                return false;

            return true;
        }

        /// <summary>
        /// Refreshes the observer choice, then writes the day and night warning minutes to the text
        /// boxes. If a required combo is empty, the calculation returns early and the boxes show
        /// the fields' previous values, 0 at first.
        /// </summary>
        public void updateWarningDetectionValuesinUI()
        {
            try
            {
                if (comboBoxObservers.SelectedItem != null)
                {
                    _observersAtDam =comboBoxObservers.SelectedItem.ToString();

                }

                calculateWarningTimeFactorMinutes(ref _obsPointArrivalTime, ref _nightWarningFactorMinutes,
                                                ref _dayWarningFactorMinutes, ref _nightWarningFactorMinutesEarly, ref _dayWarningFactorMinutesEarly);
                textBoxWarningInitiationTimeDay.Text = Convert.ToString(_dayWarningFactorMinutes);
                textBoxWarningInitiationTimeNight.Text = Convert.ToString(_nightWarningFactorMinutes);
            }
            catch (Exception ex)
            {
                MessageBox.Show("10"+ex.Message);
            }
        }

        /// <summary>
        /// Lists raster layers for the arrival-time combo. For a group layer, the group's own name
        /// is added once for each raster layer it holds.
        /// </summary>
        public void reloadLayerListInArrivalComboBox()
        {
            comboBoxArrivalTimeGrid.Items.Clear();

            IMxDocument desMxDocument = ArcMap.Document;
            IMap focusMap = desMxDocument.FocusMap;

            for (int i = 0; i < focusMap.LayerCount; i++)
            {
                ILayer lyr = focusMap.get_Layer(i);
                if (lyr is IFeatureLayer)
                {

                }
                else if (lyr is IRasterLayer)
                {
                    comboBoxArrivalTimeGrid.Items.Add(lyr.Name);
                }
                else if (lyr is IGroupLayer)
                {
                    IGroupLayer grpLyr = (IGroupLayer)lyr;
                    ICompositeLayer compLayer = (ICompositeLayer)grpLyr;
                    for (int c = 0; c < compLayer.Count; c++)
                    {
                        ILayer compositeLayer = compLayer.get_Layer(c);
                        if (!(compositeLayer is IFeatureLayer2) && compositeLayer is IRasterLayer)
                        {
                            comboBoxArrivalTimeGrid.Items.Add(lyr.Name);
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Fills the four warning offsets, in minutes, from dam type, cause of failure, drainage
        /// side and time to the first populated area. The first ref argument is only read. An
        /// unmatched dam type or cause leaves all four at 0. Example: Earthen, Piping, first area
        /// at 30 minutes gives 0.5 h, day -(0.5+0.25) = -0.75 h = -45 min, night -(0.5+1) = -90
        /// min, early day 60 and early night -30.
        /// </summary>
        private void calculateWarningTimeFactorMinutes(ref double timeToReachPopulatedAreaMinutes, ref double warningTimeFactorMinutesNight, ref double warningTimeFactorMinutesDay, ref double warningTimeFactorMinutesNightEarly, ref double warningTimeFactorMinutesDayEarly)
        {
            double dayWarningTimeFactor = 0;
            double nightWarningTimeFactor = 0;
            double dayWarningTimeFactorEarly = 0;
            double nightWarningTimeFactorEarly = 0;
            // The offsets below are built in hours, so the arrival minutes are converted first and
            // the results multiplied back by 60 at the end.
            double timeToReachPopulatedAreaHours = timeToReachPopulatedAreaMinutes / 60;

            if (comboBoxTypeOfDam.SelectedItem == null || comboBoxCauseOfFaliure.SelectedItem == null || comboBoxAreaDrainage.SelectedItem == null)
                return;

            // The two fixed values only place the dam on one side of 100 for the overtop branches;
            // the real drainage area is never used.
            if (comboBoxAreaDrainage.SelectedItem.ToString().Trim().Contains("Less"))
            {
                _drainageArea100Use = 99;
            }
            else
            {
                _drainageArea100Use = 101;
            }

            string DamType = comboBoxTypeOfDam.SelectedItem.ToString();
            string CauseFaliure = comboBoxCauseOfFaliure.SelectedItem.ToString();
            try
            {
                // Matches exact combo texts. Renaming an item in the dam-type or cause combos
                // would fall through to the all-zero defaults.
                if (DamType == "Earthen")
                {
                    if (CauseFaliure == "Overtop")
                    {

                        // For the small-drainage case, warning starts a quarter hour (day) or a
                        // full hour (night) after flooding reaches the first area. This is
                        // expressed as negative hours relative to the breach.
                        if (_drainageArea100Use < 100)
                        {
                            dayWarningTimeFactorEarly = 0.25;
                            nightWarningTimeFactorEarly = -0.25;
                            dayWarningTimeFactor = (timeToReachPopulatedAreaHours + 0.25) * -1.0;
                            nightWarningTimeFactor = (timeToReachPopulatedAreaHours + 1.00) * -1.0;
                        }

                        else if (_drainageArea100Use >= 100)
                        {
                            // Fixed offsets that do not depend on travel time: warning starts one
                            // hour before breach in daytime and at breach at night.
                            dayWarningTimeFactorEarly = 2;
                            nightWarningTimeFactorEarly = 1;
                            dayWarningTimeFactor = 1;
                            nightWarningTimeFactor = 0;
                        }

                    }

                    else if (CauseFaliure == "Piping")
                    {
                        dayWarningTimeFactorEarly = 1.00;
                        nightWarningTimeFactorEarly = -0.50;
                        dayWarningTimeFactor = (timeToReachPopulatedAreaHours + 0.25) * -1.0;
                        nightWarningTimeFactor = (timeToReachPopulatedAreaHours + 1.00) * -1.0;

                    }
                    else if (CauseFaliure == "Seismic - Immediate")
                    {
                        dayWarningTimeFactorEarly = -0.25;
                        nightWarningTimeFactorEarly = -0.50;
                        dayWarningTimeFactor = (timeToReachPopulatedAreaHours + 0.25) * -1.0;
                        nightWarningTimeFactor = (timeToReachPopulatedAreaHours + 1.00) * -1.0;
                    }
                    else if (CauseFaliure == "Seismic - Delayed")
                    {
                        // Here travel time is reduced by half an hour, so a first area reached 30
                        // minutes after breach gives offsets of 0.
                        dayWarningTimeFactorEarly = 2;
                        nightWarningTimeFactorEarly = 2;
                        dayWarningTimeFactor = (timeToReachPopulatedAreaHours - 0.5) * -1.0;
                        nightWarningTimeFactor = (timeToReachPopulatedAreaHours - 0.5) * -1.0;
                    }
                }
                else if (DamType == "Concrete")
                {
                    // Same structure as the earthen branch; only the early values and the
                    // large-drainage overtop row differ.
                    if (CauseFaliure == "Overtop")
                    {

                        if (_drainageArea100Use < 100)
                        {
                            dayWarningTimeFactorEarly = 0.00;
                            nightWarningTimeFactorEarly = -0.25;
                            dayWarningTimeFactor = (timeToReachPopulatedAreaHours + 0.25) * -1.0;
                            nightWarningTimeFactor = (timeToReachPopulatedAreaHours + 1.00) * -1.0;
                        }

                        else if (_drainageArea100Use >= 100)
                        {
                            // Large-drainage overtop for concrete dams sets every offset to zero,
                            // so warning time equals arrival time.
                            dayWarningTimeFactorEarly = 0;
                            nightWarningTimeFactorEarly = 0;
                            dayWarningTimeFactor = 0;
                            nightWarningTimeFactor = 0;
                        }

                    }

                    else if (CauseFaliure == "Piping")
                    {
                        dayWarningTimeFactorEarly = 0.00;
                        nightWarningTimeFactorEarly = -0.50;
                        dayWarningTimeFactor = (timeToReachPopulatedAreaHours + 0.25) * -1.0;
                        nightWarningTimeFactor = (timeToReachPopulatedAreaHours + 1.00) * -1.0;

                    }
                    else if (CauseFaliure == "Seismic - Immediate")
                    {
                        dayWarningTimeFactorEarly = -0.25;
                        nightWarningTimeFactorEarly = -0.50;
                        dayWarningTimeFactor = (timeToReachPopulatedAreaHours + 0.25) * -1.0;
                        nightWarningTimeFactor = (timeToReachPopulatedAreaHours + 1.00) * -1.0;
                    }
                    else if (CauseFaliure == "Seismic - Delayed")
                    {
                        // Regular offsets here are exactly minus the travel time, so warning
                        // starts when flooding reaches the first area.
                        dayWarningTimeFactorEarly = 0;
                        nightWarningTimeFactorEarly = 0;
                        dayWarningTimeFactor = (timeToReachPopulatedAreaHours) * -1.0;
                        nightWarningTimeFactor = (timeToReachPopulatedAreaHours) * -1.0;
                    }
                }

                //If there is an observer use the early detection values
                if (_observersAtDam == "Yes")
                {
                    // With observers, the regular factors take the early values. In the Piping
                    // example, day and night become 60 and -30 minutes instead of -45 and -90.
                    dayWarningTimeFactor = dayWarningTimeFactorEarly;
                    nightWarningTimeFactor = nightWarningTimeFactorEarly;
                }

                // The early offsets are returned as computed in either case; only the regular ones
                // depend on observers.
                warningTimeFactorMinutesNight = nightWarningTimeFactor * 60;
                warningTimeFactorMinutesDay = dayWarningTimeFactor * 60;
                warningTimeFactorMinutesNightEarly = nightWarningTimeFactorEarly * 60;
                warningTimeFactorMinutesDayEarly = dayWarningTimeFactorEarly * 60;
            }
           catch (Exception ex)
            {
                MessageBox.Show("1"+ex.Message);
            }
        }

        /// <summary>
        /// Gives each union piece inside the inundation a share of its source polygon's population,
        /// in proportion to area. The union's FID columns are found by the prefix "FID_" plus the
        /// first six characters of each layer name; the last field that contains the prefix wins.
        /// Exceptions are shown and rethrown, so the calculation run fails.
        /// </summary>
        private void CalculationPAR(IFeatureLayer inunFLayer, IFeatureLayer popFLayer, IFeatureLayer unionFLayer, string populationFieldNameDay, string populationFieldNameNight, ISelectionSet selSetUnionPolys)
        {
            try
            {
                if (populationFieldNameNight == string.Empty) populationFieldNameDay = populationFieldNameNight;
                
                string popFIDFieldName = "FID_" + popFLayer.Name.Substring(0, Math.Min(6, popFLayer.Name.Length));
                string inunFIDFieldName = "FID_" + inunFLayer.Name.Substring(0, Math.Min(6, inunFLayer.Name.Length));

                string unionPopFIDFieldName = string.Empty;
                string unionInunFIDFieldName = string.Empty;
                for (int i = 0; i < unionFLayer.FeatureClass.Fields.FieldCount; i++)
                {
                    if (unionFLayer.FeatureClass.Fields.get_Field(i).Name.Contains(popFIDFieldName))
                    {
                        unionPopFIDFieldName = unionFLayer.FeatureClass.Fields.get_Field(i).Name;
                    }
                    if (unionFLayer.FeatureClass.Fields.get_Field(i).Name.Contains(inunFIDFieldName))
                    {
                        unionInunFIDFieldName = unionFLayer.FeatureClass.Fields.get_Field(i).Name;
                    }
                }

                string featureID = string.Empty;

                IGeoDataset geodataset = unionFLayer.FeatureClass as IGeoDataset;
                ISpatialReference globalSpatialRef = geodataset.SpatialReference;

                IQueryFilter qfUnion = new QueryFilterClass();
                // Union writes -1 in an input's FID column for pieces outside that input. This
                // filter therefore keeps only pieces lying inside the inundation.
                qfUnion.WhereClause = unionInunFIDFieldName + " <> -1";
                IFeatureCursor unionCursor = unionFLayer.FeatureClass.Search(qfUnion, false);
                IFeature unionFeat = unionCursor.NextFeature();

                IArea unionArea;
                double populationAreaIntersectBreachArea = 1;

                while (unionFeat != null)
                {
                    featureID = System.Convert.ToString(unionFeat.get_Value(unionFeat.Fields.FindField(unionPopFIDFieldName)));
                    unionArea = (IArea)unionFeat.Shape;

                    IQueryFilter qfPolyID = new QueryFilterClass();
                    // Looks up the original population polygon by its FID in the selection set.
                    // The comparison is done in the union's spatial reference so both areas use
                    // the same units.
                    qfPolyID.WhereClause = "FID = " + featureID;

                    ICursor qCursor;
                    selSetUnionPolys.Search(qfPolyID, false, out qCursor);
                    IFeatureCursor qPolyCursor = qCursor as IFeatureCursor;
                    IFeature qPolyFeat = qPolyCursor.NextFeature();

                    IGeometry geomPoly;
                    IArea unionPolyArea;

                    while (qPolyFeat != null)
                    {
                        geomPoly = qPolyFeat.Shape;
                        geomPoly.Project(globalSpatialRef);
                        unionPolyArea = geomPoly as IArea;
                        populationAreaIntersectBreachArea = unionPolyArea.Area;
                        qPolyFeat = qPolyCursor.NextFeature();
                    }

                    //PARDay
                    Double popOrigPDay = System.Convert.ToDouble(unionFeat.get_Value(unionFeat.Fields.FindField(populationFieldNameDay)));
                    // Example: a source polygon of 2 km² holding 1000 people, with 0.5 km² of it
                    // flooded, gets 1000 × 0.5 / 2 = 250. The divisor is declared outside the
                    // loop, so a piece with no matching selected polygon reuses the previous
                    // piece's area, or 1 for the first piece.
                    Double PARDayToSet = popOrigPDay * (unionArea.Area / populationAreaIntersectBreachArea);
                    unionFeat.set_Value(unionFeat.Fields.FindField("PARDy"), PARDayToSet);

                    //PARNight
                    Double popOrigPNight = System.Convert.ToDouble(unionFeat.get_Value(unionFeat.Fields.FindField(populationFieldNameNight)));
                    // The night share uses the same area ratio as the day share, applied to the
                    // night field's value.
                    Double PARNightToSet = popOrigPNight * (unionArea.Area / populationAreaIntersectBreachArea);
                    unionFeat.set_Value(unionFeat.Fields.FindField("PARNt"), PARNightToSet);

                    unionFeat.Store();

                    unionFeat = unionCursor.NextFeature();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("2"+ex.Message);
                throw;
            }
        }

        private void MinArrivalTimeOnPopulationFootPrint_UsingZonalStat(IFeatureLayer sourceFLayer, IRasterLayer arrivalTimeRasterLayer, string outPutPath)
        {
            try
            {
                GeoProcessingToolExecuter executer = new GeoProcessingToolExecuter();
                // Computes arrival-raster statistics per union polygon, with the OID field as the
                // zone, into a dbf. "DATA" ignores NoData cells and "ALL" includes the MIN column
                // that CalculationArrivalTime reads. A failure only shows a message; opening the
                // missing table afterwards then throws into the calculate click's catch.
                executer.Execute("ZonalStatisticsAsTable_sa", true,
                                                                sourceFLayer.Name,
                                                                sourceFLayer.FeatureClass.OIDFieldName,
                                                                arrivalTimeRasterLayer.Name,
                                                                outPutPath,
                                                                "DATA", "ALL");
            }
            catch (Exception ex)
            {
                MessageBox.Show("3"+ex.Message);
            }


        }

        /// <summary>
        /// Copies each polygon's minimum arrival time from the zonal table into ArTime. Polygons
        /// without a table row get 0; when several rows match, the last one read wins.
        /// </summary>
        private void CalculationArrivalTime(IFeatureLayer sourceFLayer, ITable zonalStatTable)
        {
            try
            {
                IFeatureCursor q1SourceCursor = sourceFLayer.FeatureClass.Search(null, false);
                IFeature sourceFeat = q1SourceCursor.NextFeature();
                double minAT = 0;

                while (sourceFeat != null)
                {
                    minAT = 0;
                    IQueryFilter qfZonalStatTable = new QueryFilterClass();
                    // Field index 1 is taken as the zone field holding the union OID, since field
                    // 0 is the table's own row ID.
                    qfZonalStatTable.WhereClause = System.Convert.ToString(zonalStatTable.Fields.get_Field(1).Name) + "= " + System.Convert.ToString(sourceFeat.OID);
                    ICursor q1Cursor = zonalStatTable.Search(qfZonalStatTable, false);
                    IRow q1Row = q1Cursor.NextRow();

                    while (q1Row != null)
                    {
                        minAT = System.Convert.ToDouble(q1Row.get_Value(q1Row.Fields.FindField("MIN")));
                        q1Row = q1Cursor.NextRow();
                    }
                    sourceFeat.set_Value(sourceFeat.Fields.FindField("ArTime"), minAT);
                    sourceFeat.Store();
                    sourceFeat = q1SourceCursor.NextFeature();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("4"+ex.Message);
            }
        }

        /// <summary>
        /// Sets each polygon's warning time as its arrival time plus the matching offset. Arrival
        /// values are treated as minutes because the offsets are minutes. Example: arrival 100 with
        /// day offset -45 gives WrnDy 55, which falls in the 15-to-90 band.
        /// </summary>
        private void CalculationWarningTime(IFeatureLayer sourceFLayer, double arrivalTimeFactorMinutesDay, double arrivalTimeFactorMinutesNight,
                                            double arrivalTimeFactorMinutesDayEarly, double arrivalTimeFactorMinutesNightEarly)
        {
            try
            {
                IFeatureCursor q1SourceCursor = sourceFLayer.FeatureClass.Search(null, false);
                IFeature sourceFeat = q1SourceCursor.NextFeature();
                double arrTime = 0;
                double wrnTimeDay = 0;
                double wrnTimeNight = 0;
                double wrnTimeDayEarly = 0;
                double wrnTimeNightEarly = 0;

                while (sourceFeat != null)
                {
                    arrTime = System.Convert.ToDouble(sourceFeat.get_Value(sourceFeat.Fields.FindField("ArTime")));
                    wrnTimeDay = arrTime + arrivalTimeFactorMinutesDay;
                    wrnTimeNight = arrTime + arrivalTimeFactorMinutesNight;
                    wrnTimeDayEarly = arrTime + arrivalTimeFactorMinutesDayEarly;
                    wrnTimeNightEarly = arrTime + arrivalTimeFactorMinutesNightEarly;

                    sourceFeat.set_Value(sourceFeat.Fields.FindField("WrnDy"), wrnTimeDay);
                    sourceFeat.set_Value(sourceFeat.Fields.FindField("WrnNt"), wrnTimeNight);
                    sourceFeat.set_Value(sourceFeat.Fields.FindField("WrnDyEy"), wrnTimeDayEarly);
                    sourceFeat.set_Value(sourceFeat.Fields.FindField("WrnNtEy"), wrnTimeNightEarly);
                    sourceFeat.Store();
                    sourceFeat = q1SourceCursor.NextFeature();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("5"+ex.Message);
            }
        }

        /// <summary>
        /// Classifies every polygon by warning minutes and writes its loss of life. Under 15 gives
        /// 0.5 × PAR, 15 up to 90 gives PAR^0.6, and 90 or more gives 0.0002 × PAR. Negative
        /// warning times fall in the first band. Per-band sums are kept in the class fields. Errors
        /// only show a message, and the run continues to the report with whatever totals were
        /// reached.
        /// </summary>
        private void CalculationLossOfLife(IFeatureLayer sourceFLayer)
        {
            try
            {
                IFeatureCursor q1SourceCursor = sourceFLayer.FeatureClass.Search(null, false);
                IFeature sourceFeat = q1SourceCursor.NextFeature();
                double parDay = 0;
                double wrnTimeDay = 0;
                double wrnTimeDayEarly = 0;
                double parNight = 0;
                double wrnTimeNight = 0;
                double wrnTimeNightEarly = 0;
                double lolDay = 0;
                double lolNight = 0;
                double lolDayEarly = 0;
                double lolNightEarly = 0;
                _totLOLDay0 = 0; _totLOLNight0 = 0; _totLOLDay15 = 0; _totLOLNight15 = 0; _totLOLDay90 = 0; _totLOLNight90 = 0;
                _totLOLDayEarly0 = 0; _totLOLNightEarly0 = 0; _totLOLDayEarly15 = 0; _totLOLNightEarly15 = 0; _totLOLDayEarly90 = 0; _totLOLNightEarly90 = 0;
                _PARDay0 = 0; _PARNight0 = 0; _PARDay15 = 0; _PARNight15 = 0; _PARDay90 = 0; _PARNight90 = 0;
                _PARDayEarly0 = 0; _PARNightEarly0 = 0; _PARDayEarly15 = 0; _PARNightEarly15 = 0; _PARDayEarly90 = 0; _PARNightEarly90 = 0;

                while (sourceFeat != null)
                {
                    // A polygon with a null PAR or warning value is skipped for that column only;
                    // the other columns are still processed.
                    if (!sourceFeat.get_Value(sourceFeat.Fields.FindField("PARDy")).Equals(DBNull.Value))
                    {
                        if (!sourceFeat.get_Value(sourceFeat.Fields.FindField("WrnDy")).Equals(DBNull.Value))
                        {
                            parDay = System.Convert.ToDouble(sourceFeat.get_Value(sourceFeat.Fields.FindField("PARDy")));
                            wrnTimeDay = System.Convert.ToDouble(sourceFeat.get_Value(sourceFeat.Fields.FindField("WrnDy")));
                            if (wrnTimeDay < 15)
                            {
                                lolDay = (0.5) * parDay;
                                _totLOLDay0 = _totLOLDay0 + lolDay;
                                _PARDay0 = _PARDay0 + parDay;
                            }
                            else if (wrnTimeDay >= 15 && wrnTimeDay < 90)
                            {
                                // Example: a polygon with 250 people at risk and 55 minutes of
                                // warning gives 250^0.6 ≈ 27.46 deaths.
                                lolDay = System.Math.Pow(parDay, 0.6);
                                _totLOLDay15 = _totLOLDay15 + lolDay;
                                _PARDay15 = _PARDay15 + parDay;
                            }
                            else
                            {
                                lolDay = (0.0002) * parDay;
                                _totLOLDay90 = _totLOLDay90 + lolDay;
                                _PARDay90 = _PARDay90 + parDay;
                            }
                            sourceFeat.set_Value(sourceFeat.Fields.FindField("LOLDy"), lolDay);
                            sourceFeat.Store();
                        }
                        if (!sourceFeat.get_Value(sourceFeat.Fields.FindField("WrnDyEy")).Equals(DBNull.Value))
                        {
                            parDay = System.Convert.ToDouble(sourceFeat.get_Value(sourceFeat.Fields.FindField("PARDy")));
                            wrnTimeDayEarly = System.Convert.ToDouble(sourceFeat.get_Value(sourceFeat.Fields.FindField("WrnDyEy")));
                            if (wrnTimeDayEarly < 15)
                            {
                                lolDayEarly = (0.5) * parDay;
                                _totLOLDayEarly0 = _totLOLDayEarly0 + lolDayEarly;
                                _PARDayEarly0 = _PARDayEarly0 + parDay;
                            }
                            else if (wrnTimeDayEarly >= 15 && wrnTimeDayEarly < 90)
                            {
                                lolDayEarly = System.Math.Pow(parDay, 0.6);
                                _totLOLDayEarly15 = _totLOLDayEarly15 + lolDayEarly;
                                _PARDayEarly15 = _PARDayEarly15 + parDay;
                            }
                            else
                            {
                                lolDayEarly = (0.0002) * parDay;
                                _totLOLDayEarly90 = _totLOLDayEarly90 + lolDayEarly;
                                _PARDayEarly90 = _PARDayEarly90 + parDay;
                            }

                            sourceFeat.set_Value(sourceFeat.Fields.FindField("LOLDyEy"), lolDayEarly);
                            sourceFeat.Store();
                        }
                    }

                    //Night Time
                    if (!sourceFeat.get_Value(sourceFeat.Fields.FindField("PARNt")).Equals(DBNull.Value))
                    {
                        // The night path repeats the day logic on PARNt, WrnNt and WrnNtEy.
                        if (!sourceFeat.get_Value(sourceFeat.Fields.FindField("WrnNt")).Equals(DBNull.Value))
                        {
                            parNight = System.Convert.ToDouble(sourceFeat.get_Value(sourceFeat.Fields.FindField("PARNt")));
                            wrnTimeNight = System.Convert.ToDouble(sourceFeat.get_Value(sourceFeat.Fields.FindField("WrnNt")));
                            if (wrnTimeNight < 15)
                            {
                                lolNight = (0.5) * parNight;
                                _totLOLNight0 = _totLOLNight0 + lolNight;
                                _PARNight0 = _PARNight0 + parNight;
                            }
                            else if (wrnTimeNight >= 15 && wrnTimeNight < 90)
                            {
                                lolNight = System.Math.Pow(parNight, 0.6);
                                _totLOLNight15 = _totLOLNight15 + lolNight;
                                _PARNight15 = _PARNight15 + parNight;
                            }
                            else
                            {
                                lolNight = (0.0002) * parNight;
                                _totLOLNight90 = _totLOLNight90 + lolNight;
                                _PARNight90 = _PARNight90 + parNight;
                            }
                            sourceFeat.set_Value(sourceFeat.Fields.FindField("LOLNt"), lolNight);
                            sourceFeat.Store();
                        }
                        if (!sourceFeat.get_Value(sourceFeat.Fields.FindField("WrnNtEy")).Equals(DBNull.Value))
                        {
                            parNight = System.Convert.ToDouble(sourceFeat.get_Value(sourceFeat.Fields.FindField("PARNt")));
                            wrnTimeNightEarly = System.Convert.ToDouble(sourceFeat.get_Value(sourceFeat.Fields.FindField("WrnNtEy")));
                            if (wrnTimeNightEarly < 15)
                            {
                                lolNightEarly = (0.5) * parNight;
                                _totLOLNightEarly0 = _totLOLNightEarly0 + lolNightEarly;
                                _PARNightEarly0 = _PARNightEarly0 + parNight;
                            }
                            else if (wrnTimeNightEarly >= 15 && wrnTimeNightEarly < 90)
                            {
                                lolNightEarly = System.Math.Pow(parNight, 0.6);
                                _totLOLNightEarly15 = _totLOLNightEarly15 + lolNightEarly;
                                _PARNightEarly15 = _PARNightEarly15 + parNight;
                            }
                            else
                            {
                                lolNightEarly = (0.0002) * parNight;
                                _totLOLNightEarly90 = _totLOLNightEarly90 + lolNightEarly;
                                _PARNightEarly90 = _PARNightEarly90 + parNight;
                            }
                            sourceFeat.set_Value(sourceFeat.Fields.FindField("LOLNtEy"), lolNightEarly);
                            sourceFeat.Store();
                        }
                    }
                    sourceFeat = q1SourceCursor.NextFeature();
                }
                //Fix Round of issues
                _totLOLDay0 = System.Math.Round(_totLOLDay0, 0); _totLOLNight0 = System.Math.Round(_totLOLNight0, 0); _totLOLDay15 = System.Math.Round(_totLOLDay15, 0); _totLOLNight15 = System.Math.Round(_totLOLNight15, 0); _totLOLDay90 = System.Math.Round(_totLOLDay90, 0); _totLOLNight90 = System.Math.Round(_totLOLNight90, 0);
                // Math.Round with zero digits rounds halves to the even neighbour, so 2.5 becomes
                // 2 and 3.5 becomes 4.
                _totLOLDayEarly0 = System.Math.Round(_totLOLDayEarly0, 0); _totLOLNightEarly0 = System.Math.Round(_totLOLNightEarly0, 0); _totLOLDayEarly15 = System.Math.Round(_totLOLDayEarly15, 0); _totLOLNightEarly15 = System.Math.Round(_totLOLNightEarly15, 0); _totLOLDayEarly90 = System.Math.Round(_totLOLDayEarly90, 0); _totLOLNightEarly90 = System.Math.Round(_totLOLNightEarly90, 0);
                _PARDay0 = System.Math.Round(_PARDay0, 0); _PARNight0 = System.Math.Round(_PARNight0, 0); _PARDay15 = System.Math.Round(_PARDay15, 0); _PARNight15 = System.Math.Round(_PARNight15, 0); _PARDay90 = System.Math.Round(_PARDay90, 0); _PARNight90 = System.Math.Round(_PARNight90, 0);
                _PARDayEarly0 = System.Math.Round(_PARDayEarly0, 0); _PARNightEarly0 = System.Math.Round(_PARNightEarly0, 0); _PARDayEarly15 = System.Math.Round(_PARDayEarly15, 0); _PARNightEarly15 = System.Math.Round(_PARNightEarly15, 0); _PARDayEarly90 = System.Math.Round(_PARDayEarly90, 0); _PARNightEarly90 = System.Math.Round(_PARNightEarly90, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show("6" + ex.Message);
            }
        }

        /// <summary>
        /// Selects every target polygon that intersects any source polygon, using one spatial query
        /// per source feature. The layer's earlier selection is cleared first. Adding an OID that
        /// is already selected leaves a single entry. On error the method returns null, and the
        /// following PAR step then fails.
        /// </summary>
        private ISelectionSet GenerateSelection(IFeatureLayer sourceFeatureLayer, IFeatureLayer targetFeatureLayer)
        {
            try
            {
                //Select from input Layer
                IFeature sourceLayerFeature;
                IFeatureCursor sourceLayerCursor;
                IFeatureClass sourceFeatureClass;

                sourceFeatureClass = sourceFeatureLayer.FeatureClass;
                sourceLayerCursor = sourceFeatureClass.Search(null, false);

                sourceLayerFeature = sourceLayerCursor.NextFeature();

                ISpatialFilter spatilFilter = new SpatialFilterClass();

                spatilFilter.SpatialRel = esriSpatialRelEnum.esriSpatialRelIntersects;
                IFeature targetFeature;
                IFeatureCursor targetLayerCursor;

                //Selection of intersecting feature/s
                IFeatureSelection targetFeatSel = (IFeatureSelection)targetFeatureLayer;
                // Clearing first keeps polygons selected earlier by hand out of the PAR lookup.
                targetFeatSel.Clear();

                ISelectionSet targetFeatSel1 = targetFeatSel.SelectionSet;

                while (sourceLayerFeature != null)
                {
                    spatilFilter.Geometry = sourceLayerFeature.Shape;
                    targetLayerCursor = targetFeatureLayer.FeatureClass.Search(spatilFilter, false);
                    targetFeature = targetLayerCursor.NextFeature();
                    while (targetFeature != null)
                    {
                        targetFeatSel1.Add(targetFeature.OID);
                        targetFeature = targetLayerCursor.NextFeature();
                    }
                    sourceLayerFeature = sourceLayerCursor.NextFeature();
                }
                targetFeatSel.SelectionSet.Refresh();
                return targetFeatSel1;
            }
            catch (Exception ex)
            {
                MessageBox.Show("8"+ex.Message);
                return null;
            }
        }

        private void unionLayer_2(string inunlayer1Name, string poplayer2Name, string outPutPathUnion)
        {
            try
            {
                GeoProcessingToolExecuter executer = new GeoProcessingToolExecuter();
                // Each input is written as "name #", where # keeps the default rank. "ALL" carries
                // every attribute, including both FID columns used later; # is the default
                // tolerance; "GAPS" leaves enclosed gaps unfilled.
                executer.Execute("Union_analysis", true,
                                    inunlayer1Name + " #;" + poplayer2Name + " #",
                                    outPutPathUnion,
                                    "ALL", "#", "GAPS");
            }
            catch (Exception ex)
            {
                MessageBox.Show("7"+ex.Message);
            }
        }

        /// <summary>
        /// Adds a double field only when the name is missing, so rerunning on a layer that already
        /// has the field changes nothing. Failures are only written to the console.
        /// </summary>
        private void addFieldToFeatureLayer(IFeatureLayer featureLayer, string fieldName)
        {
            if (featureLayer.FeatureClass.FindField(fieldName) == -1)
            {
                try
                {
                    IField field = new FieldClass();
                    IFieldEdit fieldEdit = (IFieldEdit)field;

                    fieldEdit.Name_2 = fieldName;
                    fieldEdit.Type_2 = esriFieldType.esriFieldTypeDouble;
                    featureLayer.FeatureClass.AddField(field);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        #endregion
        #region Word Report Doc Generation
        /// <summary>
        /// Creat LOL Word doc after running: returns the report's path without its .docx extension
        /// </summary>
        private string CreateLOLWordDoc(string pathToStore)
        {
            // The report lands in the given folder as LossOfLife_<project>_<scenario>_Report.docx.
            // A private Word instance is started, and the finally block closes the document and
            // quits Word even when building fails.
            string reportFilePath = Path.Combine(pathToStore, "LossOfLife_" + _projectName + "_" + _selectedScenarioModel.ScenarID + "_Report");
            object missing = Type.Missing;
            object fileName = reportFilePath + ".docx";

            Word.Application wordApplication = new Word.Application();
            Word.Document doc = wordApplication.Documents.Add(ref missing, ref missing, ref missing, ref missing);
            try
            {
                //Title and logo
                if (File.Exists(_logoImagePath))
                {
                    // Each Paragraphs.Add appends a new paragraph, and its Range takes the text or
                    // picture, so the sections appear in call order.
                    doc.Paragraphs.Add(ref missing).Range.InlineShapes.AddPicture(_logoImagePath, ref missing, ref missing, ref missing);
                }
                applyHeaderStyleTop(doc.Paragraphs.Add(ref missing).Range, "Loss of Life Estimation Report");
                applyHeaderStyleSmall(doc.Paragraphs.Add(ref missing).Range, "Dam Name: " + _projectName + "     NID ID: " + _nidID);
                doc.Paragraphs.Add(ref missing).Range.Text = "Scenario: " + _selectedScenarioModel.ScenarID + "     Run Date: " + DateTime.Now.ToString("D");

                //Model and methodology
                applyHeaderStyleSmall(doc.Paragraphs.Add(ref missing).Range, "Methodology");
                doc.Paragraphs.Add(ref missing).Range.Text = comboBoxLOLMethod.SelectedItem + ". Breach inundation and flood arrival times from " + LossOfLifeInput.ModelDescriptionRead;

                //Population
                applyHeaderStyleSmall(doc.Paragraphs.Add(ref missing).Range, "Population at Risk");
                doc.Paragraphs.Add(ref missing).Range.Text = "Population layer: " + _popLayer.Name + " (daytime population field: " + comboBoxDayPopulationField.Text +
                    ", nighttime population field: " + (comboBoxNighttimePopulationFieldName.Text.Trim() == string.Empty ? comboBoxDayPopulationField.Text : comboBoxNighttimePopulationFieldName.Text) + ")";
                doc.Paragraphs.Add(ref missing).Range.Text = "Population data source: " + (_popLayerDataCitationUse == string.Empty ? "not given" : _popLayerDataCitationUse);

                //Warning time assumptions
                applyHeaderStyleSmall(doc.Paragraphs.Add(ref missing).Range, "Warning Time Assumptions");
                doc.Paragraphs.Add(ref missing).Range.Text = "Type of dam: " + comboBoxTypeOfDam.Text + "; Cause of failure: " + comboBoxCauseOfFaliure.Text +
                    "; Drainage area at dam: " + comboBoxAreaDrainage.Text + "; Observers at dam: " + _observersAtDam;
                doc.Paragraphs.Add(ref missing).Range.Text = "Minutes to initiate breach warning (negative minutes: warning AFTER breach): Day " + textBoxWarningInitiationTimeDay.Text.Trim() +
                    ", Night " + textBoxWarningInitiationTimeNight.Text.Trim();
                // Only runs without observers, since the first flooded point is the basis of that
                // case's warning offsets.
                if (_observersAtDam != "Yes")
                {
                    doc.Paragraphs.Add(ref missing).Range.Text = "First populated area to flood: " + _obsPointDescription + " (Latitude " + _obsPointLat + ", Longitude " + _obsPointLong +
                        "); flood arrival " + _obsPointArrivalTime + " minutes after breach";
                }

                //Loss of life tables
                applyHeaderStyleSmall(doc.Paragraphs.Add(ref missing).Range, "Daytime Loss of Life");
                // Each table has five rows (header, three warning bands, total) and three columns
                // (band, PAR, loss of life).
                tableDay(doc.Tables.Add(doc.Paragraphs.Add(ref missing).Range, 5, 3, ref missing, ref missing));
                applyHeaderStyleSmall(doc.Paragraphs.Add(ref missing).Range, "Nighttime Loss of Life");
                tableNight(doc.Tables.Add(doc.Paragraphs.Add(ref missing).Range, 5, 3, ref missing, ref missing));
                // The early-detection tables are added only when the box is checked. Observers
                // "Yes" unchecks and disables it.
                if (checkBoxIncludeEarlyWarning.Checked)
                {
                    applyHeaderStyleSmall(doc.Paragraphs.Add(ref missing).Range, "Daytime Loss of Life - Early Detection");
                    tableDayEarly(doc.Tables.Add(doc.Paragraphs.Add(ref missing).Range, 5, 3, ref missing, ref missing));
                    applyHeaderStyleSmall(doc.Paragraphs.Add(ref missing).Range, "Nighttime Loss of Life - Early Detection");
                    tableNightEarly(doc.Tables.Add(doc.Paragraphs.Add(ref missing).Range, 5, 3, ref missing, ref missing));
                }

                doc.SaveAs(ref fileName, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
            }
            finally
            {
                doc.Close(ref missing, ref missing, ref missing);
                wordApplication.Quit(ref missing, ref missing, ref missing);
            }
            return reportFilePath;
        }

        /// <summary>
        /// Quotes the path so spaces do not split it into several arguments.
        /// </summary>
        static void OpenMicrosoftWord(string f)
        {
            f = "\"" + f + "\"";
            System.Diagnostics.ProcessStartInfo myInfo = new System.Diagnostics.ProcessStartInfo
            {
                FileName = "WINWORD.EXE",
                Arguments = f
            };
            System.Diagnostics.Process.Start(myInfo);
        }

        private void applyHeaderStyleTop(Word.Range range, string textToAppy)
        {
            range.Text = textToAppy;
            range.Font.Bold = 1;
            range.Font.Name = "Cambria";
            range.Font.Size = 14;
            range.Font.Color = Word.WdColor.wdColorTeal;
        }
        private void applyHeaderStyleSmall(Word.Range range, string textToAppy)
        {
            range.Text = textToAppy;
            range.Font.Bold = 1;
            range.Font.Name = "Cambria";
            range.Font.Size = 12;
        }

        /// <summary>
        /// Convert.ToInt32 rounds halves to even, so a PAR of 5 gives 2.5, which becomes 2.
        /// </summary>
        private int lol015(double par)
        {
            return Convert.ToInt32(0.5 * par);
        }
        /// <summary>
        /// The exponent is applied to the whole band's PAR total, so this differs from summing
        /// LOLDy per polygon. Two polygons of 100 give about 15.85 each, 31.7 in total, while
        /// 200^0.6 ≈ 24.
        /// </summary>
        private int lol1590(double par)
        {
            return Convert.ToInt16(Math.Pow(par, 0.6));
        }
        private int lol90Up(double par)
        {
            return Convert.ToInt16(0.0002 * par);
        }

        /// <summary>
        /// Fills a 5×3 table from the daytime PAR totals. The totals row adds the PAR sums, and
        /// adds the band loss-of-life values after each has been rounded to an integer.
        /// </summary>
        private void tableDay(Word.Table table)
        {
            //Table First Column
            table.Cell(1, 1).Range.Text = "Warning Time Range";
            // Row labels follow the bands of CalculationLossOfLife: under 15, 15 up to 90, and 90
            // or more minutes.
            table.Cell(2, 1).Range.Text = "0 - 15 Minutes";
            table.Cell(3, 1).Range.Text = "15 - 90 Minutes";
            table.Cell(4, 1).Range.Text = "90+ Minutes";
            table.Cell(5, 1).Range.Text = "Total";

            //Second Column
            table.Cell(1, 2).Range.Text = "Population at Risk";
            table.Cell(2, 2).Range.Text = Convert.ToString(_PARDay0);
            table.Cell(3, 2).Range.Text = Convert.ToString(_PARDay15);
            table.Cell(4, 2).Range.Text = Convert.ToString(_PARDay90);
            table.Cell(5, 2).Range.Text = Convert.ToString(_PARDay90 + _PARDay15 + _PARDay0);

            //Third Column
            table.Cell(1, 3).Range.Text = "Probable Loss of Life";
            table.Cell(2, 3).Range.Text = Convert.ToString(lol015(_PARDay0));
            table.Cell(3, 3).Range.Text = Convert.ToString(lol1590(_PARDay15));
            table.Cell(4, 3).Range.Text = Convert.ToString(lol90Up(_PARDay90));
            table.Cell(5, 3).Range.Text = Convert.ToString(lol015(_PARDay0) + lol1590(_PARDay15) + lol90Up(_PARDay90));
        }

        /// <summary>
        /// Same layout as the daytime table, built from the night PAR totals.
        /// </summary>
        private void tableNight(Word.Table table)
        {
            //Table First Column
            table.Cell(1, 1).Range.Text = "Warning Time Range";
            table.Cell(2, 1).Range.Text = "0 - 15 Minutes";
            table.Cell(3, 1).Range.Text = "15 - 90 Minutes";
            table.Cell(4, 1).Range.Text = "90+ Minutes";
            table.Cell(5, 1).Range.Text = "Total";

            //Second Column
            table.Cell(1, 2).Range.Text = "Population at Risk";
            table.Cell(2, 2).Range.Text = Convert.ToString(_PARNight0);
            table.Cell(3, 2).Range.Text = Convert.ToString(_PARNight15);
            table.Cell(4, 2).Range.Text = Convert.ToString(_PARNight90);
            table.Cell(5, 2).Range.Text = Convert.ToString(_PARNight90 + _PARNight15 + _PARNight0);

            //Third Column
            table.Cell(1, 3).Range.Text = "Probable Loss of Life";
            table.Cell(2, 3).Range.Text = Convert.ToString(lol015(_PARNight0));
            table.Cell(3, 3).Range.Text = Convert.ToString(lol1590(_PARNight15));
            table.Cell(4, 3).Range.Text = Convert.ToString(lol90Up(_PARNight90));
            table.Cell(5, 3).Range.Text = Convert.ToString(lol015(_PARNight0) + lol1590(_PARNight15) + lol90Up(_PARNight90));
        }

        /// <summary>
        /// Same layout, built from the early-detection day totals. The total cell also shows the
        /// regular day total minus the early total: for example, 40 regular against 25 early reads
        /// "25 (Reduction: 15)".
        /// </summary>
        private void tableDayEarly(Word.Table table)
        {
            //Table First Column
            table.Cell(1, 1).Range.Text = "Warning Time Range";
            table.Cell(2, 1).Range.Text = "0 - 15 Minutes";
            table.Cell(3, 1).Range.Text = "15 - 90 Minutes";
            table.Cell(4, 1).Range.Text = "90+ Minutes";
            table.Cell(5, 1).Range.Text = "Total";

            //Second Column
            table.Cell(1, 2).Range.Text = "Population at Risk";
            table.Cell(2, 2).Range.Text = Convert.ToString(_PARDayEarly0);
            table.Cell(3, 2).Range.Text = Convert.ToString(_PARDayEarly15);
            table.Cell(4, 2).Range.Text = Convert.ToString(_PARDayEarly90);
            table.Cell(5, 2).Range.Text = Convert.ToString(_PARDayEarly90 + _PARDayEarly15 + _PARDayEarly0);

            //Third Column
            table.Cell(1, 3).Range.Text = "Probable Loss of Life";
            table.Cell(2, 3).Range.Text = Convert.ToString(lol015(_PARDayEarly0));
            table.Cell(3, 3).Range.Text = Convert.ToString(lol1590(_PARDayEarly15));
            table.Cell(4, 3).Range.Text = Convert.ToString(lol90Up(_PARDayEarly90));
            table.Cell(5, 3).Range.Text = Convert.ToString(lol015(_PARDayEarly0) + lol1590(_PARDayEarly15) + lol90Up(_PARDayEarly90)) + " (Reduction: " + Convert.ToString((lol015(_PARDay0) + lol1590(_PARDay15) + lol90Up(_PARDay90)) - (lol015(_PARDayEarly0) + lol1590(_PARDayEarly15) + lol90Up(_PARDayEarly90))) + ")";
        }

        /// <summary>
        /// Night counterpart of the early day table; the reduction is regular night minus early
        /// night.
        /// </summary>
        private void tableNightEarly(Word.Table table)
        {
            //Table First Column
            table.Cell(1, 1).Range.Text = "Warning Time Range";
            table.Cell(2, 1).Range.Text = "0 - 15 Minutes";
            table.Cell(3, 1).Range.Text = "15 - 90 Minutes";
            table.Cell(4, 1).Range.Text = "90+ Minutes";
            table.Cell(5, 1).Range.Text = "Total";

            //Second Column
            table.Cell(1, 2).Range.Text = "Population at Risk";
            table.Cell(2, 2).Range.Text = Convert.ToString(_PARNightEarly0);
            table.Cell(3, 2).Range.Text = Convert.ToString(_PARNightEarly15);
            table.Cell(4, 2).Range.Text = Convert.ToString(_PARNightEarly90);
            table.Cell(5, 2).Range.Text = Convert.ToString(_PARNightEarly90 + _PARNightEarly15 + _PARNightEarly0);

            //Third Column
            table.Cell(1, 3).Range.Text = "Probable Loss of Life";
            table.Cell(2, 3).Range.Text = Convert.ToString(lol015(_PARNightEarly0));
            table.Cell(3, 3).Range.Text = Convert.ToString(lol1590(_PARNightEarly15));
            table.Cell(4, 3).Range.Text = Convert.ToString(lol90Up(_PARNightEarly90));
            table.Cell(5, 3).Range.Text = Convert.ToString(lol015(_PARNightEarly0) + lol1590(_PARNightEarly15) + lol90Up(_PARNightEarly90)) + " (Reduction: " + Convert.ToString((lol015(_PARNight0) + lol1590(_PARNight15) + lol90Up(_PARNight90)) - (lol015(_PARNightEarly0) + lol1590(_PARNightEarly15) + lol90Up(_PARNightEarly90))) + ")";
        }
        #endregion
    }



}
