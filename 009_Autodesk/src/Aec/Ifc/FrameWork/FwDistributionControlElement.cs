/*
 * Holds a distribution control element with a control element id string that starts empty in both
 * constructors and can be read or replaced through the property.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
	unsafe public class FwDistributionControlElement : FwDistributionElementBase
	{
		unsafe internal FwDistributionControlElement(OdDAIObjectId* hOdHandle): base(hOdHandle)
		{
			bool constructed = false;
			// Until constructed is true, any exception makes the finally block dispose the base
			// part, so a failed construction does not keep it.
			try
			{
				m_controlElementId = string.Empty;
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
		public FwDistributionControlElement(ref string globalId, ref string name) : base(ref globalId, ref name)
		{
			bool constructed = false;
			try
			{
				m_controlElementId = string.Empty;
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
		public string ControlElementId
		{
			get { return m_controlElementId; }
			set { m_controlElementId = value; }
		}
		string m_controlElementId;
		
		void Initialize()
		{
			m_controlElementId = string.Empty;
		}
	}
}
