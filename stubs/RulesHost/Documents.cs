// Stand-in for the second CAD host's Documents: not the real host.
using System;
using System.Collections.Generic;

namespace Inventor
{
    /// <summary>The documents the host knows by file name; Open hands out one of them.</summary>
    public class Documents
    {
        private readonly InventorServerObject server;
        private readonly List<Document> items = new List<Document>();

        internal Documents(InventorServerObject server) { this.server = server; }

        /// <summary>Makes a document known to the host, as if it were saved under its FullFileName.</summary>
        public void Add(Document document)
        {
            document.Parent = server;
            items.Add(document);
        }

        public Document Open(string FullFileName, bool OpenVisible = true)
        {
            foreach (var doc in items)
            {
                if (string.Equals(doc.FullFileName, FullFileName, StringComparison.OrdinalIgnoreCase))
                {
                    doc.ReferenceCount++;
                    return doc;
                }
            }
            throw new ArgumentException("Cannot open " + FullFileName + ".");
        }
    }
}
