/*
 * Abstract base for style or type objects: it holds text attributes such as tag, key note and
 * applicable occurrence, a boundary flag, and a list of FwRepresentationMap objects that it owns.
 * Generate reaches FwObjectBase.Generate only when HasOdHandle reports a native handle, and
 * AppendObject passes each child to GenerateDecomposition with this object as the parent. On
 * explicit disposal the maps are disposed and the list cleared before FwObjectBase cleans up.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public abstract class FwStyleBase : FwObjectBase
    {
        private IList<FwRepresentationMap> m_representationMaps;
        /// <summary>
        /// m_keyNote and m_notes are not set in either constructor, so they read as null until
        /// assigned.
        /// </summary>
        private string m_keyNote;
        private string m_notes;
        private bool m_isBoundaryForSpaces;
        private string m_applicableOccurrence;
        private string m_tag;
        private string m_elementType;
        private bool m_alreadyDisposed;

       /// <summary>
       /// An object without a native handle skips generation without error.
       /// </summary>
       public override void Generate() {
            if(HasOdHandle()){
                base.Generate();
            }            
        }
        
        internal override void AppendObject(FwObjectBase childObject)
        {
            GenerateDecomposition(this, childObject);
        }

        /// <summary>
        /// Declared without override, so it hides FwObjectBase.Name: the trimming below applies
        /// only to callers holding an FwStyleBase or subclass reference, while code typed as
        /// FwObjectBase uses the base property directly.
        /// </summary>
        public string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                // Null or empty becomes an empty string; any other value is stored trimmed, so "
                // Wall  " is stored as "Wall" and "   " as an empty string.
                if (String.IsNullOrEmpty(value))
                {
                    base.Name = "";
                    return;
                }

                base.Name = value.Trim();
                GC.KeepAlive(this);
            }
        }

        public string ApplicableOccurrence
        {
            get
            {
                return m_applicableOccurrence;

            }
            set
            {
                m_applicableOccurrence = value;
            }
        }

        public string Tag
        {
            get
            {
                return m_tag;

            }
            set
            {
                m_tag = value;
            }
        }

        public string ElementType
        {
            get
            {
                return m_elementType;

            }
            set
            {
                m_elementType = value;
            }
        }
        

        public IList<FwRepresentationMap> RepresentationMaps
        {
            get
            {
                return m_representationMaps;
            }
        }

        /// <summary>Adds a representation map (the shared shape of the type's instances).</summary>
        public void AddRepresentationMap(FwRepresentationMap map)
        {
            // The map is stored as given and disposed together with this object, so the caller
            // hands over ownership.
            m_representationMaps.Add(map);
        }

        public string KeyNote
        {
            get
            {
                return m_keyNote;
            }
            set
            {
                m_keyNote = value;
            }
        }

        public string Notes
        {
            get
            {


                return m_notes;
            }
            set
            {
                m_notes = value;
            }
        }

        public bool IsBoundaryForAutomaticSpaces
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_isBoundaryForSpaces;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_isBoundaryForSpaces = value;
            }
        }

        protected unsafe FwStyleBase(OdDAIObjectId* hOdType)
          : base(hOdType)
        {
            bool constructed = false;
            try
            {
                m_representationMaps = (IList<FwRepresentationMap>)new List<FwRepresentationMap>();
                // Goes through the Name property, so the base name starts as an empty string.
                Name = string.Empty;
                string string_ = string.Empty;
                this.m_tag = string_;
                string string_1 = string.Empty;
                this.m_applicableOccurrence = string_1;
                string string_2 = string.Empty;
                this.m_elementType = string_2;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Has no base initializer, so FwObjectBase's parameterless constructor runs first.
        /// </summary>
        protected FwStyleBase(ref string name)
        {
            this.m_alreadyDisposed = false;
            bool constructed = false;
            try
            {
                this.m_representationMaps = (IList<FwRepresentationMap>)new List<FwRepresentationMap>();
                // Assigns base.Name directly, bypassing this class's Name setter, so its trimming
                // and null handling do not apply here.
                base.Name = name;
                string string_ = string.Empty;
                this.m_tag = string_;
                string string_1 = string.Empty;
                this.m_applicableOccurrence = string_1;
                string string_2 = string.Empty;
                this.m_elementType = string_2;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    base.Dispose(true);
            }
        }

        private void Initialize()
        {
            m_representationMaps = new List<FwRepresentationMap>();
        }

        private void Destroy()
        {
            // After the non-null maps are disposed the list is cleared but kept, so
            // RepresentationMaps still returns a usable empty list after disposal.
            IList<FwRepresentationMap> fwRepresentationMaps = m_representationMaps;
            if (fwRepresentationMaps != null)
            {
                if (fwRepresentationMaps.Count > 0)
                {
                    using (IEnumerator<FwRepresentationMap> enumerator = m_representationMaps.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            FwRepresentationMap current = enumerator.Current;
                            if (current != null)
                            {
                                ((IDisposable)current).Dispose();
                            }
                        }
                    }
                }
                m_representationMaps.Clear();
            }

            GC.KeepAlive(this);
        }

        private void Dispose_implementation()
        {
            // Guard so Destroy does not dispose the same maps twice.
            if (m_alreadyDisposed)
                return;
            Destroy();
            m_alreadyDisposed = true;
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
          
            if (disposing)
            {
                try
                {
                    this.Dispose_implementation();
                }
                finally
                {
                    // Runs in finally so the base part is released even if disposing a map throws.
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path does not touch the maps, which may already have been
                // collected.
                base.Dispose(false);
            }
        }
    }
}
