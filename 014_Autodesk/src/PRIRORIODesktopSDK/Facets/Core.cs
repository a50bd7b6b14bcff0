namespace Autodesk.PRIRORIODesktopSDK.Facets
{
    /// <summary>The core facet of an event: the fields every tracked event carries.</summary>
    public class Core : Facet
    {
    }
}
