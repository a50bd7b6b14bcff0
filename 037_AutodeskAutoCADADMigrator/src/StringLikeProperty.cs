namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// A property whose value is compared by its string form (strings, numbers, enums, ...).
    /// </summary>
    public class StringLikeProperty : ObjectProps
    {
        public StringLikeProperty(string name, object obj)
            : base(name, obj)
        {
        }

        public StringLikeProperty(object obj)
            : base(obj)
        {
        }

        public override string GetBriefString()
        {
            return this.ToString();
        }

        public override string ToString()
        {
            return TheObject == null ? "" : TheObject.ToString();
        }
    }
}
