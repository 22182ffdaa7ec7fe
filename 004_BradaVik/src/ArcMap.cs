/*
 * Gives static access to the running ArcMap application and its active document. The application
 * is resolved once from the hook registered with AddInStartupObject, and every other property is
 * derived from it with casts. Each property therefore returns null when the application is
 * unavailable or lacks the requested interface.
 */
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ADF.CATIDs;
namespace BradaVik
{
    static class ArcMap
    {
        private static IApplication s_app = null;
        private static IDocumentEvents_Event s_docEvent;

        //
        // Summary:
        //     Returns the Application object related to the running ArcMap instance
        public static IApplication Application
        {
            get
            {
                // The result is cached only when it is non-null; while no hook of that type is
                // registered, each read retries the lookup.
                if (s_app == null)
                    s_app = BradaVik.Internal.AddInStartupObject.GetHook<IMxApplication>() as IApplication;

                return s_app;
            }
        }
        //
        // Summary:
        //     Returns the ActiveDocument object related to the currently active document
        public static IMxDocument Document
        {
            get
            {
                if (Application != null)
                    return Application.Document as IMxDocument;
                return null;
            }
        }
        //
        // Summary:
        //     Returns the running ArcMap application as an IMxApplication
        public static IMxApplication ThisApplication
        {

            get
            {
                return Application as IMxApplication;
            }
        }

        public static IDockableWindowManager DockableWindowManager
        {
            get
            {
                return Application as IDockableWindowManager;
            }
        }

        public static IDocumentEvents_Event Events
        {
            get
            {
                // This is re-read from the current document on every call, so it follows document
                // changes; the static field keeps the last object handed out.
                s_docEvent = Document as IDocumentEvents_Event;
                return s_docEvent;
            }
        }
    }
}
