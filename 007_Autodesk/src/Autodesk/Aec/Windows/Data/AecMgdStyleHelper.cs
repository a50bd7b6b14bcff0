using System.Collections.Generic;

namespace Autodesk.Aec.Windows.Data
{
    /// <summary>
    /// The managed side of the style helper: holds one ContentLibraryManagerHolder per registered
    /// content library manager, through which the style browser asks for content files.
    /// </summary>
    internal class AecMgdStyleHelper
    {
        public static AecMgdStyleHelper Instance { get; } = new AecMgdStyleHelper();

        private readonly List<ContentLibraryManagerHolder> mHolders = new List<ContentLibraryManagerHolder>();

        private AecMgdStyleHelper() { }

        internal IList<ContentLibraryManagerHolder> Holders => this.mHolders;

        /// <summary>
        /// Content files of the first registered manager that knows the class (null when none does).
        /// </summary>
        public IEnumerable<string> GetContentFiles(string styleClassName)
        {
            foreach (ContentLibraryManagerHolder holder in this.mHolders)
            {
                IEnumerable<string> files = holder.GetContentFiles(styleClassName);
                if (files != null)
                    return files;
            }
            return null;
        }
    }
}
