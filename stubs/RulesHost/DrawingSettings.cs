// Stand-in for the second CAD host's DrawingSettings: not the real host.
namespace Inventor
{
    public class DrawingSettings
    {
        public bool PreserveOrphanedAnnotations { get; set; }
    }
}
