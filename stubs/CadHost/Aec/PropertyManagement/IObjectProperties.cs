// Stand-in for the host's property framework (IObjectProperties): not the real host.
using System.Collections;

namespace Autodesk.Aec.PropertyManagement
{
    /// <summary>The properties of one object: its descriptors and the values read for them.</summary>
    public interface IObjectProperties
    {
        object TargetObject { get; set; }
        string Name { get; }
        IObjectProperties Parent { get; }
        ArrayList PropertyDescriptors { get; set; }
        void collectPropertyDescriptors();
        bool collectValues();
        object getValue(IPropertyDescriptor descriptor);
    }
}
