// Stand-in for the file-sync client's API: not the real client. The lock of one item as the calling user sees it.
using System;

namespace Autodesk.DesktopConnector.API
{
    public sealed class LockStatus
    {
        internal LockStatus(ItemId itemId, LockState state, string lockOwner, DateTime lockTime, FeatureAvailability canLock)
        {
            ItemId = itemId;
            State = state;
            LockOwner = lockOwner;
            LockTime = lockTime;
            CanLock = canLock;
        }

        public ItemId ItemId { get; }
        public LockState State { get; }
        public string LockOwner { get; }
        public DateTime LockTime { get; }
        public FeatureAvailability CanLock { get; }
    }
}
