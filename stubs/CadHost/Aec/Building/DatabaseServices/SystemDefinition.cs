// Stand-in for the building-systems layer's system definition (the base of duct, pipe and electrical
// system definitions): not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public class SystemDefinition : Autodesk.Aec.Building.DatabaseServices.DictionaryRecord
    {
        private Domain domain = Domain.NotSet;
        /// <summary>The system's domain (NotSet when the definition does not say).</summary>
        public Domain Domain { get => domain; set { AssertWriteEnabled(); domain = value; } }
    }
}
