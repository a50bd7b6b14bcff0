// Stand-in for the host CAD program's PromptNestedEntityResult: not the real host.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public class PromptNestedEntityResult : PromptEntityResult
    {
        private readonly ObjectId[] containers;

        internal PromptNestedEntityResult(PromptStatus status, string stringResult, ObjectId id, Point3d picked, ObjectId[] containers)
            : base(status, stringResult, id, picked)
        {
            this.containers = containers ?? new ObjectId[0];
        }

        /// <summary>The inserts that hold the picked entity, innermost first.</summary>
        public ObjectId[] GetContainers() => (ObjectId[])containers.Clone();
        public Matrix3d Transform => Matrix3d.Identity;
    }
}
