// Stand-in for the host's structural member (Autodesk.Aec.Structural.DatabaseServices): not the real host. It
// keeps the counts the ribbon reads (drawing text: "Member BodyModifierCount=1 InterferencesCount=2").

namespace Autodesk.Aec.Structural.DatabaseServices
{
    public class Member : Autodesk.Aec.DatabaseServices.Geo
    {
        private int bodyModifierCount, interferencesCount;
        public int BodyModifierCount { get => bodyModifierCount; set { AssertWriteEnabled(); bodyModifierCount = value; } }
        public int InterferencesCount { get => interferencesCount; set { AssertWriteEnabled(); interferencesCount = value; } }
    }
}
