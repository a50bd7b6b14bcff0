// Stand-in for the host's settings of one hideable dialog: not the real host.
namespace Autodesk.Internal.Windows
{
    public class HideableDialogSettings
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string Category { get; set; }

        public string Application { get; set; }

        public string Preview { get; set; }

        public int Result { get; set; }
    }
}
