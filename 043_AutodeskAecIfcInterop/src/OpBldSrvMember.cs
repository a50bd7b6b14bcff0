/*
 * Exports one MEP building-services member (segment, fitting, multi-view part, device or panel) to
 * an IFC framework element, and its style to an IFC type object. Export opens the member in a
 * transaction and fills the framework object in a fixed order: placement, property sets, open
 * attributes, layer, style, body geometry and connectivity. It then generates the object and
 * records its IFC line number against the member's circuits or system. Derived classes supply the
 * concrete framework objects through createFwObject and createFwTypeObject and set the two entity
 * enums, which steer attribute lookup and connectivity export.
 */
using Autodesk.Aec.Ifc.Common;
using Autodesk.Aec.Ifc.FrameWork;
using System;
using System.Collections.Generic;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using Autodesk.Aec.Ifc.Interop.Controllers;

using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;
using Transaction = Autodesk.AutoCAD.DatabaseServices.Transaction;

using Autodesk.Aec.Ifc.Customized;
using AIr = Autodesk.Aec.Ifc;
using AMg = Autodesk.Aec.Modeler;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Building.Elec;

namespace Autodesk.Aec.Ifc.Interop
{
    /**
   *  \class OpBldSrvMember OpBldSrvMember.h
   *   
   *  \brief Manages exporting the base class BldSrvMember.
   */
    public class OpBldSrvMember : OpProductBase
    , IStyleFactoryAdapter
    , IValidateStyle
    , IStyleFingerprintAdapter
    {
        /**
         * \Enum IFCMEPObjEnt
         *
         *  \brief Enum listing corresponding ar.MEP object's IFC entities. 
         */
        public enum IFCMEPObjEnt
        {
            /// <summary>
            /// Derived classes store one of these in m_ifcObjEnt; setAttributes passes it on for
            /// entity attribute lookup, and IfcBuildingElementProxy marks a member's connections as
            /// not to be exported.
            /// </summary>
            IfcFlowTerminal,
            IfcFlowController,
            IfcEnergyConversionDevice,
            IfcFlowMovingDevice,
            IfcFlowStorageDevice,
            IfcFlowTreatmentDevice,
            IfcElectricDistributionPoint,
            IfcDistributionControlElement,
            IfcFlowFitting,
            IfcTransportElement,
            IfcDiscreteAccessory,
            IfcDistributionElement,
            IfcFlowSegment,
            IfcBuildingElementProxy,
            IfcDistributionFlowElement,
            None
        };

        /**
         * \Enum IFCMEPTypeEnt
         *
         *  \brief Enum listing corresponding MEP StyleDef's IFC entities. 
         */
        public enum IFCMEPTypeEnt
        {
            /// <summary>
            /// Held in m_ifcTypeEnt; it selects the type PPSet string and the type attribute
            /// mapping used when a style is exported.
            /// </summary>
            IfcDuctSegmentType,
            IfcDuctFittingType,
            IfcPipeSegmentType,
            IfcPipeFittingType,
            IfcCableCarrierSegmentType,
            IfcCableCarrierFittingType,
            IfcJunctionBoxType,
            IfcLightFixtureType,
            IfcOutletType,
            IfcSensorType,
            IfcSwitchingDeviceType,
            IfcAirTerminalType,
            IfcAirTerminalBoxType,
            IfcAirToAirHeatRecoveryType,
            IfcCompressorType,
            IfcCooledBeamType,
            IfcDuctSilencerType,
            IfcEvaporativeCoolerType,
            IfcEvaporatorType,
            IfcFlowMeterType,
            IfcGasTerminalType,
            IfcTubeBundleType,
            IfcVibrationIsolatorType,
            IfcElectricTimeControlType,
            IfcLampType,
            IfcMotorConnectionType,
            IfcProtectiveDeviceType,
            IfcStackTerminalType,
            IfcActuatorType,
            IfcControllerType,
            IfcDistributionChamberElementType,
            IfcElectricApplianceType,
            IfcSanitaryTerminalType,
            IfcSpaceHeaterType,
            IfcFireSuppressionTerminalType,
            IfcWasteTerminalType,
            IfcValveType,
            IfcDamperType,
            IfcElectricMotorType,
            IfcFlowTreatmentDeviceType,
            IfcTransformerType,
            IfcUnitaryEquipmentType,
            IfcHumidifierType,
            IfcCoolingTowerType,
            IfcHeatExchangerType,
            IfcBoilerType,
            IfcChillerType,
            IfcCondenserType,
            IfcElectricGeneratorType,
            IfcCoilType,
            IfcPumpType,
            IfcFanType,
            IfcElectricFlowStorageDeviceType,
            IfcTankType,
            IfcFilterType,
            IfcAlarmType,
            IfcFlowInstrumentType,
            IfcTransportElementType,
            IfcElectricHeaterType,
            IfcBuildingElementProxyType,
            IfcOutsideLightType,
            None
        };

        /// <summary>
        /// Smallest edge length, in drawing units, allowed for the fallback bounding block in
        /// GenerateBody, so a flat or zero extent still gives a valid solid.
        /// </summary>
        const double epsMEP = 0.001;

        /**
         * \return Returns a string containing the type's PPSet definition.
         */
        protected override string IfcTypeAttributePPSetString()
        {
            // The PPSet definition depends only on m_ifcTypeEnt, so a derived class must set the
            // type enum before any style is exported.
            return OpMepObjectAttributesUtils.getIfcTypeAttributePPSetString(m_ifcTypeEnt);
        }

        protected IFCMEPObjEnt IfcObjEnt
        {
            get { return m_ifcObjEnt; }
            set { m_ifcObjEnt = value; }
        }

        protected IFCMEPTypeEnt IfcTypeEnt
        {
            get { return m_ifcTypeEnt; }
            set { m_ifcTypeEnt = value; }
        }

        protected string m_resName = String.Empty;
        protected IFCMEPObjEnt m_ifcObjEnt;
        protected IFCMEPTypeEnt m_ifcTypeEnt;

        /**
         * \brief Constructor.
         * 
         * \param id : a wrapped DBObject.
         * \param transformation : a matrix used to transform all the points.
         */
        public OpBldSrvMember(ObjectId id, Matrix3d transformation) :
            base(id, transformation)
        {
            // Both enums start as None here; derived constructors are expected to overwrite them
            // with their concrete entity kinds.
            m_ifcObjEnt = IFCMEPObjEnt.None;
            m_ifcTypeEnt = IFCMEPTypeEnt.None;
        }

        /**
         * \brief Constructor.
         * 
         * \param obj : an IFC Framework object.
         */
        public OpBldSrvMember(FwProductBase obj) : base(obj)
        {
        }

        /**
         *  \var ResName
         *	\param get
         *	\param set
         *  \brief Gets/sets Name of the building object as Alias.
         */
        public string ResName
        {
            //Property exported: ResName
            get { return m_name; }
            set
            {
                // A null name is stored as an empty string; any other value is normalised by the
                // name helper, keyed on the runtime type of this exporter.
                if (null == value)
                {
                    m_name = string.Empty;
                }
                else
                {
                    m_name = value;
                    m_name = OpACANameHelper.GetInstance().convertToACAvalidString(this.GetType(), m_name);
                }
            }
        }

        /// <summary>
        /// Returns the concrete framework element; strid and strname are passed by ref so an
        /// override can adjust the GUID and name it uses. The base version always throws
        /// FwException, which Export catches and logs.
        /// </summary>
        protected virtual FwElementBase createFwObject(ref string strid, ref string strname)
        {
            String msg = Name + ": CreateFwObject() isn't implemented!";
            throw new FwException(msg);
        }

        /// <summary>
        /// Returns the framework type object for a style, or null to make CreateStandardFwStyle
        /// stop early; the base version always throws.
        /// </summary>
        protected virtual FwStyleBase createFwTypeObject(Autodesk.Aec.Building.DatabaseServices.DictionaryRecord style)
        {
            String msg = Name + ": createFwTypeObject() isn't implemented!";
            throw new FwException(msg);
        }

        /**
         * \brief Exports the object by populating the IFC Framework object with all the required attributes.
        */
        public override void Export()
        {
            // Generates the framework object as part of the export.
            Export(true);
        }

        public override void Export(bool generateFwObject)
        {
            // Warning count taken before export; the finally block compares against it to add one
            // summary warning if any step logged a warning.
            int errCountOriginal = AIr.Common.AppLogger.GetMessageStackWarningCount();
            try
            {
                string name = GetNameFromAECObject(ResName);
                string strId = OpGuidGenerator.GenerateGUID(AcadObjectId);
                // FwObject is assigned before the transaction because GeneratePlacement, the
                // property set exporter and GenerateBody all read FwObject rather than the local.
                FwElementBase fwObject = createFwObject(ref strId, ref name);
                fwObject.Description = GetDescriptionFromAECObject();
                fwObject.ObjectType = GetIfcObjectTypeFromAECObject();

                // The container must already be exported, since its FwObject becomes this
                // element's spatial container and, in GeneratePlacement, its placement host.
                fwObject.Container = ((OpObjectBase)Container).FwObject as FwSpatialElementBase;
                FwObject = fwObject;
                // populate attributes from the building object
                Database db = AcadObjectId.Database;
                TransactionManager trManager = db.TransactionManager;
                ObjectId systemId = ObjectId.Null;
                using (Transaction tr = trManager.StartTransaction())
                {
                    // An id that does not open as a Member gives null here, and the member
                    // accesses below then throw into the general catch, which logs the error
                    // without aborting.
                    Autodesk.Aec.Building.DatabaseServices.Member aecbObj = trManager.GetObject(
                        AcadObjectId, OpenMode.ForRead) as Autodesk.Aec.Building.DatabaseServices.Member;

                    // Objects of class AecbDbMvPart skip the system lookup, so systemId stays Null
                    // and they are never added to the system map after generation.
                    if (AcadObjectId.ObjectClass.Name != "AecbDbMvPart")
                    {
                        systemId = aecbObj.SystemId;
                    }

                    // object placement
                    GeneratePlacement(aecbObj);

                    // export Property Sets by Property Data
                    OpPropertySetsExporter propertySetsExporter = new OpPropertySetsExporter(aecbObj, FwObject);
                    propertySetsExporter.Export();

                    // export Attributes by Open Attribute
                    ExportAttributes(IfcAttributePPSetString(), aecbObj, FwObject);

                    // link to layer
                    fwObject.Layer = OpLayerController.GetInstance().GetFwLayer(aecbObj.LayerId, this);

                    // link to FwStyle.
                    if (FwObject.Style == null)
                    {
                        MEPStyleExportFactory stylefactory = new MEPStyleExportFactory();
                        OpKeyStyleExport key = stylefactory.createMEPStyleExport(aecbObj.StyleId, aecbObj);
                        fwObject.Style = OpStyleController.GetInstance().GetFwStyle(key, this);
                    }

                    // Body generation runs after placement, because GenerateBody replaces
                    // FwObject.GeoRep with a single Body representation in the member's local
                    // coordinates.
                    GenerateBody(aecbObj);

                    // after all the objects are created, we can cache mep interfaces
                    // for mep objects, only the objects in "export" cache will be exported
                    // for ar objects, all the objects in cache will be exported, since there is no "export" method
                    CacheConnectivities(aecbObj, (IfcObjEnt != IFCMEPObjEnt.IfcBuildingElementProxy));

                    // Commit happens only when every step above succeeded; any exception leaves
                    // the using block without it, and the transaction is disposed uncommitted.
                    tr.Commit();
                }
                // set ObjectPresentation for later cross-references
                fwObject.ObjectPresentation = GetPresentation();

                // Generate Framework object.
                if (generateFwObject)
                {
                    // Generate runs only when requested; without it no circuit or system mapping
                    // is recorded either.
                    FwObject.Generate();

                    ObjectIdCollection circuitIds = new ObjectIdCollection();
                    // Only devices and panels are queried for circuits; for any other class the
                    // collection stays empty.
                    if (AcadObjectId.ObjectClass.Name == "AecbDbDevice")
                    {
                        circuitIds = CircuitServices.GetCircuitsOnDevice(AcadObjectId);
                    }
                    else if (AcadObjectId.ObjectClass.Name == "AecbDbPanel")
                    {
                        circuitIds = CircuitServices.GetCircuitsOnPanel(AcadObjectId);
                    }

                    // One line number is read after Generate and used for every circuit, so a
                    // device on three circuits adds three entries that all point at the same IFC
                    // line.
                    ulong ifcLineNumber = FwObject.GetOdIfcLineNumber();
                    foreach (ObjectId circuitId in circuitIds)
                    {
                        OpMapMepCircuits.GetInstance().Add(circuitId, ifcLineNumber);
                    }

                    // The system mapping is a fallback: a member on at least one circuit is
                    // recorded only under its circuits, never under its system.
                    if (circuitIds.Count == 0 && !systemId.IsNull)
                    {
                        OpMapMepSystems.GetInstance().Add(systemId, ifcLineNumber);
                    }
                }
            }
            catch (System.IO.IOException ex)
            {
                OpLogger.LogAppException(this, ex);
                // I/O, out-of-memory and Windows external failures abort the whole operation as
                // fatal; framework and other exceptions below are only logged, so export continues
                // with later objects.
                AbortOperation(ControllerState.FATAL_ERROR, ControllerSubState.IOFileStreamProblem);
            }
            catch (System.OutOfMemoryException ex)
            {
                OpLogger.LogAppException(this, ex);
                AbortOperation(ControllerState.FATAL_ERROR, ControllerSubState.AOutOfMemoryException);
            }
            catch (System.Runtime.InteropServices.ExternalException ex)
            {
                OpLogger.LogAppException(this, ex);
                AbortOperation(ControllerState.FATAL_ERROR,
                    ControllerSubState.AWindowsExternal);
            }
            catch (Autodesk.Aec.Ifc.FrameWork.FwException ex)
            {
                OpLogger.LogAppException(this, ex);
                String msg = string.Format(res.AecIfcInteropCommon.MSG_ERR_EXPORT_WITH_EXCEPTION,
                    "OpBldSrvMember", AcadObjectId);
                msg += Environment.NewLine;
                OpLogger.LogAppError(this, msg);
            }
            catch (Exception ex)
            {
                OpLogger.LogAppException(this, ex);
                String msg = string.Format(res.AecIfcInteropCommon.MSG_ERR_EXPORT_WITH_SYSTEM_EXCEPTION,
                    "OpBldSrvMember", AcadObjectId);
                msg += Environment.NewLine;
                OpLogger.LogAppError(this, msg);
            }
            finally
            {
                // Runs whether export succeeded or threw, so warnings logged before a failure are
                // still summarised.
                if (errCountOriginal != AIr.Common.AppLogger.GetMessageStackWarningCount())
                {
                    String msg = string.Format(res.AecIfcInteropCommon.MSG_ERR_EXPORT_WITH_WARNING,
                        "OpBldSrvMember", AcadObjectId);
                    msg += Environment.NewLine;
                    OpLogger.LogAppWarning(this, msg);
                }
            }
        }

        public ObjectId CreateAcadStyle()
        {
            // Always returns Null; a style is never created back in the drawing.
            return ObjectId.Null;
        }

        // this should be in derived-class
        protected virtual void createStyleBaseGeometry(Autodesk.Aec.Building.DatabaseServices.DictionaryRecord bsStyle, FwStyleBase fwBsStyle)
        {
        }

        /**
         * This method is standard implementation of operation, 
         * most of which is from old architection for MEP
         */
        public FwStyleBase CreateStandardFwStyle()
        {
            // style
            Autodesk.Aec.Building.DatabaseServices.Member revitObj =
                AcadObjectId.GetObject(OpenMode.ForRead) as Autodesk.Aec.Building.DatabaseServices.Member;
            // The member's StyleId is assumed to open as a DictionaryRecord; the type factory
            // receives whatever this cast yields.
            Autodesk.Aec.Building.DatabaseServices.DictionaryRecord bsStyle =
                revitObj.StyleId.GetObject(OpenMode.ForRead)
                as Autodesk.Aec.Building.DatabaseServices.DictionaryRecord;
            FwStyleBase fwBsStyle = createFwTypeObject(bsStyle);
            if (null == fwBsStyle)
            {
                // A null type object ends the method before any geometry or attribute work.
                return null; // should not create future call unneccessary
            }

            // now, create style geometry
            createStyleBaseGeometry(bsStyle, fwBsStyle);
            // based on style attributes
            fwBsStyle.Description = bsStyle.Description;
            try
            {
                // A style with no keynote throws KeyNotFound, which is ignored silently; any other
                // AutoCAD error, and any non-AutoCAD exception, is logged and the export goes on.
                fwBsStyle.KeyNote = bsStyle.Keynote;
            }
            catch (Autodesk.AutoCAD.Runtime.Exception ex)
            {
                if (ex.ErrorStatus != Autodesk.AutoCAD.Runtime.ErrorStatus.KeyNotFound)
                {
                    OpLogger.LogAppException(this, ex);
                }
            }
            catch (Exception ex) // read-only attribute
            {
                OpLogger.LogAppException(this, ex);
            }

            // Style property sets are read through the member object, not through the style
            // record, and written to the type object.
            OpStylePropertySetsExporter stylePropertySetsExporter =
                new OpStylePropertySetsExporter(revitObj, fwBsStyle);
            stylePropertySetsExporter.Export();

            // Open attributes use the type PPSet string chosen by m_ifcTypeEnt, then reach
            // setStyleAttributes through the base class.
            ExportStyleAttributes(IfcTypeAttributePPSetString(), bsStyle, fwBsStyle);
            return fwBsStyle;
        }

        public FwStyleBase CreateFwStyle()
        {
            // Creating a framework style always uses the standard path above.
            return CreateStandardFwStyle();
        }

        public ObjectId validateStyle(FwStyleBase style)
        {
            // Returns Null for every style, so no drawing style is matched by validation.
            return ObjectId.Null;
        }
        
        public OpStyleFingerprintBase GenerateFingerPrint(FwStyleBase fwstyle)
        {
            // Returns null; no fingerprint is produced for a framework style.
            return null;
        }

        public OpStyleFingerprintBase GenerateFingerPrint(ObjectId objid)
        {
            // Returns null; no fingerprint is produced for a drawing object.
            return null;
        }

        /// <summary>
        /// Builds the Body representation through three fallbacks, each tried only if the previous
        /// one gave no geometry: the modeler body of the member, then the display-representation
        /// stream, then an axis-aligned block around the member's local extents. Failures inside
        /// each stage are swallowed so the next stage can run.
        /// </summary>
        protected virtual void GenerateBody(
          Autodesk.Aec.Building.DatabaseServices.Member aecbObj)
        {
            FwRepresentation representation = new FwRepresentation("Body");
            IList<FwGeometry> geometryList = new List<FwGeometry>();

            // Create IFC Geometry from Modeler Body
            try
            {
                // get ModelerBody
                AMg.Body body = null;
                // Segments and multi-segments always use the body with insulation, fittings only
                // when insulation is thicker than the global point tolerance, and multi-view parts
                // the plain body; other member kinds leave body null and fall through to the
                // stream.
                if (aecbObj is Autodesk.Aec.Building.DatabaseServices.Segment)
                {
                    var segment = aecbObj as Autodesk.Aec.Building.DatabaseServices.Segment;
                    body = segment.BodyWithInsulation;
                }
                else if (aecbObj is Autodesk.Aec.Building.DatabaseServices.Fitting)
                {
                    var fitting = aecbObj as Autodesk.Aec.Building.DatabaseServices.Fitting;
                    double eTol = Tolerance.Global.EqualPoint;
                    if (fitting.InsulationThickness > eTol)
                    {
                        body = fitting.BodyWithInsulation;
                    }
                    else
                    {
                        body = fitting.Body;
                    }
                }
                else if (aecbObj is Autodesk.Aec.Building.DatabaseServices.MultiSegment)
                {
                    var multiSegment = aecbObj as Autodesk.Aec.Building.DatabaseServices.MultiSegment;
                    body = multiSegment.BodyWithInsulation;
                }
                else if (aecbObj is Autodesk.Aec.Building.DatabaseServices.MultiViewPartBase)
                {
                    var mvp = aecbObj as Autodesk.Aec.Building.DatabaseServices.MultiViewPartBase;
                    body = mvp.Body;
                }
                // The modeler body is in world coordinates; multiplying by the inverse Ecs brings
                // it into the member's local frame, matching the placement written by
                // GeneratePlacement.
                if (null != body && body.IsValid && !body.IsNull)
                {
                    // body is in global, move it into local to get ifc
                    body.Transform(aecbObj.Ecs.Inverse());

                    // Enforce right-handed coordinate system
                    bool rightHanded = OpUtils.IsRightHand(aecbObj.Ecs);
                    // A left-handed Ecs gives a mirrored body in local space; negating Y with this
                    // matrix restores a right-handed solid before conversion.
                    if (!rightHanded)
                    {
                        double[] data = new double[16] {
                        1.0, 0.0, 0.0, 0.0,
                        0.0, -1.0, 0.0, 0.0,
                        0.0, 0.0, 1.0, 0.0,
                        0.0, 0.0, 0.0, 1.0
                    };
                        Matrix3d mirrored = new Matrix3d(data);
                        body.Transform(mirrored);
                    }

                    // create fw geometry
                    FwGeometry geometry = CmStream.CreateFwGeometryFromAModelerBody(body);
                    if (null != geometry)
                    {
                        geometryList.Add(geometry);
                    }
                }
            }
            catch (Exception)
            {
            }
            // Create IFC Geometry from Cm Stream
            // if Halfspace or null from modeler body
            if (0 == geometryList.Count)
            {
                // The stream is read in the member's GeoEcs frame, using the display
                // representation set from the shared config.
                FwCoordinate coordRef = OpUtils.AcadCoord3dToFwCoord(
                  aecbObj.GeoEcs.CoordinateSystem3d);
                try
                {
                    geometryList = CmStream.GetBody(
                      AcadObjectId, OpObjectConfigManager.GetInstance().DispRepSetId, coordRef);
                }
                catch (Exception)
                {
                }
            }

            // bad cmstream: throw out AABB
            if (0 == geometryList.Count)
            {
                try
                {
                    // Fallback box, for example: local extents (0,0,0) to (2,0,1) give dX=2, dY=0,
                    // dZ=1. dY is raised to epsMEP, so a 2 × 0.001 × 1 block is placed at the
                    // minimum corner with world-aligned axes.
                    BoundBlock3d blockBound = new BoundBlock3d();
                    aecbObj.GetLocalExtents(ref blockBound);
                    Point3d pntMaximum = blockBound.GetMaximumPoint();
                    Point3d pntMinimum = blockBound.GetMinimumPoint();
                    double dX = pntMaximum.X - pntMinimum.X;
                    double dY = pntMaximum.Y - pntMinimum.Y;
                    double dZ = pntMaximum.Z - pntMinimum.Z;
                    if (dX < epsMEP) dX = epsMEP;
                    if (dY < epsMEP) dY = epsMEP;
                    if (dZ < epsMEP) dZ = epsMEP;
                    FwCoordinate coordRef = new FwCoordinate(
                      new FwPoint(pntMinimum.X, pntMinimum.Y, pntMinimum.Z),
                      new FwVector(1.0, 0.0, 0.0), new FwVector(0.0, 1.0, 0.0), new FwVector(0.0, 0.0, 1.0));

                    FwBlock block = new FwBlock(dX, dY, dZ, coordRef);

                    // this is tricky compared to IFC 2x2 Amendment 3 Beta 1 Specification (SRL 1.24)
                    // we can use the AECB body which can have IFCBoxOperation
                    AMg.Body aecBody =
                      CmStream.CreateAModelerBodyFromFwGeometry(block);
                    FwGeometry geometry = CmStream.CreateFwGeometryFromAModelerBody(aecBody);
                    if (null != geometry)
                    {
                        geometryList.Add(geometry);
                    }
                }
                catch (Exception)
                {
                }
            }

            // final check
            if (geometryList.Count > 0)
            {
                // A new representation list replaces any earlier GeoRep, so the element holds
                // exactly one Body representation.
                representation.GeometryList = geometryList;
                FwObject.GeoRep = new List<FwRepresentation>();
                FwObject.GeoRep.Add(representation);
            }
            else
            {
                // When all three stages fail, the element keeps no body and an error is logged
                // with the object id; export still continues.
                String msg = String.Format(
                  res.AecIfcInteropCommon.MSG_ERR_NO_GEOMETRY_FROM_STREAM, AcadObjectId);
                msg += Environment.NewLine;
                OpLogger.LogAppError(this, msg);
            }
        }

        private void GeneratePlacement(Autodesk.Aec.Building.DatabaseServices.Member aecbObj)
        {
            // The global placement is the export transformation applied after the member's GeoEcs;
            // the result is placed relative to the container's framework product.
            Matrix3d matLocal = aecbObj.GeoEcs;
            Matrix3d matGlobal = m_transformation * matLocal;
            FwCoordinate coord = OpUtils.AcadCoord3dToFwCoord(
              matGlobal.CoordinateSystem3d);
            FwProductBase ownHostProductBase = ((OpObjectBase)Container).FwObject as FwProductBase;
            FwProductBase productBase = FwObject;
            productBase.Placement = new FwPlacement(ref coord, ref ownHostProductBase);
        }

        /// <summary>
        /// Adds one connectivity entry per object attached to each connection component, carrying
        /// that component's flow type and the export flag. An exception stops the loop and is
        /// logged, keeping entries already added.
        /// </summary>
        protected virtual void CacheConnectivities(Autodesk.Aec.Building.DatabaseServices.Member
            aecbObj, bool toBeExported)
        {
            try
            {
                foreach (ConnectionComponentMember conn in aecbObj.ConnectionComponentMembers)
                {
                    foreach (ObjectId connectedId in aecbObj.GetObjectsAtConnectionComponent(conn))
                    {
                        OpMapMepConnectivities.GetInstance().Add(
                            aecbObj.ObjectId, connectedId,
                            conn.FlowType, toBeExported);
                    }
                }
            }
            catch (Exception ex)
            {
                OpLogger.LogAppException(this, ex);
                String msg = String.Format(res.AecIfcInteropCommon.MSG_ERR_EXPORT_WITH_SYSTEM_EXCEPTION,
                    "OpBldSrvMember", AcadObjectId);
                msg += Environment.NewLine;
                OpLogger.LogAppError(this, msg);
            }
        }

        // protected methods
        protected override void setAttributes(ObjectId idPPsetDef, DBObject aecObject, FwObjectBase fwObject)
        {
            // Each guard returns before the base call, so with a null object, an invalid PPSet id
            // or no database, no attributes are set at all.
            if (aecObject == null)
                return;

            if (!OpUtils.IsValidObjectId(idPPsetDef))
                return;

            Database db = aecObject.Database;
            if (db == null)
                return;

            // Entity-specific MEP attributes apply only to element objects, using m_ifcObjEnt;
            // base attributes follow for every object that passed the guards.
            if (fwObject is FwElementBase)
            {
                OpMepObjectAttributesUtils.setEntityAttributes(m_ifcObjEnt, idPPsetDef, aecObject, fwObject);
            }
            // call base ones
            base.setAttributes(idPPsetDef, aecObject, fwObject);
        }

        // protected methods
        protected override void setStyleAttributes(ObjectId idPPsetDef, Autodesk.Aec.DatabaseServices.DictionaryRecord dictRec, FwStyleBase fwStyle)
        {
            // As in setAttributes, a failed guard also skips the base style attributes.
            if (dictRec == null)
                return;

            if (!OpUtils.IsValidObjectId(idPPsetDef))
                return;

            Database db = dictRec.Database;
            if (db == null)
                return;

            if (fwStyle == null)
                return;

            // A missing Name property leaves the style's name unchanged; a non-string value, such
            // as the number 42, sets it to an empty string.
            Object name = OpPropertySetUtils.GetPropertyData(db, dictRec, idPPsetDef, "Name");
            if (name != null)
            {
                string strName = String.Empty;
                if (name is String)
                {
                    strName = name as String;
                }
                fwStyle.Name = strName;
            }

            Object description = OpPropertySetUtils.GetPropertyData(db,
                dictRec, idPPsetDef, "Description");
            // Description follows the same rule as Name: null leaves the current value, a
            // non-string clears it.
            if (description != null)
            {
                string strDes = String.Empty;
                if (description is String)
                {
                    strDes = description as String;
                }
                fwStyle.Description = strDes;
            }
            // Type-specific attributes are keyed on m_ifcTypeEnt and applied before the base class
            // attributes.
            OpMepObjectAttributesUtils.setEntityTypeAttributes(m_ifcTypeEnt, idPPsetDef, dictRec, fwStyle);
            // call base ones
            base.setStyleAttributes(idPPsetDef, dictRec, fwStyle);
        }
        
        /// <summary>
        /// Import has no behaviour for this class.
        /// </summary>
        public override void Import()
        { 
        }

    }
}
