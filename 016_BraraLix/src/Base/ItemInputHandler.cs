using System;

namespace BraraLix.Base
{
    /// <summary>
    /// Actions that a list view calls for input on one of its items.
    /// </summary>
    public class ItemInputHandler
    {
        public Action<object> MouseDoubleClick { get; set; }
    }
}
