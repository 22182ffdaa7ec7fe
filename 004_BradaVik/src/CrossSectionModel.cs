/*
 * Holds the data for one cross section across a stream: surveyed points as parallel lists of
 * coordinates, elevations and distances along the section, the depth and area tables and their
 * simplified forms, and flood results for reporting. The constructor creates every list empty and
 * seeds scalar fields with -9999 or other starting values, so code that fills the section later
 * can tell unassigned results apart. The elevation methods scan ElevationCollection, and
 * XofMinimumElevation reads DistanceAlongXSCollection at the same index, so those two lists must
 * stay aligned point by point.
 */
using System;
using ESRI.ArcGIS.Geometry;
using System.Collections;

namespace BradaVik
{
    public class CrossSectionModel
    {
        public int ID;
        #region "pre-interpolation variables"
        /// <summary>
        /// Starts at -9999 from the constructor until a caller sets it.
        /// </summary>
        public double DistanceFromBreakPoint;
        public ArrayList LatitudeCollection;
        public ArrayList LongitudeCollection;
        public ArrayList ElevationCollection;
        public ArrayList DistanceAlongXSCollection;
        public ArrayList DepthCollection;
        public ArrayList AreaCollection;
        private double _leftDistanceForSimplifying;

        public double LeftDistanceForSimplifying
        {
            get { return _leftDistanceForSimplifying; }
            set { _leftDistanceForSimplifying = value; }
        }
        private double _rightDistanceForSimplifying;

        public double RightDistanceForSimplifying
        {
            get { return _rightDistanceForSimplifying; }
            set { _rightDistanceForSimplifying = value; }
        }
        #endregion
        #region "post-interpolation variables"
        public ArrayList SimplifiedDepthCollection;
        public ArrayList SimplifiedAreaCollection;
        public ArrayList SimplifiedActiveWidthCollection;
        public ArrayList SimplifiedInactiveWidthCollection;
        public ArrayList WaterLineCollection;
        #endregion
        #region "report variables"
        public IPolyline XSGeometry;
        public double MaxFlow;
        public double FloodDepth;
        public double FloodElevation;
        #endregion
        #region "Formerly global variables"
        public double TimeToFlood;
        public double TimeToDeflood;
        public double OffChannelManningsN;
        public double ChannelManningsN;
        public double DepthOfInterest;
        public double TimeToMaxDepth;
        public bool DepthTooLow;
        #endregion

        //attributes to assist in shift determination/deetermination
        private double _inundationDuration;

        public double InundationDuration
        {
            get { return _inundationDuration; }
            set { _inundationDuration = value; }
        }
        private CrossSectionType _type;

        /// <summary>
        /// Returns false only for StructureUpstream sections; every other type, including the
        /// default Regular, is included.
        /// </summary>
        public bool IncludeInInputFile
        {
            //This really means model-centric cross sections rather than just FloodInundationInput.txt                        
            get 
            {
                if (this._type == CrossSectionType.StructureUpstream)
                    return false;
                else
                    return true;
            }
        }

        public CrossSectionType Type
        {
            get { return _type; }
            set { _type = value; }
        }

	    public string StructureName
	    {
		    get { return _structureName;}
		    // A null assignment is stored as an empty string, so the getter never returns null.
		    set { _structureName = ((value == null) ? "" : value) ; }
	    }
	    private string _structureName = "";


        //Constructor
        public CrossSectionModel()
        {
            LatitudeCollection = new ArrayList();
            LongitudeCollection = new ArrayList();
            ElevationCollection = new ArrayList();
            DistanceAlongXSCollection = new ArrayList();
            DepthCollection = new ArrayList();
            AreaCollection = new ArrayList();
            SimplifiedDepthCollection = new ArrayList();
            SimplifiedAreaCollection = new ArrayList();
            SimplifiedActiveWidthCollection = new ArrayList();
            WaterLineCollection = new ArrayList();
            SimplifiedInactiveWidthCollection = new ArrayList();

            // -9999 marks DistanceFromBreakPoint, FloodElevation, FloodDepth and ID as not yet
            // computed; channel roughness starts at -1, while off-channel roughness gets a usable
            // 0.05 default.
            DistanceFromBreakPoint = -9999;
            DepthTooLow = false;
            _type = CrossSectionType.Regular;
            ChannelManningsN = -1;
            OffChannelManningsN = 0.05;
            FloodElevation = -9999;
            FloodDepth = -9999;
            ID = -9999;
        }
        #region "Methods"

        public void AssignDepthOfInterest(double DepthOfFlood)
        {
            DepthOfInterest = DepthOfFlood;
        }

        /// <summary>
        /// Linear scan for the lowest elevation; with an empty ElevationCollection it returns the
        /// starting value 1e10 unchanged. Each entry is unboxed as double, so the list must hold
        /// doubles.
        /// </summary>
        public double MinimumElevation()
        { double minimum = 10000000000d;
                for (int i = 0; i < ElevationCollection.Count; i++)
                {
                     if (((double)ElevationCollection[i]) < minimum)
                     {
                         minimum = (double)ElevationCollection[i];
                     }
                }
                return minimum;
        }
        /// <summary>
        /// Finds the lowest elevation the same way and returns the DistanceAlongXSCollection entry
        /// at its index; with strict less-than, ties go to the first point, e.g. elevations [5, 3,
        /// 3] give index 1.
        /// </summary>
        public double XofMinimumElevation()
        { double minimum = 10000000000d;
            int index =-9999;
                for (int i = 0; i < ElevationCollection.Count; i++)
                {
                     if (((double)ElevationCollection[i]) < minimum)
                     {
                         minimum = (double)ElevationCollection[i];
                         index = i;
                     }
                }
            return (double) DistanceAlongXSCollection[index];
        }
        /// <summary>
        /// Overwrites the elevation of the first lowest point with the target value and leaves all
        /// other points as they were; e.g. [5, 3, 4] with target 2.5 becomes [5, 2.5, 4].
        /// </summary>
        public void ChangeMinElevation(double targetMinimumElevation)
        {
            double minimum = 10000000000d;
            int index = -1;
            for (int i = 0; i < ElevationCollection.Count; i++)
            {
                if (((double)ElevationCollection[i]) < minimum)
                {
                    minimum = (double)ElevationCollection[i];
                    index = i;
                }
            }
           
            //We are going to levy water-surface elevation onto the elevation at the minimum elevation.
            //This is for when there is a discrepancy between the stream valley bottom and the FIRM...the FIRM wins. 
            ElevationCollection[index] = targetMinimumElevation;
        }
        /// <summary>
        /// Mirror of MinimumElevation, starting from -1e10 so any real elevation replaces it; an
        /// empty list returns -1e10.
        /// </summary>
        public double MaximumElevation()
        {
            double maximum = -10000000000d;
            for (int i = 0; i < ElevationCollection.Count; i++)
            {
                if (((double)ElevationCollection[i]) > maximum)
                {
                    maximum = (double)ElevationCollection[i];
                }
            }
            return maximum;
        }
        #endregion
    }
}
