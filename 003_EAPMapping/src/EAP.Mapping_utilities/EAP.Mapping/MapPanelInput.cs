using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using BradaVik;
using BradaVik.Models;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ArcMap = BradaVik.ArcMap;

namespace EAP.Mapping
{
    /// <summary>
    /// The EAP Mapping window: output folder, layout, map scale and title; map panels over a layer's extent;
    /// callouts for structures, a user's structure or a clicked point; the map book.
    /// </summary>
    public partial class MapPanelInput : Form
    {
        #region Members
        private static MapPanelInput _instance;
        private MapPanelManager _mpManager;
        private IPoint _calloutPoint;
        #endregion

        public MapPanelInput()
        {
            InitializeComponent();
        }

        #region Properties
        public static MapPanelInput Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                    _instance = new MapPanelInput();
                return _instance;
            }
        }

        public MapPanelManager MpManager
        {
            get { return _mpManager; }
            set
            {
                _mpManager = value;
                ShowSettings();
            }
        }

        //the point the CustomGraphicTool took from the map
        public IPoint CalloutPoint
        {
            get { return _calloutPoint; }
            set
            {
                _calloutPoint = value;
                uxCalloutPointLabel.Text = _calloutPoint == null ? "(none)" :
                    string.Format(CultureInfo.InvariantCulture, "{0:0.##}  {1:0.##}", _calloutPoint.X, _calloutPoint.Y);
                ShowStatus("Callout point picked.");
            }
        }
        #endregion

        public void ShowStatus(string status)
        {
            uxStatusLabel.Text = status;
            uxStatusStrip.Refresh();
        }

        private void ShowSettings()
        {
            uxLayoutComboBox.Items.Clear();
            foreach (string layout in _mpManager.Layouts)
                uxLayoutComboBox.Items.Add(layout);
            uxLayoutComboBox.SelectedItem = _mpManager.SelectedLayout;
            if (uxLayoutComboBox.SelectedIndex < 0 && uxLayoutComboBox.Items.Count > 0)
                uxLayoutComboBox.SelectedIndex = 0;

            uxMapScaleComboBox.Items.Clear();
            foreach (int scale in _mpManager.MapScales)
                uxMapScaleComboBox.Items.Add(scale);
            uxMapScaleComboBox.SelectedItem = _mpManager.SelectedMapScale;

            //the project's EAPMapping folder, unless a map document is open already
            uxOutputFolderTextBox.Text = _mpManager.OutputFolder;
            IProjectModel project = StudyManager.CurrentStudy == null ? null : StudyManager.CurrentStudy.Projects.CurrentProject;
            if (string.IsNullOrEmpty(_mpManager.OutputFolder) && project != null)
                uxOutputFolderTextBox.Text = project.EAPMappingFolderPath;

            uxMapTitleTextBox.Text = _mpManager.MapTitle;
            ShowMapLayers();
            EnableMapControls();
        }

        private void EnableMapControls()
        {
            bool mapOpen = !string.IsNullOrEmpty(_mpManager.OutputFolder);
            uxMapTitleButton.Enabled = mapOpen;
            uxPanelsGroupBox.Enabled = mapOpen;
            uxCalloutsGroupBox.Enabled = mapOpen;
            uxMapBookButton.Enabled = mapOpen;
        }

        private void ShowMapLayers()
        {
            object selected = uxPanelLayerComboBox.SelectedItem;
            uxPanelLayerComboBox.Items.Clear();
            IEnumLayer layers = ArcMap.Document.FocusMap.get_Layers(null, true);
            for (ILayer layer = layers.Next(); layer != null; layer = layers.Next())
            {
                if (layer is IGeoDataset)
                    uxPanelLayerComboBox.Items.Add(layer.Name);
            }
            uxPanelLayerComboBox.SelectedItem = selected;
            if (uxPanelLayerComboBox.SelectedIndex < 0 && uxPanelLayerComboBox.Items.Count > 0)
                uxPanelLayerComboBox.SelectedIndex = 0;
        }

        private void Run(Action action)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                action();
            }
            catch (Exception ex)
            {
                StudyManager.LogException(ex);
                ShowStatus(ex.Message);
                MessageBox.Show(this, ex.Message, "EAP Mapping", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #region Event handlers
        private void uxBrowseButton_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "Select the EAP Mapping output folder";
                dialog.SelectedPath = uxOutputFolderTextBox.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    uxOutputFolderTextBox.Text = dialog.SelectedPath;
            }
        }

        private void uxOpenMapButton_Click(object sender, EventArgs e)
        {
            Run(delegate
            {
                if (uxMapScaleComboBox.SelectedItem != null)
                    _mpManager.SelectedMapScale = (int)uxMapScaleComboBox.SelectedItem;
                _mpManager.Load(uxOutputFolderTextBox.Text.Trim(), Convert.ToString(uxLayoutComboBox.SelectedItem));
                if (_mpManager.OutputFolder == uxOutputFolderTextBox.Text.Trim())
                    ShowStatus("Map document " + ArcMap.Application.Document.Title + " open.");
                ShowMapLayers();
                EnableMapControls();
            });
        }

        private void uxMapTitleButton_Click(object sender, EventArgs e)
        {
            Run(delegate
            {
                _mpManager.MapTitle = uxMapTitleTextBox.Text;
                ShowStatus("Map title set.");
            });
        }

        private void uxPanelLayerComboBox_DropDown(object sender, EventArgs e)
        {
            ShowMapLayers();
        }

        private void uxCreatePanelsButton_Click(object sender, EventArgs e)
        {
            Run(delegate
            {
                ILayer layer = Utilities.FindLayer(Convert.ToString(uxPanelLayerComboBox.SelectedItem));
                if (layer == null)
                {
                    ShowStatus("Choose the layer whose extent the map panels cover.");
                    return;
                }
                //a copy: the panels' extent is expanded
                IEnvelope panelExtent = new EnvelopeClass();
                panelExtent.Union(((IGeoDataset)layer).Extent);
                _mpManager.PanelExtent = panelExtent;
                ShowMapLayers();
            });
        }

        private void uxLoadStructuresButton_Click(object sender, EventArgs e)
        {
            Run(delegate
            {
                _mpManager.LoadStructures();
                ShowStatus("Structure callouts loaded.");
            });
        }

        private void uxPickPointButton_Click(object sender, EventArgs e)
        {
            UIDClass uid = new UIDClass();
            uid.Value = "Quareren_EAP_Mapping_CustomGraphicTool";
            ArcMap.Application.CurrentTool = ArcMap.Application.Document.CommandBars.Find(uid, false, false);
            ShowStatus("Click the map where the callout goes.");
        }

        private bool HasCalloutPoint()
        {
            if (_calloutPoint != null)
                return true;
            ShowStatus("Pick the callout's point on the map first.");
            return false;
        }

        private void uxRasterCalloutButton_Click(object sender, EventArgs e)
        {
            if (HasCalloutPoint())
                Run(delegate { _mpManager.CreateGraphicCallout(_calloutPoint, uxDescriptionTextBox.Text); });
        }

        private void uxStructureCalloutButton_Click(object sender, EventArgs e)
        {
            if (HasCalloutPoint())
                Run(delegate
                {
                    _mpManager.CreateNewStructure(_calloutPoint, uxDescriptionTextBox.Text, uxHoursCheckBox.Checked,
                        Convert.ToDouble(uxArrivalTextBox.Text, CultureInfo.InvariantCulture),
                        Convert.ToDouble(uxDepthTextBox.Text, CultureInfo.InvariantCulture),
                        Convert.ToDouble(uxDurationTextBox.Text, CultureInfo.InvariantCulture));
                    ShowStatus("Callout added.");
                });
        }

        private void uxDeleteCalloutsButton_Click(object sender, EventArgs e)
        {
            Run(delegate
            {
                _mpManager.DeleteCallouts();
                ShowStatus("Callouts deleted.");
            });
        }

        private void uxMapBookButton_Click(object sender, EventArgs e)
        {
            Run(delegate
            {
                DateTime started = DateTime.Now.AddSeconds(-1);
                _mpManager.CreateMapBook();
                string pdfPath = Path.Combine(_mpManager.OutputFolder, "EAPMap.pdf");
                if (File.Exists(pdfPath) && File.GetLastWriteTime(pdfPath) >= started)
                    _mpManager.OnMPStatusEvent("Map book created!");
            });
        }
        #endregion
    }
}
