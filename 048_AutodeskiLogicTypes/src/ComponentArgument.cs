using Inventor;

namespace Autodesk.iLogic.Types
{
    /// <summary>
    /// Names a component of an assembly, by its name or as the occurrence itself. Null (or an empty name)
    /// stands for the containing assembly or part.
    /// </summary>
    public class ComponentArgument
    {
        public ComponentArgument(string name) => Name = name;

        public ComponentArgument(ComponentOccurrence occurrence) => Occurrence = occurrence;

        public string Name { get; }

        public ComponentOccurrence Occurrence { get; }

        public static implicit operator ComponentArgument(string name) => new ComponentArgument(name);

        public static implicit operator ComponentArgument(ComponentOccurrence occurrence) => new ComponentArgument(occurrence);

        public static bool IsContainingAssembly(ComponentArgument component)
        {
            return component == null || (component.Occurrence == null && string.IsNullOrEmpty(component.Name));
        }

        public static string GetDisplayName(ComponentArgument component)
        {
            if (component == null)
                return string.Empty;
            return component.Occurrence != null ? component.Occurrence.Name : component.Name;
        }

        public override string ToString() => GetDisplayName(this);
    }
}
