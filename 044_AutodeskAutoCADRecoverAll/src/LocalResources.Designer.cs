namespace Autodesk.AutoCAD.RecoverAll {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LocalResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Autodesk.AutoCAD.RecoverAll.LocalResources", typeof(LocalResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string CommandCanceledError {
            get {
                return ResourceManager.GetString("CommandCanceledError", resourceCulture);
            }
        }
        
        internal static string DrawingHeader {
            get {
                return ResourceManager.GetString("DrawingHeader", resourceCulture);
            }
        }
        
        internal static string DrawingNotFoundError {
            get {
                return ResourceManager.GetString("DrawingNotFoundError", resourceCulture);
            }
        }
        
        internal static string DrawingNotRecoverableError {
            get {
                return ResourceManager.GetString("DrawingNotRecoverableError", resourceCulture);
            }
        }
        
        internal static string DrawingReadOnlyError {
            get {
                return ResourceManager.GetString("DrawingReadOnlyError", resourceCulture);
            }
        }
        
        internal static string DrawingRecoverLog {
            get {
                return ResourceManager.GetString("DrawingRecoverLog", resourceCulture);
            }
        }
        
        internal static string DrawingRecoverLogHeader {
            get {
                return ResourceManager.GetString("DrawingRecoverLogHeader", resourceCulture);
            }
        }
        
        internal static string DrawingSaveError {
            get {
                return ResourceManager.GetString("DrawingSaveError", resourceCulture);
            }
        }
        
        internal static string dwgFilter {
            get {
                return ResourceManager.GetString("dwgFilter", resourceCulture);
            }
        }
        
        internal static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        internal static string HostReadOnlyError {
            get {
                return ResourceManager.GetString("HostReadOnlyError", resourceCulture);
            }
        }
        
        internal static string LogFileNotFoundError {
            get {
                return ResourceManager.GetString("LogFileNotFoundError", resourceCulture);
            }
        }
        
        internal static string PathHeader {
            get {
                return ResourceManager.GetString("PathHeader", resourceCulture);
            }
        }
        
        internal static string ProgressFormatText {
            get {
                return ResourceManager.GetString("ProgressFormatText", resourceCulture);
            }
        }
        
        internal static string Rpt {
            get {
                return ResourceManager.GetString("Rpt", resourceCulture);
            }
        }
        
        internal static string SelectFile {
            get {
                return ResourceManager.GetString("SelectFile", resourceCulture);
            }
        }
        
        internal static string UnexpectedError {
            get {
                return ResourceManager.GetString("UnexpectedError", resourceCulture);
            }
        }
        
        internal static string XSLTFile1 {
            get {
                return ResourceManager.GetString("XSLTFile1", resourceCulture);
            }
        }
    }
}
