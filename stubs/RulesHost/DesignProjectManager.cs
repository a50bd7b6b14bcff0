// Stand-in for the second CAD host's DesignProjectManager: not the real host.
namespace Inventor
{
    public class DesignProjectManager
    {
        public DesignProject ActiveDesignProject { get; set; } = new DesignProject();
    }
}
