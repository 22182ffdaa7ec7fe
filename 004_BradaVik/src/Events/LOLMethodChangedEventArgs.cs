/*
 * Event data holding a single string, the new loss-of-life method, set once in the constructor and
 * exposed read-only.
 */
using System;
using System.Windows.Forms;

namespace BradaVik.Events
{
    public class LOLMethodChangedEventArgs : EventArgs
    {
        #region Fields
        /// <summary>
        /// Starts empty, but the constructor always overwrites it, so a null argument gives a null
        /// NewMethod.
        /// </summary>
        private string _newMethod = "";
        #endregion

        #region Constructor
        public LOLMethodChangedEventArgs(string newMethod)
        {
            _newMethod = newMethod;
        }
        #endregion

        #region Properties
        public string NewMethod
        {
            get
            {
                return _newMethod;
            }
        }
        #endregion
    }
}
