/*
 * Lazily created single instance: the private constructor prevents creation from outside, and
 * GetInstance builds the object on its first call and returns that same object on every later
 * call.
 */
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwPropertyFactory
	{
		private FwPropertyFactory()
		{
		}

		public static FwPropertyFactory GetInstance()
		{
			if (FwPropertyFactory.m_instance == null)
			{
				FwPropertyFactory.m_instance = new FwPropertyFactory();
			}
			return FwPropertyFactory.m_instance;
		}

		private static FwPropertyFactory m_instance = null;
	}
}
