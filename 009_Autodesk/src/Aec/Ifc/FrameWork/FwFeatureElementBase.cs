/*
 * Abstract element base with no state of its own; its two constructors pass a native object
 * handle, or a global id and name, to the element base.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public abstract class FwFeatureElementBase : FwElementBase
    {
        //initWithOdObj
        protected unsafe FwFeatureElementBase(OdDAIObjectId* hOdHandle)
            : base(hOdHandle)
        {
        }

        //initWithGlobalId
        protected FwFeatureElementBase(ref string globalId, ref string name)
            : base(ref globalId, ref name)
        {

        }

        //hold Routine
        private void Initialize()
        {

        }
    }
}
