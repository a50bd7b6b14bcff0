using System.Diagnostics;
using System.Linq;

namespace RceBrokerUtils
{
    /// <summary>
    /// One run of the broker executable with a command line (a verb and its arguments). Its
    /// output and error lines arrive as events; the derived job says what to do before it starts
    /// and what its exit means.
    /// </summary>
    public abstract class BrokerProcess : Process
    {
        private string[] _commandLine;

        protected BrokerProcess(params string[] commandLine)
        {
            StartInfo.FileName = BrokerInitializationInfo.BrokerExe;
            StartInfo.UseShellExecute = false;
            StartInfo.CreateNoWindow = true;
            StartInfo.RedirectStandardOutput = true;
            StartInfo.RedirectStandardError = true;
            CommandLine = commandLine;
        }

        /// <summary>The verb and its arguments, each quoted when it holds a space.</summary>
        public string[] CommandLine
        {
            get => _commandLine;
            protected set
            {
                _commandLine = value;
                StartInfo.Arguments = value == null
                    ? string.Empty
                    : string.Join(" ", value.Select(arg => arg != null && arg.IndexOf(' ') >= 0 ? "\"" + arg + "\"" : arg));
            }
        }

        /// <summary>Whether the broker reads the output lines as progress and warnings.</summary>
        public virtual bool ConsumeBrokerOutput => false;

        /// <summary>Whether the broker collects the error lines; any error fails the job.</summary>
        public virtual bool ConsumeBrokerErrors => true;

        public abstract void OnStarting();

        public abstract BrokerResult OnExit(ErrorCollection errors);

        /// <summary>Kills the broker process; a process that has already gone is ignored.</summary>
        public virtual void SelfDestroy()
        {
            try
            {
                Kill();
                WaitForExit();
            }
            catch
            {
            }
        }
    }
}
