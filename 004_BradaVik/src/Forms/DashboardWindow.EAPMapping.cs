using System;
using BradaVik.Events;
using EAP.Mapping;

namespace BradaVik.Forms
{
    // EAP Mapping (003_EAPMapping) started from the dashboard, its status and errors shown here; each status reads the
    // workflow status again (EAP Mapping reads "Completed" once its map book is written).
    public partial class DashboardWindow
    {
        #region EAP Mapping
        private void uxEAPMappingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MapPanelManager mpManager = new MapPanelManager();
            mpManager.MPErrorEvent += new EventHandler<MPErrorEventArgs>(OnMPError);
            mpManager.MPStatusEvent += new EventHandler<MPStatusEventArgs>(OnMPStatus);
            mpManager.Init();
        }

        private void OnMPError(object sender, MPErrorEventArgs e)
        {
            OnProcessStatus(e.Error, new ProcessStatusEventArgs("EAP Mapping", ProcessStatus.Failed, e.Error.Message));
        }

        private void OnMPStatus(object sender, MPStatusEventArgs e)
        {
            MapPanelInput.Instance.ShowStatus(e.Status);
            OnProcessStatus(sender, new ProcessStatusEventArgs("EAP Mapping", ProcessStatus.InProgress, e.Status));
        }
        #endregion
    }
}
