// Stand-in for the building-systems layer's FittingStyle (the style of fittings): not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public class FittingStyle : DictionaryRecord
    {
        private ObjectOverrideBasicEnumType type;
        /// <summary>Whether the style is the drawing's own or comes from an external reference.</summary>
        public ObjectOverrideBasicEnumType Type { get => type; set { AssertWriteEnabled(); type = value; } }
    }
}
