// Stand-in for the host IFC export module's OpProductBase: not the real host.
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>
    /// A drawing object exported as an IFC product. Its attributes come from the property set whose definition
    /// is named by IfcAttributePPSetString (the object's) and IfcTypeAttributePPSetString (its style's).
    /// </summary>
    public abstract class OpProductBase : OpObjectBase
    {
        protected OpProductBase(ObjectId id, Matrix3d transformation) : base(id, transformation) { }
        protected OpProductBase(FwProductBase obj) : base(obj) { }

        /// <summary>The product's framework element (the base holds it as FwObjectBase).</summary>
        public new FwElementBase FwObject { get => base.FwObject as FwElementBase; set => base.FwObject = value; }

        public abstract void Export(bool generateFwObject);

        protected virtual string IfcAttributePPSetString() => string.Empty;
        protected virtual string IfcTypeAttributePPSetString() => string.Empty;

        /// <summary>The object's name property (ExtraProperties "Name"), else the given default.</summary>
        protected string GetNameFromAECObject(string defaultName) => Extra("Name") ?? defaultName ?? string.Empty;
        protected string GetDescriptionFromAECObject() => Extra("Description") ?? string.Empty;
        protected string GetIfcObjectTypeFromAECObject() => Extra("ObjectType") ?? string.Empty;

        private string Extra(string key)
        {
            var obj = AcadObjectId.IsValid ? AcadObjectId.GetObject(OpenMode.ForRead) : null;
            return obj != null && obj.ExtraProperties.TryGetValue(key, out var v) ? v : null;
        }

        /// <summary>The presentation (colour, layer) the product was drawn with; the stand-in keeps none.</summary>
        protected FwGeneralPresentation GetPresentation() => null;

        /// <summary>Copies the values of the object's property set named ppsetName (when the drawing defines it).</summary>
        protected void ExportAttributes(string ppsetName, DBObject aecObject, FwObjectBase fwObject)
        {
            if (string.IsNullOrEmpty(ppsetName) || aecObject == null) return;
            var defId = OpPropertySetUtils.GetPropertySetDefinitionId(aecObject.Database, ppsetName);
            if (!defId.IsNull) setAttributes(defId, aecObject, fwObject);
        }

        protected void ExportStyleAttributes(string ppsetName, Autodesk.Aec.DatabaseServices.DictionaryRecord style, FwStyleBase fwStyle)
        {
            if (string.IsNullOrEmpty(ppsetName) || style == null) return;
            var defId = OpPropertySetUtils.GetPropertySetDefinitionId(style.Database, ppsetName);
            if (!defId.IsNull) setStyleAttributes(defId, style, fwStyle);
        }

        /// <summary>The common attributes: Name, Description, ObjectType (where the set has them).</summary>
        protected virtual void setAttributes(ObjectId idPPsetDef, DBObject aecObject, FwObjectBase fwObject)
        {
            if (OpPropertySetUtils.GetPropertyData(aecObject.Database, aecObject, idPPsetDef, "Name") is string name) fwObject.Name = name;
            if (OpPropertySetUtils.GetPropertyData(aecObject.Database, aecObject, idPPsetDef, "Description") is string d) fwObject.Description = d;
            if (OpPropertySetUtils.GetPropertyData(aecObject.Database, aecObject, idPPsetDef, "ObjectType") is string t) fwObject.ObjectType = t;
        }

        protected virtual void setStyleAttributes(ObjectId idPPsetDef, Autodesk.Aec.DatabaseServices.DictionaryRecord dictRec, FwStyleBase fwStyle)
        {
        }
    }
}
