/*
 * Turns cross-section lines drawn across a river into sampled ground profiles, derives flooded
 * areas and water-surface lines from those profiles, and builds a Z-aware polygon around a set of
 * cross sections. SplitCrossSection adds evenly spaced vertices to a line. SpotElevation then
 * records each vertex's distance along the line, its WGS84 latitude and longitude, and its raster
 * elevation into a CrossSectionModel. The depth routines work on parallel ArrayLists of boxed
 * doubles (distance, elevation). Depth is always measured above the profile's lowest elevation,
 * and FindInterceptsAtGivenDepth supplies the water-surface crossings that the area and water-line
 * methods consume in segment order. GetBoundingPolygon sorts cross sections by
 * DistanceFromBreakPoint and walks their endpoints and end-section vertices around a ring, putting
 * a chosen flood property into each vertex's Z.
 */
using System;
using System.Collections;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Analyst3D;

namespace BradaVik
{

    /// <summary>
    /// Declares no fields. Every member except GetDistance is static, so callers use the class
    /// without creating an instance. Its horizontal results are in feet, and stream distances are
    /// in miles.
    /// </summary>
    class CrossSectionProcessor
    {
        #region//Get Raster Surface Z Factor
         /// <summary>
        /// //Get Elevation Raster Z unit factor.
        /// </summary>
        /// <param name="UnitName">The Name of the DEM Unit.</param>
        /// <returns>Z unit factor to feet</returns>
        public static double GetRasterZUnitFactor(string UnitName)
        {
            // The comparison is case-insensitive because both sides are lower-cased, so "Meter"
            // and "FEET" also match. A null UnitName throws on ToLower instead of falling through
            // to the unsupported branch.
            if (UnitName.ToLower() == "meter")
            {
                // 3.2808399 is feet per meter, so a 100 m raster elevation becomes 328.08 ft once
                // SpotElevation multiplies it by this factor.
                return 3.2808399;
            }
            else if (UnitName.ToLower() == "feet")
            {
                // Elevations already in feet are left unchanged.
                return 1;
            }
            else
            {
                //DEM Unit is not supported
                return -9999;
            }
        }

        /// <summary>
        /// Adds vertices to the input line at a fixed spacing without changing its shape, and
        /// returns the same polyline object that was passed in, now with the extra vertices. The
        /// geometry must be a polyline in a projected coordinate system, because the unit factor
        /// reads a projected coordinate unit.
        /// </summary>
        public static IPolyline SplitCrossSection(IGeometry CrossSectionGeometry,double SplittingDistance)
        {
            IPolyline pPolyline = CrossSectionGeometry as IPolyline;
            double polylineLength = pPolyline.Length;
            bool splitbool = false;
            int int1 = -9999, int2 = -9999;

            // Feet per map unit of the polyline's coordinate system, for example 3.2808399 for
            // meters.
            double unitConversion = getHorizontalMeasurementUnitFactor(pPolyline);
            // SplittingDistance is treated as meters: converted to feet, then divided by feet per
            // map unit to get map units. With a meter system, 10 stays 10 map units. With
            // international feet (0.3048 m per unit), 10 becomes about 32.81 map units.
            double SplittingDistanceByFeet = SplittingDistance * 3.2808399 / unitConversion;
            double accumulativeDistance = 0;
            // The strict less-than keeps every split short of the end. For a length of 25 and a
            // step of 10, splits land at 10 and 20. For a length of exactly 20, only 10 is used. A
            // step of zero or less would never end this loop.
            while (accumulativeDistance + SplittingDistanceByFeet < polylineLength)
            {
                accumulativeDistance += SplittingDistanceByFeet;
                // asRatio false makes the distance absolute in map units, and createPart false
                // inserts a vertex instead of starting a new part. The split outputs are not used.
                pPolyline.SplitAtDistance(accumulativeDistance, false, false, out splitbool, out int1, out int2);
            }

            return pPolyline;
            
        }

        /// <summary>
        /// Produces one sample per polyline vertex, appending to four collections at the same
        /// index: distance along the line in feet, latitude, longitude, and elevation scaled by
        /// ZUnitFactor. The elevation raster must cover every vertex.
        /// </summary>
        public static CrossSectionModel SpotElevation(IPolyline CrossSectionPolyline,IRasterLayer elevationRasterLayer , double ZUnitFactor)
        {
            CrossSectionModel outputCrossSection = new CrossSectionModel();

            IPointCollection4 pPointCollection = CrossSectionPolyline as IPointCollection4;
            ISpatialReferenceFactory pSpatialReferenceFactory = new SpatialReferenceEnvironmentClass();
            ISpatialReference shpSpatialReference;
            // A WGS84 geographic system, used only to report latitude and longitude for each
            // vertex.
            IGeographicCoordinateSystem GeographicCoordinateSystem = pSpatialReferenceFactory.CreateGeographicCoordinateSystem((int)ESRI.ArcGIS.Geometry.esriSRGeoCSType.esriSRGeoCS_WGS1984);
            shpSpatialReference = GeographicCoordinateSystem;

            ISpatialReference elevationRasterSpatialReference = (elevationRasterLayer as IGeoDataset).SpatialReference;

            IRasterSurface rasterSurface = new RasterSurfaceClass();
            // Band index 0 uses the raster's first band as the elevation surface.
            rasterSurface.PutRaster(elevationRasterLayer.Raster, 0);
            ISurface pSurface = rasterSurface as ISurface;

            IPoint point = pPointCollection.get_Point(0);
            for (int i = 0; i < pPointCollection.PointCount; i++)
            {
                IPoint fcpoint = pPointCollection.get_Point(i);

                // Measured before any projection. GetDistanceFromOrigin reads the point's own
                // spatial reference as a projected system and compares the point against the line
                // in the line's coordinates, so this call must come before the Project calls below
                // change the point.
                double distance = GetDistanceFromOrigin(CrossSectionPolyline, fcpoint);
                outputCrossSection.DistanceAlongXSCollection.Add(distance);

                fcpoint.Project(shpSpatialReference);
                // In a geographic system Y is latitude and X is longitude, in degrees.
                outputCrossSection.LatitudeCollection.Add(fcpoint.Y);
                outputCrossSection.LongitudeCollection.Add(fcpoint.X);

                if (elevationRasterSpatialReference != shpSpatialReference)
                {
                    // The point is now in WGS84, so it is projected again into the raster's
                    // system, which lets GetElevation read the correct cell.
                    fcpoint.Project(elevationRasterSpatialReference);
                }


                double elevation = pSurface.GetElevation(fcpoint);
                // Converts the raster value to feet using the factor from GetRasterZUnitFactor.
                // With meters, 100 becomes 328.08.
                elevation *= ZUnitFactor;
                outputCrossSection.ElevationCollection.Add(elevation);
            }



            return outputCrossSection;
            
        }
        #endregion//
        #region//Estimate Depth-Area Relationship

        //Calculate Curve Length
        public static double calculateCurveLength(IFeature DamBreakPoint, IFeature XSLine,IFeature StreamLine)
        {
            // Returns how far along the stream line, in miles from its start vertex, the cross
            // section crosses the stream. The crossing is found by intersecting the two shapes as
            // points. If there is no crossing, a message is shown and 0 is returned. If there are
            // several crossings, a message is shown and only the first point in the intersection
            // result is used.
            ESRI.ArcGIS.Geometry.ITopologicalOperator5 topologicalOperator = XSLine.Shape as ESRI.ArcGIS.Geometry.ITopologicalOperator5;
            IMultipoint multipoint = null;
            IGeometry interceptGeometry;
            try
            {
                // Requesting a zero-dimension result makes the intersection return the crossing
                // points as a multipoint.
                interceptGeometry = topologicalOperator.Intersect(StreamLine.Shape, esriGeometryDimension.esriGeometry0Dimension);
                multipoint = interceptGeometry as IMultipoint;
            }
            catch (Exception ex)
            {
 
            }

            IPointCollection5 pPointCollection = multipoint as IPointCollection5;
            // Zero crossings stop here with 0. More than one crossing only warns, and the code
            // falls through to use point 0.
            if (pPointCollection.PointCount == 0)
            {
                MessageBox.Show("XS (FID=" + XSLine.OID.ToString() + ") does not intersect with river line. " +
                    "THIS MAY SIGNIFICANTLY IMPACT THE RESULT ANALYSIS.");
                return 0;
            }
            else if(pPointCollection.PointCount > 1)
            {
                MessageBox.Show("XS (FID=" + XSLine.OID.ToString() + ") intersects with " + "river line more than once. " +
                    "THIS MAY SIGNIFICANTLY IMPACT THE RESULT ANALYSIS.");
            }
            IPoint intersectionPoint = new PointClass();
            pPointCollection.QueryPoint(0, intersectionPoint);

            IPoint newpoint = new PointClass();
            double newPointDistance = 0;
            double newDistanceFromStart = 0;
            bool newRightSide = false;
            // With asRatio false, the value written into newPointDistance is the distance along
            // the stream from its from-point to the point nearest the crossing, in map units. The
            // offset and side outputs are ignored.
            try
            {
                (StreamLine.Shape as ICurve).QueryPointAndDistance(esriSegmentExtension.esriNoExtension,
                    intersectionPoint, false, newpoint, ref newPointDistance, ref newDistanceFromStart, ref newRightSide);
            }
            catch (Exception ex)
            {
 
            }
            // Map units times feet per unit gives feet, and 0.000189393939 is 1/5280, which turns
            // feet into miles. For example, 8000 m becomes 26246.7 ft, which is about 4.971 miles.
            newPointDistance = newPointDistance * getHorizontalMeasurementUnitFactor(StreamLine) * 0.000189393939;
            return newPointDistance;
            
        }


        /// <summary>
        /// Fills inputXS with depth and area pairs at depths of depthInterval, 2×depthInterval, and
        /// so on, while the water surface stays strictly below the highest profile point. With a
        /// minimum of 100, a maximum of 112 and an interval of 5, depths 5 and 10 are added, and 15
        /// stops the loop. The collections are appended without clearing, and depthInterval must be
        /// positive for the loop to end.
        /// </summary>
        public static void getDepthAreaRelationship(CrossSectionModel inputXS ,
            double depthInterval, 
            ArrayList distanceCollection,
            ArrayList elevationCollection)
        {
            double maximumElevation = findMaximumElevation(elevationCollection);
            double minimumElevation = findMinimumElevation(elevationCollection);
            double depth = depthInterval;
            while (depth + minimumElevation < maximumElevation)
            {
                double leftDistance, rightDistance;
                double area = calculateAreaUnderGivenWaterDepth(depth,distanceCollection,elevationCollection,
                    out leftDistance,out rightDistance);
                inputXS.DepthCollection.Add(depth);
                inputXS.AreaCollection.Add(area);
                // These are overwritten on every pass, so only the deepest depth's wetted edges
                // remain. If no depth fits, they are never set.
                inputXS.LeftDistanceForSimplifying = leftDistance;
                inputXS.RightDistanceForSimplifying = rightDistance;
                depth = depth + depthInterval;
            }
        }

        /// <summary>
        /// Returns one area per entry of depthArray, in the same order, and each entry must be a
        /// boxed double. The left and right outputs are overwritten on every pass, so they describe
        /// only the last depth. An empty depthArray returns an empty list.
        /// </summary>
        public static ArrayList CalculateAreaGivenDepthArray(ArrayList distanceCollection, ArrayList elevationCollection, ArrayList depthArray,
            out double leftDistance, out double rightDistance)
        {
            ArrayList outputAreaArray = new ArrayList();
            leftDistance = -9999;
            rightDistance = -9999;
            for (int i = 0; i < depthArray.Count; i++)
            {
                outputAreaArray.Add(calculateAreaUnderGivenWaterDepth((double)depthArray[i], distanceCollection, elevationCollection,
                    out leftDistance, out rightDistance));
            }

            // The -9999 sentinels mean no wet edge was found on that side. They are replaced by
            // the profile's start (0) and its last distance, so the wetted width is clamped to the
            // profile.
            if (leftDistance < 0) leftDistance = 0;
            if (rightDistance < 0) rightDistance = (double)distanceCollection[distanceCollection.Count - 1];

            return outputAreaArray;
        }

       #region//privite calculation

        /// <summary>
        /// Integrates the wet area between the ground profile and a flat water surface at
        /// minimumElevation + waterDepth, one segment at a time. A fully wet segment adds a
        /// trapezoid, and a segment that crosses the surface adds the wet triangle on one side of
        /// the crossing. leftDistance is the first wet x and rightDistance the last. Any exception
        /// returns -9999 as the area.
        /// </summary>
        private static double calculateAreaUnderGivenWaterDepth(double waterDepth,ArrayList distanceCollection,ArrayList elevationCollection,
            out double leftDistance, out double rightDistance)
        {
            leftDistance = -9999;
            rightDistance = -9999;
            // Depth is measured above the lowest profile elevation, the same reference
            // FindInterceptsAtGivenDepth uses, so the crossings match this water surface.
            double minimumElevation = findMinimumElevation(elevationCollection);

            ArrayList intercepts = FindInterceptsAtGivenDepth(distanceCollection, elevationCollection, waterDepth);

            int k = 0;
            double areaTemp = 0;
            double areaOutput = 0;
            try
            {
                for (int i = 0; i < distanceCollection.Count - 1; i++)
                {
                    // Crossings come back in segment order, so a single index k moves forward
                    // through them. Each segment checks only the next unused crossing.
                    if (k<intercepts.Count)
                    {
                        Simple2DPointModel pPoint = (Simple2DPointModel)intercepts[k];
                        // The half-open range [x_i, x_i+1) puts a crossing that lies exactly on a
                        // shared vertex in the later segment.
                        if ((double)distanceCollection[i] <= pPoint.x && (double)distanceCollection[i+1] > pPoint.x)
                        {//if the intercept is between distanceCollection[i] and distanceCollection[i+1]
                            // The wet side is to the right of the crossing. For a segment from
                            // (10,106) to (20,98) with the water surface at 103, the crossing is
                            // at 13.75, so the area is (103−98)×(20−13.75)/2 = 15.625, and 13.75
                            // becomes leftDistance if no wet edge has been seen yet.
                            if ((double)elevationCollection[i + 1] <= waterDepth + minimumElevation)
                            {//if the next point is in water
                                areaTemp = (minimumElevation + waterDepth - (double)elevationCollection[i + 1]) * ((double)distanceCollection[i + 1] - pPoint.x) / 2;
                                if (leftDistance < 0) leftDistance = pPoint.x;
                            }
                            else
                            {//if point i is in water
                                // The wet side is to the left of the crossing, from x_i up to the
                                // crossing. rightDistance keeps moving to the latest such
                                // crossing, so it ends at the last bank.
                                areaTemp = (minimumElevation + waterDepth - (double)elevationCollection[i]) * (pPoint.x - (double)distanceCollection[i]) / 2;
                                rightDistance = pPoint.x;
                            }
                            k += 1;
                        }

                    }

                    // Both ends are at or below the water surface, so the wet area is a trapezoid.
                    // Ground at 98 and 96 under a surface of 103 over a width of 10 gives
                    // (5+7)×10/2 = 60. Because this assigns rather than adds to areaTemp, a
                    // segment that also matched a crossing is counted once.
                    if ((double)elevationCollection[i] <= minimumElevation + waterDepth && (double)elevationCollection[i + 1] <= minimumElevation + waterDepth)
                    {//if both point is in water
                        areaTemp = (waterDepth + minimumElevation - (double)elevationCollection[i] +
                            waterDepth + minimumElevation - (double)elevationCollection[i + 1]) *
                            ((double)distanceCollection[i + 1] - (double)distanceCollection[i]) / 2;
                        if (leftDistance < 0)
                        {
                            leftDistance = (double)distanceCollection[i];
                        }
                        rightDistance = (double)distanceCollection[i + 1];
                    }
                    
                    
                   
                    areaOutput = areaOutput + areaTemp;
                    // Resetting here makes a dry segment add nothing on the next pass.
                    areaTemp = 0;

                }
                return areaOutput;
            }
            catch (Exception ex)
            {
                return -9999;
            }
        }
        


        /// <summary>
        /// Returns the smallest value, or 1e10 for an empty list. Every element must be a boxed
        /// double, or the cast throws.
        /// </summary>
        private static double findMinimumElevation(ArrayList elevationCollections)
        {
            double minimumElevation = 10000000000;
            for (int i = 0; i < elevationCollections.Count; i++)
            {
                if ((double)elevationCollections[i] < minimumElevation)
                {
                    minimumElevation = (double)elevationCollections[i];
                }
            }
            return minimumElevation;
        }
        /// <summary>
        /// Returns the largest value, or −1e10 for an empty list. It has the same boxed-double
        /// requirement as findMinimumElevation.
        /// </summary>
        private static double findMaximumElevation(ArrayList elevationCollections)
        {
            double maximumElevation = -10000000000;
            for (int i = 0; i < elevationCollections.Count; i++)
            {
                if ((double)elevationCollections[i] > maximumElevation)
                {
                    maximumElevation = (double)elevationCollections[i];
                }
            }
            return maximumElevation;
        }
        /// <summary>
        /// Straight-line distance between two points in map units, converted to feet using p1's
        /// projected coordinate unit.
        /// </summary>
        private double GetDistance(IPoint p1, IPoint p2)
        {
            IProximityOperator pProximityOperator = p1 as IProximityOperator;

            double distance = pProximityOperator.ReturnDistance(p2) *
                getHorizontalMeasurementUnitFactor(p1);
            return distance;
        }
        /// <summary>
        /// Distance in feet along pPL from its start to the point on the line nearest p2, without
        /// extending the line. p2 must carry a projected spatial reference, since the unit factor
        /// is read from it.
        /// </summary>
        private static double GetDistanceFromOrigin(IPolyline pPL, IPoint p2)
        {
            IPoint newpoint = new PointClass();
            double newPointDistance = 0;
            double newDistanceFromStart = 0;
            bool newRightSide = false;

            pPL.QueryPointAndDistance(esriSegmentExtension.esriNoExtension, p2, false,
                newpoint, ref newPointDistance, ref newDistanceFromStart, ref newRightSide);

            double distance = newPointDistance * getHorizontalMeasurementUnitFactor(p2);
            return distance;


        }

        /// <summary>
        /// Returns at most one crossing per segment, in segment order, where the ground profile
        /// meets the water surface at minimumElevation + waterDepth. If a vertex sits exactly at
        /// the water surface, both segments that share it may report the same x.
        /// </summary>
        private static ArrayList FindInterceptsAtGivenDepth(ArrayList distanceCollection, ArrayList elevationCollection, double waterDepth)
        {
            double minimumElevation = findMinimumElevation(elevationCollection);
            ArrayList output = new ArrayList();
            for (int i = 0; i < distanceCollection.Count - 1; i++)
            {
                StraightLineModel Line1 = new StraightLineModel((double)distanceCollection[i], (double)elevationCollection[i],
                    (double)distanceCollection[i + 1], (double)elevationCollection[i + 1]);
                // The depth is turned into an absolute elevation here, so FindIntercept compares
                // against real ground values.
                Simple2DPointModel newPoint = FindIntercept(Line1, waterDepth + minimumElevation);
                if (newPoint != null)
                {
                    output.Add(newPoint);
                }
            }
            return output;
        }
        /// <summary>
        /// Solves S×(x−x1)+y1 = elevation for x, and returns the point only if x lies within the
        /// segment's x-range. With S = −0.8, x1 = 10, y1 = 106 and an elevation of 103, x =
        /// (103−106−8)/−0.8 = 13.75. When S is 0, the division gives an infinite or NaN x that
        /// fails the range test, so a flat segment never reports a crossing.
        /// </summary>
        private static Simple2DPointModel FindIntercept(StraightLineModel Line1, double waterSurfaceElevation)
        {
            Simple2DPointModel intercept = new Simple2DPointModel();
            double elevation = waterSurfaceElevation;
            double x1 = Line1.X1, y1 = Line1.Y1, x2 = Line1.X2, y2 = Line1.Y2;
            double S = Line1.Slope;
            double interceptX = (elevation - y1 + S * x1) / S;
            double interceptY = S * (interceptX - x1) + y1;
            if (interceptX >= Math.Min(x1, x2) && interceptX <= Math.Max(x1, x2))
            {
                intercept.x = interceptX; intercept.y = interceptY;
                return intercept;
            }
            else
            {
                return null;
            }

        }
        /// <summary>
        /// Feet per map unit, read from the feature shape's projected coordinate unit: 3.2808399
        /// for meters, and about 1.0 for international feet. A geographic spatial reference makes
        /// the cast null, and the next line then throws.
        /// </summary>
        private static double getHorizontalMeasurementUnitFactor(IFeature pFeature)
        {
            IGeometry pGeometry = pFeature.Shape;
            IProjectedCoordinateSystem projectedCoordinateSystem = pGeometry.SpatialReference as IProjectedCoordinateSystem;
            ILinearUnit linearUnit = projectedCoordinateSystem.CoordinateUnit;
            return linearUnit.MetersPerUnit * 3.2808399;

        }
        /// <summary>
        /// The polyline version of the feet-per-map-unit factor, public so callers can convert line
        /// lengths. It also needs a projected spatial reference.
        /// </summary>
        public static double getHorizontalMeasurementUnitFactor(IPolyline pPL)
        {
            IProjectedCoordinateSystem projectedCoordinateSystem = pPL.SpatialReference as IProjectedCoordinateSystem;
            ILinearUnit linearUnit = projectedCoordinateSystem.CoordinateUnit;
            return linearUnit.MetersPerUnit * 3.2808399;

        }
        /// <summary>
        /// The point version of the same factor. It needs a projected spatial reference.
        /// </summary>
        private static double getHorizontalMeasurementUnitFactor(IPoint pPt)
        {
            IProjectedCoordinateSystem projectedCoordinateSystem = pPt.SpatialReference as IProjectedCoordinateSystem;
            ILinearUnit linearUnit = projectedCoordinateSystem.CoordinateUnit;
            return linearUnit.MetersPerUnit * 3.2808399;
        }

        /// <summary>
        /// Builds the flat water-surface segments at the given depth. Each starts at a crossing
        /// where the ground drops below the water going right, and ends at the next crossing or, if
        /// there is none, at the last profile distance. Crossings where the ground rises are
        /// skipped. Any exception returns null instead of a list.
        /// </summary>
        public static ArrayList getWaterLines(ArrayList distanceCollection, ArrayList elevationCollection, double waterDepth)
        {
            try
            {
                ArrayList intercepts = FindInterceptsAtGivenDepth(distanceCollection, elevationCollection, waterDepth);
                ArrayList outputArrayOfWaterLines = new ArrayList();
                for (int k = 0; k < intercepts.Count; k++)
                {

                    for (int i = 0; i < distanceCollection.Count - 1; i++)
                    {
                        Simple2DPointModel pPoint = (Simple2DPointModel)intercepts[k];
                        // The half-open range matches calculateAreaUnderGivenWaterDepth, so a
                        // crossing exactly at the last profile distance matches no segment and is
                        // skipped.
                        if (pPoint.x >= (double)distanceCollection[i] && pPoint.x < (double)distanceCollection[i + 1])
                        {//if the intercept is between distanceCollection[i] and distanceCollection[i+1]
                            StraightLineModel pSingleLine = new StraightLineModel((double)distanceCollection[i], (double)elevationCollection[i],
                                (double)distanceCollection[i + 1], (double)elevationCollection[i + 1]);

                            // Samples the ground 0.000001 map units to the right of the crossing
                            // to tell which way the ground slopes there.
                            Simple2DPointModel pPoint0 = FindInterceptGivenX(pSingleLine, pPoint.x + 0.000001);
                            // Ground at or above the water just right of the crossing means this
                            // is a right bank, not the start of a wet stretch, so no line starts
                            // here.
                            if (pPoint0.y >= pPoint.y)
                            {
                                break;
                            }

                            Simple2DPointModel pPoint1 = new Simple2DPointModel();
                            // On the last segment, or when no crossing follows, the water line
                            // runs at the same elevation out to the end of the profile.
                            if (i == distanceCollection.Count - 2 || k + 1 >= intercepts.Count)
                            {
                                pPoint1.x = (double)distanceCollection[distanceCollection.Count - 1];
                                pPoint1.y = pPoint.y;
                            }
                            else
                            {
                                pPoint1 = (Simple2DPointModel)intercepts[k + 1];
                            }
                            StraightLineModel waterLine = new StraightLineModel(pPoint.x, pPoint.y, pPoint1.x, pPoint1.y);
                            outputArrayOfWaterLines.Add(waterLine);

                            // Together with the loop's own increment, this skips the crossing just
                            // used as the end point, so the next pass starts at the following
                            // bank.
                            k = k + 1;
                            break;

                        }

                    }
                }
                return outputArrayOfWaterLines;
            }
            catch (Exception ex)
            {
                return null;
            }
               
        }
        /// <summary>
        /// Returns the point on the segment's line at the given x, or null when x lies outside the
        /// segment's x-range.
        /// </summary>
        private static Simple2DPointModel FindInterceptGivenX(StraightLineModel Line1, double distanceAlongXS)
        {
            Simple2DPointModel intercept = new Simple2DPointModel();
            double distance = distanceAlongXS;
            double x1 = Line1.X1, y1 = Line1.Y1, x2 = Line1.X2, y2 = Line1.Y2;
            double S = Line1.Slope;

            double interceptY = S * (distance - x1) + y1;
            if (distance >= Math.Min(x1, x2) && distance <= Math.Max(x1, x2))
            {
                intercept.x = distance; intercept.y = interceptY;
                return intercept;
            }
            else
            {
                return null;
            }

        }
        
        #endregion//
        #endregion//

        #region//Polygon
        /// <summary>
        /// Get a bounding polygon of all cross sections. 
        /// </summary>
        /// <param name="XSCollection">All Cross sections</param>
        /// <param name="interpolatingProperty">Used for interpolation between cross sections</param>
        /// <returns>a bounding polygon of all cross sections.</returns>
        public static IPolygon GetBoundingPolygon(ArrayList XSCollection,string interpolatingProperty)
        {
            // Builds a ring in four passes over a sorted copy of the cross sections: from-points
            // going away from the break point, the inner vertices of the farthest section,
            // to-points coming back, then the inner vertices of the nearest section in reverse.
            // Each vertex's Z holds the chosen property. A vertex is skipped when the value is
            // NaN, or, for time and velocity properties, when IncludeInInputFile is false. An
            // unrecognised property keeps the existing Z values. Any exception returns null.
            try
            {
                // Sorting gives a new list, so the caller's list keeps its order. The first and
                // last entries are then the nearest and farthest from the break point.
                XSCollection = sortXSCollectionBasedOnDistanceFromDamBreakPoint(XSCollection);
                IPolygon outputPolygon = new PolygonClass();
                // The ring takes its spatial reference from the nearest section's start point.
                outputPolygon.SpatialReference = ((CrossSectionModel)XSCollection[0]).XSGeometry.FromPoint.SpatialReference;
                IGeometry outputEmptyGeometry = outputPolygon;
                IPointCollection pPointCollectionOutput = (IPointCollection)outputEmptyGeometry;
               
                // Without ZAware, the Z values set below would not be kept in the polygon.
                IZAware outputAwareZ = (IZAware)pPointCollectionOutput;
                outputAwareZ.ZAware = true;

                #region//First step: get the left/upstream side of polygon

                CrossSectionModel firstCrossSection = (CrossSectionModel)XSCollection[0];
                CrossSectionModel lastCrossSection = (CrossSectionModel)XSCollection[XSCollection.Count - 1];
                CrossSectionModel previouseCrossSection = null;
                double edgeVelocity = double.NaN;
                for (int i = 0; i < XSCollection.Count; i++)
                {
                    CrossSectionModel thisXS = (CrossSectionModel)XSCollection[i];
                    IPoint FromPoint = thisXS.XSGeometry.FromPoint;
                    // The property name is lower-cased, so any casing matches the cases below.
                    switch (interpolatingProperty.ToLower())
                    {
                        case(("floodelevation")):
                            if (!double.IsNaN(thisXS.FloodElevation))
                            {
                                FromPoint.Z = thisXS.FloodElevation;
                            }
                            else
                            {
                                FromPoint = null;
                            }
                            break;
                        case (("timetoflood")):
                            if (thisXS.IncludeInInputFile && !double.IsNaN(thisXS.TimeToFlood))
                            {
                                // Stored as TimeToFlood scaled by 60. The time-to-max-depth and
                                // inundation-duration cases are scaled the same way.
                                FromPoint.Z = thisXS.TimeToFlood * 60;
                            }
                            else
                            {
                                FromPoint = null;
                            }
                            break;
                        case (("timetomaxdepth")):
                            if (thisXS.IncludeInInputFile && !double.IsNaN(thisXS.TimeToMaxDepth))
                            {
                                FromPoint.Z = thisXS.TimeToMaxDepth * 60;
                            }
                            else
                            {
                                FromPoint = null;
                            }
                            break;
                        case (("inundationduration")):
                            if (thisXS.IncludeInInputFile && !double.IsNaN(thisXS.InundationDuration))
                            {
                                FromPoint.Z = thisXS.InundationDuration * 60;
                            }
                            else
                            {
                                FromPoint = null;
                            }
                            break;
                        case (("velocity")):
                            if (thisXS.IncludeInInputFile && !double.IsNaN(thisXS.DistanceFromBreakPoint) && !double.IsNaN(thisXS.TimeToMaxDepth))
                            {
                                // Velocity is measured against the last cross section that
                                // produced a velocity, or against the break point for the first
                                // one.
                                if (previouseCrossSection == null || (!double.IsNaN(previouseCrossSection.DistanceFromBreakPoint) && !double.IsNaN(previouseCrossSection.TimeToMaxDepth)))
                                {
                                    double distanceFromPrevious, timeFromPrevious;

                                    if (previouseCrossSection == null)
                                    {
                                        // 5280 turns miles into feet and 3600 turns hours into
                                        // seconds, so Z is in feet per second when distance is in
                                        // miles and time in hours. Going from 1.5 mi at 1.0 h to
                                        // 2.0 mi at 1.5 h gives 2640/1800 ≈ 1.467.
                                        distanceFromPrevious = thisXS.DistanceFromBreakPoint * 5280;
                                        timeFromPrevious = thisXS.TimeToMaxDepth * 3600;
                                    }
                                    else
                                    {
                                        
                                        distanceFromPrevious = (thisXS.DistanceFromBreakPoint - previouseCrossSection.DistanceFromBreakPoint) * 5280;
                                        timeFromPrevious = (thisXS.TimeToMaxDepth - previouseCrossSection.TimeToMaxDepth) * 3600;                               
                                    }
                                    FromPoint.Z = distanceFromPrevious / timeFromPrevious;//in ft
                                    // The farthest section's velocity is saved so that its inner
                                    // vertices in the second pass reuse it instead of dividing
                                    // zero by zero.
                                    if (thisXS == lastCrossSection) edgeVelocity = FromPoint.Z;
                                    // Equal times give an infinite velocity, so that vertex is
                                    // skipped. previouseCrossSection still moves to this section.
                                    if (double.IsInfinity(FromPoint.Z)) FromPoint = null;
                                    previouseCrossSection = thisXS;
                                }
                                else
                                {
                                    FromPoint = null;
                                }


                            }
                            else
                            {
                                FromPoint = null;
                            }
                            break;
                        case (("distance")):
                            if (!double.IsNaN(thisXS.DistanceFromBreakPoint))
                            {
                                FromPoint.Z = thisXS.DistanceFromBreakPoint;
                            }
                            else
                            {
                                FromPoint = null;
                            }
                            break;
                        default:
                            break;
                    }
                    if (FromPoint != null)
                    {
                        object missing = System.Reflection.Missing.Value;
                        object missing2 = System.Reflection.Missing.Value;
                        pPointCollectionOutput.AddPoint(FromPoint, ref missing, ref missing2);
                    }
                }

                #endregion//

                #region//second step: get the downstream from of the polygon

                IPointCollection pPointCollection = lastCrossSection.XSGeometry as IPointCollection;
                CrossSectionModel thisXS1 = lastCrossSection;
                // Indices 1 to PointCount−2 skip the section's end vertices, because those enter
                // the ring as from- and to-points in the first and third passes.
                for (int j = 1; j < pPointCollection.PointCount - 1; j++)
                {
                    IPoint FromPoint = pPointCollection.get_Point(j);
                    switch (interpolatingProperty.ToLower())
                    {
                        case (("floodelevation")):
                            if (!double.IsNaN(thisXS1.FloodElevation))
                            {
                                FromPoint.Z = thisXS1.FloodElevation;
                            }
                            else
                            {
                                FromPoint = null;
                            }
                            break;
                        case (("timetoflood")):
                            if (thisXS1.IncludeInInputFile && !double.IsNaN(thisXS1.TimeToFlood))
                            {
                                FromPoint.Z = thisXS1.TimeToFlood * 60;
                            }
                            else
                            {
                                FromPoint = null;
                            }
                            break;
                        case (("timetomaxdepth")):
                            if (thisXS1.IncludeInInputFile && !double.IsNaN(thisXS1.TimeToMaxDepth))
                            {
                                FromPoint.Z = thisXS1.TimeToMaxDepth * 60;
                            }
                            else
                            {
                                FromPoint = null;
                            }
                            break;
                        case (("inundationduration")):
                            if (thisXS1.IncludeInInputFile && !double.IsNaN(thisXS1.InundationDuration))
                            {
                                FromPoint.Z = thisXS1.InundationDuration * 60;
                            }
                            else
                            {
                                FromPoint = null;
                            }
                            break;
                        case (("velocity")):
                            if (thisXS1.IncludeInInputFile && !double.IsNaN(thisXS1.DistanceFromBreakPoint) && !double.IsNaN(thisXS1.TimeToMaxDepth))
                            {
                                if (previouseCrossSection == null || (!double.IsNaN(previouseCrossSection.DistanceFromBreakPoint) && !double.IsNaN(previouseCrossSection.TimeToMaxDepth)))
                                {
                                    double distanceFromPrevious, timeFromPrevious;

                                    if (previouseCrossSection == null)
                                    {
                                        distanceFromPrevious = thisXS1.DistanceFromBreakPoint * 5280;
                                        timeFromPrevious = thisXS1.TimeToMaxDepth * 3600;
                                    }
                                    else
                                    {

                                        distanceFromPrevious = (thisXS1.DistanceFromBreakPoint - previouseCrossSection.DistanceFromBreakPoint) * 5280;
                                        timeFromPrevious = (thisXS1.TimeToMaxDepth - previouseCrossSection.TimeToMaxDepth) * 3600;
                                    }
                                    // If the first pass ended on this same section, both
                                    // differences would be zero, so the saved edge velocity is
                                    // used instead.
                                    FromPoint.Z = previouseCrossSection == thisXS1 ? edgeVelocity : distanceFromPrevious / timeFromPrevious;//in ft
                                    if (double.IsInfinity(FromPoint.Z)) FromPoint = null;
                                    previouseCrossSection = thisXS1;
                                }
                                else
                                {
                                    FromPoint = null;
                                }


                            }
                            else
                            {
                                FromPoint = null;
                            }
                            break;
                        case (("distance")):
                            if (!double.IsNaN(thisXS1.DistanceFromBreakPoint))
                            {
                                FromPoint.Z = thisXS1.DistanceFromBreakPoint;
                            }
                            else
                            {
                                FromPoint = null;
                            }
                            break;
                        default:
                            break;
                    }
                    if (FromPoint != null)
                    {
                        object missing = System.Reflection.Missing.Value;
                        object missing2 = System.Reflection.Missing.Value;
                        pPointCollectionOutput.AddPoint(FromPoint, ref missing, ref missing2);
                    }
                }

                #endregion//

                #region//Third step: Get the to-point of each cross section

                // Cleared so that the to-point pass computes velocities afresh in reverse order.
                // Both differences become negative, and the ratio keeps its sign: 0.5 mi over 0.5
                // h stays the same as going forward. The first to-point, from the farthest
                // section, is measured from the break point.
                previouseCrossSection = null;
                for (int i = XSCollection.Count - 1; i >= 0; i--)
                {
                    CrossSectionModel thisXS = (CrossSectionModel)XSCollection[i];
                    IPoint toPoint = thisXS.XSGeometry.ToPoint;
                    switch (interpolatingProperty.ToLower())
                    {
                        case (("floodelevation")):
                            if (!double.IsNaN(thisXS.FloodElevation))
                            {
                                toPoint.Z = thisXS.FloodElevation;
                            }
                            else
                            {
                                toPoint = null;
                            }
                            break;
                        case (("timetoflood")):
                            if (thisXS.IncludeInInputFile && !double.IsNaN(thisXS.TimeToFlood))
                            {
                                toPoint.Z = thisXS.TimeToFlood * 60;
                            }
                            else
                            {
                                toPoint = null;
                            }
                            break;
                        case (("timetomaxdepth")):
                            if (thisXS.IncludeInInputFile && !double.IsNaN(thisXS.TimeToMaxDepth))
                            {
                                toPoint.Z = thisXS.TimeToMaxDepth * 60;
                            }
                            else
                            {
                                toPoint = null;
                            }
                            break;
                        case (("inundationduration")):
                            if (thisXS.IncludeInInputFile && !double.IsNaN(thisXS.InundationDuration))
                            {
                                toPoint.Z = thisXS.InundationDuration * 60;
                            }
                            else
                            {
                                toPoint = null;
                            }
                            break;
                        case (("velocity")):
                            if (thisXS.IncludeInInputFile && !double.IsNaN(thisXS.DistanceFromBreakPoint) && !double.IsNaN(thisXS.TimeToMaxDepth))
                            {
                                if (previouseCrossSection == null || (!double.IsNaN(previouseCrossSection.DistanceFromBreakPoint) && !double.IsNaN(previouseCrossSection.TimeToMaxDepth)))
                                {
                                    double distanceFromPrevious, timeFromPrevious;

                                    if (previouseCrossSection == null)
                                    {
                                        distanceFromPrevious = thisXS.DistanceFromBreakPoint * 5280;
                                        timeFromPrevious = thisXS.TimeToMaxDepth * 3600;
                                    }
                                    else
                                    {

                                        distanceFromPrevious = (thisXS.DistanceFromBreakPoint - previouseCrossSection.DistanceFromBreakPoint) * 5280;
                                        timeFromPrevious = (thisXS.TimeToMaxDepth - previouseCrossSection.TimeToMaxDepth) * 3600;
                                    }
                                    toPoint.Z = distanceFromPrevious / timeFromPrevious;//in ft
                                    // Now holds the nearest section's to-point velocity, which the
                                    // fourth pass reuses.
                                    if (thisXS == firstCrossSection) edgeVelocity = toPoint.Z;
                                    if (double.IsInfinity(toPoint.Z)) toPoint = null;
                                    previouseCrossSection = thisXS;
                                }
                                else
                                {
                                    toPoint = null;
                                }


                            }
                            else
                            {
                                toPoint = null;
                            }
                            break;
                        case (("distance")):
                            if (!double.IsNaN(thisXS.DistanceFromBreakPoint))
                            {
                                toPoint.Z = thisXS.DistanceFromBreakPoint;
                            }
                            else
                            {
                                toPoint = null;
                            }
                            break;
                        default:
                            break;
                    }
                    if (toPoint != null)
                    {
                        object missing = System.Reflection.Missing.Value;
                        object missing2 = System.Reflection.Missing.Value;
                        pPointCollectionOutput.AddPoint(toPoint, ref missing, ref missing2);
                    }
                }

                #endregion//

                #region//Fourth step: Get the upstream side of the polygon

                IPointCollection pPointCollection1 = firstCrossSection.XSGeometry as IPointCollection;
                CrossSectionModel thisXS2 = firstCrossSection;

                // Walks the nearest section's inner vertices backwards, so the ring runs back
                // toward its starting from-point.
                for (int k = pPointCollection1.PointCount - 2; k > 0; k--)
                {
                    IPoint toPoint = pPointCollection1.get_Point(k);
                    switch (interpolatingProperty.ToLower())
                    {
                        case (("floodelevation")):
                            if (!double.IsNaN(thisXS2.FloodElevation))
                            {
                                toPoint.Z = thisXS2.FloodElevation;
                            }
                            else
                            {
                                toPoint = null;
                            }
                            break;
                        case (("timetoflood")):
                            if (thisXS2.IncludeInInputFile && !double.IsNaN(thisXS2.TimeToFlood))
                            {
                                toPoint.Z = firstCrossSection.TimeToFlood * 60;
                            }
                            else
                            {
                                toPoint = null;
                            }
                            break;
                        case (("timetomaxdepth")):
                            if (thisXS2.IncludeInInputFile && !double.IsNaN(thisXS2.TimeToMaxDepth))
                            {
                                toPoint.Z = thisXS2.TimeToMaxDepth * 60;
                            }
                            else
                            {
                                toPoint = null;
                            }
                            break;
                        case (("inundationduration")):
                            if (thisXS2.IncludeInInputFile && !double.IsNaN(thisXS2.InundationDuration))
                            {
                                toPoint.Z = thisXS2.InundationDuration * 60;
                            }
                            else
                            {
                                toPoint = null;
                            }
                            break;
                        case (("velocity")):
                            if (thisXS2.IncludeInInputFile && !double.IsNaN(thisXS2.DistanceFromBreakPoint) && !double.IsNaN(thisXS2.TimeToMaxDepth))
                            {
                                if (previouseCrossSection == null || (!double.IsNaN(previouseCrossSection.DistanceFromBreakPoint) && !double.IsNaN(previouseCrossSection.TimeToMaxDepth)))
                                {
                                    double distanceFromPrevious, timeFromPrevious;

                                    if (previouseCrossSection == null)
                                    {
                                        distanceFromPrevious = thisXS2.DistanceFromBreakPoint * 5280;
                                        timeFromPrevious = thisXS2.TimeToMaxDepth * 3600;
                                    }
                                    else
                                    {

                                        distanceFromPrevious = (thisXS2.DistanceFromBreakPoint - previouseCrossSection.DistanceFromBreakPoint) * 5280;
                                        timeFromPrevious = (thisXS2.TimeToMaxDepth - previouseCrossSection.TimeToMaxDepth) * 3600;
                                    }
                                    // Reuses the nearest section's edge velocity when the third
                                    // pass ended on this same section.
                                    toPoint.Z = previouseCrossSection == thisXS2 ? edgeVelocity : distanceFromPrevious / timeFromPrevious;//in ft
                                    if (double.IsInfinity(toPoint.Z)) toPoint = null;
                                    previouseCrossSection = thisXS2;
                                }
                                else
                                {
                                    toPoint = null;
                                }


                            }
                            else
                            {
                                toPoint = null;
                            }
                            break;
                        case (("distance")):
                            if (!double.IsNaN(thisXS2.DistanceFromBreakPoint))
                            {
                                toPoint.Z = thisXS2.DistanceFromBreakPoint;
                            }
                            else
                            {
                                toPoint = null;
                            }
                            break;
                        default:
                            break;
                    }
                    if (toPoint != null)
                    {
                        object missing = System.Reflection.Missing.Value;
                        object missing2 = System.Reflection.Missing.Value;
                        pPointCollectionOutput.AddPoint(toPoint, ref missing, ref missing2);
                    }
                }

                #endregion//

                return outputPolygon;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        #endregion//
        #region//Tools
        /// <summary>
        /// Selection sort by ascending DistanceFromBreakPoint on a shallow copy, so the input list
        /// is left untouched. Because of the strict less-than, ties keep their earlier order. NaN
        /// distances and distances of 1e9 or more never win a comparison and end up last, in their
        /// original order.
        /// </summary>
        public static ArrayList sortXSCollectionBasedOnDistanceFromDamBreakPoint(ArrayList XSC)
        {

            ArrayList clonedXSC = (ArrayList)XSC.Clone();
            ArrayList outputArrayList = new ArrayList();
            while (clonedXSC.Count > 0)
            {
                int index = -1;
                double minimumDistance = 1000000000;
                for (int i = 0; i < clonedXSC.Count; i++)
                {
                    CrossSectionModel currentXS = (CrossSectionModel)clonedXSC[i];
                    if (currentXS.DistanceFromBreakPoint < minimumDistance)
                    {
                        minimumDistance = currentXS.DistanceFromBreakPoint;
                        index = i;
                    }
                }
                // When no remaining item beats the starting minimum, the first remaining item is
                // taken. This keeps the loop moving and puts such items at the end.
                if (index == -1) index = 0;
                outputArrayList.Add(clonedXSC[index]);
                clonedXSC.RemoveAt(index);
            }
            return outputArrayList;
        }
        #endregion//
    }
}
