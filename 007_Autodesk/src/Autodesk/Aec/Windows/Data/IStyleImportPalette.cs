namespace Autodesk.Aec.Windows.Data
{
    /// <summary>
    /// The style import palette that Utilites.Register hands to the native style helper.
    /// </summary>
    public interface IStyleImportPalette
    {
    }
}
