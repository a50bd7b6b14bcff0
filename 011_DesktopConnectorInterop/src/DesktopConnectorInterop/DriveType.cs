using System.ComponentModel;

namespace DesktopConnectorInterop
{
    /// <summary>
    /// Kinds of drive of the drive client; the description is the client's name of the kind.
    /// </summary>
    public enum DriveType
    {
        [Description("")]
        Undefined,
        [Description("Docs")]
        BIMDocs
    }
}
