using System;

namespace EAP.Mapping
{
    public class MPErrorEventArgs : EventArgs
    {
        private Exception _error;

        public MPErrorEventArgs(Exception error)
        {
            _error = error;
        }

        public Exception Error
        {
            get { return _error; }
        }
    }
}
