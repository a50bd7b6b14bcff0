namespace Autodesk.Aec.Ifc.Common
{
  /// <summary>
  /// Internal interface for  the appQuery.   Defines the ability to pass messages to a logger.
  /// similar functionality as IAppFileLogger, but others who canpt see internals can use it.
  /// </summary>   
  public interface IAppLogger
  {
    /// <summary>
    /// The only method, so any logger that accepts LogMessage objects can stand in.
    /// </summary>
    void LogMessage(LogMessage objMessage);
  }

}
