using System;
using System.Drawing;
using System.Windows.Forms;
using BradaVik.Models;
using ESRI.ArcGIS.Carto;

namespace BradaVik.Forms
{
    /// <summary>
    /// The breach and reservoir parameters of the project's active scenario that the SMPDBK run reads (IScenarioModel),
    /// kept in L_Scenario by ScenariosModel.Update; GraphicalHelp shows the breach parameters beside it.
    /// </summary>
    public class SMPDBKParametersWindow : Form
    {
        #region Class members
        private static readonly string[,] _parameters = {
            { "DemName", "DEM layer" },
            { "DemZUnit", "DEM Z unit" },
            { "DamType", "Dam type (1 earthfill homogeneous, 2 earthfill noncohesive, 3 rockfill)" },
            { "PoolElevationAtBreach", "Pool elevation at breach (ft)" },
            { "FinalBreachBottomElevation", "Breach bottom elevation (ft)" },
            { "FinalBreachWidth", "Breach width (ft)" },
            { "BreachDevelopTime", "Breach development time (min)" },
            { "NonBreachFlow", "Non-breach flow (cfs)" },
            { "ReservoirParameterSelection", "Reservoir given by" },
            { "ReservoirVolume", "Reservoir volume (acre-ft)" },
            { "ReservoirSurfaceArea", "Reservoir surface area (acres)" },
            { "DefaultCrossSectionManningN", "Channel Manning's n" },
            { "InactiveManning", "Off-channel Manning's n" },
            { "DepthOfFlooding", "Depth of flooding (ft)" } };

        private IProjectModel _project;
        private ComboBox[] _parameterComboBoxes = new ComboBox[_parameters.GetLength(0)];
        #endregion

        #region Constructors
        public SMPDBKParametersWindow(IProjectModel project)
        {
            _project = project;
            Text = "SMPDBK Parameters - Scenario " + _project.ActiveScenarioModel.ScenarID;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(660, 30 * _parameters.GetLength(0) + 50);

            for (int i = 0; i < _parameters.GetLength(0); i++)
            {
                Controls.Add(new Label { Text = _parameters[i, 1], Location = new Point(10, 13 + 30 * i), Size = new Size(420, 20) });
                _parameterComboBoxes[i] = new ComboBox { Location = new Point(440, 10 + 30 * i), Size = new Size(210, 21) };
                Controls.Add(_parameterComboBoxes[i]);
            }
            AddLayerNames(_parameterComboBoxes[0]);
            _parameterComboBoxes[1].Items.AddRange(new object[] { "meter", "feet" });
            _parameterComboBoxes[2].Items.AddRange(new object[] { "1", "2", "3" });
            _parameterComboBoxes[8].Items.AddRange(new object[] { "Volume", "Surface Area" });
            for (int i = 0; i < _parameters.GetLength(0); i++)
            {
                _parameterComboBoxes[i].Text = (string)typeof(IScenarioModel).GetProperty(_parameters[i, 0]).GetValue(_project.ActiveScenarioModel, null);
            }

            Button uxGraphicalHelpButton = new Button { Text = "Graphical Help", Location = new Point(10, ClientSize.Height - 35), Size = new Size(120, 25) };
            uxGraphicalHelpButton.Click += new EventHandler(uxGraphicalHelpButton_Click);
            Button uxOKButton = new Button { Text = "OK", Location = new Point(490, ClientSize.Height - 35), Size = new Size(75, 25) };
            uxOKButton.Click += new EventHandler(uxOKButton_Click);
            Button uxCancelButton = new Button { Text = "Cancel", Location = new Point(575, ClientSize.Height - 35), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { uxGraphicalHelpButton, uxOKButton, uxCancelButton });
            AcceptButton = uxOKButton;
            CancelButton = uxCancelButton;
        }
        #endregion

        #region Private methods
        // the raster layers of the map, as "group::layer" inside a group layer
        private static void AddLayerNames(ComboBox comboBox)
        {
            IMap map = ArcMap.Document.FocusMap;
            for (int i = 0; i < map.LayerCount; i++)
            {
                ILayer layer = map.get_Layer(i);
                if (layer is IRasterLayer)
                {
                    comboBox.Items.Add(layer.Name);
                }
                else if (layer is IGroupLayer)
                {
                    for (int j = 0; j < ((ICompositeLayer)layer).Count; j++)
                    {
                        if (((ICompositeLayer)layer).get_Layer(j) is IRasterLayer)
                        {
                            comboBox.Items.Add(layer.Name + "::" + ((ICompositeLayer)layer).get_Layer(j).Name);
                        }
                    }
                }
            }
        }

        private void uxGraphicalHelpButton_Click(object sender, EventArgs e)
        {
            GraphicalHelp graphicalHelp = new GraphicalHelp();
            graphicalHelp.StartPosition = FormStartPosition.Manual;
            graphicalHelp.Location = new Point(Right, Top);
            graphicalHelp.Show(this);
        }

        private void uxOKButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _parameters.GetLength(0); i++)
            {
                typeof(IScenarioModel).GetProperty(_parameters[i, 0]).SetValue(_project.ActiveScenarioModel, _parameterComboBoxes[i].Text, null);
            }
            _project.GetScenariosModel().Update(_project.ActiveScenarioModel);
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion
    }
}
