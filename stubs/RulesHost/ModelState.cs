// Stand-in for the second CAD host's ModelState: not the real host.
namespace Inventor
{
    public class ModelState
    {
        private readonly ModelStates owner;

        internal ModelState(ModelStates owner, string name, ModelStateTypeEnum type)
        {
            this.owner = owner;
            Name = name;
            ModelStateType = type;
        }

        public string Name { get; set; }

        public ModelStateTypeEnum ModelStateType { get; }

        /// <summary>Times this state was made active.</summary>
        public int ActivateCount { get; private set; }

        public void Activate()
        {
            owner.ActiveModelState = this;
            ActivateCount++;
        }
    }
}
