// Stand-in for the host IFC export module's OpExportController: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.Aec.Ifc.Common;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>
    /// The export run: the customizers (IControllerCustomizer of the loaded plug-ins) hook in, every model-space
    /// object that a registered factory handles is made into its export object (in the factory's Sort order) and
    /// exported, each exported object's IFC line number is recorded, then the post-export handlers run.
    /// </summary>
    public class OpExportController
    {
        public static ControllerState State { get; set; }
        public static ControllerSubState SubState { get; set; }

        public PostExportXrefEventHandler m_postExportXrefEventHandler;
        public PostExportEventHandler m_postExportEventHandler;

        /// <summary>The objects made by the last run, in export order.</summary>
        public IList<OpObjectBase> Exported { get; } = new List<OpObjectBase>();

        public void Export(Database db, IList<IControllerCustomizer> customizers, IList<OpObjectFactoryBase> factories, OpSpatialContainerBase container)
        {
            State = ControllerState.OK;
            SubState = ControllerSubState.None;
            foreach (var c in customizers) c.Initialize();
            OpCleanupController.GetInstance().RegisterIntialize(OpMapAcDbObjectIdToIfcLineNumber.GetInstance());
            OpCleanupController.GetInstance().RegisterIntialize(OpStyleController.GetInstance());
            OpCleanupController.GetInstance().RegisterIntialize(OpLayerController.GetInstance());
            OpCleanupController.GetInstance().InitializeAll();
            foreach (var c in customizers) c.CustomizeExportController(this);

            var tm = db.TransactionManager;
            foreach (var factory in factories)
            {
                var ids = new ObjectIdCollection();
                using (var tr = tm.StartTransaction())
                {
                    var ms = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead);
                    foreach (ObjectId id in ms)
                        if (factory.Handles(id)) ids.Add(id);
                    tr.Commit();
                }
                factory.Sort(ref ids, tm);
                foreach (ObjectId id in ids)
                {
                    var op = factory.CreateObject(id, Matrix3d.Identity, tm, container);
                    if (op == null) continue;
                    op.Container = container;
                    op.Export();
                    Exported.Add(op);
                    if (op.FwObject != null) OpMapAcDbObjectIdToIfcLineNumber.GetInstance()[id] = op.FwObject.GetOdIfcLineNumber();
                    if (State == ControllerState.FATAL_ERROR) return;
                }
            }
            m_postExportEventHandler?.Invoke(this, EventArgs.Empty);
        }
    }
}
