// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.GeoprocessingUI: only the types and members the add-in calls.
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geoprocessing;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.GeoprocessingUI
{
    public interface IArcToolbox
    {
        IGPTool GetToolbyNameString(string Name);
    }

    public interface IArcToolbox2 : IArcToolbox
    {
        void InvokeModalTool(int hWnd, IGPTool pTool, IArray pParameters, bool bShowHelp, out bool ok, out IGPMessages pMessages);
    }

    public interface IArcToolboxExtension
    {
        IArcToolbox ArcToolbox { get; }
    }

    /// <summary>The ArcToolbox extension of ArcMap (a host hands it out for "esriGeoprocessingUI.ArcToolboxExtension").</summary>
    public class ArcToolboxExtensionClass : IArcToolboxExtension, IExtension, IExtensionConfig
    {
        public IArcToolbox ArcToolbox { get; } = new ArcToolboxClass();
        public esriExtensionState State { get; set; } = esriExtensionState.esriESEnabled;
    }

    /// <summary>ArcToolbox: tools by name; a modal tool dialog is plain (runs nothing, reports success).</summary>
    public class ArcToolboxClass : IArcToolbox2
    {
        public IGPTool GetToolbyNameString(string Name) { return new GPToolClass(Name); }

        public void InvokeModalTool(int hWnd, IGPTool pTool, IArray pParameters, bool bShowHelp, out bool ok, out IGPMessages pMessages)
        {
            ok = true;
            pMessages = new GPMessagesClass();
        }
    }
}
