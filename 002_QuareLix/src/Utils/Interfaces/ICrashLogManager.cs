/*
 * Reads platform, device, crash, stack-trace and file logs as strings, and saves each kind
 * asynchronously. It logs messages at a LogLevel and sends logs to a server through a synchronous
 * call.
 */
namespace QuareLix.Utils.Interfaces
{
  using System;
  using System.Threading.Tasks;

  public interface ICrashLogManager
  {
    Task<string> GetPlatformVersion();

    Task<string> GetDevice();

    Task<string> GetSavedCrashLog();

    Task<string> GetStackTrace();

    Task<string> GetLogFromFile();

    /// <summary>
    /// exception is optional and defaults to null.
    /// </summary>
    Task LogMsg(LogLevel lvl, string o, string msg, Exception exception = null);

    Task SaveCrashLog(Exception exception);

    Task SaveStackTrace(string stackTrace);

    Task SaveLogTofile(string logType, string log);

    Task SaveCrashJSONToInternalStorage(string crashJson);

    void SendLogToServer();
  }
}
