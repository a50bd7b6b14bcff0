// Stand-in for the host CAD program's runtime class dictionary: not the real host. It knows the runtime class
// of each database object class loaded in the session (RXClass.Name, e.g. "AcDbLine").
using System;
using System.Linq;

namespace Autodesk.AutoCAD.Runtime
{
    public class Dictionary
    {
        internal Dictionary() { }

        /// <summary>The entry of that name: the runtime class, or null when no loaded class has it.</summary>
        public object At(string entryName)
        {
            if (string.IsNullOrEmpty(entryName)) return null;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); }
                catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                catch { continue; }
                foreach (var t in types)
                {
                    bool isDbObject;
                    try { isDbObject = typeof(Autodesk.AutoCAD.DatabaseServices.DBObject).IsAssignableFrom(t); }
                    catch (TypeLoadException) { continue; }
                    if (isDbObject && RXClass.GetClass(t).Name == entryName) return RXClass.GetClass(t);
                }
            }
            return null;
        }
    }
}
