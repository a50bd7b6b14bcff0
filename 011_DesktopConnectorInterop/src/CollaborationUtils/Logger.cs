using Serilog;

namespace CollaborationUtils
{
    /// <summary>
    /// The collaboration layer's log, written through Serilog's shared logger (silent until the
    /// program configures one).
    /// </summary>
    public sealed class Logger
    {
        public static Logger Instance { get; } = new Logger();

        private Logger() { }

        public void Log(LogType type, string message)
        {
            switch (type)
            {
                case LogType.Error:
                    Serilog.Log.Error("{Message}", message);
                    break;
                case LogType.Warning:
                    Serilog.Log.Warning("{Message}", message);
                    break;
                default:
                    Serilog.Log.Information("{Message}", message);
                    break;
            }
        }
    }
}
