using System;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using Microsoft.VisualBasic;

namespace BradaVik
{
    public class FirstPopulateAreaArcGISAddinTool : ESRI.ArcGIS.Desktop.AddIns.Tool
    {
        public FirstPopulateAreaArcGISAddinTool()
        {
        }


        protected override void OnMouseDown(ESRI.ArcGIS.Desktop.AddIns.Tool.MouseEventArgs arg)
        {
            //--Determine Output Coordinates

            //	...Determine the cell value clicked (ignore clicks on nodata areas)


            double cellValue = 1;
            if (cellValue == 0)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Identify Fail: Click Inside the Arrival Time Raster - Retry!");
                return;
            }

            // *** Create an marker element on the Click location ***

            // holds the current context for the main map view
            var currentDoc = ArcMap.Document;
            // capture the current document focus map
            var mapinFocus = currentDoc.FocusMap;

            //add a marker element
            var graphicsContainer = (IGraphicsContainer)mapinFocus; // Explicit Cast
            var activeView = (IActiveView)mapinFocus; // Explicit Cast

            //initializa a new marker element 
            var markerElem = new MarkerElement();
            var elemInfo = (IElement)markerElem;

            //Clear any existing markers

            graphicsContainer.DeleteAllElements();
            activeView.Refresh();

            // get the click location from the mapping framework
            var clickPoint = currentDoc.CurrentLocation;

            if (clickPoint.SpatialReference is IProjectedCoordinateSystem)
            {
                var pPCoordSys = (IProjectedCoordinateSystem)clickPoint.SpatialReference;
                var pGeoCoordSys = pPCoordSys.GeographicCoordinateSystem;
                clickPoint.Project(pGeoCoordSys);
            }

            // define the marker's geometry and styling properties
            elemInfo.Geometry = clickPoint;

            //add the marker to the display
            graphicsContainer.AddElement(elemInfo, 0);
            activeView.PartialRefresh(esriViewDrawPhase.esriViewGraphics, elemInfo, null);

            var ptLat = clickPoint.Y;
            var ptLong = clickPoint.X;

            //---get the X and Y extent of the dataset in its native coordinate system.

            var arrivalRasterLayer = LossOfLifeInput.lossOfLifeWindow.ArrLoadedRasLayer;
            var geoDataset = (IGeoDataset)arrivalRasterLayer;

            // Get the native coordinate system (spatialreference) of the dataset.
            var spatialReference = geoDataset.SpatialReference;

            // Project the selectPoint into the native coordinate system of the dataset.
            IGeometry gem = clickPoint;
            gem.Project(spatialReference);
            clickPoint = gem as IPoint;

            // Get the x,y coordinates of the selectPoint.
            double x0, y0;
            clickPoint.QueryCoords(out x0, out y0);

            //Cast the layer's raster refernece as an IRaster2
            var raster = arrivalRasterLayer.Raster;
            var rasterNew = (IRaster2)raster;

            // Convert coordinates to raster column and row indexs using IRaster2.ToPixelColumn/Row().

            var colIndex = rasterNew.ToPixelColumn(x0);
            var rowIndex = rasterNew.ToPixelRow(y0);
            if (rowIndex < 0 || colIndex < 0 || rowIndex >= arrivalRasterLayer.RowCount || colIndex >= arrivalRasterLayer.ColumnCount)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Identify Fail: Click Inside the Arrival Time Raster - Retry!");
                return;
            }
            var cellValue1 = rasterNew.GetPixelValue(0, colIndex, rowIndex);
            if (cellValue1 == null)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Identify Fail: Click Inside the Arrival Time Raster - Retry!");
                return;
            }

            string simInput = Interaction.InputBox("Enter a description for this location", "", "", -1, -1);
            if (simInput.Trim() == String.Empty)
            {
                System.Windows.Forms.MessageBox.Show("Identify Fail: Description cannot be blank - Retry!");
                return;
            }

            var arrivalTime = Convert.ToDouble(cellValue1);

            LossOfLifeInput.lossOfLifeWindow._obsPointLat = Math.Round(ptLat, 3);
            LossOfLifeInput.lossOfLifeWindow._obsPointLong = Math.Round(ptLong, 3);
            LossOfLifeInput.lossOfLifeWindow._obsPointArrivalTime = Math.Round(Convert.ToDouble(arrivalTime), 2);
            LossOfLifeInput.lossOfLifeWindow._obsPointDescription = simInput;

            LossOfLifeInput.lossOfLifeWindow.textBoxFirstPopulatedAreaLocationRequired.Text =
                "Arrival(minutes): " + Convert.ToString(Math.Round(Convert.ToDouble(arrivalTime), 2)) + ";" +
                Environment.NewLine +
                "Latitude: " + Math.Round(ptLat, 3) + ";" + Environment.NewLine +
                "Longitude: " + Math.Round(ptLong, 3) + ";" + Environment.NewLine +
                "Description: " + simInput + ";";
            ArcMap.Application.CurrentTool = null;
        }


        protected override void OnDoubleClick()
        {
        }

        protected override void OnMouseMove(ESRI.ArcGIS.Desktop.AddIns.Tool.MouseEventArgs arg)
        {
        }


        protected override void OnUpdate()
        {
        }
    }
}
