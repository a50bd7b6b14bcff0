// Stand-in for the host CAD program's dynamic property of a block reference: not the real host. A named value
// that the insert keeps; setting it needs the insert open for write.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class DynamicBlockReferenceProperty
    {
        private readonly BlockReference owner;
        private readonly int index;

        internal DynamicBlockReferenceProperty(BlockReference owner, int index)
        {
            this.owner = owner;
            this.index = index;
        }

        public string PropertyName => owner.DynamicPropertyName(index);
        public object Value { get => owner.GetDynamicValue(index); set => owner.SetDynamicValue(index, value); }
    }
}
