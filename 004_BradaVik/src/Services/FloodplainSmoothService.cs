#region namespaces

using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Carto;
using BradaVik.Helpers;

#endregion

namespace BradaVik.Services
{
    public class FloodplainSmoothService : IFloodplainSmoothService
    {
        #region private variables

        private IFeatureClass _floodplainFC;
        private string _floodplainFCPath;
        private IFeatureClass _xsFC;
        private string _xsFCPath;
        private double _areaRemovalThreshold;
        private double _smoothMaxOffset;
        private GeoProcessingToolExecuter _gp;

        #endregion

        #region IFloodplainSmoothService Members

        IPolygon _smoothFloodplainPolygon;

        IPolygon IFloodplainSmoothService.SmoothFloodplainPolygon
        {
            get { return _smoothFloodplainPolygon; }
        }

        public FloodplainSmoothService(IFeatureClass floodplainFC, IFeatureClass xsFC, double areaRemovalThresholdInSquareFeet, double smoothMaxOffsetInFeet )
        {
            if (floodplainFC == null) throw new System.ArgumentNullException("floodplainFC");
            if (xsFC == null) throw new System.ArgumentNullException("xsFC");
            if (areaRemovalThresholdInSquareFeet < 0) throw new System.ArgumentException("areaRemovalThresholdInSquareFeet cannot be negative.");
            if (smoothMaxOffsetInFeet < 0) throw new System.ArgumentException("smoothMaxOffsetInFeet cannot be negative.");

            _floodplainFC = floodplainFC;
            _floodplainFCPath = GeodatabaseHelper.GetFullName((IDataset)_floodplainFC);


            _xsFC = xsFC;
            _xsFCPath = GeodatabaseHelper.GetFullName((IDataset)_xsFC);

            //should derive from the analysis features Projection
            IProjectedCoordinateSystem pcs = (IProjectedCoordinateSystem)((IGeoDataset)floodplainFC).SpatialReference;
            double meterToFoot = pcs.CoordinateUnit.MetersPerUnit * 3.2808399;
            _areaRemovalThreshold = areaRemovalThresholdInSquareFeet / System.Math.Pow(meterToFoot, 2); // convert square feet to square units
            _smoothMaxOffset = smoothMaxOffsetInFeet / meterToFoot; //convert feet to map units
            _gp = new GeoProcessingToolExecuter();
        }

        void IFloodplainSmoothService.CleanAndSmoothFloodplain( string temporaryOutputPath )
        {
            string temporaryInputPath;

            //Intersect the floodplain with the cross sections to get a list of points sometimes a polyline or polygon comes out
            //but it does not  matter  
            string basePolyLineFCPath = System.IO.Path.Combine( temporaryOutputPath, "polyToLine.shp" );
            _gp.Execute("PolygonToLine_management", true, _floodplainFCPath, basePolyLineFCPath);
            LayerManager.RemoveLayerFromMapByFilePath(basePolyLineFCPath); // Remove the layer once we've finished with it.
            IFeatureClass basePolyLineFC = OpenShapefile(basePolyLineFCPath);

            IPointCollection pc = GetSnapPoints(temporaryOutputPath);

            //If we are snapping a floodplain we need to break it at the points derived
            //earlier then smooth it, then remove any islands that have been created.
            //finally we need to create a polygon out of the polyline, then clean out
            //any artifacts that were created during the process.
            //Processing markers:  This shall occur in steps until the process is
            //repeatable and does not fall apart randomly any more.
            //1.  Break the floodplain into polylines where it crosses the XS breaks.
            if (pc != null)
            {
                BreakLinesAtPoints(basePolyLineFC, pc);
                temporaryInputPath = basePolyLineFCPath;
                //Alter the name of the output files representing the steps
                basePolyLineFCPath = System.IO.Path.Combine( temporaryOutputPath , "smoothLine.shp" );
                //This implementation of smooth line is taken from the smoothing
                //tutorial for edited lines.  The remove noise option was going
                //to randomly break the already carved floodplain.
                _gp.Execute("SmoothLine_management", true, temporaryInputPath, basePolyLineFCPath, "PAEK", _smoothMaxOffset, "FIXED_CLOSED_ENDPOINT");
                LayerManager.RemoveLayerFromMapByFilePath(basePolyLineFCPath); // Remove the layer once we've finished with it.

                basePolyLineFC = OpenShapefile(basePolyLineFCPath);
                RemoveIslands(basePolyLineFC);

                temporaryInputPath = basePolyLineFCPath;
                basePolyLineFCPath = System.IO.Path.Combine( temporaryOutputPath ,"featureToPoly.shp" );

                _gp.Execute("FeatureToPolygon_management", true, temporaryInputPath, basePolyLineFCPath, "#", "ATTRIBUTES", "#");
                LayerManager.RemoveLayerFromMapByFilePath(basePolyLineFCPath); // Remove the layer once we've finished with it.
                IFeatureClass basePolyGonFC = OpenShapefile(basePolyLineFCPath);

                RemoveExtras(basePolyGonFC);
                basePolyLineFC = basePolyGonFC;
            }
            else
            {
                basePolyLineFC = _floodplainFC;
            }
            //This will smooth the floodplain polygon, in effect fixing the boundary up a little bit.
            _smoothFloodplainPolygon = (IPolygon)GeometryHelper.CreateUnionGeometry(basePolyLineFC);
        }

        /// <summary>
        /// This removes islands from the smoothed floodplain lines.
        /// It deletes empty features and any closed line whose area falls below
        /// a certain threshold.
        /// </summary>
        /// <param name="fc">The polyline featureclass from which we want to remove
        /// islands.</param>
        private void RemoveIslands(IFeatureClass fc)
        {
            //convert all the closed polylines to polygons and delete any that 
            //don't turn out well.
            IFeatureCursor cursor = fc.Update(null, false);
            IFeature curfe = cursor.NextFeature();
            while (curfe != null)
            {
                if (curfe.Shape != null)
                {
                    IPolyline perimeter = (IPolyline)curfe.ShapeCopy;
                    if (!perimeter.IsEmpty)
                    {

                        if (perimeter.IsClosed)   //Every feature in the floodplain feature is a polyline feature
                        {
                            IPolygon polygon = ConvertPolylineToPolygonUsingPointCollection(perimeter);
                            IArea area = ((IArea)polygon);
                            if (area.Area < _areaRemovalThreshold)
                                curfe.Delete();
                        }
                    }
                    else
                    {
                        curfe.Delete();
                    }
                }
                else
                {
                    curfe.Delete();
                }
                curfe = cursor.NextFeature();
            }
            MemoryHelper.ReleaseMemoryImmediately(cursor);
        }

        /// <summary>
        /// This removes empty polygons, small polygons whose label point touches the
        /// union of all polygons, and other polygons whose label point lies outside it.
        /// This should help remove artifacts from the carved floodplain.
        /// </summary>
        private void RemoveExtras(IFeatureClass fc)
        {

            IRelationalOperator selectionUnion = (IRelationalOperator)GeometryHelper.CreateUnionGeometry(fc);
            IPoint temporaryPoint = new PointClass();
            IFeatureCursor cursor = fc.Update(null, false);

            IFeature curfe = cursor.NextFeature();
            while (curfe != null)
            {
                IPolygon polygon = (IPolygon)curfe.ShapeCopy;
                if (!polygon.IsEmpty)
                {
                    IArea area = ((IArea)polygon);

                    area.QueryLabelPoint(temporaryPoint);
                    if (area.Area < _areaRemovalThreshold && area.Area >= 0)
                    {
                        if (!selectionUnion.Disjoint(temporaryPoint))
                            curfe.Delete();
                    }
                    else
                    {
                        if (selectionUnion.Disjoint(temporaryPoint))
                            curfe.Delete();
                    }
                }
                else
                {
                    curfe.Delete();
                }
                curfe = cursor.NextFeature();
            }
            MemoryHelper.ReleaseMemoryImmediately(cursor);
        }

        private static string GetTempShapefilePath()
        {
            string shpPath;
            int breaker = 0; // optional, just to abort if unlucky...
            shpPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName().Replace(".", "") + ".shp");
            while(System.IO.File.Exists(shpPath))
            {
                if (++breaker == 1000) throw new System.Exception("Getting a temporary shapefile path failed.");
                shpPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName().Replace(".", "") + ".shp");
            }
            return shpPath;
        }

        /// <summary>
        /// This method calls Remove layer before it returns.
        /// </summary>
        /// <returns>An IPointCollection to be used to break a floodplain polyline.</returns>
        private IPointCollection GetSnapPoints(string temporaryOutputPath)
        {

            IPointCollection pc = new MultipointClass();

            //Perform an intersection to generate the points to use as snap nodes.
            //This gets translated to two parameters that will be used
            //to work with the ESRI IntersectTool:
            //1) A string consisting of the paths of the two feature
            //classes, separted by a semicolon.
            //2) An ESRI.ArcGIS.Geodatabase.esriFeatureType enum

            //Should generate a polygon line shapefile: this shapepfile will contain lines and has nodes at the intersection points.
            string temporaryOutputFC = System.IO.Path.Combine(temporaryOutputPath, "intersect.shp");
            _gp.Execute("Intersect_analysis", true, new object[] {_xsFCPath + "; " + _floodplainFCPath, temporaryOutputFC, "ALL", "#", "LINE"});

            //Pull the path for the output intersections and open them.
            IFeatureClass intersection = null;
            try
            {
                intersection = OpenShapefile(temporaryOutputFC);
            }
            catch
            {
                return null;
            }

            IFeatureCursor intersectionCursor = intersection.Search(null, false);
            IFeature curfe = intersectionCursor.NextFeature();
            while (curfe != null)
            {
                IPolyline intersectionLine = (IPolyline)curfe.ShapeCopy;
                if (intersectionLine != null && !intersectionLine.IsEmpty)
                {
                    IPoint temporaryPoint = new PointClass();
                    intersectionLine.QueryFromPoint(temporaryPoint);
                    object mover = System.Type.Missing;
                    object mover2 = System.Type.Missing;
                    pc.AddPoint(temporaryPoint, ref mover, ref mover2);
                    intersectionLine.QueryToPoint(temporaryPoint);
                    object mover3 = System.Type.Missing;
                    object mover4 = System.Type.Missing;
                    pc.AddPoint(temporaryPoint, ref mover3, ref mover4);
                }
                curfe = intersectionCursor.NextFeature();
            }
            MemoryHelper.ReleaseMemoryImmediately(intersectionCursor);

            //Remove layer if it was added temporarily
            LayerManager.RemoveLayerFromMapByFilePath(temporaryOutputFC);

            return pc;
        }

        /// <summary>
        /// Opens a shapefile as a feature class.
        /// </summary>
        /// <param name="path">The complete position on disk of the shapefile.</param>
        /// <returns>The IFeatureClass object that gets opened from the file.</returns>
        private static IFeatureClass OpenShapefile(string path)
        {

            if (!System.IO.File.Exists(path))
                throw new System.ArgumentException(string.Format("No such file exists.", path));

            IFeatureClass shpInstance;

            string pth = System.IO.Path.GetDirectoryName(path);
            string fileName = System.IO.Path.GetFileName(path);
            IWorkspaceFactory wsf = new ESRI.ArcGIS.DataSourcesFile.ShapefileWorkspaceFactoryClass();
            IFeatureWorkspace fw;
            try
            {
                fw = (IFeatureWorkspace)wsf.OpenFromFile(pth, 0);
            }
            catch
            {
                fw = null;
            }
            if (fw == null)
                throw new System.ArgumentException(string.Format("{0}: Failed to open workspace.", pth));
            try
            {
                shpInstance = fw.OpenFeatureClass(fileName);
            }
            catch
            {
                shpInstance = null;
            }
            if (shpInstance == null)
                throw new System.ArgumentException(string.Format("{0}: Failed to open shapefile.", fileName));

            return shpInstance;
        }

        /// <summary>
        /// This function will just iterate over every line
        /// and affect only the ones its supposed to
        /// </summary>
        /// <param name="fc">The feature class having it's lines split.</param>
        /// <param name="points">A point collection... this is really an IMultiPoint.</param>
        private static void BreakLinesAtPoints(IFeatureClass fc, IPointCollection points)
        {

            IGeoDataset fcGeoDataSet = (IGeoDataset)fc;
            IFeatureIndex2 rtree = new FeatureIndexClass();
            rtree.set_OutputSpatialReference(fc.ShapeFieldName, fcGeoDataSet.SpatialReference);
            rtree.FeatureClass = fc; //associate the feature class with the FeatureIndex3
            rtree.Index(null, fcGeoDataSet.Extent); //create the index, from ESRI samples
            IIndexQuery2 iiq = (IIndexQuery2)rtree;

            int fId;
            double dist;
            IPoint splitPoint = new PointClass();
            //Foreach point
            for (int i = 0; i < points.PointCount; i++)
            {
                IPoint xsPoint = points.get_Point(i);
                //Get the nearest feature & settings
                iiq.NearestFeature(xsPoint, out fId, out dist);
                IFeature temporaryFeature = fc.GetFeature(fId);

                IPolyline temporaryLine = (IPolyline)temporaryFeature.ShapeCopy;
                if (temporaryLine != null && !temporaryLine.IsEmpty)
                {
                    double distanceNotUsed = 0;
                    double distanceFromStart = 0;
                    bool isRightSide = false;
                    temporaryLine.QueryPointAndDistance(esriSegmentExtension.esriNoExtension, xsPoint, false, splitPoint, ref distanceNotUsed, ref distanceFromStart, ref isRightSide);

                    if (!splitPoint.IsEmpty)
                    {
                        //Check to make sure the line isn't being broken at it's end points.
                        if (splitPoint.X != temporaryLine.FromPoint.X || splitPoint.Y != temporaryLine.FromPoint.Y)
                        {
                            if (splitPoint.X != temporaryLine.ToPoint.X || splitPoint.Y != temporaryLine.ToPoint.Y)
                            {
                                IFeatureEdit fe = (IFeatureEdit) temporaryFeature;
                                fe.Split(splitPoint);
                                //Rebuild the index.
                                rtree.Index(null, fcGeoDataSet.Extent); //create the index, from ESRI samples
                                iiq = (IIndexQuery2)rtree;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method copies a IPolyline into a brand new PolygonClass.
        /// Because polylines are vertical, they do not necessarily form areas.  For 
        /// that reason, this method creates a basic polygon, and inserts the PointCollection
        /// of a polyline into it's ring.  This will help find the area of a shape that was
        /// not formed in the traditional polygon way, that is by connecting tic points.
        /// </summary>
        /// <param name="polyline">The IPolyline to copy.</param>
        /// <returns>An IPolygon instance created from the points in polyline.</returns>
        private static IPolygon ConvertPolylineToPolygonUsingPointCollection(IPolyline polyline)
        {
            IPolygon converted = new PolygonClass();
            ((IPointCollection)converted).AddPointCollection((IPointCollection)polyline);
            IClone SpatialRef = (IClone)polyline.SpatialReference;
            converted.SpatialReference = (ISpatialReference)SpatialRef.Clone();//This is needed or the area will be calculated incorrectly
            return converted;
        }

        #endregion
    }
}
