using System;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geometry;
using BradaVik.Forms;

namespace BradaVik.Menus
{
    /// <summary>
    /// Map tool of the DSO loss of life window: sketch a polygon (click each corner, double click to finish) and keep it
    /// on the window as the area its IdentifyToolMode asks for (severity understood vague by day or by night, high or low flood severity)
    /// </summary>
    public class DefineSeverityUnderstoodArea : ESRI.ArcGIS.Desktop.AddIns.Tool
    {
        private IPointCollection _sketchPoints;

        public DefineSeverityUnderstoodArea()
        {
        }

        protected override void OnMouseDown(ESRI.ArcGIS.Desktop.AddIns.Tool.MouseEventArgs arg)
        {
            IMxDocument currentDoc = ArcMap.Document;
            IPoint clickPoint = currentDoc.ActiveView.ScreenDisplay.DisplayTransformation.ToMapPoint(arg.X, arg.Y);

            if (_sketchPoints == null)
            {
                _sketchPoints = new PolygonClass();
                ((IGeometry)_sketchPoints).SpatialReference = currentDoc.FocusMap.SpatialReference;
            }
            object missing = Type.Missing;
            _sketchPoints.AddPoint(clickPoint, ref missing, ref missing);
        }

        protected override void OnDoubleClick()
        {
            if (_sketchPoints == null)
                return;

            IPolygon sketchPolygon = (IPolygon)_sketchPoints;
            _sketchPoints = null;
            ((ITopologicalOperator)sketchPolygon).Simplify();
            if (sketchPolygon.IsEmpty)
            {
                System.Windows.Forms.MessageBox.Show("Define Area Fail: Click at least three corners of the area, double click the last one - Retry!");
                return;
            }

            LossOfLifeDSOWindow dsoWindow = LossOfLifeInput.lossOfLifeDSOWindow;
            IRgbColor areaColor = new RgbColorClass();
            switch (dsoWindow.IdentifyToolMode)
            {
                case IdentifyMode.SeverityUnderstoodDay:
                    dsoWindow.SeverityUnderstoodAreaDay = sketchPolygon;
                    areaColor.Red = 255; areaColor.Green = 170; areaColor.Blue = 0;
                    break;
                case IdentifyMode.SeverityUnderstoodNight:
                    dsoWindow.SeverityUnderstoodAreaNight = sketchPolygon;
                    areaColor.Red = 0; areaColor.Green = 0; areaColor.Blue = 200;
                    break;
                case IdentifyMode.SeverityCategoryHigh:
                    dsoWindow.SeverityHighGeometry = sketchPolygon;
                    areaColor.Red = 230; areaColor.Green = 0; areaColor.Blue = 0;
                    break;
                case IdentifyMode.SeverityCategoryLow:
                    dsoWindow.SeverityLowGeometry = sketchPolygon;
                    areaColor.Red = 0; areaColor.Green = 160; areaColor.Blue = 0;
                    break;
            }
            dsoWindow.AddGraphicToMap(sketchPolygon, areaColor, areaColor);
            ArcMap.Application.CurrentTool = null;
        }

        protected override void OnUpdate()
        {
        }
    }
}
