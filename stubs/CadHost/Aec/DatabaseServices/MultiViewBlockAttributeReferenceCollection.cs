// Stand-in for the host's MultiViewBlockAttributeReferenceCollection (Autodesk.Aec.DatabaseServices): not the real host.
using System;
using System.Collections.Generic;

namespace Autodesk.Aec.DatabaseServices
{
    public class MultiViewBlockAttributeReferenceCollection : List<MultiViewBlockAttributeReference>
    {
        public MultiViewBlockAttributeReferenceCollection() { }
    }
}
