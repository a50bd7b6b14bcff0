// Stand-in for the second CAD host's Asset: not the real host.
namespace Inventor
{
    /// <summary>A named appearance or material asset.</summary>
    public class Asset
    {
        public string Name { get; set; }
    }
}
