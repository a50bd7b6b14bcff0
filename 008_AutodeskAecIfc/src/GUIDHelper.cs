using System;
using Autodesk.AutoCAD.DatabaseServices;


namespace Autodesk.Aec.Ifc
{
	/// <summary>
	/// Summary description for GUIDHelper.
	/// </summary>
	internal class GuidHelper
	{
		/// <summary>
		/// Returns a newly generated GUID as a string
		/// </summary>
		/// <param name="id">Objectid the GUID is requested for</param>
		/// <returns>GUID as a string</returns>
		public static string GetGuid(ObjectId id)
		{
			// The id is not used; every call makes a new random Guid, even for the same object.
			Guid aGuid= System.Guid.NewGuid();
			// Gives the default 36-character hyphenated form.
			return aGuid.ToString();
		}
	}
}
