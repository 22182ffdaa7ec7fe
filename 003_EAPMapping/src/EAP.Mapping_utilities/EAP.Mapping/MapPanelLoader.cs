using System;
using System.Windows.Forms;
using ArcMap = BradaVik.ArcMap;

namespace EAP.Mapping
{
    /// <summary>
    /// The EAP Mapping command (Quareren_EAP_Mapping_MapPanelLoader): starts EAP Mapping in the current map document.
    /// </summary>
    public class MapPanelLoader : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        private MapPanelManager _mpManager;

        protected override void OnClick()
        {
            _mpManager = new MapPanelManager();
            _mpManager.MPErrorEvent += new EventHandler<MPErrorEventArgs>(OnMPError);
            _mpManager.MPStatusEvent += new EventHandler<MPStatusEventArgs>(OnMPStatus);
            _mpManager.Init();
        }

        protected override void OnUpdate()
        {
            Enabled = (ArcMap.Application != null);
        }

        private void OnMPError(object sender, MPErrorEventArgs e)
        {
            MessageBox.Show(e.Error.Message, "EAP Mapping", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void OnMPStatus(object sender, MPStatusEventArgs e)
        {
            MapPanelInput.Instance.ShowStatus(e.Status);
        }
    }
}
