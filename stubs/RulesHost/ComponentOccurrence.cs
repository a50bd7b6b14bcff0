// Stand-in for the second CAD host's ComponentOccurrence: not the real host.
using System;
using System.Collections.Generic;

namespace Inventor
{
    /// <summary>One placed component of an assembly.</summary>
    public class ComponentOccurrence
    {
        public string Name { get; set; }

        public bool Suppressed { get; set; }

        /// <summary>The definition of the placed document.</summary>
        public ComponentDefinition Definition { get; set; }

        /// <summary>The occurrences inside a placed assembly; null for a part.</summary>
        public List<ComponentOccurrence> SubOccurrences => (Definition as AssemblyComponentDefinition)?.Occurrences;

        /// <summary>Placement in the assembly.</summary>
        public Matrix Transformation { get; set; } = new Matrix();

        private string activeModelState;

        /// <summary>The model state this occurrence shows; only a state of its definition can be set.</summary>
        public string ActiveModelState
        {
            get { return activeModelState; }
            set
            {
                if (Suppressed || Definition == null)
                    throw new InvalidOperationException("The occurrence has no model states to set.");
                foreach (ModelState state in Definition.ModelStates)
                {
                    if (state.Name == value)
                    {
                        activeModelState = value;
                        return;
                    }
                }
                throw new ArgumentException("No model state " + value + ".");
            }
        }
    }
}
