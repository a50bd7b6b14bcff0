// Stand-in for the host CAD program's LayerTableRecord: not the real host.
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class LayerTableRecord : SymbolTableRecord
    {
        private bool isOff, isFrozen, isLocked, isHidden;
        private bool isPlottable = true;
        private Color color = Color.FromColorIndex(ColorMethod.ByAci, 7);
        private string description = "";
        private ObjectId linetypeObjectId;

        /// <summary>A layer name may not be empty nor hold any of &lt; &gt; / \ " : ; ? * , = ` (eInvalidInput).</summary>
        public override string Name
        {
            get => base.Name;
            set
            {
                if (string.IsNullOrWhiteSpace(value) || value.IndexOfAny("<>/\\\":;?*,=`".ToCharArray()) >= 0)
                    throw new Runtime.Exception(Runtime.ErrorStatus.InvalidInput, "eInvalidInput: layer name " + value);
                base.Name = value;
            }
        }

        public bool IsOff { get => isOff; set { AssertWriteEnabled(); isOff = value; } }
        public bool IsFrozen { get => isFrozen; set { AssertWriteEnabled(); isFrozen = value; } }
        public bool IsLocked { get => isLocked; set { AssertWriteEnabled(); isLocked = value; } }
        public bool IsHidden { get => isHidden; set { AssertWriteEnabled(); isHidden = value; } }
        public bool IsPlottable { get => isPlottable; set { AssertWriteEnabled(); isPlottable = value; } }
        public Color Color { get => color; set { AssertWriteEnabled(); color = value; } }
        public string Description { get => description; set { AssertWriteEnabled(); description = value ?? ""; } }
        public ObjectId LinetypeObjectId { get => linetypeObjectId; set { AssertWriteEnabled(); linetypeObjectId = value; } }
    }
}
