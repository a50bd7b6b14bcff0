namespace Autodesk.PRIRORIODesktopSDK.Facets
{
    /// <summary>The user facet: who uses the product.</summary>
    public class User : Facet
    {
    }
}
