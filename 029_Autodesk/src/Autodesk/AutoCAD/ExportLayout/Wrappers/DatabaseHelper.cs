/*
 * Reads and writes a few per-database settings through Module1 on the native database behind a
 * managed Database, and decides whether an object counts as custom. An instance borrows the native
 * pointer at construction. Each setter passes the returned status to Interop.Check, while getters
 * return the raw value. IsCustomObject requires DBObject.IsCustomObject to agree, then rejects
 * classes on a fixed exclusion list by class name or application name.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.ExportLayout.Wrappers
{
    using Interop = Autodesk.AutoCAD.Runtime.Interop;

    public sealed unsafe class DatabaseHelper
    {
        /// <summary>
        /// A null database throws ArgumentNullException. The pointer is taken once, so the helper
        /// is only valid while the wrapped Database's native object exists.
        /// </summary>
        public DatabaseHelper(Database db)
        {
            if (db == null)
            {
                throw new ArgumentNullException();
            }
            _acdbDatabase = (AcDbDatabase*)db.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// The public int is narrowed to short on set. In an unchecked context, 70000 is therefore
        /// stored as 4464. PreviewType behaves the same way.
        /// </summary>
        public int CDynDisplayMode
        {
            get
            {
                short ret = Module1.GetCDynDisplayMode(_acdbDatabase);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                Interop.Check((int)Module1.SetCDynDisplayMode(_acdbDatabase, (short)value));
                GC.KeepAlive(this);
            }
        }

        public bool GeoMarkerVisibility
        {
            get
            {
                bool ret = Module1.GetGeoMarkerVisibility(_acdbDatabase);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                Interop.Check((int)Module1.SetGeoMarkerVisibility(_acdbDatabase, value));
                GC.KeepAlive(this);
            }
        }

        public double Mleaderscale
        {
            get
            {
                double ret = Module1.GetMleaderscale(_acdbDatabase);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                Interop.Check((int)Module1.SetMleaderscale(_acdbDatabase, value));
                GC.KeepAlive(this);
            }
        }

        public int PreviewType
        {
            get
            {
                short ret = Module1.GetPreviewType(_acdbDatabase);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                Interop.Check((int)Module1.SetPreviewType(_acdbDatabase, (short)value));
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This static counterpart throws on a null Database and does nothing when the native
        /// pointer is null.
        /// </summary>
        public static void SetPlotStyleMode(Database mgdb, bool value)
        {
            if (mgdb == null)
            {
                throw new ArgumentNullException();
            }
            AcDbDatabase* pDb = (AcDbDatabase*)mgdb.UnmanagedObject.ToPointer();
            if (pDb != null)
            {
                Interop.Check((int)Module1.acdbSetPlotStyleMode(pDb, value));
            }
        }

        /// <summary>
        /// Returns false at once for anything DBObject.IsCustomObject rejects, so the name list is
        /// consulted only for custom objects.
        /// </summary>
        public static bool IsCustomObject(ObjectId objId)
        {
            if (!DBObject.IsCustomObject(objId))
            {
                return false;
            }
            RXClass rxclass = objId.ObjectClass;
            string appName = rxclass.AppName;
            string className = rxclass.Name;

            return Wrappers.DatabaseHelper.IsCustomClassName(appName, className);
        }

        private unsafe AcDbDatabase* GetDatabaseImpObj(Database mgdb)
        {
            return (AcDbDatabase*)mgdb.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// The exact-name tests ignore case and check the class name first, then the application
        /// name. The last test is a case-sensitive prefix match whose prefix begins with a quote
        /// character. Any name not matched returns true.
        /// </summary>
        private static bool IsCustomClassName(string appName, string className)
        {
            if (String.Compare(className, "AcDbDimAssoc", true) == 0)
            {
                return false;
            }
            if (String.Compare(className, "AcDbMPolygon", true) == 0)
            {
                return false;
            }
            if (String.Compare(appName, "ObjectDBX Classes", true) == 0)
            {
                return false;
            }
            if (String.Compare(appName, "ACDB_MLEADERSTYLE_CLASS", true) == 0)
            {
                return false;
            }
            if (String.Compare(appName, "ACDB_MLEADER_CLASS", true) == 0)
            {
                return false;
            }
            if (String.Compare(appName, "ISM", true) == 0)
            {
                return false;
            }
            if (String.Compare(appName, "EXAC_ESW", true) == 0)
            {
                return false;
            }
            if (String.Compare(appName, "ATEXT|AutoCAD Express Tool|expresstools@autodesk.com", true) == 0)
            {
                return false;
            }
            if (String.Compare(appName, "RText|AutoCAD Express Tool|expresstools@autodesk.com", true) == 0)
            {
                return false;
            }
            if (appName.StartsWith("\"WipeOut|"))
            {
                return false;
            }
            return true;
        }

        private unsafe AcDbDatabase* _acdbDatabase; // do not dispose object
    }
}
