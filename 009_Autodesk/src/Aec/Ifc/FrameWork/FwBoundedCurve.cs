/*
 * Bounded-curve layer of the curve hierarchy: subclasses supply Clone, IsClosed and
 * IsSelfIntersected, and Generate wraps curve-level generation with error and warning reporting.
 * Generate runs only for objects holding a native handle and calls FwCurve.Generate. An
 * FwException from that call is turned into an FwObjectException tagged with this class name. An
 * empty-item warning is logged whenever the message-stack warning count changed during the call.
 */
using System;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public abstract class FwBoundedCurve : FwCurve
    {
        /// <summary>
        /// Clone
        /// </summary>
        public abstract override FwGeometry Clone();
        public abstract override bool IsClosed();
        public abstract override bool IsSelfIntersected();
        /// <summary>
        /// Generate
        /// </summary>
        public override void Generate()
        {
            // Objects built without a native handle have nothing to generate, so the call returns
            // silently and no warning check happens.
            if (!HasOdHandle())
            {
                return;
            }
            // The count taken here is compared in finally, so the warning check runs on success
            // and on failure alike.
            int msgCount = Common.AppLogger.GetMessageStackWarningCount();
            try
            {
                base.Generate();
            }
            catch (FwException objectException)
            {
                AppLogger.LogException(objectException);
                object[] paramArray = new object[1];
                paramArray[0] = "FwBoundedCurve";
                throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, paramArray);
            }
            finally
            {
                int newCount = Common.AppLogger.GetMessageStackWarningCount();
                if (msgCount != newCount)
                {
                    object[] objArray = new object[1];
                    objArray[0] = "FwBoundedCurve";
                    AppLogger.LogWarning(Utils.GetMessageFromCode(IfcMessageCodes.MsgEmptyItemWarning, objArray));
                }
            }
            // Reached only when base generation did not throw.
            GC.KeepAlive(this);
        }
        #region constructor

        /// <summary>
        /// Copy Constructor
        /// </summary>
        protected FwBoundedCurve(FwBoundedCurve obj)
            : base(obj)
        {
        }

        /// <summary>
        /// Constructor enabling interopability with odauthor
        /// </summary>
        protected unsafe FwBoundedCurve(OdDAIObjectId* hOdCurve)
            : base(hOdCurve)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        protected FwBoundedCurve()
        {
        }

        #endregion constructor
    }
}
