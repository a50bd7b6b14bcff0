using System.Collections;

namespace Autodesk.Aec.Windows.Data
{
    /// <summary>
    /// The owner of a CompositeEnumerator: gives the enumerables to walk, validates and records each
    /// item and each enumerable met, and keeps the enumerating status.
    /// </summary>
    internal interface ICompositeEnumeratorHost
    {
        IEnumerator GetCompositeEnumerator();

        void EnumerateItem(object item, IEnumerable hostEnumerable);

        void EnumerateEnumerable(IEnumerable enumerable);

        EnumeratingStatus Status { get; set; }

        bool ValidateItem(object item);
    }
}
