using System;
using System.Windows.Forms;
using BradaVik.Events;
using BradaVik.Models;

namespace BradaVik.Forms
{
    // Loss of life for the current project: the Brown & Graham window (LossOfLifeWindow) or the DSO procedure's
    // (LossOfLifeDSOWindow), the one swapped for the other when its methodology changes; the map tools reach the open
    // window through LossOfLifeInput.
    public partial class DashboardWindow
    {
        #region Loss of life
        private void uxLossOfLifeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IProjectModel project = StudyManager.CurrentStudy == null ? null : StudyManager.CurrentStudy.Projects.CurrentProject;
            if (project == null)
            {
                MessageBox.Show("Select a dam project in the study window first.", "BRAROTRA GeoDamBreach");
                return;
            }
            if (!project.LossOfLifeReadyToLaunch())
            {
                MessageBox.Show("Loss of Life Cannot Continue - the project has no breach inundation polygon or no arrival time raster." + Environment.NewLine +
                                "Ensure that SMPDBK workflow has successfully completed and RiskMAP Datasets are generated before retrying", "BRAROTRA GeoDamBreach");
                return;
            }
            OpenLossOfLife(project, LossOfLifeInput.LOLMethodRead);
        }

        public void OpenLossOfLife(IProjectModel project, string method)
        {
            Form lossOfLifeWindow;
            try
            {
                if (method == LossOfLifeInput.LOLMethodDSO)
                {
                    LossOfLifeDSOWindow dsoWindow = new LossOfLifeDSOWindow(project);
                    dsoWindow.ProcessStatusEvent += new LossOfLifeProcessStatusEventDelegate(OnProcessStatus);
                    dsoWindow.LOLMethodChangedEvent += new LossOfLifeMethodChangedEventDelegate(OnLOLMethodChanged);
                    CloseLossOfLife();
                    LossOfLifeInput.lossOfLifeDSOWindow = dsoWindow;
                    lossOfLifeWindow = dsoWindow;
                }
                else
                {
                    LossOfLifeWindow brownGrahamWindow = new LossOfLifeWindow(project);
                    brownGrahamWindow.ProcessStatusEvent += new LossOfLifeProcessStatusEventDelegate(OnProcessStatus);
                    brownGrahamWindow.LOLMethodChangedEvent += new LossOfLifeMethodChangedEventDelegate(OnLOLMethodChanged);
                    CloseLossOfLife();
                    LossOfLifeInput.lossOfLifeWindow = brownGrahamWindow;
                    lossOfLifeWindow = brownGrahamWindow;
                }
            }
            catch (Exception ex)
            {
                OnProcessStatus(ex, new ProcessStatusEventArgs("Loss of Life", ProcessStatus.Failed, ex.Message));
                return;
            }
            lossOfLifeWindow.Show(this);
        }

        private void CloseLossOfLife()
        {
            if (LossOfLifeInput.lossOfLifeWindow != null)
            {
                LossOfLifeInput.lossOfLifeWindow.Dispose();
                LossOfLifeInput.lossOfLifeWindow = null;
            }
            if (LossOfLifeInput.lossOfLifeDSOWindow != null)
            {
                LossOfLifeInput.lossOfLifeDSOWindow.Dispose();
                LossOfLifeInput.lossOfLifeDSOWindow = null;
            }
        }

        // the method is chosen in the window's own list: the other window takes its place once the list's event is over
        private void OnLOLMethodChanged(object o, LOLMethodChangedEventArgs args)
        {
            IProjectModel project = LossOfLifeInput.lossOfLifeWindow != null ? LossOfLifeInput.lossOfLifeWindow.Project : LossOfLifeInput.lossOfLifeDSOWindow.Project;
            BeginInvoke(new Action(delegate { OpenLossOfLife(project, args.NewMethod); }));
        }
        #endregion
    }
}
