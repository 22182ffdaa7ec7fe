/*
 * Drives an ArcMap window that picks map layers and then either computes or imports flood grid
 * products and a residual risk polygon for one project. At construction it picks one of two
 * workflows, based on whether the model results table has rows, and removes the other input tab.
 * It registers combo boxes and check boxes in a dictionary keyed mostly by control name; helpers
 * then act on groups of controls by matching key prefixes and suffixes. Adding or removing map
 * layers rebuilds every layer list while keeping the current picks, and selection handlers re-run
 * checks that enable the Import and Create buttons. The Create handler validates the cross-section
 * data, then handles each ticked grid in turn and reports progress through ProcessStatusEvent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.GeoAnalyst;
using ESRI.ArcGIS.DataSourcesRaster;
using BradaVik.Events;
using BradaVik.Helpers;
using BradaVik.Services;
using BradaVik.Models;
using BradaVik.UI;

namespace BradaVik
{
    /// <summary>
    /// Comply with BRAROTRA RiskMap project's need
    /// </summary>
    public partial class RiskMapWindow : Form
    {
        #region Private Variables
        /// <summary>
        /// Assigned to the form's Name inside InitializeComponent.
        /// </summary>
        private const string FORM_NAME = "RiskMapWindow";
        /// <summary>
        /// Sentinel text that ClearComboBoxControls puts back as item 0 of each output grid combo.
        /// When a grid combo shows this text, the product is computed through ProductService. Any
        /// other text names an existing raster layer, which is copied into the project with
        /// ImportHelper.ImportRaster.
        /// </summary>
        private const string _createNewRaster = "Create A New Raster";
        /// <summary>
        /// True when the model results table held rows at construction. It decides which input tab
        /// stays and whether the uxImport combos are saved, cleared and refilled. It also decides
        /// which DEM and flood hazard combos are read, whether UncheckImportedLayersCheckBox does
        /// anything, and whether velocity outputs are named DAM_CEL_ or DAM_VEL_.
        /// </summary>
        private bool _isSMPDBKWorkflowEnabled;
        /// <summary>
        /// Project handed to the constructor; its DatabaseService supplies every table and feature
        /// class this window opens, and its active scenario names the imported rasters.
        /// </summary>
        private IProjectModel _activeProject;
        /// <summary>
        /// Cross-section models for the active scenario. It stays null until the Create handler
        /// builds it, which happens only when at least one grid is to be computed. The
        /// CheckIf...CanBeCreated methods and ProductService read it.
        /// </summary>
        private ArrayList _xsCollection;
        /// <summary>
        /// Number of grids handled by the last Create run, counting computed and imported grids
        /// alike; the residual risk polygon is not counted.
        /// </summary>
        private int _riskMapProductsCount;
        /// <summary>
        /// Set by AddScenarioIdToScenarioTable to the list bound as the scenario combo's
        /// DataSource, so adding or removing ids here changes that same list object.
        /// </summary>
        private IList<string> _scenarios;
        /// <summary>
        /// Delegate references kept so StopListeningToLayerAddedEvent can detach exactly the
        /// handlers that were attached; a field that is still null is skipped there.
        /// </summary>
        private IActiveViewEvents_ItemAddedEventHandler _activeViewEventsItemAdded;
        private IActiveViewEvents_ItemDeletedEventHandler _activeViewEventsItemDeleted;
        /// <summary>
        /// Focus map captured once in the constructor. Event detachment uses this map, whereas
        /// UpdateLayerListInComboBoxes reads ArcMap.Document.FocusMap afresh on each call.
        /// </summary>
        private IMap _map;
        /// <summary>
        /// Registry of controls. Most helpers select entries by case-insensitive key prefix
        /// (uxInput, uxImport, uxOutput) and suffix (LineComboBox, PolygonComboBox, GridComboBox,
        /// FieldComboBox, CheckBox). A key that breaks the naming pattern is therefore left out of
        /// those groups without any error.
        /// </summary>
        private IDictionary<string, ControlStatus> _registeredControls;
        #endregion
        #region Public Methods
        /// <summary>
        /// Initailize the RiskMapWindow.
        /// </summary>
        /// <param name="activeProject"></param>
        public RiskMapWindow(IProjectModel activeProject)
        {
            // Must run first, because every registry entry below refers to a control created here.
            InitializeComponent();

            // Controls are registered under their own Name so that each output combo pairs with
            // its check box: removing uxOutput and ComboBox from uxOutputDepthGridComboBox leaves
            // DepthGrid, which gives uxOutputDepthGridCheckBox. The two flags are kept in
            // ControlStatus, which later exposes IsRequired, HasValueAssigned and ValuesProtected.
            _registeredControls = new Dictionary<string, ControlStatus>();
            _registeredControls.Add(uxInputCrossSectionLineComboBox.Name, new ControlStatus(uxInputCrossSectionLineComboBox, true, false));
            _registeredControls.Add(uxInputDemGridComboBox.Name, new ControlStatus(uxInputDemGridComboBox, true, false));
            _registeredControls.Add(uxInputDSStreamLineComboBox.Name, new ControlStatus(uxInputDSStreamLineComboBox, true, false));
            _registeredControls.Add(uxInputInundationPolygonComboBox.Name, new ControlStatus(uxInputInundationPolygonComboBox, true, false));
            _registeredControls.Add(uxInputScenarioComboBox.Name, new ControlStatus(uxInputScenarioComboBox, true, false));
            // The unit list comes from the designer's Meter and Feet items rather than from the
            // map, unlike the layer combos above.
            _registeredControls.Add(uxInputDemZUnitComboBox.Name, new ControlStatus(uxInputDemZUnitComboBox, true, true));

            _registeredControls.Add(uxInputFldHazARPolygonComboBox.Name, new ControlStatus(uxInputFldHazARPolygonComboBox, false, false));

            _registeredControls.Add(uxImportCrossSectionLineComboBox.Name, new ControlStatus(uxImportCrossSectionLineComboBox, false, false));
            _registeredControls.Add(uxImportInundationPolygonComboBox.Name, new ControlStatus(uxImportInundationPolygonComboBox, false, false));
            // Registered under a key that differs from the control's Name. The key ends in
            // PolygonComboBox, so AddItemToComboBoxControls fills this combo with polygon layers;
            // the real name ends in LayerComboBox and would match none of the suffixes used for
            // layer lists.
            _registeredControls.Add("uxImportDFIRMFloodHazardPolygonComboBox", new ControlStatus(uxImportDFIRMFloodHazardLayerComboBox, false, false)); // a polygon layer list
            _registeredControls.Add(uxImportRiverLineComboBox.Name, new ControlStatus(uxImportRiverLineComboBox, false, false));
            // The three scenario descriptor combos get DataSources in the constructor, so
            // ClearComboBoxControls leaves them untouched during list rebuilds.
            _registeredControls.Add(uxImportReleaseTypeComboBox.Name, new ControlStatus(uxImportReleaseTypeComboBox, true, true));
            _registeredControls.Add(uxImportReservoirConditionComboBox.Name, new ControlStatus(uxImportReservoirConditionComboBox, true, true));
            _registeredControls.Add(uxImportEventDescriptionComboBox.Name, new ControlStatus(uxImportEventDescriptionComboBox, true, true));
            // The six field-mapping combos are filled from the chosen cross-section layer's fields
            // by InitializeImportComboBoxControls, not from map layers.
            _registeredControls.Add(uxImportWSEFieldComboBox.Name, new ControlStatus(uxImportWSEFieldComboBox, false, true));
            _registeredControls.Add(uxImportDurationFieldComboBox.Name, new ControlStatus(uxImportDurationFieldComboBox, false, true));
            _registeredControls.Add(uxImportArrivalTimeFieldComboBox.Name, new ControlStatus(uxImportArrivalTimeFieldComboBox, false, true));
            _registeredControls.Add(uxImportPeakTimeFieldComboBox.Name, new ControlStatus(uxImportPeakTimeFieldComboBox, false, true));
            _registeredControls.Add(uxImportXSIDFieldComboBox.Name, new ControlStatus(uxImportXSIDFieldComboBox, false, true));
            _registeredControls.Add(uxImportXSStationingFieldComboBox.Name, new ControlStatus(uxImportXSStationingFieldComboBox, false, true));
            // The import DEM combo is filled and cleared only in the import workflow, because
            // UpdateLayerListInComboBoxes skips uxImport keys otherwise.
            _registeredControls.Add(uxImportDemGridComboBox.Name, new ControlStatus(uxImportDemGridComboBox, false, false));
            _registeredControls.Add(uxImportDemZUnitComboBox.Name, new ControlStatus(uxImportDemZUnitComboBox, false, true));

            // All seven output grid combos are registered. The pairing helpers need each of them
            // to have a check box registered under the matching uxOutput...CheckBox key;
            // ConfigureOutputControls and IsAnyImportRasterSelected use the looked-up entry
            // without a null test.
            _registeredControls.Add(uxOutputWaterGridComboBox.Name, new ControlStatus(uxOutputWaterGridComboBox, true, false));
            _registeredControls.Add(uxOutputDepthGridComboBox.Name, new ControlStatus(uxOutputDepthGridComboBox, false, false));
            _registeredControls.Add(uxOutputArrivalGridComboBox.Name, new ControlStatus(uxOutputArrivalGridComboBox, false, false));
            _registeredControls.Add(uxOutputDistanceGridComboBox.Name, new ControlStatus(uxOutputDistanceGridComboBox, false, false));
            _registeredControls.Add(uxOutputDurationGridComboBox.Name, new ControlStatus(uxOutputDurationGridComboBox, false, false));
            _registeredControls.Add(uxOutputPeakTimeGridComboBox.Name, new ControlStatus(uxOutputPeakTimeGridComboBox, false, false));
            _registeredControls.Add(uxOutputVelocityGridComboBox.Name, new ControlStatus(uxOutputVelocityGridComboBox, false, false));
            
            // The check boxes are registered too, so InitializeOutputControls can tick them and
            // the pairing lookups can find them. Their keys end in CheckBox, so the helpers that
            // only handle combos pass over them.
            _registeredControls.Add(uxOutputWaterGridCheckBox.Name, new ControlStatus(uxOutputWaterGridCheckBox, false, false));
            _registeredControls.Add(uxOutputDepthGridCheckBox.Name, new ControlStatus(uxOutputDepthGridCheckBox, false, false));
            _registeredControls.Add(uxOutputArrivalGridCheckBox.Name, new ControlStatus(uxOutputArrivalGridCheckBox, false, false));
            _registeredControls.Add(uxOutputDistanceGridCheckBox.Name, new ControlStatus(uxOutputDistanceGridCheckBox, false, false));
            _registeredControls.Add(uxOutputDurationGridCheckBox.Name, new ControlStatus(uxOutputDurationGridCheckBox, false, false));
            _registeredControls.Add(uxOutputPeakTimeGridCheckBox.Name, new ControlStatus(uxOutputPeakTimeGridCheckBox, false, false));
            _registeredControls.Add(uxOutputVelocityGridCheckBox.Name, new ControlStatus(uxOutputVelocityGridCheckBox, false, false));            

            // Stored before any list is built, because selection handlers raised during the steps
            // below read _activeProject.
            _activeProject = activeProject;

            // Opened here so that its row count can pick the workflow further down.
            ITable mdlResultsTable = activeProject.DatabaseService.OpenDamsXsMdlResultsTable();
            IFeatureClass ptfeatureClass = activeProject.DatabaseService.OpenDamPointFeatureClass();

            //add scenarios to the scenario drop down list
            uxInputScenarioComboBox.DataSource = _activeProject.GetScenariosModel().GetScenarioIDs(false);
            // When no scenario is active, the last scenario from the scenarios model becomes
            // active, so later reads of ActiveScenarioModel.ScenarID have a value to start from.
            if (_activeProject.ActiveScenarioModel == null)
                _activeProject.ActiveScenarioModel = _activeProject.GetScenariosModel().GetLastScenario();

            // Descriptor lists are bound as DataSources built from the project workspace's
            // domains. A combo with a DataSource is skipped by ClearComboBoxControls, so refreshes
            // never wipe these lists.
            IDomainsModel domainsModel = new DomainsModel((IWorkspace)_activeProject.DatabaseService.damBreachWorkspace);
            uxImportEventDescriptionComboBox.DataSource = domainsModel.EventDescriptions;
            uxImportReleaseTypeComboBox.DataSource = domainsModel.ReleaseTypeDescriptions;
            uxImportReservoirConditionComboBox.DataSource = domainsModel.ReservoirDescriptions;

            // The project's own feature classes are added with the NIDID as second argument. The
            // default picks below look for entries of the form NIDID::layer, which is how
            // UpdateLayerListInComboBoxes names sublayers of a group layer.
            LayerManager.AddLayer(ptfeatureClass, _activeProject.NIDID);
            LayerManager.AddLayer(activeProject.DatabaseService.OpenUSInundationFeatureClass(), _activeProject.NIDID);
            LayerManager.AddLayer(activeProject.DatabaseService.OpenDamXSFeatureClass(), _activeProject.NIDID);
            LayerManager.AddLayer(activeProject.DatabaseService.OpenDsRiverFeatureClass(), _activeProject.NIDID);
            LayerManager.AddLayer(activeProject.DatabaseService.OpenDSInundationArFeatureClass(), _activeProject.NIDID);

            // Project name and folder are shown in read-only boxes that the designer created
            // disabled.
            txtProjectLocation.Text = activeProject.ProjectFolderPath;
            txtProjectName.Text = _activeProject.ProjectName;

            // Captured before ListenToLayerAddedEvent, so the same map object is the one
            // StopListeningToLayerAddedEvent detaches from later.
            _map = ArcMap.Document.FocusMap;

            // Paired with StopListeningToLayerAddedEvent, which both FormClosing and Dispose call.
            ListenToLayerAddedEvent();

            // Rows in the model results table select the SMPDBK workflow: the Import External
            // Layers tab at index 1 is removed and the velocity output is labelled as celerity.
            // With no rows, the SMPDBK input tab at index 0 is removed and the import workflow is
            // used. The flag must be set before UpdateLayerListInComboBoxes, which reads it.
            if (mdlResultsTable.RowCount(null) > 0)
            {
                uxInputTabControl.TabPages.RemoveAt(1);
                _isSMPDBKWorkflowEnabled = true;
                uxOutputVelocityGridCheckBox.Text = "Flood Celerity Grid";
            }
            else
            {
                _isSMPDBKWorkflowEnabled = false;
                uxInputTabControl.TabPages.RemoveAt(0);
                uxOutputVelocityGridCheckBox.Text = "Flood Velocity Grid";
            }

            // The lists are filled first. InitializeOutputControls then selects index 0, which is
            // the Create A New Raster entry the clear step put at the top of each output combo,
            // and ticks every output check box.
            UpdateLayerListInComboBoxes();
            InitializeOutputControls();

            // These picks take effect only when a layer named NIDID::name is in the rebuilt list;
            // otherwise the combo keeps no selection.
            uxInputDSStreamLineComboBox.SelectedItem = _activeProject.NIDID + "::S_DS_River_Ln";
            uxInputCrossSectionLineComboBox.SelectedItem = _activeProject.NIDID + "::S_Dams_XS_Ln";
            uxInputInundationPolygonComboBox.SelectedItem = _activeProject.NIDID + "::S_DS_Inundation_Ar";

            // A DEM layer already stored on the project is preselected by name, together with its
            // Z unit text.
            if (_activeProject.DemLayer != null)
            {
                uxInputDemGridComboBox.Text = _activeProject.DemLayer.Name;
                uxInputDemZUnitComboBox.Text = _activeProject.DemZUnit;
            }

            // Runs after all defaults are set. The Import button and the residual risk check box
            // start disabled, and later selection handlers enable them.
            ValidateCreateRiskMapProductsButton();
            uxImportLayerButton.Enabled = false;
            uxOutputResidualRiskPolygonCheckBox.Enabled = false;
        }
        /// <summary>
        /// Access the IProjectModel of RiskMapWindow.
        /// </summary>
        public IProjectModel Project
        {
            get
            {
                return _activeProject;
            }
        }
        /// <summary>
        /// Access the riskmap product count.
        /// </summary>
        public int RiskMapProductCount
        {
            get
            {
                return _riskMapProductsCount;
            }
        }
        /// <summary>
        /// Access the crosssection collection.
        /// </summary>
        public ArrayList CrossSections
        {
            get
            {
                // Null until a Create run has computed at least one grid.
                return _xsCollection;
            }
        }        
        /// <summary>
        /// Release the add event.
        /// </summary>
        public void StopListeningToLayerAddedEvent()
        {
            // Runs from both FormClosing and Dispose, so it can run twice. Each handler field is
            // tested for null before being detached from the map captured at construction.
            IActiveViewEvents_Event activeViewEvents = _map as IActiveViewEvents_Event;

            if (this._activeViewEventsItemAdded != null)
                activeViewEvents.ItemAdded -= this._activeViewEventsItemAdded;

            if (this._activeViewEventsItemDeleted != null)
                activeViewEvents.ItemDeleted -= this._activeViewEventsItemDeleted;
        }

        #region Events handler of On ItemAdded, ItemDeleted, ProcessStatusReceived,etc.
        /// <summary>
        /// The event handler of arcmap layer added.
        /// </summary>
        /// <param name="Item"></param>
        private void OnActiveViewEventsItemAdded(object Item)
        {
            // Any layer added to the map triggers a full rebuild of the layer lists, which keeps
            // each combo's current text wherever that item still exists.
            UpdateLayerListInComboBoxes();
        }
        /// <summary>
        /// The event handler of arcmap layer deleted.
        /// </summary>
        /// <param name="Item"></param>
        private void OnActiveViewEventsItemDeleted(object Item)
        {
            // The same rebuild for removed layers, so a deleted layer drops out of every list, and
            // a combo whose chosen layer is gone ends up without a matching item.
            UpdateLayerListInComboBoxes();
        }
        /// <summary>
        /// Notify the ui to display the processed status.
        /// </summary>
        public event ProcessStatusEventDelegate ProcessStatusEvent;
        /// <summary>
        /// Passes status from another component on as a new ProcessStatusEventArgs, built from the
        /// received name, status and message, with the original sender.
        /// </summary>
        private void OnProcessStatusReceived(object sender, ProcessStatusEventArgs e)
        {
            ProcessStatusEvent(sender, new ProcessStatusEventArgs(e.ProcessName, e.ProcessStatus, e.ProcessMessage));
        }

        #endregion

        /// <summary>
        /// get features and rasters from arcmap document, and add them to combo box.
        /// </summary>
        public void UpdateLayerListInComboBoxes()
        {
            // The current text of each uxInput combo is saved into its Tag before clearing,
            // because clearing resets the selection; InputComoBoxControlSelectItemWithTag puts it
            // back at the end. Saving must come before clearing, or the pick would be lost.
            UpdateComboBoxControlTagWithSelectedItem("uxInput");
            ClearComboBoxControls("uxInput");
            
            // In the SMPDBK workflow the import tab has been removed, so its combos are neither
            // saved nor cleared.
            if (!_isSMPDBKWorkflowEnabled)
            {
                UpdateComboBoxControlTagWithSelectedItem("uxImport");
                ClearComboBoxControls("uxImport");
            }
                
            // Output combos go back to the single Create A New Raster entry before raster layers
            // are appended after it.
            UpdateComboBoxControlTagWithSelectedItem("uxOutput");
            ClearComboBoxControls("uxOutput");         

            IMxDocument document = ArcMap.Document;
            IMap map = document.FocusMap;

            // Only top-level layers and one level of group sublayers are listed; groups nested
            // deeper are not walked.
            for (int i = 0; i < map.LayerCount; i++)
            {
                ILayer layer = map.get_Layer(i);
                // Feature layers are sorted by geometry: polylines go to every line combo, and
                // polygons and multipatches go to every polygon combo. The uxI prefix covers both
                // uxInput and uxImport keys, so both tabs receive the same lists.
                if (layer is IFeatureLayer && layer.Valid)
                {
                    IFeatureLayer fl = layer as IFeatureLayer;
                    if (fl.FeatureClass.ShapeType == esriGeometryType.esriGeometryPolyline)
                        AddItemToComboBoxControls("uxI", layer.Name, "LineComboBox");
                    else if (fl.FeatureClass.ShapeType == esriGeometryType.esriGeometryPolygon|| fl.FeatureClass.ShapeType == esriGeometryType.esriGeometryMultiPatch)
                        AddItemToComboBoxControls("uxI", layer.Name, "PolygonComboBox");
                }
                else if (layer is IRasterLayer && layer.Valid)
                {
                    // Raster layers go to the input DEM combo and to all seven output grid combos;
                    // the import DEM combo receives them only in the import workflow.
                    AddItemToComboBoxControls("uxInput", layer.Name, "GridComboBox");
                    if (!_isSMPDBKWorkflowEnabled)
                    {
                        AddItemToComboBoxControls("uxImport", layer.Name, "GridComboBox");
                    }                    
                    AddItemToComboBoxControls("uxOutput", layer.Name, "GridComboBox");
                }
                else if (layer is IGroupLayer)
                {
                    // Sublayers are listed as GroupName::SubLayerName, which GetLayerFromComboBox
                    // splits on ':' to find the layer again. For example, group G holding layer L
                    // gives the entry G::L.
                    IGroupLayer groupLayer = layer as IGroupLayer;
                    ICompositeLayer compositeLayer = groupLayer as ICompositeLayer;

                    for (int j = 0; j < compositeLayer.Count; j++)
                    {
                        ILayer subLayer = compositeLayer.get_Layer(j);
                        if (subLayer is IFeatureLayer && subLayer.Valid)
                        {
                            IFeatureLayer fl = subLayer as IFeatureLayer;
                            // This prefix is lower case, but matching upper-cases both sides, so
                            // it reaches the same controls as uxI.
                            if (fl.FeatureClass.ShapeType == esriGeometryType.esriGeometryPolyline)
                                AddItemToComboBoxControls("uxi", layer.Name + "::" + subLayer.Name, "LineComboBox");
                            else if (fl.FeatureClass.ShapeType == esriGeometryType.esriGeometryPolygon || fl.FeatureClass.ShapeType == esriGeometryType.esriGeometryMultiPatch)
                                AddItemToComboBoxControls("uxi", layer.Name + "::" + subLayer.Name, "PolygonComboBox");
                        }
                        else if (subLayer is IRasterLayer && subLayer.Valid)
                        {                            
                            AddItemToComboBoxControls("uxinput", layer.Name + "::" + subLayer.Name, "GridComboBox");
                            if (!_isSMPDBKWorkflowEnabled)
                            {
                                AddItemToComboBoxControls("uxImport", layer.Name + "::" + subLayer.Name, "GridComboBox");
                            }                           
                            AddItemToComboBoxControls("uxOutput", layer.Name + "::" + subLayer.Name, "GridComboBox");
                        }
                    }
                }
            }

            // Restores the saved text into each combo after the rebuild, which selects the
            // matching item when one exists. A changed selection raises the combo's
            // SelectedIndexChanged, which re-runs the validation handlers.
            InputComoBoxControlSelectItemWithTag("UXINPUT");            
            if (!_isSMPDBKWorkflowEnabled)
            {
                InputComoBoxControlSelectItemWithTag("UXIMPORT");
            }
            InputComoBoxControlSelectItemWithTag("UXOUTPUT");                    
        }
        #endregion
        #region Events handler of Controls
        /// <summary>
        /// Let user to choose DownStream River layer in arcmap.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void riverLineToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {                
                // Enables the river combo and rebuilds all lists; any failure is reported through
                // ProcessStatusEvent with status Failed.
                uxInputDSStreamLineComboBox.Enabled = true;
                UpdateLayerListInComboBoxes();
            }
            catch (Exception ex)
            {
                ProcessStatusEvent(ex, new ProcessStatusEventArgs("Select river", ProcessStatus.Failed, ex.Message));
            }
        }
        /// <summary>
        /// Let user to choose DownStream CrossSection layer in arcmap.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crossSectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                uxInputCrossSectionLineComboBox.Enabled = true;
                UpdateLayerListInComboBoxes();
            }
            catch (Exception ex)
            {
                ProcessStatusEvent(ex, new ProcessStatusEventArgs("Select Crosssection", ProcessStatus.Failed, ex.Message));
            }
        }
        /// <summary>
        /// Release the add/delete event when user close the window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RiskMapWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Handlers are detached first, so removing the group layer below cannot call back into
            // this form while it closes.
            StopListeningToLayerAddedEvent();
            //delete group if no layers is added into group
            try
            {
                // The group layer named after the project's NIDID is removed from the focus map
                // whatever it contains. Errors are reported through ProcessStatusEvent and do not
                // cancel the close.
                ILayer groupLayer = LayerManager.GetGroupLayerHandleByName(_activeProject.NIDID);

                IMxDocument document = ArcMap.Document;
                IMap map = document.FocusMap;
                map.DeleteLayer(groupLayer);
            }
            catch (Exception ex)
            {
                ProcessStatusEvent(ex, new ProcessStatusEventArgs("Form closing", ProcessStatus.Failed, ex.Message));                
            }
        }
        /// <summary>
        /// Get selected layer from the arcmap.
        /// </summary>
        /// <param name="cbo"></param>
        /// <returns></returns>
        private ILayer GetLayerFromComboBox(ComboBox cbo)
        {
            // Expects a selected item; a null SelectedItem throws here. Splitting G::L on ':'
            // gives G, an empty string and L, so indexes 0 and 2 are the group and layer names.
            // Plain names are looked up with an empty group name.
            string selectedItem = cbo.SelectedItem.ToString();
            ILayer layer;
            if (selectedItem.Contains("::"))
            {
                string[] subLayerNames = selectedItem.ToString().Split(':');
                layer = LayerManager.GetLayerHandleByLayerNameAndGroup(subLayerNames[0], subLayerNames[2]);
            }
            else
            {
                layer = LayerManager.GetLayerHandleByLayerNameAndGroup("", selectedItem.ToString());
            }
            return layer;
        }
        #region Events handler of all the controls.
        /// <summary>
        /// Select the DEM Z unit that matches the Z unit factor of the selected DEM layer.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboDEM_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The Z factor of the chosen DEM is matched against narrow windows. A factor from
                // 0.99 to 1.01 takes the first branch, and 0.3047 to 0.3049, about metres per
                // foot, takes the second. Any other factor, such as 0.5, sets SelectedIndex to -1,
                // leaving no unit selected.
                double demZunit = LayerManager.GetRasterLayerZUnitFactor(uxInputDemGridComboBox.SelectedItem.ToString());
                if (demZunit > 0.99 && demZunit < 1.01)
                {
                    uxInputDemZUnitComboBox.Select(0, 1);
                }
                else if (demZunit > 0.3047 && demZunit < 0.3049)
                {
                    uxInputDemZUnitComboBox.Select(1, 1);
                }
                else
                {
                    uxInputDemZUnitComboBox.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                this.ProcessStatusEvent(ex, new ProcessStatusEventArgs("Get DEM layer", ProcessStatus.Failed, ex.Message));
            }
        }
        /// <summary>
        /// If select the water surface elevation controls checked, then validate the button of CreateRiskMapProducts.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxInputCrossSectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The chosen text is resolved to a feature layer the same way GetLayerFromComboBox
                // does it, by splitting G::L into group and layer names.
                string selectedItem = uxInputCrossSectionLineComboBox.Text;
                IFeatureLayer layer;
                if (selectedItem.Contains("::"))
                {
                    string[] subLayerNames = selectedItem.ToString().Split(':');
                    layer = (IFeatureLayer)LayerManager.GetLayerHandleByLayerNameAndGroup(subLayerNames[0], subLayerNames[2]);
                }
                else
                {
                    layer = (IFeatureLayer)LayerManager.GetLayerHandleByLayerNameAndGroup("", selectedItem.ToString());
                }

                if (layer != null)
                {
                    for (int i = 0; i < layer.FeatureClass.Fields.FieldCount - 1; i++)
                    {
                        IField wseName = layer.FeatureClass.Fields.get_Field(i);
                        if (!wseName.Name.StartsWith("Shape_") && wseName.Type != esriFieldType.esriFieldTypeOID)
                        {
                            string a = wseName.Type.ToString();
                        }
                    }
                }
                ((ComboBox)sender).BackColor = SystemColors.Window;
                // Re-validates the Create button after the colour reset. Any exception, including
                // a failed cast when the pick is not a feature layer, is reported with status
                // Failed.
                ValidateCreateRiskMapProductsButton();
            }
            catch (Exception a)
            {
                this.ProcessStatusEvent(a, new ProcessStatusEventArgs("Get water surface elevation field", ProcessStatus.Failed, a.Message));
            }
        }
        private void uxInputDemGridComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = SystemColors.Window;
            // Each input selection restores the combo's normal window colour and re-runs the
            // Create button check.
            ValidateCreateRiskMapProductsButton();
        }
        /// <summary>
        /// Validate the button of RiskMapProducts.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxInputDSStreamLineComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = SystemColors.Window;
            ValidateCreateRiskMapProductsButton();
        }
        /// <summary>
        /// Validate the button of RiskMapProducts.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxInputInundationPolygonComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The designer wires this handler to both the inundation combo and the flood hazard
            // combo on the SMPDBK tab. Only in the SMPDBK workflow does a pick enable the residual
            // risk check box; in the import workflow this handler does nothing.
            if (_isSMPDBKWorkflowEnabled)
            {
                ((ComboBox)sender).BackColor = SystemColors.Window;
                uxOutputResidualRiskPolygonCheckBox.Enabled = true;
                ValidateCreateRiskMapProductsButton();
            }
        }
        /// <summary>
        /// Validate the button of RiskMapProducts.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxInputDemZUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = SystemColors.Window;
            ValidateCreateRiskMapProductsButton();
        }
        /// <summary>
        /// Validate the button of RiskMapProducts.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxInputScenarioComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = SystemColors.Window;
            ValidateCreateRiskMapProductsButton();
        }
       
        /// <summary>
        /// Handle select item change of releaseType combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxImportReleaseTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The descriptor and layer picks on the import tab all lead to ValidateImportedLayers.
            // It looks up the scenario id from the three descriptors and adjusts the output check
            // boxes to the fields populated for that scenario.
            ValidateImportedLayers();
        }
        /// <summary>
        /// Handle select item change of InundationPolygon combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxImportInundationPolygonComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateImportedLayers();
        }
        /// <summary>
        /// Handle select item change of ReservoirCondition combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxImportReservoirConditionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateImportedLayers();
        }
        #region events handler of Field comboboxes
        /// <summary>
        /// Handle select item change of RiverLine combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxImportRiverLineComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // River line changes go through the same scenario-based output checks as the other
            // import picks.
            ValidateImportedLayers();
        }          
        /// <summary>
        /// Handle select item change of WSEField combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxImportWSEFieldComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateImportedLayers();
        }
        /// <summary>
        /// Handle select item change of ArrivalTimeField combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxImportArrivalTimeFieldComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateImportedLayers();
        }
        /// <summary>
        /// Handle select item change of PeakTimeField combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxImportPeakTimeFieldComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateImportedLayers();
        }
        /// <summary>
        /// Handle select item change of DurationField combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxImportDurationFieldComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateImportedLayers();
        }
        /// <summary>
        /// Handle select item change of XsIDField combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxImportXSIDFieldComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateImportedLayers();
        }
        /// <summary>
        /// Handle select item change of XSStationingField combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxImportXSStationingFieldComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateImportedLayers();
        }
        #endregion
        #region events handler for browse file buttons
        /// <summary>
        /// Handle click event for browse river file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxImportRiverlineBrowseButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Reports Started before the dialog opens; the dialog offers only polyline feature
                // classes. When no feature class comes back, nothing is added and nothing is
                // selected.
                ProcessStatusEvent(sender, new ProcessStatusEventArgs("Import river", ProcessStatus.Started, "Import river"));
                bool isMultiDimension;
                IFeatureClass fc = GxDialogHelper.OpenFeatureClass("Click River Feature Class", Handle.ToInt32(), esriGeometryType.esriGeometryPolyline, out isMultiDimension);
                IDataset ds = (IDataset)fc;
                if (fc != null)
                {                    
                    // After the layer is added, the combo is set to the dataset name. This has
                    // effect only if the rebuilt list contains an entry equal to ds.Name.
                    LayerManager.AddLayer(fc);
                    uxImportRiverLineComboBox.SelectedItem = ds.Name;
                }
            }
            catch (Exception ex)
            {
                this.ProcessStatusEvent(ex, new ProcessStatusEventArgs("Import river", ProcessStatus.Failed, ex.Message));
            }
        }
        /// <summary>
        /// Handle click event for browse crosssection file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxImportCrossSectionBrowseButton_Click(object sender, EventArgs e)
        {
            try
            {                
                ProcessStatusEvent(sender, new ProcessStatusEventArgs("Import cross sections", ProcessStatus.Started, "Import cross sections"));
                bool isMultiDimension;             
                IFeatureClass fc = GxDialogHelper.OpenFeatureClass("Click XS Feature Class", Handle.ToInt32(), esriGeometryType.esriGeometryPolyline, out isMultiDimension);
                IDataset ds = (IDataset)fc;
                if (fc != null)
                {
                    LayerManager.AddLayer(fc);
                    uxImportCrossSectionLineComboBox.SelectedItem = ds.Name;
                }
            }
            catch (Exception ex)
            {
                this.ProcessStatusEvent(ex, new ProcessStatusEventArgs("Import cross sections", ProcessStatus.Failed, ex.Message));
            }
        }
        private void uxImportDFIRMFloodHazardAreaBrowseButton_Click(object sender, EventArgs e)
        {
            try
            {
                ProcessStatusEvent(sender, new ProcessStatusEventArgs("Import cross sections", ProcessStatus.Started, "Import cross sections"));               
                bool isMultiDimension;
                // Same pattern as the river import, filtered to polygon feature classes, and feeds
                // the DFIRM flood hazard combo.
                IFeatureClass fc = GxDialogHelper.OpenFeatureClass("Click DFIRM Flood Hazard Area Feature Class", Handle.ToInt32(), esriGeometryType.esriGeometryPolygon, out isMultiDimension);
                IDataset ds = (IDataset)fc;
                if (fc != null)
                {
                    LayerManager.AddLayer(fc);
                    uxImportDFIRMFloodHazardLayerComboBox.SelectedItem = ds.Name;
                }
            }
            catch (Exception ex)
            {
                this.ProcessStatusEvent(ex, new ProcessStatusEventArgs("Import cross sections", ProcessStatus.Failed, ex.Message));
            }
        }
        /// <summary>
        /// Handle click event for browse inundation file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxImportInundationBrowseButton_Click(object sender, EventArgs e)
        {
            try
            {
                ProcessStatusEvent(sender, new ProcessStatusEventArgs("Import downstream inundation", ProcessStatus.Started, "Import downstream inundation"));
                bool isMultiDimension;
                // Polygon filter as well; the chosen inundation feature class is added to the map
                // and selected by dataset name.
                IFeatureClass fc = GxDialogHelper.OpenFeatureClass("Click Inundation Feature Class", Handle.ToInt32(), esriGeometryType.esriGeometryPolygon, out isMultiDimension);
                IDataset ds = (IDataset)fc;
                if (fc != null)
                {
                    LayerManager.AddLayer(fc);
                    uxImportInundationPolygonComboBox.SelectedItem = ds.Name;
                }
            }
            catch (Exception ex)
            {
                this.ProcessStatusEvent(ex, new ProcessStatusEventArgs("Import downstream inundation", ProcessStatus.Failed, ex.Message));
            }
        }
        
        /// <summary>
        /// Handle click event for browse water surface grid file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxImportWaterSurfaceGridBrowseButton_Click(object sender, EventArgs e)
        {
            try
            {
                ProcessStatusEvent(sender, new ProcessStatusEventArgs("Import water grid", ProcessStatus.Started, "Import water grid"));
                // The raster browse handlers share one pattern: open a raster dataset, add it to
                // the map, then select it by dataset name in the matching output combo. That pick
                // means the grid is imported rather than computed. This handler assigns Text where
                // the others assign SelectedItem.
                IRasterDataset rdWaterSurface = GxDialogHelper.OpenRasterDataset("Import water grid", Handle.ToInt32());
                IDataset ds = (IDataset)rdWaterSurface;
                if (rdWaterSurface != null)
                {                    
                    LayerManager.AddLayer(rdWaterSurface);

                    uxOutputWaterGridComboBox.Text = ds.Name;                    
                }                
            }
            catch (Exception ex)
            {                
                this.ProcessStatusEvent(ex, new ProcessStatusEventArgs("Import water grid",ProcessStatus.Failed, ex.Message));
            }
        }
        /// <summary>
        /// Handle click event for browse depth grid file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxImportWaterDepthGridBrowseButton_Click(object sender, EventArgs e)
        {
            try
            {                
                ProcessStatusEvent(sender, new ProcessStatusEventArgs("Import depth grid", ProcessStatus.Started, "Import depth grid"));
                IRasterDataset rdWaterDepth = GxDialogHelper.OpenRasterDataset("Import depth grid", Handle.ToInt32());
                IDataset ds = (IDataset)rdWaterDepth;
                if (rdWaterDepth != null)
                {                    
                    LayerManager.AddLayer(rdWaterDepth);

                    // Selecting an existing raster here raises the depth combo's
                    // SelectedIndexChanged, which re-runs the imported-layer and Create button
                    // checks.
                    uxOutputDepthGridComboBox.SelectedItem = ds.Name;
                }
            }
            catch (Exception ex)
            {
                this.ProcessStatusEvent(ex, new ProcessStatusEventArgs("Import depth grid",ProcessStatus.Failed, ex.Message));
            }
        }
        private void uxImportFloodArrivalGridBrowseButton_Click(object sender, EventArgs e)
        {
            try
            {
                ProcessStatusEvent(sender, new ProcessStatusEventArgs("Import arrival grid", ProcessStatus.Started, "Import arrival grid"));
                IRasterDataset rdTimeToFlood = GxDialogHelper.OpenRasterDataset("Import arrival grid", Handle.ToInt32());
                IDataset ds = (IDataset)rdTimeToFlood;
                if (rdTimeToFlood != null)
                {
                    LayerManager.AddLayer(rdTimeToFlood);
                    
                    uxOutputArrivalGridComboBox.SelectedItem = ds.Name;
                }
            }
            catch (Exception ex)
            {
                this.ProcessStatusEvent(ex, new ProcessStatusEventArgs("Import arrival grid", ProcessStatus.Failed, ex.Message));
            }
        }
        private void uxImportFloodVelocityGridBrowseButton_Click(object sender, EventArgs e)
        {
            try
            {                
                ProcessStatusEvent(sender, new ProcessStatusEventArgs("Import velocity grid", ProcessStatus.Started, "Import velocity grid"));
                IRasterDataset rdVelocity = GxDialogHelper.OpenRasterDataset("Import velocity grid", Handle.ToInt32());
                IDataset ds = (IDataset)rdVelocity;
                if (rdVelocity != null)
                {
                    LayerManager.AddLayer(rdVelocity);

                    uxOutputVelocityGridComboBox.SelectedItem = ds.Name;
                }
            }
            catch (Exception ex)
            {
                this.ProcessStatusEvent(ex, new ProcessStatusEventArgs("Import velocity grid",ProcessStatus.Failed, ex.Message));
            }
        }
        private void uxImportFloodPeakTimeGridBrowseButton_Click(object sender, EventArgs e)
        {
            try
            {              
                ProcessStatusEvent(sender, new ProcessStatusEventArgs("Import peak time grid", ProcessStatus.Started, "Import peak time grid"));
                IRasterDataset rdTimeToMaxDepth = GxDialogHelper.OpenRasterDataset("Import peak time grid", Handle.ToInt32());
                IDataset ds = (IDataset)rdTimeToMaxDepth;
                if (rdTimeToMaxDepth != null)
                {
                    LayerManager.AddLayer(rdTimeToMaxDepth);

                    uxOutputPeakTimeGridComboBox.SelectedItem = ds.Name;
                }
            }
            catch (Exception ex)
            {
                this.ProcessStatusEvent(ex, new ProcessStatusEventArgs("Import peak time grid", ProcessStatus.Failed, ex.Message));
            }
        }
        private void uxImportFloodDurationGridBrowseButton_Click(object sender, EventArgs e)
        {
            try
            {
                ProcessStatusEvent(sender, new ProcessStatusEventArgs("Import duration grid", ProcessStatus.Started, "Import duration grid"));
                IRasterDataset rdInundationDuration = GxDialogHelper.OpenRasterDataset("Import duration grid", Handle.ToInt32());
                IDataset ds = (IDataset)rdInundationDuration;
                if (rdInundationDuration != null)
                {                    
                    LayerManager.AddLayer(rdInundationDuration);
                    
                    uxOutputDurationGridComboBox.SelectedItem = ds.Name;
                }                
            }
            catch (Exception ex)
            {
                this.ProcessStatusEvent(ex, new ProcessStatusEventArgs("Import duration grid",ProcessStatus.Failed, ex.Message));
            }
        }
        private void uxImportDistanceGridBrowseButton_Click(object sender, EventArgs e)
        {
            try
            {                
                ProcessStatusEvent(sender, new ProcessStatusEventArgs("Import distance grid", ProcessStatus.Started, "Import distance grid"));
                IRasterDataset rdDistanceFromBreach = GxDialogHelper.OpenRasterDataset("Import distance grid", Handle.ToInt32());
                IDataset ds = (IDataset)rdDistanceFromBreach;
                if (rdDistanceFromBreach != null)
                {
                    LayerManager.AddLayer(rdDistanceFromBreach);

                    uxOutputDistanceGridComboBox.SelectedItem = ds.Name;
                }
            }
            catch (Exception ex)
            {
                this.ProcessStatusEvent(ex, new ProcessStatusEventArgs("Import distance grid",ProcessStatus.Failed, ex.Message));
            }
        }
        #endregion        
        /// <summary>
        /// Handle select item change of DemZUnit combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>        
        private void uxImportDemZUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A DEM change affects both the imported-layer checks, which disable the depth check
            // box when the DEM or unit is empty, and the Create button, whose import-workflow
            // check needs both values.
            ValidateImportedLayers();
            ValidateCreateRiskMapProductsButton();
        }
        /// <summary>
        /// Handle select item change of DemElevRaster combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxImportDemGridComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateImportedLayers();
            ValidateCreateRiskMapProductsButton();
        }
        private void uxImportCrossSectionLineComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            IFeatureLayer layer;
            ComboBox cbo = (ComboBox)sender;
            // Expects the selected item to be a feature layer. There is no try block here, so a
            // failed cast or lookup propagates to the caller.
            layer = (IFeatureLayer)GetLayerFromComboBox(cbo);

            IList<string> fieldNames = new List<string>();
            // Candidate mapping fields are double, single, integer, small integer, string and blob
            // fields whose names do not start with Shape_; OID, geometry and date fields are left
            // out. Example: OBJECTID, Shape, XS_ID as string, WSE as double and Shape_Length give
            // XS_ID and WSE.
            for (int i = 0; i < layer.FeatureClass.Fields.FieldCount; i++)
            {
                IField wseName = layer.FeatureClass.Fields.get_Field(i);
                if (!wseName.Name.StartsWith("Shape_") && (wseName.Type == esriFieldType.esriFieldTypeDouble || wseName.Type == esriFieldType.esriFieldTypeString || wseName.Type == esriFieldType.esriFieldTypeInteger || wseName.Type == esriFieldType.esriFieldTypeBlob || wseName.Type == esriFieldType.esriFieldTypeSingle || wseName.Type == esriFieldType.esriFieldTypeSmallInteger))
                {
                    fieldNames.Add(wseName.Name);
                }
            }
            // Every field combo is refilled with the same list, which clears its previous pick.
            // The Import button is then enabled only if no required uxImport combo lacks a value.
            InitializeImportComboBoxControls(fieldNames);
            ValidateControlInputs(uxImportLayerButton, "uxImport");
        }

        private void uxImportDFIRMFloodHazardLayerComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {            
            // Any selection change, including one that leaves the combo empty, enables the
            // residual risk check box. ValidateCreateRiskMapProductsButton still needs a non-empty
            // flood hazard layer before a ticked residual box lets Create through.
            uxOutputResidualRiskPolygonCheckBox.Enabled = true;            
            ValidateCreateRiskMapProductsButton();
        }
        #endregion
        #region events handler of Outputs groupbox
        private void uxOutputResidualRiskPolygonCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Each output check box change re-evaluates the Create button.
            ValidateCreateRiskMapProductsButton();
        }
        private void uxOutputDepthGridCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ValidateCreateRiskMapProductsButton();
        }
        private void uxOutputArrivalGridCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ValidateCreateRiskMapProductsButton();
        }
        private void uxOutputVelocityGridCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ValidateCreateRiskMapProductsButton();
        }
        private void uxOutputPeakTimeGridCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ValidateCreateRiskMapProductsButton();
        }
        private void uxOutputDurationGridCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ValidateCreateRiskMapProductsButton();
        }
        private void uxOutputDistanceGridCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ValidateCreateRiskMapProductsButton();
        }
        private void uxOutputWaterGridCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ValidateCreateRiskMapProductsButton();
        }       
        private void uxOutputWaterGridComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing an output grid pick first re-runs the imported-layer checks, because
            // DisableOutputCheckBox acts only on combos showing Create A New Raster. The Create
            // button check follows.
            ValidateImportedLayers();
            ValidateCreateRiskMapProductsButton();
        }
        private void uxOutputDepthGridComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateImportedLayers();
            ValidateCreateRiskMapProductsButton();
        }
        private void uxOutputArrivalGridComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateImportedLayers();
            ValidateCreateRiskMapProductsButton();
        }
        private void uxOutputVelocityGridComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateImportedLayers();
            ValidateCreateRiskMapProductsButton();
        }
        private void uxOutputPeakTimeGridComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateImportedLayers();
            ValidateCreateRiskMapProductsButton();
        }
        private void uxOutputDurationGridComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateImportedLayers();
            ValidateCreateRiskMapProductsButton();
        }
        private void uxOutputDistanceGridComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateImportedLayers();
            ValidateCreateRiskMapProductsButton();
        }
        #endregion
        private void ValidateCreateRiskMapProductsButton()
        {
            // The button starts disabled and is enabled only when a path below reaches an
            // assignment. If any ticked grid names an existing raster, it is enabled at once.
            // Otherwise at least one box must be ticked, and the river, cross-section and
            // inundation picks plus the workflow's DEM inputs must be present.
            uxCreateRiskMapProducts.Enabled = false;

            if (!IsAnyImportRasterSelected())
            {
                // With no output chosen at all, the button stays disabled.
                if (!uxOutputWaterGridCheckBox.Checked && !uxOutputDepthGridCheckBox.Checked && !uxOutputArrivalGridCheckBox.Checked && !uxOutputVelocityGridCheckBox.Checked && !uxOutputPeakTimeGridCheckBox.Checked && !uxOutputDurationGridCheckBox.Checked && !uxOutputDistanceGridCheckBox.Checked && !uxOutputResidualRiskPolygonCheckBox.Checked)
                    return;
                
                // validateSuccess turns false at the first empty text among the shared inputs and
                // the workflow inputs. Example: SMPDBK workflow, water grid ticked on Create A New
                // Raster, every pick set except the DEM unit. validateSuccess is false, and the
                // method returns with the button disabled.
                bool validateSuccess = true;
                string[] controls = {uxInputDSStreamLineComboBox.Text,uxInputCrossSectionLineComboBox.Text,uxInputInundationPolygonComboBox.Text};
                foreach (string control in controls)
                {
                    if (string.IsNullOrEmpty(control))
                    {
                        validateSuccess = false;
                        break;
                    }
                }

                // The SMPDBK workflow also needs its DEM, unit and scenario picks; the import
                // workflow needs only the import tab's DEM and unit.
                if (_isSMPDBKWorkflowEnabled)
                {
                    string[] inputSMPdbkControls = { uxInputDemGridComboBox.Text, uxInputDemZUnitComboBox.Text,uxInputScenarioComboBox.Text };

                    foreach (string control in inputSMPdbkControls)
                    {
                        if (string.IsNullOrEmpty(control))
                        {
                            validateSuccess = false;
                            break;
                        }
                    }
                }
                else
                {
                    string[] inputControls = { uxImportDemGridComboBox.Text, uxImportDemZUnitComboBox.Text };
                    foreach (string control in inputControls)
                    {
                        if (string.IsNullOrEmpty(control))
                        {
                            validateSuccess = false;
                            break;
                        }
                    }
                }

                // Computing grids or building the residual polygon both need the checked inputs.
                if (WantToCreateRiskMapRasters() || uxOutputResidualRiskPolygonCheckBox.Checked)
                {
                    if (!validateSuccess)
                        return;
                }

                // The residual polygon also needs the flood hazard layer of the active workflow:
                // the SMPDBK tab's combo or the import tab's DFIRM combo.
                if (uxOutputResidualRiskPolygonCheckBox.Checked && string.IsNullOrEmpty((_isSMPDBKWorkflowEnabled ? uxInputFldHazARPolygonComboBox : uxImportDFIRMFloodHazardLayerComboBox).Text))
                    return;

                // Importing existing grids also needs the three scenario descriptors, from which
                // AddScenarioIdToScenarioTable derives the scenario id.
                if (WantToImportRiskMapRasters())
                {
                    if (uxImportReleaseTypeComboBox.Text == "" || uxImportEventDescriptionComboBox.Text == "" ||
                        uxImportReservoirConditionComboBox.Text == "")
                        return;
                }               
                uxCreateRiskMapProducts.Enabled = true;                
            }
            else
            {
                // Some ticked grid names an existing raster, which bypasses every check above.
                uxCreateRiskMapProducts.Enabled = true;                
            }
        }
        /// <summary>
        /// Disables the given button when any registered combo whose key starts with one of the
        /// prefixes, compared upper-cased, is flagged required but has no value assigned. Only
        /// whether the count is zero matters, so a key that matches two prefixes does no harm.
        /// </summary>
        private void ValidateControlInputs(Button buttonControl, params string[] startsWiths)
        {
            int errorCount = 0;
            foreach (KeyValuePair<string, ControlStatus> pair in _registeredControls)
            {
                for (int i = 0; i < startsWiths.Length; i++)
                {
                    if (pair.Key.ToUpper().StartsWith(startsWiths[i].ToUpper()) && pair.Key.ToUpper().EndsWith("COMBOBOX") && pair.Value.IsRequired && !pair.Value.HasValueAssigned)
                        errorCount++;
                }
            }
            if (errorCount > 0)
                buttonControl.Enabled = false;
            else
                buttonControl.Enabled = true;
        }        
        /// <summary>
        /// Uncheck and disable the output check boxes whose grid would have to be created as a new raster.
        /// </summary>
        private void ConfigureOutputControls()
        {
            // Used when the scenario's cross sections lack a populated ID field. Each output check
            // box paired with a combo on Create A New Raster is unticked and disabled, and each
            // other one is enabled. Pairs are found by name, so uxOutputArrivalGridComboBox leads
            // to uxOutputArrivalGridCheckBox.
            ControlStatus maybeControl;

            ComboBox inputControl;
            CheckBox checkBox;
            foreach (KeyValuePair<string, ControlStatus> pair in _registeredControls)
            {
                inputControl = null;
                checkBox = null;
                if (pair.Key.ToUpper().StartsWith("UXOUTPUT") && pair.Key.ToUpper().EndsWith("COMBOBOX"))
                {
                    inputControl = ((ComboBox)pair.Value.GetControl());
                    string oKey = inputControl.Name.Replace("uxOutput", "").Replace("ComboBox", "");
                    _registeredControls.TryGetValue("uxOutput" + oKey + "CheckBox", out maybeControl);
                    // The lookup result is used without a null test, so each output combo key
                    // needs a registered check box partner.
                    checkBox = (CheckBox)maybeControl.GetControl();
                }
                if (inputControl != null && checkBox != null)
                {
                    if (inputControl.Text == _createNewRaster)
                    {
                        // Unticking raises CheckedChanged, which re-runs the Create button check
                        // while this loop continues.
                        checkBox.Checked = false;
                        checkBox.Enabled = false;
                    }
                    else
                    {
                        checkBox.Enabled = true;
                    }
                }
            }
        }
        /// <summary>
        /// Returns true at the first output pair whose box is ticked and whose combo does not read
        /// Create A New Raster. An empty combo text also counts here, because only the sentinel is
        /// excluded.
        /// </summary>
        private bool IsAnyImportRasterSelected()
        {
            bool isSelected = false;
            ComboBox inputControl;
            CheckBox checkBox;
            ControlStatus maybeControl;
            foreach (KeyValuePair<string, ControlStatus> pair in _registeredControls)
            {
                inputControl = null;
                checkBox = null;
                if (pair.Key.ToUpper().StartsWith("UXOUTPUT") && pair.Key.ToUpper().EndsWith("COMBOBOX"))
                {
                    inputControl = ((ComboBox)pair.Value.GetControl());
                    string oKey = inputControl.Name.Replace("uxOutput", "").Replace("ComboBox", "");
                    _registeredControls.TryGetValue("uxOutput" + oKey + "CheckBox", out maybeControl);
                    checkBox = (CheckBox)maybeControl.GetControl();
                }
                if (inputControl != null && checkBox != null && checkBox.Checked && inputControl.Text != _createNewRaster)
                {
                    isSelected = true;
                    break;
                }
            }
            return isSelected;
        }
        /// <summary>
        /// Empties the registered combos that match the prefix, but skips those with a DataSource
        /// and those whose status marks values as protected. Output combos get Create A New Raster
        /// back as item 0, so InitializeOutputControls can select it by index.
        /// </summary>
        private void ClearComboBoxControls(string nameStartsWith)
        {
            foreach (KeyValuePair<string, ControlStatus> pair in _registeredControls)
            {
                if (pair.Key.ToUpper().StartsWith(nameStartsWith.ToUpper()) && pair.Key.ToUpper().EndsWith("COMBOBOX"))
                {
                    ComboBox inputControl = ((ComboBox)pair.Value.GetControl());
                    if (inputControl.DataSource == null && !pair.Value.ValuesProtected)
                    {
                        inputControl.Items.Clear();
                        if (pair.Key.ToUpper().StartsWith("UXOUTPUT"))
                            inputControl.Items.Add(_createNewRaster);
                        // Resetting to -1 can raise SelectedIndexChanged on combos that had a
                        // selection.
                        inputControl.SelectedIndex = -1;
                    }
                }
            }
        }
        /// <summary>
        /// Saves each combo's displayed text in its Tag; it runs before ClearComboBoxControls, and
        /// InputComoBoxControlSelectItemWithTag undoes it afterwards.
        /// </summary>
        private void UpdateComboBoxControlTagWithSelectedItem(string nameStartsWith)
        {
            foreach (KeyValuePair<string, ControlStatus> pair in _registeredControls)
            {
                if (pair.Key.ToUpper().StartsWith(nameStartsWith.ToUpper()) && pair.Key.ToUpper().EndsWith("COMBOBOX"))
                {
                    ComboBox inputControl = ((ComboBox)pair.Value.GetControl());
                    inputControl.Tag = inputControl.Text;
                }
            }
        }
        /// <summary>
        /// A null Tag means nothing was saved, and the combo is left alone. Otherwise its text is
        /// set back, which selects the matching item when the rebuilt list has one.
        /// </summary>
        private void InputComoBoxControlSelectItemWithTag(string nameStartsWith)
        {
            foreach (KeyValuePair<string, ControlStatus> pair in _registeredControls)
            {
                if (pair.Key.ToUpper().StartsWith(nameStartsWith.ToUpper()) && pair.Key.ToUpper().EndsWith("COMBOBOX"))
                {
                    ComboBox inputControl = ((ComboBox)pair.Value.GetControl());
                    if (inputControl.Tag != null)
                        inputControl.Text = inputControl.Tag.ToString();
                }
            }
        }
        /// <summary>
        /// Appends one item to every registered combo whose key has both the prefix and the suffix,
        /// compared upper-cased; duplicates are not filtered. Example: prefix uxI with suffix
        /// LineComboBox reaches the four line combos on the two input tabs.
        /// </summary>
        private void AddItemToComboBoxControls(string startsWith, string inputItem, string endsWith)
        {
            foreach (KeyValuePair<string, ControlStatus> pair in _registeredControls)
            {
                if (pair.Key.ToUpper().StartsWith(startsWith.ToUpper()) && pair.Key.ToUpper().EndsWith(endsWith.ToUpper()))
                {
                    ((ComboBox)pair.Value.GetControl()).Items.Add(inputItem);
                }
            }
        }
        /// <summary>
        /// Called from the constructor after the first list build. Index 0 is the sentinel placed
        /// there by ClearComboBoxControls, so every output starts as computed, and every output
        /// check box is ticked.
        /// </summary>
        private void InitializeOutputControls()
        {
            foreach (KeyValuePair<string, ControlStatus> pair in _registeredControls)
            {
                if (pair.Key.ToUpper().StartsWith("UXOUTPUT"))
                {
                    if (pair.Key.ToUpper().EndsWith("COMBOBOX"))
                    {
                        ComboBox inputControl = ((ComboBox)pair.Value.GetControl());
                        inputControl.SelectedIndex = 0;
                    }
                    else if (pair.Key.ToUpper().EndsWith("CHECKBOX"))
                    {
                        CheckBox checkBox = (CheckBox)pair.Value.GetControl();
                        checkBox.Checked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Keys ending in FieldComboBox pick out the six mapping combos. Each is cleared, receives
        /// the same field list in order and is made visible.
        /// </summary>
        private void InitializeImportComboBoxControls(IList<string> fieldNames)
        {
            foreach (KeyValuePair<string, ControlStatus> pair in _registeredControls)
            {
                if (pair.Key.ToUpper().StartsWith("UXIMPORT") && pair.Key.ToUpper().EndsWith("FIELDCOMBOBOX"))
                {
                    ComboBox inputControl = ((ComboBox)pair.Value.GetControl());
                    inputControl.Items.Clear();
                    foreach (string fieldName in fieldNames)
                    {
                        inputControl.Items.Add(fieldName);
                    }
                    inputControl.Visible = true;
                }
            }
        }
        /// <summary>
        /// Validate the Imported layers is exist any conflicts.
        /// </summary>
        private void ValidateImportedLayers()
        {
            // The scenario id comes from event description, release type and reservoir condition.
            // Until the three yield a non-empty id, no output control is adjusted.
            string scenarioId = _activeProject.DatabaseService.GetScenariosModel().GetScenarioId(uxImportEventDescriptionComboBox.Text, uxImportReleaseTypeComboBox.Text, uxImportReservoirConditionComboBox.Text);

            if (scenarioId == null || string.IsNullOrEmpty(scenarioId)) return;

            UncheckImportedLayersCheckBox(scenarioId);
            
        }
        /// <summary>
        /// Acts only in the import workflow. It asks the database which cross-section fields are
        /// populated for the scenario and disables computed outputs that would depend on missing
        /// fields; outputs already pointing at an existing raster keep their boxes.
        /// </summary>
        private void UncheckImportedLayersCheckBox(string scenarioId)
        {
            if (!_isSMPDBKWorkflowEnabled)
            {
                DamBreachDataService.FieldPopulated hasXsIdField;
                DamBreachDataService.FieldPopulated hasXsStationField;
                DamBreachDataService.FieldPopulated hasWaterSurfaceField;
                DamBreachDataService.FieldPopulated hasPeakTimeField;
                DamBreachDataService.FieldPopulated hasArrivalTimeField;
                DamBreachDataService.FieldPopulated hasDurationField;

                _activeProject.DatabaseService.AreCrossSectionFieldsPopulated(scenarioId, out hasXsIdField, out hasXsStationField,
                                          out hasWaterSurfaceField, out hasPeakTimeField, out hasArrivalTimeField, out hasDurationField);

                // Without a populated ID field the per-field rules are skipped.
                // ConfigureOutputControls disables every computed output, and the method returns
                // before the residual check.
                if (hasXsIdField == DamBreachDataService.FieldPopulated.Not)
                {
                    ConfigureOutputControls();
                    return;
                }

                // Distance and velocity both depend on the stationing field, so one test governs
                // both boxes.
                if (hasXsStationField == DamBreachDataService.FieldPopulated.Not)
                {
                    DisableOutputCheckBox(uxOutputDistanceGridComboBox);
                    DisableOutputCheckBox(uxOutputVelocityGridComboBox);
                }
                else
                {
                    EnableOutputCheckBox(uxOutputDistanceGridComboBox, false);
                    EnableOutputCheckBox(uxOutputVelocityGridComboBox, false);
                }


                // Arrival depends only on the arrival time field.
                if (hasArrivalTimeField == DamBreachDataService.FieldPopulated.Not)
                {
                    DisableOutputCheckBox(uxOutputArrivalGridComboBox);
                }
                else
                {
                    EnableOutputCheckBox(uxOutputArrivalGridComboBox, false);
                }


                // Water surface and depth both rest on the water surface field.
                if (hasWaterSurfaceField == DamBreachDataService.FieldPopulated.Not)
                {
                    DisableOutputCheckBox(uxOutputWaterGridComboBox);
                    DisableOutputCheckBox(uxOutputDepthGridComboBox);
                }
                else
                {
                    EnableOutputCheckBox(uxOutputWaterGridComboBox, false);
                    EnableOutputCheckBox(uxOutputDepthGridComboBox, false);
                }

                // This DEM test runs after the water surface test, so the depth check box ends in
                // whatever state this step leaves.
                if (uxImportDemGridComboBox.Text == "" || uxImportDemZUnitComboBox.Text == "")
                {
                    DisableOutputCheckBox(uxOutputDepthGridComboBox);
                }
                else
                {
                    EnableOutputCheckBox(uxOutputDepthGridComboBox, false);
                }

                // Peak time depends on its own field alone.
                if (hasPeakTimeField == DamBreachDataService.FieldPopulated.Not)
                {
                    DisableOutputCheckBox(uxOutputPeakTimeGridComboBox);
                }
                else
                {
                    EnableOutputCheckBox(uxOutputPeakTimeGridComboBox, false);
                }


                // Duration depends on its own field alone.
                if (hasDurationField == DamBreachDataService.FieldPopulated.Not)
                {
                    DisableOutputCheckBox(uxOutputDurationGridComboBox);
                }
                else
                {
                    EnableOutputCheckBox(uxOutputDurationGridComboBox, false);
                }

                // The residual polygon is offered only when the inundation feature class holds
                // features for this scenario; a missing feature class also turns it off.
                IFeatureClass pDSInundationArFeatureClass = _activeProject.DatabaseService.OpenDSInundationArFeatureClass();
                if (pDSInundationArFeatureClass != null)
                {
                    IQueryFilter filter = new QueryFilterClass();
                    // Single quotes in the id are doubled for the SQL literal, so an id A'B
                    // becomes SCENAR_ID = 'A''B'.
                    filter.WhereClause = string.Format("{0} = '{1}'", "SCENAR_ID", scenarioId.Replace("'", "''"));
                    if (pDSInundationArFeatureClass.FeatureCount(filter) == 0)
                    {
                        uxOutputResidualRiskPolygonCheckBox.Checked = false;
                        uxOutputResidualRiskPolygonCheckBox.Enabled = false;
                    }
                    else
                    {
                        uxOutputResidualRiskPolygonCheckBox.Enabled = true;
                    }
                }
                else
                {
                    uxOutputResidualRiskPolygonCheckBox.Checked = false;
                    uxOutputResidualRiskPolygonCheckBox.Enabled = false;
                }
            }            
        }        
        /// <summary>
        /// Acts only when the combo reads Create A New Raster. The paired check box key is rebuilt
        /// from the combo name, and a missing entry or control is skipped.
        /// </summary>
        private void DisableOutputCheckBox(ComboBox cbo)
        {
            if (cbo.Text == _createNewRaster)
            {
                ControlStatus maybeControl;
                CheckBox checkBox;
                _registeredControls.TryGetValue("uxOutput" + cbo.Name.Replace("uxOutput", "").Replace("ComboBox", "") + "CheckBox", out maybeControl);
                if (maybeControl != null)
                {
                    if (maybeControl.GetControl() != null)
                    {
                        checkBox = (CheckBox)maybeControl.GetControl();
                        checkBox.Checked = false;
                        checkBox.Enabled = false;
                    }
                }
            }
        }
        /// <summary>
        /// Enables the paired check box without ticking it; a missing registry entry or control is
        /// skipped.
        /// </summary>
        private void EnableOutputCheckBox(ComboBox cbo, bool checkImportedLayer)
        {            
            ControlStatus maybeControl;
            CheckBox checkBox;
            _registeredControls.TryGetValue("uxOutput" + cbo.Name.Replace("uxOutput", "").Replace("ComboBox", "") + "CheckBox", out maybeControl);
            if (maybeControl != null)
            {
                if (maybeControl.GetControl() != null)
                {
                    checkBox = (CheckBox)maybeControl.GetControl();
                    checkBox.Enabled = true;
                }
            }            
        }
        private void uxImportLayerButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A null id ends the import. An empty or blank id is returned unchanged by
                // AddScenarioIdToScenarioTable and does not stop it here.
                string scenarioId = AddScenarioIdToScenarioTable();                
                
                if (scenarioId == null)
                    return;

                // The model type text is stored on the project before any layer is imported.
                _activeProject.ModelType = uxImportModelTypeTextBox.Text;

                IFeatureLayer featureLayer;
                //1d model data file import

                if (uxImportCrossSectionLineComboBox.Text != "")
                {
                    // Cross sections are imported with the six mapped field names and the scenario
                    // id. Each layer is imported only when its combo has a pick, in the order
                    // cross sections, river, inundation.
                    featureLayer = (IFeatureLayer)GetLayerFromComboBox(uxImportCrossSectionLineComboBox);
                    if (ImportHelper.ImportCrossSectionFeatureClass(featureLayer.FeatureClass, uxImportXSIDFieldComboBox.Text, uxImportXSStationingFieldComboBox.Text,
                        uxImportWSEFieldComboBox.Text, uxImportPeakTimeFieldComboBox.Text, uxImportArrivalTimeFieldComboBox.Text, uxImportDurationFieldComboBox.Text, scenarioId, "") == false)
                    {
                        // A failed import drops the scenario id from the shared scenario list and
                        // stops. Layers imported before the failure are kept.
                        _scenarios.Remove(scenarioId);
                        return;
                    }                  
                }

                if (uxImportRiverLineComboBox.Text != "")
                {
                    featureLayer = (IFeatureLayer)GetLayerFromComboBox(uxImportRiverLineComboBox);
                    if (ImportHelper.ImportRiverFeatureClass(featureLayer.FeatureClass) == false)
                    {
                        _scenarios.Remove(scenarioId);
                        return;
                    }
                }

                if (uxImportInundationPolygonComboBox.Text != "")
                {
                    featureLayer = (IFeatureLayer)GetLayerFromComboBox(uxImportInundationPolygonComboBox);
                    if (ImportHelper.ImportInundationFeatureClass(featureLayer.FeatureClass, scenarioId) == false)
                    {
                        _scenarios.Remove(scenarioId);
                        return;
                    }
                }

                // After success, the output check boxes are re-evaluated against the data just
                // imported.
                ProcessStatusEvent(sender, new ProcessStatusEventArgs("Import Layers",ProcessStatus.Completed, "completed"));
                ValidateImportedLayers();
            }
            catch (Exception ex)
            {
                ProcessStatusEvent(sender, new ProcessStatusEventArgs("Import Layers", ProcessStatus.Failed, ex.Message));
            }
        }        
        private void uxCreateRiskMapProducts_Click(object sender, EventArgs e)
        {
            try
            {
                #region Prepare SpatialAnalyst 3DAnalyst.                
                // Both extensions are enabled before any raster work.
                ExtensionHelper.EnableExtension("3D Analyst");
                ExtensionHelper.EnableExtension("Spatial Analyst");
                #endregion
                // The message box blocks until it is dismissed, so processing starts only
                // afterwards.
                MessageBox.Show("Creating Risk MAP datasets may take an hour or more to process for large studies, GeoDam-BREACH will notify user when these datasets have been successfully created.",
                    "BRAROTRA GeoDamBreach");
                // The import workflow registers and activates the scenario built from the three
                // descriptors; the SMPDBK workflow activates the one picked in the scenario combo.
                if (!_isSMPDBKWorkflowEnabled)
                {
                    _activeProject.ModelType = uxImportModelTypeTextBox.Text;
                    AddScenarioIdToScenarioTable();
                }
                else
                    _activeProject.ActivateScenario(uxInputScenarioComboBox.Text);
                IProductService productService;
                // The cross-section collection and ProductService are built only when some grid is
                // to be computed. Imports and the residual polygon do not need them, and
                // productService stays null otherwise.
                if (WantToCreateRiskMapRasters())
                {
                    if (_isSMPDBKWorkflowEnabled)
                    {
                        // The picked scenario id is written onto the active scenario model before
                        // the collection is built from it.
                        _activeProject.ActiveScenarioModel.ScenarID = uxInputScenarioComboBox.Text;
                        _xsCollection = CrossSectionCollectionHelper.CreateCrossSectionCollection(_activeProject.ActiveScenarioModel.ScenarID);
                    }                                        
                    else
                        _xsCollection = CrossSectionCollectionHelper.CreateCrossSectionCollection(_activeProject.ActiveScenarioModel.ScenarID);

                    // These checks throw on the first missing value, so a run that fails them
                    // stops before any product is written.
                    CheckIfRiskMapRastersCanBeCreated();
                    CheckIfWaterGridCanBeCreated();
                    CheckIfDepthGridCanBeCreated();
                    CheckIfArrivalGridCanBeCreated();
                    CheckIfVelocityGridCanBeCreated();
                    CheckIfPeakTimeGridCanBeCreated();
                    CheckIfDistanceGridCanBeCreated();
                    CheckIfDurationGridCanBeCreated();

                    // The DEM and Z unit come from the tab of the active workflow. The unit is
                    // stored on the project and passed to ProductService with the DEM raster.
                    IRasterLayer demLayer;
                    if (_isSMPDBKWorkflowEnabled)
                    {
                        demLayer = (IRasterLayer)GetLayerFromComboBox(uxInputDemGridComboBox);
                        _activeProject.DemZUnit = uxInputDemZUnitComboBox.Text;
                    }                        
                    else 
                    {
                        demLayer = (IRasterLayer)GetLayerFromComboBox(uxImportDemGridComboBox);
                        _activeProject.DemZUnit = uxImportDemZUnitComboBox.Text;
                    }                        

                    // Computed grids are written under a temporary output path obtained from
                    // StudyManager.
                    string outputWorkspaceFilePath = StudyManager.GetTemporaryOutputPath();
                    productService = new ProductService(_xsCollection, (IGeoDataset)demLayer.Raster, _activeProject.DemZUnit, outputWorkspaceFilePath);
                }
                else
                {
                    productService = null;
                }

                this.Cursor = Cursors.WaitCursor;
                // Progress runs from 1 to 8: one step after the residual polygon and one after
                // each grid except the last, so 1 + 7 = 8 reaches the maximum exactly. The bar
                // returns to 0 at the end.
                _riskMapProductsCount = 0;
                uxOutputToolStripProgressBar.Maximum = 8;
                uxOutputToolStripProgressBar.Value = 1;

                //if checkbox is checked, then create a new Risk MAP feature class.
                if (_isSMPDBKWorkflowEnabled &&uxInputFldHazARPolygonComboBox.Text != "" && uxOutputResidualRiskPolygonCheckBox.Checked || 
                            !_isSMPDBKWorkflowEnabled && uxImportDFIRMFloodHazardLayerComboBox.Text != "" && uxOutputResidualRiskPolygonCheckBox.Checked)
                {
                    // The residual polygon is built when the box is ticked and the active
                    // workflow's flood hazard combo has a pick. Names keep only the part after any
                    // group prefix, so G::L becomes L before GetFirstFeatureLayerByName looks it
                    // up.
                    string inundationLayerName;
                    if (_isSMPDBKWorkflowEnabled)
                        inundationLayerName = uxInputInundationPolygonComboBox.Text;
                    else
                        inundationLayerName = uxImportInundationPolygonComboBox.Text;
                    if (inundationLayerName.Contains("::"))
                        inundationLayerName = inundationLayerName.Substring(inundationLayerName.IndexOf("::") + 2);

                    string floodHazardLayerName;
                    if (_isSMPDBKWorkflowEnabled)
                        floodHazardLayerName = this.uxInputFldHazARPolygonComboBox.Text;
                    else
                        floodHazardLayerName = uxImportDFIRMFloodHazardLayerComboBox.Text;
                    if (floodHazardLayerName.Contains("::"))
                        floodHazardLayerName = floodHazardLayerName.Substring(floodHazardLayerName.IndexOf("::") + 2);

                    IFeatureClass inundationFeatureClass = LayerManager.GetFirstFeatureLayerByName(inundationLayerName).FeatureClass;
                    IFeatureClass fldHazardAreaFeatureClass = LayerManager.GetFirstFeatureLayerByName(floodHazardLayerName).FeatureClass;

                    uxStatusToolStripStatusLabel.Text = "Populate residual risk feature class";

                    ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Started, "Populate residual risk feature class"));                     
                    // Fills the residual risk feature class from the inundation and flood hazard
                    // feature classes, then adds the result to the map.
                    ProductService.PopulateResidualRiskFeatureClass(inundationFeatureClass, fldHazardAreaFeatureClass);

                    ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Succeeded, "Populate residual risk feature class"));                    
                    LayerManager.AddLayer(_activeProject.DatabaseService.OpenResidualRiskFeatureClass());

                }               
                uxOutputToolStripProgressBar.Value += 1;
            
                //generating water surface
                if (uxOutputWaterGridCheckBox.Checked)
                {
                    uxStatusToolStripStatusLabel.Text = "Create water grid";                                            
                    // Each grid follows one pattern. A ticked box with Create A New Raster
                    // computes the grid through productService; any other pick copies the chosen
                    // raster layer in as DAM_<product>_<scenario id>, for example DAM_WSE_
                    // followed by the active scenario id. productService is set whenever this
                    // create branch runs, because the same condition made
                    // WantToCreateRiskMapRasters return true.
                    if (uxOutputWaterGridComboBox.Text == _createNewRaster)
                    {
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets",ProcessStatus.Started, "Create water grid"));
                        productService.CreateWaterSurfaceElevationRaster();
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Succeeded, "Create water grid"));                        
                    }
                    else
                    {
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Started, "Import water grid"));                        
                        ImportHelper.ImportRaster("DAM_WSE_" + _activeProject.ActiveScenarioModel.ScenarID, ((IRasterLayer)GetLayerFromComboBox(uxOutputWaterGridComboBox)).Raster);
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Succeeded, "Import water grid"));                        
                    }
                    // Counts each handled grid, whether computed or imported.
                    _riskMapProductsCount++;
                }
                uxOutputToolStripProgressBar.Value += 1;
                //generating depth raster
                if (uxOutputDepthGridCheckBox.Checked)
                {
                    uxStatusToolStripStatusLabel.Text = "Create depth grid"; 
                    if (uxOutputDepthGridComboBox.Text == _createNewRaster)
                    {
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Started, "Create depth grid"));                        
                        productService.CreateDepthRaster();
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Succeeded, "Create depth grid"));                        
                    }
                    else
                    {
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Started, "Import depth grid"));
                        ImportHelper.ImportRaster("DAM_Depth_" + _activeProject.ActiveScenarioModel.ScenarID, ((IRasterLayer)GetLayerFromComboBox(uxOutputDepthGridComboBox)).Raster);
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Succeeded, "Import depth grid"));                        
                    }
                    _riskMapProductsCount++;
                }
                uxOutputToolStripProgressBar.Value += 1;
                //generating arrival raster
                if (uxOutputArrivalGridCheckBox.Checked)
                {
                    uxStatusToolStripStatusLabel.Text = "Create arrival grid"; 
                    if (uxOutputArrivalGridComboBox.Text == _createNewRaster)
                    {
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Started, "Create arrival grid"));                        
                        productService.CreateArrivalTimeRaster();
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Succeeded, "Create arrival grid"));                        
                    }
                    else
                    {
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Started, "Import arrival grid"));
                        ImportHelper.ImportRaster("DAM_Arrival_" + _activeProject.ActiveScenarioModel.ScenarID, ((IRasterLayer)GetLayerFromComboBox(uxOutputArrivalGridComboBox)).Raster);
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Succeeded, "Import arrival grid"));                        
                    }
                    _riskMapProductsCount++;
                }
                uxOutputToolStripProgressBar.Value += 1;
                //generating velocity raster
                if (uxOutputVelocityGridCheckBox.Checked)
                {
                    uxStatusToolStripStatusLabel.Text = "Create velocity grid"; 
                    if (uxOutputVelocityGridComboBox.Text == _createNewRaster)
                    {
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Started, "Create velocity grid"));
                        // Velocity output names depend on the workflow: DAM_CEL_ in the SMPDBK
                        // workflow, matching its Flood Celerity Grid label, and DAM_VEL_
                        // otherwise.
                        if (_isSMPDBKWorkflowEnabled)
                        {
                            productService.CreateVelocityRaster("DAM_CEL_" + _activeProject.ActiveScenarioModel.ScenarID);
                        }                            
                        else
                        {
                            productService.CreateVelocityRaster("DAM_VEL_" + _activeProject.ActiveScenarioModel.ScenarID);                            
                        }                            
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Succeeded, "Create velocity grid"));
                    }
                    else
                    {
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Started, "Import velocity grid"));
                        if (_isSMPDBKWorkflowEnabled)
                        {
                            ImportHelper.ImportRaster("DAM_CEL_" + _activeProject.ActiveScenarioModel.ScenarID, ((IRasterLayer)GetLayerFromComboBox(uxOutputVelocityGridComboBox)).Raster);
                        }                           
                        else
                        {
                            ImportHelper.ImportRaster("DAM_VEL_" + _activeProject.ActiveScenarioModel.ScenarID, ((IRasterLayer)GetLayerFromComboBox(uxOutputVelocityGridComboBox)).Raster);                            
                        }                          
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Succeeded, "Import velocity grid"));                        
                    }
                    _riskMapProductsCount++;
                }
                uxOutputToolStripProgressBar.Value += 1;
                //generating time to max raster
                if (uxOutputPeakTimeGridCheckBox.Checked)
                {
                    uxStatusToolStripStatusLabel.Text = "Create peak time grid";
                    if (uxOutputPeakTimeGridComboBox.Text == _createNewRaster)
                    {
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Started, "Create peak time grid"));                        
                        productService.CreatePeakTimeRaster();
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Succeeded, "Create peak time grid"));                        
                    }
                    else
                    {
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Started, "Import peak time grid"));
                        ImportHelper.ImportRaster("DAM_Peak_" + _activeProject.ActiveScenarioModel.ScenarID, ((IRasterLayer)GetLayerFromComboBox(uxOutputPeakTimeGridComboBox)).Raster);
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Succeeded, "Import peak time grid"));                        
                    }
                    _riskMapProductsCount++;
                }
                uxOutputToolStripProgressBar.Value += 1;
                //generating distance raster
                if (uxOutputDistanceGridCheckBox.Checked)
                {
                    uxStatusToolStripStatusLabel.Text = "Create distance grid";
                    if (uxOutputDistanceGridComboBox.Text == _createNewRaster)
                    {
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Started, "Create distance grid"));
                        productService.CreateDistanceRaster();
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Succeeded, "Create distance grid"));                        
                    }
                    else
                    {
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Started, "Import distance grid"));
                        ImportHelper.ImportRaster("DAM_Dist_" + _activeProject.ActiveScenarioModel.ScenarID, ((IRasterLayer)GetLayerFromComboBox(uxOutputDistanceGridComboBox)).Raster);
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Succeeded, "Import distance grid"));                        
                    }
                    _riskMapProductsCount++;
                }
                uxOutputToolStripProgressBar.Value += 1;
                //generating inundation duration raster
                if (uxOutputDurationGridCheckBox.Checked)
                {
                    uxStatusToolStripStatusLabel.Text = "Create duration grid";
                    if (uxOutputDurationGridComboBox.Text == _createNewRaster)
                    {
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Create duration grid", ProcessStatus.Started, "Risk MAP datasets"));                        
                        productService.CreateInundationDurationRaster();
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Create duration grid", ProcessStatus.Succeeded, "Risk MAP datasets"));                        
                    }
                    else
                    {
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Import duration grid", ProcessStatus.Started, "Risk MAP datasets"));
                        ImportHelper.ImportRaster("DAM_FID_" + _activeProject.ActiveScenarioModel.ScenarID, ((IRasterLayer)GetLayerFromComboBox(uxOutputDurationGridComboBox)).Raster);
                        ProcessStatusEvent(sender, new ProcessStatusEventArgs("Import duration grid", ProcessStatus.Succeeded, "Risk MAP datasets"));                        
                    }
                    _riskMapProductsCount++;
                }

                uxOutputToolStripProgressBar.Value = 0;
                // The scenario and model results tables are added to the document as standalone
                // tables once the products are done.
                LayerManager.AddStandAloneTable(ArcMap.Document, _activeProject.DatabaseService.OpenScenarioTable());
                LayerManager.AddStandAloneTable(ArcMap.Document, _activeProject.DatabaseService.OpenDamsXsMdlResultsTable());

                this.Cursor = Cursors.Default;
                LayerManager.RefreshMap();
                // The Completed message carries the product count as its text.
                ProcessStatusEvent(sender, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Completed, _riskMapProductsCount.ToString()));
                uxStatusToolStripStatusLabel.Text = "Completed...";
            }
            catch (Exception ex)
            {
                // Any exception ends the run here: the cursor is restored and the failure is
                // reported. Products made before the failure remain in place.
                this.Cursor = Cursors.Default;
                uxStatusToolStripStatusLabel.Text = "Failed...";
                ProcessStatusEvent(ex, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Failed, ex.Message));
            }            
        }
        /// <summary>
        /// Store the scenario 
        /// </summary>
        /// <returns></returns>
        private string AddScenarioIdToScenarioTable()
        {
            // Builds the id from the three import descriptors. Null or blank ids are returned
            // unchanged, without touching any table or activating anything.
            string scenarioId = _activeProject.DatabaseService.GetScenariosModel().GetScenarioId(uxImportEventDescriptionComboBox.Text, uxImportReleaseTypeComboBox.Text, uxImportReservoirConditionComboBox.Text);
            
            if (scenarioId == null || string.IsNullOrEmpty(scenarioId.Trim())) return scenarioId;
            // Takes the scenario combo's bound list, so a new id becomes part of that list. Ids
            // already in it skip the table work and are only activated.
            _scenarios = (IList<string>)uxInputScenarioComboBox.DataSource;
            if (!_scenarios.Contains(scenarioId))
            {
                _scenarios.Add(scenarioId);
                // A new id equal to the active scenario's id updates that scenario in the
                // scenarios model. Any other new id adds a row built from the descriptors and
                // becomes the active scenario.
                if (_activeProject.ActiveScenarioModel != null && _activeProject.ActiveScenarioModel.ScenarID == scenarioId)
                {
                    _activeProject.DatabaseService.GetScenariosModel().Update(_activeProject.ActiveScenarioModel);
                }
                else
                {
                    _activeProject.DatabaseService.PopulateScenarioTable(uxImportEventDescriptionComboBox.Text, uxImportReleaseTypeComboBox.Text, uxImportReservoirConditionComboBox.Text, "");

                    //add scenario into project
                    _activeProject.ActiveScenarioModel = _activeProject.GetScenariosModel().GetSenarioByID(scenarioId);
                }                                
            }
            // Every non-blank id is activated, whether it is new or already listed.
            _activeProject.ActivateScenario(scenarioId);
            return scenarioId;
        }

        /// <summary>
        /// True when some ticked output reads Create A New Raster; the first such pair ends the
        /// scan.
        /// </summary>
        private bool WantToCreateRiskMapRasters()
        {
            if (uxOutputWaterGridCheckBox.Checked && uxOutputWaterGridComboBox.Text == _createNewRaster)
                return true;
            if (uxOutputDepthGridCheckBox.Checked && uxOutputDepthGridComboBox.Text == _createNewRaster)
                return true;
            if (uxOutputArrivalGridCheckBox.Checked && uxOutputArrivalGridComboBox.Text == _createNewRaster)
                return true;
            if (uxOutputVelocityGridCheckBox.Checked && uxOutputVelocityGridComboBox.Text == _createNewRaster)
                return true;
            if (uxOutputPeakTimeGridCheckBox.Checked && uxOutputPeakTimeGridComboBox.Text == _createNewRaster)
                return true;
            if (uxOutputDistanceGridCheckBox.Checked && uxOutputDistanceGridComboBox.Text == _createNewRaster)
                return true;
            if (uxOutputDurationGridCheckBox.Checked && uxOutputDurationGridComboBox.Text == _createNewRaster)
                return true;
            return false;
        }
        /// <summary>
        /// Mirror of the check above: true when some ticked output holds any text other than the
        /// sentinel, including an empty text.
        /// </summary>
        private bool WantToImportRiskMapRasters()
        {
            if (uxOutputWaterGridCheckBox.Checked && uxOutputWaterGridComboBox.Text != _createNewRaster)
                return true;
            if (uxOutputDepthGridCheckBox.Checked && uxOutputDepthGridComboBox.Text != _createNewRaster)
                return true;
            if (uxOutputArrivalGridCheckBox.Checked && uxOutputArrivalGridComboBox.Text != _createNewRaster)
                return true;
            if (uxOutputVelocityGridCheckBox.Checked && uxOutputVelocityGridComboBox.Text != _createNewRaster)
                return true;
            if (uxOutputPeakTimeGridCheckBox.Checked && uxOutputPeakTimeGridComboBox.Text != _createNewRaster)
                return true;
            if (uxOutputDistanceGridCheckBox.Checked && uxOutputDistanceGridComboBox.Text != _createNewRaster)
                return true;
            if (uxOutputDurationGridCheckBox.Checked && uxOutputDurationGridComboBox.Text != _createNewRaster)
                return true;
            return false;
        }
        /// <summary>
        /// Precondition for any computed grid: the collection must not be empty, and each cross
        /// section needs a flood elevation, with NaN marking a missing value. The exception names
        /// the first cross section that fails.
        /// </summary>
        private void CheckIfRiskMapRastersCanBeCreated()
        {
            if (WantToCreateRiskMapRasters())
            {
                if (_xsCollection.Count == 0)
                    throw new Exception("No associated results found for the Scenario " + _activeProject.ActiveScenarioModel.ScenarID);
                for (int i = 0; i < _xsCollection.Count; i++)
                {
                    CrossSectionModel cross = (CrossSectionModel)_xsCollection[i];
                    if (double.IsNaN(cross.FloodElevation))
                        throw new Exception(string.Format("Cannot create Risk MAP datasets because no flood elevation found for cross section {0}.", cross.ID));
                }
            }
        }
        private void CheckIfWaterGridCanBeCreated()
        {
            if (uxOutputWaterGridCheckBox.Checked)
            {
                if (uxOutputWaterGridComboBox.Text == _createNewRaster)
                {
                }
            }
        }
        private void CheckIfDepthGridCanBeCreated()
        {
            if (uxOutputDepthGridCheckBox.Checked)
            {
                if (uxOutputDepthGridComboBox.Text == _createNewRaster)
                {
                }
            }
        }

        /// <summary>
        /// A computed arrival grid needs time to flood at every cross section; the first NaN aborts
        /// the run.
        /// </summary>
        private void CheckIfArrivalGridCanBeCreated()
        {
            if (uxOutputArrivalGridCheckBox.Checked)
            {
                if (uxOutputArrivalGridComboBox.Text == _createNewRaster)
                {
                    for (int i = 0; i < _xsCollection.Count; i++)
                    {
                        CrossSectionModel cross = (CrossSectionModel)_xsCollection[i];
                        if (double.IsNaN(cross.TimeToFlood))
                            throw new Exception(string.Format(
                                "Cannot create the arrival time raster because cross section {0} doesn't have time to flood.", cross.ID));

                    }
                }
            }
        }

        /// <summary>
        /// A computed velocity grid needs both distance from the break point and time to max depth
        /// at each cross section. Distance is tested first, so a section missing both is reported
        /// for distance.
        /// </summary>
        private void CheckIfVelocityGridCanBeCreated()
        {
            if (uxOutputVelocityGridCheckBox.Checked)
            {
                if (uxOutputVelocityGridComboBox.Text == _createNewRaster)
                {
                    for (int i = 0; i < _xsCollection.Count; i++)
                    {
                        CrossSectionModel cross = (CrossSectionModel)_xsCollection[i];
                        if (double.IsNaN(cross.DistanceFromBreakPoint))
                            throw new Exception(string.Format(
                                "Cannot create the velocity raster because cross section {0} doesn't have distance from break point.", cross.ID));
                        if (double.IsNaN(cross.TimeToMaxDepth))
                            throw new Exception(string.Format(
                                "Cannot create the velocity raster because cross section {0} doesn't have time to max depth.", cross.ID));

                    }
                }
            }
        }
        /// <summary>
        /// A computed peak time grid needs time to max depth at every cross section.
        /// </summary>
        private void CheckIfPeakTimeGridCanBeCreated()
        {
            if (uxOutputPeakTimeGridCheckBox.Checked)
            {
                if (uxOutputPeakTimeGridComboBox.Text == _createNewRaster)
                {
                    for (int i = 0; i < _xsCollection.Count; i++)
                    {
                        CrossSectionModel cross = (CrossSectionModel)_xsCollection[i];
                        if (double.IsNaN(cross.TimeToMaxDepth))
                            throw new Exception(string.Format(
                                "Cannot create the peak time raster because cross section {0} doesn't have time to max depth.", cross.ID));

                    }
                }
            }
        }

        /// <summary>
        /// A computed distance grid needs distance from the break point at every cross section.
        /// </summary>
        private void CheckIfDistanceGridCanBeCreated()
        {
            if (uxOutputDistanceGridCheckBox.Checked)
            {
                if (uxOutputDistanceGridComboBox.Text == _createNewRaster)
                {
                    for (int i = 0; i < _xsCollection.Count; i++)
                    {
                        CrossSectionModel cross = (CrossSectionModel)_xsCollection[i];
                        if (double.IsNaN(cross.DistanceFromBreakPoint))
                            throw new Exception(string.Format(
                                "Cannot create the distance raster because cross section {0} doesn't have distance from break point.", cross.ID));

                    }
                }
            }
        }
        /// <summary>
        /// A computed duration grid needs inundation duration at every cross section.
        /// </summary>
        private void CheckIfDurationGridCanBeCreated()
        {
            if (uxOutputDurationGridCheckBox.Checked)
            {
                if (uxOutputDurationGridComboBox.Text == _createNewRaster)
                {
                    for (int i = 0; i < _xsCollection.Count; i++)
                    {
                        CrossSectionModel cross = (CrossSectionModel)_xsCollection[i];
                        if (double.IsNaN(cross.InundationDuration))
                            throw new Exception(string.Format(
                                "Cannot create the inundation duration raster because cross section {0} doesn't have inundation duration.", cross.ID));

                    }
                }
            }
        }
        #endregion

    }
}
