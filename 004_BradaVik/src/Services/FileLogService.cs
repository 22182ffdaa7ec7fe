/*
 * Appends log lines to a text file. The file's path comes from a per-user environment variable,
 * with a default used in its place when the variable is missing or its folder is absent. Two more
 * per-user variables switch logging on or off and add the caller's file and line; they are read
 * again on every call, so changes apply without a restart. Both ILogService methods route to the
 * private Log, which differs for them only in whether a timestamp is written. Each entry opens the
 * file in append mode, writes one line and closes it, and any exception along the way is
 * swallowed.
 */
#region

using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

#endregion

namespace BradaVik.Services
{
  /// <summary>
  /// Log entries into a text file which is configured from the system's environment variables.
  /// </summary>
  public class FileLogService : ILogService
  {
    #region Constants

    /// <summary>
    /// This prefix builds both the default file name and the names of all three environment
    /// variables.
    /// </summary>
    const string _logName = "GeoDamBreach";
    const bool _defaultLogging = true;
    const string _defaultLogFilePath = @"c:\temp\"+_logName+".log";
    const string _logFilePathEnvironmentVariableName = _logName + "LogFilePath";
    const string _logEnvironmentVariableName = _logName + "Log";
    const string _logFileInfoEnvironmentVariableName = _logName + "LogFileInfo";

    #endregion Constants

    #region Members

    bool _displayLogInMessageBox;
    string _logFilePath;

    #endregion Members

    #region Constructors

    /// <summary>
    /// Resolves the path once, here; unlike the other constructor it writes no start entry.
    /// </summary>
    public FileLogService()
    {
      _logFilePath = GetLogFilePath();
    }

    /// <summary>
    /// Takes the path as given, without the existence check in GetLogFilePath. It then writes a
    /// timestamped "Logging started..." entry, which is still subject to NeedToLog.
    /// </summary>
    public FileLogService(string logFilePath)
    {
      _logFilePath = logFilePath;
      Log(true, "Logging started...", new object[] { });
    }

    #endregion Constructors

    #region Properties

    public bool DisplayLogInMessageBox
    {
      get { return _displayLogInMessageBox; }
      set { _displayLogInMessageBox = value; }
    }

    string GetLogFilePath()
    {
      string logFilePath = Environment.GetEnvironmentVariable(_logFilePathEnvironmentVariableName, EnvironmentVariableTarget.User);
      // The folder is checked only at this moment, so a folder created later is not used by this
      // instance.
      if (logFilePath == null || !System.IO.Directory.Exists(Path.GetDirectoryName(logFilePath)))
        logFilePath = _defaultLogFilePath;
      return logFilePath;
    }

    public string LogFilePath
    {
      get { return _logFilePath; }
    }

    #endregion Properties

    #region ILogService Members

    void ILogService.Log(string format, params object[] args)
    {
      Log(true, format, args);
    }

    void ILogService.LogWithoutTime(string format, params object[] args)
    {
      Log(false, format, args);
    }

    #endregion ILogService Members

    #region Log

    /// <summary>
    /// The method that really logs the input info.
    /// </summary>
    /// <param name="logTime">Whether or not to log time.</param>
    /// <param name="format">Format</param>
    /// <param name="args">Args</param>
    private void Log(bool logTime, string format, params object[] args)
    {
        // Shows only the logTime flag and the raw format, not the formatted arguments. It appears
        // even when NeedToLog turns file logging off.
        if (_displayLogInMessageBox)
            MessageBox.Show(logTime + ", " + format);

      if (NeedToLog())
      {
        StreamWriter sw = null;
        try
        {
          string fileInfoStr;
          if (NeedToLogFileInfo())
          {
            // Frame 1 is the method that called this private Log; its file name and line number
            // come from debug symbols when they are present.
            StackFrame stackFrame = new StackFrame(1, true);
            fileInfoStr = String.Format(" <=== {0}, Line {1}", stackFrame.GetFileName(), stackFrame.GetFileLineNumber());
          }
          else
            fileInfoStr = "";

            // Only backslash separators are looked for when finding the folder to create.
            if (!string.IsNullOrEmpty(_logFilePath) && _logFilePath.Contains("\\"))
            {//create the folder if specified folder not exist.
                string temppath = _logFilePath.Substring(0, _logFilePath.LastIndexOf("\\"));
                if (!Directory.Exists(temppath))
                    Directory.CreateDirectory(temppath);
            }

          // Opens in append mode, so entries accumulate across runs and instances.
          sw = new StreamWriter(_logFilePath, true);

          if (logTime)
          {
            // With no arguments the format is written verbatim, so braces in the message need no
            // escaping. LogWithoutTime, by contrast, always passes through String.Format.
            if (args.Length == 0)
              sw.WriteLine(String.Format("{0}: {1}{2}", DateTime.Now, format, fileInfoStr));
            else
              sw.WriteLine(String.Format("{0}: {1}{2}", DateTime.Now, String.Format(format, args), fileInfoStr));
          }
          else
            sw.WriteLine(String.Format("{0}{1}", String.Format(format, args), fileInfoStr));
        }
        catch
        {
          // do nothing, since failure to log is not necessarily critical
        }
        finally
        {
          // Closing in finally releases the file handle even when formatting or writing throws.
          if (sw != null) sw.Close();
        }
      }
    }

    #endregion Log

    #region Private Methods

    /// <summary>
    /// By const string _logEnvironmentVariableName, determine whether to record log file.
    /// </summary>
    /// <returns>If return true, record log file, else, do not record log file.</returns>
    private bool NeedToLog()
    {
      // Logging defaults to on. Unset gives true, "False" in any case or "0" gives false, and any
      // other value such as "no" gives true.
      string logEnvVariable = Environment.GetEnvironmentVariable(_logEnvironmentVariableName, EnvironmentVariableTarget.User);
      return logEnvVariable == null || (logEnvVariable != null && logEnvVariable.ToLower() != "false" && logEnvVariable != "0");
    }

    /// <summary>
    /// By const string _logFileInfoEnvironmentVariableName, determine whether to add log file info to log.
    /// </summary>
    /// <remarks>If log don't output the corresponding line in development, then it's very useful.</remarks>
    /// <returns>If return true, Adding log file info to log, else return false.</returns>
    private bool NeedToLogFileInfo()
    {
      string logFileInfoEnvVariable = Environment.GetEnvironmentVariable(_logFileInfoEnvironmentVariableName, EnvironmentVariableTarget.User);
      // The opposite default from NeedToLog: unset gives false, and only a value other than
      // "false" (any case) or "0" turns file and line info on.
      return (logFileInfoEnvVariable != null && logFileInfoEnvVariable.ToLower() != "false" && logFileInfoEnvVariable != "0");
    }

    #endregion Private Methods
  }
}
