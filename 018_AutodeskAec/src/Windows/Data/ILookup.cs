/*
 * Declares a read-only indexer that maps a string key to a string.
 */
namespace Autodesk.Aec.Windows.Data {
	interface ILookup {
        string this[string key] { get; }
	}
}
