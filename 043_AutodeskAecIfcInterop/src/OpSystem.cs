/*
 * Exports an MEP system definition as an IFC system. Export reads the definition inside a
 * read-only transaction, names the result, copies its description, keeps it in FwObject and
 * generates it unless asked not to. When DuplicatedNameNumber is above zero, the name gains a
 * suffix naming the system's domain. Error handling matches the circuit export: some failures
 * abort as fatal, others are only logged, and new warnings add one summary.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using Autodesk.Aec.Ifc.Common;
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.Aec.Ifc.Interop.Controllers;
using Autodesk.Aec.Building.DatabaseServices;

namespace Autodesk.Aec.Ifc.Interop
{
    internal class OpSystem : OpObjectBase
    {
        #region Constructors
        /// <summary>
        /// Only compared with zero; the count itself never appears in the exported name.
        /// </summary>
        protected int _duplicatedNameNumber;

        public OpSystem(ObjectId sysId)
        {
            // Stores the id only; Export opens the definition later.
            AcadObjectId = sysId;
        }

        public OpSystem(FwProductBase obj) : base(obj)
        {
        }

        public override void Export()
        {
            Export(true);
        }

        public int DuplicatedNameNumber
        {
            get { return _duplicatedNameNumber; }
            set { _duplicatedNameNumber = value; }
        }

        public void Export(bool generateFwObject)
        {
            // Captured first so the finally block can detect warnings raised during this export.
            int oldWarningCounter = AppLogger.GetMessageStackWarningCount();
            try
            {
                string strGuid = OpGuidGenerator.GenerateGUID();
                string strName = string.Empty;
                FwSystem obj = new FwSystem(ref strGuid, ref strName);

                Database database = AcadObjectId.Database;
                TransactionManager tm = database.TransactionManager;
                using (Transaction trans = tm.StartTransaction())
                {
                    SystemDefinition acadObj = tm.GetObject(AcadObjectId, OpenMode.ForRead) as SystemDefinition;

                    // An id that is not a SystemDefinition ends the export here with a logged
                    // error. FwObject stays unset and the transaction is left without a commit.
                    if (null == acadObj)
                    {
                        string msg = string.Format(res.AecIfcInteropCommon.MSG_ERR_EXPORT_WITH_EXCEPTION, "OpSystem", AcadObjectId);
                        OpLogger.LogAppError(this, msg);
                        return;
                    }

                    if (DuplicatedNameNumber > 0)
                    {
                        Domain domain = acadObj.Domain;
                        // A definition with no domain set takes one from its concrete class. If it
                        // is not a pipe, electrical or duct definition, NotSet itself is passed on
                        // for the suffix.
                        if (domain == Domain.NotSet)
                        {
                            if (acadObj is Autodesk.Aec.Building.Piping.DatabaseServices.PipeSystemDefinition)
                            {
                                domain = Domain.Pipe;
                            }
                            else if (acadObj is Autodesk.Aec.Building.Elec.DatabaseServices.ElectricalSystemDefinition)
                            {
                                domain = Domain.Electric;
                            }
                            else if (acadObj is Autodesk.Aec.Building.Hvac.DatabaseServices.DuctSystemDefinition)
                            {
                                domain = Domain.Duct;
                            }
                        }
                        // For example, a duct system named "Supply" with a positive duplicate
                        // number becomes "Supply - " followed by the localized duct domain text.
                        obj.Name = acadObj.Name + " - " + Autodesk.Aec.Building.DatabaseServices.Utility.GetLocalString(domain);
                    }
                    else
                    {
                        // With a zero or negative number the name is copied unchanged.
                        obj.Name = acadObj.Name;
                    }
                    obj.Description = acadObj.Description;
                    trans.Commit();
                }

                // Assigned only on success, after the transaction; Export(false) stores the object
                // without generating it.
                FwObject = obj;
                if (generateFwObject)
                {
                    FwObject.Generate();
                }
            }
            catch (IOException ioExp)
            {
                OpLogger.LogAppException(this, ioExp);
                // I/O, memory and external failures stop the whole operation as fatal; the
                // framework and general catches below only log.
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
                string strErr = string.Format(res.AecIfcInteropCommon.MSG_ERR_EXPORT_WITH_EXCEPTION, "OpSystem", AcadObjectId);
                strErr += Environment.NewLine;
                OpLogger.LogAppError(this, strErr);
            }
            catch (Exception aExp)
            {
                OpLogger.LogAppException(this, aExp);
                string strErr = string.Format(res.AecIfcInteropCommon.MSG_ERR_EXPORT_WITH_SYSTEM_EXCEPTION, "OpSystem", AcadObjectId);
                strErr += Environment.NewLine;
                OpLogger.LogAppError(this, strErr);
            }
            finally
            {
                int newWarningCounter = AppLogger.GetMessageStackWarningCount();
                // A changed count, whatever raised the warnings, produces one extra summary
                // warning naming this system.
                if (oldWarningCounter != newWarningCounter)
                {
                    string strWarning = string.Format(res.AecIfcInteropCommon.MSG_ERR_EXPORT_WITH_WARNING, "OpSystem", AcadObjectId);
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
