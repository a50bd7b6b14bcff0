// Stand-in for the second CAD host's ComponentOccurrence: not the real host.
namespace Inventor
{
    /// <summary>One placed component of an assembly.</summary>
    public class ComponentOccurrence
    {
        public string Name { get; set; }
    }
}
