/*
 * Holds the inputs for one dam-breach run as public fields: names, dam and breach heights and
 * width, reservoir size, extra inflow, embankment type, roughness values and the chosen cross
 * sections. No checks run on it, so any field can hold any value.
 */
using System;
using System.Collections;

namespace BradaVik
{
    public class SMPDBKInputModel
    {
        public string DamName; //Name of dam to be breached 
        public string RiverName; //Name of the river or streamflow.
        public double DamCrestElevation; //Elevation of the top of the dam (in meters).
        /// <summary>
        /// Starts at -9999 instead of the zero that unset numeric fields default to, so an unset
        /// value can be told apart from a real one.
        /// </summary>
        public double BreachBottomElevation = -9999; //Elevation (in meters) of the invert of the breach. 
        public double BreachWidth; //Width (in meters) of the breach.
        public double NonBreachFlow; //Inflow (in cubic meters per second) that flows into the reservoir in addition to any breach flow.
        public double ReservoirVolume = -9999; //Maximum storage volume (in cubic meters) of the reservoir.
        public double ReservoirSurfaceArea = -9999; //Maximum surface area (in square kilometers) of the reservoir.
        public double TimeOfBreachDevelop = -9999; //For overtopped gradual failures, the time (in hours) it takes to develop a breach from when dam overtopping begins to when the erosion initiation elevation is reached.
        public int ISH;
        public int JNK;
        public int DamType;// Type of embankment: 1- Earthfill, homogeneous sediment; 2- Earthfill, noncohesive sediments; 3- Rockfill.
        public int IPLT;
        public int IREC;
        public double OffChannelManningsN;
        public double ChannelManningsN; //units of m ^ (1/3) / s
        public double DepthOfFlooding;
        /// <summary>
        /// Untyped and null until assigned, so the element type is not enforced here.
        /// </summary>
        public ArrayList XSCollection; //A collection of the chosen cross sections along the breach path.
    }
}
