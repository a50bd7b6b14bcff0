// Stand-in for the host's StairStyle (Autodesk.Aec.Arch.DatabaseServices): not the real host.
using System;
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    /// <summary>
    /// Stair style settings kept as plain fields; each setter calls AssertWriteEnabled before
    /// storing.
    /// </summary>
    public class StairStyle : AcDb.DBObject
    {
        public StairStyle() { }
        private bool m_allowRisersInLandingArea;
        public bool AllowRisersInLandingArea { get => m_allowRisersInLandingArea; set { AssertWriteEnabled(); m_allowRisersInLandingArea = value; } }
        private StairStyleFlags m_flags;
        public StairStyleFlags Flags { get => m_flags; set { AssertWriteEnabled(); m_flags = value; } }
    }
}
