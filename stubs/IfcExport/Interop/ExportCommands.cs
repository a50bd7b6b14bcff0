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

        /// <summary>
        /// Asks for the IFC file name (default: the drawing's name with .ifc), logs the run to the same name with
        /// .log, exports, and prints which objects were exported (their framework object generated) and which
        /// failed, and the log. The IFC file itself is written by the
        /// framework's native writer, which is absent here.
        /// </summary>
        [CommandMethod("IFCEXPORT")]
        public static void IfcExport()
        {
            var ed = Application.DocumentManager.MdiActiveDocument.Editor;
            var db = HostApplicationServices.WorkingDatabase;
            string drawing = string.IsNullOrEmpty(db.Filename) ? "Drawing1.dwg" : db.Filename;
            var opts = new Autodesk.AutoCAD.EditorInput.PromptStringOptions("\nIFC file name") { AllowSpaces = true, DefaultValue = System.IO.Path.ChangeExtension(drawing, ".ifc") };
            var res = ed.GetString(opts);
            if (res.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.OK) return;
            string file = string.IsNullOrEmpty(res.StringResult) ? opts.DefaultValue : res.StringResult;
            string log = System.IO.Path.ChangeExtension(file, ".log");
            if (System.IO.File.Exists(log)) System.IO.File.Delete(log);
            AppLogger.SetLogFile(log);

            var customizers = Instances<IControllerCustomizer>();
            var factories = Instances<OpObjectFactoryBase>();
            string guid = OpGuidGenerator.GenerateGUID(), name = "Storey";
            FwPlacement placement = null;
            var container = new OpSpatialContainerBase(new FwBuildingStorey(ref guid, ref name, ref placement));
            var controller = LastController = new OpExportController();
            controller.Export(db, customizers, factories, container);
            int done = 0;
            foreach (var op in controller.Exported)
            {
                bool ok = op.FwObject != null && op.FwObject.IsGenerated;
                if (ok) done++;
                ed.WriteMessage((ok ? "\nExported " : "\nExport failed: ") + op.GetType().Name + " " + op.AcadObjectId.Handle);
            }
            ed.WriteMessage("\nIFC export: " + done + " of " + controller.Exported.Count + " objects exported; log " + log + "\n");
            if (System.IO.File.Exists(log))
                foreach (var line in System.IO.File.ReadAllLines(log)) ed.WriteMessage(line + "\n");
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
