namespace Autodesk.Interop.ConnectionPoint {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LocalResources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalResources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Autodesk.Interop.ConnectionPoint.LocalResources", typeof(LocalResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap ChovrenDown {
            get {
                object obj = ResourceManager.GetObject("ChovrenDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ChovrenUp {
            get {
                object obj = ResourceManager.GetObject("ChovrenUp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string IDS_ABC_BLOCK_NULL {
            get {
                return ResourceManager.GetString("IDS_ABC_BLOCK_NULL", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_CMD {
            get {
                return ResourceManager.GetString("IDS_ABC_CMD", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_CONNECT_FAILD {
            get {
                return ResourceManager.GetString("IDS_ABC_CONNECT_FAILD", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_CONNECT_SUCCEED {
            get {
                return ResourceManager.GetString("IDS_ABC_CONNECT_SUCCEED", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_CONNECTION_STATUS {
            get {
                return ResourceManager.GetString("IDS_ABC_CONNECTION_STATUS", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_CONNECTOR_SELECT {
            get {
                return ResourceManager.GetString("IDS_ABC_CONNECTOR_SELECT", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_DEBUG_KEYWORDS {
            get {
                return ResourceManager.GetString("IDS_ABC_DEBUG_KEYWORDS", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_DEBUG_PROMPT {
            get {
                return ResourceManager.GetString("IDS_ABC_DEBUG_PROMPT", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_DEF_DWGHANDLE {
            get {
                return ResourceManager.GetString("IDS_ABC_DEF_DWGHANDLE", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_DEF_ENDTYPE {
            get {
                return ResourceManager.GetString("IDS_ABC_DEF_ENDTYPE", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_DEF_FACING {
            get {
                return ResourceManager.GetString("IDS_ABC_DEF_FACING", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_DEF_GUID {
            get {
                return ResourceManager.GetString("IDS_ABC_DEF_GUID", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_DEF_PIPESIZE {
            get {
                return ResourceManager.GetString("IDS_ABC_DEF_PIPESIZE", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_DEF_PIPEUNITS {
            get {
                return ResourceManager.GetString("IDS_ABC_DEF_PIPEUNITS", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_DEF_PRESSURECLASS {
            get {
                return ResourceManager.GetString("IDS_ABC_DEF_PRESSURECLASS", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_DEF_SCHEDULE {
            get {
                return ResourceManager.GetString("IDS_ABC_DEF_SCHEDULE", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_DIR_POINT1 {
            get {
                return ResourceManager.GetString("IDS_ABC_DIR_POINT1", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_DIR_POINT2 {
            get {
                return ResourceManager.GetString("IDS_ABC_DIR_POINT2", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_DISCONNECT_FAILD {
            get {
                return ResourceManager.GetString("IDS_ABC_DISCONNECT_FAILD", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_DISCONNECT_SUCCEED {
            get {
                return ResourceManager.GetString("IDS_ABC_DISCONNECT_SUCCEED", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_DOMAIN {
            get {
                return ResourceManager.GetString("IDS_ABC_DOMAIN", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_ERR_INPUT_ND {
            get {
                return ResourceManager.GetString("IDS_ABC_ERR_INPUT_ND", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_GRID_COL_NAME {
            get {
                return ResourceManager.GetString("IDS_ABC_GRID_COL_NAME", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_GRID_COL_VALUE {
            get {
                return ResourceManager.GetString("IDS_ABC_GRID_COL_VALUE", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_HIGHLIGHT {
            get {
                return ResourceManager.GetString("IDS_ABC_HIGHLIGHT", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_HIGHLIGHT_EXCEPTION {
            get {
                return ResourceManager.GetString("IDS_ABC_HIGHLIGHT_EXCEPTION", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_IMPERIAL {
            get {
                return ResourceManager.GetString("IDS_ABC_IMPERIAL", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_INSERT {
            get {
                return ResourceManager.GetString("IDS_ABC_INSERT", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_INSERT_ENGDATA_ADD {
            get {
                return ResourceManager.GetString("IDS_ABC_INSERT_ENGDATA_ADD", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_INSERT_PICKPOINT {
            get {
                return ResourceManager.GetString("IDS_ABC_INSERT_PICKPOINT", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_INSERT_PROMPT {
            get {
                return ResourceManager.GetString("IDS_ABC_INSERT_PROMPT", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_KEYWORD_CHANGE {
            get {
                return ResourceManager.GetString("IDS_ABC_KEYWORD_CHANGE", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_KEYWORD_CONNECT {
            get {
                return ResourceManager.GetString("IDS_ABC_KEYWORD_CONNECT", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_KEYWORD_DISCONNECT {
            get {
                return ResourceManager.GetString("IDS_ABC_KEYWORD_DISCONNECT", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_KEYWORD_EDIT {
            get {
                return ResourceManager.GetString("IDS_ABC_KEYWORD_EDIT", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_KEYWORD_EXPORT {
            get {
                return ResourceManager.GetString("IDS_ABC_KEYWORD_EXPORT", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_KEYWORD_HIGHLIGHT {
            get {
                return ResourceManager.GetString("IDS_ABC_KEYWORD_HIGHLIGHT", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_KEYWORD_INSERT {
            get {
                return ResourceManager.GetString("IDS_ABC_KEYWORD_INSERT", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_KEYWORD_LIST {
            get {
                return ResourceManager.GetString("IDS_ABC_KEYWORD_LIST", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_KEYWORD_OFF {
            get {
                return ResourceManager.GetString("IDS_ABC_KEYWORD_OFF", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_KEYWORD_ON {
            get {
                return ResourceManager.GetString("IDS_ABC_KEYWORD_ON", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_KEYWORD_YES {
            get {
                return ResourceManager.GetString("IDS_ABC_KEYWORD_YES", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_KEYWORDS_YES_NO {
            get {
                return ResourceManager.GetString("IDS_ABC_KEYWORDS_YES_NO", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_LIST {
            get {
                return ResourceManager.GetString("IDS_ABC_LIST", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_LIST_FAILD {
            get {
                return ResourceManager.GetString("IDS_ABC_LIST_FAILD", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_METRIC {
            get {
                return ResourceManager.GetString("IDS_ABC_METRIC", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_PRESS_ANY_KEY {
            get {
                return ResourceManager.GetString("IDS_ABC_PRESS_ANY_KEY", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_RELEASE_KEYWORDS {
            get {
                return ResourceManager.GetString("IDS_ABC_RELEASE_KEYWORDS", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_RELEASE_PROMPT {
            get {
                return ResourceManager.GetString("IDS_ABC_RELEASE_PROMPT", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_THAT_CONNECTOR_SELECT {
            get {
                return ResourceManager.GetString("IDS_ABC_THAT_CONNECTOR_SELECT", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_THIS_CONNECTOR_SELECT {
            get {
                return ResourceManager.GetString("IDS_ABC_THIS_CONNECTOR_SELECT", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_ABC_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_TOOLTIPS_KEYWORDS {
            get {
                return ResourceManager.GetString("IDS_ABC_TOOLTIPS_KEYWORDS", resourceCulture);
            }
        }
        
        internal static string IDS_ABC_TOOLTIPS_PROMPT {
            get {
                return ResourceManager.GetString("IDS_ABC_TOOLTIPS_PROMPT", resourceCulture);
            }
        }
    }
}
