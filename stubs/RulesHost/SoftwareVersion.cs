// Stand-in for the second CAD host's SoftwareVersion: not the real host.
namespace Inventor
{
    public class SoftwareVersion
    {
        public int Major { get; set; } = 27;
    }
}
