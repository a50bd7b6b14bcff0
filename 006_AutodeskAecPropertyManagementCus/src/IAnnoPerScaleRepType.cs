/*
 * Declares a write-only RawValue that implementers accept as raw input.
 */
namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public interface IAnnoPerScaleRepType
    {
        object RawValue
        {
            set;
        }
    }
}
