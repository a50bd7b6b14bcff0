using System;

namespace Autodesk.RasterDesign.ApplicationServices
{
	/// <summary>
	/// A listener told, by name, that a setting's value changed.
	/// </summary>
	public interface AeciIValueReactor
	{
		void valueChange(String varName);
	}
}
