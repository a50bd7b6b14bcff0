// Stand-in for the host's common properties of the bound selection: not the real host. A property by name.
namespace Autodesk.AutoCAD.Windows.Data
{
    public class CommonProperties
    {
        private readonly Selection selection;

        internal CommonProperties(Selection selection) { this.selection = selection; }

        /// <summary>The property of the selected objects with this name; null when the first selected object has none.</summary>
        public CommonProperty this[string name]
        {
            get
            {
                var property = new CommonProperty(selection, name);
                return property.Exists() ? property : null;
            }
        }
    }
}
