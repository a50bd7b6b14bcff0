// Stand-in for the host's property framework (ClassValidator): not the real host.
using System;

namespace Autodesk.Aec.PropertyManagement
{
    public static class ClassValidator
    {
        public static bool isDerivedFrom(object obj, Type type) => obj != null && type != null && type.IsInstanceOfType(obj);
    }
}
