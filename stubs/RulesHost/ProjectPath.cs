// Stand-in for the second CAD host's ProjectPath: not the real host.
namespace Inventor
{
    public class ProjectPath
    {
        public string Path { get; set; }
    }
}
