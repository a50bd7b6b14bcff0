// Stand-in for the second CAD host's AssemblyDocument: not the real host.
namespace Inventor
{
    public class AssemblyDocument : Document
    {
        public AssemblyDocument() { ComponentDefinition = new AssemblyComponentDefinition(this); }

        public override DocumentTypeEnum DocumentType => DocumentTypeEnum.kAssemblyDocumentObject;

        public AssemblyComponentDefinition ComponentDefinition { get; }

        public override string ModelStateName => ComponentDefinition.ActiveModelStateName;
    }
}
