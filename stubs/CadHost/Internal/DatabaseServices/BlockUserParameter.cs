// Stand-in for the host CAD program's user parameter (a named value of a block): not the real host.
namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public class BlockUserParameter : BlockParameter
    {
        private UserParameterType type = UserParameterType.Real;
        private string value = "";
        private string description = "";
        private bool showInPalette;

        public UserParameterType UserParamType { get => type; set { AssertWriteEnabled(); type = value; } }
        public string Value { get => value; set { AssertWriteEnabled(); this.value = value; } }
        public string Description { get => description; set { AssertWriteEnabled(); description = value; } }
        public bool ShowInPalette { get => showInPalette; set { AssertWriteEnabled(); showInPalette = value; } }
    }
}
