/*
 * An ArcMap tool that turns each mouse click from screen pixels into a map point and stores it as
 * the callout location on the shared MapPanelInput instance.
 */
using ESRI.ArcGIS.Desktop.AddIns;
using ESRI.ArcGIS.Geometry;
using System.Windows.Forms;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Carto;
using ArcMap = BradaVik.ArcMap;

namespace EAP.Mapping
{
    public class CustomGraphicTool : ESRI.ArcGIS.Desktop.AddIns.Tool
    {
        public CustomGraphicTool()
        {
        }

        protected override void OnUpdate()
        {
           
        }

        protected override void OnMouseDown(MouseEventArgs arg)
        {
            //capture location of mouse click as a point
            IActiveView activeView = ArcMap.Document.ActiveView;
            IScreenDisplay display = activeView.ScreenDisplay;
            // The point uses the active view's transformation as it is at click time, so it is in
            // map coordinates for the current pan and zoom.
            IPoint point = display.DisplayTransformation.ToMapPoint(arg.X, arg.Y);
            //store this point in MapPanelInput.Instance.CalloutPoint
            MapPanelInput.Instance.CalloutPoint = point;
        }
   }
}
