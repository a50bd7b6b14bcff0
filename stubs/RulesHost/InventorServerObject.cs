// Stand-in for the second CAD host's InventorServerObject: not the real host.
namespace Inventor
{
    /// <summary>The running host: its documents, projects, geometry and language.</summary>
    public class InventorServerObject : InventorServer
    {
        public InventorServerObject() { Documents = new Documents(this); }

        public TransientGeometry TransientGeometry { get; } = new TransientGeometry();

        public Documents Documents { get; }

        public DesignProjectManager DesignProjectManager { get; } = new DesignProjectManager();

        public FileManager FileManager { get; } = new FileManager();

        public LanguageTools LanguageTools { get; } = new LanguageTools();

        public SoftwareVersion SoftwareVersion { get; } = new SoftwareVersion();

        public int Locale { get; set; } = 1033;
    }
}
