/*
 * Writes log messages from a format string and its arguments, with or without a timestamp.
 */
namespace BradaVik.Services
{
    public interface ILogService
    {
        void Log(string format, params object[] args);

        void LogWithoutTime(string format, params object[] args);
    }
}
