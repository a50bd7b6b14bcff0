// Stand-in for the host's AutocadObjectProperties (Autodesk.Aec.PropertyManagement): not the real host.

namespace Autodesk.Aec.PropertyManagement
{
    public abstract class AutocadObjectProperties : SimpleObjectProperties
    {
        protected AutocadObjectProperties(object obj) : base(obj) { }
        /// <summary>The id of the drawing object these properties are of.</summary>
        public Autodesk.Aec.DatabaseServices.ObjectId TargetObjectId => new Autodesk.Aec.DatabaseServices.ObjectId(PropertyUtilities.getObjectId(TargetObject));
    }
}
