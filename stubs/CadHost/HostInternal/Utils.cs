// Stand-in for the host's internal utilities: not the real host. The recover flags decide how
// DocumentCollection.Open opens a drawing (recover requested: audit, and write the .adt log if AUDITCTL=1).
namespace Autodesk.AutoCAD.Internal
{
    public static class Utils
    {
        internal static bool RecoverAllMode { get; private set; }
        internal static bool RecoverRequestedMode { get; private set; }

        public static void SetRecoverAllMode(bool mode) => RecoverAllMode = mode;
        public static void SetRecoverRequestedMode(bool mode) => RecoverRequestedMode = mode;

        // ---- mesh conversion: the host's task dialog, read here as a typed keyword ----
        public enum MeshConversionType
        {
            CANCEL = 0,
            SOLIDHISTORY = 1,
            SOLID = 2,
            CURRPREF = 3
        }

        public static MeshConversionType ShowMeshConversionTaskDialog()
        {
            var ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            var options = new Autodesk.AutoCAD.EditorInput.PromptKeywordOptions("\nThe selection holds meshes. Convert them [Solid/Historysolid/Preference/Cancel]", "Solid Historysolid Preference Cancel");
            options.Keywords.Default = "Solid";
            var result = ed.GetKeywords(options);
            if (result.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.OK) return MeshConversionType.CANCEL;
            switch (result.StringResult)
            {
                case "Solid": return MeshConversionType.SOLID;
                case "Historysolid": return MeshConversionType.SOLIDHISTORY;
                case "Preference": return MeshConversionType.CURRPREF;
                default: return MeshConversionType.CANCEL;
            }
        }

        // ---- visual styles: the DBVisualStyle entries of the working drawing's ACAD_VISUALSTYLE dictionary ----
        /// <summary>Every style but the host's one flat style, "2dWireframe", is a 3D style.</summary>
        public static bool Is3dVisualStyle(string name) => !string.Equals(name, "2dWireframe", System.StringComparison.OrdinalIgnoreCase);

        public static string visualStyleName(Autodesk.AutoCAD.DatabaseServices.ObjectId id)
        {
            var dict = VisualStyles();
            return dict == null || id.IsNull || !dict.Contains(id) ? "" : dict.NameAt(id);
        }

        public static Autodesk.AutoCAD.DatabaseServices.ObjectId visualStyleId(string name)
        {
            var dict = VisualStyles();
            return dict != null && dict.Contains(name) ? dict.GetAt(name) : Autodesk.AutoCAD.DatabaseServices.ObjectId.Null;
        }

        private static Autodesk.AutoCAD.DatabaseServices.DBDictionary VisualStyles()
        {
            var db = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase;
            return db.Lookup(db.NamedDictionary("ACAD_VISUALSTYLE").Handle.Value) as Autodesk.AutoCAD.DatabaseServices.DBDictionary;
        }

        // ---- interactive view commands: the stand-in has no view to drag ----
        public static void Zoom() => CadHost.Host.Write("\nZoom: the stand-in has no interactive view.\n");
        public static void Pan() => CadHost.Host.Write("\nPan: the stand-in has no interactive view.\n");
        public static void Orbit() => CadHost.Host.Write("\nOrbit: the stand-in has no interactive view.\n");
    }
}
