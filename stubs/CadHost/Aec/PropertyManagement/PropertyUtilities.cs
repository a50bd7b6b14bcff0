// Stand-in for the host's property framework (PropertyUtilities): not the real host. Transaction
// helpers over the drawing's transaction manager and plain object/type helpers.
using System;
using System.Collections;
using Autodesk.AutoCAD.DatabaseServices;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;

namespace Autodesk.Aec.PropertyManagement
{
    public static class PropertyUtilities
    {
        private static readonly Hashtable s_classDescriptors = new Hashtable();

        public static TransactionManager getTransactionManager(ObjectId id)
        {
            Database db = id.Database ?? HostApplicationServices.WorkingDatabase;
            return db.TransactionManager;
        }

        public static Transaction startTransaction(TransactionManager tm) => tm.StartTransaction();

        public static DBObject getObject(ObjectId id, TransactionManager tm) => id.IsNull ? null : tm.GetObject(id, OpenMode.ForRead, false, false);

        public static void commit(Transaction tr) { if (tr != null) tr.Commit(); }

        public static void abort(Transaction tr) { if (tr != null) tr.Abort(); }

        public static void dispose(Transaction tr) { if (tr != null) tr.Dispose(); }

        /// <summary>Objects opened through a transaction are closed by it; other disposable helpers
        /// (enumerators, collections) are disposed.</summary>
        public static void disposeOfObject(object obj)
        {
            if (obj is IDisposable disposable && !(obj is DBObject)) disposable.Dispose();
        }

        public static bool isObjectId(object obj) => obj is ObjectId;

        public static bool isAecObjectId(object obj) => obj is Autodesk.Aec.DatabaseServices.ObjectId;

        public static Autodesk.Aec.DatabaseServices.ObjectId asAecObjectId(ObjectId id) => new Autodesk.Aec.DatabaseServices.ObjectId(id);

        /// <summary>The drawing id of an id, an AEC id or a drawing object; else Null.</summary>
        public static ObjectId getObjectId(object obj)
        {
            if (obj is ObjectId id) return id;
            if (obj is Autodesk.Aec.DatabaseServices.ObjectId aecId) return aecId.Id;
            if (obj is DBObject dbObj) return dbObj.ObjectId;
            return ObjectId.Null;
        }

        /// <summary>The type of the object (for an id: of the object it names).</summary>
        public static Type getType(object obj)
        {
            if (obj == null) return null;
            ObjectId id = obj is ObjectId || obj is Autodesk.Aec.DatabaseServices.ObjectId ? getObjectId(obj) : ObjectId.Null;
            if (id.IsNull) return obj.GetType();
            return id.Database.Lookup(id.Handle.Value)?.GetType();
        }

        /// <summary>The name of the style (or any named object) that the id names; "" for none.</summary>
        public static string getStyleName(ObjectId id)
        {
            if (id.IsNull || !id.IsValid) return "";
            DBObject obj = id.Database.Lookup(id.Handle.Value);
            System.Reflection.PropertyInfo name = obj.GetType().GetProperty("Name");
            return name == null ? "" : (string)name.GetValue(obj, null);
        }

        public static ClassDescriptor loadClassDescriptor(Type type)
        {
            ClassDescriptor cd = (ClassDescriptor)s_classDescriptors[type];
            if (cd == null)
            {
                cd = new ClassDescriptor(type);
                s_classDescriptors[type] = cd;
            }
            return cd;
        }

        public static bool valuesAreEqual(object value1, object value2) => Equals(value1, value2);

        public static bool valuesAreEqual(object value1, object value2, IPropertyDescriptor descriptor)
        {
            if (value1 is string s1 && value2 is string s2 && descriptor is PropertyDescriptor d && d.CompareType == CompareType.CaseInsensitive)
                return string.Equals(s1, s2, StringComparison.OrdinalIgnoreCase);
            return Equals(value1, value2);
        }

        public static bool exceptionlessArePropertiesEquivalent(IPropertyProvider provider)
        {
            try { return provider.arePropertiesEquivalent(); }
            catch (Exception) { return false; }
        }
    }
}
