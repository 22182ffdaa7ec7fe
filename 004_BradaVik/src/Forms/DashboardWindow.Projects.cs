using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using BradaVik.Events;
using BradaVik.Models;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;
using Microsoft.VisualBasic;

namespace BradaVik.Forms
{
    // The dam projects of the study: a dam added with the Add Dam Point tool, a project loaded from the study window, its
    // river, cross sections and inundation area imported, its scenarios, where its workflows stand, and EAP Development
    // started on the project's .eap.
    public partial class DashboardWindow
    {
        #region Dam projects
        private IProjectModel CurrentProject
        {
            get
            {
                IProjectModel project = StudyManager.CurrentStudy == null ? null : StudyManager.CurrentStudy.Projects.CurrentProject;
                if (project == null)
                {
                    throw new Exception("Load a dam project from the study window first.");
                }
                return project;
            }
        }

        private void uxAddDamToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (StudyManager.CurrentStudy == null)
            {
                MessageBox.Show("Create or open a study first.", "BRAROTRA GeoDamBreach");
                return;
            }
            string nidID = Interaction.InputBox("NID ID of the dam:", "Add Dam").Trim();
            string name = nidID == "" ? "" : Interaction.InputBox("Name of the dam " + nidID + ":", "Add Dam").Trim();
            if (name == "")
            {
                return;
            }
            try
            {
                AddDam(nidID, name);
            }
            catch (Exception ex)
            {
                OnProcessStatus(ex, new ProcessStatusEventArgs("Add Dam", ProcessStatus.Failed, ex.Message));
            }
        }

        // the Add Dam Point tool adds the dam where the map is clicked, and its project
        public void AddDam(string nidID, string name)
        {
            if (StudyManager.CurrentStudy.DatabaseService.DamPointExists(nidID, name) || StudyManager.CurrentStudy.DamPointsModel.GetDamPointByID(nidID) != null)
            {
                throw new Exception("The study already has a dam with the NID ID " + nidID + ".");
            }
            StudyManager.AddedDamPointProjectNIDID = nidID;
            StudyManager.AddedDamPointProjectName = name;

            UID cmdID = new UIDClass();
            cmdID.Value = "Quavirio_BradaVik_AddDamPointArcGISAddin";
            ArcMap.Application.CurrentTool = ArcMap.Application.Document.CommandBars.Find(cmdID, false, false);
            OnProcessStatus(this, new ProcessStatusEventArgs("Add Dam", ProcessStatus.Started, "click the map where the dam " + nidID + " lies"));
        }

        private void OnStudyWindowLoadDamProject(object o, ProcessStatusEventArgs args)
        {
            DataGridViewRow selectedRow = _studyWindow.SelectedStudy();
            try
            {
                LoadDamProject(Convert.ToString(selectedRow.Cells["NID_ID"].Value));
                OnProcessStatus(this, new ProcessStatusEventArgs("Load Dam Project", ProcessStatus.Completed, CurrentProject.NIDID + " " + CurrentProject.ProjectName));
            }
            catch (Exception ex)
            {
                OnProcessStatus(ex, new ProcessStatusEventArgs("Load Dam Project", ProcessStatus.Failed, ex.Message));
            }
        }

        public void LoadDamProject(string nidID)
        {
            IProjectModel project = StudyManager.CurrentStudy.Projects[nidID];
            if (project.DatabaseService.damBreachWorkspace == null)
            {
                throw new Exception("The dam project " + nidID + " has no database " + Path.Combine(project.GISDataFolderPath, "DamBreach.gdb") + ".");
            }
            project.ReadProjectXML();
            if (project.ActiveScenarioModel == null)
            {
                project.ActiveScenarioModel = project.GetScenariosModel().GetLastScenario();
            }
            StudyManager.CurrentStudy.Projects.CurrentProject = project;
            RefreshWorkflowStatus();
        }

        private void uxImportRiverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportLayer("Import river", delegate(IProjectModel project) { return project.ImportRiverLayer(); });
        }

        private void uxImportCrossSectionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportLayer("Import cross sections", delegate(IProjectModel project) { return project.ImportCrossSectionLayer(); });
        }

        private void uxImportInundationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportLayer("Import downstream inundation", delegate(IProjectModel project) { return project.ImportInundationLayer(); });
        }

        private void ImportLayer(string processName, Func<IProjectModel, bool> import)
        {
            try
            {
                if (import(CurrentProject))
                {
                    OnProcessStatus(this, new ProcessStatusEventArgs(processName, ProcessStatus.Completed, CurrentProject.NIDID));
                }
            }
            catch (Exception ex)
            {
                OnProcessStatus(ex, new ProcessStatusEventArgs(processName, ProcessStatus.Failed, ex.Message));
            }
        }

        private void uxScenarioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (ScenarioWindow scenarioWindow = new ScenarioWindow(CurrentProject))
                {
                    if (scenarioWindow.ShowDialog(this) == DialogResult.OK)
                    {
                        OnProcessStatus(this, new ProcessStatusEventArgs("Scenario", ProcessStatus.Completed, CurrentProject.ActiveScenarioModel.ScenarID + " active"));
                    }
                }
            }
            catch (Exception ex)
            {
                OnProcessStatus(ex, new ProcessStatusEventArgs("Scenario", ProcessStatus.Failed, ex.Message));
            }
        }

        // where the current project's workflows stand
        public void RefreshWorkflowStatus()
        {
            IProjectModel project = StudyManager.CurrentStudy == null ? null : StudyManager.CurrentStudy.Projects.CurrentProject;
            if (project == null || project.DatabaseService.damBreachWorkspace == null)
            {
                uxWorkflowStatusLabel.Text = "No dam project loaded";
                return;
            }
            string scenarioID = project.ActiveScenarioModel == null ? null : project.ActiveScenarioModel.ScenarID;
            uxWorkflowStatusLabel.Text = "Dam project " + project.NIDID + " " + project.ProjectName + ", scenario " + (scenarioID ?? "(none)") + Environment.NewLine +
                "Risk MAP datasets: " + (scenarioID == null ? 0 : project.RiskMapProductsCount(scenarioID)) + " of 7" +
                "    Loss of Life: " + (project.LossOfLifeReadyToLaunch() ? "ready" : "not ready") +
                ", report " + (project.LossOfLifeDocExist() ? "done" : "none") + ", DSO report " + (project.LossOfLifeDsoDocExist() ? "done" : "none") +
                "    EAP Mapping: " + project.CheckEAPMappingStatus() + "    EAP Development: " + project.CheckEAPDevelopmentStatus();
        }

        private void uxEAPDevelopmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string eapPath = PrepareEAPDevelopment(CurrentProject);
                Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(StudyManager.EAPDevelopmentToolPath, "uiEAP.exe") + "\" \"" + eapPath + "\"") { UseShellExecute = false });
                OnProcessStatus(this, new ProcessStatusEventArgs("EAP Development", ProcessStatus.Started, Path.GetFileName(eapPath)));
            }
            catch (Exception ex)
            {
                OnProcessStatus(ex, new ProcessStatusEventArgs("EAP Development", ProcessStatus.Failed, ex.Message));
            }
        }

        // EAP Development's preferences.xml gets the project's values; the project's .eap, made from the master .eap
        // beside the program when there is none yet
        public string PrepareEAPDevelopment(IProjectModel project)
        {
            project.ReadProjectXML();
            project.UpdateEAPPreferenceXML();
            Directory.CreateDirectory(project.EAPDevelopmentFolderPath);
            string[] eapFiles = Directory.GetFiles(project.EAPDevelopmentFolderPath, "*.eap");
            if (eapFiles.Length > 0)
            {
                return eapFiles[0];
            }
            string eapPath = Path.Combine(project.EAPDevelopmentFolderPath, project.NIDID + ".eap");
            File.Copy(Path.Combine(StudyManager.EAPDevelopmentToolPath, "data", "master.eap"), eapPath);
            return eapPath;
        }
        #endregion
    }
}
