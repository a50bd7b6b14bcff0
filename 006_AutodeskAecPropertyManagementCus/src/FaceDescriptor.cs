/*
 * Abstract base for descriptors that read a value from an AutoCAD Face. getPropertyValue checks
 * the object against supportedClassType and returns null on a mismatch; otherwise it passes the
 * cast Face to the subclass's getValue.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.PropertyManagement;
namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
    public abstract class FaceDescriptor : SimplePropertyDescriptor,
	IPropertyValueProvider
    {
	public FaceDescriptor()
	{  
	    ValueProvider = this;
	}

	protected abstract object getValue(Face acad3DFace);

	public virtual object getPropertyValue(object obj)
	{
	    // Protect ourself
	    if (!ClassValidator.isDerivedFrom(obj,supportedClassType()))
	    {
		return null;
	    }

	    Face acad3DFace = obj as Face;
	    return getValue(acad3DFace);
	}

	public System.Type supportedClassType() { return typeof(Autodesk.AutoCAD.DatabaseServices.Face); }
    };
