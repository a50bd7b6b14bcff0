// Stand-in for the second CAD host's Document: not the real host.
namespace Inventor
{
    /// <summary>An open document of the host.</summary>
    public class Document : _Document
    {
        public virtual DocumentTypeEnum DocumentType => DocumentTypeEnum.kUnknownDocumentObject;

        public string FullFileName { get; set; } = string.Empty;

        /// <summary>The file name, or the name given to an unsaved document.</summary>
        public string DisplayName
        {
            get { return string.IsNullOrEmpty(displayName) && !string.IsNullOrEmpty(FullFileName) ? System.IO.Path.GetFileNameWithoutExtension(FullFileName) : displayName; }
            set { displayName = value; }
        }

        private string displayName;

        /// <summary>The host that holds the document.</summary>
        public object Parent { get; set; }

        public UnitsOfMeasure UnitsOfMeasure { get; } = new UnitsOfMeasure();

        /// <summary>Times Save was called; the stand-in writes no file.</summary>
        public int SaveCount { get; private set; }

        public void Save() { SaveCount++; }

        /// <summary>References held on the document; Open adds one, ReleaseReference drops one.</summary>
        public int ReferenceCount { get; set; }

        public void ReleaseReference() { ReferenceCount--; }

        /// <summary>The active model state of a part or assembly: the name of its definition's active state.</summary>
        public virtual string ModelStateName => string.Empty;
    }
}
