// Stand-in for the host's DatabaseSummaryInfo (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>The drawing's summary information.</summary>
    public class DatabaseSummaryInfo
    {
        /// <summary>
        /// Settable in this stub, unlike the host, whose summary info is read-only and changed
        /// through DatabaseSummaryInfoBuilder.
        /// </summary>
        public string Title { get; set; } = "";
        public string Subject { get; set; } = "";
        public string Author { get; set; } = "";
        public string Keywords { get; set; } = "";
        public string Comments { get; set; } = "";
        public string LastSavedBy { get; set; } = "";
        public string RevisionNumber { get; set; } = "";
        public string HyperlinkBase { get; set; } = "";
    public Hashtable CustomPropertyTable { get; } = new Hashtable();
    public IDictionaryEnumerator CustomProperties => CustomPropertyTable.GetEnumerator();
    }
}
