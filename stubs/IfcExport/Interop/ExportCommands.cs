// Stand-in for the host IFC export module's ExportCommands: not the real host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autodesk.Aec.Ifc.Common;
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>
    /// The host's IFC export command: every loaded plug-in's controller customizer and object factory (classes
    /// with a static GetInstance()) take part; the products go into one building storey.
    /// </summary>
    public class ExportCommands
    {
        public static OpExportController LastController { get; private set; }

        [CommandMethod("IFCEXPORT")]
        public static void IfcExport()
        {
            var ed = Application.DocumentManager.MdiActiveDocument.Editor;
            var customizers = Instances<IControllerCustomizer>();
            var factories = Instances<OpObjectFactoryBase>();
            string guid = OpGuidGenerator.GenerateGUID(), name = "Storey";
            FwPlacement placement = null;
            var container = new OpSpatialContainerBase(new FwBuildingStorey(ref guid, ref name, ref placement));
            int before = AppLogger.GetMessageStackCount();
            var controller = LastController = new OpExportController();
            controller.Export(HostApplicationServices.WorkingDatabase, customizers, factories, container);
            foreach (var op in controller.Exported)
                ed.WriteMessage("\nExported " + op.GetType().Name + " " + op.AcadObjectId.Handle);
            ed.WriteMessage("\nIFC export: " + controller.Exported.Count + " objects, " +
                (AppLogger.GetMessageStackCount() - before) + " log messages.\n");
        }

        private static List<T> Instances<T>() where T : class
        {
            var list = new List<T>();
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                    if (typeof(T).IsAssignableFrom(t) && !t.IsAbstract &&
                        t.GetMethod("GetInstance", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null) is MethodInfo m &&
                        m.Invoke(null, null) is T instance)
                        list.Add(instance);
            }
            return list;
        }
    }
}
