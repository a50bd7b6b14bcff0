/*
 * Wraps one Inventor Asset, set at construction, in a read-only property.
 */
using Inventor;

namespace Autodesk.iLogic.Types
{
    public class AssetWrapper
    {
        public AssetWrapper(Asset asset) => Asset = asset;

        public Asset Asset { get; }
    }
}
