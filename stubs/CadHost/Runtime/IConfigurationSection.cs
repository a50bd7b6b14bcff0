// Stand-in for the host CAD program's IConfigurationSection (a profile section): not the real host.
namespace Autodesk.AutoCAD.Runtime
{
    public interface IConfigurationSection
    {
        string Name { get; }
        bool ContainsSubsection(string name);
        IConfigurationSection OpenSubsection(string name);
        IConfigurationSection CreateSubsection(string name);
        void DeleteSubsection(string name);
        bool ContainsProperty(string name);
        object ReadProperty(string name, object defaultValue);
        void WriteProperty(string name, object value);
        void DeleteProperty(string name);
    }
}
