using System.Collections.Generic;
using System.Linq;

namespace CollaborationUtils
{
    /// <summary>
    /// One usage waypoint: its attributes are gathered, then reached() records it in the log once.
    /// </summary>
    public class PrirorioWaypoint
    {
        private readonly WaypointNames name;
        private readonly Dictionary<WaypointAttributes, object> attributes = new Dictionary<WaypointAttributes, object>();
        private bool isReached;

        public PrirorioWaypoint(WaypointNames name)
        {
            this.name = name;
        }

        public IReadOnlyDictionary<WaypointAttributes, object> Attributes => attributes;

        /// <summary>A later value of the same attribute replaces the earlier one.</summary>
        public void addAttribute<T>(WaypointAttributes attribute, T value)
        {
            attributes[attribute] = value;
        }

        public void reached()
        {
            if (isReached)
                return;
            isReached = true;
            Logger.Instance.Log(LogType.Information, "Waypoint " + name + ": " + string.Join(", ", attributes.Select(a => a.Key + "=" + a.Value)));
        }
    }
}
