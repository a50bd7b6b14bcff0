// Stand-in for the second CAD host's InventorServer: not the real host.
namespace Inventor
{
    /// <summary>The server side of the host: what a rule may ask of the running host.</summary>
    public interface InventorServer
    {
        LanguageTools LanguageTools { get; }

        SoftwareVersion SoftwareVersion { get; }

        int Locale { get; }
    }
}
