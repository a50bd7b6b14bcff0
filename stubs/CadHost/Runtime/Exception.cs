// Stand-in for the host CAD program's runtime Exception: not the real host.
namespace Autodesk.AutoCAD.Runtime
{
    public class Exception : System.Exception
    {
        public ErrorStatus ErrorStatus { get; }

        public Exception() : this(ErrorStatus.NotApplicable) { }
        public Exception(ErrorStatus errorStatus) : base("e" + errorStatus) { ErrorStatus = errorStatus; }
        public Exception(ErrorStatus errorStatus, string message) : base(message) { ErrorStatus = errorStatus; }
    }
}
