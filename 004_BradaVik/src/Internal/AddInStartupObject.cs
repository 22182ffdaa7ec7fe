/*
 * Keeps the first add-in startup instance as a process-wide host and collects the hook objects the
 * framework passes to Initialize. Static code can then fetch a hook by interface type through
 * GetHook. Only the first instance succeeds; later ones add their hooks to the host's list.
 * Shutdown drops the host, after which GetHook returns null until another instance initializes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.Desktop.AddIns;

namespace BradaVik.Internal
{
    /// <summary>
    /// A hosting class that enables the discovery and starting of other ArcGIS .NET Add-In API specific code
    /// loaded from the current assembly.
    /// </summary>
    [StartupObject()]
    [DebuggerNonUserCode]
    public sealed class AddInStartupObject : AddInEntryPoint
    {
        /// <summary>
        /// Set by the first Initialize and cleared by Shutdown; every hook lookup goes through this
        /// instance's list.
        /// </summary>
        private static AddInStartupObject _sAddInHostManager;
        private List<object> m_addinHooks;

        /// <summary>
        /// The constructor should not do much, we really have no control or abilitty to catch errors
        /// raised inside of the constructor code.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AddInStartupObject() { }

        /// <summary>
        /// Called when the AddInStartupObject is initialized.
        /// </summary>
        /// <returns>
        /// true if the initialization succeeds, false if initialization should abort; note that
        /// all initialized AddIn objects will be Uninitialized.
        /// </returns>
        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override bool Initialize(object hook)
        {
            bool isFirstTimeHook = _sAddInHostManager == null;
            if (isFirstTimeHook)
            {
                // This is the first time the AddInHost has been instantiated
                // proceed as usual by setting the static var to this manager instance
                _sAddInHostManager = this;

                m_addinHooks = new List<object>();
                m_addinHooks.Add(hook);
            }
            else
            {
                // Multiple hooks can be leveraged in the application code,
                // each hook is registered only once
                if (!_sAddInHostManager.m_addinHooks.Contains(hook))
                    _sAddInHostManager.m_addinHooks.Add(hook);
            }

            // Later instances return false, which per the summary aborts their own initialization,
            // while their hooks stay on the host's list.
            return isFirstTimeHook;
        }

        /// <summary>
        /// Called when the AddInStartupObject is shutdown
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        protected override void Shutdown()
        {
            // Clears the shared host no matter which instance is shut down, so every hook becomes
            // unreachable through GetHook.
            _sAddInHostManager = null;
            m_addinHooks = null;

        }

        /// <summary>
        /// Exposes the currently instantiated hooks objects of this AddIn.
        /// </summary>
        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal static T GetHook<T>() where T : class
        {
            if (_sAddInHostManager != null)
            {
                // Hooks are checked in registration order, so the first hook implementing T wins;
                // with hooks A then B both implementing T, A is returned.
                foreach (object o in _sAddInHostManager.m_addinHooks)
                {
                    if (o is T)
                        return o as T;
                }
            }
            return null;
        }

        public static AddInStartupObject GetThis()
        {
            return _sAddInHostManager;
        }


    }
}
