// Stand-in for the file-sync client's API: not the real client. An item of a drive: the drive's id and the item's path
// relative to the drive folder (native separators); equal ids name the same item, any case.
using System;

namespace Autodesk.DesktopConnector.API
{
    public sealed class ItemId : IEquatable<ItemId>
    {
        public ItemId(string driveId, string relativePath)
        {
            DriveId = driveId;
            RelativePath = relativePath ?? "";
        }

        public string DriveId { get; }
        public string RelativePath { get; }

        public bool Equals(ItemId other) => other != null && string.Equals(DriveId, other.DriveId, StringComparison.OrdinalIgnoreCase)
            && string.Equals(RelativePath, other.RelativePath, StringComparison.OrdinalIgnoreCase);
        public override bool Equals(object obj) => Equals(obj as ItemId);
        public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(DriveId + "|" + RelativePath);
        public override string ToString() => DriveId + ":" + RelativePath;
    }
}
