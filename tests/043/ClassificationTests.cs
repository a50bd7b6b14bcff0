/*
 * Checks how the IFC export chooses an element kind from a part's classifications, using the MEP
 * object factory on a drawing with classification and style dictionaries. Kind builds the
 * factory's export object for a handle inside its own transaction and returns its resource name.
 * The second test reads a heater's predefined type under IFC4. It clears a static lookup table and
 * sets the schema, then restores both afterwards so later tests see IFC2X3 again.
 */
using System.Reflection;
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.Aec.Ifc.Interop;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using CadHost;
using Xunit;

namespace Tests.P043
{
    public class ClassificationTests
    {
        // Classification records: the export reads the one of system IfcMEPTypeClassification, on the part
        // first, else on its style; "Type.PREDEFINED" names a type, "Entity.[...]" an element kind.
        private const string Drawing =
            "5 DBDictionary Key=*NOD\n" +
            "6 DBDictionary Owner=5 Key=CLASSIFICATIONS\n" +
            "7 DBDictionary Owner=5 Key=STYLES\n" +
            "10 Classification Owner=6 Key=IfcPumpType.CIRCULATOR OwningSystemName=IfcMEPTypeClassification\n" +
            "11 Classification Owner=6 Key=IfcElectricDistributionPoint.[SWITCHBOARD] OwningSystemName=IfcMEPTypeClassification\n" +
            "12 Classification Owner=6 Key=IfcFanType.AXIAL OwningSystemName=Uniformat\n" +
            "13 Classification Owner=6 Key=Nonsense.X OwningSystemName=IfcMEPTypeClassification\n" +
            "20 MultiViewPartStyle Owner=7 Key=Board Classifications=11\n" +
            "30 MultiViewPart StartPoint=0,0,0 EndPoint=1,0,0 Classifications=12,10\n" +
            "31 MultiViewPart StartPoint=5,0,0 EndPoint=6,0,0 StyleId=20\n" +
            "32 MultiViewPart StartPoint=9,0,0 EndPoint=9,1,0 Classifications=12\n" +
            "33 MultiViewPart StartPoint=9,5,0 EndPoint=9,6,0 Classifications=13\n";

        /// <summary>
        /// The value is returned inside the using block, so the transaction ends only after ResName
        /// has been read.
        /// </summary>
        private static string Kind(long handle)
        {
            var id = Host.Database.GetObjectId(false, new Handle(handle), 0);
            var tm = Host.Database.TransactionManager;
            using (tm.StartTransaction())
                return ((OpBldSrvMember)OpMepObjectFactory.GetInstance().CreateObject(id, Matrix3d.Identity, tm, null)).ResName;
        }

        [Fact]
        public void The_classification_decides_the_exported_element_kind()
        {
            Host.Reset();
            Host.OpenDrawingText(Drawing);
            // Part 30 lists a Uniformat record before the pump. That record is skipped because its
            // system is not IfcMEPTypeClassification.
            Assert.Equal("FlowMovingDevice", Kind(0x30));          // a type: pump -> flow moving device
            Assert.Equal("ElectricDistributionPoint", Kind(0x31)); // from the style: an element kind
            Assert.Equal("BuildingElementProxy", Kind(0x32));      // no classification of that system
            Assert.Equal("BuildingElementProxy", Kind(0x33));      // a name that is no IFC type

            // The pump's framework object is a flow moving device too.
            var tm = Host.Database.TransactionManager;
            using (tm.StartTransaction())
            {
                var part = OpMepObjectFactory.GetInstance().CreateObject(Host.Database.GetObjectId(false, new Handle(0x30), 0), Matrix3d.Identity, tm, null);
                // createFwObject is non-public, so it is found by reflection on the runtime type
                // and called with an id and a name.
                var create = part.GetType().GetMethod("createFwObject", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.IsType<FwFlowMovingDevice>(create.Invoke(part, new object[] { "id", "pump" }));
            }
        }

        [Fact]
        public void Under_IFC4_the_heater_key_names_the_free_standing_electric_heater()
        {
            // The appliance keys are read into a table once, under the schema of that time: start it afresh.
            var table = (System.Collections.IDictionary)typeof(OpMepObjectFactory).Assembly.GetType("Autodesk.Aec.Ifc.Interop.OpMultiViewPartBase")
                .GetField("ElectricApplianceTypePredefinedEnum", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Emptying the static table makes its next read fill it again under the schema that is
            // set next.
            table.Clear();
            // The schema lives on a shared singleton. The finally block puts IFC2X3 back even when
            // an assertion fails.
            OpObjectConfigManager.GetInstance().Schema = "IFC4";
            try
            {
                Host.Reset();
                Host.OpenDrawingText(Drawing +
                    "14 Classification Owner=6 Key=IfcElectricApplianceType.FREESTANDINGELECTRICHEATER OwningSystemName=IfcMEPTypeClassification\n" +
                    "15 Classification Owner=6 Key=IfcElectricApplianceType.TELEPHONE OwningSystemName=IfcMEPTypeClassification\n" +
                    "40 MultiViewPart StartPoint=0,9,0 EndPoint=1,9,0 StyleId=20 Classifications=14\n" +
                    "41 MultiViewPart StartPoint=5,9,0 EndPoint=6,9,0 StyleId=20 Classifications=15\n");
                var tm = Host.Database.TransactionManager;
                // Each call opens its own transaction, builds the export object for the handle and
                // reads the predefined type of its standard framework style.
                System.Func<long, FwIfcElectricApplianceTypeEnumVal> predefined = h =>
                {
                    using (tm.StartTransaction())
                        return ((FwElectricApplianceType)((OpBldSrvMember)OpMepObjectFactory.GetInstance().CreateObject(
                            Host.Database.GetObjectId(false, new Handle(h), 0), Matrix3d.Identity, tm, null)).CreateStandardFwStyle()).PredefinedType;
                };
                // Parts 40 and 41 also carry the distribution-point record of style 20, but their
                // own classification is read first.
                Assert.Equal(FwIfcElectricApplianceTypeEnumVal.kIfcFREESTANDINGELECTRICHEATER, predefined(0x40));
                Assert.Equal(default(FwIfcElectricApplianceTypeEnumVal), predefined(0x41)); // no IFC4 value: the parse fails
            }
            finally { OpObjectConfigManager.GetInstance().Schema = "IFC2X3"; table.Clear(); }
        }
    }
}
