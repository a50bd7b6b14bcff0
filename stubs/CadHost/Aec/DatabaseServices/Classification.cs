// Stand-in for the building-design layer's Classification (a record of a classification definition): not the
// real host. Its name is its key in its owner dictionary.
namespace Autodesk.Aec.DatabaseServices
{
    public class Classification : DictionaryRecord
    {
        private string owningSystemName = string.Empty;
        /// <summary>The classification system (definition) the classification belongs to.</summary>
        public string OwningSystemName { get => owningSystemName; set { AssertWriteEnabled(); owningSystemName = value ?? string.Empty; } }
    }
}
