// Stand-in for the host's key-tip manager: not the real host.
namespace Autodesk.Windows
{
    public class KeyTipManager
    {
        /// <summary>The stand-in's frame takes no keyboard input, so no key-tip text is ever being typed.</summary>
        public bool IsTextEntryInProgress() => false;
    }
}
