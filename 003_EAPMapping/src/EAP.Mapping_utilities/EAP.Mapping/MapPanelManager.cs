/*
 * Runs a flood-map workflow inside ArcMap. Preferences are read once in the constructor, and Init
 * or Load then check them and the current document. OpenMapDocument copies the map files to an
 * output folder and opens the layout variant for the map scale. Callers can then add or clear
 * callout graphics, set PanelExtent to build a panel grid, or call CreateMapBook to export a PDF;
 * the last two run external Python scripts behind a progress dialog. Results reach the UI only
 * through MPStatusEvent and MPErrorEvent, and _success carries a script run's outcome back to the
 * dialog method that started it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Catalog;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geometry;
using ArcMap = BradaVik.ArcMap;

namespace EAP.Mapping
{
    public partial class MapPanelManager
    {
        #region Members
        /// <summary>
        /// Filled by the constructor; if that failed, _constructionError is set, and Initialize
        /// checks the flag before anything reads this.
        /// </summary>
        private Preferences _preferences;
        private MapPanelInput _mpInput;
        private bool _constructionError;
        /// <summary>
        /// Reset to false before each dialog run and set true only by the Python runners once a
        /// command has been issued; the dialog methods read it to choose between status and error.
        /// </summary>
        private bool _success;
        private IDocumentEvents_Event m_docEvents;
        #endregion

        #region Events
        public event EventHandler<MPErrorEventArgs> MPErrorEvent;
        /// <summary>
        /// Copying the delegate to a local first keeps a handler removed between the null check and
        /// the call from causing a null reference.
        /// </summary>
        public void OnMPErrorEvent(MPErrorEventArgs e)
        {
            EventHandler<MPErrorEventArgs> handler = MPErrorEvent;
            if (handler != null)
                handler(this, e);
        }

        public event EventHandler<MPStatusEventArgs> MPStatusEvent;
        public void OnMPStatusEvent(string val)
        {
            EventHandler<MPStatusEventArgs> handler = MPStatusEvent;
            if (handler != null)
                handler(this, new MPStatusEventArgs(val));
        }
        #endregion

        #region Properties
        private string _outputFolder = string.Empty;
        private List<string> _layouts = new List<string>();
        private string _selectedLayout = string.Empty;
        private List<int> _mapScales = new List<int>();
        /// <summary>
        /// Starts at 12000, which falls in the middle band that picks the M document; Initialize
        /// overwrites it from preferences.
        /// </summary>
        private int _selectedMapScale = 12000;
        private string _mapTitle = string.Empty;
        /// <summary>
        /// Set only through PanelExtent; GenerateMapPanels both reads and expands this same
        /// envelope object.
        /// </summary>
        private IEnvelope _panelExtent;

        public MapPanelInput MapPanelWindow
        {
            set { _mpInput = value; }
            get { return _mpInput; }
        }

        public MapPanelManager()
        {

            // No handler can be attached before the constructor returns, so the event raised here
            // reaches nobody; the flag makes Initialize raise the same error again when Init or
            // Load is called.
            try
            {
                _preferences = new Preferences();
            }
            catch (Exception)
            {
                _constructionError = true;
                OnMPErrorEvent(new MPErrorEventArgs(new IOException("Error reading preferences.  Please contact system support.")));
                return;
            }
        }

        /// <summary>
        /// If the saved output folder still exists, it is reopened with the saved layout; otherwise
        /// folder and layout are blanked so the window starts empty. Either way the shared input
        /// window is linked back to this manager and shown above other windows.
        /// </summary>
        public void Init()
        {
            if (!Initialize())
                return;

            if (System.IO.Directory.Exists(_preferences.OutputLocation))
            {
                bool success = OpenMapDocument(_preferences.OutputLocation, _preferences.SelectedLayout);
                if (!success)
                    return;
            }
            else
            {
                _outputFolder = string.Empty;
                _selectedLayout = string.Empty;
            }

            _mpInput = MapPanelInput.Instance;
            _mpInput.MpManager = this;
            _mpInput.TopMost = true;
            _mpInput.Show();
        }

        /// <summary>
        /// Uses values supplied by the caller: the folder must exist and the trimmed layout must be
        /// in the preference list, or an error event is raised and nothing opens. The input window
        /// is linked but not shown.
        /// </summary>
        public void Load(string outputLocation, string selectedLayout)
        {
            if (!Initialize())
                return;

            if (!System.IO.Directory.Exists(outputLocation))
            {
                OnMPErrorEvent(new MPErrorEventArgs(new DirectoryNotFoundException(outputLocation + " not found.  Please try again.")));
                return;
            }
            // The match is exact and case-sensitive after trimming; e.g. ' 8x11 ' matches an entry
            // '8x11', but '8X11' does not.
            if (!_layouts.Contains(selectedLayout.Trim()))
            {
                OnMPErrorEvent(new MPErrorEventArgs(new ArgumentException(selectedLayout + " is not supported.  Please try again.")));
                return;
            }
            
            bool success = OpenMapDocument(outputLocation, selectedLayout.Trim());
            if (!success)
                return;           
            
            if(_mpInput == null)
                _mpInput = MapPanelInput.Instance;
            _mpInput.MpManager = this;
        }

        /// <summary>
        /// Follows the same checks and steps as the two-argument Load.
        /// </summary>
        public void Load(IApplication app, string outputLocation, string selectedLayout)
        {
            if (!Initialize())
                return;

            if (!System.IO.Directory.Exists(outputLocation))
            {
                OnMPErrorEvent(new MPErrorEventArgs(new DirectoryNotFoundException(outputLocation + " not found.  Please try again.")));
                return;
            }
            if (!_layouts.Contains(selectedLayout.Trim()))
            {
                OnMPErrorEvent(new MPErrorEventArgs(new ArgumentException(selectedLayout + " is not supported.  Please try again.")));
                return;
            }

            bool success = OpenMapDocument(outputLocation, selectedLayout.Trim());
            if (!success)
                return;

            if (_mpInput == null)
                _mpInput = MapPanelInput.Instance;

            _mpInput.MpManager = this;
        }

        /// <summary>
        /// Must run before OpenMapDocument because it supplies _selectedMapScale and _mapTitle,
        /// which that method uses to pick and title the document. The lists are copied, so callers
        /// editing Layouts or MapScales do not change the preference lists.
        /// </summary>
        private bool Initialize()
        {
            if (_constructionError)
            {
                OnMPErrorEvent(new MPErrorEventArgs(new IOException("Error reading preferences.  Please contact system support.")));
                return false;
            }

            IDocument doc = ArcMap.Document as IDocument;
            // Later steps save the current document in place, so a document titled 'Untitled' is
            // refused; the test is an exact string match.
            if (doc.Title == "Untitled")
            {
                OnMPErrorEvent(new MPErrorEventArgs(new IOException("Cannot start with an 'Untitled' map document.  Save the current untitled document using another name and then try again.")));
                return false;
            }

            _layouts = new List<string>(_preferences.Layouts);
            _mapScales = new List<int>(_preferences.MapScales);
            _selectedMapScale = _preferences.SelectedMapScale;
            _mapTitle = _preferences.MapTitle;
            return true;
        }

        /// <summary>
        /// Records folder and layout in both fields and preferences, copies the map files into the
        /// folder, opens the copy for the current scale band, sets its title and saves. Returns
        /// true on every path that completes; exceptions from these calls propagate to the caller.
        /// </summary>
        public bool OpenMapDocument(string outputLocation, string selectedLayout)
        {
            SetUpDocumentEvent(ArcMap.Document as IDocument);

            //save output location and selected layout in properties & Preferences
            _outputFolder = outputLocation;
            _preferences.OutputLocation = outputLocation;
            _selectedLayout = selectedLayout;
            _preferences.SelectedLayout = selectedLayout;

            //copy all map files to output folder
            string srcFolder = Utilities.GetAssemblyDirectoryMapFilesPath();
            // OutputFolder reads _outputFolder, so that field must be set above before this copy.
            Utilities.CopyFilesToFolder(srcFolder, OutputFolder);

            //open selected MXD from output folder
            string mxdToOpen = string.Empty;
            // Scale bands pick the file suffix: below 12000 uses L, above 24000 uses H, and 12000
            // to 24000 inclusive uses M. E.g. layout '11x17' at 24000 opens '11x17M.mxd', and at
            // 25000 opens '11x17H.mxd'; the three tests never overlap.
            if (_selectedMapScale < 12000)
                mxdToOpen = Path.Combine(OutputFolder, SelectedLayout + "L.mxd");
            if (_selectedMapScale > 24000)
                mxdToOpen = Path.Combine(OutputFolder, SelectedLayout + "H.mxd");
            if ((_selectedMapScale >= 12000) & (_selectedMapScale <= 24000))
                mxdToOpen = Path.Combine(OutputFolder, SelectedLayout + "M.mxd");

            ArcMap.Application.OpenDocument(mxdToOpen);

            //update map title from Preferences
            IDocumentInfo docInfo = ArcMap.Document as IDocumentInfo;
            docInfo.DocumentTitle = _mapTitle;

            //save the map document
            ArcMap.Application.SaveDocument(null);

            StopDocumentEvent(ArcMap.Document as IDocument);

            return true;
        }

        public string OutputFolder
        {
            get { return _outputFolder; }
        }

        public List<string> Layouts
        {
            get { return _layouts; }
        }

        public string SelectedLayout
        {
            get { return _selectedLayout; }
        }

        public List<int> MapScales
        {
            get { return _mapScales; }
        }

        /// <summary>
        /// Saves the scale but does not reopen the document; the new value takes effect in
        /// GenerateMapPanels and in ExportPDF, which picks its document by scale at export time.
        /// </summary>
        public int SelectedMapScale
        {
            get { return _selectedMapScale; }
            set
            {
              _selectedMapScale = value;
              _preferences.SelectedMapScale = value;
            }
        }

        /// <summary>
        /// Each assignment writes preferences, retitles the open document and saves it, so every
        /// set triggers a save.
        /// </summary>
        public string MapTitle
        {
            get { return _mapTitle; }
            set
            {
                //save the supplied title
                _mapTitle = value;

                //save the title to Preferences
                _preferences.MapTitle = _mapTitle;

                //update current map document
                IDocumentInfo docInfo = ArcMap.Document as IDocumentInfo;
                docInfo.DocumentTitle = _mapTitle;

                //save the map document
                ArcMap.Application.SaveDocument(null);
            }
        }
        

        /// <summary>
        /// Assigning a non-null envelope starts panel creation at once on the calling thread,
        /// including the progress dialog and the Python script; assigning null only clears the
        /// field.
        /// </summary>
        public IEnvelope PanelExtent
        {
            get { return _panelExtent; }
            set
            {
                _panelExtent = value;
                if (_panelExtent != null)
                {
                    CreatePanels();
                }
            }
        }
        #endregion

        /// <summary>
        /// Replaces each structure's callout: graphics near its point are deleted before a new
        /// labelled callout is added, so reloading does not stack duplicates. Structures without a
        /// point are skipped, and nothing happens when GetStructures reports failure.
        /// </summary>
        public void LoadStructures()
        {
            List<StructurePointEntity> structureCol = new List<StructurePointEntity>();
            bool success = Utilities.GetStructures(out structureCol);

            if (success == true)
            {
                IMap ActiveMap = ArcMap.Document.ActiveView.FocusMap;
                IGraphicsContainer gc = (IGraphicsContainer) ActiveMap; 
                foreach (StructurePointEntity s in structureCol)
                {
                    if (s.structure_point != null)
                    {
                        // Every element found near the point is deleted, whatever kind it is,
                        // including graphics not made by this method.
                        IEnumElement el = gc.LocateElements(s.structure_point, 10);//10 meters
                        // Guards the case where the search returns no enumerator.
                        if (el != null)
                        {
                            IElement element = el.Next();
                            while (element != null)
                            {
                                gc.DeleteElement(element);
                                element = el.Next();
                            }
                        }
                        //Create a CalloutGraphic

                        string label = string.Empty;

                        // Any unit other than exactly 'HOURS' after trimming, lowercase 'hours'
                        // included, takes the minutes branch. There the values are rounded to
                        // whole numbers, and Convert.ToInt32 rounds halves to even, so 2.5 shows
                        // as 2.
                        if (s.time_unit.Trim() != "HOURS")
                            label = s.struc_name + Environment.NewLine
                                    + "Time to road overtopping <" + Convert.ToInt32(s.flood_time).ToString() + " minutes" + Environment.NewLine
                                    + "Depth of overtopping: " + Convert.ToInt32(s.depth_flood).ToString() + " ft" + Environment.NewLine
                                    + "Duration of overtopping: " + Convert.ToInt32(s.inun_duration).ToString() + " minutes";
                        else
                        {
                            // Hours are truncated, not rounded, to two decimals: 1.238 × 100 =
                            // 123.8, truncated to 123, gives 1.23, shown as '1.23' in the current
                            // culture's number format.
                            string x = string.Format("{0:N2}", Math.Truncate(s.flood_time * 100) / 100);
                            string y = string.Format("{0:N2}", Math.Truncate(s.inun_duration * 100) / 100);
                            label = s.struc_name + Environment.NewLine
                                    + "Time to road overtopping <" + x + " hours" + Environment.NewLine
                                    + "Depth of overtopping: " + Convert.ToInt32(s.depth_flood).ToString() + " ft" + Environment.NewLine
                                    + "Duration of overtopping: " + y + " hours";
                        }
                        IElement arrivalGraphic = Utilities.CalloutGraphic(s.structure_point, label);
                        gc.AddElement(arrivalGraphic, 0);
                    }
                }
                // Refresh and save run once after all structures, not once per callout.
                Utilities.RefreshAllDataFrames();
                ArcMap.Application.SaveDocument(null);
            }
        }

        /// <summary>
        /// Builds the same three-line label as LoadStructures from caller values, choosing hours or
        /// minutes by the flag, and adds it without removing graphics already near the point.
        /// </summary>
        public void CreateNewStructure(IPoint calloutPoint, string description, bool timeUnitHours, double arrivalTime, double depth, double duration)
        {
            IMap ActiveMap = ArcMap.Document.ActiveView.FocusMap;
            IGraphicsContainer gc = (IGraphicsContainer)ActiveMap;
            string label = string.Empty;

            if (timeUnitHours)
            {
                string x = string.Format("{0:N2}", Math.Truncate(arrivalTime * 100) / 100);
                string y = string.Format("{0:N2}", Math.Truncate(duration * 100) / 100);
                label = description + Environment.NewLine
                        + "Time to road overtopping <" + x + " hours" + Environment.NewLine
                        + "Depth of overtopping: " + Convert.ToInt32(depth).ToString() + " ft" + Environment.NewLine
                        + "Duration of overtopping: " + y + " hours";
            }
            else
            {
                label = description + Environment.NewLine
                        + "Time to road overtopping <" + Convert.ToInt32(arrivalTime).ToString() + " minutes" + Environment.NewLine
                        + "Depth of overtopping: " + Convert.ToInt32(depth).ToString() + " ft" + Environment.NewLine
                        + "Duration of overtopping: " + Convert.ToInt32(duration).ToString() + " minutes";
            }
            IElement arrivalGraphic = Utilities.CalloutGraphic(calloutPoint, label);
            gc.AddElement(arrivalGraphic, 0);
            Utilities.RefreshAllDataFrames();
            ArcMap.Application.SaveDocument(null);
        }       

        /// <summary>
        /// Samples the arrival, depth and duration rasters of the current scenario at the point and
        /// labels a callout with the three values rounded to whole numbers. E.g. scenario id '7'
        /// reads DAM_Arrival_7, DAM_Depth_7 and DAM_FID_7.
        /// </summary>
        public void CreateGraphicCallout(IPoint calloutPoint, string description)
        {
            IMap ActiveMap = ArcMap.Document.ActiveView.FocusMap;
            IGraphicsContainer gc = (IGraphicsContainer)ActiveMap;

            string scenarioId = Utilities.GetScenarioId().Trim();
            // Without a scenario id no raster names can be built, so the user is told and nothing
            // is added.
            if (String.IsNullOrEmpty(scenarioId))
            {
                System.Windows.Forms.MessageBox.Show("Scenario not found");
                return;
            }

            // The geodatabase path is relative, so it resolves against the process's current
            // directory, not the output folder.
            double timeValue = Utilities.GetFileGDBRasterValueAtPoint(@"../GISDATA/DamBreach.gdb", ("DAM_Arrival_" + scenarioId), calloutPoint);
            double depthValue = Utilities.GetFileGDBRasterValueAtPoint(@"../GISDATA/DamBreach.gdb", ("DAM_Depth_" + scenarioId), calloutPoint);
            double durationValue = Utilities.GetFileGDBRasterValueAtPoint(@"../GISDATA/DamBreach.gdb", ("DAM_FID_" + scenarioId), calloutPoint);
            string label = description + Environment.NewLine
                           + "Arrival Time <" + Convert.ToInt32(timeValue).ToString() + " minutes" + Environment.NewLine
                           + "Depth: " + Convert.ToInt32(depthValue).ToString() + " ft" + Environment.NewLine
                           + "Duration: " + Convert.ToInt32(durationValue).ToString() + " minutes";
            IElement arrivalGraphic = Utilities.CalloutGraphic(calloutPoint, label);
            gc.AddElement(arrivalGraphic, 0);
            Utilities.RefreshAllDataFrames();
            ArcMap.Application.SaveDocument(null);
        }

        /// <summary>
        /// Clears every graphic element in the focus map, not only callouts made here, then redraws
        /// and saves.
        /// </summary>
        public void DeleteCallouts()
        {
            IMap ActiveMap = ArcMap.Document.ActiveView.FocusMap;
            IGraphicsContainer gc = (IGraphicsContainer)ActiveMap; 
            gc.DeleteAllElements();
            Utilities.RefreshAllDataFrames();
            ArcMap.Application.SaveDocument(null);
       }

        /// <summary>
        /// The layer rename and save come first because the export script is given the document's
        /// file path, so it sees only what has been saved.
        /// </summary>
        public void CreateMapBook()
        {
            SetInundationLayerNameAndZoom();
            ArcMap.Application.SaveDocument(null);
            // Cleared so that only a script run inside this dialog can mark success.
            _success = false;
            OnMPStatusEvent("Start Map Book creation.");
            ShowProgressDialogBook(ArcMap.Application, 0, 5, "Please wait ...");  
        }

        /// <summary>
        /// Does nothing when the scenario id or its label is empty; otherwise the layer named
        /// S_DS_Inundation_Ar is renamed to the label and zoomed to.
        /// </summary>
        private void SetInundationLayerNameAndZoom()
        {
            string scenarioId = Utilities.GetScenarioId().Trim();
            string scenarioName = string.Empty;

            if(!String.IsNullOrEmpty(scenarioId))
                scenarioName = Utilities.GetScenarioLabel(scenarioId).Trim();
            if (!string.IsNullOrEmpty(scenarioName))
            {
                Utilities.SetLayerNameAndZoom("S_DS_Inundation_Ar", scenarioName);
            }
        }
        /// <summary>
        /// Reached only from the PanelExtent setter.
        /// </summary>
        private void CreatePanels()
        {
            //start management of selecting, creating and sending back FeatureClass of the panels
            _success = false;
            OnMPStatusEvent("Start Map Panel creation.");

            //open progress dialog
            ShowProgressDialogPanel(ArcMap.Application, 0, 5, "Please wait ...");
        }

        #region Private methods

        /// <summary>
        /// Shows a non-cancellable dialog while the step loop runs on the calling thread. The
        /// dialog is hidden before the result is reported, and _success, set by the script runner,
        /// decides between the status event and the error event.
        /// </summary>
        private void ShowProgressDialogPanel(IApplication application, int int32_Minimum, int int32_Maximum, string string_Message)
        {
            ITrackCancel trackCancel = new ESRI.ArcGIS.Display.CancelTrackerClass();
            IProgressDialogFactory progressDialogFactory = new ProgressDialogFactoryClass();
            int int32_hWndApp = application.hWnd;
            IStepProgressor stepProgressor = progressDialogFactory.Create(trackCancel, int32_hWndApp);
            stepProgressor.MinRange = int32_Minimum;
            stepProgressor.MaxRange = int32_Maximum;
            stepProgressor.StepValue = 1;
            stepProgressor.Message = string_Message;
            IProgressDialog2 progressDialog2 = (IProgressDialog2)stepProgressor;
            progressDialog2.CancelEnabled = false;
            progressDialog2.Description = "Processing map panels"; //optional
            progressDialog2.Title = ""; //optional
            progressDialog2.Animation = esriProgressAnimationTypes.esriProgressGlobe; //optional
            // Both bounds are inclusive: 0 to 5 gives i = 0 through 5, six steps, and only step 2
            // does any work.
            for (int i = int32_Minimum; i <= int32_Maximum; i++)
            {
                RunProcessesPanel(i);
            }
            //Clean up resources:
            trackCancel = null;
            stepProgressor = null;
            progressDialog2.HideDialog();
            progressDialog2 = null;
            if (_success)
            {
                OnMPStatusEvent("Map panels created!");
            }
            else
            {
                // Also reached when Python was not found, after GetPythonPath has already raised
                // its own error, so the user can see two errors.
                OnMPErrorEvent(new MPErrorEventArgs(new Exception("General error while running python scripts.  Please try again.")));
            }
        }

        private void RunProcessesPanel(int i)
        {
            if (i == 2)
            {
                GenerateMapPanels();
            }
        }

        /// <summary>
        /// Same dialog pattern as the panel version, except step 3 exports the PDF. On success the
        /// PDF is opened in a modal viewer, which blocks until it is closed.
        /// </summary>
        private void ShowProgressDialogBook(IApplication application, int int32_Minimum, int int32_Maximum, string string_Message)
        {
            ITrackCancel trackCancel = new ESRI.ArcGIS.Display.CancelTrackerClass();
            IProgressDialogFactory progressDialogFactory = new ProgressDialogFactoryClass();
            int int32_hWndApp = application.hWnd;
            IStepProgressor stepProgressor = progressDialogFactory.Create(trackCancel, int32_hWndApp);
            stepProgressor.MinRange = int32_Minimum;
            stepProgressor.MaxRange = int32_Maximum;
            stepProgressor.StepValue = 1;
            stepProgressor.Message = string_Message;
            IProgressDialog2 progressDialog2 = (IProgressDialog2)stepProgressor;
            progressDialog2.CancelEnabled = false;
            progressDialog2.Description = "Processing map book"; //optional
            progressDialog2.Title = ""; //optional
            progressDialog2.Animation = esriProgressAnimationTypes.esriProgressGlobe; //optional
            for (int i = int32_Minimum; i <= int32_Maximum; i++)
            {
                RunProcessesBook(i);
            }
            //Clean up resources:
            trackCancel = null;
            stepProgressor = null;
            progressDialog2.HideDialog();
            progressDialog2 = null;
            if (_success)
            {
                //display PDF
                EAP.Mapping.PdfView pdfWindow = new EAP.Mapping.PdfView();
                // The path must match the one ExportPDF hands to the script, or the viewer opens a
                // missing or stale file.
                pdfWindow.PdfPath = System.IO.Path.Combine(_preferences.OutputLocation, "EAPMap.pdf");
                pdfWindow.ShowDialog();
            }
            else
            {
                OnMPErrorEvent(new MPErrorEventArgs(new Exception("General error while running python scripts.  Please try again.")));
            }
        }

        private void RunProcessesBook(int i)
        {
            if (i == 3)
            {
                ExportPDF();
            }
        }
               
        /// <summary>
        /// Covers PanelExtent with a grid of square panels whose side comes from the layout's
        /// usable width and the map scale. A script then writes the grid as a shapefile, and the
        /// grid layer is added to the map.
        /// </summary>
        private void GenerateMapPanels()
        {
            //calc number of rows & columns needed to go over panel extent:
            double useableTemplateX = 6.31; // (8 x 11) from EAP7.0_val_test_v11
            double useableTemplateX_Large = 8.31; // (11 x 17) from EAP7.0_val_test_v11
            double useableTemplateX_ExtraLarge = 18.68; // (24 x 36)

            // Stays at the 8x11 width when the layout name matches none of the three checks below.
            double useableTemplateX_xydim = 6.31; // (8 x 11) from EAP7.0_val_test_v11

            if (SelectedLayout == "8x11")
                useableTemplateX_xydim = useableTemplateX;
            if (SelectedLayout == "11x17")
                useableTemplateX_xydim = useableTemplateX_Large;
            if (SelectedLayout == "24x36")
                useableTemplateX_xydim = useableTemplateX_ExtraLarge;

            // The usable width times the scale is rounded, then divided by 12, and the quotient
            // rounded again; e.g. 8x11 at 12000 gives 6.31 × 12000 = 75720, / 12 = 6310 as the
            // panel side.
            int panelLength = Convert.ToInt32(Math.Round(useableTemplateX_xydim * SelectedMapScale) / 12);

            //calculate the number of rows
            string ysize = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(PanelExtent.Height) / (panelLength))).ToString().Trim();
            //calculate the number of columns
            string xsize = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(PanelExtent.Width) / (panelLength))).ToString().Trim();

            //need to expand panel extent by the number of squares to cover the panel extent
            int xLength = Convert.ToInt32(xsize) * panelLength;
            // Rows and columns are ceilings of extent over panel side; e.g. a height of 20000 with
            // side 6310 gives 3.17, so 4 rows and a grid height of 25240, never less than the
            // extent.
            int yLength = Convert.ToInt32(ysize) * panelLength;

            //what is the difference for the new calculated panel lengths and the actual panel dimensions
            double xDiff = xLength / PanelExtent.Width;
            // These ratios of grid size to extent are at least 1; e.g. 25240 / 20000 = 1.262.
            // Width is a double, so this is floating-point division.
            double yDiff =  yLength / PanelExtent.Height;

            //expand panel extent to where the grid index should cover
            IEnvelope expandEnv = new EnvelopeClass();
            // expandEnv is given the same envelope object as PanelExtent, so Expand with asRatio
            // true scales the stored extent itself about its centre, keeping the grid centred on
            // the requested area.
            expandEnv = PanelExtent;
            expandEnv.Expand(xDiff, yDiff, true);

            //get lower left corner of the final index grid
            string x = Convert.ToString(Convert.ToInt32(Math.Floor(expandEnv.LowerLeft.X))).Trim();
            string y = Convert.ToString(Convert.ToInt32(Math.Floor(expandEnv.LowerLeft.Y))).Trim();
            // The origin is the floored lower-left corner written as 'x y', so it may sit up to
            // one unit left of and below the expanded corner.
            string originCoord = x + " " + y;

            // The old grid shapefile is removed first so the script can write a new one under the
            // same name.
            string outputIndexPolyFC = System.IO.Path.Combine(_preferences.OutputLocation, _preferences.OutputGridShapefile);
            //delete it if it exists
            Utilities.DeleteShapefile(outputIndexPolyFC);

            // The panel side is passed in the parameter named scale; rows come before columns.
            RunGridIndexPython(outputIndexPolyFC, panelLength.ToString().Trim(), originCoord, ysize, xsize);

            //load the index layer to map
            string layerfile = System.IO.Path.Combine(_preferences.OutputLocation, "Panels.lyr");
            // Panels.lyr is read from the output folder, added to every data frame, and all frames
            // are then redrawn.
            Utilities.AddLayerToAllDataFrames(layerfile);
            Utilities.RefreshAllDataFrames();

        }

        /// <summary>
        /// Picks the document with the same scale bands as OpenMapDocument, but uses the scale
        /// current at export time and the preference output folder. The image path is a prefix
        /// under a tmp subfolder, passed on unchanged.
        /// </summary>
        private void ExportPDF()
        {
            string mxdPath = string.Empty;
            if (_selectedMapScale < 12000)
                mxdPath = System.IO.Path.Combine(_preferences.OutputLocation, SelectedLayout + "L.mxd");
            if (_selectedMapScale > 24000)
                mxdPath = System.IO.Path.Combine(_preferences.OutputLocation, SelectedLayout + "H.mxd");
            if ((_selectedMapScale >= 12000) & (_selectedMapScale <= 24000))
                mxdPath = System.IO.Path.Combine(_preferences.OutputLocation, SelectedLayout + "M.mxd");

            string pdfPath = System.IO.Path.Combine(_preferences.OutputLocation, "EAPMap.pdf");
            string imgPath = System.IO.Path.Combine(_preferences.OutputLocation, @"tmp\EAPMapImage");
            RunExportPDFPython(mxdPath, pdfPath, imgPath);
        }
                       
        /// <summary>
        /// Builds the command line and logs it with the script and Python paths to eaplogfile.txt
        /// in the user's documents folder, then runs it and marks success. Nothing runs, and
        /// _success stays false, when Python is not found.
        /// </summary>
        private void RunGridIndexPython(string output, string scale, string origin, string rows, string cols)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            System.Text.StringBuilder outputMessage = new System.Text.StringBuilder();
            outputMessage.AppendLine("GridIndexPyton");
            string scriptPath = _preferences.OutputLocation;
            outputMessage.AppendLine("scriptPath");
            outputMessage.AppendLine(scriptPath);
            string pythonInstallPath = GetPythonPath();
            outputMessage.AppendLine("pythonPath");
            outputMessage.AppendLine(pythonInstallPath);
                      
            if (pythonInstallPath != string.Empty)
            {
                #region Executing script directly

                object arg1 = new object();
                string strExe = null;

                // This string is the one executed: Python path, quoted script path, quoted output
                // with backslashes turned to forward slashes, panel side, quoted 'x y' origin,
                // rows and columns.
                arg1 = pythonInstallPath + @" """ + System.IO.Path.Combine(scriptPath, "GridIndex.py") + @"""" +
                @" " + @"""" + output.Replace(@"\", "/") + @""" " + scale + @" """ + origin + @""" " + rows + " " + cols;

                // Differs from arg1 only in leaving the script path unquoted, and is used only in
                // the log.
                strExe = pythonInstallPath + @" " + System.IO.Path.Combine(scriptPath, "GridIndex.py") +
                @" """ + output.Replace(@"\", "/") + @""" " + scale + @" """ + origin + @""" " + rows + " " + cols;


                outputMessage.AppendLine("cmdObjStr");
                outputMessage.AppendLine(strExe);
                // Opening a StreamWriter on a path overwrites the file, so the log holds only the
                // latest run.
                using (StreamWriter writer = new StreamWriter(Path.Combine(path, "eaplogfile.txt")))
                {
                    writer.Write(outputMessage.ToString());
                }

                Utilities.ExecuteCommand(arg1);
                // Success is marked once the command has been passed to ExecuteCommand; the
                // script's own result is not read here.
                _success = true;
                #endregion
            }
        }

        /// <summary>
        /// Runs ExportPDF.py from the preference output folder with three quoted, forward-slashed
        /// arguments: document, PDF path and image prefix.
        /// </summary>
        private void RunExportPDFPython(string inputMXD, string outputPDF, string outputImageFilePathPrefix)
        {
            string scriptPath = _preferences.OutputLocation;

            string pythonInstallPath = GetPythonPath(); 
            if (pythonInstallPath != string.Empty)
            {
                #region Executing script directly
                object cmdObjStr = new object();

                cmdObjStr = pythonInstallPath + @" """ + System.IO.Path.Combine(scriptPath, "ExportPDF.py") + @""""
                + @" """ + inputMXD.Replace(@"\", "/") + @""" """ + outputPDF.Replace(@"\", "/") + @""" """ + outputImageFilePathPrefix.Replace(@"\", "/") + @"""";

                Utilities.ExecuteCommand(cmdObjStr);
                Utilities.RefreshAllDataFrames();      
                _success = true;
                #endregion

            }
        }

        /// <summary>
        /// Returns the configured interpreter path when that file exists. Otherwise it raises an
        /// error event and returns an empty string, which both runners test before running
        /// anything.
        /// </summary>
        private string GetPythonPath()
        {
            string pythonLoc = _preferences.PythonLocation;
            if (System.IO.File.Exists(pythonLoc)) 
                return pythonLoc;

            OnMPErrorEvent(new MPErrorEventArgs(new IOException("Python.exe not found.  Please contact system support.")));
            return "";
        }

        /// <summary>
        /// Repeats the inundation layer rename and zoom, then saves the document.
        /// </summary>
        private void OnOpenDocument()
        {
            SetInundationLayerNameAndZoom();
            ArcMap.Application.SaveDocument(null);
        }

        #endregion

    }
}
