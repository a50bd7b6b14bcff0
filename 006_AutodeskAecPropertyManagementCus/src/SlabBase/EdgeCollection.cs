/*
 * Untyped list holding the slab edges gathered by EdgesDescriptor.
 */
using System.Collections;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SlabBase
{
	internal class EdgeCollection : ArrayList
	{
		public EdgeCollection()
		{
		}
	}
}
