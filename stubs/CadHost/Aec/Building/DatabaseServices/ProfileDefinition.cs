// Stand-in for the building-systems layer's profile definition (shape and nominal size of a part end): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public class ProfileDefinition : DBObject
    {
        private BuiltInShape profileShape;
        private double nominalWidth, nominalHeight;

        public BuiltInShape ProfileShape { get => profileShape; set { AssertWriteEnabled(); profileShape = value; } }
        /// <summary>Width, or the diameter of a round profile.</summary>
        public double NominalWidth { get => nominalWidth; set { AssertWriteEnabled(); nominalWidth = value; } }
        public double NominalHeight { get => nominalHeight; set { AssertWriteEnabled(); nominalHeight = value; } }
    }
}
