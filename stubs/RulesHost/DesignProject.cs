// Stand-in for the second CAD host's DesignProject: not the real host.
using System.Collections.Generic;

namespace Inventor
{
    /// <summary>A project: its workspace folder and library folders.</summary>
    public class DesignProject
    {
        public string FullFileName { get; set; } = string.Empty;

        public string WorkspacePath { get; set; } = string.Empty;

        public List<ProjectPath> LibraryPaths { get; } = new List<ProjectPath>();
    }
}
