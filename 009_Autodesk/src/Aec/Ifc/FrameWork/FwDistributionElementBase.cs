/*
 * Element class that adds no state of its own: both constructors, from a native object handle or
 * from a global id and name, pass straight to the element base.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwDistributionElementBase : FwElementBase
    {
        //initWithOdObj
        internal unsafe FwDistributionElementBase(OdDAIObjectId* hOdHandle)
            : base(hOdHandle)
        {

        }

        //initWithGlobalId
        public FwDistributionElementBase(ref string globalId, ref string name)
            : base(ref globalId, ref name)
        {

        }

        //홀드 루틴.....
        private void Initialize()
        {

        }
    }
}
