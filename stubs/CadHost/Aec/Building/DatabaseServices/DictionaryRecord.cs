// Stand-in for the building-systems layer's dictionary record (the base of its styles and definitions):
// not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public abstract class DictionaryRecord : Autodesk.Aec.DatabaseServices.DictionaryRecord
    {
        private string description = string.Empty, keynote;

        public string Description { get => description; set { AssertWriteEnabled(); description = value ?? string.Empty; } }

        /// <summary>The style's keynote; reading one that was never set fails with KeyNotFound, as the host does.</summary>
        public string Keynote
        {
            get => keynote ?? throw new Autodesk.AutoCAD.Runtime.Exception(Autodesk.AutoCAD.Runtime.ErrorStatus.KeyNotFound);
            set { AssertWriteEnabled(); keynote = value; }
        }
    }
}
