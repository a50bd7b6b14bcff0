/*
 * Holds a name and its allowed values, both fixed at construction; a null name becomes empty and a
 * null list an empty one.
 */
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>The allowed values of an enumerated property (IfcPropertyEnumeration).</summary>
	public class FwPropertyEnumeration
	{
		private readonly string m_name;
		private readonly IList<FwValue> m_values;

		public FwPropertyEnumeration(string name, IList<FwValue> values)
		{
			m_name = name ?? string.Empty;
			// The given list is kept, not copied, so the caller's later changes show through
			// EnumerationValues.
			m_values = values ?? new List<FwValue>();
		}

		public string Name { get { return m_name; } }
		public IList<FwValue> EnumerationValues { get { return m_values; } }
	}
}
