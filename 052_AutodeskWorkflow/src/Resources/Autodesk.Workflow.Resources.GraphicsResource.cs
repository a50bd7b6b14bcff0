/*
 * Wraps a native graphics resource as a Resource; the base keeps the pointer and autoDelete flag,
 * and GetImpObj returns it as the native GraphicsResource type.
 */
using System;
using System.Runtime.InteropServices;


namespace Autodesk.Workflow.Resources
{
	public class GraphicsResource : Resource
	{
		internal unsafe GraphicsResource(global::Workflow.Resources.GraphicsResource * unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base((global::Workflow.Resources.Resource *) unmanagedPointer, autoDelete)
		{
		}

		internal unsafe global::Workflow.Resources.GraphicsResource * GetImpObj()
		{
			return (global::Workflow.Resources.GraphicsResource *) base.UnmanagedObject.ToPointer();
		}
	}
}
