// Stand-in for the host CAD program's layer manager palette: the palette (not the real host). The host stand-in's LAYER command shows it;
// the first time, it raises FirstRunESW so that extensions add their buttons and menu items.
using System;

namespace Autodesk.AutoCAD.LayerManager
{
    public class PaletteHost
    {
        public static event EventHandler FirstRunESW;
        public static event EventHandler ThemeModifiedESW;

        public LayerManagerControl LayerManagerControl { get; } = new LayerManagerControl();

        /// <summary>The session's palette (made on first show), or null.</summary>
        internal static PaletteHost Current { get; private set; }

        /// <summary>Shows the palette: the first time it is made and FirstRunESW is raised. Returns the palette
        /// and the exceptions the handlers threw (a handler's failure does not stop the palette).</summary>
        internal static PaletteHost Show(Action<Exception> onError)
        {
            if (Current != null) return Current;
            Current = new PaletteHost();
            Raise(FirstRunESW, onError);
            return Current;
        }

        internal static void ModifyTheme(Action<Exception> onError) { if (Current != null) Raise(ThemeModifiedESW, onError); }

        /// <summary>Drops the palette (a new session shows a new one).</summary>
        internal static void Reset() => Current = null;

        private static void Raise(EventHandler handlers, Action<Exception> onError)
        {
            if (handlers == null) return;
            foreach (EventHandler h in handlers.GetInvocationList())
            {
                try { h(Current, EventArgs.Empty); }
                catch (Exception e) { onError?.Invoke(e); }
            }
        }
    }
}
