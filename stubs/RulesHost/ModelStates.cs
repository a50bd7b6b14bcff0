// Stand-in for the second CAD host's ModelStates: not the real host.
using System.Collections;
using System.Collections.Generic;

namespace Inventor
{
    /// <summary>The model states of a factory, in order; one of them is active.</summary>
    public class ModelStates : IEnumerable
    {
        private readonly List<ModelState> items = new List<ModelState>();

        public int Count => items.Count;

        public ModelState ActiveModelState { get; internal set; }

        public MemberEditScopeEnum MemberEditScope { get; set; } = MemberEditScopeEnum.kEditActiveMember;

        /// <summary>Adds a state; the first one added is active.</summary>
        public ModelState Add(string name, ModelStateTypeEnum type = ModelStateTypeEnum.kDesignModelStateType)
        {
            var state = new ModelState(this, name, type);
            items.Add(state);
            if (ActiveModelState == null)
                ActiveModelState = state;
            return state;
        }

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
