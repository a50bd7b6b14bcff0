/*
 * Carries the settings of a list: four flags that choose where it applies and whether individual
 * values may vary, plus its string items. The virtual Retrieve and Generate do nothing here and
 * are left for derived types to fill in.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwListDefinition
    {
        private bool m_applyToManualPropertyDefinition;
        private bool m_applyToSpaceNames;
        private bool m_applyToZoneNames;

        private bool m_allowIndividualVary;
        private IList<string> m_items;

        public FwListDefinition() { }

        public FwListDefinition(ref string name) { }

        public virtual void Retrieve() { }

        public virtual void Generate() { }

        public bool ApplyToManualPropertyDefinition { [return: MarshalAs(UnmanagedType.U1)] get => m_applyToManualPropertyDefinition; [param: MarshalAs(UnmanagedType.U1)] set => m_applyToManualPropertyDefinition = value; }
        public bool ApplyToSpaceNames { [return: MarshalAs(UnmanagedType.U1)] get => m_applyToSpaceNames; [param: MarshalAs(UnmanagedType.U1)] set => m_applyToSpaceNames = value; }
        public bool ApplyToZoneNames { [return: MarshalAs(UnmanagedType.U1)] get => m_applyToZoneNames; [param: MarshalAs(UnmanagedType.U1)] set => m_applyToZoneNames = value; }
        public bool AllowIndividualVary { [return: MarshalAs(UnmanagedType.U1)] get => m_allowIndividualVary; [param: MarshalAs(UnmanagedType.U1)] set => m_allowIndividualVary = value; }
        /// <summary>
        /// Items is null until assigned. The setter keeps the caller's list object itself, so later
        /// edits to that list show through here.
        /// </summary>
        public IList<string> Items { get => m_items; set => m_items = value; }
    }
}
