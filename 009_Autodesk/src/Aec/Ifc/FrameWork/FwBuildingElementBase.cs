/*
 * Abstract base for building elements that hands both kinds of construction to the element base
 * and runs the base retrieval only while IsRetrieved is still false.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public abstract class FwBuildingElementBase : FwElementBase
    {
        public override void Generate()
        {
            base.Generate();
        }

        public override void Retrieve()
        {
            if (!(IsRetrieved))
                base.Retrieve();
        }

        protected unsafe FwBuildingElementBase(OdDAIObjectId* hOdElement)
            : base(hOdElement)
        {
        }

        protected FwBuildingElementBase(ref string globalId, ref string name)
            : base(ref globalId, ref name)
        {
        }
    }
}
