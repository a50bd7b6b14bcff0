/*
 * Wraps a native class iterator created through Module1. Instances come only from NewIterator,
 * because the constructor is private. The native object is released only by an explicit call to
 * DeleteIterator.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.ExportLayout.Wrappers
{
    public sealed class ClassIterator
    {
        [Flags]
        public enum Flags
        {
            AllClasses = 1,
            CustomClasses = 2,
            ProxyClasses = 4,
        }

        private unsafe AcDbClassIterator* _unmgdClassIter;

        public static ClassIterator NewIterator()
        {
            return new ClassIterator();
        }

        /// <summary>
        /// A null iterator is ignored. The pointer is not cleared after deletion.
        /// </summary>
        public static unsafe void DeleteIterator(ClassIterator iter)
        {
            if (iter != null)
            {
                Module1.DeleteClassIterator(iter._unmgdClassIter);
            }
        }

        private unsafe ClassIterator()
        {
            _unmgdClassIter = Module1.NewClassIterator();
            GC.KeepAlive(this);
        }
    }
}
