// Stand-in for the building-systems layer's exception: not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public class BuildingException : System.Exception
    {
        public BuildingException(ErrorCode code) : this(code, code.ToString()) { }
        public BuildingException(ErrorCode code, string message) : base(message) { ErrorCode = code; }

        public ErrorCode ErrorCode { get; }
    }
}
