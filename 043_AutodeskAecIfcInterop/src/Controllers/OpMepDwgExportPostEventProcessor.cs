/*
 * Writes MEP relationships into the IFC output when the post-export event fires: systems first,
 * then electrical circuits, then port-to-port connectivity. Each step reads a singleton map,
 * exports the group entities and records their IFC line numbers, and only afterwards links members
 * to them. Connectivity pairs two new distribution ports per connection and ties them to the line
 * numbers recorded for the two connected objects.
 */
using System;
using System.Collections.Generic;
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.Interop.Controllers
{
    public class OpMepDwgExportPostEventProcessor
    {

        /// <summary>
        /// The body is empty, so the xref export event does no work here.
        /// </summary>
        public void PostExportXrefExecute(object sender, EventArgs e)
        {

        }

        public void PostExportExecute(object sender, EventArgs e)
        {
            exportSystem();
            exportElectricalCircuit();
            ExportConnectivities();

        }

        protected void exportSystem()
        {
            var systemMembers = OpMapMepSystems.GetInstance().SystemMembers;
            var systemNameDict = OpMapMepSystems.GetInstance().SystemNameDict;
            var idNameMap = OpMapMepSystems.GetInstance().IdNameMap;
            var systemAssignments = new Dictionary<ulong, IList<ulong>>();
            foreach (var kvp in systemMembers)
            {
                // Every key in the systems map becomes one system entity; its name from idNameMap
                // decides whether a duplicate-name number applies.
                var system = new OpSystem(kvp.Key);
                var sysName = idNameMap[kvp.Key];
                if (systemNameDict.ContainsKey(sysName))
                {
                    // Example: if systemNameDict maps this system's name to 2, the system is
                    // exported with DuplicatedNameNumber 2; names absent from the dictionary leave
                    // it untouched.
                    system.DuplicatedNameNumber = systemNameDict[sysName];
                }
                system.Export();
                // Keyed by the new entity's IFC line number and holding the map's member list; the
                // indexer overwrites, so a repeated line number keeps only the last list.
                systemAssignments[system.FwObject.GetOdIfcLineNumber()] = kvp.Value;
            }
            // Set assignment as later as possible, so that all related objects have been exported.
            foreach (var kvp in systemAssignments)
            {
                FwSystemHelper.GetInstance().CreateSystemAssignment(kvp.Key, kvp.Value);
            }
        }

        protected void exportElectricalCircuit()
        {
            var circuitMembers = OpMapMepCircuits.GetInstance().CircuitMembers;
            var circuitAssignments = new Dictionary<ulong, IList<ulong>>();
            foreach (var kvp in circuitMembers)
            {
                // Follows the same two-pass pattern as systems, without any name handling.
                var circuit = new OpElectricalCircuit(kvp.Key);
                circuit.Export();
                circuitAssignments[circuit.FwObject.GetOdIfcLineNumber()] = kvp.Value;
            }
            // Set assignment as later as possible, so that all related objects have been exported.
            foreach (var kvp in circuitAssignments)
            {
                FwElectricalCircuitHelper.GetInstance().CreateElectricalCircuitAssignment(kvp.Key,kvp.Value);
            }
        }

        private void ExportConnectivities()
        {
            // The try wraps the whole loop, so one exception is logged once and every remaining
            // connection is skipped.
            try
            {
                foreach (var conn in OpMapMepConnectivities.GetInstance().Connections)
                {
                    if (conn.ToBeExported)
                    {
                        // If either object has line number 0 in the id map, the connection is
                        // skipped without opening a transaction.
                        var fromLine = OpMapAcDbObjectIdToIfcLineNumber.GetInstance()[conn.FromObjectId];
                        var toLine = OpMapAcDbObjectIdToIfcLineNumber.GetInstance()[conn.ToObjectId];
                        if (fromLine != 0 && toLine != 0)
                        {
                            Database database = HostApplicationServices.WorkingDatabase;
                            TransactionManager tm = database.TransactionManager;
                            // One read-only transaction per connection, used only to check that
                            // both ids open to objects before any ports are made.
                            using (Transaction outerTm = tm.StartTransaction())
                            {
                                var fromObj = outerTm.GetObject(conn.FromObjectId, OpenMode.ForRead);
                                var toObj = outerTm.GetObject(conn.ToObjectId, OpenMode.ForRead);
                                if (fromObj != null && toObj != null)
                                {
                                    string guid1 = OpGuidGenerator.GenerateGUID();
                                    string strName = string.Empty;
                                    // Each port gets a fresh GUID and an empty name; port1 stands
                                    // for the from side and port2 for the to side, matching the
                                    // argument order below.
                                    var port1 = new FwDistributionPort(ref guid1, ref strName);
                                    string guid2 = OpGuidGenerator.GenerateGUID();
                                    string strName2 = string.Empty;
                                    var port2 = new FwDistributionPort(ref guid2, ref strName2);
                                    // FlowUIn makes the from port a sink and the to port a source,
                                    // FlowUOut the reverse, and FlowUInOut both source-and-sink;
                                    // any other value leaves both directions unset by this code.
                                    switch (conn.FlowDirection)
                                    {
                                        case Autodesk.Aec.Building.DatabaseServices.FlowType.FlowUInOut:
                                            port1.FlowDirection = enumFlowDirection.kIfcSOURCEANDSINK;
                                            port2.FlowDirection = enumFlowDirection.kIfcSOURCEANDSINK;
                                            break;
                                        case Autodesk.Aec.Building.DatabaseServices.FlowType.FlowUIn:
                                            port1.FlowDirection = enumFlowDirection.kIfcFLOWDIRECTIONENUM_SINK;
                                            port2.FlowDirection = enumFlowDirection.kIfcSOURCE;
                                            break;
                                        case Autodesk.Aec.Building.DatabaseServices.FlowType.FlowUOut:
                                            port1.FlowDirection = enumFlowDirection.kIfcSOURCE;
                                            port2.FlowDirection = enumFlowDirection.kIfcFLOWDIRECTIONENUM_SINK;
                                            break;
                                    }
                                    // Both ports are generated before their line numbers are read
                                    // for the connectivity call.
                                    port1.Generate();
                                    port2.Generate();

                                    FwMepConnectivityHelper.GetInstance().CreateMepConnectivity(fromLine, port1.GetOdIfcLineNumber(), toLine, port2.GetOdIfcLineNumber());
                                    
                                }
                                // Commit sits outside the null check, so the transaction commits
                                // even when either object is null; nothing was opened for write.
                                outerTm.Commit();
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                AppLogger.LogException(ex);
            }
        }
    }


} //namespace Autodesk.Aec.Ifc.Interop.Controllers
