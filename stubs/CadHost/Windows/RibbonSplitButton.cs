// Stand-in for the host's ribbon split button: not the real host. Holds its items; OpenDropDown raises
// DropDownOpened, as opening the list does.
using System;

namespace Autodesk.Windows
{
    public class RibbonSplitButton : RibbonCommandItem
    {
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();

        public event EventHandler DropDownOpened;

        public void OpenDropDown() => DropDownOpened?.Invoke(this, EventArgs.Empty);
    }
}
