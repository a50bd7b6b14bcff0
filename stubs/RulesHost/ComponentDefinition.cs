// Stand-in for the second CAD host's ComponentDefinition: not the real host.
namespace Inventor
{
    /// <summary>
    /// The content of a part or assembly: its model states, coordinate systems and work planes.
    /// A factory holds the model states; a member document points back at its factory.
    /// </summary>
    public class ComponentDefinition
    {
        public ComponentDefinition(Document document)
        {
            Document = document;
            ModelStates = new ModelStates();
        }

        public object Document { get; }

        public bool IsModelStateFactory => !IsModelStateMember && ModelStates.Count > 0;

        public bool IsModelStateMember => FactoryDocument != null && FactoryDocument != Document;

        /// <summary>The factory of a member document; null otherwise.</summary>
        public Document FactoryDocument { get; set; }

        public ModelStates ModelStates { get; }

        internal string ActiveModelStateName => ModelStates.ActiveModelState == null ? string.Empty : ModelStates.ActiveModelState.Name;

        public UserCoordinateSystems UserCoordinateSystems { get; } = new UserCoordinateSystems();

        public WorkPlanes WorkPlanes { get; } = new WorkPlanes();
    }
}
