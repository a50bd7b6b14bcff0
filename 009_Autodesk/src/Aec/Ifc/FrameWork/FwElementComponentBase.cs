/*
 * Abstract element base that adds nothing of its own, passing either a native object handle or a
 * global id and name to the element base.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public abstract class FwElementComponentBase : FwElementBase
    {
        protected unsafe FwElementComponentBase(OdDAIObjectId* hOdHandle)
            : base(hOdHandle)
        {
        }

        protected FwElementComponentBase(ref string globalId, ref string name)
            : base(ref globalId, ref name)
        {
        }

        //홀드 루틴..  
        private void Initialize()
        {

        }
    }
}
