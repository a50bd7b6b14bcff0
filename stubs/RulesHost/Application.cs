// Stand-in for the second CAD host's Application: not the real host.
namespace Inventor
{
    /// <summary>The host program itself, with its user interface language.</summary>
    public class Application : InventorServerObject
    {
        public string LanguageCode { get; set; } = "en-US";
    }
}
