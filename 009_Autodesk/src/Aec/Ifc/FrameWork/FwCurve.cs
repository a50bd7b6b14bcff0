/*
 * Base for curve geometry: it declares the closure and self-intersection queries each concrete
 * curve answers, and wraps FwGeometry generation with error and warning reporting. Generate skips
 * objects without a native handle and calls the geometry-level Generate. Any FwException is logged
 * and rethrown as an FwObjectException naming FwCurve. Once the try block is entered, the
 * message-stack warning count is compared with its earlier value to decide whether to log an
 * empty-item warning.
 */
using System;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public abstract class FwCurve :  FwGeometry
    {
        /// <summary>
        /// Clone
        /// </summary>
        public abstract override FwGeometry Clone();
        public abstract bool IsClosed();
        public abstract bool IsSelfIntersected();
        /// <summary>
        /// Generate
        /// </summary>
        public override void Generate()
        {
            if (!HasOdHandle())
            {
                return;
            }
            int msgCount = Common.AppLogger.GetMessageStackWarningCount();
            try
            {
                base.Generate();
            }
            catch (FwException objectException)
            {
                AppLogger.LogException(objectException);
                object[] paramArray = new object[1];
                paramArray[0] = "FwCurve";
                // The caught exception is only logged, not chained, so callers see just the
                // generate-failed code with the class name as its parameter.
                throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, paramArray);
            }
            finally
            {
                int newCount = Common.AppLogger.GetMessageStackWarningCount();
                // Any change in count triggers the warning, not only a specific amount; for
                // example, 3 before and 4 after logs one empty-item warning.
                if (msgCount != newCount)
                {
                    object[] objArray = new object[1];
                    objArray[0] = "FwCurve";
                    AppLogger.LogWarning(Utils.GetMessageFromCode(IfcMessageCodes.MsgEmptyItemWarning, objArray));
                }
            }
            GC.KeepAlive(this);
        }
        #region constructor

        /// <summary>
        /// Copy Constructor
        /// </summary>
        protected FwCurve(FwCurve obj)
            : base(obj)
        {
        }

        /// <summary>
        /// Constructor enabling interopability with odauthor
        /// </summary>
        protected unsafe FwCurve(OdDAIObjectId* hOdCurve)
            : base(hOdCurve)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        protected FwCurve()
        {
        }

        #endregion constructor
    }
}
