using Inventor;

namespace Autodesk.iLogic.Runtime
{
    /// <summary>
    /// Model-state helpers: the factory of a member document, the model states of a definition, and
    /// whether a component is a model-state member.
    /// </summary>
    internal static class ModelStateUtils
    {
        /// <summary>
        /// A member document gives its factory; any other document (and null) is returned as it is.
        /// </summary>
        public static Document GetFactoryDocument(Document doc)
        {
            ComponentDefinition definition = GetDefinition(doc);
            if (definition != null && definition.IsModelStateMember)
                return definition.FactoryDocument;
            return doc;
        }

        /// <summary>
        /// The model states of a part or assembly definition; an empty list for any other definition.
        /// </summary>
        public static System.Collections.IEnumerable GetModelStates(ComponentDefinition definition)
        {
            if (definition is PartComponentDefinition || definition is AssemblyComponentDefinition)
                return definition.ModelStates;
            return new ModelState[0];
        }

        /// <summary>
        /// True when the component's document is a member of a model-state factory. A component whose
        /// definition is neither a part nor an assembly throws when throwException is set.
        /// </summary>
        public static bool IsModelStateMember(ComponentOccurrence occ, bool throwException)
        {
            ComponentDefinition definition = occ.Definition;
            if (definition is PartComponentDefinition || definition is AssemblyComponentDefinition)
                return definition.IsModelStateMember;
            if (throwException)
                throw new System.InvalidOperationException(occ.Name + " has no model states.");
            return false;
        }

        private static ComponentDefinition GetDefinition(Document doc)
        {
            if (doc is PartDocument part)
                return part.ComponentDefinition;
            if (doc is AssemblyDocument assembly)
                return assembly.ComponentDefinition;
            return null;
        }
    }
}
