/*
 * Exercises two singleton collectors in the IFC interop namespace. The connectivity map keeps one
 * record per unordered pair of objects. The systems map gathers member handles for each system
 * definition and counts further systems that share a name. Each test reopens the same small
 * drawing and calls Initialize on the instance before adding.
 */
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Ifc.Interop;
using Autodesk.AutoCAD.DatabaseServices;
using CadHost;
using Xunit;

namespace Tests.P043
{
    public class CollectorMapTests
    {
        /// <summary>
        /// Two system definitions named Supply, one in the SYSTEMS dictionary and one owned
        /// directly by the root dictionary, plus two ducts on the first of them.
        /// </summary>
        private const string Drawing =
            "5 DBDictionary Key=*NOD\n" +
            "6 DBDictionary Owner=5 Key=SYSTEMS\n" +
            "20 DuctSystemDefinition Owner=6 Key=Supply\n" +
            "21 PipeSystemDefinition Owner=5 Key=Supply\n" +
            "30 Duct StartPoint=0,0,0 EndPoint=10,0,0 SystemId=20\n" +
            "31 Duct StartPoint=10,0,0 EndPoint=20,0,0 SystemId=20\n";

        private static ObjectId Id(long handle) => Host.Database.GetObjectId(false, new Handle(handle), 0);

        [Fact]
        public void Connections_are_one_per_unordered_pair_and_the_export_flag_only_drops()
        {
            Host.Reset(); Host.OpenDrawingText(Drawing);
            var map = OpMapMepConnectivities.GetInstance();
            map.Initialize();
            map.Add(Id(0x30), Id(0x31), FlowType.FlowUIn, true);
            // The reversed pair counts as a duplicate: its flow type is ignored and its false
            // export flag clears the stored one, a later true does not set it again, and a pair
            // with a null id is not recorded.
            map.Add(Id(0x31), Id(0x30), FlowType.FlowUOut, false);
            map.Add(Id(0x31), Id(0x30), FlowType.FlowUOut, true);
            map.Add(Id(0x30), ObjectId.Null, FlowType.FlowUIn, true);
            Assert.Single(map.Connections);
            Assert.Equal(FlowType.FlowUIn, map.Connections[0].FlowDirection);
            Assert.False(map.Connections[0].ToBeExported);
        }

        [Fact]
        public void Systems_collect_members_once_and_count_repeated_names()
        {
            Host.Reset(); Host.OpenDrawingText(Drawing);
            var map = OpMapMepSystems.GetInstance();
            map.Initialize();
            using (var tr = Host.Database.TransactionManager.StartTransaction())
            {
                map.Add(Id(0x20), 7);
                map.Add(Id(0x20), 7);
                map.Add(Id(0x20), 8);
                Assert.Equal(0, map.SystemNameDict["Supply"]);  // one system, however many members
                map.Add(Id(0x21), 9);                             // another system of the same name
                // A null system id adds nothing.
                map.Add(ObjectId.Null, 9);
                tr.Commit();
            }
            Assert.Equal(new ulong[] { 7, 8 }, map.SystemMembers[Id(0x20)]);
            Assert.Equal("Supply", map.IdNameMap[Id(0x20)]);
            // The second Supply system raises the count to 1, so the count is the number of
            // repeats beyond the first system of that name.
            Assert.Equal(1, map.SystemNameDict["Supply"]);
            // Cleanup empties the member lists that were gathered.
            map.Cleanup();
            Assert.Empty(map.SystemMembers);
        }
    }
}
