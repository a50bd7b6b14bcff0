/*
 * Wraps a Desktop Connector LockStatus and exposes its state, owner, time and lock availability
 * through overridable virtual properties.
 */
using Autodesk.DesktopConnector.API;
using System;

namespace DesktopConnectorInterop
{
    public class FileLockStatus
    {
        /// <summary>
        /// Leaves LockStatus null, so the base properties below throw unless a subclass overrides
        /// them.
        /// </summary>
        public FileLockStatus() {}

        public FileLockStatus(Autodesk.DesktopConnector.API.LockStatus lockStatus)
        {
            this.LockStatus = lockStatus;
        }

        public Autodesk.DesktopConnector.API.LockStatus LockStatus
        {
            get;
            private set;
        }

        public virtual LockState State { get { return this.LockStatus.State; } }
        public virtual string LockOwner { get { return this.LockStatus.LockOwner; } }
        public virtual DateTime LockTime { get { return this.LockStatus.LockTime; } }
        public virtual FeatureAvailability CanLock { get { return this.LockStatus.CanLock; } }
    }
}
