/*
 * Wraps a virtual element on FwElementBase, passing either a native object id or a global id and
 * name straight to the matching base constructor.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
	// implement the VirtualElement in IFC-lib

	public class FwVirtualElement : FwElementBase
	{
		internal unsafe FwVirtualElement(OdDAIObjectId* hOdVirtual)
			: base(hOdVirtual)
		{
		}

		public FwVirtualElement(ref string globalId, ref string name)
			: base(ref globalId, ref name)
		{
		}

		// methods
		private void Initialize()
		{
		}
	}
}
