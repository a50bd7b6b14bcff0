// Stand-in for the second CAD host's VirtualComponentDefinition: not the real host.
namespace Inventor
{
    /// <summary>A component with no file of its own.</summary>
    public class VirtualComponentDefinition : ComponentDefinition
    {
        public VirtualComponentDefinition() : base(null) { }
    }
}
