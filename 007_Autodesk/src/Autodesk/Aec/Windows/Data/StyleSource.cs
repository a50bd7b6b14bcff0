namespace Autodesk.Aec.Windows.Data
{
    /// <summary>
    /// One source of styles of an object type (content library, project standards or open
    /// drawings), a native style source behind it.
    /// </summary>
    public class StyleSource : StyleSourceBase
    {
        private protected unsafe StyleSource(AecDiStyleSource* pSource)
            : base((AecDiStyleBase*)pSource)
        {
        }
    }
}
