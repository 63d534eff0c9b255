/*
 * Two log levels; DEBUG is 0 and ERROR is 1.
 */
namespace QuareLix.Utils
{
  public enum LogLevel
  {
    DEBUG, ERROR
  }
}
