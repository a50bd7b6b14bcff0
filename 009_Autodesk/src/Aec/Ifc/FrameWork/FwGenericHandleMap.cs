using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>Map from the step number of a native entity to the framework object made for it.</summary>
	public class FwGenericHandleMap : Dictionary<ulong, object>
	{
	}
}
