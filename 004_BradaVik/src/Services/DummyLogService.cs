/*
 * Implements ILogService with both methods empty, so callers can log unconditionally while every
 * message is discarded.
 */
#region


#endregion

namespace BradaVik.Services
{
  /// <summary>
  /// A dummy log service.
  /// </summary>
  public class DummyLogService : ILogService
  {
    #region ILogService Members

    void ILogService.Log(string format, params object[] args) { }
    void ILogService.LogWithoutTime(string format, params object[] args) { }

    #endregion ILogService Members
  }
}
