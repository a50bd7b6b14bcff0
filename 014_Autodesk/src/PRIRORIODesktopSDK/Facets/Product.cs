namespace Autodesk.PRIRORIODesktopSDK.Facets
{
    /// <summary>The product facet: which product (and version) a session belongs to.</summary>
    public class Product : Facet
    {
    }
}
