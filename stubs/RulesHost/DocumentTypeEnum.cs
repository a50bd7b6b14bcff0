// Stand-in for the second CAD host's DocumentTypeEnum: not the real host.
namespace Inventor
{
    public enum DocumentTypeEnum
    {
        kUnknownDocumentObject,
        kPartDocumentObject,
        kAssemblyDocumentObject,
        kDrawingDocumentObject
    }
}
