// Stand-in for the host's WallModifier (Autodesk.Aec.Arch.DatabaseServices): not the real host.

namespace Autodesk.Aec.Arch.DatabaseServices
{
    /// <summary>
    /// Keeps start and end elevations and an X position, new by default; setters need write access.
    /// </summary>
    public class WallModifier : Autodesk.Aec.DatabaseServices.ImpObject
    {
        public WallModifier() { }
        private Autodesk.Aec.DatabaseServices.FormulaDouble m_startElevation = new Autodesk.Aec.DatabaseServices.FormulaDouble();
        public Autodesk.Aec.DatabaseServices.FormulaDouble StartElevation { get => m_startElevation; set { AssertWriteEnabled(); m_startElevation = value; } }
        private Autodesk.Aec.DatabaseServices.FormulaDouble m_endElevation = new Autodesk.Aec.DatabaseServices.FormulaDouble();
        public Autodesk.Aec.DatabaseServices.FormulaDouble EndElevation { get => m_endElevation; set { AssertWriteEnabled(); m_endElevation = value; } }
        private CurveXMeasure m_xPosition = new CurveXMeasure();
        public CurveXMeasure XPosition { get => m_xPosition; set { AssertWriteEnabled(); m_xPosition = value; } }
    }
}
