// Stand-in for the host CAD program's start: not the real host. See shared/DESIGN.md ("The start").
namespace CadHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            return 0;
        }
    }
}
