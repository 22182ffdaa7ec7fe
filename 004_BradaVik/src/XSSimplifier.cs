/*
 * Reduces each cross section, given as distance and elevation points, to a stack of horizontal
 * slices whose simplified widths reproduce the section's area in every slice. SimplifyXS slices
 * all sections at a fixed depth table up to one shared depth range. SimplifyXSNWS slices each
 * section at ten fractions of its own capped depth, and retries with redistributed fractions when
 * the resulting widths grow with depth. Both paths turn cumulative areas from
 * CrossSectionProcessor into per-slice areas, then rebuild widths from the top down as stacked
 * trapezoids, picking among swept candidate top widths the one whose side-wall angles change
 * least. Results are written into each CrossSectionModel in place, ordered from the top slice
 * down.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using BradaVik.Models;

namespace BradaVik
{
    public static class XSSimplifier
    {
        /// <summary>
        /// Converts absolute slicing elevations back to depths above the section's lowest point;
        /// for example elevations 102 and 105 over a minimum of 100 give depths 2 and 5.
        /// </summary>
        private static ArrayList GetSubAreaSectionDepth(ArrayList elevationCollection, double minimumElevation)
        {
            ArrayList sectionDepths = new ArrayList();
            for (int i = 0; i < elevationCollection.Count; i++)
            {
                sectionDepths.Add((double)elevationCollection[i] - minimumElevation);
            }
            return sectionDepths;
        }

        /// <summary>
        /// Uses one depth range for every section, the smallest relief among them, so all sections
        /// are cut against the same limit. For each section it slices, fits widths and overwrites
        /// the simplified depth and area lists; the inactive model then runs over the whole
        /// collection. The try wraps the whole loop, so an exception in one section stops the
        /// remaining sections and skips the inactive step.
        /// </summary>
        public static void SimplifyXS(ArrayList CrossSectionCollection, double DamHeight, double damHeightScaleFactor, IInactivePolygonModel inactivePolygonModel)
        {
            // Also sets DepthTooLow on sections whose relief is below DamHeight; see
            // GetDepthRange.
            double DepthRange = GetDepthRange(CrossSectionCollection, DamHeight);

            try
            {
                for (int i = 0; i < CrossSectionCollection.Count; i++)
                {
                    CrossSectionModel XS = (CrossSectionModel)CrossSectionCollection[i];
                    // The table holds depths in elevation units, not fractions; only entries below
                    // DepthRange are used, and the top of the range is always appended as the last
                    // cut.
                    ArrayList SubSectionAreaDepthList = ComposeSlicingDepthList();

                    ArrayList SubSectionAreaElevList = GetSubAreaSectionElevation(XS.MinimumElevation(), DepthRange, SubSectionAreaDepthList);
                    ArrayList SubSectionAreaDepth = GetSubAreaSectionDepth(SubSectionAreaElevList, XS.MinimumElevation());
                    double leftDistance, rightDistance;
                    // GetSimplifiedAreaCollection differences these areas, so they are treated as
                    // totals up to each depth; the left and right distances returned with them are
                    // kept on the section.
                    ArrayList saac = CrossSectionProcessor.CalculateAreaGivenDepthArray(XS.DistanceAlongXSCollection, XS.ElevationCollection, SubSectionAreaDepth, out leftDistance, out rightDistance);

                    XS.LeftDistanceForSimplifying = leftDistance;
                    XS.RightDistanceForSimplifying = rightDistance;

                    ArrayList simplifiedAreaCollection = GetSimplifiedAreaCollection(saac);   //用来保存每个切面与下切面的面积差数据（而非切面面积值）

                    // Despite the names, SimplifiedBottomWidthCollection holds each candidate's
                    // angle score, SimplifiedBottomWidthCollectionList holds the candidate width
                    // list at the same index, and SimplifiedBottomAngleCollection holds the
                    // sloping parameter used.
                    ArrayList SimplifiedBottomAngleCollection = new ArrayList();
                    ArrayList SimplifiedBottomWidthCollection = new ArrayList();
                    ArrayList SimplifiedBottomWidthCollectionList = new ArrayList();

                    #region Sloping Parameter from 0 to 2
                    // Each step is one candidate; accumulating 0.001 in floating point gives about
                    // two thousand candidates, and the lowest valid score wins below.
                    for (double SlopingParameter = 0; SlopingParameter <= 2; SlopingParameter = SlopingParameter + 0.001)
                    {
                        ArrayList SimplifiedBottomWidthCollectionTemp = new ArrayList();

                        // The candidate top width is twice the top slice's mean width minus
                        // SlopingParameter times the second-highest slice's mean width. For
                        // example, with top area 50 over height 5 and next area 30 over height 3,
                        // a parameter of 0.5 gives 2*10 - 0.5*10 = 15.
                        double BodyOfCurrentRectangleSlice = (double)simplifiedAreaCollection[simplifiedAreaCollection.Count - 1];
                        double HeightOfCurrentRectangleSlice = (double)SubSectionAreaElevList[SubSectionAreaElevList.Count - 1] - (double)SubSectionAreaElevList[SubSectionAreaElevList.Count - 2];
                        double BodyOfUpperRectangleSlice = (double)simplifiedAreaCollection[simplifiedAreaCollection.Count - 2];
                        double HeigthOfUpperRectangleSlice = (double)SubSectionAreaElevList[SubSectionAreaElevList.Count - 2] - (double)SubSectionAreaElevList[SubSectionAreaElevList.Count - 3];
                        //以下几行是关键的抛物线公式，其他无关
                        double LastWidth = 2 * BodyOfCurrentRectangleSlice / HeightOfCurrentRectangleSlice - SlopingParameter * BodyOfUpperRectangleSlice / HeigthOfUpperRectangleSlice;
                        SimplifiedBottomWidthCollectionTemp.Add(LastWidth);
                        // num - 1 always points at the width added last, which is the top of the
                        // slice being processed.
                        int num = 1;
                        // Walks the slices from the top down as trapezoids: area = height * (top +
                        // bottom) / 2, so bottom = 2 * area / height - top, and each bottom
                        // becomes the next slice's top. In the example the top slice's bottom
                        // width is 2*50/5 - 15 = 5, which is the parameter times the next slice's
                        // mean width. The list ends with the top width plus one width per slice.
                        for (int j = SubSectionAreaElevList.Count - 1; j >= 0; j--)
                        {
                            double BodyOfRecentSlice = (double)simplifiedAreaCollection[j];
                            double HeigthOfRecentSlice;
                            // The lowest slice is measured from the section minimum, since there
                            // is no cut below index 0.
                            if (j == 0)
                            {
                                HeigthOfRecentSlice = (double)SubSectionAreaElevList[j] - XS.MinimumElevation();
                            }
                            else
                            {
                                HeigthOfRecentSlice = (double)SubSectionAreaElevList[j] - (double)SubSectionAreaElevList[j - 1];//上下高差
                            }
                            double nowWidth = 2 * BodyOfRecentSlice / HeigthOfRecentSlice - (double)SimplifiedBottomWidthCollectionTemp[num - 1];//该点的宽度等于2×底面积除以高度差总和减去他的下一个点的宽度
                            SimplifiedBottomWidthCollectionTemp.Add(nowWidth);
                            num++;
                        }

                        SimplifiedBottomWidthCollectionList.Add(SimplifiedBottomWidthCollectionTemp);
                        SimplifiedBottomAngleCollection.Add(SlopingParameter);
                        // A lower score means side walls whose slope changes less from slice to
                        // slice; -1 marks a candidate containing a zero or negative width.
                        SimplifiedBottomWidthCollection.Add(CalculateSumOfAngleDiffSquared(SimplifiedBottomWidthCollectionTemp, SubSectionAreaElevList, XS.MinimumElevation()));
                    }
                    #endregion
                    //上面的代码只是进行了一次循环的切片，接下来我们还需要判断是否所有的结果都为负，如果全部为负值，我们取0

                    bool HaveNormalPara = false;
                    // Only a strictly positive score counts here, so candidates that all score -1
                    // or 0 lead to the fallback below.
                    for (int i2 = 0; i2 < SimplifiedBottomWidthCollection.Count; i2++)
                    {
                        if ((double)SimplifiedBottomWidthCollection[i2] > 0)
                        {
                            HaveNormalPara = true;
                        }
                    }

                    ArrayList FinalSimplifiedWidthCollection = new ArrayList();   //Sloping最终值
                    if (HaveNormalPara == false)
                    {
                        ArrayList FinalWidth = new ArrayList();
                        double BodyOfCurrentRectangleSlice = (double)simplifiedAreaCollection[simplifiedAreaCollection.Count - 1];
                        double HeightOfCurrentRectangleSlice = (double)SubSectionAreaElevList[SubSectionAreaElevList.Count - 1] - (double)SubSectionAreaElevList[SubSectionAreaElevList.Count - 2];
                        // Fallback: the top width is the top slice's mean width instead of a swept
                        // value, then the same trapezoid recursion runs; e.g. area 50 over height
                        // 5 gives a top width of 10.
                        double LastWidth = (BodyOfCurrentRectangleSlice / HeightOfCurrentRectangleSlice);
                        FinalWidth.Add(LastWidth);
                        int num = 1;
                        for (int j = SubSectionAreaElevList.Count - 1; j >= 0; j--)
                        {
                            double BodyOfRecentSlice = (double)simplifiedAreaCollection[j];
                            double HeigthOfRecentSlice;
                            if (j == 0)
                            {
                                HeigthOfRecentSlice = (double)SubSectionAreaElevList[j] - XS.MinimumElevation();
                            }
                            else
                            {
                                HeigthOfRecentSlice = (double)SubSectionAreaElevList[j] - (double)SubSectionAreaElevList[j - 1];
                            }
                            double CurrentWidth = (2 * BodyOfRecentSlice / HeigthOfRecentSlice - (double)FinalWidth[num - 1]);
                            FinalWidth.Add(CurrentWidth);
                            num++;
                        }
                        FinalSimplifiedWidthCollection = FinalWidth;
                    }
                    else  //说明有非负值
                    {

                        // Large sentinel so the first valid score replaces it; the strict
                        // comparison keeps the first lowest score, so ties go to the smaller
                        // sloping parameter.
                        double MinValue = 10000000000000.0;
                        for (int i2 = 0; i2 < SimplifiedBottomWidthCollection.Count; i2++)
                        {
                            // Skips the -1 marker; other scores are sums of squares, so this keeps
                            // only candidates whose widths were all positive.
                            if ((double)SimplifiedBottomWidthCollection[i2] < MinValue && (double)SimplifiedBottomWidthCollection[i2] != -1)
                            {
                                MinValue = (double)SimplifiedBottomWidthCollection[i2];
                                FinalSimplifiedWidthCollection = (ArrayList)SimplifiedBottomWidthCollectionList[i2];
                            }
                        }

                        //FinalSimplifiedWidthCollection求取完成
                    }

                    // Depths and slice areas are stored top slice first to match the width order,
                    // and the old lists are cleared so a repeat run does not append to them.
                    double temp = XS.MinimumElevation();
                    XS.SimplifiedDepthCollection.Clear();
                    XS.SimplifiedAreaCollection.Clear();
                    for (int i2 = SubSectionAreaElevList.Count - 1; i2 >= 0; i2--)
                    {
                        XS.SimplifiedDepthCollection.Add((double)SubSectionAreaElevList[i2] - temp);
                        XS.SimplifiedAreaCollection.Add((double)simplifiedAreaCollection[i2]);
                        // Adds one zero per slice plus one more for the top width, the same count
                        // as the width list.
                        XS.SimplifiedInactiveWidthCollection.Add(0);
                    }
                    XS.SimplifiedInactiveWidthCollection.Add(0);
                    // Stores the chosen list object itself, not a copy.
                    XS.SimplifiedActiveWidthCollection = FinalSimplifiedWidthCollection;
                }

                // Runs once over the whole collection, only after every section has been
                // simplified.
                inactivePolygonModel.CalculateInactiveAreaWidths(CrossSectionCollection);
            }
            catch (Exception exc)
            {
                // The original exception is kept as the inner exception.
                throw new Exception("Failed to simplify cross sections", exc);
            }
        }

        /// <summary>
        /// Returns warning text naming every section whose widths still grew with depth after all
        /// three slicing attempts, or an empty string, and shows that text in a message box when
        /// non-empty. Slicing ratios are changed in place between attempts, so attempt three starts
        /// from ratios already reshaped by the top-width step. With throwExceptions false, a
        /// section whose widths come out NaN is left with empty width lists and the run continues.
        /// </summary>
        public static string SimplifyXSNWS(ArrayList xsColl, double damHeight, double damHeightScaleFactor, IInactivePolygonModel inactivePolygonModel, bool throwExceptions)
        {
            string result = "";
            // the simplification is not compatible for all values. the idea is that several simplifications will be
            // tested and considered passing if the overhang widths are monotonic. the sequence of simplifications is:
            // stage 1: 10 - 20 - 30 - 40 - 50 - 60 - 70 - 80 - 90 - 100
            // stage 2: redistribute stage 1 based on top widths
            // stage 3: redistribute stage 1 based on areas
            for (int n = 0; n < xsColl.Count; n++)
            {
                CrossSectionModel xs = (CrossSectionModel)xsColl[n];

                // get the doesn't-exceed-depth and minimum elevation to be used throughout the code
                double depthRange = GetDepthRangeNWS(xs, damHeight, damHeightScaleFactor);
                // Base for every slicing elevation and slice height in this section.
                double minimumElevation = xs.MinimumElevation();
                // initial slicing ratios
                ArrayList slicingRatios = GetSlicingRatios();
                // store top widths and inactive widths
                ArrayList topWidths = null;
                // Hold the last attempt's results; the attempt loop always runs at least once, so
                // they are set unless an attempt throws.
                ArrayList inactiveWidths = null;
                // perform one of the possible simplifications
                for (int sim = 1; sim <= 3; sim++)
                {
                    // attempt to simplify the cross section
                    ArrayList slicingDepths = CalculateSlicingDepths(depthRange, slicingRatios);
                    // Absolute elevations of the slicing depths, bottom to top, which the width
                    // fit needs together with the minimum.
                    ArrayList slicingElevations = new ArrayList();
                    for (int i = 0; i < slicingDepths.Count; i++)
                    {
                        slicingElevations.Add(minimumElevation + (double)slicingDepths[i]);
                    }
                    double leftDistance, rightDistance;
                    // The difference between the returned right and left distances serves as the
                    // maximum top width if the top-width redistribution runs.
                    ArrayList xSlicedAreasTrue = CrossSectionProcessor.CalculateAreaGivenDepthArray(xs.DistanceAlongXSCollection, xs.ElevationCollection, slicingDepths, out leftDistance, out rightDistance);
                    xs.LeftDistanceForSimplifying = leftDistance;
                    xs.RightDistanceForSimplifying = rightDistance;

                    ArrayList xSlicedAreasTrueSimp1 = GetSimplifiedAreaCollection(xSlicedAreasTrue);   // the slicedAreas are stored as "stair-steps", this gets us the real area for each slice

                    // Stored top slice first, matching the order of the width lists.
                    xs.SimplifiedDepthCollection.Clear();
                    xs.SimplifiedAreaCollection.Clear();
                    for (int i = slicingDepths.Count - 1; i >= 0; i--)
                    {
                        xs.SimplifiedDepthCollection.Add(slicingDepths[i]);
                        xs.SimplifiedAreaCollection.Add(xSlicedAreasTrueSimp1[i]);
                    }

                    ArrayList xInactiveSlicedAreas = new ArrayList();
                    // Indexed alongside the sliced areas below, one accumulated inactive area per
                    // slicing depth.
                    ArrayList xInactiveAreas = inactivePolygonModel.CalculateAccumulatedInactiveAreas(xs);
                    for (int i = 0; i < xSlicedAreasTrue.Count; i++)
                    {
                        // Subtracting gives the active cumulative area at each depth, despite the
                        // list's name; it is then split into per-slice areas for the active
                        // widths.
                        xInactiveSlicedAreas.Add((double)xSlicedAreasTrue[i] - (double)xInactiveAreas[i]);
                    }
                    ArrayList xInactiveSlicedAreasSimp1 = GetSimplifiedAreaCollection(xInactiveSlicedAreas);

                    // Active and inactive widths are fitted separately with the same top-down
                    // method, each ordered top to bottom with one more entry than there are
                    // slices.
                    topWidths = CalculateSimplifiedWidthsTopDown(xInactiveSlicedAreasSimp1, slicingElevations, minimumElevation);
                    // compute the active widths and active-inactive widths
                    ArrayList xInactiveSlicedAreasSimp = GetSimplifiedAreaCollection(xInactiveAreas);

                    inactiveWidths = CalculateSimplifiedWidthsTopDown(xInactiveSlicedAreasSimp, slicingElevations, minimumElevation);

                    // check results for monotonicity and adjust slicing ratios
                    if (AreWidthsMonotonic(topWidths) && AreWidthsMonotonic(inactiveWidths))
                    {
                        // Success on any attempt ends the loop, keeping that attempt's widths and
                        // its stored depths and areas.
                        break;
                    }

                    // Failure on attempts 1 and 2 reshapes slicingRatios in place for the next
                    // attempt; after attempt 3 the ID is recorded and the last widths are still
                    // kept.
                    switch (sim)
                    {
                        case 1:
                            AdjustSlicingRatiosBasedOnTopWidth(xs.DistanceAlongXSCollection, xs.ElevationCollection, depthRange, minimumElevation, rightDistance - leftDistance, slicingRatios);
                            break;
                        case 2:
                            // The last cumulative area is the total at the full depth range, which
                            // the area step splits into equal shares.
                            AdjustSlicingRatiosBasedOnArea(xs.DistanceAlongXSCollection, xs.ElevationCollection, depthRange, minimumElevation, (double)xSlicedAreasTrue[xSlicedAreasTrue.Count - 1], slicingRatios);
                            break;
                        default:
                            // Only reached when the third attempt also fails; a comma separates
                            // IDs after the first.
                            result += (result != "" ? ", " : "") + xs.ID.ToString();
                            break;
                    }
                }
                // check for simplification errors
                if (topWidths != null && inactiveWidths != null)
                {
                    // Copies widths element by element into the section's own lists.
                    xs.SimplifiedActiveWidthCollection.Clear();
                    xs.SimplifiedInactiveWidthCollection.Clear();
                    for (int i = 0; i < topWidths.Count; i++)
                    {
                        // A NaN anywhere, such as from 0/0 in a width formula, rejects the whole
                        // section.
                        if (Double.IsNaN((double)topWidths[i]) || Double.IsNaN((double)inactiveWidths[i]))
                        {
                            if (throwExceptions)
                                throw new Exception(String.Format("Failed to simplify cross section {0}", xs.ID));
                            else
                            {
                                // Clears what was already copied, so the section ends with no
                                // widths rather than a partial list.
                                xs.SimplifiedActiveWidthCollection.Clear();
                                xs.SimplifiedInactiveWidthCollection.Clear();
                                break;
                            }
                        }
                        xs.SimplifiedActiveWidthCollection.Add(topWidths[i]);
                        xs.SimplifiedInactiveWidthCollection.Add(inactiveWidths[i]);
                    }
                }
            }
            // warn user about top width issues
            if (result != "")
            {
                // The warning wraps the gathered IDs; MessageBox.Show blocks until the user
                // dismisses it.
                result = String.Format("Top widths for cross sections {0} are not monotonic (i.e., there are overhangs). This is not always an error but may indicate a problem. You may need to redraw or move these cross sections to avoid potential problems.", result);
                System.Windows.Forms.MessageBox.Show(result, "BRAROTRA GeoDamBreach Warning", System.Windows.Forms.MessageBoxButtons.OK);
            }
            // When any section failed, the returned value is this full message, not the bare ID
            // list.
            return result;
        }

        /// <summary>
        /// Widths run top to bottom, so this passes when no width exceeds the one above it; equal
        /// neighbours pass. For example 10, 8, 8, 5 passes and 10, 12, 5 fails; empty and
        /// single-entry lists pass.
        /// </summary>
        private static bool AreWidthsMonotonic(ArrayList simplifiedWidths)
        {
            for (int i = 1; i < simplifiedWidths.Count; i++)
            {
                if ((double)simplifiedWidths[i] > (double)simplifiedWidths[i - 1])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Ten evenly spaced fractions of the depth range; a new list is built on each call because
        /// the adjust methods overwrite its entries.
        /// </summary>
        private static ArrayList GetSlicingRatios()
        {
            return new ArrayList() { 0.1, 0.2, 0.3, 0.4, 0.5, 0.6, 0.7, 0.8, 0.9, 1.0 };
        }

        // algorithm for top-width-based slicing distribution
        private static void AdjustSlicingRatiosBasedOnTopWidth(ArrayList distances, ArrayList elevations, double depthRange, double minElevation, double maxTopWidth, ArrayList slicingRatios)
        {
            // Samples 512 evenly spaced water levels up to the full depth range, measuring the
            // wetted top width at each, and moves a ratio to the level where the width first
            // passes another 1/Count of maxTopWidth. When the width jumps several shares at once,
            // only the highest slot crossed is written; skipped slots keep their old ratios.
            const int densityOfTestSlices = 512;
            double deltaElevationRatio = (1.0 / densityOfTestSlices);
            // With a maximum top width of 100 and ten ratios the spacing is 10, so a width of 34
            // gives index 3 and writes slot 2.
            double topWidthSpacing = maxTopWidth / slicingRatios.Count;
            int topWidthIndex = 0;
            for (int i = 1; i <= densityOfTestSlices; i++)
            {
                double topWidth = 0;
                // i runs from 1 to 512, and 1/512 is exact, so the last sample lies at exactly
                // minElevation + depthRange.
                double slicingElevation = minElevation + depthRange * deltaElevationRatio * i;
                for (int j = 1; j < distances.Count; j++)
                {
                    double horizontalDistance = (double)distances[j] - (double)distances[j - 1];
                    // topHeight and bottomHeight are water depths over the segment's left and
                    // right points; a negative value means that point is above the water.
                    double topHeight = slicingElevation - (double)elevations[j - 1];
                    double bottomHeight = slicingElevation - (double)elevations[j];
                    double slicedHorizontalDistance;
                    // Both dry gives no width, both wet gives the whole segment, and a crossing
                    // keeps only the wet part by linear interpolation; both depths zero counts as
                    // dry.
                    if (topHeight <= 0 && bottomHeight <= 0)
                    {
                        slicedHorizontalDistance = 0;
                    }
                    else if (topHeight >= 0 && bottomHeight >= 0)
                    {
                        slicedHorizontalDistance = horizontalDistance;
                    }
                    else if (topHeight <= 0 && bottomHeight >= 0)
                    {
                        // The wet part is bottomHeight / (|topHeight| + bottomHeight) of the
                        // segment; e.g. a 10-unit segment with depths -2 and 3 adds 10 - 10*2/5 =
                        // 6.
                        slicedHorizontalDistance = horizontalDistance - horizontalDistance * Math.Abs(topHeight) / (Math.Abs(topHeight) + bottomHeight);
                    }
                    else
                    {
                        slicedHorizontalDistance = horizontalDistance - horizontalDistance * Math.Abs(bottomHeight) / (Math.Abs(bottomHeight) + topHeight);
                    }

                    topWidth += slicedHorizontalDistance;
                }
                if ((int)Math.Floor(topWidth / topWidthSpacing) > topWidthIndex)
                {
                    topWidthIndex = (int)Math.Floor(topWidth / topWidthSpacing);
                    // Writes the sample's fraction of the depth range; e.g. sample 128 of 512
                    // gives 0.25.
                    slicingRatios[topWidthIndex - 1] = ((slicingElevation - minElevation) / depthRange);
                }
            }
            // When the last two ratios end up equal, the second-to-last moves to the midpoint of
            // its neighbours, e.g. 0.7, 1.0, 1.0 becomes 0.7, 0.85, 1.0, so the top slice keeps a
            // non-zero height.
            if ((double)slicingRatios[slicingRatios.Count - 2] == (double)slicingRatios[slicingRatios.Count - 1])
                slicingRatios[slicingRatios.Count - 2] = ((double)slicingRatios[slicingRatios.Count - 1] + (double)slicingRatios[slicingRatios.Count - 3]) / 2;
        }

        // algorithm for area-based slicing distribution
        private static void AdjustSlicingRatiosBasedOnArea(ArrayList distances, ArrayList elevations, double depthRange, double minElevation, double maxArea, ArrayList slicingRatios)
        {
            // Same sampling as the top-width version, but sums the wetted area under each level
            // and moves a ratio each time the area passes another equal share of maxArea.
            const int densityOfTestSlices = 512;
            double deltaElevationRatio = (1.0 / densityOfTestSlices);
            double areaSpacing = maxArea / slicingRatios.Count;
            int areaIndex = 0;
            for (int i = 1; i <= densityOfTestSlices; i++)
            {
                double slicedArea = 0;
                double slicingElevation = minElevation + depthRange * deltaElevationRatio * i;
                for (int j = 1; j < distances.Count; j++)
                {
                    double horizontalDistance = (double)distances[j] - (double)distances[j - 1];
                    double topHeight = slicingElevation - (double)elevations[j - 1];
                    double bottomHeight = slicingElevation - (double)elevations[j];
                    double slicedHorizontalArea;
                    if (topHeight <= 0 && bottomHeight <= 0)
                    {
                        slicedHorizontalArea = 0;
                    }
                    else if (topHeight >= 0 && bottomHeight >= 0)
                    {
                        // Fully wet segment: trapezoid of the two water depths across the segment.
                        slicedHorizontalArea = 0.5 * (topHeight + bottomHeight) * horizontalDistance;
                    }
                    else if (topHeight <= 0 && bottomHeight >= 0)
                    {
                        // Partly wet segment: triangle of the wet depth over the wet length; e.g.
                        // depths -2 and 3 on a 10-unit segment give 0.5 * 3 * 6 = 9.
                        slicedHorizontalArea = 0.5 * bottomHeight * (horizontalDistance - horizontalDistance * Math.Abs(topHeight) / (Math.Abs(topHeight) + bottomHeight));
                    }
                    else
                    {
                        slicedHorizontalArea = 0.5 * topHeight * (horizontalDistance - horizontalDistance * Math.Abs(bottomHeight) / (Math.Abs(bottomHeight) + topHeight));
                    }

                    slicedArea += slicedHorizontalArea;
                }
                // Same slot indexing as the top-width version, with areaSpacing in place of the
                // width spacing.
                if ((int)Math.Floor(slicedArea / areaSpacing) > areaIndex)
                {
                    areaIndex = (int)Math.Floor(slicedArea / areaSpacing);
                    slicingRatios[areaIndex - 1] = ((slicingElevation - minElevation) / depthRange);
                }
            }
            // Same tie-breaking adjustment of the second-to-last ratio as in the top-width
            // version.
            if ((double)slicingRatios[slicingRatios.Count - 2] == (double)slicingRatios[slicingRatios.Count - 1])
                slicingRatios[slicingRatios.Count - 2] = ((double)slicingRatios[slicingRatios.Count - 1] + (double)slicingRatios[slicingRatios.Count - 3]) / 2;
        }

        /// <summary>
        /// Scales each ratio by the depth range, keeping order; e.g. depth range 20 and ratio 0.1
        /// give 2.
        /// </summary>
        private static ArrayList CalculateSlicingDepths(double depthRange, ArrayList slicingRatios)
        {
            ArrayList slicingDepths = new ArrayList();
            for (int i = 0; i < slicingRatios.Count; i++)
            {
                slicingDepths.Add(depthRange * (double)slicingRatios[i]);
            }
            return slicingDepths;
        }

        /// <summary>
        /// Same candidate sweep and trapezoid recursion as in SimplifyXS, returning widths top to
        /// bottom with one entry per slice plus the top width. Areas and absolute elevations come
        /// bottom to top with matching indices, and minimumElevation is the base of the lowest
        /// slice.
        /// </summary>
        private static ArrayList CalculateSimplifiedWidthsTopDown(ArrayList simplifiedAreaCollection, ArrayList simplifiedElevationCollection, double minimumElevation)
        {
            ArrayList SimplifiedBottomAngleCollection = new ArrayList();
            ArrayList SimplifiedBottomWidthCollection = new ArrayList();
            ArrayList SimplifiedBottomWidthCollectionList = new ArrayList();

            #region Sloping Parameter from 0 to 2
            for (double SlopingParameter = 0; SlopingParameter <= 2; SlopingParameter = SlopingParameter + 0.001)
            {
                ArrayList SimplifiedBottomWidthCollectionTemp = new ArrayList();

                // A parameter of 0 doubles the top slice's mean width, which makes that slice's
                // bottom width exactly zero and scores the candidate -1.
                double BodyOfCurrentRectangleSlice = (double)simplifiedAreaCollection[simplifiedAreaCollection.Count - 1];
                double HeightOfCurrentRectangleSlice = (double)simplifiedElevationCollection[simplifiedElevationCollection.Count - 1] - (double)simplifiedElevationCollection[simplifiedElevationCollection.Count - 2];
                double BodyOfUpperRectangleSlice = (double)simplifiedAreaCollection[simplifiedAreaCollection.Count - 2];
                double HeigthOfUpperRectangleSlice = (double)simplifiedElevationCollection[simplifiedElevationCollection.Count - 2] - (double)simplifiedElevationCollection[simplifiedElevationCollection.Count - 3];
                //以下几行是关键的抛物线公式，其他无关
                double LastWidth = 2 * BodyOfCurrentRectangleSlice / HeightOfCurrentRectangleSlice - SlopingParameter * BodyOfUpperRectangleSlice / HeigthOfUpperRectangleSlice;
                SimplifiedBottomWidthCollectionTemp.Add(LastWidth);
                int num = 1;
                // The first iteration reuses the top slice, turning the candidate top width into
                // that slice's bottom width; each later iteration goes one slice lower.
                for (int j = simplifiedElevationCollection.Count - 1; j >= 0; j--)
                {
                    double BodyOfRecentSlice = (double)simplifiedAreaCollection[j];
                    double HeigthOfRecentSlice;
                    if (j == 0)
                    {
                        HeigthOfRecentSlice = (double)simplifiedElevationCollection[j] - minimumElevation;
                    }
                    else
                    {
                        HeigthOfRecentSlice = (double)simplifiedElevationCollection[j] - (double)simplifiedElevationCollection[j - 1];//上下高差
                    }
                    double nowWidth = 2 * BodyOfRecentSlice / HeigthOfRecentSlice - (double)SimplifiedBottomWidthCollectionTemp[num - 1];//该点的宽度等于2×底面积除以高度差总和减去他的下一个点的宽度
                    SimplifiedBottomWidthCollectionTemp.Add(nowWidth);
                    num++;
                }

                SimplifiedBottomWidthCollectionList.Add(SimplifiedBottomWidthCollectionTemp);
                SimplifiedBottomAngleCollection.Add(SlopingParameter);
                // Score per candidate, or -1 if any of its widths is zero or negative.
                SimplifiedBottomWidthCollection.Add(CalculateSumOfAngleDiffSquared(SimplifiedBottomWidthCollectionTemp, simplifiedElevationCollection, minimumElevation));
            }
            #endregion
            //上面的代码只是进行了一次循环的切片，接下来我们还需要判断是否所有的结果都为负，如果全部为负值，我们取0

            // first pass, find if any numbers are non-negative
            bool HaveNormalPara = false;
            for (int i = 0; i < SimplifiedBottomWidthCollection.Count; i++)
            {
                // Unlike SimplifyXS, a score of exactly 0, meaning the same wall angle in every
                // slice, counts as usable here.
                if ((double)SimplifiedBottomWidthCollection[i] >= 0)
                {
                    HaveNormalPara = true;
                }
            }

            // second pass, do the calculations
            ArrayList FinalSimplifiedWidthCollection = new ArrayList();   //Sloping最终值
            // No usable candidate: the top width falls back to the top slice's mean width before
            // the same recursion.
            if (HaveNormalPara == false)
            {
                ArrayList FinalWidth = new ArrayList();
                double BodyOfCurrentRectangleSlice = (double)simplifiedAreaCollection[simplifiedAreaCollection.Count - 1];
                double HeightOfCurrentRectangleSlice = (double)simplifiedElevationCollection[simplifiedElevationCollection.Count - 1] - (double)simplifiedElevationCollection[simplifiedElevationCollection.Count - 2];
                double LastWidth = (BodyOfCurrentRectangleSlice / HeightOfCurrentRectangleSlice);
                FinalWidth.Add(LastWidth);
                int num = 1;
                for (int j = simplifiedElevationCollection.Count - 1; j >= 0; j--)
                {
                    double BodyOfRecentSlice = (double)simplifiedAreaCollection[j];
                    double HeigthOfRecentSlice;
                    if (j == 0)
                    {
                        HeigthOfRecentSlice = (double)simplifiedElevationCollection[j] - minimumElevation;
                    }
                    else
                    {
                        HeigthOfRecentSlice = (double)simplifiedElevationCollection[j] - (double)simplifiedElevationCollection[j - 1];
                    }
                    double CurrentWidth = (2 * BodyOfRecentSlice / HeigthOfRecentSlice - (double)FinalWidth[num - 1]);
                    FinalWidth.Add(CurrentWidth);
                    num++;
                }
                FinalSimplifiedWidthCollection = FinalWidth;
            }
            else  //说明有非负值
            {

                // Keeps the first lowest non-negative score, so ties go to the smaller sloping
                // parameter.
                double MinValue = 10000000000000;
                for (int i = 0; i < SimplifiedBottomWidthCollection.Count; i++)
                {
                    if ((double)SimplifiedBottomWidthCollection[i] < MinValue && (double)SimplifiedBottomWidthCollection[i] >= 0)
                    {
                        MinValue = (double)SimplifiedBottomWidthCollection[i];
                        FinalSimplifiedWidthCollection = (ArrayList)SimplifiedBottomWidthCollectionList[i];
                    }
                }

                //FinalSimplifiedWidthCollection求取完成
            }
            // Either the fallback list or the stored list object of the winning candidate.
            return FinalSimplifiedWidthCollection;
        }

        /// <summary>
        /// Fits widths from the bottom up: each candidate picks a bottom width, builds slice tops
        /// by the trapezoid rule, and is dropped as soon as a width shrinks going up. Complete
        /// candidates are ranked by the sum of squared changes in wall angle, and the
        /// lowest-scoring list is returned reversed into top-to-bottom order.
        /// </summary>
        private static ArrayList CalculateSimplifiedWidthsBottomUp(ArrayList simplifiedAreas, ArrayList simplifiedElevations, double minimumElevation)
        {
            SortedList<double, ArrayList> simplifiedWidths = new SortedList<double, ArrayList>();
            const double interval = 0.001;

            // Sweeps the parameter from 0 to 1, about a thousand candidates.
            for (double slopingParameter = 0; slopingParameter <= 1; slopingParameter += interval)
            {
                ArrayList simplifiedBottomWidthCollectionTemp = new ArrayList();

                // Bottom width is the parameter times the lowest slice's area divided by
                // simplifiedElevations[0] as given.
                double cWidth = slopingParameter * (double)simplifiedAreas[0] / (double)simplifiedElevations[0];
                simplifiedBottomWidthCollectionTemp.Add(cWidth);
                double lWidth = cWidth;
                double angleDifferencesSquared = 0;
                int j;
                double lAngle = 0;
                for (j = 0; j < simplifiedAreas.Count; j++)
                {
                    double cHeight = (double)simplifiedElevations[j] - (j == 0 ? minimumElevation : (double)simplifiedElevations[j - 1]);
                    // Top of slice j from its bottom width by the trapezoid rule; e.g. area 12,
                    // height 2 and bottom 4 give a top of 8.
                    cWidth = 2 * (double)simplifiedAreas[j] / cHeight - lWidth;
                    // A narrowing slice ends this candidate early, leaving j below Count so the
                    // candidate is not stored.
                    if (cWidth < lWidth)
                        break;

                    simplifiedBottomWidthCollectionTemp.Add(cWidth);

                    // Wall angle from the horizontal, from the height and half the widening; a
                    // vertical wall gives pi/2.
                    double cAngle = Math.Atan2(cHeight, 0.5 * (cWidth - lWidth));
                    if(j > 0)
                        angleDifferencesSquared += Math.Pow(cAngle - lAngle, 2);

                    lWidth = cWidth;
                    lAngle = cAngle;
                }
                // The SortedList orders candidates by score, and a later candidate with an
                // identical score is discarded.
                if (j == simplifiedAreas.Count && !simplifiedWidths.ContainsKey(angleDifferencesSquared))
                    simplifiedWidths.Add(angleDifferencesSquared, simplifiedBottomWidthCollectionTemp);
            }

            // Thrown when every candidate hit a narrowing slice.
            if (simplifiedWidths.Count == 0)
                throw new Exception("Oh! No!!!!!!");
            // Values[0] holds the lowest score; Reverse works in place on the stored list, which
            // is then returned.
            simplifiedWidths.Values[0].Reverse();
            return simplifiedWidths.Values[0];
        }

        /// <summary>
        /// Fixed slicing depths in elevation units above the section minimum, with spacing that
        /// widens with depth.
        /// </summary>
        private static ArrayList ComposeSlicingDepthList()
        {
            return new ArrayList() {2,5,8,12,16,20,25,30,40,55,70,90,115,140,170,210,260,320,400,500,600,
                700,800,900,1000};
        }

        /// <summary>
        /// Turns cumulative areas into per-slice areas: the first entry is kept and each later
        /// entry has the one before it subtracted; e.g. 3, 8, 15 becomes 3, 5, 7. An empty list
        /// throws at saac[0].
        /// </summary>
        private static ArrayList GetSimplifiedAreaCollection(ArrayList saac)
        {
            ArrayList simplifiedAreaCollection = new ArrayList();
            simplifiedAreaCollection.Add((double)saac[0]);
            for (int j = 1; j < saac.Count; j++)
            {
                simplifiedAreaCollection.Add((double)saac[j] - (double)saac[j - 1]);
            }
            return simplifiedAreaCollection;
        }

        /// <summary>
        /// Scores a width list wc, ordered top to bottom with one more entry than ec, against
        /// ascending elevations ec; slice i counts from the top, so its height is read from the
        /// reversed end of ec.
        /// </summary>
        private static double CalculateSumOfAngleDiffSquared(ArrayList wc, ArrayList ec, double XSMinimumElevation)
        {
            ArrayList angleDiffSquareCollection = new ArrayList();
            for (int i = 0; i < ec.Count; i++)
            {
                double topWidth = (double)wc[i];
                double bottomWidth = (double)wc[i + 1];
                // Any non-positive width returns -1 at once, which callers treat as unusable.
                if (topWidth <= 0 || bottomWidth <= 0)
                {
                    return -1;//说明该结果不可用，这段代码会在使用上一段代码求得的数据时用到
                }

                double sliceHeight;
                // The last slice is the bottom one, measured from the section minimum.
                if (i == ec.Count - 1)
                {
                    sliceHeight = (double)ec[ec.Count - (i + 1)] - XSMinimumElevation;  //是倒叙的，所以这么写
                }
                else
                {
                    sliceHeight = (double)ec[ec.Count - (i + 1)] - (double)ec[ec.Count - (i + 2)];	//注意此处的高差确定方法
                }

                // Wall inclination from vertical of a symmetric trapezoid; e.g. top 15, bottom 5
                // and height 5 give atan(1), about 0.785.
                angleDiffSquareCollection.Add(Math.Atan((topWidth / 2 - bottomWidth / 2) / sliceHeight));
            }

            double angleDiff = 0;
            double angleDiffSquare = 0;
            // Sums squared differences between neighbouring angles, which is zero when every wall
            // has one slope; with a single slice nothing is summed and 0 is returned.
            for (int j = 0; j < angleDiffSquareCollection.Count - 1; j++)
            {
                angleDiff = (double)angleDiffSquareCollection[j] - (double)angleDiffSquareCollection[j + 1];
                angleDiffSquare = angleDiffSquare + Math.Pow(angleDiff, 2);
            }

            return angleDiffSquare;
        }

        /// <summary>
        /// For each water elevation, finds the stored depth interval containing it and interpolates
        /// area linearly between that interval's two areas. Elevations at or below the first depth,
        /// or above the last, add nothing, so the result can be shorter than the input and its
        /// indices need not line up.
        /// </summary>
        private static ArrayList InterpolateAreaAtGivenElevation(CrossSectionModel XS, ArrayList waterElevationCollection)
        {
            ArrayList SubSectionAreaCollection = new ArrayList();
            double MinimumElevation = XS.MinimumElevation();
            for (int i = 0; i < waterElevationCollection.Count; i++)
            {
                for (int j = 0; j < XS.DepthCollection.Count - 1; j++)
                {
                    // Lower bound exclusive and upper inclusive, so a level exactly on a stored
                    // depth uses the interval below it.
                    if (((double)XS.DepthCollection[j] + MinimumElevation) < (double)waterElevationCollection[i] && ((double)XS.DepthCollection[j + 1] + MinimumElevation) >= (double)waterElevationCollection[i])
                    {
                        double LevelWithSmallerDepth = (double)XS.DepthCollection[j];
                        double LevelWithBiggerDepth = (double)XS.DepthCollection[j + 1];
                        double AreaWithSmallerDepth = (double)XS.AreaCollection[j];
                        double AreaWithBiggerDepth = (double)XS.AreaCollection[j + 1];
                        // Example: depths 0, 2, 4 with areas 0, 10, 30, minimum 100 and water at
                        // 103 fall in the interval 2 to 4 and give 10 + (20 / 2) * 1 = 20.
                        double ValueInterpolated = AreaWithSmallerDepth + (AreaWithBiggerDepth - AreaWithSmallerDepth) / (LevelWithBiggerDepth - LevelWithSmallerDepth) * ((double)waterElevationCollection[i] - MinimumElevation - LevelWithSmallerDepth);//计算最终的插值结果
                        SubSectionAreaCollection.Add(ValueInterpolated);
                        break;
                    }
                }
            }
            return SubSectionAreaCollection;
        }

        /// <summary>
        /// Splits the range into NumSubAreaSections equal parts and returns only the interior cut
        /// elevations; e.g. range 10 in 4 parts gives minimum + 2.5, 5 and 7.5, with the top
        /// excluded by the strict test.
        /// </summary>
        private static ArrayList GetSubAreaSectionElevation(CrossSectionModel XS, double DepthRange, int NumSubAreaSections)
        {
            ArrayList SubSectionAreaElevList = new ArrayList();
            double ElevInterval = DepthRange;
            double SubSectionSize = (double)ElevInterval / NumSubAreaSections;
            double MinimumElevation = XS.MinimumElevation();

            for (double i = 1.0; ElevInterval > SubSectionSize * i; i++)
            {
                SubSectionAreaElevList.Add(MinimumElevation + SubSectionSize * i); //计算切片高程
            }
            return SubSectionAreaElevList;
        }

        /// <summary>
        /// Turns table depths below DepthRange into absolute elevations, then appends the top of
        /// the range. The list ends early when the gap from a cut to the top is under half the step
        /// from the previous depth. With minimum 100, range 11 gives 102, 105, 108, 111, while
        /// range 9 stops at depth 8 because the gap 1 is under 1.5, giving 102, 105, 109.
        /// </summary>
        private static ArrayList GetSubAreaSectionElevation(double minimumElevation, double DepthRange, ArrayList SubSectionAreaDepthList)
        {
            ArrayList SubSectionAreaElevList = new ArrayList();
            double ElevInterval = DepthRange;

            for (int i = 0; ElevInterval > System.Convert.ToDouble(SubSectionAreaDepthList[i]); i++)
            {
                double TempDepth = minimumElevation + System.Convert.ToDouble(SubSectionAreaDepthList[i]);
                // Large negative default so the first table entry can never trigger the break.
                double TempIncreaseDepth = -1000000000;
                if (i >= 1)
                {
                    TempIncreaseDepth = System.Convert.ToDouble(SubSectionAreaDepthList[i]) - System.Convert.ToDouble(SubSectionAreaDepthList[i - 1]);
                }
                if (minimumElevation + ElevInterval - TempDepth < TempIncreaseDepth * 0.5)
                {
                    break;//最后如果高度差很小也弃之不用
                }
                SubSectionAreaElevList.Add(TempDepth);  //计算切片高程
            }
            // Appended unconditionally, so the top of the range is always the last cut, even when
            // the loop adds nothing.
            SubSectionAreaElevList.Add(minimumElevation + ElevInterval);
            return SubSectionAreaElevList;
        }

        /// <summary>
        /// Measures each section's relief as highest minus lowest elevation, sets DepthTooLow when
        /// it is under DamHeight, and returns the smallest relief across all sections; an empty
        /// collection returns the 1e10 sentinel.
        /// </summary>
        private static double GetDepthRange(ArrayList CrossSectionCollection, double DamHeight)
        {
            ArrayList depthRangeList = new ArrayList();
            ArrayList minElevationList = new ArrayList();
            ArrayList maxElevationList = new ArrayList();
            ArrayList elevationCollection = new ArrayList();
            for (int i = 0; i < CrossSectionCollection.Count; i++)
            {
                CrossSectionModel crossSection = (CrossSectionModel)CrossSectionCollection[i];
                // Sentinels so the first point within plus or minus 1e9 replaces both.
                double maximumElevation = -1000000000;
                double minimumElevation = 1000000000;
                for (int j = 0; j < crossSection.ElevationCollection.Count; j++)
                {
                    if ((double)crossSection.ElevationCollection[j] < minimumElevation)
                        minimumElevation = (double)crossSection.ElevationCollection[j];
                    if ((double)crossSection.ElevationCollection[j] > maximumElevation)
                        maximumElevation = (double)crossSection.ElevationCollection[j];
                }
                minElevationList.Add(minimumElevation);
                maxElevationList.Add(maximumElevation);
                double damHeight = maximumElevation - minimumElevation;
                if(damHeight < DamHeight)
                    crossSection.DepthTooLow = true;
                elevationCollection.Add(damHeight);
            }

            double minimumDamHeight = 10000000000;
            for (int i = 0; i < elevationCollection.Count; i++)
            {
                if ((double)elevationCollection[i] < minimumDamHeight)
                {
                    minimumDamHeight = (double)elevationCollection[i];
                }
            }
            return minimumDamHeight;
        }

        /// <summary>
        /// Relief of this one section, capped at damHeight * damHeightScaleFactor; DepthTooLow is
        /// judged on the uncapped relief. E.g. relief 30, damHeight 20 and factor 1.2 return 24
        /// without setting the flag.
        /// </summary>
        private static double GetDepthRangeNWS(CrossSectionModel xs, double damHeight, double damHeightScaleFactor)
        {
            double minimumDamHeight;
            bool firstElevation = true;
            double minElevation = 0;
            double maxElevation = 0;
            for (int i = 0; i < xs.ElevationCollection.Count; i++)
            {
                // The first point seeds both minimum and maximum, so no sentinel is needed; an
                // empty list leaves both at 0 and gives a range of 0.
                if (firstElevation || (double)xs.ElevationCollection[i] < minElevation)
                    minElevation = (double)xs.ElevationCollection[i];
                if (firstElevation || (double)xs.ElevationCollection[i] > maxElevation)
                    maxElevation = (double)xs.ElevationCollection[i];
                firstElevation = false;
            }
            minimumDamHeight = maxElevation - minElevation;
            if (minimumDamHeight < damHeight)
                xs.DepthTooLow = true;
            if (minimumDamHeight > damHeight * damHeightScaleFactor)
                minimumDamHeight = damHeight * damHeightScaleFactor;
            return minimumDamHeight;
        }
    }
}
