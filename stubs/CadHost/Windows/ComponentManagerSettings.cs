// Stand-in for the settings of the host's application-frame manager: not the real host.
namespace Autodesk.Windows
{
    public class ComponentManagerSettings
    {
        public KeyTipManager KeyTipManager { get; } = new KeyTipManager();

        public KeyTipPopup ApplicationButtonKeyTipPopup { get; } = new KeyTipPopup();
    }
}
