/*
 * Base style whose name constructor gives it a new FwPropertySet and sets
 * IsBoundaryForAutomaticSpaces to false; the handle constructor leaves both to the base.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwGenericStyle : FwStyleBase
	{
		internal unsafe FwGenericStyle(OdDAIObjectId* hOdStyle) : base(hOdStyle)
		{
		}

		public FwGenericStyle(ref string name) : base(ref name)
		{
			bool constructed = false;
			try
			{
				base.PropertySets = new FwPropertySet();
				this.IsBoundaryForAutomaticSpaces = false;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}
	}
}
