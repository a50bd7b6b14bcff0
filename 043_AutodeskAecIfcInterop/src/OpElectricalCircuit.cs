/*
 * Exports an electrical circuit as an IFC electrical circuit object. Export opens the circuit
 * read-only inside a transaction, builds the name from the owning panel and the circuit's
 * alternate name, and copies the description. It stores the result in FwObject and, unless told
 * otherwise, generates it. I/O, memory and external errors abort with a fatal state, other
 * failures are only logged, and new warnings add one summary warning.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using Autodesk.Aec.Ifc.Common;
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.Aec.Ifc.Interop.Controllers;
using Autodesk.Aec.Building.Elec.DatabaseServices;

namespace Autodesk.Aec.Ifc.Interop
{
    internal class OpElectricalCircuit: OpObjectBase
    {
        #region Constructors

        /// <summary>
        /// Only records the id; the database is read later, in Export.
        /// </summary>
        public OpElectricalCircuit(ObjectId circuitId)
        {
            AcadObjectId = circuitId;
        }

        public OpElectricalCircuit(FwProductBase obj) : base(obj)
        {
        }

        public override void Export()
        {
            // The parameterless form always generates the framework object.
            Export(true);
        }

        public void Export(bool generateFwObject)
        {
            // Taken before any work so the finally block can tell whether this export added
            // warnings.
            int oldWarningCounter = AppLogger.GetMessageStackWarningCount();
            try
            {
                // A fresh GUID is made on every call, so exporting the same circuit twice gives
                // two distinct ids.
                string strGuid = OpGuidGenerator.GenerateGUID();
                string strName = string.Empty;
                FwElectricalCircuit obj = new FwElectricalCircuit(ref strGuid, ref strName);

                Database database = AcadObjectId.Database;
                TransactionManager tm = database.TransactionManager;
                using (Transaction trans = tm.StartTransaction())
                {
                    Circuit acadObj = tm.GetObject(AcadObjectId, OpenMode.ForRead) as Circuit;

                    // A null here means the id is not a Circuit. The error is logged and the
                    // method returns without setting FwObject; the finally block still runs.
                    if (null == acadObj)
                    {
                        string msg = string.Format(res.AecIfcInteropCommon.MSG_ERR_EXPORT_WITH_EXCEPTION, "OpElectricalCircuit", AcadObjectId);
                        OpLogger.LogAppError(this, msg);
                        return;
                    }

                   string strAlternateName = acadObj.AlternateName;

                    ObjectId panelId = acadObj.PanelId;
                    if (OpUtils.IsValidObjectId(panelId))
                    {
                        Panel panel = panelId.GetObject(OpenMode.ForRead) as Panel;
                        if (null != panel)
                        {
                            // For example, panel "P1" with alternate name "C3" gives "P1 - C3";
                            // without a valid, readable panel the alternate name stands alone.
                            strAlternateName = panel.Name + " - " +strAlternateName;
                        }
                    }

                    obj.Name = strAlternateName;
                    obj.Description = acadObj.Description;
                    trans.Commit();
                }

                // FwObject is set only after the transaction closes; passing false stores the
                // object without generating it.
                FwObject = obj;
                if (generateFwObject)
                {
                    FwObject.Generate();
                }
            }
            catch (IOException ioExp)
            {
                OpLogger.LogAppException(this, ioExp);
                // These three failure kinds end the whole operation as fatal. The framework and
                // general exceptions below are only logged and are not rethrown.
                AbortOperation(ControllerState.FATAL_ERROR, ControllerSubState.IOFileStreamProblem);
            }
            catch (OutOfMemoryException oumExp)
            {
                OpLogger.LogAppException(this, oumExp);
                AbortOperation(ControllerState.FATAL_ERROR, ControllerSubState.AOutOfMemoryException);
            }
            catch (ExternalException extExp)
            {
                OpLogger.LogAppException(this, extExp);
                AbortOperation(ControllerState.FATAL_ERROR, ControllerSubState.AWindowsExternal);
            }
            catch (FwException fwExp)
            {
                OpLogger.LogAppException(this, fwExp);
                string strErr = string.Format(res.AecIfcInteropCommon.MSG_ERR_EXPORT_WITH_EXCEPTION, "OpElectricalCircuit", AcadObjectId);
                strErr += Environment.NewLine;
                OpLogger.LogAppError(this, strErr);
            }
            catch (Exception aExp)
            {
                OpLogger.LogAppException(this, aExp);
                string strErr = string.Format(res.AecIfcInteropCommon.MSG_ERR_EXPORT_WITH_SYSTEM_EXCEPTION, "OpElectricalCircuit", AcadObjectId);
                strErr += Environment.NewLine;
                OpLogger.LogAppError(this, strErr);
            }
            finally
            {
                int newWarningCounter = AppLogger.GetMessageStackWarningCount();
                // Any change in the count, whether from this object or anything it called, adds
                // one summary warning naming this circuit.
                if (oldWarningCounter != newWarningCounter)
                {
                    string strWarning = string.Format(res.AecIfcInteropCommon.MSG_ERR_EXPORT_WITH_WARNING, "OpElectricalCircuit", AcadObjectId);
                    strWarning += Environment.NewLine;
                    OpLogger.LogAppWarning(this, strWarning);
                }
            }
        }

        public override void Import()
        {
        }
        #endregion
    }
}
