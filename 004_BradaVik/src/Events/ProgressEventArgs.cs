/*
 * Holds a process name and an integer, both set once by the constructor and only read afterwards.
 */
namespace BradaVik.Events
{
    public class ProgressEventArgs
    {
        private string _processName;
        private int _value;
        public ProgressEventArgs(string processName, int value)
        {
            _processName = processName;
            _value = value;
        }
        public string ProcessName
        {
            get { return _processName; }
        }
        /// <summary>
        /// Returns the constructor's integer value.
        /// </summary>
        public int ProcessMessage
        {
            get{return _value;}
        }
    }
}
