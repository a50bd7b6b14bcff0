/*
 * Defines the section and category values for summary report entries, a set distinct from
 * LogSection and LogCategory. Each section member carries a Description string made of
 * DESC_SUMMARY_REPORT_ and a name. Values are numbered from zero in declaration order. Shared
 * names do not share values: General is 0 here but 9 in LogSection, and CUI is 3 here but 1 in
 * LogSection, so convert between the enums by name, never by casting.
 */
namespace Autodesk.AutoCAD.CustomMigrator
{
    public enum SummaryReportLogSection
    {
        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_General")]
        General,  

        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_Error")]
        Error,

        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_Profiles")]
        Profiles,     

        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_CUI")]
        CUI,

        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_ToolPalettes")]
        ToolPalettes,

        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_CustomIcon")]
        CustomIcon,

        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_ContentCatalog")]
        ContentCatalog,

        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_ProfileStorage")]
        ProfileStorage,

        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_PGP")]
        PGP,

        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_LineType")]
        LineType,

        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_ACADLineType")]
        ACADLineType,

        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_ISOLineType")]
        ISOLineType,

        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_UserLineType")]
        UserLineType,

        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_HatchPattern")]
        HatchPattern,

        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_ACADHatchPattern")]
        ACADHatchPattern,

        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_ISOHatchPattern")]
        ISOHatchPattern,

        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_UserHatchPattern")]
        UserHatchPattern,

        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_PlotFiles")]
        PlotFiles,

        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_PlotterConfig")]
        PlotterConfig,

        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_PlotterStyle")]
        PlotterStyle,

        /// <summary>
        /// The Description key here ends in PlotterPMP while the member is named PMP, so the key is
        /// not always the member name.
        /// </summary>
        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_PlotterPMP")]
        PMP,

        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_DrawingTemplates")]
        DrawingTemplates,

        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_Shapes")]
        Shapes,

        [System.ComponentModel.Description("DESC_SUMMARY_REPORT_Materials")]
        Materials,
    }

    /// <summary>
    /// Error appears both here and in SummaryReportLogSection as a separate value, and it happens
    /// to be 1 in each.
    /// </summary>
    public enum SummaryReportLogCategory
    {
        /// <summary>
        /// This Description is a category value and is unrelated to the Description attribute used
        /// on the section members.
        /// </summary>
        Description,
        Error,
		SourceProduct,
        DestinationProduct,
        MigrationTime,
        RestoreText,
        DefaultProfileName,
        MigrationItemCount,
        FromPath,
        ToPath,
        DetailInfo,
        MainCUI,
        EnterpriseCUI,
    }
}
