// Stand-in for the building-systems layer's multi-view part style: not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public class MultiViewPartStyle : MultiViewPartBaseDefinition
    {
        private string partType;

        /// <summary>The part type shown to the user (e.g. "Damper").</summary>
        public string PartType { get => partType; set { AssertWriteEnabled(); partType = value; } }

        /// <summary>The style's part type; a style without one is refused (eInvalidInput).</summary>
        public static string GetMvPartTypeAsDisplayString(ObjectId id)
        {
            var style = id.GetObject(OpenMode.ForRead) as MultiViewPartStyle;
            if (style == null) throw new Autodesk.AutoCAD.Runtime.Exception(Autodesk.AutoCAD.Runtime.ErrorStatus.WrongObjectType);
            if (string.IsNullOrEmpty(style.PartType)) throw new Autodesk.AutoCAD.Runtime.Exception(Autodesk.AutoCAD.Runtime.ErrorStatus.InvalidInput);
            return style.PartType;
        }
    }
}
