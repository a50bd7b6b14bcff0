
/*
 * Abstract FwProperty subtype whose two constructors pass a native object id or a name straight to
 * FwProperty.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public abstract class FwSimpleProperty : FwProperty
    {
        public unsafe FwSimpleProperty(OdDAIObjectId* hOdId)
          : base(hOdId)
        {
        }

        public FwSimpleProperty(ref string name)
          : base(ref name)
        {
        }

    }
}
