
/*
 * Concrete FwStyleBase whose Generate and Retrieve overrides have empty bodies, so calling either
 * has no effect, not even the handle-guarded base generation.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwStyleHandle : FwStyleBase
    {
        public unsafe FwStyleHandle(OdDAIObjectId* hStyle)
          : base(hStyle)
        {
        }

        public FwStyleHandle(ref string name)
          : base(ref name)
        {
        }

        public override void Generate()
        {
        }

        public override void Retrieve()
        {
        }
    }
}
