/*
 * Holds process-wide static state: references to the two loss-of-life windows, initially null, and
 * fixed text for the reading method, model description, scratch folder, DSO procedure and its dam
 * failure types.
 */
using BradaVik.Forms;

namespace BradaVik
{
    public class LossOfLifeInput
    {
        #region Global variables
        
        #region Static
        /// <summary>
        /// Public, static and writable, so any code can replace these values, and one change is
        /// seen everywhere in the process.
        /// </summary>
        public static LossOfLifeWindow lossOfLifeWindow = null;
        public static LossOfLifeDSOWindow lossOfLifeDSOWindow = null;
        #endregion
        #region LOL reading methods
        public static string LOLMethodRead = "Brown and Graham Method, 1988";
        public static string ModelDescriptionRead = @"BRAROTRA’s GeoDam-BREACH GIS toolset which uses the National Weather Service’s Simplified Dam Break model (SMPDBK) to estimate breach flows and elevations.";
        /// <summary>
        /// Fixed absolute path; nothing here checks that the folder exists.
        /// </summary>
        public static string LocationOfTempScratch = @"C:\temp";
        #endregion
        #region DSO model parameter values
        /// <summary>
        /// Display text for the DSO procedure and its four dam failure scenarios.
        /// </summary>
        public static string LOLMethodDSO = "DSO Procedure (DHS 2011)";
        public static string DamFailureTypePipping = "Piping during normal weather conditions";
        public static string DamFailureTypeSeismic = "Earthquake during normal weather condition";
        public static string DamFailureTypeHuman = "International human actions under highest reasonable reservoir levels (worst reasonable conditions)";
        public static string DamFailureTypeOvertopping = "Flood which results in high reservoir levels or dam overtopping";
        #endregion

        #endregion
    }
}
