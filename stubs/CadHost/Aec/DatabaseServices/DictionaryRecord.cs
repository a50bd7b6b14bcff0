// Stand-in for the building-design layer's dictionary record (a style or definition): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class DictionaryRecord : DBObject
    {
        private string alternateName;

        /// <summary>The record's key in its owner dictionary.</summary>
        public string Name
        {
            get
            {
                var owner = OwnerId.IsValid ? Database.Lookup(OwnerId.Handle.Value) as DBDictionary : null;
                return owner != null && owner.Contains(ObjectId) ? owner.NameAt(ObjectId) : "";
            }
        }

        /// <summary>Display name, when it differs from the key.</summary>
        public string AlternateName { get => alternateName; set { AssertWriteEnabled(); alternateName = value; } }
    }
}
