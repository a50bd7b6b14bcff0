// Stand-in for the host CAD program's command-line search pair: not the real host.
namespace Autodesk.AutoCAD.ViewModel.CommandLine
{
    public class NameValuePair
    {
        public NameValuePair(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public object Value { get; }
    }
}
