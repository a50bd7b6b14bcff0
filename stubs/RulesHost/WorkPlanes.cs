// Stand-in for the second CAD host's WorkPlanes: not the real host.
using System.Collections.Generic;

namespace Inventor
{
    /// <summary>The work planes of a document; the first three are its origin planes (YZ, XZ, XY).</summary>
    public class WorkPlanes
    {
        private readonly List<WorkPlane> items = new List<WorkPlane>
        {
            new WorkPlane { Name = "YZ Plane" }, new WorkPlane { Name = "XZ Plane" }, new WorkPlane { Name = "XY Plane" }
        };

        /// <summary>1-based.</summary>
        public WorkPlane this[object Index] => items[(int)Index - 1];
    }
}
