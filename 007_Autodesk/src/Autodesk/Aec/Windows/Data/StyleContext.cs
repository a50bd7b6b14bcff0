namespace Autodesk.Aec.Windows.Data
{
    /// <summary>
    /// The styles of one object type as the style browser shows them (a native style context
    /// behind it).
    /// </summary>
    public class StyleContext : StyleContextBase
    {
        private protected unsafe StyleContext(AecDiStyleContext* pContext)
            : base((AecDiStyleBase*)pContext)
        {
        }
    }
}
