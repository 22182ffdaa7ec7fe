/*
 * Looks up an ArcGIS extension by name through a new extension manager and switches it on when its
 * license state allows. The one-argument form always suppresses errors, so callers get a status
 * message rather than an exception. The two-argument form either returns or throws that same
 * message for a missing or unlicensed extension.
 */
using System;
using ESRI.ArcGIS.esriSystem;

namespace BradaVik.Helpers
{
    public static class ExtensionHelper
    {
        public static string EnableExtension(string extensionName)
        {
            // Passes true, so a missing or unlicensed extension yields a message string and never
            // an exception.
            return EnableExtension(extensionName, true);
        }

        /// <summary>
        /// Enable extension
        /// </summary>
        /// <param name="extensionName">name of extension</param>
        /// <param name="supressError">true: return error message; false: throw exception</param>
        public static string EnableExtension(string extensionName, bool supressError)
        {
            IExtensionManager extensionManager = new ExtensionManagerClass();
            IExtension extension;
            IExtensionConfig extensionConfig;

            string returnString = string.Empty;

            extension = extensionManager.FindExtension(extensionName);

            // A null result means no extension of that name is registered, and the cast below
            // needs a non-null extension.
            if (extension == null)
            {
                returnString = extensionName + ": No such extension available.";
                if (supressError)
                {
                    return returnString;
                }
                else
                {
                    throw new Exception(returnString);
                }
            }
            
            extensionConfig = (IExtensionConfig)extension;
            
            // An unavailable extension lacks a license, so its state is reported and left as it
            // is.
            if (extensionConfig.State == esriExtensionState.esriESUnavailable)
            {
                returnString = extensionName + ": Not licensed.";
                if (supressError)
                {
                    return returnString;
                }
                else
                {
                    throw new System.Exception(returnString);
                }
            }
            else if (extensionConfig.State == esriExtensionState.esriESDisabled)
            {
                returnString = extensionName + ": enabled.";
                // Only the disabled state gets switched, and the message says it was enabled.
                extensionConfig.State = esriExtensionState.esriESEnabled;
            }
            else
            {
                // Any other state, such as already enabled, is left unchanged and only reported.
                returnString = extensionName + ": already enabled.";
            }

            return returnString;
        }
    }
}
