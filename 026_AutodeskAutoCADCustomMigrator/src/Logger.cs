/*
 * Defines the logging contracts and their vocabularies. ITxtLog writes one plain text line.
 * IXmlLog writes structured entries grouped into sections named by LogSection, and tags each entry
 * with a LogOperation and a LogCategory. Enum values are numbered from zero in declaration order,
 * so inserting a member in the middle renumbers every member after it.
 */
using System.Security;
using System.IO;

namespace Autodesk.AutoCAD.CustomMigrator
{
    #region Log2File
    public interface ITxtLog
    {
        void Log2File(string sLine);
    }
    #endregion

    public enum LogSection
    {
        /// <summary>
        /// Each Description string is the member name prefixed with DESC_, and code that reads the
        /// attribute gets that string rather than the enum name.
        /// </summary>
        [System.ComponentModel.Description("DESC_Profile")]
        Profile,

        [System.ComponentModel.Description("DESC_CUI")]
        CUI,

        [System.ComponentModel.Description("DESC_MNS")]
        MNS,

        [System.ComponentModel.Description("DESC_Image")]
        Image,

        [System.ComponentModel.Description("DESC_LineFile")]
        LineFile,

        [System.ComponentModel.Description("DESC_UserLineFile")]
        UserLineFile,

        [System.ComponentModel.Description("DESC_HatchFile")]
        HatchFile,

        [System.ComponentModel.Description("DESC_UserHatchFile")]
        UserHatchFile,

        [System.ComponentModel.Description("DESC_PgpFile")]
        PgpFile,

        [System.ComponentModel.Description("DESC_General")]
        General,

        [System.ComponentModel.Description("DESC_Import")]
        Import,

        [System.ComponentModel.Description("DESC_Ribbon")]
        Ribbon,

        [System.ComponentModel.Description("DESC_ToolPalette")]
        ToolPalette,

        [System.ComponentModel.Description("DESC_ProfileStorage")]
        ProfileStorage,

        [System.ComponentModel.Description("DESC_MaterialLibrary")]
        MaterialLibrary,

        [System.ComponentModel.Description("DESC_ResetSettings")]
        ResetSettings,

        [System.ComponentModel.Description("DESC_BackupSettings")]
        BackupSettings,
    }

    public enum LogOperation
    {
        Flag,
        Registry,
        File,
        Message
    }

    public enum LogCategory
    {
        Usage,
        Error,
        HiddenError,
        GeneralInfo,
        SummaryInfo,
        FileCopy,
        DataMigrated,
        ProfileMigrated,
        DetailInfo
    }

    public interface IXmlLog
    {
        /// <summary>
        /// LogXMLEndSection names no section, so pairing each start with its end depends on the
        /// order of calls.
        /// </summary>
        void LogXMLStartSection(LogSection section);
        void LogXMLEndSection();
        /// <summary>
        /// Each call writes one element carrying an operation, a category and free text.
        /// </summary>
        void LogXMLElement(LogOperation operation, LogCategory category, string message);
    }
}
