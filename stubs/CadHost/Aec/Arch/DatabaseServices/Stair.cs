// Stand-in for the host's Stair (Autodesk.Aec.Arch.DatabaseServices): not the real host. It keeps the counts the
// ribbon reads (drawing text: "Stair BodyModifierCount=1 InterferencesCount=2").
using System.Collections.Generic;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    /// <summary>
    /// Stair data kept as plain fields, each setter calling AssertWriteEnabled first; the
    /// landing-body list starts empty and no member here adds to it.
    /// </summary>
    public class Stair : Autodesk.Aec.DatabaseServices.Geo
    {
        public Stair() { }
        private bool m_allowRisersInLandingArea;
        public bool AllowRisersInLandingArea { get => m_allowRisersInLandingArea; set { AssertWriteEnabled(); m_allowRisersInLandingArea = value; } }
        private StairCalculatorData m_calculatorData = new StairCalculatorData();
        public StairCalculatorData CalculatorData { get => m_calculatorData; set { AssertWriteEnabled(); m_calculatorData = value; } }
        private StairCreator m_creator;
        public StairCreator Creator { get => m_creator; set { AssertWriteEnabled(); m_creator = value; } }
        private readonly List<Autodesk.Aec.Modeler.Body> m_landingBodies = new List<Autodesk.Aec.Modeler.Body>();
        public int LandingBodyCount => m_landingBodies.Count;
        public Autodesk.Aec.Modeler.Body LandingBodyAt(int index) => m_landingBodies[index];
        private int m_bodyModifierCount, m_interferencesCount;
        public int BodyModifierCount { get => m_bodyModifierCount; set { AssertWriteEnabled(); m_bodyModifierCount = value; } }
        public int InterferencesCount { get => m_interferencesCount; set { AssertWriteEnabled(); m_interferencesCount = value; } }
    }
}
