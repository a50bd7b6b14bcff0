// Stand-in for the host IFC export module's OpObjectBase: not the real host.
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>One drawing object on its way to the IFC file: the drawing id, its framework object, its container.</summary>
    public abstract class OpObjectBase
    {
        protected string m_name = string.Empty;
        protected Matrix3d m_transformation = Matrix3d.Identity;

        protected OpObjectBase() { }
        protected OpObjectBase(ObjectId id, Matrix3d transformation) { AcadObjectId = id; m_transformation = transformation; }
        protected OpObjectBase(FwObjectBase obj) { FwObject = obj; }

        public ObjectId AcadObjectId { get; set; }
        public FwObjectBase FwObject { get; set; }
        public OpSpatialContainerBase Container { get; set; }
        public string Name => m_name;

        public abstract void Export();
        public abstract void Import();

        /// <summary>Stops the whole export run (the controller reads the state after each object).</summary>
        protected void AbortOperation(ControllerState state, ControllerSubState subState)
        {
            OpExportController.State = state;
            OpExportController.SubState = subState;
        }
    }
}
