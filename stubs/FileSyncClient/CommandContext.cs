// Stand-in for the file-sync client's API: not the real client. The folder a command runs in and the items it acts on.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.DesktopConnector.API
{
    public sealed class CommandContext
    {
        public CommandContext(ItemId folder, IEnumerable<ItemId> items)
        {
            Folder = folder;
            Items = items.ToList();
        }

        public ItemId Folder { get; }
        public IReadOnlyList<ItemId> Items { get; }
    }
}
