/*
 * Writes a card-style text input file: C1 dam name, C2 river name, C3 output option integers, C4
 * breach data, C5 section counts with off-channel Manning's n, then for each included cross
 * section one C6 line followed by numbered C7 geometry rows. createSMPDBKInputFile drives the
 * other methods in that card order, counting included sections before sorting the list by distance
 * from the break point and writing them in sorted order. Most numbers fill right-aligned
 * 10-character fields, and -9999.0 marks an optional breach value that is written as blanks.
 */
using System;
using System.IO;
using System.Collections;

namespace BradaVik
{
    class SMPDBKInputFileCreator
    {
        /// <summary>
        /// Counts sections whose IncludeInInputFile is set; an empty list gives 0, and any element
        /// that is not a CrossSectionModel makes the cast throw.
        /// </summary>
        private static int conutNumXSConsideredInAnalysis(ArrayList XSCollection)
        {
            int numXSConsideredInAnalysis = 0;
            for (int i = 0; i < XSCollection.Count; i++)
            {
                CrossSectionModel xs = (CrossSectionModel)XSCollection[i];
                if (xs.IncludeInInputFile)
                {
                    numXSConsideredInAnalysis++;
                }
            }

            return numXSConsideredInAnalysis;
        }

        public static void createSMPDBKInputFile(string inputFileName, SMPDBKInputModel rawInputData)
        {
            // StreamWriter creates the file or overwrites an existing one.
            TextWriter tw = new StreamWriter(inputFileName);

            writeDamName(tw, rawInputData.DamName);

            writeRiverName(tw, rawInputData.RiverName);

            writeOutputOptions(tw, rawInputData.ISH, rawInputData.JNK, rawInputData.DamType, rawInputData.IPLT,
                                rawInputData.IREC);

            writeBreachInfo(tw, rawInputData.DamCrestElevation, rawInputData.BreachBottomElevation,
                            rawInputData.ReservoirVolume, rawInputData.ReservoirSurfaceArea, rawInputData.BreachWidth,
                            rawInputData.TimeOfBreachDevelop, rawInputData.NonBreachFlow);

            // Read before sorting, so the width-row count in C5 comes from whichever section was
            // first in the caller's order; an empty collection throws here.
            CrossSectionModel xs1 = (CrossSectionModel)rawInputData.XSCollection[0];

            // The final 0 is written as a distance to primary point of "0.00".
            writeXSInfo(tw, conutNumXSConsideredInAnalysis(rawInputData.XSCollection), xs1.SimplifiedActiveWidthCollection.Count, rawInputData.OffChannelManningsN, 0);

            // The sorted list replaces rawInputData.XSCollection, so the caller's model keeps the
            // sorted order.
            rawInputData.XSCollection = CrossSectionProcessor.sortXSCollectionBasedOnDistanceFromDamBreakPoint(rawInputData.XSCollection);
            for (int i = 0; i < rawInputData.XSCollection.Count; i++)
            {
                CrossSectionModel xs = (CrossSectionModel)rawInputData.XSCollection[i];

                if (xs.IncludeInInputFile)
                {
                    writeXSInitialInfo(tw, xs.ID, xs.DistanceFromBreakPoint, xs.DepthOfInterest);

                    ArrayList xsElevationCollection = composeElevationArrayListFromDepthArrayList(xs);

                    writeXSGeometryInfo(tw, xsElevationCollection, xs.SimplifiedActiveWidthCollection,
                                        xs.SimplifiedInactiveWidthCollection, xs.ChannelManningsN);
                }
            }

            tw.Close();
        }

        /// <summary>
        /// Adds each depth to the section's minimum elevation and then appends the minimum itself,
        /// so the list is one longer than the depths: minimum 100 with depths 5 and 2 gives 105,
        /// 102, 100.
        /// </summary>
        private static ArrayList composeElevationArrayListFromDepthArrayList(CrossSectionModel XS)
        {
            ArrayList elevationCollection = new ArrayList();
            double minElevation = XS.MinimumElevation();
            for (int i = 0; i < XS.SimplifiedDepthCollection.Count; i++)
            {
                elevationCollection.Add(minElevation + (double)XS.SimplifiedDepthCollection[i]);
            }
            elevationCollection.Add(minElevation);
            return elevationCollection;
        }

        private static void writeDamName(TextWriter tw, string DamName)
        {
            tw.WriteLine("C1        " + DamName);
        }

        private static void writeRiverName(TextWriter tw, string RiverName)
        {
            tw.WriteLine("C2        " + RiverName);
        }

        /// <summary>
        /// Values are joined with nine-space gaps instead of fixed-width fields, so later columns
        /// shift when a value has more digits.
        /// </summary>
        private static void writeOutputOptions(TextWriter tw, int ISH, int JNK, int IDAM, int IPLT, int IREC)
        {
            tw.WriteLine("C3                 " + ISH +
                         "         " + JNK +
                         "         " + IDAM +
                         "         " + IPLT +
                         "         " + IREC);
        }

        private static void writeBreachInfo(TextWriter tw, double DamCrestElevation, double BreachBottomElevation,
                                    double VolumeOfReservoir, double SurfaceArea, double WidthOfRectangularBreach,
                                    double TimeofBreachDevelop,
                                    double NonBreachFlow)
        {
            string damCrestElevation = String.Format("{0,10:0.00}", DamCrestElevation);
            string breachBottomElevation = String.Format("{0,10:0.00}", BreachBottomElevation);
            string volumeOfReservoir = "          ";
            string surfaceArea = "          ";
            // Reservoir volume wins: surface area is written only when volume is -9999.0 and area
            // is not, and a value of 1234.5 becomes "   1234.50". Each missing field stays ten
            // spaces wide so later columns keep their positions.
            if (VolumeOfReservoir != -9999.0)
            {
                volumeOfReservoir = String.Format("{0,10:0.00}", VolumeOfReservoir);
            }
            else
            {
                if (SurfaceArea != -9999.0)
                {
                    surfaceArea = String.Format("{0,10:0.00}", SurfaceArea);
                }
            }

            string widthOfRectangularBreach = "          ";
            string timeofBreachDevelop = "          ";
            if (WidthOfRectangularBreach != -9999.0)
            {
                widthOfRectangularBreach = String.Format("{0,10:0.00}", WidthOfRectangularBreach);
            }
            if (TimeofBreachDevelop != -9999.0)
            {
                timeofBreachDevelop = String.Format("{0,10:0.00}", TimeofBreachDevelop);
            }
            // Non-breach flow has no missing-value check, so -9999.0 is written as "  -9999.00".
            string nonBreachFlow = String.Format("{0,10:0.00}", NonBreachFlow);

            tw.WriteLine("C4        " + damCrestElevation +
                          breachBottomElevation +
                          volumeOfReservoir +
                          surfaceArea +
                          widthOfRectangularBreach +
                          timeofBreachDevelop +
                          nonBreachFlow);
        }

        private static void writeXSInfo(TextWriter tw, int NumXS, int NumXSWidth, double OffChannelManningN, double distToPrimaryPoint)
                                
        {
            string numXS = String.Format("{0,10:0}", NumXS);
            string numXSWidth = String.Format("{0,10:0}", NumXSWidth);
            // The ".000" pattern drops the leading zero, so 0.035 becomes "      .035".
            string offChannelManningN = String.Format("{0,10:.000}", OffChannelManningN);

            string distanceTPrimaryPoint = String.Format("{0,10:0.00}", distToPrimaryPoint);

            tw.WriteLine("C5        " + numXS + 
                          numXSWidth + 
                          offChannelManningN + distanceTPrimaryPoint);
        }

        private static void writeXSInitialInfo(TextWriter tw, int XSID, double DistFromDam, double DepthOfInterest, double latitude, double longitude, string TownName)
        {
            string xsID = String.Format("{0,3:0}", XSID);
            string distFromDam = String.Format("{0:10f2}", DistFromDam);
            string depthOfInterst = String.Format("{0:10f2}", DepthOfInterest);
            string latitude3 = String.Format("{0:10f2}", latitude);
            string longitude3 = String.Format("{0:10f2}", longitude);
            string name = String.Format("{1:10}", TownName);

            tw.WriteLine("C6" + XSID + "     " + distFromDam + depthOfInterst + latitude3 + longitude3 + name);
        }
        /// <summary>
        /// Builds one C6 line with the ID right-aligned in 3 characters: ID 7, distance 1.5 and
        /// depth 2 give "C6  7" plus five spaces, "    1.5000" and "      2.00".
        /// </summary>
        private static void writeXSInitialInfo(TextWriter tw, int XSID, double DistFromDam, double DepthOfInterest)
        {
            string xsID = "C6" + String.Format("{0,3:0}", XSID);
            string distFromDam = String.Format("{0,10:0.0000}", DistFromDam);
            string depthOfInterst = String.Format("{0,10:0.00}", DepthOfInterest);

            tw.WriteLine(xsID + "     " + distFromDam + depthOfInterst);
        }

        private static void writeXSGeometryInfo(TextWriter tw, ArrayList elevationCollection,
                                                ArrayList mainChannelWidthCollection, ArrayList inactiveChannelWidthCollection, double ManningNCollection)
        {
            // Row numbers count up from 1 while the lists are read from the last index down, so
            // the entry at the highest width index becomes row "C7- 1".
            double _rowCount = 1;
         
                // Each width index also reads the elevation and inactive-width lists, so those
                // lists need at least as many entries as the main-channel widths, or indexing
                // throws.
                for (int i = mainChannelWidthCollection.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        string elevation = String.Format("{0,10:0.00}", (double) elevationCollection[i]);
                        string mainChannelWidth = "";
                        // A negative main-channel width is written as "      0.00".
                        if ((double) mainChannelWidthCollection[i] < 0)
                        {
                            mainChannelWidth = String.Format("{0,10:0.00}", 0);
                        }
                        else
                        {
                            mainChannelWidth = String.Format("{0,10:0.00}", (double) mainChannelWidthCollection[i]);
                        }
                        string inactiveChannelWidth = String.Format("{0,10:0.00}", inactiveChannelWidthCollection[i]);
                        // The same channel Manning's n value is repeated on every C7 row.
                        string manningN = String.Format("{0,10:0.000}", ManningNCollection);
                        // The {0,2:0} format right-aligns the counter in two characters, giving
                        // "C7- 1" up to "C7-99".
                        string C7 = "C7-" + String.Format("{0,2:0}", _rowCount);
                        tw.WriteLine(C7 + "     " + elevation + mainChannelWidth + inactiveChannelWidth + manningN);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    _rowCount = _rowCount + 1;
                }      
        }
    }
}
