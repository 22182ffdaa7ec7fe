/*
 * Builds and queries a polygon shapefile of inactive flow areas and uses it to split each cross
 * section's simplified widths into active and inactive parts. CalculateInactiveAreaWidths handles
 * one cross section at a time. CalculateActiveAreaTopWidth sums the section's simplified areas and
 * calls CalculateAccumulatedInactiveAreas, which integrates the wetted area under the parts of the
 * section line inside the polygons. The remaining active area is then turned back into a top width
 * that caps every level's active width. All steps share the polygons in _fc, and when a graphics
 * service is given, each processed section also adds a drawn line and ID label to it.
 */
using System;
using System.Collections;
using System.Drawing;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using BradaVik.Helpers;
using BradaVik.Services;

namespace BradaVik.Models
{
    public class InactivePolygonModel : IInactivePolygonModel
    {
        #region Constants

        /// <summary>
        /// Appended directly to a project folder path, so it starts with a backslash; its file name
        /// without extension also becomes the feature class name in CreateFeatureClass.
        /// </summary>
        private const string _relativeFCPath = @"\GISDATA\S_Inactive_Ar.shp";
        private const string _shapeFieldName = "Shape";

        #endregion

        #region Fields

        /// <summary>
        /// Polygons that mark inactive areas; every query unions all of its shapes, and
        /// CreateFeatureClass replaces it with a newly created feature class.
        /// </summary>
        private IFeatureClass _fc;
        /// <summary>
        /// May be null; every drawing step checks it first, so the model then computes areas
        /// without drawing anything.
        /// </summary>
        private IGraphicsLayerService _graphicsLayerService;

        #endregion

        #region Constructors

        public InactivePolygonModel(IFeatureClass fc, IGraphicsLayerService graphicsLayerService)
        {
            // Rejected here because LayerName, AddLayer, Import and the union in
            // CalculateAccumulatedInactiveAreas all use the feature class without a null check.
            if (fc == null)
            {
                throw new ArgumentNullException("fc");
            }

            _fc = fc;
            _graphicsLayerService = graphicsLayerService;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Replaces any shapefile at the project's inactive-area path. An existing file is first
        /// removed from the map and deleted. A shapefile workspace is then opened on the folder,
        /// and a polygon feature class with only a shape field in the given spatial reference is
        /// created and stored in _fc.
        /// </summary>
        private void CreateFeatureClass(string projectFolderPath, ISpatialReference spatRef)
        {
            string relativePath = projectFolderPath + _relativeFCPath;
            string directoryName = System.IO.Path.GetDirectoryName(relativePath);
            string featureClassName = System.IO.Path.GetFileNameWithoutExtension(relativePath);

            if (System.IO.File.Exists(relativePath))
            {
                LayerManager.RemoveLayerFromMap(featureClassName);
                LayerManager.DeleteShapeFile(relativePath);
            }

            IWorkspaceFactory shpFact = new ESRI.ArcGIS.DataSourcesFile.ShapefileWorkspaceFactoryClass();
            IFeatureWorkspace featWork = (IFeatureWorkspace)shpFact.OpenFromFile(directoryName, 0);

            // define and edit the fields
            IFields fields = new ESRI.ArcGIS.Geodatabase.FieldsClass();
            IFieldsEdit fieldsEdit = (IFieldsEdit)fields;

            // shape field
            IField shapeField = new ESRI.ArcGIS.Geodatabase.FieldClass();
            IFieldEdit fieldEdit = (IFieldEdit)shapeField;
            fieldEdit.Name_2 = _shapeFieldName;
            fieldEdit.Type_2 = ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeGeometry;

            // shape field's geometry definition
            IGeometryDef geoDef = new ESRI.ArcGIS.Geodatabase.GeometryDefClass();
            IGeometryDefEdit geoDefEdit = (IGeometryDefEdit)geoDef;
            geoDefEdit.GeometryType_2 = esriGeometryType.esriGeometryPolygon;
            geoDefEdit.SpatialReference_2 = spatRef;
            fieldEdit.GeometryDef_2 = geoDef;
            fieldsEdit.AddField(shapeField);

            _fc = featWork.CreateFeatureClass(featureClassName, fields, null, null,
                esriFeatureType.esriFTSimple, _shapeFieldName, "");
        }

        #endregion

        #region IInactivePolygonModel Members

        string IInactivePolygonModel.LayerName
        {
            get
            {
                // Reads the name through the feature class's IDataset interface, so it follows
                // whichever feature class _fc currently holds.
                return ((IDataset)_fc).Name;
            }
        }

        string IInactivePolygonModel.RelativeLayerPath
        {
            get 
            {
                return _relativeFCPath;
            }
        }

        void IInactivePolygonModel.AddLayer(string groupName)
        {
            LayerManager.AddLayer(_fc, groupName);
        }

        void IInactivePolygonModel.Import(IFeatureClass sourceFC)
        {
            // Copies the source features' geometry into this model's feature class; those polygons
            // then feed every later union in CalculateAccumulatedInactiveAreas.
            LayerManager.CopyGeometry(sourceFC, _fc);
        }

        void IInactivePolygonModel.InitializeGraphicsLayer()
        {
            // Selects and empties the "InactivePolygons" group of the graphics service; calling
            // this before the width calculation keeps drawings from an earlier run out of the
            // group.
            if (_graphicsLayerService != null)
            {
                _graphicsLayerService.SetCurrentGroup("InactivePolygons");
                _graphicsLayerService.ClearCurrentGroup();
            }
        }

        /// <summary>
        /// For every cross section, caps each simplified level's active width at the section's
        /// active top width and moves the excess into the inactive width, keeping their sum. Every
        /// list item must be a CrossSectionModel, and both width lists must have the same count;
        /// the lists are changed in place.
        /// </summary>
        void IInactivePolygonModel.CalculateInactiveAreaWidths(ArrayList xsColl)
        {
            foreach (CrossSectionModel xs in xsColl)
            {
                //left and right sides of cross section may not calculated when running Ineffective Flow Areas tool other than after exporting CrossSection.SHP
                //This will cause that inactive areas assigned to very wide left and right banks.
                //So here the program will search for left and right limit of CrossSection automately

                //the max width of the inactive areas cannot be greater than that of the the active width at the corresponding depth
                //if active width is 0, which means that the depth is not less than the deepest point of the xs, so there is no limit for inactive width at this depth

                double activeAreaTopWidth = CalculateActiveAreaTopWidth(xs);
                for (int i = 0; i < xs.SimplifiedActiveWidthCollection.Count; i++)
                {
                    // Example: active 40 and inactive 10 give a whole width of 50; with a cap of
                    // 30 the level becomes active 30 and inactive 20, while with a cap of 60 it
                    // becomes active 50 and inactive 0.
                    double wholeWidth = Convert.ToDouble(xs.SimplifiedActiveWidthCollection.ToArray()[i]) + Convert.ToDouble(xs.SimplifiedInactiveWidthCollection.ToArray()[i]);
                    double newActiveWidth, newInactiveWidth;
                    if (wholeWidth > activeAreaTopWidth)
                    {
                        newActiveWidth = activeAreaTopWidth;
                    }
                    else
                    {
                        newActiveWidth = wholeWidth;
                    }
                    newInactiveWidth = wholeWidth - newActiveWidth;
                    xs.SimplifiedActiveWidthCollection[i] = newActiveWidth;
                    xs.SimplifiedInactiveWidthCollection[i] = newInactiveWidth;
                }
            }            
        }

        /// <summary>
        /// Returns, for each simplified depth, the wetted area under the parts of the section line
        /// that fall inside the inactive polygons. Entries are added from the last depth index down
        /// to index 0, so the list runs in reverse order to SimplifiedDepthCollection. When the
        /// line misses the polygons, every entry is 0.0.
        /// </summary>
        ArrayList IInactivePolygonModel.CalculateAccumulatedInactiveAreas(CrossSectionModel xs)
        {
            ArrayList areas = new ArrayList();

            // clip the xs's xsGeometry into a polyline within leftDistance and rightDistance
            // works for both meter and foot based GIS coordinate systems
            IPolyline clipPLPL ;
            ICurve pCurve;
            // Cross-section distances are divided by this factor to get positions on XSGeometry,
            // and geometry lengths are multiplied by it to get back to cross-section units.
            double horizontalMeasurementUnitFactor =
                CrossSectionProcessor.getHorizontalMeasurementUnitFactor(xs.XSGeometry);
            // Keeps only the part of the line between the left and right simplifying distances, so
            // polygon overlap outside those limits is ignored; false makes the two values absolute
            // distances rather than fractions of the length.
            xs.XSGeometry.GetSubcurve(xs.LeftDistanceForSimplifying / horizontalMeasurementUnitFactor,
                xs.RightDistanceForSimplifying / horizontalMeasurementUnitFactor,
                false, out pCurve);
            clipPLPL = (IPolyline)pCurve;

            if (_graphicsLayerService != null)
            {
                if (!clipPLPL.IsEmpty)
                {
                    IRgbColor whiteColor = new RgbColor();
                    // The line and its end circles share one color; sections excluded from the
                    // input file get a different RGB value than included ones.
                    if (xs.IncludeInInputFile)
                    {
                        whiteColor.RGB = 255 + 255 * 255 + 255 * 255 * 255;
                    }
                    else
                    {
                        whiteColor.RGB = 150 + 150 * 255 + 150 * 255 * 255;
                    }
                    IRgbColor redColor = whiteColor;
                    int circleSize = 2;
                    _graphicsLayerService.AddElement(_graphicsLayerService.CreateGeometryElement(clipPLPL, whiteColor, redColor, circleSize));

                    // adding text element with angle parrallel with cross section.
                    IPoint midPoint = new PointClass();
                    // With asRatio true, 0.5 picks the point halfway along the clipped line, where
                    // the ID label is placed.
                    clipPLPL.QueryPoint(esriSegmentExtension.esriNoExtension, 0.5, true, midPoint);
                    // Direction from ToPoint to FromPoint in degrees, between -180 and 180.
                    double angle = Math.Atan2(clipPLPL.FromPoint.Y - clipPLPL.ToPoint.Y, clipPLPL.FromPoint.X - clipPLPL.ToPoint.X) / Math.PI * 180;
                    // Angles past vertical are turned by 180 degrees so the label does not read
                    // upside down; for example 135 becomes -45, the same line direction.
                    if (angle < -90 || angle > 90)
                    {
                        angle = angle - 180;
                    }
                    _graphicsLayerService.AddElement(_graphicsLayerService.CreateTextElement(midPoint, xs.ID.ToString(), new Font(FontFamily.GenericSansSerif, 10), 10, whiteColor, angle, esriTextHorizontalAlignment.esriTHACenter, esriTextVerticalAlignment.esriTVABottom));
                }
            }

            //change type of plpl from object to geometry
            IGeometry plpl = GeometryHelper.CreateUnionGeometry(_fc);
            // A null union is treated like a miss and gives all-zero areas; Disjoint is false when
            // the clipped line touches or crosses the polygons, which is the only case worth
            // intersecting.
            if (plpl != null && ((IRelationalOperator)clipPLPL).Disjoint(plpl) == false)
            {
                // intersected xs line with polygons
                IGeometryCollection intersectedGeometryCollection = (IGeometryCollection)((ITopologicalOperator)clipPLPL).Intersect(plpl, esriGeometryDimension.esriGeometry1Dimension);

                // the height of the lowest point of the xsGeometry above the TWEL of the outlet
                double xsMinusOutletTWEL = xs.MinimumElevation();

                // Runs backwards over the depths, which is why the returned list is reversed
                // relative to SimplifiedDepthCollection.
                for (int i = xs.SimplifiedDepthCollection.Count - 1; i >= 0; i--)
                {
                    double accumulatedInactiveArea = 0;

                    // find the height above TWEL of outlet
                    // an alternative is to call the function: xs.CalculateInactiveAreaInInputView
                    double waterSurfaceElevation = xsMinusOutletTWEL + (double)xs.SimplifiedDepthCollection[i];

                    // underWaterArea of the entire xs
                    for (int j = 0; j < intersectedGeometryCollection.GeometryCount; j++)
                    {
                        // intersectedLineSegment is the component of the intersected geometry
                        IPath intersectedLineSegment = (IPath)intersectedGeometryCollection.get_Geometry(j);
                        // Receives the projected point; only the distance along the line is used
                        // afterwards.
                        IPoint fromPoint = new PointClass();
                        
                        // underWaterArea of an intersected line segment
                        double distanceOfFromPointOfIntersectedLineSegment = 0;
                        double distanceOfToPointOfIntersectedLineSegment;
                        {
                            // assume the inputXS and intersectedLine have exactly the same coordinate systems for calculating distance
                            double distanceAlongLine = 0;
                            bool bRight = false;
                            double minDistFromLine = 0;
                            // Projects the piece's start onto the full section line, not the
                            // clipped one, so the distance is measured from the section's own
                            // start and matches DistanceAlongXSCollection once scaled; the end
                            // distance adds the piece's scaled length.
                            xs.XSGeometry.QueryPointAndDistance(esriSegmentExtension.esriNoExtension, intersectedLineSegment.FromPoint,
                                false, fromPoint, ref distanceAlongLine, ref minDistFromLine, ref bRight);
                            distanceOfFromPointOfIntersectedLineSegment = distanceAlongLine * horizontalMeasurementUnitFactor;
                            distanceOfToPointOfIntersectedLineSegment = distanceOfFromPointOfIntersectedLineSegment + intersectedLineSegment.Length * horizontalMeasurementUnitFactor;
                        }

                        // Pieces from several polygons, or several pieces of one polygon, simply
                        // add up at the current water surface.
                        double intersectedAreaPartition = CalculateUnderWaterArea(xs.DistanceAlongXSCollection, xs.ElevationCollection, distanceOfFromPointOfIntersectedLineSegment, distanceOfToPointOfIntersectedLineSegment, waterSurfaceElevation);
                        accumulatedInactiveArea = accumulatedInactiveArea + intersectedAreaPartition;
                    }

                    // put the accumulated inactive area into the array
                    areas.Add(accumulatedInactiveArea);
                }
            }
            else
            {
                // Pads with one zero per depth so callers can still index every entry, including
                // the last one read by CalculateActiveAreaTopWidth.
                for (int i = 0; i < xs.SimplifiedDepthCollection.Count; i++)
                {
                    areas.Add(0.0);
                }
            }

            return areas;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Finds the width the active flow area would have at the top level. The inactive area at
        /// depth index 0 is subtracted from the total simplified area, and CalculateActiveAreaWidth
        /// turns the rest back into a width. This call also does the drawing in
        /// CalculateAccumulatedInactiveAreas for the section.
        /// </summary>
        private double CalculateActiveAreaTopWidth(CrossSectionModel xs)
        {
            double activeAreaWidthAtTWEL;

            double totalArea = CalculateTotalArea(xs.SimplifiedAreaCollection);
            ArrayList inactiveAreas = ((IInactivePolygonModel)this).CalculateAccumulatedInactiveAreas(xs);
            // The last entry belongs to depth index 0, because the inactive areas are collected in
            // reverse depth order.
            double inactiveAreaIn3DView = (double)inactiveAreas[inactiveAreas.Count - 1];
            activeAreaWidthAtTWEL = CalculateActiveAreaWidth(totalArea, inactiveAreaIn3DView, xs.SimplifiedActiveWidthCollection, xs.SimplifiedDepthCollection);

            return activeAreaWidthAtTWEL;
        }

        /// <summary>
        /// An empty list gives 0; every entry must be a boxed double, or the cast throws.
        /// </summary>
        private static double CalculateTotalArea(ArrayList simplifiedAreas)
        {
            double area = 0;

            for (int i = 0; i < simplifiedAreas.Count; i++)
            {
                area = area + (double)simplifiedAreas[i];
            }

            return area;
        }

        /// <summary>
        /// Integrates the wetted area between fromDistance and toDistance along a station-elevation
        /// profile for one water surface. Distances must ascend, with one elevation for each point.
        /// The span is split at profile points, and each part goes to the per-segment overload,
        /// with interpolated elevations at the two cut ends. Zero-length spans, empty profiles and
        /// spans lying wholly past either end give 0.
        /// </summary>
        private static double CalculateUnderWaterArea(
            ArrayList distances,
            ArrayList elevations,
            double fromDistance,
            double toDistance,
            double waterElevation)
        {
            double underWaterArea = 0;

            if (fromDistance == toDistance)
            {
                return underWaterArea;
            }

            if (distances.Count == 0)
            {
                return underWaterArea;
            }

            // It is likely that the intersected portion is outside the xs.
            if ((double)distances[distances.Count - 1] <= fromDistance)
            {
                return underWaterArea;
            }
            if ((double)distances[0] >= toDistance)
            {
                return underWaterArea;
            }

            // Reversed bounds are swapped so that the walk below always moves toward larger
            // distances.
            if (fromDistance > toDistance)
            {
                double temp = fromDistance;
                fromDistance = toDistance;
                toDistance = temp;
            }

            int i = 0;
            // Stops at the first point beyond fromDistance; stepping back one then gives a segment
            // with distances[i] <= fromDistance < distances[i + 1].
            for (; i < distances.Count && (double)distances[i] <= fromDistance; i++)
            {
            }

            i--;    // need to go back one point in the array to include the fromDistance
            double fromElevation = InterpolateElevation(
                (double)distances[i], (double)distances[i + 1],
                (double)elevations[i], (double)elevations[i + 1],
                fromDistance);
            // The whole span lies inside one segment, so one partial piece between the two
            // interpolated elevations is enough.
            if (toDistance <= (double)distances[i + 1])
            {
                return CalculateUnderWaterArea(fromDistance, toDistance, fromElevation,
                    InterpolateElevation((double)distances[i], (double)distances[i + 1],
                        (double)elevations[i], (double)elevations[i + 1], toDistance),
                    waterElevation);
            }
            // Otherwise the first part runs from the cut start to the right point of its segment.
            underWaterArea = underWaterArea + CalculateUnderWaterArea(
                fromDistance, (double)distances[i + 1],
                fromElevation, (double)elevations[i + 1],
                waterElevation);
            i++;     // move to next segment

            // Adds every full segment whose right end is still within toDistance. Example: with
            // points at 0, 10, 20 and 30 and a span from 5 to 25, the part from 5 to 10 was added
            // above, 10 to 20 is added here, and 20 to 25 is added after the loop.
            for (; i < distances.Count - 1 && (double)distances[i + 1] <= toDistance; i++)
            {
                underWaterArea = underWaterArea + CalculateUnderWaterArea((double)distances[i], (double)distances[i + 1],
                    (double)elevations[i], (double)elevations[i + 1], waterElevation);
            }

            // The span runs past the last profile point, so the area stops at the end of the
            // profile.
            if (i >= distances.Count - 1)
            {
                return underWaterArea;
            }

            double toElevation = InterpolateElevation(
                (double)distances[i], (double)distances[i + 1],
                (double)elevations[i], (double)elevations[i + 1],
                toDistance);
            underWaterArea = underWaterArea + CalculateUnderWaterArea((double)distances[i], toDistance,
                (double)elevations[i], toElevation, waterElevation);

            return underWaterArea;
        }

        /// <summary>
        /// Straight-line elevation at targetDistance between two points whose distances must
        /// differ; points (0, 2) and (10, 6) give 4 at distance 5.
        /// </summary>
        private static double InterpolateElevation(
            double leftDistance,
            double rightDistance,
            double leftElevation,
            double rightElevation,
            double targetDistance)
        {
            return leftElevation + (rightElevation - leftElevation) / (rightDistance - leftDistance) *
                (targetDistance - leftDistance);
        }

        /// <summary>
        /// Wetted area of one straight bed segment under a flat water surface. It is a trapezoid
        /// when both ends are submerged, a triangle from the wet end to the waterline crossing when
        /// only one is, and 0 otherwise. Example: distances 0 and 10, elevations 2 and 4 and water
        /// at 5 give 0.5 * 10 * (3 + 1) = 20.
        /// </summary>
        private static double CalculateUnderWaterArea(
            double leftDistance,
            double rightDistance,
            double leftElevation,
            double rightElevation,
            double waterElevation)
        {
            double underWaterArea;

            // both ends are under water
            if (waterElevation >= leftElevation && waterElevation >= rightElevation)
            {
                underWaterArea = 0.5 * (rightDistance - leftDistance) *
                    ((waterElevation - leftElevation) + (waterElevation - rightElevation));
            }
            // partially under water with left end elevation under water
            else if (waterElevation >= leftElevation)
            {
                // This branch runs only when the right end is higher, so the divisor is positive.
                // Distances 0 and 10, elevations 2 and 6 and water at 4 give 0.5 * 4 * 10 / 4 = 5,
                // a triangle 5 long and 2 deep.
                underWaterArea = 0.5 * Math.Pow(waterElevation - leftElevation, 2) *
                    (rightDistance - leftDistance) / (rightElevation - leftElevation);
            }
            // partially under water with right end elevation under water
            else if (waterElevation >= rightElevation)
            {
                underWaterArea = 0.5 * Math.Pow(waterElevation - rightElevation, 2) *
                    (rightDistance - leftDistance) / (leftElevation - rightElevation);
            }
            else
            {
                underWaterArea = 0;
            }

            return underWaterArea;
        }

        /// <summary>
        /// Turns an area back into a top width. The simplified section is filled outward from its
        /// narrowest, last width, first with a full-depth central strip and then with one side band
        /// per wider level, until the active area (total minus inactive) is reached. Width entry 0
        /// acts as the top width and depths[0] as the full depth.
        /// </summary>
        private static double CalculateActiveAreaWidth(
            double totalArea,
            double inactiveArea,
            ArrayList simplifiedWidths,
            ArrayList simplifiedDepths)
        {
            double width = 0;

            // With no inactive area the full top width stays active; an inactive area as large as
            // the total leaves no active width.
            if (inactiveArea <= 0)
            {
                return (double)simplifiedWidths[0]; // as if none of the cross section is inactive
            }
            if (totalArea <= inactiveArea)
            {
                return width; // 0
            }

            double inundatedAreaInXS = totalArea - inactiveArea;
            double accumulatedAreaAtCrest = 0;

            for (int i = simplifiedWidths.Count - 1; i >= 0; i--)
            {
                double area;

                if (i == simplifiedWidths.Count - 1)
                {
                    // Central strip: the narrowest width times the full depth; widths 30 and 10
                    // with depths[0] of 6 give 60 here.
                    area = (double)simplifiedWidths[i] * (double)simplifiedDepths[0];
                }
                else
                {
                    double bankElevation = (i + 1 < simplifiedDepths.Count) ? (double)simplifiedDepths[i + 1] : 0;
                    // Side band between widths i and i + 1, split over both sides, with heights
                    // below the top of depths[0] - depths[i] at its outer edge and depths[0] -
                    // depths[i + 1] at its inner edge.
                    area = 0.5 * ((double)simplifiedWidths[i] - (double)simplifiedWidths[i + 1]) *
                        ((double)simplifiedDepths[0] - (double)simplifiedDepths[i] + ((double)simplifiedDepths[0] - bankElevation));
                }

                // An exact match with a level's running total returns that level's width.
                if (accumulatedAreaAtCrest + area == inundatedAreaInXS)
                {
                    width = (double)simplifiedWidths[i];
                    break;
                }
                else if (accumulatedAreaAtCrest + area > inundatedAreaInXS)
                {
                    if (i == simplifiedWidths.Count - 1)
                    {
                        // The target lies within the central strip, so width is area over full
                        // depth; with the strip of 60 above, an active area of 45 gives 45 / 6 =
                        // 7.5.
                        width = inundatedAreaInXS / (double)simplifiedDepths[0];
                        break;
                    }

                    // identical side slopes
                    else if ((double)simplifiedWidths[i] == (double)simplifiedWidths[i + 1])
                    {
                        width = (double)simplifiedWidths[i];
                        break;
                    }

                    double bankElevation = (i + 1 < simplifiedDepths.Count) ? (double)simplifiedDepths[i + 1] : 0;
                    // Inside a band, a x^2 + b x + c = 0 states that two side extensions of width
                    // x, whose height changes linearly across the band, hold the remaining area; a
                    // root between 0 and rightWidth (half the band) gives the width w[i + 1] + 2x.
                    double a = ((double)simplifiedDepths[i] - bankElevation) / ((double)simplifiedWidths[i] - (double)simplifiedWidths[i + 1]);
                    double b = bankElevation - (double)simplifiedDepths[0];
                    double c = 0.5 * (inundatedAreaInXS - accumulatedAreaAtCrest);

                    double determinantOfc = Math.Pow(b, 2) - 4 * a * c;
                    // No real root: the midpoint of the band's two widths is returned.
                    if (determinantOfc < 0)
                    {
                        width = 0.5 * ((double)simplifiedWidths[i] + (double)simplifiedWidths[i + 1]);
                        break;
                    }

                    double sqrtDeterminantOfc = Math.Sqrt(determinantOfc);
                    double root1 = (-b + sqrtDeterminantOfc) / (2 * a);
                    double root2 = (-b - sqrtDeterminantOfc) / (2 * a);
                    double rightWidth = 0.5 * ((double)simplifiedWidths[i] - (double)simplifiedWidths[i + 1]);
                    // Only one root is at or above 0: it is used if it fits within half the band;
                    // otherwise the band's outer width is returned.
                    if (root1 >= 0 && root2 < 0)
                    {
                        if (root1 <= rightWidth)
                        {
                            width = (double)simplifiedWidths[i + 1] + 2 * root1;
                            break;
                        }
                        else
                        {
                            width = (double)simplifiedWidths[i];
                            break;
                        }
                    }
                    else if (root2 >= 0 && root1 < 0)
                    {
                        if (root2 <= rightWidth)
                        {
                            width = (double)simplifiedWidths[i + 1] + 2 * root2;
                            break;
                        }
                        else
                        {
                            width = (double)simplifiedWidths[i];
                            break;
                        }
                    }
                    else if (root1 >= 0 && root2 >= 0)
                    {
                        // Both roots are at or above 0: the one that fits within half the band is
                        // used, and when both fit, the larger root is added once to w[i + 1].
                        if (root1 <= rightWidth && root2 > rightWidth)
                        {
                            width = (double)simplifiedWidths[i + 1] + 2 * root1;
                            break;
                        }
                        if (root2 <= rightWidth && root1 > rightWidth)
                        {
                            width = (double)simplifiedWidths[i + 1] + 2 * root2;
                            break;
                        }
                        else if (root1 <= rightWidth && root2 <= rightWidth)
                        {
                            width = (double)simplifiedWidths[i + 1] + (root1 > root2 ? root1 : root2);
                            break;
                        }
                        else
                        {
                            width = (double)simplifiedWidths[i];
                            break;
                        }
                    }
                    else
                    {
                        width = 0.5 * ((double)simplifiedWidths[i] + (double)simplifiedWidths[i + 1]);
                        break;
                    }
                }     

                // The band did not reach the target, so its area is kept and the walk moves one
                // level wider; if every band fits, width stays 0.
                accumulatedAreaAtCrest = accumulatedAreaAtCrest + area;
            }

            return width;
        }

        #endregion
    }
}
