namespace Autodesk.Aec.Windows.Data
{
    /// <summary>
    /// The styles of one object type as the style browser shows them (a native style context
    /// behind it).
    /// </summary>
    public class StyleContext : StyleContextBase
    {
        private protected unsafe StyleContext(AecDiStyleContext* pContext)
            : base((AecDiStyleBase*)pContext)
        {
        }

        /// <summary>The styles of this type in effect in the drawing.</summary>
        public virtual unsafe System.Collections.IEnumerable EffectiveStyles
        {
            get
            {
                var styles = AecDiStyleContext_UnmanagedInterop.GetEffectiveStyles(StyleContextPtr());
                System.GC.KeepAlive(this);
                return styles;
            }
        }

        /// <summary>The selected objects of this context's object type.</summary>
        public virtual unsafe System.Collections.ICollection Selection
        {
            get
            {
                var selection = AecDiStyleContext_UnmanagedInterop.GetSelection(StyleContextPtr());
                System.GC.KeepAlive(this);
                return selection;
            }
        }

        /// <summary>Whether an object can be added with a style now (not while a record is edited).</summary>
        public virtual unsafe bool AllowAddingObject
        {
            get
            {
                bool allow = AecDiStyleContext_UnmanagedInterop.AllowAddingObject(StyleContextPtr());
                System.GC.KeepAlive(this);
                return allow;
            }
        }

        /// <summary>The command that imports styles into the drawing; dispose it after running it.</summary>
        public unsafe IStyleCommand GetImportingCommand() => AecDiStyleContext_UnmanagedInterop.GetImportingCommand(StyleContextPtr());

        /// <summary>The command that adds an object with a style; dispose it after running it.</summary>
        public unsafe IStyleCommand GetAddingCommand() => AecDiStyleContext_UnmanagedInterop.GetAddingCommand(StyleContextPtr());

        /// <summary>The command that applies a style to the selection; dispose it after running it.</summary>
        public unsafe IStyleCommand GetApplyingCommand() => AecDiStyleContext_UnmanagedInterop.GetApplyingCommand(StyleContextPtr());
    }
}
