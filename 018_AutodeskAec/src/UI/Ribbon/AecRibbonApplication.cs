using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.UI.Ribbon
{
    /// <summary>
    /// Joins the ribbon services to the running program: on load it registers the palette-set and
    /// contextual-tab handlers (the latter at once when the palette set already exists), and detaches the
    /// tab and idle handlers on unload.
    /// </summary>
    public class AecRibbonApplication : IExtensionApplication
    {
        public void Initialize()
        {
            AecRibbonServices.RegisterPaletteSetEventHandler();
            AecRibbonServices.RegisterContextualTabEventHandler();
        }

        public void Terminate()
        {
            AecRibbonServices.UnregisterContextualTabEventHandler();
        }
    }
}
