/*
 * Immutable key whose Equals compares the name and classification strings, then the colour by its
 * red, green and blue values. GetHashCode uses only the two strings, so keys that Equals calls
 * equal always share a hash.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// What makes two materials the same for the export: name, classification and colour (compared by value).
	/// </summary>
	public class FwMaterialKey
	{
		private readonly string m_name;
		private readonly string m_classification;
		private readonly FwColourRgb m_colour;

		public FwMaterialKey(ref string name, ref string classification, ref FwColourRgb colour)
		{
			// Null strings become empty, so a null and an empty name give the same key, and
			// GetHashCode never meets null.
			m_name = name ?? string.Empty;
			m_classification = classification ?? string.Empty;
			m_colour = colour;
		}

		public string Name { get { return m_name; } }
		public string Classification { get { return m_classification; } }
		public FwColourRgb Colour { get { return m_colour; } }

		public override bool Equals(object obj)
		{
			FwMaterialKey other = obj as FwMaterialKey;
			if (other == null || other.m_name != m_name || other.m_classification != m_classification)
				return false;
			// Two null colours count as equal; a null colour and a set one do not.
			if (m_colour == null || other.m_colour == null)
				return m_colour == null && other.m_colour == null;
			return m_colour.Red == other.m_colour.Red && m_colour.Green == other.m_colour.Green && m_colour.Blue == other.m_colour.Blue;
		}

		public override int GetHashCode()
		{
			return (m_name.GetHashCode() * 31) ^ m_classification.GetHashCode();
		}
	}
}
