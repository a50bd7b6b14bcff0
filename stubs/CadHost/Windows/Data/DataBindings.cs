// Stand-in for the host's UI data bindings root (Application.UIBindings): not the real host.
namespace Autodesk.AutoCAD.Windows.Data
{
    public class DataBindings
    {
        internal DataBindings() { }

        public BindingCollections Collections { get; } = new BindingCollections();

        public SystemVariables SystemVariables { get; } = new SystemVariables();

        /// <summary>Returned by a converter's ConvertBack to leave the bound value as it is.</summary>
        public static readonly object DoNothing = new object();
    }
}
