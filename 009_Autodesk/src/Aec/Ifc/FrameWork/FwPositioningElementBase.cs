/*
 * Positioning element class that forwards a native handle, or a global id and name, to the product
 * base.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwPositioningElementBase : FwProductBase
    {
        public unsafe FwPositioningElementBase(OdDAIObjectId* hOdPositioningElement)
            : base(hOdPositioningElement)
        {
        }
 
        public FwPositioningElementBase(ref string globalId, ref string name)
            : base(ref globalId, ref name)
        {

        }
    }
}
