/*
 * Collects every item an enumerable entity yields into a list and offers that list as a "Vertices"
 * property value. The descriptor is its own value provider, so the property framework calls
 * getPropertyValue with the entity. The result is null when the object is not enumerable, and also
 * when it yields no items, so callers never receive an empty list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.Aec.Internal;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
	public class VertexObjectList : List<Object>
	{
		public VertexObjectList() { }
    }

    public class EnumerableVerticesPropertyDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        public EnumerableVerticesPropertyDescriptor()
            : base()
        {
            Name = "Vertices";
            DisplayName = StringResourceManager.Vertices;
            // Registering itself as the value provider routes value lookups for this descriptor
            // into getPropertyValue below.
            ValueProvider = this;
        }

        public virtual object getPropertyValue(object obj)
        {
            if (!(obj is IEnumerable))
                return null;

			IEnumerable curveVertex = obj as IEnumerable;
            IEnumerator vertexEnum = curveVertex.GetEnumerator();
            VertexObjectList vertexList = new VertexObjectList();
            while (vertexEnum.MoveNext())
            {
                try
                {
                    vertexList.Add(vertexEnum.Current);
                }
                catch(InvalidCastException)
                {
                    continue;
                }
            }

            // The enumerator is handed to the shared disposal helper once the loop has finished.
            PropertyUtilities.disposeOfObject(vertexEnum);

			if (vertexList.Count > 0)
				return vertexList;
			return null;
        }
    }
}
