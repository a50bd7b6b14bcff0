/*
 * Each moniker is "DeepIndex/" followed by a property name from PropertyDefConstants, joined at
 * compile time. NAME_MONIKER, for example, is "DeepIndex/" plus DEEPINDEX_NAME_PROPNAME.
 * DeepIndexReader passes NAME_MONIKER with the name property, and ACADIndexer builds the handle
 * and subclass properties it adds.
 */
namespace Autodesk.AutoCAD.DwgIndx
{
    /// <summary>The monikers of the deep index properties.</summary>
    public static class Extractor
    {
        public const string NAME_MONIKER = "DeepIndex/" + PropertyDefConstants.DEEPINDEX_NAME_PROPNAME;
        public const string ACDBHANDLE_MONIKER = "DeepIndex/" + PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME;
        public const string DBOLDIDPTR_MONIKER = "DeepIndex/" + PropertyDefConstants.DEEPINDEX_DBOLDIDPTR_PROPNAME;
        public const string PARENT_MONIKER = "DeepIndex/" + PropertyDefConstants.DEEPINDEX_PARENT_PROPNAME;
        public const string SUBCLASS_MONIKER = "DeepIndex/" + PropertyDefConstants.DEEPINDEX_SUBCLASS_PROPNAME;
        public const string SUBCLASSDISPLAY_MONIKER = "DeepIndex/" + PropertyDefConstants.DEEPINDEX_SUBCLASSDISPLAY_PROPNAME;
        public const string DEEPINDEX_THUMBNAIL_MONIKER = "DeepIndex/" + PropertyDefConstants.DEEPINDEX_THUMBNAIL_PROPNAME;
    }
}
