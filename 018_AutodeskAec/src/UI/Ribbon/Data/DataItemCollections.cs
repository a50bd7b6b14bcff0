/*
 * Has only a public parameterless constructor; DataBindings.Collections creates it lazily.
 */
namespace Autodesk.Aec.UI.Ribbon.Data
{
    public class DataItemCollections
    {
        public DataItemCollections()
        {
        }
    }
}
