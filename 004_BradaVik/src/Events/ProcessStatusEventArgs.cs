using System;

namespace BradaVik.Events
{
    public class ProcessStatusEventArgs : EventArgs
    {
        #region Fields
        private string _processName;
        private ProcessStatus _processStatus;
        private string _processMessage;
        #endregion

        #region Constructor
        public ProcessStatusEventArgs(string processName, ProcessStatus processStatus, string processMessage)
        {
            _processName = processName;
            _processStatus = processStatus;
            _processMessage = processMessage;
        }
        #endregion

        #region Properties
        public string ProcessName
        {
            get { return _processName; }
        }

        public ProcessStatus ProcessStatus
        {
            get { return _processStatus; }
        }

        public string ProcessMessage
        {
            get { return _processMessage; }
        }
        #endregion
    }
}
