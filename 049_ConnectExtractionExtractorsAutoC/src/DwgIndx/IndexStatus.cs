using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DwgIndx
{
    /// <summary>The outcome of an index run: its status and the errors met on the way.</summary>
    public class IndexStatus
    {
        public enum IndexStatusCode
        {
            None,
            Property,
            Failed,
        }

        public IndexStatusCode Status { get; set; } = IndexStatusCode.None;
        public List<Exception> Exceptions { get; } = new List<Exception>();
    }
}
