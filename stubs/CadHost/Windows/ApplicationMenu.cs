// Stand-in for the host's application menu: not the real host. Opening it raises Opening, closing
// it raises Closing.
using System;

namespace Autodesk.Windows
{
    public class ApplicationMenu
    {
        private bool isOpen;

        public event EventHandler<EventArgs> Opening;

        public event EventHandler<EventArgs> Closing;

        public bool IsOpen
        {
            get => isOpen;
            set
            {
                if (value == isOpen)
                    return;
                (value ? Opening : Closing)?.Invoke(this, EventArgs.Empty);
                isOpen = value;
            }
        }
    }
}
