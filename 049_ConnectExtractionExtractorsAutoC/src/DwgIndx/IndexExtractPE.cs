using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.DwgIndx
{
    /// <summary>An extractor that a class of objects registers to give its own index data.</summary>
    public abstract class IndexExtractPE
    {
        private static readonly Dictionary<Type, IndexExtractPE> s_extractors = new Dictionary<Type, IndexExtractPE>();

        public static void Register(Type objectClass, IndexExtractPE extractor) { s_extractors[objectClass] = extractor; }

        public static void Unregister(Type objectClass) { s_extractors.Remove(objectClass); }

        /// <summary>The extractor registered for the object's class or its nearest base class; else null.</summary>
        public static IndexExtractPE GetExtractPE(DBObject obj)
        {
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
                if (s_extractors.TryGetValue(t, out var extractor)) return extractor;
            return null;
        }

        public abstract List<IndexObjectProperty> ExtractIndexData(DBObject obj, string elementId);

        /// <summary>Whether the generic entity properties are indexed beside this extractor's.</summary>
        public virtual bool WantsUbiquityProperties => true;

        public static bool WantUbiquityProperties(DBObject obj)
        {
            IndexExtractPE extractor = GetExtractPE(obj);
            return extractor == null || extractor.WantsUbiquityProperties;
        }
    }
}
