/*
 * Keeps a raw pointer to a native AecRegDefsUi block in m_regDefs.
 */
namespace Autodesk.Aec.ColumnGridEx
{
	public class AecColumnGridExRegistry
	{
		private unsafe AecRegDefsUi *m_regDefs;
	}
}
