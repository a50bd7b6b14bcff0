/*
 * Classifies an entity against a boundary entity and keeps the outcome for later reads.
 * CheckContainment resets the state, asks CheckBoundingBoxContainment for a verdict and stores it,
 * and the Entity* properties then report on that last check. Only an inside or outside verdict
 * sets HasAccurateResults. Any other verdict leaves the state at OnBoundary with
 * HasAccurateResults false.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.ExportLayout
{
    public sealed partial class Trimmer : IDisposable
    {
        private bool _trimSucceeded;
        private enum Containment { InsideBoundary, OnBoundary, OutsideBoundary };
        private Containment _containment;
        private DBObjectCollection _trimmedResults;

        /// <summary>
        /// Until CheckContainment runs, a new Trimmer reports the entity as completely inside, with
        /// HasAccurateResults false.
        /// </summary>
        public Trimmer()

        {
            _trimSucceeded = false;
            _containment = Containment.InsideBoundary;
            _trimmedResults = new DBObjectCollection();
        }

        public void CheckContainment(Entity ent, Entity boundary)
        {
            // Clear only empties the collection. Objects it held before are no longer disposed by
            // this Trimmer.
            _trimmedResults.Clear();
            _trimSucceeded = false;
            _containment = Containment.OnBoundary;
            Containment retval = CheckBoundingBoxContainment(ent, boundary);
            if (retval == Containment.OutsideBoundary)
            {
                _trimSucceeded = true;
                _containment = Containment.OutsideBoundary;
            }
            else if (retval == Containment.InsideBoundary)
            {
                _trimSucceeded = true;
                _containment = Containment.InsideBoundary;
            }
        }

        public DBObjectCollection TrimResultObjects
        {
            get { return _trimmedResults; }
        }

        public bool HasAccurateResults
        {
            get { return _trimSucceeded; }
        }

        public bool EntityCompletelyInside
        {
            get { return _containment == Containment.InsideBoundary; }
        }

        public bool EntityOnBoundary
        {
            get { return _containment == Containment.OnBoundary; }
        }

        public bool EntityCompletelyOutside
        {
            get { return _containment == Containment.OutsideBoundary; }
        }

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes each held object, then the collection itself, and nulls the field so a second
        /// Dispose does nothing. After that, TrimResultObjects returns null and CheckContainment
        /// would throw on Clear.
        /// </summary>
        private void DisposeManagedResources()
        {
            if (_trimmedResults != null)
            {
                for (int i = 0; i < _trimmedResults.Count; i++)
                {
                    DBObject obj = _trimmedResults[i];
                    if (obj != null)
                    {
                        obj.Dispose();
                    }
                }
                _trimmedResults.Dispose();
                _trimmedResults = null;
            }
        }
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeManagedResources();
            }
        }

        #endregion

    }
}
