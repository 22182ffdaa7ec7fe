using System;

namespace EAP.Mapping
{
    public class MPStatusEventArgs : EventArgs
    {
        private string _status;

        public MPStatusEventArgs(string status)
        {
            _status = status;
        }

        public string Status
        {
            get { return _status; }
        }
    }
}
