/*
 * Exposes all edges of a slab-like object's face as one flat list, walking every loop and
 * appending its edges in loop order.
 */
using System;
using System.Collections;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.SlabBase
{
	public class EdgesDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
	{
		private enum Constants
		{
			IDS_AECXARCHBASE_OPM_EDGES = 20639
		}

		public EdgesDescriptor()
		{
			Name = "Edges";
			LocalizableString localizableString = new LocalizableString(LocalizableString.CommonResourceDll.AecXArchBaseResourceDll, (uint)Constants.IDS_AECXARCHBASE_OPM_EDGES);
			DisplayName = localizableString.LocalText;
			Description = DisplayName;
			ValueProvider = this;
		}

		public virtual object getPropertyValue(object obj)
		{
			// IsSubclassOf is strict, so an object whose type is exactly SlabBase is rejected
			// along with null and unrelated types.
			if (obj == null || !obj.GetType().IsSubclassOf(typeof(Autodesk.Aec.Arch.DatabaseServices.SlabBase)))
			{
				return null;
			}
			Autodesk.Aec.Arch.DatabaseServices.SlabBase slabBase = obj as Autodesk.Aec.Arch.DatabaseServices.SlabBase;
			Autodesk.Aec.Arch.Geometry.SlabLoopCollection loops = slabBase.Face.Loops;
			int count = loops.Count;
			// A face with no loops gives null, not an empty list.
			if (count <= 0)
			{
				return null;
			}
			EdgeCollection edgeCollection = new EdgeCollection();
			IEnumerator enumerator = loops.GetEnumerator();
			while (enumerator.MoveNext())
			{
				Autodesk.Aec.Arch.Geometry.SlabLoop loop = enumerator.Current as Autodesk.Aec.Arch.Geometry.SlabLoop;
				Autodesk.Aec.Arch.Geometry.SlabEdgeCollection edges = loop.Edges;
				IEnumerator enumerator2 = edges.GetEnumerator();
				while (enumerator2.MoveNext())
				{
					edgeCollection.Add(enumerator2.Current);
				}
				// Each loop's enumerator and edge collection are disposed before the next loop,
				// and the outer ones after the walk.
				PropertyUtilities.disposeOfObject(enumerator2);
				PropertyUtilities.disposeOfObject(edges);
			}
			PropertyUtilities.disposeOfObject(enumerator);
			PropertyUtilities.disposeOfObject(loops);
			return edgeCollection;
		}

		/// <summary>
		/// Names the base class this descriptor handles.
		/// </summary>
		public Type supportedClassType()
		{
			return typeof(Autodesk.Aec.Arch.DatabaseServices.SlabBase);
		}
	}
}
