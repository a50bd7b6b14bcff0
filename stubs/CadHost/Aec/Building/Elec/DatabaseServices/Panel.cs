// Stand-in for the building-systems layer's electrical Panel: not the real host.
namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
    public class Panel : Autodesk.Aec.Building.DatabaseServices.MultiViewPartBase
    {
        internal const string RXClassName = "AecbDbPanel";
        protected override Autodesk.Aec.Building.DatabaseServices.Domain DefaultDomain => Autodesk.Aec.Building.DatabaseServices.Domain.Electrical;

        private string name = string.Empty;
        public string Name { get => name; set { AssertWriteEnabled(); name = value ?? string.Empty; } }
    }
}
