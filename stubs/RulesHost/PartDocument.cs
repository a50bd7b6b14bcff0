// Stand-in for the second CAD host's PartDocument: not the real host.
namespace Inventor
{
    public class PartDocument : Document
    {
        public PartDocument() { ComponentDefinition = new PartComponentDefinition(this); }

        public override DocumentTypeEnum DocumentType => DocumentTypeEnum.kPartDocumentObject;

        public PartComponentDefinition ComponentDefinition { get; }

        public override string ModelStateName => ComponentDefinition.ActiveModelStateName;
    }
}
