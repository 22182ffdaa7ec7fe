/*
 * Supplies fixed add-in metadata shown in the ArcGIS Add-In Manager, plus a nested set of string
 * identifiers for the add-in's tools and commands, all as read-only static properties returning
 * constant strings.
 */
using System;
namespace BradaVik
{
    /// <summary>
    /// This class contains the AddIn name, version, author and description displayed in the ArcGIS Add-In Manager
    /// </summary>
    class ThisAddIn
    {
        internal static string Name
        {
            get
            {
                // The display name differs from the namespace name, so code should read it from
                // here rather than derive it from type names.
                return "DamBreakAnalysisTool";
            }
        }

        /// <summary>
        /// Returned as a fixed braced GUID string and never generated at run time.
        /// </summary>
        internal static string AddInID
        {
            get { return "{2c8002ab-ada9-49f6-b3c2-c9ea9c4593b8}"; }
        }

        internal static string Company
        {
            get
            {
                return "QUAREREN";
            }
        }

        internal static string Version
        {
            get
            {
                return "2.0"; ;
            }
        }

        internal static string Description
        {
            get
            {
                return "Geospatial Dambreak, Rapid Emergency Action Plan, Consequences and Hazards.";
            }
        }

        internal static string Author
        {
            get
            {
                return "Northwind Hazard Office, Lakeside.";
            }
        }

        internal static string Date
        {
            get
            {
                return "10/24/2013";
            }
        }

        #region Category id
        /// <summary>
        /// The identifier prefixes are not uniform across entries, so they cannot be rebuilt from
        /// one shared prefix and each string must be kept exactly as written.
        /// </summary>
        internal class IDs
        {
            internal static string ToolActivate { get { return "Quavirio_ArcMapAddin1_ToolActivate"; } }
            internal static string AddDamPointArcGISAddin { get { return "Quavirio_BradaVik_AddDamPointArcGISAddin"; } }
            internal static string FirstPopulateAreaArcGISAddinTool { get { return "Quavirio_BradaVik_FirstPopulateAreaArcGISAddinTool"; } }
            internal static string AddSeverityUnderstoodPoint { get { return "QUAREREN_BradaVik_AddSeverityUnderstoodPoint"; } }
            internal static string DefineSeverityUnderstoodArea { get { return "QUAREREN_BradaVik_DefineSeverityUnderstoodArea"; } }
        }
        #endregion Category id
    }
}
