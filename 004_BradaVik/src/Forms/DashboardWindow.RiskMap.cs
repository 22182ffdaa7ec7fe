using System;
using BradaVik.Events;
using BradaVik.Models;

namespace BradaVik.Forms
{
    // Risk MAP datasets for the current project (RiskMapWindow); its process status (the number of grids made) shows
    // in the dashboard's status bar and workflow status.
    public partial class DashboardWindow
    {
        #region Risk MAP datasets
        private RiskMapWindow _riskMapWindow;

        private void uxRiskMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                IProjectModel project = CurrentProject;
                if (_riskMapWindow == null || _riskMapWindow.IsDisposed || _riskMapWindow.Project != project)
                {
                    if (_riskMapWindow != null)
                    {
                        _riskMapWindow.Dispose();
                    }
                    _riskMapWindow = new RiskMapWindow(project);
                    _riskMapWindow.ProcessStatusEvent += new ProcessStatusEventDelegate(OnProcessStatus);
                    _riskMapWindow.Owner = this;
                }
                _riskMapWindow.Show();
                _riskMapWindow.Activate();
            }
            catch (Exception ex)
            {
                OnProcessStatus(ex, new ProcessStatusEventArgs("Risk MAP datasets", ProcessStatus.Failed, ex.Message));
            }
        }
        #endregion
    }
}
