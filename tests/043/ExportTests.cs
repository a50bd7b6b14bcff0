/*
 * Checks the IFC export of MEP objects through the IFCEXPORT command and through the MEP object
 * factory directly. The drawing holds two joined ducts, a separate fitting, a duct system, styles
 * and a property set definition. Open resets the Host, opens that drawing plus any extra lines,
 * and loads the export command and factory assemblies. The tests cover the run's report and
 * collected connections, the factory's export class and sort order, the mapping of a style's
 * predefined type text, and a second export after the schema is switched to IFC4 and later set
 * back to IFC2X3.
 */
using System.Linq;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.Aec.Ifc.Interop;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using CadHost;
using Xunit;

namespace Tests.P043
{
    public class ExportTests
    {
        // Two ducts joined at 10,0,0, a fitting apart, one duct system; styles and a property set definition.
        private const string Drawing =
            "5 DBDictionary Key=*NOD\n" +
            "6 DBDictionary Owner=5 Key=SYSTEMS\n" +
            "7 DBDictionary Owner=5 Key=STYLES\n" +
            "8 DBDictionary Owner=5 Key=AEC_PROPERTY_SET_DEFS\n" +
            "9 PropertySetDefinition Owner=8 Key=IfcDuctSegmentType\n" +
            "20 DuctSystemDefinition Owner=6 Key=Supply\n" +
            "21 SegmentStyle Owner=7 Key=Standard ProfileDefinitionId=22 IfcDuctSegmentType.PredefinedType=FLEXIBLESEGMENT\n" +
            "22 ProfileDefinition ProfileShape=Round NominalWidth=1\n" +
            "23 DuctFittingStyle Owner=7 Key=Elbow Type=300\n" +
            "30 Duct StartPoint=0,0,0 EndPoint=10,0,0 SystemId=20 StyleId=21\n" +
            "31 Duct StartPoint=10,0,0 EndPoint=20,0,0 SystemId=20 StyleId=21\n" +
            "32 DuctFitting StartPoint=30,0,0 EndPoint=32,0,0 SystemId=20 StyleId=23\n";

        private static ObjectId Id(long handle) => Host.Database.GetObjectId(false, new Handle(handle), 0);

        private static void Open(string extra = "")
        {
            Host.Reset();
            Host.OpenDrawingText(Drawing + extra);
            Host.Load(typeof(OpExportController).Assembly);
            Host.Load(typeof(OpMepObjectFactory).Assembly);
        }

        [Fact]
        public void IfcExport_runs_the_factory_exports_to_the_native_writer_and_collects_the_connection()
        {
            Open();
            // A unique name in the temp folder keeps separate runs apart.
            string ifc = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "p043-" + System.Guid.NewGuid().ToString("N") + ".ifc");
            var output = Host.Run("IFCEXPORT", ifc);
            System.IO.File.Delete(System.IO.Path.ChangeExtension(ifc, ".log"));
            // Each object gets as far as the framework's native writer, which is absent here, so none is exported.
            Assert.Contains("Export failed: OpDuct 30", output);
            Assert.Contains("Export failed: OpDuct 31", output);
            Assert.Contains("Export failed: OpDuctFitting 32", output);
            Assert.Contains("IFC export: 0 of 3 objects exported", output);
            Assert.Contains("AecIfcFrameworkCpp", output);
            Assert.Equal("Architecture, BuildingServices", OpConfiguration.ExchangeRequirement);
            // Ducts 30 and 31 meet at 10,0,0 and form the only connection. Fitting 32, at 30..32,
            // touches neither duct.
            var conn = OpMapMepConnectivities.GetInstance().Connections.Single();
            // Both sides are sorted by handle, so the test does not depend on which duct is the
            // from end.
            Assert.Equal(new[] { Id(0x30), Id(0x31) }.OrderBy(i => i.Handle.Value), new[] { conn.FromObjectId, conn.ToObjectId }.OrderBy(i => i.Handle.Value));
        }

        [Fact]
        public void Factory_chooses_the_export_class_by_drawing_class_and_sorts_by_kind()
        {
            Open("40 MultiViewPart StartPoint=50,0,0 EndPoint=51,0,0\n41 Line StartPoint=0,0,0 EndPoint=1,0,0\n42 Wire StartPoint=0,5,0 EndPoint=1,5,0\n");
            var factory = OpMepObjectFactory.GetInstance();
            var tm = Host.Database.TransactionManager;
            using (tm.StartTransaction())
            {
                Assert.Equal("OpDuct", factory.CreateObject(Id(0x30), Matrix3d.Identity, tm, null).GetType().Name);
                Assert.Equal("OpDuctFitting", factory.CreateObject(Id(0x32), Matrix3d.Identity, tm, null).GetType().Name);
                Assert.Equal("OpMvPart", factory.CreateObject(Id(0x40), Matrix3d.Identity, tm, null).GetType().Name);
                // A wire has no export class, so CreateObject returns null and Handles answers
                // false. The multi-view part answers true.
                Assert.Null(factory.CreateObject(Id(0x42), Matrix3d.Identity, tm, null));
                Assert.False(factory.Handles(Id(0x42)));
                Assert.True(factory.Handles(Id(0x40)));

                // The ids are given out of order. Sort takes the collection by ref and must leave
                // the ducts first, then the fitting, the part and the line.
                var ids = new ObjectIdCollection(new[] { Id(0x41), Id(0x40), Id(0x32), Id(0x30), Id(0x31) });
                factory.Sort(ref ids, tm);
                Assert.Equal(new[] { Id(0x30), Id(0x31), Id(0x32), Id(0x40), Id(0x41) }, ids.Cast<ObjectId>());
            }
        }

        [Fact]
        public void Type_attributes_map_the_predefined_type_text_to_the_framework_value()
        {
            Open();
            using (Host.Database.TransactionManager.StartTransaction())
            {
                // Finds definition 9 by its name.
                var defId = OpPropertySetUtils.GetPropertySetDefinitionId(Host.Database, "IfcDuctSegmentType");
                var style = (DBObject)Id(0x21).GetObject(OpenMode.ForRead);
                // Starts as rigid, so any change to flexible has to come from the style's text.
                var fw = new FwDuctSegmentType("Standard", FwIfcDuctSegmentTypeEnumVal.kIfcDUCTSEGMENTTYPEENUM_RIGIDSEGMENT);
                // Reads the style's IfcDuctSegmentType.PredefinedType value and sets the matching
                // framework value on fw.
                OpMepObjectAttributesUtils.setEntityTypeAttributes(OpBldSrvMember.IFCMEPTypeEnt.IfcDuctSegmentType, defId, style, fw);
                Assert.Equal(FwIfcDuctSegmentTypeEnumVal.kIfcDUCTSEGMENTTYPEENUM_FLEXIBLESEGMENT, fw.PredefinedType);

                // The match is exact: other spellings are no predefined type.
                style.ExtraProperties["IfcDuctSegmentType.PredefinedType"] = "flexiblesegment";
                OpMepObjectAttributesUtils.setEntityTypeAttributes(OpBldSrvMember.IFCMEPTypeEnt.IfcDuctSegmentType, defId, style, fw);
                Assert.Equal(FwIfcDuctSegmentTypeEnumVal.kIfcDUCTSEGMENTTYPEENUM_NOTDEFINED, fw.PredefinedType);
            }
        }

        [Fact]
        public void A_second_export_under_IFC4_reads_the_IFC4_predefined_types()
        {
            // Adds a pipe with a culvert segment style and a part classified as a culvert.
            Open("10 PropertySetDefinition Owner=8 Key=IfcPipeSegmentType\n" +
                 "11 DBDictionary Owner=5 Key=CLASSIFICATIONS\n" +
                 "12 Classification Owner=11 Key=IfcPipeSegmentType.CULVERT OwningSystemName=IfcMEPTypeClassification\n" +
                 "24 SegmentStyle Owner=7 Key=Culvert ProfileDefinitionId=22 IfcPipeSegmentType.PredefinedType=CULVERT\n" +
                 "25 MultiViewPartStyle Owner=7 Key=Part\n" +
                 "33 Pipe StartPoint=0,5,0 EndPoint=10,5,0 StyleId=24 ProfileId=22\n" +
                 "34 MultiViewPart StartPoint=0,9,0 EndPoint=1,9,0 StyleId=25 Classifications=12\n");
            string ifc = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "p043-" + System.Guid.NewGuid().ToString("N") + ".ifc");
            // Finds the entry for the handle in the last export's Exported list and reads the
            // predefined type of its framework object's style. Called after each run, it sees that
            // run's results.
            System.Func<long, FwIfcPipeSegmentTypeEnumVal> predefined = h =>
                ((FwPipeSegmentType)((FwElementBase)ExportCommands.LastController.Exported.Single(o => o.AcadObjectId == Id(h)).FwObject).Style).PredefinedType;
            try
            {
                Host.Run("IFCEXPORT", ifc);
                Assert.Equal(FwIfcPipeSegmentTypeEnumVal.kIfcPIPESEGMENTTYPEENUM_NOTDEFINED, predefined(0x33)); // no culvert in IFC2X3
                // The next export reads the schema again, so the same drawing now maps CULVERT.
                OpObjectConfigManager.GetInstance().Schema = "IFC4";
                Host.Run("IFCEXPORT", ifc);
                Assert.Equal(FwIfcPipeSegmentTypeEnumVal.kIfcCULVERT, predefined(0x33));
                Assert.Equal(FwIfcPipeSegmentTypeEnumVal.kIfcCULVERT, predefined(0x34)); // a part classified as a culvert
            }
            finally { OpObjectConfigManager.GetInstance().Schema = "IFC2X3"; System.IO.File.Delete(System.IO.Path.ChangeExtension(ifc, ".log")); }
        }
    }
}
