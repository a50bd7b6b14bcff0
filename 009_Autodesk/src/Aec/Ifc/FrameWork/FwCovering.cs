/*
 * Holds a covering element whose predefined type starts as kNOTDEFINED, whether it is built from a
 * native object id or from a global id and name, and can be changed later through the property.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwCovering : FwBuildingElementBase
	{
		unsafe internal FwCovering(OdDAIObjectId* hOdCovering) : base(hOdCovering)
		{
			bool constructed = false;
			// If anything throws before the flag is set, the finally block disposes the base part
			// that was already built.
			try
			{
				m_predefinedType = enumCoveringType.kNOTDEFINED;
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
		public FwCovering(ref string globalid, ref string name) : base(ref globalid, ref name)
		{
			bool constructed = false;
			try
			{
				m_predefinedType = enumCoveringType.kNOTDEFINED;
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
		public enumCoveringType PredefinedTypeOpt
		{
			get { return m_predefinedType; }
			set { m_predefinedType = value; }
		}
		enumCoveringType m_predefinedType;

		void Initialize()
		{
			m_predefinedType = enumCoveringType.kNOTDEFINED;
		}
	}
}
