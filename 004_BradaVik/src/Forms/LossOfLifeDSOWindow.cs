/*
 * Runs a loss-of-life estimate for one dam on the ArcMap focus map. The constructor loads the dam
 * points and the breach inundation polygon for the active scenario, fills the cause-of-failure
 * list and sets defaults. The user then picks a polygon building layer with day and night
 * population fields and describes the failure, which yields day and night warning minutes. The
 * user also draws severity polygons through a map command; those polygons reach the public
 * geometry fields, which nothing in this class assigns. Every input change calls
 * dataCheckEnableButton, which decides whether Calculate is enabled. Calculate splits the first
 * inundation feature into vague/precise and high/medium/low areas in scratch shapefiles,
 * intersects them into a fatality shapefile, sets a rate and a fatality count on each piece, and
 * writes the day and night totals into a Word report built from a template.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ESRI.ArcGIS.ADF;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geoprocessing;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.esriSystem;
using BradaVik.Events;
using BradaVik.Helpers;
using BradaVik.Menus;
using BradaVik.Models;
using Microsoft.Office.Interop.Word;
using Microsoft.VisualBasic;

namespace BradaVik.Forms
{
    // Windows form for Dam Safety Office Loss of Life Estimation
    /// <summary>
    /// Form window for Dam Safety Office Loss Of Life
    /// </summary>
    public partial class LossOfLifeDSOWindow : Form
    {
        /// <summary>
        /// Name of the geometry field that CreateShapefile adds to every new shapefile and passes
        /// to CreateFeatureClass as the shape field.
        /// </summary>
        private const string _shapeFieldName = "Shape";
        /// <summary>
        /// Shapefile names used by Calculate. The vague/precise split (outputPolygon) goes to the
        /// temporary scratch folder. The fatality shapefile on the next line goes to the project's
        /// loss-of-life folder, so it stays with the report.
        /// </summary>
        private const string _outputShapefile = "outputPolygon";
        private const string _outputFatalityShapfile = "fatalityRate";

        private const string _warningMessage = "BRAROTRA GeoDamBreach Warning";

        /// <summary>
        /// Project passed to the constructor. It supplies the database service, the NIDID used to
        /// name the map group layer, the output folders and the active scenario.
        /// </summary>
        private IProjectModel _activeProject;
        private IPoint _severityUnderstoodPoint;
        private string _tempScratchPath;
        /// <summary>
        /// Map layer that LoadDataForScenario adds for the inundation class. dataCheckEnableButton
        /// keeps Calculate disabled while this is null.
        /// </summary>
        private IFeatureLayer _inunLoadedLayer;
        /// <summary>
        /// Inundation feature class for the scenario. Calculate reads only its first feature, and
        /// its spatial reference is given to every shapefile created here.
        /// </summary>
        private IFeatureClass _inundationFC;
        /// <summary>
        /// Building layer resolved from the building combo selection. calculateFatality runs its
        /// spatial queries against this layer's feature class.
        /// </summary>
        private IFeatureLayer _buildinFeatureLayer;
        /// <summary>
        /// Fatality shapefile that Calculate creates or empties. FindFatalityValueInFC reads it
        /// while the report is built, so the report has to come after updateFatalityRate and
        /// calculateFatality have filled it.
        /// </summary>
        private IFeatureClass _fatalityRateFc;
        /// <summary>
        /// Scenario looked up by _sceID in LoadDataForScenario. Its RsvrCond decides which failure
        /// causes the constructor offers.
        /// </summary>
        private IScenarioModel _selectedScenarioModel;
        private string _sceID;
        /// <summary>
        /// Whether the warning-minute boxes are open for manual editing. It is flipped by the
        /// Edit/Save button.
        /// </summary>
        private bool _overrideDefault;
        /// <summary>
        /// Running fatality totals that calculateFatality adds to for each day or night polygon.
        /// Nothing in this class resets them, so they accumulate across Calculate runs on the same
        /// form.
        /// </summary>
        private int _totalDayFatality;
        private int _totalNightFatality;
        /// <summary>
        /// Dam point model built from the dam point feature class. The constructor uses it to look
        /// up the dam type for the project's NIDID.
        /// </summary>
        private IDamPointsModel _activeDamPointsModel;
        /// <summary>
        /// Text of the last load failure. LoadDataForScenario sets it and then throws it as the
        /// exception message.
        /// </summary>
        private string _errorMessage;
        private IActiveViewEvents_ItemAddedEventHandler _activeViewEventsItemAdded;
        private IActiveViewEvents_ItemDeletedEventHandler _activeViewEventsItemDeleted;

        //Delcare for globle variables
        public IdentifyMode IdentifyToolMode;
        /// <summary>
        /// Drawn polygons used by Calculate. The two severity-understood areas and the low area are
        /// required, and the high area is optional. Nothing in this class assigns them, so they
        /// have to be set from outside before Calculate can pass its checks.
        /// </summary>
        public IGeometry SeverityUnderstoodAreaDay;
        public IGeometry SeverityUnderstoodAreaNight;
        public IGeometry SeverityHighGeometry;
        public IGeometry SeverityLowGeometry;

        public IRasterLayer ArrivalTimeRasterLayer;
        public double ObsPointLat;
        public double ObsPointLong;
        public double ObsPointArrivalTime;
        public string ObsPointDescription;

        //delcare for external events
        /// <summary>
        /// Occurs when trying to change the method for Loss of Life
        /// </summary>
        public event LossOfLifeProcessStatusEventDelegate ProcessStatusEvent;

        // the event informs when the method selected has changed.
        public event LossOfLifeMethodChangedEventDelegate LOLMethodChangedEvent;

        #region controlEvetns

        /// <summary>
        /// Builds the form for a project. Any data error thrown by LoadDataForScenario leaves the
        /// constructor, so no usable window is created.
        /// </summary>
        public LossOfLifeDSOWindow(IProjectModel activeProject)
        {
            
            InitializeComponent();
            // Selects the first methodology, so dataCheckEnableButton finds a method and the
            // report has a value for [Methodology].
            comboBoxLOLMethod.SelectedIndex = 0;
            
            // Enables the two analyst extensions through ExtensionHelper before any layer work
            // starts.
            ExtensionHelper.EnableExtension("3D Analyst");
            ExtensionHelper.EnableExtension("Spatial Analyst");

            _activeProject = activeProject;
            // Scratch folder that holds the two intermediate shapefiles. They are emptied and
            // refilled on each run.
            _tempScratchPath = StudyManager.GetTemporaryOutputPath("LossOfLifeDSO");
            
            // With no active scenario, the last scenario from the database becomes active.
            // LoadDataForScenario reads its ScenarID, so this has to happen first.
            if (_activeProject.ActiveScenarioModel == null)
            {
                _activeProject.ActiveScenarioModel = _activeProject.DatabaseService.GetScenariosModel().GetLastScenario();
                _sceID = _activeProject.ActiveScenarioModel.ScenarID;
            }
            
            // Loads the dam points, recreates the map group, opens and adds the inundation layer,
            // and sets _selectedScenarioModel. The next lines depend on that field.
            LoadDataForScenario();

            // Binding a DataSource selects its first item and raises the cause combo's
            // SelectedIndexChanged, which toggles controls and recalculates warning time. Any
            // RsvrCond other than the listed codes leaves the cause list empty, and then an
            // Earthen dam can never pass dataCheckEnableButton.
            if (_selectedScenarioModel.RsvrCond == "F") // RSVR_COND holds the D_Reservoir_Cond code: Full Pool
            {
                this.comboBoxCauseOfFaliure.DataSource = new List<string> { LossOfLifeInput.DamFailureTypeHuman, LossOfLifeInput.DamFailureTypeOvertopping };

            }
            else if ((_selectedScenarioModel.RsvrCond == "N") || (_selectedScenarioModel.RsvrCond == "A") || (_selectedScenarioModel.RsvrCond == "P")) // Normal Pool, Auxiliary Spillway, Primary Spillway
            {
                this.comboBoxCauseOfFaliure.DataSource = new List<string> { LossOfLifeInput.DamFailureTypePipping, LossOfLifeInput.DamFailureTypeSeismic, LossOfLifeInput.DamFailureTypeOvertopping };
                // Binding selected the first cause automatically. Resetting to -1 makes the user
                // choose one for these pool conditions, while the full-pool branch keeps its first
                // cause selected.
                comboBoxCauseOfFaliure.SelectedIndex = -1;
            }

            // The dam type comes from the dam point model by NIDID. Selecting it runs
            // comboBoxTypeOfDam_SelectedIndexChanged, which clears the warning boxes and sets
            // which inputs are enabled for that type.
            comboBoxTypeOfDam.SelectedItem = _activeDamPointsModel.GetDamType(_activeProject.NIDID);
            // Observers is set last because calculateWarningTimeFactorMinutes returns early until
            // dam type, observers and cause are all selected. When a cause is already chosen (the
            // full-pool case), this assignment is what first fills the warning minutes.
            comboBoxObservers.SelectedItem = "No";
            // Fills the building combo from the current map, so a population layer can be picked
            // right away.
            reloadLayerListInBuildingComboBox();
        }

        public IProjectModel Project {  get { return this._activeProject; } }

        /// <summary>
        /// Opens the scenario data in a fixed order: dam points, map group, scenario, inundation
        /// class, then the inundation layer. Each failure becomes an Exception with a user-facing
        /// message, which propagates out of the constructor.
        /// </summary>
        private void LoadDataForScenario()
        {
            IFeatureClass dampointFC = null;
            try
            {
                // Every failure while opening the dam point class is caught and replaced with the
                // same message, so the original error text is not shown.
                dampointFC = _activeProject.DatabaseService.OpenDamPointFeatureClass();
            }
            catch
            {
                _errorMessage = "Loss of Life Cannot Continue - No Dam Point FeatureClass was found!" +
                                Environment.NewLine + "Ensure that SMPDBK workflow has successfully completed before retrying";
                throw new Exception(_errorMessage);
            }
            _activeDamPointsModel = new DamPointsModel(dampointFC);
            // Removes the group layer named after the NIDID and adds it again, so layers added
            // here start in a newly created group.
            LayerManager.RemoveGroupLayerFromMAP(_activeProject.NIDID);
            LayerManager.AddGroupLayer(_activeProject.NIDID);

            // An empty scenario ID stops loading, because the scenario lookup, the inundation data
            // and the report all depend on it.
            _sceID = _activeProject.ActiveScenarioModel.ScenarID;
            if (_sceID == string.Empty)
            {
                _errorMessage = "Loss of Life Cannot Continue - No scenario was found!" +
                Environment.NewLine + "Ensure that SMPDBK workflow has successfully completed before retrying";
                throw new Exception(_errorMessage);
            }
            _selectedScenarioModel = _activeProject.GetScenariosModel().GetSenarioByID(_sceID);
            
            try
            {
                // Opening the inundation class and adding it to the map are separate steps, so
                // their messages say which of the two failed.
                _inundationFC = _activeProject.DatabaseService.OpenDSInundationArFeatureClass();
            }
            catch
            {
                _errorMessage = string.Format("Loss of Life Cannot Continue - cannot find {0} in {1}","Breach inundation polygon", _activeProject.DatabaseService.damBreachDatabasePath) +
                                Environment.NewLine + "Ensure that SMPDBK workflow has successfully completed before retrying";
                throw new Exception(_errorMessage);
            }
            try
            {
                // Adds the inundation layer into the NIDID group. Its non-null result is one of
                // the conditions dataCheckEnableButton checks.
                _inunLoadedLayer = LayerManager.AddLayer(_inundationFC, _activeProject.NIDID);
            }
            catch
            {
                _errorMessage = string.Format("Loss of Life Cannot Continue - not able to load {0} in {1}", "Breach inundation polygon layer", _activeProject.DatabaseService.damBreachDatabasePath);
                throw new Exception(_errorMessage);
            }
        }

        /// <summary>
        /// Rebuilds the building layer list, so layers added to the map after the form opened can
        /// be chosen.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            this.reloadLayerListInBuildingComboBox();
        }

        private void comboBoxLOLMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passes the selected methodology text to LOLMethodChangedEvent subscribers.
            this.LOLMethodChangedEvent(sender, new LOLMethodChangedEventArgs(this.comboBoxLOLMethod.SelectedItem.ToString()));
        }
       
        /// <summary>
        /// Resolves the chosen building entry to a layer and refills both population field combos
        /// with that layer's numeric fields.
        /// </summary>
        private void comboBoxBuildingLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            string groupLayerName = String.Empty;
            string layerName;
            if (this.comboBoxBuildingLayer.SelectedItem.ToString().Contains(">"))
            {
                int dataLenth = this.comboBoxBuildingLayer.SelectedItem.ToString().Trim().Length;
                int index = this.comboBoxBuildingLayer.SelectedItem.ToString().Trim().IndexOf(">");
                // Entries from group layers have the form Group>Layer and are split at the first
                // '>'. For example, "Buildings>Parcels" gives group "Buildings" and layer
                // "Parcels". A top-level entry leaves the group name empty.
                groupLayerName = this.comboBoxBuildingLayer.SelectedItem.ToString().Substring(0, index);
                layerName = this.comboBoxBuildingLayer.SelectedItem.ToString().Substring(index + 1);
            }
            else
            {
                layerName = this.comboBoxBuildingLayer.SelectedItem.ToString();
            }
            // The cast holds because reloadLayerListInBuildingComboBox lists only polygon feature
            // layers.
            this._buildinFeatureLayer = (IFeatureLayer)LayerManager.GetLayerHandleByLayerNameAndGroup(groupLayerName, layerName);           
            if (this.comboBoxBuildingLayer.SelectedItem != null)
            {
                // Refilling clears both field combos. Their previous selections are lost, so
                // Calculate stays disabled until both population fields are picked again.
                ListFieldsInCombo(this.comboBoxDayPopulationField, this._buildinFeatureLayer);
                ListFieldsInCombo(this.comboBoxNighttimePopulationFieldName, this._buildinFeatureLayer);
                dataCheckEnableButton();
            }
        }
        /// <summary>
        /// Identify severity understood based on button in form 
        /// </summary>
        private void btnIdentifySeverityUnderstoodPointDay_Click(object sender, EventArgs e)
        {          
            // The mode is stored before the drawing command is activated, so the command can tell
            // which of the four polygons is being drawn.
            IdentifyToolMode = IdentifyMode.SeverityUnderstoodDay;
            try
            {
                SwitchMapTool("Draw a polygon on the map to identify the area of flood severity understood that is vague for daytime");
            }
            catch (Exception ex)
            {
                // A failure is reported through ProcessStatusEvent with the exception as the
                // sender and its message as detail. The same pattern is used by the other three
                // identify buttons.
                this.ProcessStatusEvent(ex,new ProcessStatusEventArgs("Identify vague area in daytime", ProcessStatus.Failed, ex.Message));
            }
        }

        private void btnIdentifySeverityUnderstoodPointNight_Click(object sender, EventArgs e)
        {
            IdentifyToolMode = IdentifyMode.SeverityUnderstoodNight;
            try
            {
                SwitchMapTool("Draw a polygon on the map to identify the area of flood severity understood that is vague for night");
            }
            catch (Exception ex)
            {
                this.ProcessStatusEvent(ex,new ProcessStatusEventArgs("Identify vague area at night", ProcessStatus.Failed, ex.Message));
            }
        }

        private void btnIdentifySeverityCategoryHigh_Click(object sender, EventArgs e)
        {
            // High and low severity areas are drawn separately. Medium is never drawn;
            // GenerateSeverityCategoryArea derives it from what is left of the inundation.
            IdentifyToolMode = IdentifyMode.SeverityCategoryHigh;
            try
            {
                SwitchMapTool("Draw a polygon on the map to identify the area of high flood severity.");
            }
            catch (Exception ex)
            {
                this.ProcessStatusEvent(ex,new ProcessStatusEventArgs("Identify high flood severity area", ProcessStatus.Failed, ex.Message));
            }
        }

        private void btnIdentifySeverityCategoryLow_Click(object sender, EventArgs e)
        {
            IdentifyToolMode = IdentifyMode.SeverityCategoryLow;

            try
            {
                SwitchMapTool("Draw a polygon on the map to identify the area of low flood severity.");
            }
            catch (Exception ex)
            {
                this.ProcessStatusEvent(ex, new ProcessStatusEventArgs("Identify low flood severity area", ProcessStatus.Failed, ex.Message));
            }
        }

        /// <summary>
        /// Toggle form input fields based on type of dam selected, handle some data check and warning time calculations
        /// </summary>       
        private void comboBoxTypeOfDam_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the warning minutes before the controls are toggled, so values from the other
            // dam type do not carry over. A Concrete dam gets no calculated values, so the user
            // has to type both.
            textBoxWarningInitiationTimeDay.Text = "";
            textBoxWarningInitiationTimeNight.Text = "";
            // Order matters: ToggleDependendControls first fixes which inputs are enabled and
            // binds the failure-period list, then the warning time is recalculated from the new
            // selections, and then the button state is checked.
            ToggleDependendControls();
            calculateWarningTimeFactorMinutes();
            dataCheckEnableButton();
        }

        private void comboBoxCauseOfFaliure_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new cause can change which combos apply and rebind the failure-period list, so
            // controls are toggled before recalculating.
            ToggleDependendControls();
            calculateWarningTimeFactorMinutes();
            dataCheckEnableButton();
        }

        private void comboBoxFailurePeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the failure period, drainage area or observers affects only the
            // warning-time lookup, so these handlers recalculate and recheck without toggling
            // controls.
            calculateWarningTimeFactorMinutes();
            dataCheckEnableButton();
        }

        private void comboBoxAreaDrainage_SelectedIndexChanged(object sender, EventArgs e)
        {
            calculateWarningTimeFactorMinutes();
            dataCheckEnableButton();
        }

        private void comboBoxObservers_SelectedIndexChanged(object sender, EventArgs e)
        {
            calculateWarningTimeFactorMinutes();
            dataCheckEnableButton();
        }

        private void textBoxWarningInitiationTimeDay_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void textBoxWarningInitiationTimeDay_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void textBoxWarningInitiationTimeDay_TextChanged(object sender, EventArgs e)
        {
            // Hand-typed warning minutes re-run the data check, because an empty box keeps
            // Calculate disabled.
            dataCheckEnableButton();
        }

        private void textBoxWarningInitiationTimeNight_TextChanged(object sender, EventArgs e)
        {
            dataCheckEnableButton();
        }

        private void buttonOverrideWarninDefault_Click(object sender, EventArgs e)
        {
            // The button switches between two states. Save locks the boxes and labels and sets the
            // text back to "Edit". Edit unlocks them and sets the text to "Save". Typed values
            // stay in the boxes in both cases, and nothing is recalculated, but any later change
            // to the failure combos overwrites them.
            if (_overrideDefault == true)
            {
                textBoxWarningInitiationTimeDay.Enabled = false;
                textBoxWarningInitiationTimeNight.Enabled = false;
                labelWarningInitiate1.Enabled = false;
                labelWarningInitiate9.Enabled = false;
                labelWarningInitiate13.Enabled = false;
                labelWarningInitiate14.Enabled = false;
                labelWarningInitiate15.Enabled = false;
                _overrideDefault = false;
                buttonOverrideWarninDefault.Text = "Edit";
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

        private void btnCalculateLossOfLifeDSO_Click(object sender, EventArgs e)
        {
            // The polygon checks happen here rather than in dataCheckEnableButton, because the
            // polygons are drawn outside the form's controls. Each missing polygon shows a message
            // and stops before any shapefile is touched.
            if (this.SeverityUnderstoodAreaDay == null)
            {
                MessageBox.Show("Loss of Life Cannot Continue - No flood serverity understood area for daytime is defined" +
                                Environment.NewLine + "Please use the 'Identify' button to define an area");
                return;
            }
            if (this.SeverityUnderstoodAreaNight == null)
            {
                MessageBox.Show("Loss of Life Cannot Continue - No flood serverity understood area for night is defined" +
                                Environment.NewLine + "Please use the 'Identify' button to define an area");
                return;
            }
            if (SeverityLowGeometry == null)
            {
                MessageBox.Show("Loss of Life Cannot Continue - No low flood serverity is defined" +
                                Environment.NewLine + "Please use the 'Identify' button to define an area");
                return;
            }
            // The high area is optional. The overlap test runs only when one was drawn, and it
            // stops the run if the high and low polygons share any area.
            if (SeverityHighGeometry != null && !CheckOverlapSeverityCategoryArea())
            {
                MessageBox.Show("Loss of Life Cannot Continue - Flood severity high and low area cannot overlap" + "\nPlease redefine one or both area using Identify button");
                return;
            }

            this.ProcessStatusEvent(sender, new ProcessStatusEventArgs("Compute Loss of Life", ProcessStatus.Started, "Started"));
            IFeature downStreamInundation;
            using (ComReleaser comReleaser = new ComReleaser())
            {
                // Only the first inundation feature is read. It is used as the whole downstream
                // flood area for every split that follows.
                IFeatureCursor inundationFCursor = this._inundationFC.Search(null, false);
                comReleaser.ManageLifetime(inundationFCursor);
                downStreamInundation = inundationFCursor.NextFeature();
            }
            if (downStreamInundation == null || downStreamInundation.Shape.IsEmpty)
            {
                MessageBox.Show("Input inundation feature is empty. Check the data.");
                return;
            }
            // The wait cursor is reset to Default in GenerateSeverityUnderstoodArea's finally
            // block.
            this.Cursor = Cursors.WaitCursor;

            // All attribute fields are strings of the given width, so warning minutes are stored
            // as text such as "-15" and parsed back later.
            IDictionary<string, int> severityUnderstoodFields = new Dictionary<string, int> { { "SEV_UNDSTD", 10 }, { "DAY_TIME", 10 }, { "WARN_TIME", 10 } };
            // CreateShapefile reuses an existing shapefile of the same name after deleting all its
            // rows, so each run starts empty. A null result means an error message was already
            // shown, and the run stops.
            IFeatureClass severityUnderstoodShapefile = CreateShapefile(_tempScratchPath, _outputShapefile, ((IGeoDataset)this._inundationFC).SpatialReference, esriGeometryType.esriGeometryPolygon, severityUnderstoodFields);
            if (severityUnderstoodShapefile == null)
            {
                return;
            }
            if (!GenerateSeverityUnderstoodArea(severityUnderstoodShapefile, downStreamInundation))
            {
                return;
            }

            // CAT_DESC is 200 characters wide so it can hold the user's severity descriptions, and
            // CAT holds high, medium, low or the reference markers HighPoly and LowPoly.
            IDictionary<string, int> severityCategoryFields = new Dictionary<string, int> { { "CAT", 10 }, { "CAT_DESC", 200 } };
            IFeatureClass severityCategoryShapefile = CreateShapefile(_tempScratchPath, "severitycategory", ((IGeoDataset)this._inundationFC).SpatialReference, esriGeometryType.esriGeometryPolygon, severityCategoryFields);
            if (severityCategoryShapefile == null)
            {
                return;
            }
            if (!GenerateSeverityCategoryArea(severityCategoryShapefile, downStreamInundation))
            {
                return;
            }

            // The fatality schema combines the attributes of both intermediate shapefiles.
            // FAT_RATE, FAT_RANGE and FATALITY are filled later by updateFatalityRate and
            // calculateFatality.
            IDictionary<string, int> fatalityFields = new Dictionary<string, int> { { "SEV_UNDSTD", 10 }, { "DAY_TIME", 10 }, { "WARN_TIME", 10 }, { "CAT", 10 }, { "FAT_RATE", 10 }, { "CAT_DESC", 200 }, { "FAT_RANGE", 20 }, { "FATALITY", 10 }};
            this._fatalityRateFc = CreateShapefile(_activeProject.LossOfLifeDsoFolderPath, _outputFatalityShapfile, ((IGeoDataset)this._inundationFC).SpatialReference, esriGeometryType.esriGeometryPolygon, fatalityFields);
            
            IFeature fCatFeature, fSevFeature;
            ITopologicalOperator pTopo;
            IGeometry pIntersect;
            try
            {
                using (ComReleaser comReleaser = new ComReleaser())
                {
                    IFeatureCursor severityFeatureClassCursor = severityCategoryShapefile.Search(null, false);
                    comReleaser.ManageLifetime(severityFeatureClassCursor);
                    fCatFeature = severityFeatureClassCursor.NextFeature();

                    while (fCatFeature != null)
                    {
                        // HighPoly and LowPoly rows hold the whole drawn polygons for reference.
                        // They are skipped, so only the high, medium and low pieces clipped to the
                        // inundation take part.
                        if (Convert.ToString(fCatFeature.get_Value(severityCategoryShapefile.Fields.FindField("CAT"))) != "HighPoly" && Convert.ToString(fCatFeature.get_Value(severityCategoryShapefile.Fields.FindField("CAT"))) != "LowPoly")
                        {
                            using (ComReleaser comReleaser2 = new ComReleaser())
                            {
                                // The understood-area cursor is reopened for each category
                                // feature, so every category piece is intersected with every
                                // severity-understood piece. Three categories times day vague, day
                                // precise, night vague and night precise give at most 12 fatality
                                // polygons.
                                IFeatureCursor severityUnderstoodFeatureClassCursor = severityUnderstoodShapefile.Search(null, false);
                                comReleaser2.ManageLifetime(severityUnderstoodFeatureClassCursor);
                                fSevFeature = severityUnderstoodFeatureClassCursor.NextFeature();

                                while (fSevFeature != null)
                                {
                                    pTopo = fCatFeature.Shape as ITopologicalOperator;
                                    pIntersect = pTopo.Intersect(fSevFeature.Shape, esriGeometryDimension.esriGeometry2Dimension);
                                    // Empty intersections, such as a high area that does not reach
                                    // a vague area, produce no feature.
                                    if (pIntersect != null && !pIntersect.IsEmpty)
                                    {
                                        // Each new polygon takes severity-understood, warning time
                                        // and day/night from the understood piece, and category
                                        // and description from the category piece.
                                        IFeature fNewFeature1 = this._fatalityRateFc.CreateFeature();
                                        fNewFeature1.Shape = pIntersect;
                                        fNewFeature1.set_Value(fNewFeature1.Fields.FindField("SEV_UNDSTD"), fSevFeature.get_Value(fSevFeature.Fields.FindField("SEV_UNDSTD")));
                                        fNewFeature1.set_Value(fNewFeature1.Fields.FindField("WARN_TIME"), fSevFeature.get_Value(fSevFeature.Fields.FindField("WARN_TIME")));
                                        fNewFeature1.set_Value(fNewFeature1.Fields.FindField("DAY_TIME"), fSevFeature.get_Value(fSevFeature.Fields.FindField("DAY_TIME")));
                                        fNewFeature1.set_Value(fNewFeature1.Fields.FindField("CAT"), fCatFeature.get_Value(fCatFeature.Fields.FindField("CAT")));
                                        fNewFeature1.set_Value(fNewFeature1.Fields.FindField("CAT_DESC"), fCatFeature.get_Value(fCatFeature.Fields.FindField("CAT_DESC")));
                                        fNewFeature1.Store();
                                    }
                                    fSevFeature = severityUnderstoodFeatureClassCursor.NextFeature();
                                }
                            }
                        }
                        fCatFeature = severityFeatureClassCursor.NextFeature();
                    }
                }
                // Rates have to be set before fatalities, because calculateFatality multiplies
                // population by FAT_RATE. The report reads the finished FATALITY values.
                updateFatalityRate(this._fatalityRateFc);
                calculateFatality(this._fatalityRateFc);
                this.toolStripProgressBarLOL.PerformStep();
                string fullReportName = CreateLOLWordDoc(_activeProject.LossOfLifeDsoFolderPath);

                this.toolStripStatusLabelLOL.Text = "Done: ";
                // The progress bar goes back to zero and the status label to "Done: " before the
                // user is asked whether to open the report.
                this.toolStripProgressBarLOL.Value = 0;
                if (MessageBox.Show("Loss of life Report was successfully generated. Would you like to view it?", "Loss of Life Report", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    OpenMicrosoftWord(fullReportName);
                }
                this.ProcessStatusEvent(sender,new ProcessStatusEventArgs("Loss of Life process", ProcessStatus.Completed, "Completed"));
            }
            catch (Exception ex)
            {
                // Exceptions from the rate, fatality or report steps are reported as Failed
                // through ProcessStatusEvent, with the exception passed as the sender.
                this.ProcessStatusEvent(ex,new ProcessStatusEventArgs("Loss of Life process", ProcessStatus.Failed, ex.Message));
            }
        }
        #endregion

        #region Common Methods
        /// <summary>
        /// Build list of buildings that has field that include nightime and day time population
        /// </summary>
        public void reloadLayerListInBuildingComboBox()
        {
            // Clearing the items also removes the current selection. The list then holds the names
            // of top-level polygon feature layers and Group>Layer entries for polygon layers one
            // level inside group layers.
            this.comboBoxBuildingLayer.Items.Clear();
            IMxDocument pMaxDocument = ArcMap.Document;
            IMap pMap = pMaxDocument.FocusMap;
            for (int i = 0; i < pMap.LayerCount; i++)
            {
                ILayer pLayer = pMap.get_Layer(i);
                // Only valid feature layers are checked. Raster layers match the empty branch
                // below and are ignored, and other layer types are skipped.
                if (pLayer is IFeatureLayer && pLayer.Valid)
                {
                    IFeatureLayer2 pFeatureLayer2 = pLayer as IFeatureLayer2;
                    if (pFeatureLayer2.FeatureClass.ShapeType == esriGeometryType.esriGeometryPolygon)
                        this.comboBoxBuildingLayer.Items.Add(pLayer.Name);                    
                }
                else if (pLayer is IRasterLayer && pLayer.Valid)
                { 
                }
                else if (pLayer is IGroupLayer)
                {
                    // Only the direct children of a group are examined. Groups inside groups are
                    // not walked.
                    IGroupLayer subGroupLayer = (IGroupLayer)pLayer;
                    ICompositeLayer pCompositeLayer = (ICompositeLayer)subGroupLayer;
                    for (int j = 0; j < pCompositeLayer.Count; j++)
                    { 
                        ILayer pSubLayer = pCompositeLayer.get_Layer(j);
                        if (pSubLayer is IFeatureLayer2)
                        {
                            IFeatureLayer2 pFeatureLayer2 = pSubLayer as IFeatureLayer2;
                            if (pFeatureLayer2.FeatureClass.ShapeType == esriGeometryType.esriGeometryPolygon)
                                this.comboBoxBuildingLayer.Items.Add(pLayer.Name + ">" + pSubLayer.Name);
                        }
                    }
                }
            }
        }

        /// <summary>
        ///  List fields in a feature lyr to a combo list
        /// </summary>      
        private void ListFieldsInCombo(ComboBox cbo, IFeatureLayer fLyr)
        {
            // Only numeric fields, as returned by TableHelper.GetNumericFieldNames, are offered,
            // because the population values are summed in calculateFatality.
            IFields pFields = fLyr.FeatureClass.Fields;
            ICollection<string> numColumns = TableHelper.GetNumericFieldNames(fLyr.FeatureClass as ITable);

            cbo.Items.Clear();
            foreach (string s in numColumns)
            {
                cbo.Items.Add(s);
            }
        }

        /// <summary>
        /// Enabled or disabled components based on input conditions
        /// </summary>
        private void ToggleDependendControls()
        {
            // Sets which warning inputs apply to the selected dam type and cause. With no dam type
            // selected, nothing changes.
            if (comboBoxTypeOfDam.SelectedItem != null)
            {
                if (comboBoxTypeOfDam.SelectedItem.ToString() == "Concrete")
                {
                    // A Concrete dam uses none of the three Earthen-only combos. Clearing them
                    // makes calculateWarningTimeFactorMinutes return early, and the minute boxes
                    // are opened for manual entry instead.
                    comboBoxAreaDrainage.SelectedIndex = -1;
                    comboBoxObservers.SelectedIndex = -1;
                    comboBoxFailurePeriod.SelectedIndex = -1;

                    comboBoxFailurePeriod.Enabled = comboBoxObservers.Enabled = comboBoxAreaDrainage.Enabled = false;
                    textBoxWarningInitiationTimeDay.Enabled = textBoxWarningInitiationTimeNight.Enabled = true;
                    return;
                }
                else if (comboBoxCauseOfFaliure.SelectedItem != null)
                {
                    // Observers apply to every Earthen cause. The other two combos depend on the
                    // cause, as set below.
                    comboBoxObservers.Enabled = true;
                    if (comboBoxCauseOfFaliure.SelectedItem.ToString() == LossOfLifeInput.DamFailureTypeHuman || comboBoxCauseOfFaliure.SelectedItem.ToString() == LossOfLifeInput.DamFailureTypeSeismic)
                    {
                        comboBoxFailurePeriod.Enabled = true;
                        comboBoxAreaDrainage.Enabled = false;
                        if (comboBoxCauseOfFaliure.SelectedItem.ToString() == LossOfLifeInput.DamFailureTypeSeismic)
                        {
                            // A seismic cause offers both failure periods, while the human cause
                            // offers only Immediate Failure. Rebinding selects the first item, so
                            // Immediate Failure is preselected.
                            this.comboBoxFailurePeriod.DataSource = new List<string> { "Immediate Failure", "Delayed Failure" };
                        }
                        else
                        {
                            this.comboBoxFailurePeriod.DataSource = new List<string> { "Immediate Failure" };
                        }
                    }
                    else
                    {
                        comboBoxFailurePeriod.Enabled = false;
                        // Causes without a failure period have the list unbound as well as
                        // disabled, so no stale period remains selected. Drainage area applies
                        // only to overtopping.
                        comboBoxFailurePeriod.DataSource = null;
                        if (comboBoxCauseOfFaliure.SelectedItem.ToString() == LossOfLifeInput.DamFailureTypeOvertopping)
                        {
                            comboBoxAreaDrainage.Enabled = true;
                        }
                        else
                        {
                            comboBoxAreaDrainage.Enabled = false;
                        }
                    }
                }
                // For Earthen dams the minutes are calculated, so the boxes are locked. This runs
                // even when no cause is selected yet.
                textBoxWarningInitiationTimeDay.Enabled = textBoxWarningInitiationTimeNight.Enabled = false;
            }
        }

        /// <summary>
        /// Check whether all imput imformation are avaiable and correct before enabled estimation button
        /// </summary>     
        public bool dataCheckEnableButton()
        {
            // Returns true and enables Calculate only when every required input is present. The
            // drawn polygons are not checked here; the Calculate click checks them.
            bool dataCheckStatus = true;

            // The first condition assigns the flag directly. Each later check can only turn it
            // false, so the result is the AND of all checks.
            dataCheckStatus = ((comboBoxLOLMethod.SelectedItem != null) && (comboBoxLOLMethod.SelectedItem.ToString().Trim() != string.Empty));

            if (comboBoxBuildingLayer.SelectedItem == null || comboBoxBuildingLayer.Text.Trim() == string.Empty)
            {
                dataCheckStatus = false;
            }
            if (comboBoxDayPopulationField.SelectedItem == null || comboBoxDayPopulationField.Text.Trim() == string.Empty)
            {
                dataCheckStatus = false;
            }
            if (comboBoxNighttimePopulationFieldName.SelectedItem == null || comboBoxNighttimePopulationFieldName.Text.Trim() == string.Empty)
            {
                dataCheckStatus = false;
            }
            if (comboBoxTypeOfDam.SelectedItem == null || comboBoxTypeOfDam.Text.Trim() == string.Empty)
            {
                dataCheckStatus = false;
            }
            else if (comboBoxTypeOfDam.SelectedItem.ToString() == "Earthen")
            {
                // For Earthen dams a cause is required, and each cause needs its own inputs.
                // Overtopping needs drainage area and observers, piping needs observers, and
                // seismic needs failure period and observers. The human cause needs nothing extra.
                // Concrete dams skip this block.
                if (comboBoxCauseOfFaliure.SelectedItem == null || comboBoxCauseOfFaliure.Text.Trim() == string.Empty)
                {
                    dataCheckStatus = false;
                }
                else
                {
                    if (comboBoxCauseOfFaliure.SelectedItem.ToString() == LossOfLifeInput.DamFailureTypeOvertopping)
                    {
                        if (comboBoxAreaDrainage.SelectedItem == null || comboBoxAreaDrainage.Text.Trim() == string.Empty ||
                            comboBoxObservers.SelectedItem == null || comboBoxObservers.Text.Trim() == string.Empty)
                        {
                            dataCheckStatus = false;
                        }
                    }
                    else if (comboBoxCauseOfFaliure.SelectedItem.ToString() == LossOfLifeInput.DamFailureTypePipping)
                    {
                        if (comboBoxObservers.SelectedItem == null || comboBoxObservers.Text.Trim() == string.Empty)
                        {
                            dataCheckStatus = false;
                        }
                    }
                    else if (comboBoxCauseOfFaliure.SelectedItem.ToString() == LossOfLifeInput.DamFailureTypeSeismic)
                    {
                        if (comboBoxFailurePeriod.SelectedItem == null || comboBoxFailurePeriod.Text.Trim() == string.Empty ||
                            comboBoxObservers.SelectedItem == null || comboBoxObservers.Text.Trim() == string.Empty)
                        {
                            dataCheckStatus = false;
                        }
                    }                  
                }
            }

            // Both warning boxes must be non-blank. Their content is not checked for being numeric
            // here; it is parsed later when rates and the report are built.
            if (textBoxWarningInitiationTimeDay.Text == null || textBoxWarningInitiationTimeDay.Text.ToString().Trim() == string.Empty)
            {
                dataCheckStatus = false;
            }
            if (textBoxWarningInitiationTimeNight.Text == null || textBoxWarningInitiationTimeNight.Text.ToString().Trim() == string.Empty)
            {
                dataCheckStatus = false;
            }

            // The inundation layer must have been added to the map by LoadDataForScenario.
            if (_inunLoadedLayer == null)
            {
                dataCheckStatus = false;
            }

            btnCalculateLossOfLifeDSO.Enabled = dataCheckStatus;

            return dataCheckStatus;
        }

        /// <summary>
        /// Check whether two flood severity regions overlap
        /// </summary>
        private bool CheckOverlapSeverityCategoryArea()
        {
            // Returns true when the high and low polygons do not overlap, meaning their
            // two-dimensional intersection is empty. The caller treats false as an error.
            ITopologicalOperator pTopo = this.SeverityHighGeometry as ITopologicalOperator;
            IGeometry pIntersect = pTopo.Intersect(this.SeverityLowGeometry, esriGeometryDimension.esriGeometry2Dimension);
            if (!pIntersect.IsEmpty)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Create shapefile, catch exceptions
        /// </summary>      
        private IFeatureClass CreateShapefile(string shapefilePath, string shapefileName, ISpatialReference spatRef, esriGeometryType geometryType, IDictionary<string, int> textFields)
        {
            // Returns a feature class with a Shape field plus one string field per dictionary
            // entry, in which the key is the name and the value is the width. On any error it
            // shows a message and returns null, and callers stop on null.
            try
            {
                IWorkspaceFactory shapefileFactory = new ShapefileWorkspaceFactoryClass();
                IWorkspace wsShapeFile = shapefileFactory.OpenFromFile(shapefilePath, 0);
                IFeatureWorkspace featureWorkspace = (IFeatureWorkspace)wsShapeFile;
                IFeatureClass outputFeatureClass;

                // An existing shapefile is reused with its current schema, and all its rows are
                // deleted. The field list passed in is then not applied, so a changed field list
                // only takes effect once the old shapefile is gone.
                if (((IWorkspace2)wsShapeFile).get_NameExists(esriDatasetType.esriDTFeatureClass, shapefileName))
                {
                    outputFeatureClass = featureWorkspace.OpenFeatureClass(shapefileName);
                    ((ITable)outputFeatureClass).DeleteSearchedRows(null);
                    return outputFeatureClass;
                }

                // The geometry field takes the requested geometry type and the given spatial
                // reference, which callers take from the inundation class.
                IFields fields = new ESRI.ArcGIS.Geodatabase.FieldsClass();
                IFieldsEdit fieldsEdit = (IFieldsEdit)fields;

                IField field = new FieldClass();
                IFieldEdit _fieldEdit = (IFieldEdit)field;
                _fieldEdit.Name_2 = _shapeFieldName;
                _fieldEdit.Type_2 = esriFieldType.esriFieldTypeGeometry;
                IGeometryDef geoDef = new GeometryDefClass();
                IGeometryDefEdit geoDefEdit = (IGeometryDefEdit)geoDef;
                geoDefEdit.GeometryType_2 = geometryType;
                geoDefEdit.SpatialReference_2 = spatRef;
                _fieldEdit.GeometryDef_2 = geoDef;
                fieldsEdit.AddField(field);

                // Every extra field is a string. Numbers written later, such as rates and fatality
                // counts, are stored as text.
                foreach (KeyValuePair<string, int> textField in textFields)
                {
                    field = new FieldClass();
                    _fieldEdit = (IFieldEdit)field;
                    _fieldEdit.Name_2 = textField.Key;
                    _fieldEdit.Type_2 = esriFieldType.esriFieldTypeString;
                    _fieldEdit.Length_2 = textField.Value;
                    fieldsEdit.AddField(field);
                }
                // No CLSIDs and no configuration keyword are passed, so the workspace defaults
                // apply.
                outputFeatureClass = featureWorkspace.CreateFeatureClass(shapefileName, fields, null, null, esriFeatureType.esriFTSimple, _shapeFieldName, "");

                return outputFeatureClass;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error\u00A0occurred\u00A0when\u00A0getting\u00A0feature\u00A0class\u00A0to\u00A0store\u00A0perpendicular\u00A0line.\n" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Switch toll to draw grapich for severity
        /// </summary>      
        private void SwitchMapTool(string hintText)
        {
            // Shows the hint, then makes the define-area command the current ArcMap tool. The
            // current tool is cleared first, so no earlier tool stays active if the command cannot
            // be found.
            if (_inundationFC == null)
            {
                MessageBox.Show(_inundationFC.AliasName + " does not exist.");
                return;
            }

            MessageBox.Show(hintText, "BRAROTRA GeoDamBreach");

            ArcMap.Application.CurrentTool = null;
            UID htmlPopUpCommandUID = new UIDClass();
            htmlPopUpCommandUID.Value = "QUAREREN_BradaVik_DefineSeverityUnderstoodArea";
            IDocument pDoc = (IDocument)ArcMap.Document;
            // The command is looked up by UID in the document's command bars, without recursion.
            // If it is missing, the method returns with no tool active.
            ICommandItem pItem = pDoc.CommandBars.Find(htmlPopUpCommandUID, false, false);
            if (pItem == null)
            {
                return;
            }
            ArcMap.Application.CurrentTool = pItem;
        }

        /// <summary>
        /// Get the warning time factor in min based on input condition
        /// </summary>
        private void calculateWarningTimeFactorMinutes()
        {
            // Fills both warning boxes from a lookup on dam type, cause, observers, drainage area
            // and failure period. It does nothing until dam type, observers and cause are
            // selected, so Concrete dams, whose observers are cleared, keep their typed minutes.
            if (comboBoxTypeOfDam.SelectedItem == null || comboBoxObservers.SelectedItem == null || comboBoxCauseOfFaliure.SelectedItem == null)
            {
                return;
            }
            double initialTimeNight = 0;
            double initialTimeDay = 0;
            string damType = comboBoxTypeOfDam.SelectedItem.ToString();
            string damCauseOfFailure =  comboBoxCauseOfFaliure.SelectedItem.ToString();
            try
            {
                // Only Earthen dams get calculated minutes. Any calculation overwrites values
                // typed after pressing Edit.
                if (damType == "Earthen")
                {
                    if (comboBoxCauseOfFaliure.SelectedItem == null)
                    {
                        textBoxWarningInitiationTimeDay.Text = textBoxWarningInitiationTimeNight.Text = "";
                        return;
                    }
                    if (damCauseOfFailure == LossOfLifeInput.DamFailureTypeOvertopping)
                    {
                        if (comboBoxAreaDrainage.SelectedItem == null)
                        {
                            textBoxWarningInitiationTimeDay.Text = textBoxWarningInitiationTimeNight.Text = "";
                            return;
                        }
                        // The drainage item is recognised by the word "Less", which matches "Less
                        // than 100 sq.mi". Any other selection takes the larger-area branch.
                        if ((comboBoxAreaDrainage.SelectedItem.ToString()).Trim().Contains("Less"))
                        {
                            if (comboBoxObservers.SelectedItem.ToString() == "Yes")
                            {
                                // Values here are multiplied by 60 at the end. Overtopping with a
                                // small drainage area and observers gives 15 minutes by day and
                                // -15 at night; a negative value marks a warning after the breach.
                                initialTimeDay = 0.25;
                                initialTimeNight = -0.25;
                            }
                            else
                            {
                                initialTimeDay = -0.25;
                                initialTimeNight = -1;
                            }
                        }
                        else
                        {
                            if (comboBoxObservers.SelectedItem.ToString() == "Yes")
                            {
                                initialTimeDay = 2;
                                initialTimeNight = 1.5;
                            }
                            else
                            {
                                initialTimeDay = 1;
                                initialTimeNight = 0.5;
                            }
                        }
                    }
                    else if (damCauseOfFailure == LossOfLifeInput.DamFailureTypePipping)
                    {
                        if (comboBoxObservers.SelectedItem.ToString() == "Yes")
                        {
                            initialTimeDay = 1;
                            initialTimeNight = 0.5;
                        }
                        else
                        {
                            initialTimeDay = -0.25;
                            initialTimeNight = -1;
                        }
                    }
                    else if (damCauseOfFailure == LossOfLifeInput.DamFailureTypeSeismic)
                    {                        
                        if (comboBoxFailurePeriod.SelectedItem == null)
                        {
                            textBoxWarningInitiationTimeDay.Text = textBoxWarningInitiationTimeNight.Text = "";
                            return;
                        }

                        // Any period other than "Immediate Failure" takes the delayed branch. For
                        // example, delayed with observers gives 120 minutes for both day and
                        // night.
                        if (comboBoxFailurePeriod.SelectedItem.ToString() == "Immediate Failure")
                        {
                            if (comboBoxObservers.SelectedItem.ToString() == "Yes")
                            {
                                initialTimeDay = -.25;
                                initialTimeNight = -.5;
                            }
                            else
                            {
                                initialTimeDay = -.25;
                                initialTimeNight = -1;
                            }
                        }
                        else
                        {
                            if (comboBoxObservers.SelectedItem.ToString() == "Yes")
                            {
                                initialTimeDay = 2;
                                initialTimeNight = 2;
                            }
                            else
                            {
                                initialTimeDay = .5;
                                initialTimeNight = .5;
                            }
                        }
                    }
                    else if (damCauseOfFailure == LossOfLifeInput.DamFailureTypeHuman)
                    {
                        // The human cause is offered only with Immediate Failure. If another
                        // period were selected, both values would stay 0 and the boxes would show
                        // 0.
                        if (comboBoxFailurePeriod.SelectedItem == null)
                        {
                            textBoxWarningInitiationTimeDay.Text = textBoxWarningInitiationTimeNight.Text = "";
                            return;
                        }
                        if (comboBoxFailurePeriod.SelectedItem.ToString() == "Immediate Failure")
                        {
                            if (comboBoxObservers.SelectedItem.ToString() == "Yes")
                            {
                                initialTimeDay = -.25;
                                initialTimeNight = -.5;
                            }
                            else
                            {
                                initialTimeDay = -.25;
                                initialTimeNight = -1;
                            }
                        }
                    }

                    // Converts the lookup value to minutes. For example, 0.25 becomes 15, -1
                    // becomes -60 and 1.5 becomes 90. These whole-minute strings later pass
                    // through Convert.ToInt16 in updateFatalityRate.
                    textBoxWarningInitiationTimeDay.Text = Convert.ToString(initialTimeDay * 60);
                    textBoxWarningInitiationTimeNight.Text = Convert.ToString(initialTimeNight * 60);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private bool GenerateSeverityUnderstoodArea(IFeatureClass resultFeatureClass, IFeature inundatonFeature)
        {
            // Writes four features: the inundation split by the drawn day area and by the drawn
            // night area. The part inside a drawn area is "vague" and the rest is "precise", each
            // tagged with its period and warning minutes. Returns false after showing any error.
            bool bGenerated = false;
            IPolygon downStreamArea = inundatonFeature.Shape as IPolygon;
            IGeometry geomIntersect = null;
            IGeometry geomDifference = null;
            ITopologicalOperator pTopo = downStreamArea as ITopologicalOperator;
            try
            {
                if (this.SeverityUnderstoodAreaDay != null)
                {
                    // The intersection and difference of the same flood polygon with the drawn
                    // area cover the flood area with no overlap.
                    geomIntersect = pTopo.Intersect(this.SeverityUnderstoodAreaDay, esriGeometryDimension.esriGeometry2Dimension);
                    geomDifference = pTopo.Difference(this.SeverityUnderstoodAreaDay);
                    IFeature feat1 = resultFeatureClass.CreateFeature();
                    feat1.Shape = geomIntersect;
                    feat1.set_Value(feat1.Fields.FindField("DAY_TIME"), "day");
                    feat1.set_Value(feat1.Fields.FindField("SEV_UNDSTD"), "vague");
                    // The warning minutes are copied as text from the box for that period, so a
                    // hand-edited value goes straight into the fatality lookup.
                    feat1.set_Value(feat1.Fields.FindField("WARN_TIME"), this.textBoxWarningInitiationTimeDay.Text.ToString());
                    feat1.Store();

                    IFeature feat2 = resultFeatureClass.CreateFeature();
                    feat2.Shape = geomDifference;
                    feat2.set_Value(feat2.Fields.FindField("DAY_TIME"), "day");
                    feat2.set_Value(feat2.Fields.FindField("SEV_UNDSTD"), "precise");
                    feat2.set_Value(feat2.Fields.FindField("WARN_TIME"), this.textBoxWarningInitiationTimeDay.Text.ToString());
                    feat2.Store();
                    bGenerated = true;
                }

                // Second pair of features, built from the night polygon and the night warning box.
                if (this.SeverityUnderstoodAreaDay != null)
                {
                    geomIntersect = pTopo.Intersect(this.SeverityUnderstoodAreaNight, esriGeometryDimension.esriGeometry2Dimension);
                    geomDifference = pTopo.Difference(this.SeverityUnderstoodAreaNight);
                    IFeature feat3 = resultFeatureClass.CreateFeature();
                    feat3.Shape = geomIntersect;
                    feat3.set_Value(feat3.Fields.FindField("DAY_TIME"), "night");
                    feat3.set_Value(feat3.Fields.FindField("SEV_UNDSTD"), "vague");
                    feat3.set_Value(feat3.Fields.FindField("WARN_TIME"), this.textBoxWarningInitiationTimeNight.Text.ToString());
                    feat3.Store();

                    IFeature feat4 = resultFeatureClass.CreateFeature();
                    feat4.Shape = geomDifference;
                    feat4.set_Value(feat4.Fields.FindField("DAY_TIME"), "night");
                    feat4.set_Value(feat4.Fields.FindField("SEV_UNDSTD"), "precise");
                    feat4.set_Value(feat4.Fields.FindField("WARN_TIME"), this.textBoxWarningInitiationTimeNight.Text.ToString());
                    feat4.Store();
                    bGenerated = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                bGenerated = false;
            }
            finally
            {
                // Resets the wait cursor that the Calculate click set, whether or not generation
                // succeeded.
                this.Cursor = Cursors.Default;
            }
            return bGenerated;
        }

        private bool GenerateSeverityCategoryArea(IFeatureClass resultFeatureClass, IFeature inundationFeature)
        {
            // Writes the high piece and low piece of the inundation, plus HighPoly and LowPoly
            // rows holding the full drawn polygons for reference. Medium is the inundation minus
            // high minus low. Returns false after showing any error.
            bool bGenerated = false;
            IPolygon downStreamArea = inundationFeature.Shape as IPolygon;
            IGeometry geomIntersect = null;
            IGeometry geomDifference = null;
            ITopologicalOperator pTopo = downStreamArea as ITopologicalOperator;
            try
            {
                if (this.SeverityHighGeometry != null)
                {
                    // geomDifference, the inundation outside the high area, is kept for the medium
                    // calculation below.
                    geomIntersect = pTopo.Intersect(this.SeverityHighGeometry, esriGeometryDimension.esriGeometry2Dimension);
                    geomDifference = pTopo.Difference(this.SeverityHighGeometry);
                    IFeature feat1 = resultFeatureClass.CreateFeature();
                    feat1.Shape = geomIntersect;
                    feat1.set_Value(feat1.Fields.FindField("CAT"), "high");
                    feat1.set_Value(feat1.Fields.FindField("CAT_DESC"), this.textboxHighSeverityDesc.Text);
                    feat1.Store();

                    IFeature feat2 = resultFeatureClass.CreateFeature();
                    // The reference row keeps the unclipped high polygon. The Calculate loop skips
                    // it by its CAT value.
                    feat2.Shape = this.SeverityHighGeometry;
                    feat2.set_Value(feat2.Fields.FindField("CAT"), "HighPoly");                    
                    feat2.Store();
                }

                if (this.SeverityLowGeometry != null)
                {
                    // The low piece is clipped to the inundation, but no difference is kept,
                    // because medium is built by subtracting the low polygon directly.
                    geomIntersect = pTopo.Intersect(this.SeverityLowGeometry, esriGeometryDimension.esriGeometry2Dimension);
                    IFeature feat3 = resultFeatureClass.CreateFeature();
                    feat3.Shape = geomIntersect;
                    feat3.set_Value(feat3.Fields.FindField("CAT"), "low");
                    feat3.set_Value(feat3.Fields.FindField("CAT_DESC"), this.textboxLowSeverityDesc.Text);
                    feat3.Store();

                    IFeature feat4 = resultFeatureClass.CreateFeature();
                    feat4.Shape = this.SeverityLowGeometry;
                    feat4.set_Value(feat4.Fields.FindField("CAT"), "LowPoly");
                    feat4.Store();
                }

                // Medium starts from the inundation minus high when a high area exists, otherwise
                // from the whole inundation. The low polygon is then subtracted. For example, with
                // no high area and a low area covering the lower third of the flood, medium is the
                // upper two thirds.
                if (this.SeverityHighGeometry == null)
                {
                    pTopo = downStreamArea as ITopologicalOperator;
                }
                else {
                    pTopo = geomDifference as ITopologicalOperator;
                }
                IGeometry geomMedium = pTopo.Difference(this.SeverityLowGeometry);
                IFeature feat5 = resultFeatureClass.CreateFeature();
                feat5.Shape = geomMedium;
                feat5.set_Value(feat5.Fields.FindField("CAT"), "medium");
                feat5.set_Value(feat5.Fields.FindField("CAT_DESC"), this.textboxMedSeverityDesc.Text);
                feat5.Store();
                bGenerated = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                bGenerated = false;
            }
            return bGenerated;
        }

        private void updateFatalityRate(IFeatureClass fatalityFeatureClass)
        {
            // Sets FAT_RATE and FAT_RANGE on every fatality feature from category, warning minutes
            // and severity understood, then stores it. Any error is rethrown as
            // InvalidOperationException carrying the original message.
            try
            {
                IFeature fFeature;
                using (ComReleaser comReleaser = new ComReleaser())
                {
                    IFeatureCursor fcFeatureClassCursor = fatalityFeatureClass.Search(null, false);
                    comReleaser.ManageLifetime(fcFeatureClassCursor);
                    fFeature = fcFeatureClassCursor.NextFeature();

                    // Field indices are read from the first feature, so the class is expected to
                    // hold at least one. With none, reading Fields throws and the catch rethrows
                    // it.
                    int sevUndStdFieldIndex = fFeature.Fields.FindField("SEV_UNDSTD");
                    int warningTimeFieldIndex = fFeature.Fields.FindField("WARN_TIME");
                    int categoryFieldIndex = fFeature.Fields.FindField("CAT");
                    int fatalityFiledIndex = fFeature.Fields.FindField("FAT_RATE");
                    int fatalityRangeIndex = fFeature.Fields.FindField("FAT_RANGE");

                    while (fFeature != null)
                    {
                        // Warning minutes form three bands: 15 to 60 inclusive, above 60, and
                        // everything below 15, including negative values. For example, a high area
                        // with WARN_TIME "30" and "vague" gets rate 0.5. The same area with "90"
                        // and "precise" gets 0.2.
                        if (Convert.ToString(fFeature.get_Value(categoryFieldIndex)) == "high")
                        {
                            if (Convert.ToInt16(fFeature.get_Value(warningTimeFieldIndex)) >= 15 && Convert.ToInt16(fFeature.get_Value(warningTimeFieldIndex)) <= 60)
                            {
                                if (Convert.ToString(fFeature.get_Value(sevUndStdFieldIndex)) == "vague")
                                {
                                    fFeature.set_Value(fatalityFiledIndex, "0.5");
                                    fFeature.set_Value(fatalityRangeIndex, "0.30-1.00");
                                }
                                else if (Convert.ToString(fFeature.get_Value(sevUndStdFieldIndex)) == "precise")
                                {
                                    fFeature.set_Value(fatalityFiledIndex, "0.4");
                                    fFeature.set_Value(fatalityRangeIndex, "0.2-0.75");
                                }
                            }
                            else if (Convert.ToInt16(fFeature.get_Value(warningTimeFieldIndex)) > 60)
                            {
                                if (Convert.ToString(fFeature.get_Value(sevUndStdFieldIndex)) == "vague")
                                {
                                    fFeature.set_Value(fatalityFiledIndex, "0.4");
                                    fFeature.set_Value(fatalityRangeIndex, "0.1-0.5");
                                }
                                else if (Convert.ToString(fFeature.get_Value(sevUndStdFieldIndex)) == "precise")
                                {
                                    fFeature.set_Value(fatalityFiledIndex, "0.2");
                                    fFeature.set_Value(fatalityRangeIndex, "0.1-0.5");
                                }
                            }
                            else
                            {
                                // Below 15 minutes, the rate no longer depends on vague or
                                // precise. For example, "-15" in a high area gives 0.75.
                                fFeature.set_Value(fatalityFiledIndex, "0.75");
                                fFeature.set_Value(fatalityRangeIndex, "0.30-1.00");
                            }
                        }
                        else if (Convert.ToString(fFeature.get_Value(categoryFieldIndex)) == "medium")
                        {
                            if (Convert.ToInt16(fFeature.get_Value(warningTimeFieldIndex)) >= 15 && Convert.ToInt16(fFeature.get_Value(warningTimeFieldIndex)) <= 60)
                            {
                                if (Convert.ToString(fFeature.get_Value(sevUndStdFieldIndex)) == "vague")
                                {
                                    fFeature.set_Value(fatalityFiledIndex, "0.04");
                                    fFeature.set_Value(fatalityRangeIndex, "0.01-0.08");
                                }
                                else if (Convert.ToString(fFeature.get_Value(sevUndStdFieldIndex)) == "precise")
                                {
                                    fFeature.set_Value(fatalityFiledIndex, "0.02");
                                    fFeature.set_Value(fatalityRangeIndex, "0.005-0.04");
                                }
                            }
                            else if (Convert.ToInt16(fFeature.get_Value(warningTimeFieldIndex)) > 60)
                            {
                                if (Convert.ToString(fFeature.get_Value(sevUndStdFieldIndex)) == "vague")
                                {
                                    fFeature.set_Value(fatalityFiledIndex, "0.03");
                                    fFeature.set_Value(fatalityRangeIndex, "0.005-0.06");
                                }
                                else if (Convert.ToString(fFeature.get_Value(sevUndStdFieldIndex)) == "precise")
                                {
                                    fFeature.set_Value(fatalityFiledIndex, "0.01");
                                    fFeature.set_Value(fatalityRangeIndex, "0..002-0.02");
                                }
                            }
                            else
                            {
                                fFeature.set_Value(fatalityFiledIndex, "0.15");
                                fFeature.set_Value(fatalityRangeIndex, "0.03-0.35");
                            }
                        }
                        else if (Convert.ToString(fFeature.get_Value(categoryFieldIndex)) == "low")
                        {
                            if (Convert.ToInt16(fFeature.get_Value(warningTimeFieldIndex)) >= 15 && Convert.ToInt16(fFeature.get_Value(warningTimeFieldIndex)) <= 60)
                            {
                                if (Convert.ToString(fFeature.get_Value(sevUndStdFieldIndex)) == "vague")
                                {
                                    fFeature.set_Value(fatalityFiledIndex, "0.007");
                                    fFeature.set_Value(fatalityRangeIndex, "0.0-0.015");
                                }
                                else if (Convert.ToString(fFeature.get_Value(sevUndStdFieldIndex)) == "precise")
                                {
                                    fFeature.set_Value(fatalityFiledIndex, "0.002");
                                    fFeature.set_Value(fatalityRangeIndex, "0.0-0.004");
                                }
                            }
                            else if (Convert.ToInt16(fFeature.get_Value(warningTimeFieldIndex)) > 60)
                            {
                                if (Convert.ToString(fFeature.get_Value(sevUndStdFieldIndex)) == "vague")
                                {
                                    fFeature.set_Value(fatalityFiledIndex, "0.0003");
                                    fFeature.set_Value(fatalityRangeIndex, "0.0-0.0006");
                                }
                                else if (Convert.ToString(fFeature.get_Value(sevUndStdFieldIndex)) == "precise")
                                {
                                    fFeature.set_Value(fatalityFiledIndex, "0.0002");
                                    fFeature.set_Value(fatalityRangeIndex, "0..0-0.0004");
                                }
                            }
                            else
                            {
                                fFeature.set_Value(fatalityFiledIndex, "0.01");
                                fFeature.set_Value(fatalityRangeIndex, "0.0-0.02");
                            }                           
                        }
                        // Every feature is stored, including one whose category matches none of
                        // the branches; such a feature keeps its empty rate fields.
                        fFeature.Store();

                        fFeature = fcFeatureClassCursor.NextFeature();
                    }
                }
            }
            catch (Exception ex)
            {
                // WARN_TIME is parsed with Convert.ToInt16, so it has to hold a whole number. Text
                // that cannot be parsed ends up here.
                throw new InvalidOperationException(ex.Message);
            }
        }

        private void calculateFatality(IFeatureClass fatalityFeatureClass)
        {           
            // Counts fatalities per fatality polygon as the rounded-up product of its rate and the
            // population of the buildings it intersects. The population comes from the day field
            // for day polygons and the night field for night polygons. Without a building layer or
            // both field choices, it returns without writing anything.
            if (comboBoxBuildingLayer.SelectedItem == null || comboBoxDayPopulationField.SelectedItem == null || comboBoxNighttimePopulationFieldName.SelectedItem == null)
            {
                return;
            }
            if (this._buildinFeatureLayer == null)
            { return; }

            // Indices into the building class for the chosen population fields. The field names
            // come straight from the combos, which were filled from this layer's numeric fields.
            int dayPopIndex = this._buildinFeatureLayer.FeatureClass.Fields.FindField(comboBoxDayPopulationField.SelectedItem.ToString());
            int nightPopIndex = this._buildinFeatureLayer.FeatureClass.Fields.FindField(comboBoxNighttimePopulationFieldName.SelectedItem.ToString());
          
            int dayTimeFieldIndex = fatalityFeatureClass.Fields.FindField("DAY_TIME");
            int fatalityFiledIndex = fatalityFeatureClass.Fields.FindField("FATALITY");
            int fatalityRateFiledIndex = fatalityFeatureClass.Fields.FindField("FAT_RATE");
            int fatalityCatFiledIndex = fatalityFeatureClass.Fields.FindField("CAT_DESC");

            double sumBuildingDayPopu = 0;
            double sumBuildingNightPopu = 0;
            double sumPopuFatalityDay;
            double sumPopuFatalityNight;

            // The filter is reused for every fatality polygon. Only its geometry changes, and it
            // selects buildings whose shapes intersect that polygon.
            ISpatialFilter pSpatialFilter = new SpatialFilterClass();
            pSpatialFilter.GeometryField = this._buildinFeatureLayer.FeatureClass.ShapeFieldName;
            pSpatialFilter.SpatialRel = esriSpatialRelEnum.esriSpatialRelIntersects;
            // Only the two population fields are fetched, because nothing else is read from the
            // buildings.
            pSpatialFilter.SubFields = comboBoxDayPopulationField.SelectedItem.ToString() + "," + comboBoxNighttimePopulationFieldName.SelectedItem.ToString();

            try
            {
                using (ComReleaser comReleaser = new ComReleaser())
                {
                    IFeatureCursor fatalityFC = fatalityFeatureClass.Search(null, false);
                    comReleaser.ManageLifetime(fatalityFC);
                    IFeature fatalityFeature;                    
                    while ((fatalityFeature = fatalityFC.NextFeature()) != null)
                    {                       
                        // ShapeCopy gives the filter its own geometry, independent of the feature
                        // being iterated.
                        pSpatialFilter.Geometry = fatalityFeature.ShapeCopy;
                        using (ComReleaser comReleaser2 = new ComReleaser())
                        {
                            // A recycling cursor reuses one feature object, so each building's
                            // value is read and added inside the loop. A building that crosses two
                            // fatality polygons is counted in both.
                            IFeatureCursor buildingFC = this._buildinFeatureLayer.FeatureClass.Search(pSpatialFilter, true);
                            comReleaser2.ManageLifetime(buildingFC);
                            IFeature buildingFeature = null;
                            while ((buildingFeature = buildingFC.NextFeature()) != null)
                            {
                                if (Convert.ToString(fatalityFeature.get_Value(dayTimeFieldIndex)) == "day")
                                {
                                    sumBuildingDayPopu += Convert.ToSingle(buildingFeature.get_Value(dayPopIndex));
                                }
                                else if (Convert.ToString(fatalityFeature.get_Value(dayTimeFieldIndex)) == "night")
                                {
                                    sumBuildingNightPopu += Convert.ToSingle(buildingFeature.get_Value(nightPopIndex));
                                }
                            }
                        }
                        if (Convert.ToString(fatalityFeature.get_Value(dayTimeFieldIndex)) == "day")
                        {
                            // Rounds up to whole persons. For example, 40 + 35 + 45 = 120 daytime
                            // occupants at rate 0.04 gives 4.8, which becomes 5. The result is
                            // stored as text in FATALITY.
                            sumPopuFatalityDay = Math.Ceiling(sumBuildingDayPopu * Convert.ToSingle(fatalityFeature.get_Value(fatalityRateFiledIndex)));
                            fatalityFeature.set_Value(fatalityFiledIndex, sumPopuFatalityDay.ToString());
                            this._totalDayFatality += (int)sumPopuFatalityDay;
                        }
                        else if (Convert.ToString(fatalityFeature.get_Value(dayTimeFieldIndex)) == "night")
                        {
                            sumPopuFatalityNight = Math.Ceiling(sumBuildingNightPopu * Convert.ToSingle(fatalityFeature.get_Value(fatalityRateFiledIndex)));
                            fatalityFeature.set_Value(fatalityFiledIndex, sumPopuFatalityNight.ToString());
                            this._totalNightFatality += (int)sumPopuFatalityNight;
                        }
                        fatalityFeature.Store();
                        // The sums are reset after each polygon, so every polygon counts only its
                        // own buildings.
                        sumBuildingDayPopu = 0.0;
                        sumBuildingNightPopu = 0.0;
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public void AddGraphicToMap(IGeometry geometry, IRgbColor rgbColor, IRgbColor outlineRgbColor)
        {
            // Adds a graphic for the geometry to the focus map's graphics container and refreshes
            // the view. Points become 15-point circles using both colours, polylines become solid
            // 5-point lines, and polygons become forward-diagonal hatched fills; outlineRgbColor
            // is applied only to points.
            IMxDocument pMaxDocument = ArcMap.Document;
            IMap pMap = pMaxDocument.FocusMap;
            IGraphicsContainer pGraphicsContainer = (IGraphicsContainer)pMap;
            IElement pElement = null;

            if (geometry.GeometryType == esriGeometryType.esriGeometryPoint)
            {
                ISimpleMarkerSymbol pSimpleMarkerSymbol = new ESRI.ArcGIS.Display.SimpleMarkerSymbolClass();
                pSimpleMarkerSymbol.Color = rgbColor;
                pSimpleMarkerSymbol.Outline = true;
                pSimpleMarkerSymbol.OutlineColor = outlineRgbColor;
                pSimpleMarkerSymbol.Size = 15;
                pSimpleMarkerSymbol.Style = ESRI.ArcGIS.Display.esriSimpleMarkerStyle.esriSMSCircle;

                IMarkerElement pMarkerElement = new MarkerElementClass();
                pMarkerElement.Symbol = pSimpleMarkerSymbol;
                pElement = pMarkerElement as IElement;
            }
            else if (geometry.GeometryType == esriGeometryType.esriGeometryPolyline)
            {
                ISimpleLineSymbol pSimpleLineSymbol = new SimpleLineSymbolClass();
                pSimpleLineSymbol.Color = rgbColor;
                pSimpleLineSymbol.Style = esriSimpleLineStyle.esriSLSSolid;
                pSimpleLineSymbol.Width = 5.0;

                ILineElement pLineElement = new LineElementClass();
                pLineElement.Symbol = pSimpleLineSymbol;
                pElement = pLineElement as IElement;
            }
            else if (geometry.GeometryType == esriGeometryType.esriGeometryPolygon)
            {
                ISimpleFillSymbol pSimpeFillSymbol = new SimpleFillSymbolClass();
                pSimpeFillSymbol.Color = rgbColor; ;
                pSimpeFillSymbol.Style = esriSimpleFillStyle.esriSFSForwardDiagonal;
                IFillShapeElement pFillshapeElement = new PolygonElementClass();
                pFillshapeElement.Symbol = pSimpeFillSymbol;
                pElement = pFillshapeElement as IElement;
            }

            // Any other geometry type creates no element, but the view is still refreshed.
            if (pElement != null)
            {
                pElement.Geometry = geometry;
                pGraphicsContainer.AddElement(pElement, 0);
            }
            IActiveView pActiveView = pMap as IActiveView;
            pActiveView.Refresh();
        }

        /// <summary>
        /// Creat LOL Word doc after running, doc value based on input and calculation
        /// </summary>      
        private string CreateLOLWordDoc(string pathToStore)
        {
            // Fills a copy of the Word template with project, failure and warning details and with
            // day and night fatalities per severity, saves it in pathToStore and returns its full
            // path. A missing template gives a message and returns an empty string.
            string damname = _activeProject.ProjectName;
            string nidid = _activeProject.NIDID;
            string scenarioName = _activeProject.ActiveScenarioModel.Event;
            // For example, project "Lake Dam" and event "PMF" give LossOfLifeDSO_Lake
            // Dam_PMF_Report.docx. A report of the same name is replaced by SaveAs.
            string reportName = "LossOfLifeDSO_" + damname + "_" + scenarioName + "_Report.docx";
            string reportFullName = System.IO.Path.Combine(pathToStore, reportName);

            // The template is looked up in the Resources folder next to the add-in assembly, as
            // given by StudyManager.AssemblyPath.
            string wordTemplate = System.IO.Path.Combine(StudyManager.AssemblyPath, "Resources", "LossOfLife_Summary_template.docx");
            if (!File.Exists(wordTemplate))
            {
                MessageBox.Show("Cannot find Loss Of Life report template file.\nPlease contact your system administrator. ");
                return "";
            }

            // A hidden Word instance is started for each report and always quit in the finally
            // block.
            Microsoft.Office.Interop.Word.Application wordApplication = new Microsoft.Office.Interop.Word.Application();
            Microsoft.Office.Interop.Word.Document doc = null;
            object defaultValue = Type.Missing;
            
            try
            {
                object tempName = wordTemplate;
                doc = wordApplication.Documents.Open(ref tempName, ref defaultValue, ref defaultValue,
                    ref defaultValue, ref defaultValue, ref defaultValue, ref defaultValue, ref defaultValue,
                    ref defaultValue, ref defaultValue, ref defaultValue, ref defaultValue, ref defaultValue,
                    ref defaultValue, ref defaultValue, ref defaultValue);

                doc.Activate();
                wordApplication.Visible = false;
                // The template must contain exactly two tables; the fatality figures are written
                // into the second one.
                if (doc.Tables.Count != 2)
                {
                    throw new InvalidOperationException("Loss Of Life report template does not contain day and night tables.\nPlease contact system administrator.");
                }

                // Placeholders are replaced throughout the document by ReplaceTextInParagraph.
                this.ReplaceTextInParagraph(doc, "[Dam Name]", damname);
                this.ReplaceTextInParagraph(doc, "[NID ID]", nidid);
                this.ReplaceTextInParagraph(doc, "[Methodology]", comboBoxLOLMethod.SelectedItem.ToString());
                this.ReplaceTextInParagraph(doc, "[Event]", scenarioName);
                // "D" is the long date pattern of the current culture.
                this.ReplaceTextInParagraph(doc, "[Run Date]", DateTime.Now.ToString("D"));

                

                // Observer, cause and failure period are filled only for Earthen dams and only
                // when selected. For a Concrete dam those placeholders stay in the report as
                // written in the template.
                if (comboBoxTypeOfDam.SelectedItem != null)
                {
                    this.ReplaceTextInParagraph(doc, "[Dam Type]", comboBoxTypeOfDam.SelectedItem.ToString());
                    if (comboBoxTypeOfDam.SelectedItem.ToString() == "Earthen")
                    {
                        if (comboBoxObservers.SelectedItem != null)
                        {
                            this.ReplaceTextInParagraph(doc, "[Observer]", comboBoxObservers.SelectedItem.ToString());
                        }
                        if (comboBoxCauseOfFaliure.SelectedItem != null)
                        {
                            this.ReplaceTextInParagraph(doc, "[Cause Of Failure]", comboBoxCauseOfFaliure.SelectedItem.ToString());
                        }
                        if (comboBoxFailurePeriod.SelectedItem != null)
                        {
                            this.ReplaceTextInParagraph(doc, "[Failure period]", comboBoxFailurePeriod.SelectedItem.ToString());
                        }
                    }
                }
                double initialTime = 0;
                if (textBoxWarningInitiationTimeDay.Text.Trim() != string.Empty)
                {
                    initialTime = Convert.ToDouble(textBoxWarningInitiationTimeDay.Text);
                    // A positive value is phrased as BEFORE the breach, and zero or negative as
                    // AFTER. For example, "-15" becomes "15 minutes AFTER breach" and "90" becomes
                    // "90 minutes BEFORE breach".
                    this.ReplaceTextInParagraph(doc, "[Day Time]",  initialTime > 0 ? initialTime.ToString() + " minutes BEFORE breach" : Math.Abs(initialTime).ToString()+" minutes AFTER breach");
                }
                if (textBoxWarningInitiationTimeNight.Text.Trim() != string.Empty)
                {
                    initialTime = Convert.ToDouble(this.textBoxWarningInitiationTimeNight.Text);                    
                    this.ReplaceTextInParagraph(doc, "[Night Time]", initialTime > 0 ? initialTime.ToString() + " minutes BEFORE breach" : Math.Abs(initialTime).ToString() + " minutes AFTER breach");
                }
                float fValue1 = 0;
                float fValue2 = 0;
                float fValue3 = 0;
                // FindFatalityValueInFC takes its arguments as low, medium, high, so fValue1
                // receives high, fValue2 medium and fValue3 low. Rows 3, 4 and 5 are high, medium
                // and low in that order.
                this.FindFatalityValueInFC("day", ref fValue3, ref fValue2, ref fValue1);
                
                Microsoft.Office.Interop.Word.Table dayTable = null;
                // In the second table, column 2 holds the descriptions, column 3 day fatalities,
                // column 4 night fatalities, and row 6 the totals.
                dayTable = doc.Tables[2];
                dayTable.Cell(3, 2).Range.Text = this.textboxHighSeverityDesc.Text;
                dayTable.Cell(4, 2).Range.Text = this.textboxMedSeverityDesc.Text;
                dayTable.Cell(5, 2).Range.Text = this.textboxLowSeverityDesc.Text;

                dayTable.Cell(3, 3).Range.Text = fValue1.ToString();
                dayTable.Cell(4, 3).Range.Text = fValue2.ToString();
                dayTable.Cell(5, 3).Range.Text = fValue3.ToString();
                // The total uses the invariant culture, while the individual cells use the current
                // culture.
                dayTable.Cell(6, 3).Range.Text = (fValue1 + fValue2 + fValue3).ToString(CultureInfo.InvariantCulture);

                // The same three variables are reused for the night figures, which go into column
                // 4 of the same table.
                this.FindFatalityValueInFC("night", ref fValue3, ref fValue2, ref fValue1);

                dayTable.Cell(3, 4).Range.Text = fValue1.ToString();
                dayTable.Cell(4, 4).Range.Text = fValue2.ToString();
                dayTable.Cell(5, 4).Range.Text = fValue3.ToString();
                dayTable.Cell(6, 4).Range.Text = (fValue1 + fValue2 + fValue3).ToString(CultureInfo.InvariantCulture);
                
                object fileName = reportFullName;
                doc.SaveAs(ref fileName, ref defaultValue, ref defaultValue, ref defaultValue, ref defaultValue, ref defaultValue,
                    ref defaultValue, ref defaultValue, ref defaultValue, ref defaultValue, ref defaultValue, ref defaultValue,
                    ref defaultValue, ref defaultValue, ref defaultValue, ref defaultValue);
            }
            catch (Exception e)
            {
                // Errors are rethrown with only their message. The Calculate click catches them
                // and reports them as Failed.
                throw new Exception(e.Message);
            }
            finally
            {
                // The document is closed and Word quit whether or not saving succeeded, and the
                // COM object is then released.
                if (doc != null)
                {
                    doc.Close(ref defaultValue, ref defaultValue, ref defaultValue);
                }
                wordApplication.Application.Quit(ref defaultValue, ref defaultValue, ref defaultValue);
                if (System.Runtime.InteropServices.Marshal.IsComObject(wordApplication.Application)) System.Runtime.InteropServices.Marshal.ReleaseComObject(wordApplication.Application);
            }
            // Returns the same path that SaveAs used. Calculate passes it to OpenMicrosoftWord
            // when the user chooses to view the report.
            string reportPath = System.IO.Path.Combine(pathToStore, reportName);
            return reportPath;
        }

        /// <summary>
        /// Open LOL report word file
        /// </summary>      
        private void OpenMicrosoftWord(string reportFullName)
        {
            // The path is wrapped in quotes so that spaces in folder or file names reach Word as a
            // single argument.
            reportFullName = "\"" + reportFullName + "\"";
            // Word is started by its executable name, WINWORD.EXE, which Windows has to be able to
            // resolve.
            System.Diagnostics.Process.Start(new ProcessStartInfo() { FileName = "WINWORD.EXE", Arguments = reportFullName });
        }

        /// <summary>
        /// Replace text in a doc
        /// </summary>
        private void ReplaceTextInParagraph(Microsoft.Office.Interop.Word.Document doc, string textToBeReplaced, string replacementText)
        {
            // Replaces every occurrence of a placeholder in each story range of the document, such
            // as the main text, headers and footers. Replaced paragraphs are set to justified
            // alignment. Errors are rethrown with only their message.
            object missing = Type.Missing;

            try
            {
                foreach (Microsoft.Office.Interop.Word.Range rng in doc.StoryRanges)
                {                   
                    rng.Find.Text = (textToBeReplaced);
                    rng.Find.Replacement.Text = (replacementText);
                    rng.Find.Replacement.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphJustify;
                    rng.Find.Wrap = WdFindWrap.wdFindContinue;
                    // Replace-all with wrap continue covers the whole story range in one Execute
                    // call. Only the Replace argument is passed; the others take Word's defaults.
                    object replace = WdReplace.wdReplaceAll;
                    rng.Find.Execute(ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                        ref missing, ref missing, ref missing, ref missing, ref replace, ref missing, ref missing, ref missing, ref missing);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Delete paragraph from a word doc
        /// </summary>      
        private void DeleteParagraph(Microsoft.Office.Interop.Word.Document doc, string textInParagraph)
        {           
            // Deletes every paragraph whose text contains the given string, passing Missing for
            // both delete arguments.
            try
            {
                object start, end;
                foreach (Microsoft.Office.Interop.Word.Paragraph p in doc.Paragraphs)
                {
                    if (p.Range.Text.Contains(textInParagraph))
                    {
                        start = Missing.Value;
                        end = Missing.Value;
                        p.Range.Delete(ref start, ref end);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Query fetilatiy value from calculated feature class using criteria
        /// </summary>
        private void FindFatalityValueInFC(string criteria, ref float low, ref float medium, ref float high)
        {
            // Sums FATALITY by category for one period ("day" or "night") from the fatality
            // shapefile into the three ref arguments, which are reset to zero first. A category
            // with no rows stays 0.
            low = medium = high = 0;
            ITable fatalityTable = this._fatalityRateFc as ITable;
            // A spatial filter with no geometry serves only as a query filter here. The where
            // clause selects rows whose DAY_TIME equals the criteria, for example DAY_TIME =
            // 'day'.
            IQueryFilter pFilter = new SpatialFilterClass();
            pFilter.WhereClause = "DAY_TIME = '" + criteria + "'";
            pFilter.SubFields = "*";
            // The releaser is disposed in finally, which releases the cursor even if reading a row
            // throws.
            ComReleaser pcomReleaser=new ComReleaser();  
            ICursor pcursor;                             
            IRow pRow;                                 
            try
            {
                pcursor = fatalityTable.Search(pFilter, false); 
                pcomReleaser.ManageLifetime(pcursor);  
                
                while ((pRow = pcursor.NextRow()) != null)
                {
                    // Rows with any other CAT value, such as the reference rows, are not counted.
                    if (Convert.ToString(pRow.get_Value(pRow.Fields.FindField("CAT"))) == "high")
                    {
                        high = high + Convert.ToSingle(pRow.get_Value(pRow.Fields.FindField("Fatality")));
                    }
                    else if (Convert.ToString(pRow.get_Value(pRow.Fields.FindField("CAT"))) == "medium")
                    {
                        medium = medium + Convert.ToSingle(pRow.get_Value(pRow.Fields.FindField("Fatality")));
                    }
                    else if (Convert.ToString(pRow.get_Value(pRow.Fields.FindField("CAT"))) == "low")
                    {
                        low = low + Convert.ToInt16(pRow.get_Value(pRow.Fields.FindField("Fatality")));
                    }
                }
            }
            finally
            {
                pcomReleaser.Dispose();
            }
        }

        private void toolTipRefresh_Popup(object sender, PopupEventArgs e)
        {

        }
        #endregion
    }
}
