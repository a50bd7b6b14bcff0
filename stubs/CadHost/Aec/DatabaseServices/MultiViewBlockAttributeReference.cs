// Stand-in for the host's MultiViewBlockAttributeReference (Autodesk.Aec.DatabaseServices): not the real host.
using System;
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class MultiViewBlockAttributeReference
    {
        public MultiViewBlockAttributeReference() { }
        public AcDb.AttributeReference Attribute { get; set; }
        public string Prompt { get; set; }
    }
}
