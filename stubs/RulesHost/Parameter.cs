// Stand-in for the second CAD host's Parameter: not the real host.
namespace Inventor
{
    /// <summary>A model parameter, as the host passes it to a parameter-change handler.</summary>
    public class Parameter
    {
        public string Name { get; set; }
    }
}
