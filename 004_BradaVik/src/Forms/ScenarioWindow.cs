using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BradaVik.Models;

namespace BradaVik.Forms
{
    /// <summary>
    /// The scenarios of a dam project (L_Scenario): a new one defined from the domains' event, release type and reservoir
    /// condition (DamBreachDataService.PopulateScenarioTable), and the one chosen made active (ProjectModel.ActivateScenario).
    /// </summary>
    public class ScenarioWindow : Form
    {
        #region Class members
        private IProjectModel _project;
        private ComboBox uxScenarioComboBox = new ComboBox { Name = "uxScenarioComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
        private ComboBox uxEventComboBox = new ComboBox { Name = "uxEventComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
        private ComboBox uxReleaseTypeComboBox = new ComboBox { Name = "uxReleaseTypeComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
        private ComboBox uxReservoirConditionComboBox = new ComboBox { Name = "uxReservoirConditionComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
        private TextBox uxReservoirElevationTextBox = new TextBox { Name = "uxReservoirElevationTextBox" };
        #endregion

        #region Constructors
        public ScenarioWindow(IProjectModel project)
        {
            _project = project;
            IDomainsModel domains = _project.DatabaseService.Domains;
            Text = "Scenarios - Dam " + _project.NIDID + " " + _project.ProjectName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(460, 255);

            string[] labels = { "Active scenario", "Event", "Release type", "Reservoir condition", "Reservoir elevation (ft)" };
            Control[] inputs = { uxScenarioComboBox, uxEventComboBox, uxReleaseTypeComboBox, uxReservoirConditionComboBox, uxReservoirElevationTextBox };
            for (int i = 0; i < labels.Length; i++)
            {
                int top = i == 0 ? 13 : 40 + 30 * i;
                Controls.Add(new Label { Text = labels[i], Location = new Point(10, top + 3), Size = new Size(180, 20) });
                inputs[i].Location = new Point(200, top);
                inputs[i].Size = new Size(250, 21);
                Controls.Add(inputs[i]);
            }
            Controls.Add(new Label { Text = "New scenario:", Location = new Point(10, 48), Size = new Size(180, 20) });
            foreach (string scenarioID in _project.GetScenarios())
            {
                uxScenarioComboBox.Items.Add(scenarioID);
            }
            uxScenarioComboBox.SelectedItem = _project.ActiveScenarioModel == null ? null : _project.ActiveScenarioModel.ScenarID;
            uxEventComboBox.Items.AddRange(domains.EventDescriptions.ToArray<object>());
            uxReleaseTypeComboBox.Items.AddRange(domains.ReleaseTypeDescriptions.ToArray<object>());
            uxReservoirConditionComboBox.Items.AddRange(domains.ReservoirDescriptions.ToArray<object>());

            Button uxDefineButton = new Button { Name = "uxDefineButton", Text = "Define", Location = new Point(375, 190), Size = new Size(75, 25) };
            uxDefineButton.Click += new EventHandler(uxDefineButton_Click);
            Button uxOKButton = new Button { Name = "uxOKButton", Text = "OK", Location = new Point(295, 225), Size = new Size(75, 25) };
            uxOKButton.Click += new EventHandler(uxOKButton_Click);
            Button uxCancelButton = new Button { Text = "Cancel", Location = new Point(375, 225), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { uxDefineButton, uxOKButton, uxCancelButton });
            AcceptButton = uxOKButton;
            CancelButton = uxCancelButton;
        }
        #endregion

        #region Event handlers
        private void uxDefineButton_Click(object sender, EventArgs e)
        {
            string scenarioID = _project.DatabaseService.PopulateScenarioTable(uxEventComboBox.Text, uxReleaseTypeComboBox.Text,
                uxReservoirConditionComboBox.Text, uxReservoirElevationTextBox.Text);
            if (scenarioID == null)
            {
                MessageBox.Show(this, "Choose the event, the release type and the reservoir condition.", Text);
                return;
            }
            if (!uxScenarioComboBox.Items.Contains(scenarioID))
            {
                uxScenarioComboBox.Items.Add(scenarioID);
            }
            uxScenarioComboBox.SelectedItem = scenarioID;
        }

        private void uxOKButton_Click(object sender, EventArgs e)
        {
            if (uxScenarioComboBox.SelectedItem == null)
            {
                MessageBox.Show(this, "Define a scenario first.", Text);
                return;
            }
            _project.ActivateScenario((string)uxScenarioComboBox.SelectedItem);
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion
    }
}
