// Stand-in for the second CAD host's WorkPlane: not the real host.
namespace Inventor
{
    public class WorkPlane
    {
        public string Name { get; set; }
    }
}
