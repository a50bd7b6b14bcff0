namespace Autodesk.AutoCAD.DwgIndx
{
    /// <summary>The names and ids of the indexed properties: property sets (the OLE summary
    /// information and user-defined sets, the property provider's own set), property ids within the
    /// summary set (the standard OLE ids, then this program's own), data types, the deep index's
    /// property names and the class names the indexer compares with.</summary>
    public static class PropertyDefConstants
    {
        // Property sets
        public const string SUMMARYINFO_PROPERTYSETID = "{F29F85E0-4FF9-1068-AB91-08002B27B3D9}";
        public const string USERDEFINEDPROPERTY_PROPERTYSETID = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}";
        public const string PROPERTYPROVIDER_PROPERTYSETID = "PropertyProvider";

        // Summary information property ids (standard OLE ids)
        public const int SUMMARYINFO_TITLE_PROPID = 2;
        public const int SUMMARYINFO_SUBJECT_PROPID = 3;
        public const int SUMMARYINFO_AUTHOR_PROPID = 4;
        public const int SUMMARYINFO_KEYWORDS_PROPID = 5;
        public const int SUMMARYINFO_COMMENTS_PROPID = 6;
        public const int SUMMARYINFO_LASTAUTHOR_PROPID = 8;
        public const int SUMMARYINFO_REVNUMBER_PROPID = 9;

        // Drawing-specific property ids in the summary set
        public const int ACADSPECIFIC_DIMAPOST_PROPID = 1001;
        public const int ACADSPECIFIC_DIMBLK_PROPID = 1002;
        public const int ACADSPECIFIC_DIMBLK1_PROPID = 1003;
        public const int ACADSPECIFIC_DIMBLK2_PROPID = 1004;
        public const int ACADSPECIFIC_DIMPOST_PROPID = 1005;
        public const int ACADSPECIFIC_HYPERLINKBASE_PROPID = 1006;
        public const int ACADSPECIFIC_MENU_PROPID = 1007;
        public const int ACADSPECIFIC_PROJECTNAME_PROPID = 1008;
        public const int ACADSPECIFIC_STYLESHEET_PROPID = 1009;
        public const int ACADSPECIFIC_GEOLOCATION_PROPID = 1010;

        // Property provider property names
        public const string PROPERTYPROVIDER_NAME_PROPNAME = "Name";
        public const string PROPERTYPROVIDER_FILESIZE_PROPNAME = "FileSize";
        public const string PROPERTYPROVIDER_CREATEDATE_PROPNAME = "CreateDate";
        public const string PROPERTYPROVIDER_LASTWRITE_PROPNAME = "LastWrite";

        // Data types
        public const string PROPERTYDATATYPE_NVARCHAR = "nvarchar";
        public const string PROPERTYDATATYPE_INT = "int";
        public const string PROPERTYDATATYPE_DATETIME = "datetime";

        // Deep index property names
        public const string DEEPINDEX_NAME_PROPNAME = "Name";
        public const string DEEPINDEX_DESCRIPTION_PROPNAME = "Description";
        public const string DEEPINDEX_ACDBHANDLE_PROPNAME = "Handle";
        public const string DEEPINDEX_DBOLDIDPTR_PROPNAME = "OldIdPtr";
        public const string DEEPINDEX_PARENT_PROPNAME = "Parent";
        public const string DEEPINDEX_CHILD_PROPNAME = "Child";
        public const string DEEPINDEX_SUBCLASS_PROPNAME = "SubClass";
        public const string DEEPINDEX_SUBCLASSDISPLAY_PROPNAME = "SubClassDisplay";
        public const string DEEPINDEX_USAGE_PROPNAME = "Usage";
        public const string DEEPINDEX_BLOCKID_PROPNAME = "BlockId";
        public const string DEEPINDEX_LAYOUTID_PROPNAME = "LayoutId";
        public const string DEEPINDEX_THUMBNAIL_PROPNAME = "Thumbnail";
        public const string DEEPINDEX_BORDER_PROPNAME = "Border";
        public const string DEEPINDEX_TITLEBLK_PROPNAME = "TitleBlock";
        public const string DEEPINDEX_TITLEBLOCKTAG_PROPNAME = "TitleBlockTag";
        public const string DEEPINDEX_TITLEBLOCKVALUE_PROPNAME = "TitleBlockValue";
        public const string DEEPINDEX_XREFTYPE_PROPNAME = "XrefType";
        public const string DEEPINDEX_XREFTYPE_ATTACH_PROPVALUE = "Attach";
        public const string DEEPINDEX_XREFTYPE_OVERLAY_PROPVALUE = "Overlay";
        public const string DEEPINDEX_XREFPATH_PROPNAME = "XrefPath";
        public const string DEEPINDEX_XREFSTATUS_PROPNAME = "XrefStatus";
        public const string DEEPINDEX_ASSOCVARIABLENAME_PROPNAME = "AssocVariableName";
        public const string DEEPINDEX_ASSOCVARIABLEEXPR_PROPNAME = "AssocVariableExpression";

        // Runtime class names
        public const string ACRXCLASSNAME_BLOCKREF = "AcDbBlockReference";
        public const string ACRXCLASSNAME_BLOCKDEF_XREF = "AcDbBlockTableRecord:Xref";
    }
}
