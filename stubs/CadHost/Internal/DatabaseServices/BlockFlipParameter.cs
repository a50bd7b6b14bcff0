// Stand-in for the host CAD program's flip parameter: not the real host. Value 1 is the flipped state.
namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public class BlockFlipParameter : BlockParameter
    {
        private string flipped = "Flipped";
        private string notFlipped = "Not Flipped";

        public string FlippedStateLabel { get => flipped; set { AssertWriteEnabled(); flipped = value; } }
        public string BaseStateLabel { get => notFlipped; set { AssertWriteEnabled(); notFlipped = value; } }
    }
}
