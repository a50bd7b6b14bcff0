namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// The base class to descript a property:
    /// A property can descript if the type is string-like, a collection, a list or a custitem.
    /// </summary>
    public abstract class ObjectProps
    {
        /// <summary>
        /// Set once by a constructor and exposed read-only; it may be null, and the compare classes
        /// handle that.
        /// </summary>
        private object m_obj;

        public abstract string GetBriefString();

        public object TheObject
        {
            get { return m_obj; }
        }

        public string Name { get; set; }
        public ObjectProps(string name, object obj)
        {
            m_obj = obj;
            this.Name = name;
        }

        /// <summary>
        /// Used for root objects with no member name; the name is empty rather than null, so report
        /// attributes stay valid.
        /// </summary>
        public ObjectProps(object obj)
        {
            m_obj = obj;
            this.Name = "";
        }
    }
}
