/*
 * Pairs a registry value's name and data with the file paths gathered for it.
 */
using System.Collections.Specialized;

namespace Autodesk.AutoCAD.CustomMigrator
{
    internal class RegValuePair
    {
        public string Name { get; internal set; }
        public object Value { get; internal set; }

        public StringCollection Files { get; private set; }

        internal RegValuePair()
        {
            Files = new StringCollection();
        }


        /// <summary>
        /// Chains to the parameterless constructor so that Files exists before any paths are added.
        /// </summary>
        public RegValuePair(string name, object value)
            : this()
        {
            Name = name;
            Value = value;
        }
    }
}
