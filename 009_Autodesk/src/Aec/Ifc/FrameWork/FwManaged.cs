/*
 * A base class with a virtual DoIt that does nothing, and a subclass that overrides it with
 * another empty body.
 */
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwManaged
	{
		public FwManaged() { }
		public virtual void DoIt() { }
	}

	public class FwDerivedManaged : FwManaged
	{
		public override void DoIt() { }
	}
}
