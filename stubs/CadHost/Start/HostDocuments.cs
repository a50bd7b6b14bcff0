// Part of the host stand-in (not the real host): opening and closing drawings as the host does, with its
// file and document events; the embedded web pages' calls of [JavaScriptCallback] methods; and the start of
// the cloud-drive collaboration layer, which the host hands its proxy (CloudCollaboration.Initialize(IProxy)).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading.Tasks;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace CadHost
{
    public static partial class Host
    {
        private static readonly Dictionary<string, MethodInfo> javaScriptCallbacks = new Dictionary<string, MethodInfo>(StringComparer.Ordinal);
        private static readonly List<Type> collaborationLayers = new List<Type>();

        /// <summary>Registered JavaScript callbacks: name to method.</summary>
        public static IReadOnlyDictionary<string, MethodInfo> JavaScriptCallbacks => javaScriptCallbacks;

        /// <summary>Opens a drawing text file as the host opens a drawing: FileWillOpen (a handler may veto it, then
        /// FileOpenAborted), then the drawing replaces the open one (the stand-in holds one drawing, so the open one is
        /// closed first) and DocumentCreated / DocumentActivated are raised. Returns null when the open was vetoed.</summary>
        public static Document OpenDocument(string path, bool readOnly)
        {
            // A rooted path is kept as typed (the host's drawing paths use backslashes; MONO_IOMAP finds the file).
            var full = Path.IsPathRooted(path) ? path : Path.GetFullPath(path);
            if (!File.Exists(full)) throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.FileNotFound, "eFileNotFound: " + path);
            var e = new FileOperationsEventArgs(full, readOnly);
            FileOperations.RaiseFileWillOpen(e);
            if (e.VetoStatus == FileOperationsEventArgs.VetoStatusType.Vetoed)
            {
                FileOperations.RaiseFileOpenAborted(e);
                Write("\nThe drawing " + Path.GetFileName(full) + " was not opened.\n");
                return null;
            }
            var db = new Database(false, true);
            db.ReadDwgFile(full, FileShare.Read, true, "");
            if (document != null && !string.IsNullOrEmpty(document.Database.Filename)) CloseDocument();
            HostApplicationServices.ResetWorkingDatabase();
            commandObjects.Clear();
            document = new Document(db, Path.GetFileName(full)) { IsReadOnly = readOnly || new FileInfo(full).IsReadOnly };
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.RaiseDocumentCreated(document);
            Write("\nOpened " + full + (document.IsReadOnly ? " (read-only)" : "") + "\n");
            return document;
        }

        /// <summary>Closes the open drawing without saving, as the host does: DocumentToBeDestroyed, then (the
        /// document gone, an empty drawing in its place) FileHasClosed and DocumentDestroyed.</summary>
        public static void CloseDocument()
        {
            var doc = Document;
            var path = doc.Database.Filename;
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.RaiseDocumentToBeDestroyed(doc);
            HostApplicationServices.ResetWorkingDatabase();
            commandObjects.Clear();
            document = new Document(new Database(true, false), "Drawing1.dwg");
            doc.Database.Dispose();
            if (!string.IsNullOrEmpty(path)) FileOperations.RaiseFileHasClosed(new FileOperationsEventArgs(path, doc.IsReadOnly));
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.RaiseDocumentDestroyed(path);
        }

        /// <summary>Calls a JavaScript callback as the embedded web page does (args is its JSON text) and returns its
        /// answer; an asynchronous one is awaited (at most a minute).</summary>
        public static string CallJavaScript(string name, string args)
        {
            if (!javaScriptCallbacks.TryGetValue(name, out var method)) throw new ArgumentException("no JavaScript callback " + name);
            var result = method.Invoke(null, new object[] { args });
            if (result is Task<string> task)
            {
                if (!task.Wait(TimeSpan.FromMinutes(1))) throw new TimeoutException(name + " did not answer");
                return task.Result;
            }
            return result as string;
        }

        /// <summary>Runs the action with the host's printing going to the writer (the start's open and close).</summary>
        public static void WithOutput(TextWriter writer, Action action)
        {
            var oldOut = output;
            output = writer;
            try { action(); }
            finally { output = oldOut; writer.Flush(); }
        }

        private static void OpenCommand()
        {
            var r = Document.Editor.GetString(new Autodesk.AutoCAD.EditorInput.PromptStringOptions("File name") { AllowSpaces = true });
            if (r.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.OK || r.StringResult.Trim().Length == 0) return;
            var o = new Autodesk.AutoCAD.EditorInput.PromptKeywordOptions("Open read-only? [Yes/No]", "Yes No") { AllowNone = true };
            o.Keywords.Default = "No";
            var k = Document.Editor.GetKeywords(o);
            try { OpenDocument(r.StringResult.Trim().Trim('"'), k.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK && k.StringResult == "Yes"); }
            catch (System.Exception e) { Write("\n; error: " + Inner(e).Message + "\n"); }
        }

        /// <summary>JSCALL name {json}: the embedded web page's call of a JavaScript callback; prints its answer.</summary>
        private static void JavaScriptCommand()
        {
            var r = Document.Editor.GetString(new Autodesk.AutoCAD.EditorInput.PromptStringOptions("Callback and arguments") { AllowSpaces = true });
            if (r.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.OK) return;
            var text = r.StringResult.Trim();
            int space = text.IndexOf(' ');
            try { Write(CallJavaScript(space < 0 ? text : text.Substring(0, space), space < 0 ? "{}" : text.Substring(space + 1)) + "\n"); }
            catch (System.Exception e) { Write("\n; error: " + Inner(e).Message + "\n"); }
        }

        /// <summary>As the host starts its cloud-drive collaboration layer: CloudCollaboration.Initialize with the
        /// host's proxy (the user profile's file-dialog key exists, as in the host's profile).</summary>
        private static void StartCollaboration(Assembly assembly)
        {
            Type type;
            try { type = assembly.GetType("CollaborationInterop.CloudCollaboration", false); } catch { return; }
            var initialize = type?.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(m => m.Name == "Initialize" && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInterface);
            if (initialize == null) return;
            Registry.CurrentUser.CreateSubKey(HostApplicationServices.Current.UserRegistryProductRootKey + @"\Profiles\<<Unnamed Profile>>\Dialogs\AllAnavDialogs");
            try
            {
                initialize.Invoke(null, new[] { new CollaborationProxy(initialize.GetParameters()[0].ParameterType).GetTransparentProxy() });
                collaborationLayers.Add(type);
            }
            catch (System.Exception e) { Write("\n; error: " + type.FullName + ".Initialize: " + Inner(e).Message + "\n"); }
        }

        private static void StopCollaboration()
        {
            foreach (var type in collaborationLayers)
            {
                try { type.GetMethod("Terminate", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null)?.Invoke(null, null); }
                catch (System.Exception e) { Write("\n; error: " + type.FullName + ".Terminate: " + Inner(e).Message + "\n"); }
            }
            collaborationLayers.Clear();
        }

        /// <summary>The host's side of the collaboration proxy: the reference files of a drawing (its external
        /// references' files) and downgrading a document to read-only.</summary>
        private sealed class CollaborationProxy : RealProxy
        {
            public CollaborationProxy(Type interfaceType) : base(interfaceType) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result;
                switch (call.MethodName)
                {
                    case "GetReferenceFiles":
                        result = ReferenceFiles((Database)call.Args[0]);
                        break;
                    case "DowngradeDocOpen":
                        var doc = (Document)call.Args[0];
                        doc.IsReadOnly = true;
                        Write("\n" + doc.Name + " is opened read-only.\n");
                        result = null;
                        break;
                    default:
                        return new ReturnMessage(new MissingMethodException("the host stand-in's proxy has no " + call.MethodName), call);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }

            internal static List<string> ReferenceFiles(Database db)
            {
                var folder = Path.GetDirectoryName(Path.GetFullPath(string.IsNullOrEmpty(db.Filename) ? "." : db.Filename));
                var files = new List<string>();
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var table = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                    foreach (ObjectId id in table)
                    {
                        var block = (BlockTableRecord)tr.GetObject(id, OpenMode.ForRead);
                        if (block.IsFromExternalReference && block.PathName.Length > 0) files.Add(Path.GetFullPath(Path.Combine(folder, block.PathName)));
                    }
                    tr.Commit();
                }
                return files;
            }
        }
    }
}
