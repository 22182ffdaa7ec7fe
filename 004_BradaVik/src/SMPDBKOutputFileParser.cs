/*
 * Reads the fixed-width results of an SMPDBK run and post-processes the cross sections built from
 * them. ParseOutputFile returns eight parallel per-section lists plus three reservoir scalars.
 * AdjustFloodDepth keeps flood elevations from dropping toward the start of the distance-sorted
 * list. IntegrateRatingCurve can replace the computed depths, elevations and timing with values
 * from user rating curves in CrossSections.xml. It needs the scalars from ParseOutputFile, because
 * its flooding and deflooding times are computed from them.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Xml;

namespace BradaVik
{
    class SMPDBKOutputFileParser
    {
        /// <summary>
        /// Scans from the last pair back to the first, so one high value spreads to every earlier
        /// lower section. For example, flood elevations 10, 9, 12 become 12, 12, 12. When a section
        /// is raised, its flood depth is copied along with its elevation.
        /// </summary>
        public static void AdjustFloodDepth(ArrayList XSCollection)
        {
            XSCollection = CrossSectionProcessor.sortXSCollectionBasedOnDistanceFromDamBreakPoint(XSCollection);

            for (int i = XSCollection.Count - 1; i > 0; i--)
            {
                CrossSectionModel NextXS = (CrossSectionModel)XSCollection[i];
                CrossSectionModel CurrentXS = (CrossSectionModel)XSCollection[i - 1];

                if (CurrentXS.FloodElevation < NextXS.FloodElevation)
                {
                    CurrentXS.FloodElevation = NextXS.FloodElevation;
                    CurrentXS.FloodDepth = NextXS.FloodDepth;
                }
            }
        }

        public static ArrayList ParseOutputFile(string SMPDBKOutputFileName, out double reservoirVolume, out double nonbreachFlow, out double timeOfDamFailure)
        {
            // Filled in a fixed order: ID, flood elevation, flood depth, maximum flow, time to
            // peak, area, top width, average bed slope. Callers read the lists by position, so
            // this order must stay in step with them.
            ArrayList workspaceReturn = new ArrayList();

            ArrayList xsID = new ArrayList();
            ArrayList floodElevations = new ArrayList();
            ArrayList floodDepths = new ArrayList();
            ArrayList maximumFlows = new ArrayList();
            ArrayList timesToPeak = new ArrayList();
            ArrayList areas = new ArrayList();
            ArrayList topWidths = new ArrayList();
            ArrayList avgBedSlopes = new ArrayList();
            reservoirVolume = -9999;
            nonbreachFlow = -9999;
            timeOfDamFailure = -9999;

            using (StreamReader re = new StreamReader(SMPDBKOutputFileName))
            {
                string file_line;
                bool foundDownstreamFlowTable = false;
                while ((file_line = re.ReadLine()) != null)
                {
                    // Once the asterisk separator has been seen, every line of exactly 80
                    // characters is read as a table row. The row holds a 4-character ID at column
                    // 6, then seven 10-character fields from column 10 to 79. A field that fails
                    // TryParse is still added, as 0, so all lists keep the same length.
                    if (foundDownstreamFlowTable == true && file_line.Length == 80)
                    {
                        double value;
                        double.TryParse(file_line.Substring(6, 4), out value);
                        xsID.Add(value);

                        // The ID is added first, so xsID.Count is the 1-based row number of the
                        // bad row.
                        if (file_line.Contains("NaN"))
                        {
                            throw new Exception(string.Format("NaN found at cross section {0}", xsID.Count));
                        }

                        double.TryParse(file_line.Substring(10, 10), out value);
                        floodElevations.Add(value);

                        double.TryParse(file_line.Substring(20, 10), out value);
                        floodDepths.Add(value);

                        double.TryParse(file_line.Substring(30, 10), out value);
                        maximumFlows.Add(value);

                        double.TryParse(file_line.Substring(40, 10), out value);
                        timesToPeak.Add(value);

                        double.TryParse(file_line.Substring(50, 10), out value);
                        areas.Add(value);

                        double.TryParse(file_line.Substring(60, 10), out value);
                        topWidths.Add(value);

                        double.TryParse(file_line.Substring(70, 10), out value);
                        avgBedSlopes.Add(value);
                    }
                    else if (file_line == "  ********  ********  ********  ********  ********  ********  ********  ********")
                    {
                        foundDownstreamFlowTable = true;
                    }
                    else if (file_line.StartsWith(" VOLUME OF RESERVOIR  (VOL)"))
                    {
                        // The value is read from the 10 characters starting at column 44. The same
                        // layout is used for the next two labels.
                        reservoirVolume = Convert.ToDouble(file_line.Substring(44, 10));
                    }
                    else if (file_line.StartsWith(" TIME OF DAM FAILURE  (TFM)"))
                    {
                        timeOfDamFailure = Convert.ToDouble(file_line.Substring(44, 10));
                    }
                    else if (file_line.StartsWith(" NON-BREACH FLOW  (QO)"))
                    {
                        nonbreachFlow = Convert.ToDouble(file_line.Substring(44, 10));
                    }
                }
            }

            workspaceReturn.Add(xsID);
            workspaceReturn.Add(floodElevations);
            workspaceReturn.Add(floodDepths);
            workspaceReturn.Add(maximumFlows);
            workspaceReturn.Add(timesToPeak);
            workspaceReturn.Add(areas);
            workspaceReturn.Add(topWidths);
            workspaceReturn.Add(avgBedSlopes);

            return workspaceReturn;
        }

        /// <summary>
        /// Does nothing if CrossSections.xml is missing. XmlResolver is set to null so that loading
        /// the file does not resolve external resources.
        /// </summary>
        public static void IntegrateRatingCurve(ArrayList XSCollection, string ProjectFolderFullPath,
            double reservoirVolume, double nonbreachFlow, double timeOfDamFailure)
        {
            string ratingCurveFileName = Path.Combine(ProjectFolderFullPath, "SMPDBK", "CrossSections.xml");
            if (File.Exists(ratingCurveFileName))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(ratingCurveFileName);

                foreach (XmlNode xNode in xmldoc.GetElementsByTagName("CrossSection"))
                {
                    // Set only from the first RatingCurve element of each section and then applied
                    // to all later ones. Depth takes precedence when both attributes are present.
                    string ratingCurveVariable = "";
                    // The list named depths collects flow values and elevations collects the depth
                    // or elevation values. They are passed to RatingCurveDataModel in that order.
                    ArrayList depths = new ArrayList();
                    ArrayList elevations = new ArrayList();
                    bool firstRecord = true;
                    foreach (XmlNode flowAndDepthElevation in ((XmlElement)xNode).GetElementsByTagName("RatingCurve"))
                    {
                        bool flow_ok = false;
                        bool depth_elevation_ok = false;
                        double flow = -9999;
                        double depthElevation = -9999;

                        if (flowAndDepthElevation.Attributes.GetNamedItem("Flow") != null)
                        {
                            flow_ok = double.TryParse(flowAndDepthElevation.Attributes["Flow"].Value, out flow);
                        }

                        if (firstRecord)
                        {
                            if (flowAndDepthElevation.Attributes.GetNamedItem("Depth") != null)
                            {
                                ratingCurveVariable = "depth";
                            }
                            else if (flowAndDepthElevation.Attributes.GetNamedItem("Elevation") != null)
                            {
                                ratingCurveVariable = "elevation";
                            }
                            else
                            {
                                // A first record with neither Depth nor Elevation ends the loop,
                                // so the section gets no pairs and is skipped.
                                break;
                            }

                            firstRecord = false;
                        }

                        if (ratingCurveVariable == "depth")
                        {
                            depth_elevation_ok = double.TryParse(flowAndDepthElevation.Attributes["Depth"].Value, out depthElevation);
                        }
                        else
                        {
                            depth_elevation_ok = double.TryParse(flowAndDepthElevation.Attributes["Elevation"].Value, out depthElevation);
                        }

                        // A pair is kept only when both numbers parse. Rows that fail to parse are
                        // dropped without notice.
                        if (flow_ok)
                        {
                            if (depth_elevation_ok)
                            {
                                depths.Add(flow);
                                elevations.Add(depthElevation);
                            }
                        }
                    }

                    if (depths.Count > 0)
                    {
                        int xsID = Convert.ToInt32(xNode.Attributes["ID"].Value);
                        RatingCurveDataModel ratingCurveData = new RatingCurveDataModel(depths, elevations);

                        for (int i = 0; i < XSCollection.Count; i++)
                        {
                            CrossSectionModel xs = (CrossSectionModel)XSCollection[i];

                            if (xsID == xs.ID)
                            {
                                // A match at index 0 is ignored, because results are written to
                                // the entry before the match.
                                if (i > 0)
                                {
                                    // Looking up a flow beyond the curve's range is refused
                                    // outright with an exception, rather than being left to the
                                    // not-found value.
                                    if (xs.MaxFlow > ratingCurveData.GetMaximumFlow())
                                    {
                                        throw new Exception(string.Format("The rating curve for cross section ID {0} has a maximum discharge of {1} cfs, but the calculated peak discharge is {2} cfs. Please add additional flow/elevation data pairs to the rating curve that exceed the calculated peak discharge or remove rating curve.",
                                            xs.ID, ratingCurveData.GetMaximumFlow(), xs.MaxFlow));
                                    }
                                    
                                    // Because the depth at the upstream cross section is not applicable, only use the downstream.
                                    CrossSectionModel downstreamXS = (CrossSectionModel)XSCollection[i - 1];

                                    double depthOfInterest = ratingCurveData.FindDepthGivenFlow(xs.MaxFlow);
                                    // -9999 is the not-found result of the rating-curve lookups.
                                    // In that case the preceding entry is left unchanged.
                                    if (depthOfInterest != -9999)
                                    {
                                        double interestedDepth;
                                        if (ratingCurveVariable == "depth")
                                        {
                                            downstreamXS.FloodDepth = depthOfInterest;
                                            // The new depth is added to the matched section's
                                            // minimum elevation, not to the preceding entry's own.
                                            downstreamXS.FloodElevation = xs.MinimumElevation() + downstreamXS.FloodDepth;

                                            interestedDepth = downstreamXS.DepthOfInterest;
                                        }
                                        else if (ratingCurveVariable == "elevation")
                                        {
                                            downstreamXS.FloodElevation = depthOfInterest;
                                            downstreamXS.FloodDepth = depthOfInterest - xs.MinimumElevation();

                                            // For an elevation curve the depth of interest is
                                            // shifted into an elevation, so the lookup uses the
                                            // curve's own variable. For example, a minimum of 500
                                            // and a depth of interest of 2 means looking up 502.
                                            interestedDepth = downstreamXS.DepthOfInterest + xs.MinimumElevation();
                                        }
                                        else
                                        {
                                            continue;
                                        }


                                        // Peak flow and peak time are copied from the matched
                                        // section, so the timing below is about the same
                                        // hydrograph.
                                        downstreamXS.MaxFlow = xs.MaxFlow;
                                        downstreamXS.TimeToMaxDepth = xs.TimeToMaxDepth;

                                        double dischargeOfInterest = ratingCurveData.FindFlowGivenDepth(interestedDepth);
                                        if(dischargeOfInterest != -9999)
                                        {
                                            downstreamXS.TimeToFlood = SMPDBKOutputFileParser.CalculateFloodingTime(
                                                dischargeOfInterest, xs.TimeToMaxDepth, xs.MaxFlow, nonbreachFlow, timeOfDamFailure);
                                            downstreamXS.TimeToDeflood = SMPDBKOutputFileParser.CalculateDefloodingTime(
                                                dischargeOfInterest, xs.TimeToMaxDepth, xs.MaxFlow, reservoirVolume, nonbreachFlow, timeOfDamFailure);
                                            downstreamXS.InundationDuration = downstreamXS.TimeToDeflood - downstreamXS.TimeToFlood;
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A linear rising limb. It gives peakTime when the flow is at its peak and peakTime −
        /// timeOfDamFailure/60 when the flow is at the non-breach flow. For example, peak time 3,
        /// peak flow 10000, flow of interest 4000, non-breach flow 1000 and failure time 30 give 3
        /// − 0.667 × 0.5 ≈ 2.667. If peak flow equals non-breach flow, the division gives an
        /// infinity or NaN.
        /// </summary>
        private static double CalculateFloodingTime(double dischargeOfInterest, double peakTime, double peakFlow, 
            double nonbreachFlow, double timeOfDamFailure)
        {
            double timeToFlood = peakTime - (peakFlow - dischargeOfInterest) / (peakFlow - nonbreachFlow) * timeOfDamFailure / 60;
            return timeToFlood;
        }

        /// <summary>
        /// A linear falling limb whose full length is 24.2 × reservoirVolume / (peakFlow −
        /// nonbreachFlow) − timeOfDamFailure/60, scaled by the share of the flow drop. With the
        /// figures above and a volume of 1000: (2.689 − 0.5) × 0.667 ≈ 1.459, so the result is ≈
        /// 4.459. That makes the inundation duration ≈ 1.79.
        /// </summary>
        private static double CalculateDefloodingTime(double dischargeOfInterest, double peakTime, double peakFlow, 
            double reservoirVolume, double nonbreachFlow, double timeOfDamFailure)
        {
            double timeToDeflood = peakTime +
                (24.2 * reservoirVolume / (peakFlow - nonbreachFlow) - timeOfDamFailure / 60) * (peakFlow - dischargeOfInterest) / (peakFlow - nonbreachFlow);

            return timeToDeflood;
        }
    }
}
