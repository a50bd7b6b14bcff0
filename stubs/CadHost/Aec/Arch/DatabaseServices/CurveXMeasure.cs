// Stand-in for the host's CurveXMeasure (Autodesk.Aec.Arch.DatabaseServices): not the real host.

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class CurveXMeasure
    {
        public CurveXMeasure() { }
        public CurveXMeasureToType MeasureToType { get; set; }
        public double Distance { get; set; }
    }
}
