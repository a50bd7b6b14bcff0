using System;
using System.Collections.Generic;
using System.Windows;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;

using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.Geometry;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.Aec.Ifc.BuildingElements;
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.Aec.Ifc.Shapes;

namespace Autodesk.Aec.Ifc.Interop
{
    public class OpMepObjectAttributesUtils
    {
        /// <summary>
        /// Routes an MEP entity kind to the setter that copies its attribute property-set values
        /// onto the framework object. Discrete accessories and plain distribution elements get
        /// nothing; proxies, generic flow elements, None and any unlisted kind share the proxy
        /// setter.
        /// </summary>
        public static void setEntityAttributes(OpBldSrvMember.IFCMEPObjEnt        ifcObjEnt,
                                               Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                               Autodesk.AutoCAD.DatabaseServices.DBObject aecObject,
                                               Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            switch (ifcObjEnt)
            {
                case OpBldSrvMember.IFCMEPObjEnt.IfcElectricDistributionPoint:
                    {
                        setAttributesForElectricDistributionPoint(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPObjEnt.IfcDistributionControlElement:
                    {
                        setAttributesForDistributionControlElement(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPObjEnt.IfcFlowFitting:
                    {
                        setAttributesForFlowFitting(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPObjEnt.IfcFlowSegment:
                    {
                        setAttributesForFlowSegment(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPObjEnt.IfcEnergyConversionDevice:
                    {
                        setAttributesForEnergyConversionDevice(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPObjEnt.IfcFlowTerminal:
                    {
                        setAttributesForFlowTerminal(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPObjEnt.IfcFlowMovingDevice:
                    {
                        setAttributesForFlowMovingDevice(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPObjEnt.IfcFlowStorageDevice:
                    {
                        setAttributesForFlowStorageDevice(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPObjEnt.IfcFlowController:
                    {
                        setAttributesForFlowController(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPObjEnt.IfcFlowTreatmentDevice:
                    {
                        setAttributesForFlowTreatmentDevice(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPObjEnt.IfcTransportElement:
                    {
                        setAttributesForTransportElement(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                // These two kinds are deliberately left without attributes; moving them below
                // would send them to the proxy setter instead.
                case OpBldSrvMember.IFCMEPObjEnt.IfcDiscreteAccessory:
                case OpBldSrvMember.IFCMEPObjEnt.IfcDistributionElement:
                    break;
                // Every kind not matched above, including None, falls through to the proxy setter,
                // so new enum members default to proxy handling.
                case OpBldSrvMember.IFCMEPObjEnt.IfcBuildingElementProxy:
                case OpBldSrvMember.IFCMEPObjEnt.IfcDistributionFlowElement:
                case OpBldSrvMember.IFCMEPObjEnt.None:
                default:
                    {
                        setAttributesForBuildingElementProxy(idPPsetDef, aecObject, fwObject);
                    }
                    break;
            }
        }

        /// <summary>
        /// Routes an MEP type kind to the setter that reads its PredefinedType text and stores the
        /// matching enum value. Flow treatment device and transport element types get nothing;
        /// proxy, electric heater, outside light, None and any unlisted kind share the proxy type
        /// setter.
        /// </summary>
        public static void setEntityTypeAttributes(OpBldSrvMember.IFCMEPTypeEnt       ifcTypeEnt,
                                               Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                               Autodesk.AutoCAD.DatabaseServices.DBObject aecObject,
                                               Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            switch (ifcTypeEnt)
            {
                case OpBldSrvMember.IFCMEPTypeEnt.IfcDuctSegmentType:
                    {
                        setAttributesForDuctSegmentType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcDuctFittingType:
                    {
                        setAttributesForDuctFittingType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcPipeSegmentType:
                    {
                        setAttributesForPipeSegmentType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcPipeFittingType:
                    {
                        setAttributesForPipeFittingType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcCableCarrierSegmentType:
                    {
                        setAttributesForCableCarrierSegmentType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcCableCarrierFittingType:
                    {
                        setAttributesForCableCarrierFittingType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcJunctionBoxType:
                    {
                        setAttributesForJunctionBoxType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcLightFixtureType:
                    {
                        setAttributesForLightFixtureType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcOutletType:
                    {
                        setAttributesForOutletType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcSensorType:
                    {
                        setAttributesForSensorType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcSwitchingDeviceType:
                    {
                        setAttributesForSwitchingDeviceType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcAirTerminalType:
                    {
                        setAttributesForAirTerminalType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcElectricApplianceType:
                    {
                        setAttributesForElectricApplianceType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcSanitaryTerminalType:
                    {
                        setAttributesForSanitaryTerminalType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcSpaceHeaterType:
                    {
                        setAttributesForSpaceHeaterType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcFireSuppressionTerminalType:
                    {
                        setAttributesForFireSuppressionTerminalType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcWasteTerminalType:
                    {
                        setAttributesForWasteTerminalType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcValveType:
                    {
                        setAttributesForValveType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcDamperType:
                    {
                        setAttributesForDamperType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcElectricMotorType:
                    {
                        setAttributesForElectricMotorType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcTransformerType:
                    {
                        setAttributesForTransformerType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcUnitaryEquipmentType:
                    {
                        setAttributesForUnitaryEquipmentType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcHumidifierType:
                    {
                        setAttributesForHumidifierType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcCoolingTowerType:
                    {
                        setAttributesForCoolingTowerType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcHeatExchangerType:
                    {
                        setAttributesForHeatExchangerType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcBoilerType:
                    {
                        setAttributesForBoilerType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcChillerType:
                    {
                        setAttributesForChillerType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcCondenserType:
                    {
                        setAttributesForCondenserType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcElectricGeneratorType:
                    {
                        setAttributesForElectricGeneratorType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcCoilType:
                    {
                        setAttributesForCoilType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcPumpType:
                    {
                        setAttributesForPumpType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcFanType:
                    {
                        setAttributesForFanType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcElectricFlowStorageDeviceType:
                    {
                        setAttributesForElectricFlowStorageDeviceType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcTankType:
                    {
                        setAttributesForTankType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcFilterType:
                    {
                        setAttributesForFilterType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcAlarmType:
                    {
                        setAttributesForAlarmType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                case OpBldSrvMember.IFCMEPTypeEnt.IfcFlowInstrumentType:
                    {
                        setAttributesForFlowInstrumentType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
                // Left without attributes on purpose; placing them in the default group would
                // route them to the proxy type setter.
                case OpBldSrvMember.IFCMEPTypeEnt.IfcFlowTreatmentDeviceType:
                case OpBldSrvMember.IFCMEPTypeEnt.IfcTransportElementType:
                    break;
                // Electric heater and outside light types have no table of their own and are
                // exported with proxy type values.
                case OpBldSrvMember.IFCMEPTypeEnt.IfcBuildingElementProxyType:
                case OpBldSrvMember.IFCMEPTypeEnt.IfcElectricHeaterType:
                case OpBldSrvMember.IFCMEPTypeEnt.IfcOutsideLightType:
                case OpBldSrvMember.IFCMEPTypeEnt.None:
                default:
                    {
                        setAttributesForBuildingElementProxyType(idPPsetDef, aecObject, fwObject);
                    }
                    break;
            }
        }

        /// <summary>
        /// Gives the name used for a type kind's attribute property set. None maps to the proxy
        /// type name so that it lines up with the proxy type setter used for None above; every
        /// other kind uses its enum member name as is.
        /// </summary>
        public static string getIfcTypeAttributePPSetString(OpBldSrvMember.IFCMEPTypeEnt ifcTypeEnt)
        {
            switch (ifcTypeEnt)
            {
                case OpBldSrvMember.IFCMEPTypeEnt.IfcBuildingElementProxyType:
                case OpBldSrvMember.IFCMEPTypeEnt.None:
                    {
                        return "IfcBuildingElementProxyType";
                    }
                default:
                    {
                        // Relies on each enum member name matching the IFC type name exactly, so
                        // renaming a member changes the property set name it maps to.
                        return ifcTypeEnt.ToString();
                    }
            }
        }

        #region methods to populate parameters for MEP component entity instances.

        /// <summary>
        /// Copies the distribution point function and its optional user-defined text onto an
        /// electric distribution point. Nothing is set when the framework object is of another type
        /// or the drawing object has no database.
        /// </summary>
        private static void setAttributesForElectricDistributionPoint(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                                      Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                                      Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwElectricDistributionPoint fwDistPoint = fwObject as FwElectricDistributionPoint;
            if (null != fwDistPoint)
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = aecbObject.Database;
                if (null != db)
                {
                    object objData = OpPropertySetUtils.GetPropertyData(db, aecbObject, idPPsetDef, "DistributionPointFunction");
                    if (null != objData)
                    {
                        string strData = string.Empty;
                        // Only string values are compared; each comparison is exact and
                        // case-sensitive, and text that matches none leaves the function
                        // unchanged.
                        if (objData is string)
                        {
                            strData = (string)objData;

                            if (strData.Equals("NOTDEFINE"))
                            {
                                fwDistPoint.DistributionPointFunction = enumElectricDistributionPointFunction.NOTDEFINED;
                            }
                            else if (strData.Equals("USERDEFINED"))
                            {
                                fwDistPoint.DistributionPointFunction = enumElectricDistributionPointFunction.USERDEFINED;
                            }

                            else if (strData.Equals("ALARMPANEL"))
                            {
                                fwDistPoint.DistributionPointFunction = enumElectricDistributionPointFunction.ALARMPANEL;
                            }
                            else if (strData.Equals("CONSUMERUNIT"))
                            {
                                fwDistPoint.DistributionPointFunction = enumElectricDistributionPointFunction.CONSUMERUNIT;
                            }
                            else if (strData.Equals("CONTROLPANEL"))
                            {
                                fwDistPoint.DistributionPointFunction = enumElectricDistributionPointFunction.CONTROLPANEL;
                            }
                            else if (strData.Equals("DISTRIBUTIONBOARD"))
                            {
                                fwDistPoint.DistributionPointFunction = enumElectricDistributionPointFunction.DISTRIBUTIONBOARD;
                            }
                            else if (strData.Equals("GASDETECTORPANEL"))
                            {
                                fwDistPoint.DistributionPointFunction = enumElectricDistributionPointFunction.GASDETECTORPANEL;
                            }
                            else if (strData.Equals("INDICATORPANEL"))
                            {
                                fwDistPoint.DistributionPointFunction = enumElectricDistributionPointFunction.INDICATORPANEL;
                            }
                            else if (strData.Equals("MIMICPANEL"))
                            {
                                fwDistPoint.DistributionPointFunction = enumElectricDistributionPointFunction.MIMICPANEL;
                            }
                            else if (strData.Equals("MOTORCONTROLCENTRE"))
                            {
                                fwDistPoint.DistributionPointFunction = enumElectricDistributionPointFunction.MOTORCONTROLCENTRE;
                            }
                            else if (strData.Equals("SWITCHBOARD"))
                            {
                                fwDistPoint.DistributionPointFunction = enumElectricDistributionPointFunction.SWITCHBOARD;
                            }
                        }

                        // The user-defined text is read only when a function value was found, and
                        // is copied unchanged whatever function was set.
                        objData = OpPropertySetUtils.GetPropertyData(db, aecbObject, idPPsetDef, "UserDefinedFunctionOpt");
                        if (null != objData)
                        {
                            strData = string.Empty;
                            if (objData is string)
                            {
                                strData = (string)objData;

                                fwDistPoint.UserDefinedFunctionOpt = strData;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the control element identifier when the property holds a string; other value
        /// types leave it unset.
        /// </summary>
        private static void setAttributesForDistributionControlElement(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                               Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                               Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwDistributionControlElement fwDistCntrlElem = fwObject as FwDistributionControlElement;
            if (null != fwDistCntrlElem)
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = aecbObject.Database;
                if (null != db)
                {
                    object objData = OpPropertySetUtils.GetPropertyData(db, aecbObject, idPPsetDef, "ControlElementId");
                    if (null != objData)
                    {
                        string strData = string.Empty;
                        if (objData is string)
                        {
                            strData = (string)objData;

                            fwDistCntrlElem.ControlElementId = strData;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Flow fittings carry no instance attributes from the property set.
        /// </summary>
        private static void setAttributesForFlowFitting(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                        Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                        Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
        }


        /// <summary>
        /// Flow segments carry no instance attributes from the property set.
        /// </summary>
        public static void setAttributesForFlowSegment(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                       Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                       Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
        }

        /// <summary>
        /// Energy conversion devices carry no instance attributes from the property set.
        /// </summary>
        private static void setAttributesForEnergyConversionDevice(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                                  Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                                  Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
        }


        /// <summary>
        /// Flow terminals carry no instance attributes from the property set.
        /// </summary>
        private static void setAttributesForFlowTerminal(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                        Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                        Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
        }


        /// <summary>
        /// Flow moving devices carry no instance attributes from the property set.
        /// </summary>
        public static void setAttributesForFlowMovingDevice(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                            Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                            Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
        }

        /// <summary>
        /// Flow storage devices carry no instance attributes from the property set.
        /// </summary>
        private static void setAttributesForFlowStorageDevice(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                              Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                              Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
        }

        /// <summary>
        /// Flow controllers carry no instance attributes from the property set.
        /// </summary>
        private static void setAttributesForFlowController(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                          Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                          Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
        }

        /// <summary>
        /// Flow treatment devices carry no instance attributes from the property set.
        /// </summary>
        public static void setAttributesForFlowTreatmentDevice(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                                Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                                Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
        }

        /// <summary>
        /// Copies the operation type and the capacity values onto a transport element. Unmatched
        /// operation text leaves PredefinedType unchanged.
        /// </summary>
        private static void setAttributesForTransportElement(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                             Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                             Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwTransportElement fwTpElem = fwObject as FwTransportElement;
            if (null != fwTpElem)
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = aecbObject.Database;
                if (null != db)
                {
                    object objData = OpPropertySetUtils.GetPropertyData(db, aecbObject, idPPsetDef, "OperationType");
                    if (null != objData)
                    {
                        string strData = string.Empty;
                        if (objData is string)
                        {
                            strData = (string)objData;
                            if (strData.Equals("NOTDEFINE"))
                            {
                                fwTpElem.PredefinedType = enumTransportElementType.NOTDEFINED;
                            }
                            else if (strData.Equals("ELEVATOR"))
                            {
                                fwTpElem.PredefinedType = enumTransportElementType.ELEVATOR;
                            }
                            else if (strData.Equals("ESCALATOR"))
                            {
                                fwTpElem.PredefinedType = enumTransportElementType.ESCALATOR;
                            }
                            else if (strData.Equals("MOVINGWALKWAY"))
                            {
                                fwTpElem.PredefinedType = enumTransportElementType.MOVINGWALKWAY;
                            }
                            else if (strData.Equals("USERDEFINED"))
                            {
                                fwTpElem.PredefinedType = enumTransportElementType.USERDEFINED;
                            }
                        }

                        // The capacity by number is taken only when the stored value is boxed as
                        // Int32; other numeric types are not converted.
                        objData = OpPropertySetUtils.GetPropertyData(db, aecbObject, idPPsetDef, "CapacityByNumber");
                        if (null != objData)
                        {
                            if (objData is Int32)
                            {
                                fwTpElem.CapacityByNumberOpt = Convert.ToInt32(objData);
                            }

                            // The weight is read only inside the number branch, so a missing
                            // number property means the weight is never read.
                            objData = OpPropertySetUtils.GetPropertyData(db, aecbObject, idPPsetDef, "CapacityByWeight");
                            if (null != objData)
                            {
                                // Only a boxed double is accepted; an integer weight is not
                                // converted.
                                if (objData is double)
                                {
                                    fwTpElem.CapacityByWeightOpt = Convert.ToDouble(objData);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Proxies and every unlisted entity kind carry no instance attributes from the property
        /// set.
        /// </summary>
        private static void setAttributesForBuildingElementProxy(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                                 Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                                 Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
        }

        #endregion methods to populate parameters for MEP component entity instances.

        #region methods to populate paramters for MEP component type instances.

        /// <summary>
        /// Name of the property read by every type-level setter below; each type's PredefinedType
        /// text is looked up under this one name in the property set definition.
        /// </summary>
        static string m_strPredefinedType = "PredefinedType";

        /// <summary>
        /// Sets a duct segment type's PredefinedType from its property text; same key list under
        /// every schema.
        /// </summary>
        private static void setAttributesForDuctSegmentType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                             Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                             Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwDuctSegmentType fwDuctSegtype = fwObject as FwDuctSegmentType;
            // Only the property value decides the predefined type; if the property is absent the
            // type object is left as it was.
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                // The table is filled once, on the first call that finds a value; later calls
                // reuse it unchanged.
                if (OpMepObjectAttributesUtils.DuctSegmentTypePredefinedEnum.Count == 0)
                {
                    OpMepObjectAttributesUtils.DuctSegmentTypePredefinedEnum.Add("RIGIDSEGMENT", FwIfcDuctSegmentTypeEnumVal.RIGIDSEGMENT);
                    OpMepObjectAttributesUtils.DuctSegmentTypePredefinedEnum.Add("FLEXIBLESEGMENT", FwIfcDuctSegmentTypeEnumVal.FLEXIBLESEGMENT);
                    OpMepObjectAttributesUtils.DuctSegmentTypePredefinedEnum.Add("USERDEFINED", FwIfcDuctSegmentTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.DuctSegmentTypePredefinedEnum.Add("NOTDEFINED", FwIfcDuctSegmentTypeEnumVal.NOTDEFINED);
                }

                // Starts empty so that a property value of another type still yields a key for the
                // lookup below.
                string strDuctSegtype = string.Empty;
                if (objData is string)
                {
                    strDuctSegtype = (string)objData;
                }

                // A non-string property value leaves the key as the empty string, so the lookup
                // uses that instead of the stored value. Matching is exact and case-sensitive,
                // since the table uses the default string comparer.
                FwIfcDuctSegmentTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.DuctSegmentTypePredefinedEnum[strDuctSegtype];
                fwDuctSegtype.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a duct fitting type's PredefinedType; its keys are the same under every schema and
        /// mirror the pipe fitting keys.
        /// </summary>
        private static void setAttributesForDuctFittingType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                    Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                    Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwDuctFittingType fwDuctFittingTyp = fwObject as FwDuctFittingType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.DuctFittingTypePredefinedEnum.Count == 0)
                {
                    OpMepObjectAttributesUtils.DuctFittingTypePredefinedEnum.Add("BEND", FwIfcDuctFittingTypeEnumVal.BEND);
                    OpMepObjectAttributesUtils.DuctFittingTypePredefinedEnum.Add("CONNECTOR", FwIfcDuctFittingTypeEnumVal.CONNECTOR);
                    OpMepObjectAttributesUtils.DuctFittingTypePredefinedEnum.Add("ENTRY", FwIfcDuctFittingTypeEnumVal.ENTRY);
                    OpMepObjectAttributesUtils.DuctFittingTypePredefinedEnum.Add("EXIT", FwIfcDuctFittingTypeEnumVal.EXIT);
                    OpMepObjectAttributesUtils.DuctFittingTypePredefinedEnum.Add("JUNCTION", FwIfcDuctFittingTypeEnumVal.JUNCTION);
                    OpMepObjectAttributesUtils.DuctFittingTypePredefinedEnum.Add("OBSTRUCTION", FwIfcDuctFittingTypeEnumVal.OBSTRUCTION);
                    OpMepObjectAttributesUtils.DuctFittingTypePredefinedEnum.Add("TRANSITION", FwIfcDuctFittingTypeEnumVal.TRANSITION);
                    OpMepObjectAttributesUtils.DuctFittingTypePredefinedEnum.Add("USERDEFINED", FwIfcDuctFittingTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.DuctFittingTypePredefinedEnum.Add("NOTDEFINED", FwIfcDuctFittingTypeEnumVal.NOTDEFINED);
                }

                string strDuctFittingTyp = string.Empty;
                if (objData is string)
                {
                    strDuctFittingTyp = (string)objData;
                }

                FwIfcDuctFittingTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.DuctFittingTypePredefinedEnum[strDuctFittingTyp];
                fwDuctFittingTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a pipe segment type's PredefinedType; one key depends on the schema.
        /// </summary>
        private static void setAttributesForPipeSegmentType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                             Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                             Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwPipeSegmentType fwPipeSegtype = fwObject as FwPipeSegmentType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.PipeSegmentTypePredefinedEnum.Count == 0)
                {
                    // CULVERT is added only when the active schema is not 2x and is 4x; under any
                    // other schema the table holds just the entries added below.
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                        OpMepObjectAttributesUtils.PipeSegmentTypePredefinedEnum.Add("CULVERT", FwIfcPipeSegmentTypeEnumVal.CULVERT);

                    OpMepObjectAttributesUtils.PipeSegmentTypePredefinedEnum.Add("FLEXIBLESEGMENT", FwIfcPipeSegmentTypeEnumVal.FLEXIBLESEGMENT);
                    OpMepObjectAttributesUtils.PipeSegmentTypePredefinedEnum.Add("RIGIDSEGMENT", FwIfcPipeSegmentTypeEnumVal.RIGIDSEGMENT);
                    OpMepObjectAttributesUtils.PipeSegmentTypePredefinedEnum.Add("GUTTER", FwIfcPipeSegmentTypeEnumVal.GUTTER);
                    OpMepObjectAttributesUtils.PipeSegmentTypePredefinedEnum.Add("SPOOL", FwIfcPipeSegmentTypeEnumVal.SPOOL);
                    OpMepObjectAttributesUtils.PipeSegmentTypePredefinedEnum.Add("USERDEFINED", FwIfcPipeSegmentTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.PipeSegmentTypePredefinedEnum.Add("NOTDEFINED", FwIfcPipeSegmentTypeEnumVal.NOTDEFINED);
                }

                string strPipeSegtype = string.Empty;
                if (objData is string)
                {
                    strPipeSegtype = (string)objData;
                }

                FwIfcPipeSegmentTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.PipeSegmentTypePredefinedEnum[strPipeSegtype];
                fwPipeSegtype.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a pipe fitting type's PredefinedType; the keys are schema-independent.
        /// </summary>
        private static void setAttributesForPipeFittingType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                    Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                    Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwPipeFittingType fwPipeFittingTyp = fwObject as FwPipeFittingType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.PipeFittingTypePredefinedEnum.Count == 0)
                {
                    OpMepObjectAttributesUtils.PipeFittingTypePredefinedEnum.Add("BEND", FwIfcPipeFittingTypeEnumVal.BEND);
                    OpMepObjectAttributesUtils.PipeFittingTypePredefinedEnum.Add("CONNECTOR", FwIfcPipeFittingTypeEnumVal.CONNECTOR);
                    OpMepObjectAttributesUtils.PipeFittingTypePredefinedEnum.Add("ENTRY", FwIfcPipeFittingTypeEnumVal.ENTRY);
                    OpMepObjectAttributesUtils.PipeFittingTypePredefinedEnum.Add("EXIT", FwIfcPipeFittingTypeEnumVal.EXIT);
                    OpMepObjectAttributesUtils.PipeFittingTypePredefinedEnum.Add("JUNCTION", FwIfcPipeFittingTypeEnumVal.JUNCTION);
                    OpMepObjectAttributesUtils.PipeFittingTypePredefinedEnum.Add("OBSTRUCTION", FwIfcPipeFittingTypeEnumVal.OBSTRUCTION);
                    OpMepObjectAttributesUtils.PipeFittingTypePredefinedEnum.Add("TRANSITION", FwIfcPipeFittingTypeEnumVal.TRANSITION);
                    OpMepObjectAttributesUtils.PipeFittingTypePredefinedEnum.Add("USERDEFINED", FwIfcPipeFittingTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.PipeFittingTypePredefinedEnum.Add("NOTDEFINED", FwIfcPipeFittingTypeEnumVal.NOTDEFINED);
                }

                string strPipeFittingTyp = string.Empty;
                if (objData is string)
                {
                    strPipeFittingTyp = (string)objData;
                }

                FwIfcPipeFittingTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.PipeFittingTypePredefinedEnum[strPipeFittingTyp];
                fwPipeFittingTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a cable carrier segment type's PredefinedType; schema-independent keys.
        /// </summary>
        private static void setAttributesForCableCarrierSegmentType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                             Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                             Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwCableCarrierSegmentType fwCableSegtype = fwObject as FwCableCarrierSegmentType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.CableCarrierSegmentTypePredefinedEnum.Count == 0)
                {
                    OpMepObjectAttributesUtils.CableCarrierSegmentTypePredefinedEnum.Add("CABLELADDERSEGMENT", FwIfcCableCarrierSegmentTypeEnumVal.CABLELADDERSEGMENT);
                    OpMepObjectAttributesUtils.CableCarrierSegmentTypePredefinedEnum.Add("CABLETRAYSEGMENT", FwIfcCableCarrierSegmentTypeEnumVal.CABLETRAYSEGMENT);
                    OpMepObjectAttributesUtils.CableCarrierSegmentTypePredefinedEnum.Add("CABLETRUNKINGSEGMENT", FwIfcCableCarrierSegmentTypeEnumVal.CABLETRUNKINGSEGMENT);
                    OpMepObjectAttributesUtils.CableCarrierSegmentTypePredefinedEnum.Add("CONDUITSEGMENT", FwIfcCableCarrierSegmentTypeEnumVal.CONDUITSEGMENT);
                    OpMepObjectAttributesUtils.CableCarrierSegmentTypePredefinedEnum.Add("USERDEFINED", FwIfcCableCarrierSegmentTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.CableCarrierSegmentTypePredefinedEnum.Add("NOTDEFINED", FwIfcCableCarrierSegmentTypeEnumVal.NOTDEFINED);
                }

                string strCableSegtype = string.Empty;
                if (objData is string)
                {
                    strCableSegtype = (string)objData;
                }

                FwIfcCableCarrierSegmentTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.CableCarrierSegmentTypePredefinedEnum[strCableSegtype];
                fwCableSegtype.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a cable carrier fitting type's PredefinedType; schema-independent keys.
        /// </summary>
        private static void setAttributesForCableCarrierFittingType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                            Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                            Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwCableCarrierFittingType fwCableFittingTyp = fwObject as FwCableCarrierFittingType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.CableCarrierFittingTypePredefinedEnum.Count == 0)
                {
                    OpMepObjectAttributesUtils.CableCarrierFittingTypePredefinedEnum.Add("BEND", FwIfcCableCarrierFittingTypeEnumVal.BEND);
                    OpMepObjectAttributesUtils.CableCarrierFittingTypePredefinedEnum.Add("CROSS", FwIfcCableCarrierFittingTypeEnumVal.CROSS);
                    OpMepObjectAttributesUtils.CableCarrierFittingTypePredefinedEnum.Add("REDUCER", FwIfcCableCarrierFittingTypeEnumVal.REDUCER);
                    OpMepObjectAttributesUtils.CableCarrierFittingTypePredefinedEnum.Add("TEE", FwIfcCableCarrierFittingTypeEnumVal.TEE);
                    OpMepObjectAttributesUtils.CableCarrierFittingTypePredefinedEnum.Add("USERDEFINED", FwIfcCableCarrierFittingTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.CableCarrierFittingTypePredefinedEnum.Add("NOTDEFINED", FwIfcCableCarrierFittingTypeEnumVal.NOTDEFINED);
                }

                string strCableFittingTyp = string.Empty;
                if (objData is string)
                {
                    strCableFittingTyp = (string)objData;
                }

                FwIfcCableCarrierFittingTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.CableCarrierFittingTypePredefinedEnum[strCableFittingTyp];
                fwCableFittingTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a junction box type's PredefinedType; the specific kinds exist only under a 4x
        /// schema.
        /// </summary>
        private static void setAttributesForJunctionBoxType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                             Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                             Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwJunctionBoxType fwJucBoxtype = fwObject as FwJunctionBoxType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.JunctionBoxTypePredefinedEnum.Count == 0)
                {
                    // DATA and POWER are added only for a 4x schema that is not also 2x; otherwise
                    // only USERDEFINED and NOTDEFINED are accepted for junction boxes.
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.JunctionBoxTypePredefinedEnum.Add("DATA", FwIfcJunctionBoxTypeEnumVal.DATA);
                        OpMepObjectAttributesUtils.JunctionBoxTypePredefinedEnum.Add("POWER", FwIfcJunctionBoxTypeEnumVal.POWER);
                    }

                    OpMepObjectAttributesUtils.JunctionBoxTypePredefinedEnum.Add("USERDEFINED", FwIfcJunctionBoxTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.JunctionBoxTypePredefinedEnum.Add("NOTDEFINED", FwIfcJunctionBoxTypeEnumVal.NOTDEFINED);
                }

                string strJucBoxtype = string.Empty;
                if (objData is string)
                {
                    strJucBoxtype = (string)objData;
                }

                FwIfcJunctionBoxTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.JunctionBoxTypePredefinedEnum[strJucBoxtype];
                fwJucBoxtype.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a light fixture type's PredefinedType.
        /// </summary>
        private static void setAttributesForLightFixtureType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                     Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                     Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwLightFixtureType fwLghtFixtureTyp = fwObject as FwLightFixtureType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.LightFixtureTypePredefinedEnum.Count == 0)
                {
                    // SECURITYLIGHTING is added only for a 4x schema that is not also 2x; the
                    // three entries below are added under every schema.
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                        OpMepObjectAttributesUtils.LightFixtureTypePredefinedEnum.Add("SECURITYLIGHTING", FwIfcLightFixtureTypeEnumVal.SECURITYLIGHTING);

                    OpMepObjectAttributesUtils.LightFixtureTypePredefinedEnum.Add("POINTSOURCE", FwIfcLightFixtureTypeEnumVal.POINTSOURCE);
                    OpMepObjectAttributesUtils.LightFixtureTypePredefinedEnum.Add("DIRECTIONSOURCE", FwIfcLightFixtureTypeEnumVal.DIRECTIONSOURCE);
                    OpMepObjectAttributesUtils.LightFixtureTypePredefinedEnum.Add("USERDEFINED", FwIfcLightFixtureTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.LightFixtureTypePredefinedEnum.Add("NOTDEFINED", FwIfcLightFixtureTypeEnumVal.NOTDEFINED);
                }

                string strLghtFixtureTyp = string.Empty;
                if (objData is string)
                {
                    strLghtFixtureTyp = (string)objData;
                }

                FwIfcLightFixtureTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.LightFixtureTypePredefinedEnum[strLghtFixtureTyp];
                fwLghtFixtureTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets an outlet type's PredefinedType.
        /// </summary>
        private static void setAttributesForOutletType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                    Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                    Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwOutletType fwOtlTyp = fwObject as FwOutletType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.OutletTypePredefinedEnum.Count == 0)
                {
                    // DATAOUTLET and TELEPHONEOUTLET are 4x-only keys; the remaining outlet keys
                    // below are shared by all schemas.
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.OutletTypePredefinedEnum.Add("DATAOUTLET", FwIfcOutletTypeEnumVal.DATAOUTLET);
                        OpMepObjectAttributesUtils.OutletTypePredefinedEnum.Add("TELEPHONEOUTLET", FwIfcOutletTypeEnumVal.TELEPHONEOUTLET);
                    }

                    OpMepObjectAttributesUtils.OutletTypePredefinedEnum.Add("AUDIOVISUALOUTLET", FwIfcOutletTypeEnumVal.AUDIOVISUALOUTLET);
                    OpMepObjectAttributesUtils.OutletTypePredefinedEnum.Add("COMMUNICATIONSOUTLET", FwIfcOutletTypeEnumVal.COMMUNICATIONSOUTLET);
                    OpMepObjectAttributesUtils.OutletTypePredefinedEnum.Add("POWEROUTLET", FwIfcOutletTypeEnumVal.POWEROUTLET);
                    OpMepObjectAttributesUtils.OutletTypePredefinedEnum.Add("USERDEFINED", FwIfcOutletTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.OutletTypePredefinedEnum.Add("NOTDEFINED", FwIfcOutletTypeEnumVal.NOTDEFINED);
                }

                string strOtlTyp = string.Empty;
                if (objData is string)
                {
                    strOtlTyp = (string)objData;
                }

                FwIfcOutletTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.OutletTypePredefinedEnum[strOtlTyp];
                fwOtlTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a sensor type's PredefinedType; the key set differs between 2x and 4x.
        /// </summary>
        private static void setAttributesForSensorType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                        Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                        Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwSensorType fwIfcTypeSensor = fwObject as FwSensorType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Count == 0)
                {
                    // The 2x and 4x sets are mutually exclusive here: a 2x schema gets CO2SENSOR
                    // and never the 4x sensors, and a 4x schema is checked only when 2x is false.
                    // The keys added after this block are common to both.
                    if (OpUtils.IsSchema2xx())
                    {
                        OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("CO2SENSOR", FwIfcSensorTypeEnumVal.CO2SENSOR);
                    }
                    else if (OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("CONDUCTANCESENSOR", FwIfcSensorTypeEnumVal.CONDUCTANCESENSOR);
                        OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("CONTACTSENSOR", FwIfcSensorTypeEnumVal.CONTACTSENSOR);
                        OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("IONCONCENTRATIONSENSOR", FwIfcSensorTypeEnumVal.IONCONCENTRATIONSENSOR);
                        OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("LEVELSENSOR", FwIfcSensorTypeEnumVal.LEVELSENSOR);
                        OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("PHSENSOR", FwIfcSensorTypeEnumVal.PHSENSOR);
                        OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("RADIATIONSENSOR", FwIfcSensorTypeEnumVal.RADIATIONSENSOR);
                        OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("RADIOACTIVITYSENSOR", FwIfcSensorTypeEnumVal.RADIOACTIVITYSENSOR);
                        OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("WINDSENSOR", FwIfcSensorTypeEnumVal.WINDSENSOR);
                    }

                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("FIRESENSOR", FwIfcSensorTypeEnumVal.FIRESENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("FLOWSENSOR", FwIfcSensorTypeEnumVal.FLOWSENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("GASSENSOR", FwIfcSensorTypeEnumVal.GASSENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("HEATSENSOR", FwIfcSensorTypeEnumVal.HEATSENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("HUMIDITYSENSOR", FwIfcSensorTypeEnumVal.HUMIDITYSENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("LIGHTSENSOR", FwIfcSensorTypeEnumVal.LIGHTSENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("MOISTURESENSOR", FwIfcSensorTypeEnumVal.MOISTURESENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("MOVEMENTSENSOR", FwIfcSensorTypeEnumVal.MOVEMENTSENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("PRESSURESENSOR", FwIfcSensorTypeEnumVal.PRESSURESENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("SMOKESENSOR", FwIfcSensorTypeEnumVal.SMOKESENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("SOUNDSENSOR", FwIfcSensorTypeEnumVal.SOUNDSENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("TEMPERATURESENSOR", FwIfcSensorTypeEnumVal.TEMPERATURESENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("USERDEFINED", FwIfcSensorTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("NOTDEFINED", FwIfcSensorTypeEnumVal.NOTDEFINED);
                }

                string strIfcTypeSensor = string.Empty;
                if (objData is string)
                {
                    strIfcTypeSensor = (string)objData;
                }

                FwIfcSensorTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.SensorTypePredefinedEnum[strIfcTypeSensor];
                fwIfcTypeSensor.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a switching device type's PredefinedType.
        /// </summary>
        private static void setAttributesForSwitchingDeviceType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                                 Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                                 Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwSwitchingDeviceType fwSwitchingDevType = fwObject as FwSwitchingDeviceType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Count == 0)
                {
                    // These four switch kinds are added only for a 4x schema that is not also 2x;
                    // the shared keys follow.
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Add("DIMMERSWITCH", FwIfcSwitchingDeviceTypeEnumVal.DIMMERSWITCH);
                        OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Add("KEYPAD", FwIfcSwitchingDeviceTypeEnumVal.KEYPAD);
                        OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Add("MOMENTARYSWITCH", FwIfcSwitchingDeviceTypeEnumVal.MOMENTARYSWITCH);
                        OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Add("SELECTORSWITCH", FwIfcSwitchingDeviceTypeEnumVal.SELECTORSWITCH);
                    }
                    OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Add("CONTACTOR", FwIfcSwitchingDeviceTypeEnumVal.CONTACTOR);
                    OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Add("EMERGENCYSTOP", FwIfcSwitchingDeviceTypeEnumVal.EMERGENCYSTOP);
                    OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Add("STARTER", FwIfcSwitchingDeviceTypeEnumVal.STARTER);
                    OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Add("SWITCHDISCONNECTOR", FwIfcSwitchingDeviceTypeEnumVal.SWITCHDISCONNECTOR);
                    OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Add("TOGGLESWITCH", FwIfcSwitchingDeviceTypeEnumVal.TOGGLESWITCH);
                    OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Add("USERDEFINED", FwIfcSwitchingDeviceTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Add("NOTDEFINED", FwIfcSwitchingDeviceTypeEnumVal.NOTDEFINED);
                }

                string strIfcTypeSwitchingDevice = string.Empty;
                if (objData is string)
                {
                    strIfcTypeSwitchingDevice = (string)objData;
                }

                FwIfcSwitchingDeviceTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum[strIfcTypeSwitchingDevice];
                fwSwitchingDevType.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets an air terminal type's PredefinedType; the key set differs between 2x and 4x.
        /// </summary>
        private static void setAttributesForAirTerminalType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                             Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                             Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwAirTerminalType fwIfcTypeAirTerminal = fwObject as FwAirTerminalType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum.Count == 0)
                {
                    // A 2x schema gets EYEBALL, IRIS and the two linear kinds; a 4x schema gets
                    // LOUVRE instead. GRILLE, REGISTER, DIFFUSER and the two generic values below
                    // are added under both.
                    if (OpUtils.IsSchema2xx())
                    {
                        OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum.Add("EYEBALL", FwIfcAirTerminalTypeEnumVal.EYEBALL);
                        OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum.Add("IRIS", FwIfcAirTerminalTypeEnumVal.IRIS);
                        OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum.Add("LINEARGRILLE", FwIfcAirTerminalTypeEnumVal.LINEARGRILLE);
                        OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum.Add("LINEARDIFFUSER", FwIfcAirTerminalTypeEnumVal.LINEARDIFFUSER);
                    }
                    else if (OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum.Add("LOUVRE", FwIfcAirTerminalTypeEnumVal.LOUVRE);
                    }

                    OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum.Add("GRILLE", FwIfcAirTerminalTypeEnumVal.GRILLE);
                    OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum.Add("REGISTER", FwIfcAirTerminalTypeEnumVal.REGISTER);
                    OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum.Add("DIFFUSER", FwIfcAirTerminalTypeEnumVal.DIFFUSER);
                    OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum.Add("USERDEFINED", FwIfcAirTerminalTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum.Add("NOTDEFINED", FwIfcAirTerminalTypeEnumVal.NOTDEFINED);
                }

                string strIfcTypeAirTerminal = string.Empty;
                if (objData is string)
                {
                    strIfcTypeAirTerminal = (string)objData;
                }

                FwIfcAirTerminalTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum[strIfcTypeAirTerminal];
                fwIfcTypeAirTerminal.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets an electric appliance type's PredefinedType; the key set differs between 2x and 4x.
        /// </summary>
        private static void setAttributesForElectricApplianceType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                                   Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                                   Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwElectricApplianceType fwIfcTypeElectricApplianc = fwObject as FwElectricApplianceType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Count == 0)
                {
                    // A 2x schema gets the office and heater appliance keys, a 4x schema gets the
                    // free-standing and kitchen keys; the block after this adds the keys shared by
                    // both.
                    if (OpUtils.IsSchema2xx())
                    {
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("COMPUTER", FwIfcElectricApplianceTypeEnumVal.COMPUTER);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("DIRECTWATERHEATER", FwIfcElectricApplianceTypeEnumVal.DIRECTWATERHEATER);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("ELECTRICHEATER", FwIfcElectricApplianceTypeEnumVal.ELECTRICHEATER);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("FACSIMILE", FwIfcElectricApplianceTypeEnumVal.FACSIMILE);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("INDIRECTWATERHEATER", FwIfcElectricApplianceTypeEnumVal.INDIRECTWATERHEATER);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("PRINTER", FwIfcElectricApplianceTypeEnumVal.PRINTER);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("RADIANTHEATER", FwIfcElectricApplianceTypeEnumVal.RADIANTHEATER);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("SCANNER", FwIfcElectricApplianceTypeEnumVal.SCANNER);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("TELEPHONE", FwIfcElectricApplianceTypeEnumVal.TELEPHONE);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("TV", FwIfcElectricApplianceTypeEnumVal.TV);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("WATERHEATER", FwIfcElectricApplianceTypeEnumVal.WATERHEATER);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("WATERCOOLER", FwIfcElectricApplianceTypeEnumVal.WATERCOOLER);
                    }
                    else if (OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("FREESTANDINGELECTRICHEATER", FwIfcElectricApplianceTypeEnumVal.FREESTANDINGELECTRICHEATER);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("FREESTANDINGWATERHEATER", FwIfcElectricApplianceTypeEnumVal.FREESTANDINGWATERHEATER);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("FREESTANDINGWATERCOOLER", FwIfcElectricApplianceTypeEnumVal.FREESTANDINGWATERCOOLER);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("KITCHENMACHINE", FwIfcElectricApplianceTypeEnumVal.KITCHENMACHINE);
                    }

                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("DISHWASHER", FwIfcElectricApplianceTypeEnumVal.DISHWASHER);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("ELECTRICCOOKER", FwIfcElectricApplianceTypeEnumVal.ELECTRICCOOKER);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("FREESTANDINGFAN", FwIfcElectricApplianceTypeEnumVal.FREESTANDINGFAN);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("FREEZER", FwIfcElectricApplianceTypeEnumVal.FREEZER);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("FRIDGE_FREEZER", FwIfcElectricApplianceTypeEnumVal.FRIDGE_FREEZER);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("HANDDRYER", FwIfcElectricApplianceTypeEnumVal.HANDDRYER);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("MICROWAVE", FwIfcElectricApplianceTypeEnumVal.MICROWAVE);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("PHOTOCOPIER", FwIfcElectricApplianceTypeEnumVal.PHOTOCOPIER);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("REFRIGERATOR", FwIfcElectricApplianceTypeEnumVal.REFRIGERATOR);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("TUMBLEDRYER", FwIfcElectricApplianceTypeEnumVal.TUMBLEDRYER);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("VENDINGMACHINE", FwIfcElectricApplianceTypeEnumVal.VENDINGMACHINE);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("WASHINGMACHINE", FwIfcElectricApplianceTypeEnumVal.WASHINGMACHINE);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("USERDEFINED", FwIfcElectricApplianceTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("NOTDEFINED", FwIfcElectricApplianceTypeEnumVal.NOTDEFINED);
                }

                string strIfcTypeElectricApplianc = string.Empty;
                if (objData is string)
                {
                    strIfcTypeElectricApplianc = (string)objData;
                }

                FwIfcElectricApplianceTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum[strIfcTypeElectricApplianc];
                fwIfcTypeElectricApplianc.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a sanitary terminal type's PredefinedType; schema-independent keys.
        /// </summary>
        private static void setAttributesForSanitaryTerminalType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                                  Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                                  Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwSanitaryTerminalType fwSanitaryTyp = fwObject as FwSanitaryTerminalType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Count == 0)
                {
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("BATH", FwIfcSanitaryTerminalTypeEnumVal.BATH);
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("BIDET", FwIfcSanitaryTerminalTypeEnumVal.BIDET);
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("CISTERN", FwIfcSanitaryTerminalTypeEnumVal.CISTERN);
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("SHOWER", FwIfcSanitaryTerminalTypeEnumVal.SHOWER);
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("SINK", FwIfcSanitaryTerminalTypeEnumVal.SINK);
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("SANITARYFOUNTAIN", FwIfcSanitaryTerminalTypeEnumVal.SANITARYFOUNTAIN);
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("TOILETPAN", FwIfcSanitaryTerminalTypeEnumVal.TOILETPAN);
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("URINAL", FwIfcSanitaryTerminalTypeEnumVal.URINAL);
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("WASHHANDBASIN", FwIfcSanitaryTerminalTypeEnumVal.WASHHANDBASIN);
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("WCSEAT", FwIfcSanitaryTerminalTypeEnumVal.WCSEAT);
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("USERDEFINED", FwIfcSanitaryTerminalTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("NOTDEFINED", FwIfcSanitaryTerminalTypeEnumVal.NOTDEFINED);
                }

                string strSanitaryTyp = string.Empty;
                if (objData is string)
                {
                    strSanitaryTyp = (string)objData;
                }

                FwIfcSanitaryTerminalTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum[strSanitaryTyp];
                fwSanitaryTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a space heater type's PredefinedType; the radiator keys differ between 2x and 4x.
        /// </summary>
        private static void setAttributesForSpaceHeaterType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                             Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                             Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwSpaceHeaterType fwSpaceHeatTyp = fwObject as FwSpaceHeaterType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum.Count == 0)
                {
                    // A 2x schema gets the individual radiator kinds, a 4x schema gets the single
                    // RADIATOR key; CONVECTOR and the generic values are shared.
                    if (OpUtils.IsSchema2xx())
                    {
                        OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum.Add("SECTIONALRADIATOR", FwIfcSpaceHeaterTypeEnumVal.SECTIONALRADIATOR);
                        OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum.Add("PANELRADIATOR", FwIfcSpaceHeaterTypeEnumVal.PANELRADIATOR);
                        OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum.Add("TUBULARRADIATOR", FwIfcSpaceHeaterTypeEnumVal.TUBULARRADIATOR);
                        OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum.Add("BASEBOARDHEATER", FwIfcSpaceHeaterTypeEnumVal.BASEBOARDHEATER);
                        OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum.Add("FINNEDTUBEUNIT", FwIfcSpaceHeaterTypeEnumVal.FINNEDTUBEUNIT);
                        OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum.Add("UNITHEATER", FwIfcSpaceHeaterTypeEnumVal.UNITHEATER);
                    }
                    else if (OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum.Add("RADIATOR", FwIfcSpaceHeaterTypeEnumVal.RADIATOR);
                    }

                    OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum.Add("CONVECTOR", FwIfcSpaceHeaterTypeEnumVal.CONVECTOR);
                    OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum.Add("USERDEFINED", FwIfcSpaceHeaterTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum.Add("NOTDEFINED", FwIfcSpaceHeaterTypeEnumVal.NOTDEFINED);
                }

                string strSpaceHeatTyp = string.Empty;
                if (objData is string)
                {
                    strSpaceHeatTyp = (string)objData;
                }

                FwIfcSpaceHeaterTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum[strSpaceHeatTyp];
                fwSpaceHeatTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a fire suppression terminal type's PredefinedType; schema-independent keys.
        /// </summary>
        private static void setAttributesForFireSuppressionTerminalType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                                         Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                                         Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwFireSuppressionTerminalType fwFireSupTrmnlTyp = fwObject as FwFireSuppressionTerminalType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.FireSuppressionTerminalTypePredefinedEnum.Count == 0)
                {
                    OpMepObjectAttributesUtils.FireSuppressionTerminalTypePredefinedEnum.Add("BREECHINGINLET", FwIfcFireSuppressionTerminalTypeEnumVal.BREECHINGINLET);
                    OpMepObjectAttributesUtils.FireSuppressionTerminalTypePredefinedEnum.Add("FIREHYDRANT", FwIfcFireSuppressionTerminalTypeEnumVal.FIREHYDRANT);
                    OpMepObjectAttributesUtils.FireSuppressionTerminalTypePredefinedEnum.Add("HOSEREEL", FwIfcFireSuppressionTerminalTypeEnumVal.HOSEREEL);
                    OpMepObjectAttributesUtils.FireSuppressionTerminalTypePredefinedEnum.Add("SPRINKLER", FwIfcFireSuppressionTerminalTypeEnumVal.SPRINKLER);
                    OpMepObjectAttributesUtils.FireSuppressionTerminalTypePredefinedEnum.Add("SPRINKLERDEFLECTOR", FwIfcFireSuppressionTerminalTypeEnumVal.SPRINKLERDEFLECTOR);
                    OpMepObjectAttributesUtils.FireSuppressionTerminalTypePredefinedEnum.Add("USERDEFINED", FwIfcFireSuppressionTerminalTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.FireSuppressionTerminalTypePredefinedEnum.Add("NOTDEFINED", FwIfcFireSuppressionTerminalTypeEnumVal.NOTDEFINED);
                }

                string strFireSupTrmnlTyp = string.Empty;
                if (objData is string)
                {
                    strFireSupTrmnlTyp = (string)objData;
                }

                FwIfcFireSuppressionTerminalTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.FireSuppressionTerminalTypePredefinedEnum[strFireSupTrmnlTyp];
                fwFireSupTrmnlTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a waste terminal type's PredefinedType; interceptor keys exist only under 2x.
        /// </summary>
        private static void setAttributesForWasteTerminalType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                               Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                               Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwWasteTerminalType fwWasteTrmnlTyp = fwObject as FwWasteTerminalType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Count == 0)
                {
                    // The three interceptor keys are added only under a 2x schema; there is no
                    // 4x-only branch, so a 4x table holds just the shared keys below.
                    if (OpUtils.IsSchema2xx())
                    {
                        OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("GREASEINTERCEPTOR", FwIfcWasteTerminalTypeEnumVal.GREASEINTERCEPTOR);
                        OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("OILINTERCEPTOR", FwIfcWasteTerminalTypeEnumVal.OILINTERCEPTOR);
                        OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("PETROLINTERCEPTOR", FwIfcWasteTerminalTypeEnumVal.PETROLINTERCEPTOR);
                    }

                    OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("FLOORTRAP", FwIfcWasteTerminalTypeEnumVal.FLOORTRAP);
                    OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("FLOORWASTE", FwIfcWasteTerminalTypeEnumVal.FLOORWASTE);
                    OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("GULLYSUMP", FwIfcWasteTerminalTypeEnumVal.GULLYSUMP);
                    OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("GULLYTRAP", FwIfcWasteTerminalTypeEnumVal.GULLYTRAP);
                    OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("ROOFDRAIN", FwIfcWasteTerminalTypeEnumVal.ROOFDRAIN);
                    OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("WASTEDISPOSALUNIT", FwIfcWasteTerminalTypeEnumVal.WASTEDISPOSALUNIT);
                    OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("WASTETRAP", FwIfcWasteTerminalTypeEnumVal.WASTETRAP);
                    OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("USERDEFINED", FwIfcWasteTerminalTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("NOTDEFINED", FwIfcWasteTerminalTypeEnumVal.NOTDEFINED);
                }

                string strWasteTerminalTyp = string.Empty;
                if (objData is string)
                {
                    strWasteTerminalTyp = (string)objData;
                }

                FwIfcWasteTerminalTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum[strWasteTerminalTyp];
                fwWasteTrmnlTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a valve type's PredefinedType; schema-independent keys.
        /// </summary>
        private static void setAttributesForValveType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                       Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                       Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwValveType fwValveTyp = fwObject as FwValveType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Count == 0)
                {
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("AIRRELEASE", FwIfcValveTypeEnumVal.AIRRELEASE);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("ANTIVACUUM", FwIfcValveTypeEnumVal.ANTIVACUUM);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("CHANGEOVER", FwIfcValveTypeEnumVal.CHANGEOVER);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("CHECK", FwIfcValveTypeEnumVal.CHECK);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("COMMISSIONING", FwIfcValveTypeEnumVal.COMMISSIONING);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("DIVERTING", FwIfcValveTypeEnumVal.DIVERTING);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("DRAWOFFCOCK", FwIfcValveTypeEnumVal.DRAWOFFCOCK);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("DOUBLECHECK", FwIfcValveTypeEnumVal.DOUBLECHECK);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("DOUBLEREGULATING", FwIfcValveTypeEnumVal.DOUBLEREGULATING);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("FAUCET", FwIfcValveTypeEnumVal.FAUCET);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("FLUSHING", FwIfcValveTypeEnumVal.FLUSHING);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("GASCOCK", FwIfcValveTypeEnumVal.GASCOCK);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("GASTAP", FwIfcValveTypeEnumVal.GASTAP);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("ISOLATING", FwIfcValveTypeEnumVal.ISOLATING);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("MIXING", FwIfcValveTypeEnumVal.MIXING);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("PRESSUREREDUCING", FwIfcValveTypeEnumVal.PRESSUREREDUCING);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("PRESSURERELIEF", FwIfcValveTypeEnumVal.PRESSURERELIEF);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("REGULATING", FwIfcValveTypeEnumVal.REGULATING);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("SAFETYCUTOFF", FwIfcValveTypeEnumVal.SAFETYCUTOFF);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("STEAMTRAP", FwIfcValveTypeEnumVal.STEAMTRAP);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("STOPCOCK", FwIfcValveTypeEnumVal.STOPCOCK);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("USERDEFINED", FwIfcValveTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("NOTDEFINED", FwIfcValveTypeEnumVal.NOTDEFINED);
                }

                string strValveTyp = string.Empty;
                if (objData is string)
                {
                    strValveTyp = (string)objData;
                }

                FwIfcValveTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.ValveTypePredefinedEnum[strValveTyp];
                fwValveTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a damper type's PredefinedType; schema-independent keys.
        /// </summary>
        private static void setAttributesForDamperType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                               Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                               Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwDamperType fwDamperType = fwObject as FwDamperType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Count == 0)
                {
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("CONTROLDAMPER", FwIfcDamperTypeEnumVal.CONTROLDAMPER);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("FIREDAMPER", FwIfcDamperTypeEnumVal.FIREDAMPER);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("SMOKEDAMPER", FwIfcDamperTypeEnumVal.SMOKEDAMPER);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("FIRESMOKEDAMPER", FwIfcDamperTypeEnumVal.FIRESMOKEDAMPER);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("BACKDRAFTDAMPER", FwIfcDamperTypeEnumVal.BACKDRAFTDAMPER);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("RELIEFDAMPER", FwIfcDamperTypeEnumVal.RELIEFDAMPER);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("BLASTDAMPER", FwIfcDamperTypeEnumVal.BLASTDAMPER);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("GRAVITYDAMPER", FwIfcDamperTypeEnumVal.GRAVITYDAMPER);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("GRAVITYRELIEFDAMPER", FwIfcDamperTypeEnumVal.GRAVITYRELIEFDAMPER);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("BALANCINGDAMPER", FwIfcDamperTypeEnumVal.BALANCINGDAMPER);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("FUMEHOODEXHAUST", FwIfcDamperTypeEnumVal.FUMEHOODEXHAUST);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("USERDEFINED", FwIfcDamperTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("NOTDEFINED", FwIfcDamperTypeEnumVal.NOTDEFINED);
                }

                string strDamperType = string.Empty;
                if (objData is string)
                {
                    strDamperType = (string)objData;
                }

                FwIfcDamperTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.DamperTypePredefinedEnum[strDamperType];
                fwDamperType.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets an electric motor type's PredefinedType; schema-independent keys.
        /// </summary>
        private static void setAttributesForElectricMotorType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                             Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                             Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwElectricMotorType fwIElectricMotorType = fwObject as FwElectricMotorType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.ElectricMotorTypePredefinedEnum.Count == 0)
                {
                    OpMepObjectAttributesUtils.ElectricMotorTypePredefinedEnum.Add("DC", FwIfcElectricMotorTypeEnumVal.DC);
                    OpMepObjectAttributesUtils.ElectricMotorTypePredefinedEnum.Add("INDUCTION", FwIfcElectricMotorTypeEnumVal.INDUCTION);
                    OpMepObjectAttributesUtils.ElectricMotorTypePredefinedEnum.Add("POLYPHASE", FwIfcElectricMotorTypeEnumVal.POLYPHASE);
                    OpMepObjectAttributesUtils.ElectricMotorTypePredefinedEnum.Add("RELUCTANCESYNCHRONOUS", FwIfcElectricMotorTypeEnumVal.RELUCTANCESYNCHRONOUS);
                    OpMepObjectAttributesUtils.ElectricMotorTypePredefinedEnum.Add("SYNCHRONOUS", FwIfcElectricMotorTypeEnumVal.SYNCHRONOUS);
                    OpMepObjectAttributesUtils.ElectricMotorTypePredefinedEnum.Add("USERDEFINED", FwIfcElectricMotorTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.ElectricMotorTypePredefinedEnum.Add("NOTDEFINED", FwIfcElectricMotorTypeEnumVal.NOTDEFINED);
                }

                string strElectricMotorType = string.Empty;
                if (objData is string)
                {
                    strElectricMotorType = (string)objData;
                }

                FwIfcElectricMotorTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.ElectricMotorTypePredefinedEnum[strElectricMotorType];
                fwIElectricMotorType.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a transformer type's PredefinedType.
        /// </summary>
        private static void setAttributesForTransformerType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                     Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                     Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwTransformerType fwTransformerType = fwObject as FwTransformerType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.TransformerTypePredefinedEnum.Count == 0)
                {
                    // INVERTER and RECTIFIER are 4x-only keys; the shared transformer keys follow.
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.TransformerTypePredefinedEnum.Add("INVERTER", FwIfcTransformerTypeEnumVal.INVERTER);
                        OpMepObjectAttributesUtils.TransformerTypePredefinedEnum.Add("RECTIFIER", FwIfcTransformerTypeEnumVal.RECTIFIER);
                    }

                    OpMepObjectAttributesUtils.TransformerTypePredefinedEnum.Add("CURRENT", FwIfcTransformerTypeEnumVal.CURRENT);
                    OpMepObjectAttributesUtils.TransformerTypePredefinedEnum.Add("FREQUENCY", FwIfcTransformerTypeEnumVal.FREQUENCY);
                    OpMepObjectAttributesUtils.TransformerTypePredefinedEnum.Add("VOLTAGE", FwIfcTransformerTypeEnumVal.VOLTAGE);
                    OpMepObjectAttributesUtils.TransformerTypePredefinedEnum.Add("USERDEFINED", FwIfcTransformerTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.TransformerTypePredefinedEnum.Add("NOTDEFINED", FwIfcTransformerTypeEnumVal.NOTDEFINED);
                }

                string strTransformerType = string.Empty;
                if (objData is string)
                {
                    strTransformerType = (string)objData;
                }

                FwIfcTransformerTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.TransformerTypePredefinedEnum[strTransformerType];
                fwTransformerType.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a unitary equipment type's PredefinedType.
        /// </summary>
        private static void setAttributesForUnitaryEquipmentType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                         Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                         Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwUnitaryEquipmentType fwUnitaryEqmntType = fwObject as FwUnitaryEquipmentType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.UnitaryEquipmentTypePredefinedEnum.Count == 0)
                {
                    // DEHUMIDIFIER is added only for a 4x schema that is not also 2x.
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                        OpMepObjectAttributesUtils.UnitaryEquipmentTypePredefinedEnum.Add("DEHUMIDIFIER", FwIfcUnitaryEquipmentTypeEnumVal.DEHUMIDIFIER);

                    OpMepObjectAttributesUtils.UnitaryEquipmentTypePredefinedEnum.Add("AIRHANDLER", FwIfcUnitaryEquipmentTypeEnumVal.AIRHANDLER);
                    OpMepObjectAttributesUtils.UnitaryEquipmentTypePredefinedEnum.Add("AIRCONDITIONINGUNIT", FwIfcUnitaryEquipmentTypeEnumVal.AIRCONDITIONINGUNIT);
                    OpMepObjectAttributesUtils.UnitaryEquipmentTypePredefinedEnum.Add("SPLITSYSTEM", FwIfcUnitaryEquipmentTypeEnumVal.SPLITSYSTEM);
                    OpMepObjectAttributesUtils.UnitaryEquipmentTypePredefinedEnum.Add("ROOFTOPUNIT", FwIfcUnitaryEquipmentTypeEnumVal.ROOFTOPUNIT);
                    OpMepObjectAttributesUtils.UnitaryEquipmentTypePredefinedEnum.Add("USERDEFINED", FwIfcUnitaryEquipmentTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.UnitaryEquipmentTypePredefinedEnum.Add("NOTDEFINED", FwIfcUnitaryEquipmentTypeEnumVal.NOTDEFINED);
                }

                string strUnitaryEqmntType = string.Empty;
                if (objData is string)
                {
                    strUnitaryEqmntType = (string)objData;
                }

                FwIfcUnitaryEquipmentTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.UnitaryEquipmentTypePredefinedEnum[strUnitaryEqmntType];
                fwUnitaryEqmntType.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a humidifier type's PredefinedType; schema-independent keys.
        /// </summary>
        private static void setAttributesForHumidifierType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                    Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                    Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwHumidifierType fwHumidifyTyp = fwObject as FwHumidifierType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Count == 0)
                {
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("STEAMINJECTION", FwIfcHumidifierTypeEnumVal.STEAMINJECTION);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ADIABATICAIRWASHER", FwIfcHumidifierTypeEnumVal.ADIABATICAIRWASHER);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ADIABATICPAN", FwIfcHumidifierTypeEnumVal.ADIABATICPAN);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ADIABATICWETTEDELEMENT", FwIfcHumidifierTypeEnumVal.ADIABATICWETTEDELEMENT);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ADIABATICATOMIZING", FwIfcHumidifierTypeEnumVal.ADIABATICATOMIZING);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ADIABATICULTRASONIC", FwIfcHumidifierTypeEnumVal.ADIABATICULTRASONIC);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ADIABATICRIGIDMEDIA", FwIfcHumidifierTypeEnumVal.ADIABATICRIGIDMEDIA);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ADIABATICCOMPRESSEDAIRNOZZLE", FwIfcHumidifierTypeEnumVal.ADIABATICCOMPRESSEDAIRNOZZLE);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ASSISTEDELECTRIC", FwIfcHumidifierTypeEnumVal.ASSISTEDELECTRIC);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ASSISTEDNATURALGAS", FwIfcHumidifierTypeEnumVal.ASSISTEDNATURALGAS);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ASSISTEDPROPANE", FwIfcHumidifierTypeEnumVal.ASSISTEDPROPANE);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ASSISTEDBUTANE", FwIfcHumidifierTypeEnumVal.ASSISTEDBUTANE);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ASSISTEDSTEAM", FwIfcHumidifierTypeEnumVal.ASSISTEDSTEAM);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("USERDEFINED", FwIfcHumidifierTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("NOTDEFINED", FwIfcHumidifierTypeEnumVal.NOTDEFINED);
                }

                string strHumidifyTyp = string.Empty;
                if (objData is string)
                {
                    strHumidifyTyp = (string)objData;
                }

                FwIfcHumidifierTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum[strHumidifyTyp];
                fwHumidifyTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a cooling tower type's PredefinedType; schema-independent keys.
        /// </summary>
        private static void setAttributesForCoolingTowerType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                      Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                      Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwCoolingTowerType fwColingTowrTyp = fwObject as FwCoolingTowerType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.CoolingTowerTypePredefinedEnum.Count == 0)
                {
                    OpMepObjectAttributesUtils.CoolingTowerTypePredefinedEnum.Add("NATURALDRAFT", FwIfcCoolingTowerTypeEnumVal.NATURALDRAFT);
                    OpMepObjectAttributesUtils.CoolingTowerTypePredefinedEnum.Add("MECHANICALINDUCEDDRAFT", FwIfcCoolingTowerTypeEnumVal.MECHANICALINDUCEDDRAFT);
                    OpMepObjectAttributesUtils.CoolingTowerTypePredefinedEnum.Add("MECHANICALFORCEDDRAFT", FwIfcCoolingTowerTypeEnumVal.MECHANICALFORCEDDRAFT);
                    OpMepObjectAttributesUtils.CoolingTowerTypePredefinedEnum.Add("USERDEFINED", FwIfcCoolingTowerTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.CoolingTowerTypePredefinedEnum.Add("NOTDEFINED", FwIfcCoolingTowerTypeEnumVal.NOTDEFINED);
                }

                string strColingTowrTyp = string.Empty;
                if (objData is string)
                {
                    strColingTowrTyp = (string)objData;
                }

                FwIfcCoolingTowerTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.CoolingTowerTypePredefinedEnum[strColingTowrTyp];
                fwColingTowrTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a heat exchanger type's PredefinedType; schema-independent keys.
        /// </summary>
        private static void setAttributesForHeatExchangerType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                       Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                       Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwHeatExchangerType fwHeatExchTyp = fwObject as FwHeatExchangerType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.HeatExchangerTypePredefinedEnum.Count == 0)
                {
                    OpMepObjectAttributesUtils.HeatExchangerTypePredefinedEnum.Add("PLATE", FwIfcHeatExchangerTypeEnumVal.PLATE);
                    OpMepObjectAttributesUtils.HeatExchangerTypePredefinedEnum.Add("SHELLANDTUBE", FwIfcHeatExchangerTypeEnumVal.SHELLANDTUBE);
                    OpMepObjectAttributesUtils.HeatExchangerTypePredefinedEnum.Add("USERDEFINED", FwIfcHeatExchangerTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.HeatExchangerTypePredefinedEnum.Add("NOTDEFINED", FwIfcHeatExchangerTypeEnumVal.NOTDEFINED);
                }

                string strHeatExchTyp = string.Empty;
                if (objData is string)
                {
                    strHeatExchTyp = (string)objData;
                }

                FwIfcHeatExchangerTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.HeatExchangerTypePredefinedEnum[strHeatExchTyp];
                fwHeatExchTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a boiler type's PredefinedType; schema-independent keys.
        /// </summary>
        private static void setAttributesForBoilerType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwBoilerType fwBoilerTyp = fwObject as FwBoilerType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.BoilerTypePredefinedEnum.Count == 0)
                {
                    OpMepObjectAttributesUtils.BoilerTypePredefinedEnum.Add("WATER", FwIfcBoilerTypeEnumVal.WATER);
                    OpMepObjectAttributesUtils.BoilerTypePredefinedEnum.Add("STEAM", FwIfcBoilerTypeEnumVal.STEAM);
                    OpMepObjectAttributesUtils.BoilerTypePredefinedEnum.Add("USERDEFINED", FwIfcBoilerTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.BoilerTypePredefinedEnum.Add("NOTDEFINED", FwIfcBoilerTypeEnumVal.NOTDEFINED);
                }

                string strBoilerTyp = string.Empty;
                if (objData is string)
                {
                    strBoilerTyp = (string)objData;
                }

                FwIfcBoilerTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.BoilerTypePredefinedEnum[strBoilerTyp];
                fwBoilerTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a chiller type's PredefinedType; schema-independent keys.
        /// </summary>
        private static void setAttributesForChillerType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                 Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                 Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwChillerType fwChillerTyp = fwObject as FwChillerType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.ChillerTypePredefinedEnum.Count == 0)
                {
                    OpMepObjectAttributesUtils.ChillerTypePredefinedEnum.Add("AIRCOOLED", FwIfcChillerTypeEnumVal.AIRCOOLED);
                    OpMepObjectAttributesUtils.ChillerTypePredefinedEnum.Add("WATERCOOLED", FwIfcChillerTypeEnumVal.WATERCOOLED);
                    OpMepObjectAttributesUtils.ChillerTypePredefinedEnum.Add("HEATRECOVERY", FwIfcChillerTypeEnumVal.HEATRECOVERY);
                    OpMepObjectAttributesUtils.ChillerTypePredefinedEnum.Add("USERDEFINED", FwIfcChillerTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.ChillerTypePredefinedEnum.Add("NOTDEFINED", FwIfcChillerTypeEnumVal.NOTDEFINED);
                }

                string strChillerTyp = string.Empty;
                if (objData is string)
                {
                    strChillerTyp = (string)objData;
                }

                FwIfcChillerTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.ChillerTypePredefinedEnum[strChillerTyp];
                fwChillerTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a condenser type's PredefinedType.
        /// </summary>
        private static void setAttributesForCondenserType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                   Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                   Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwCondenserType fwCondnsTyp = fwObject as FwCondenserType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.CondenserTypePredefinedEnum.Count == 0)
                {
                    // The plain WATERCOOLED key is 4x-only; the more specific water-cooled
                    // variants below are added under every schema.
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                        OpMepObjectAttributesUtils.CondenserTypePredefinedEnum.Add("WATERCOOLED", FwIfcCondenserTypeEnumVal.WATERCOOLED);

                    OpMepObjectAttributesUtils.CondenserTypePredefinedEnum.Add("WATERCOOLEDSHELLTUBE", FwIfcCondenserTypeEnumVal.WATERCOOLEDSHELLTUBE);
                    OpMepObjectAttributesUtils.CondenserTypePredefinedEnum.Add("WATERCOOLEDSHELLCOIL", FwIfcCondenserTypeEnumVal.WATERCOOLEDSHELLCOIL);
                    OpMepObjectAttributesUtils.CondenserTypePredefinedEnum.Add("WATERCOOLEDTUBEINTUBE", FwIfcCondenserTypeEnumVal.WATERCOOLEDTUBEINTUBE);
                    OpMepObjectAttributesUtils.CondenserTypePredefinedEnum.Add("WATERCOOLEDBRAZEDPLATE", FwIfcCondenserTypeEnumVal.WATERCOOLEDBRAZEDPLATE);
                    OpMepObjectAttributesUtils.CondenserTypePredefinedEnum.Add("AIRCOOLED", FwIfcCondenserTypeEnumVal.AIRCOOLED);
                    OpMepObjectAttributesUtils.CondenserTypePredefinedEnum.Add("EVAPORATIVECOOLED", FwIfcCondenserTypeEnumVal.EVAPORATIVECOOLED);
                    OpMepObjectAttributesUtils.CondenserTypePredefinedEnum.Add("USERDEFINED", FwIfcCondenserTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.CondenserTypePredefinedEnum.Add("NOTDEFINED", FwIfcCondenserTypeEnumVal.NOTDEFINED);
                }

                string strCondnsTyp = string.Empty;
                if (objData is string)
                {
                    strCondnsTyp = (string)objData;
                }

                FwIfcCondenserTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.CondenserTypePredefinedEnum[strCondnsTyp];
                fwCondnsTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets an electric generator type's PredefinedType.
        /// </summary>
        private static void setAttributesForElectricGeneratorType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                          Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                          Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwElectricGeneratorType fwElctrcallGneratorTyp = fwObject as FwElectricGeneratorType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.ElectricGeneratorTypePredefinedEnum.Count == 0)
                {
                    // These three generator kinds are 4x-only; under any other schema the table
                    // holds just USERDEFINED and NOTDEFINED.
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.ElectricGeneratorTypePredefinedEnum.Add("CHP", FwIfcElectricGeneratorTypeEnumVal.CHP);
                        OpMepObjectAttributesUtils.ElectricGeneratorTypePredefinedEnum.Add("ENGINEGENERATOR", FwIfcElectricGeneratorTypeEnumVal.ENGINEGENERATOR);
                        OpMepObjectAttributesUtils.ElectricGeneratorTypePredefinedEnum.Add("STANDALONE", FwIfcElectricGeneratorTypeEnumVal.STANDALONE);
                    }

                    OpMepObjectAttributesUtils.ElectricGeneratorTypePredefinedEnum.Add("USERDEFINED", FwIfcElectricGeneratorTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.ElectricGeneratorTypePredefinedEnum.Add("NOTDEFINED", FwIfcElectricGeneratorTypeEnumVal.NOTDEFINED);
                }

                string strElctrcallGneratorTyp = string.Empty;
                if (objData is string)
                {
                    strElctrcallGneratorTyp = (string)objData;
                }

                FwIfcElectricGeneratorTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.ElectricGeneratorTypePredefinedEnum[strElctrcallGneratorTyp];
                fwElctrcallGneratorTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a coil type's PredefinedType.
        /// </summary>
        private static void setAttributesForCoilType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                              Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                              Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwCoilType fwCoilTyp = fwObject as FwCoilType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.CoilTypePredefinedEnum.Count == 0)
                {
                    // HYDRONICCOIL is added only for a 4x schema that is not also 2x.
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                        OpMepObjectAttributesUtils.CoilTypePredefinedEnum.Add("HYDRONICCOIL", FwIfcCoilTypeEnumVal.HYDRONICCOIL);

                    OpMepObjectAttributesUtils.CoilTypePredefinedEnum.Add("DXCOOLINGCOIL", FwIfcCoilTypeEnumVal.DXCOOLINGCOIL);
                    OpMepObjectAttributesUtils.CoilTypePredefinedEnum.Add("WATERCOOLINGCOIL", FwIfcCoilTypeEnumVal.WATERCOOLINGCOIL);
                    OpMepObjectAttributesUtils.CoilTypePredefinedEnum.Add("STEAMHEATINGCOIL", FwIfcCoilTypeEnumVal.STEAMHEATINGCOIL);
                    OpMepObjectAttributesUtils.CoilTypePredefinedEnum.Add("WATERHEATINGCOIL", FwIfcCoilTypeEnumVal.WATERHEATINGCOIL);
                    OpMepObjectAttributesUtils.CoilTypePredefinedEnum.Add("ELECTRICHEATINGCOIL", FwIfcCoilTypeEnumVal.ELECTRICHEATINGCOIL);
                    OpMepObjectAttributesUtils.CoilTypePredefinedEnum.Add("GASHEATINGCOIL", FwIfcCoilTypeEnumVal.GASHEATINGCOIL);
                    OpMepObjectAttributesUtils.CoilTypePredefinedEnum.Add("USERDEFINED", FwIfcCoilTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.CoilTypePredefinedEnum.Add("NOTDEFINED", FwIfcCoilTypeEnumVal.NOTDEFINED);
                }

                string strCoilTyp = string.Empty;
                if (objData is string)
                {
                    strCoilTyp = (string)objData;
                }

                FwIfcCoilTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.CoilTypePredefinedEnum[strCoilTyp];
                fwCoilTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a pump type's PredefinedType.
        /// </summary>
        private static void setAttributesForPumpType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                              Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                              Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwPumpType fwPumpTyp = fwObject as FwPumpType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.PumpTypePredefinedEnum.Count == 0)
                {
                    // SUBMERSIBLEPUMP and SUMPPUMP are 4x-only keys; the shared pump kinds follow.
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.PumpTypePredefinedEnum.Add("SUBMERSIBLEPUMP", FwIfcPumpTypeEnumVal.SUBMERSIBLEPUMP);
                        OpMepObjectAttributesUtils.PumpTypePredefinedEnum.Add("SUMPPUMP", FwIfcPumpTypeEnumVal.SUMPPUMP);
                    }

                    OpMepObjectAttributesUtils.PumpTypePredefinedEnum.Add("CIRCULATOR", FwIfcPumpTypeEnumVal.CIRCULATOR);
                    OpMepObjectAttributesUtils.PumpTypePredefinedEnum.Add("ENDSUCTION", FwIfcPumpTypeEnumVal.ENDSUCTION);
                    OpMepObjectAttributesUtils.PumpTypePredefinedEnum.Add("SPLITCASE", FwIfcPumpTypeEnumVal.SPLITCASE);
                    OpMepObjectAttributesUtils.PumpTypePredefinedEnum.Add("VERTICALINLINE", FwIfcPumpTypeEnumVal.VERTICALINLINE);
                    OpMepObjectAttributesUtils.PumpTypePredefinedEnum.Add("VERTICALTURBINE", FwIfcPumpTypeEnumVal.VERTICALTURBINE);
                    OpMepObjectAttributesUtils.PumpTypePredefinedEnum.Add("USERDEFINED", FwIfcPumpTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.PumpTypePredefinedEnum.Add("NOTDEFINED", FwIfcPumpTypeEnumVal.NOTDEFINED);
                }

                string strPumpTyp = string.Empty;
                if (objData is string)
                {
                    strPumpTyp = (string)objData;
                }

                FwIfcPumpTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.PumpTypePredefinedEnum[strPumpTyp];
                fwPumpTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a fan type's PredefinedType; schema-independent keys.
        /// </summary>
        private static void setAttributesForFanType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                             Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                             Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwFanType fwFanTyp = fwObject as FwFanType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.FanTypePredefinedEnum.Count == 0)
                {
                    OpMepObjectAttributesUtils.FanTypePredefinedEnum.Add("CENTRIFUGALFORWARDCURVED", FwIfcFanTypeEnumVal.CENTRIFUGALFORWARDCURVED);
                    OpMepObjectAttributesUtils.FanTypePredefinedEnum.Add("CENTRIFUGALRADIAL", FwIfcFanTypeEnumVal.CENTRIFUGALRADIAL);
                    OpMepObjectAttributesUtils.FanTypePredefinedEnum.Add("CENTRIFUGALBACKWARDINCLINEDCURVED", FwIfcFanTypeEnumVal.CENTRIFUGALBACKWARDINCLINEDCURVED);
                    OpMepObjectAttributesUtils.FanTypePredefinedEnum.Add("CENTRIFUGALAIRFOIL", FwIfcFanTypeEnumVal.CENTRIFUGALAIRFOIL);
                    OpMepObjectAttributesUtils.FanTypePredefinedEnum.Add("TUBEAXIAL", FwIfcFanTypeEnumVal.TUBEAXIAL);
                    OpMepObjectAttributesUtils.FanTypePredefinedEnum.Add("VANEAXIAL", FwIfcFanTypeEnumVal.VANEAXIAL);
                    OpMepObjectAttributesUtils.FanTypePredefinedEnum.Add("PROPELLORAXIAL", FwIfcFanTypeEnumVal.PROPELLORAXIAL);
                    OpMepObjectAttributesUtils.FanTypePredefinedEnum.Add("USERDEFINED", FwIfcFanTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.FanTypePredefinedEnum.Add("NOTDEFINED", FwIfcFanTypeEnumVal.NOTDEFINED);
                }

                string strFanTyp = string.Empty;
                if (objData is string)
                {
                    strFanTyp = (string)objData;
                }

                FwIfcFanTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.FanTypePredefinedEnum[strFanTyp];
                fwFanTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets an electric flow storage device type's PredefinedType; schema-independent keys.
        /// </summary>
        private static void setAttributesForElectricFlowStorageDeviceType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                                          Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                                          Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwElectricFlowStorageDeviceType fwElctrcallFlowStorageDeviceTyp = fwObject as FwElectricFlowStorageDeviceType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.ElectricFlowStorageDeviceTypePredefinedEnum.Count == 0)
                {
                    OpMepObjectAttributesUtils.ElectricFlowStorageDeviceTypePredefinedEnum.Add("BATTERY", FwIfcElectricFlowStorageDeviceTypeEnumVal.BATTERY);
                    OpMepObjectAttributesUtils.ElectricFlowStorageDeviceTypePredefinedEnum.Add("CAPACITORBANK", FwIfcElectricFlowStorageDeviceTypeEnumVal.CAPACITORBANK);
                    OpMepObjectAttributesUtils.ElectricFlowStorageDeviceTypePredefinedEnum.Add("HARMONICFILTER", FwIfcElectricFlowStorageDeviceTypeEnumVal.HARMONICFILTER);
                    OpMepObjectAttributesUtils.ElectricFlowStorageDeviceTypePredefinedEnum.Add("INDUCTORBANK", FwIfcElectricFlowStorageDeviceTypeEnumVal.INDUCTORBANK);
                    OpMepObjectAttributesUtils.ElectricFlowStorageDeviceTypePredefinedEnum.Add("UPS", FwIfcElectricFlowStorageDeviceTypeEnumVal.UPS);
                    OpMepObjectAttributesUtils.ElectricFlowStorageDeviceTypePredefinedEnum.Add("USERDEFINED", FwIfcElectricFlowStorageDeviceTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.ElectricFlowStorageDeviceTypePredefinedEnum.Add("NOTDEFINED", FwIfcElectricFlowStorageDeviceTypeEnumVal.NOTDEFINED);
                }

                string strElctrcallFlowStorageDeviceTyp = string.Empty;
                if (objData is string)
                {
                    strElctrcallFlowStorageDeviceTyp = (string)objData;
                }

                FwIfcElectricFlowStorageDeviceTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.ElectricFlowStorageDeviceTypePredefinedEnum[strElctrcallFlowStorageDeviceTyp];
                fwElctrcallFlowStorageDeviceTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a tank type's PredefinedType; the key set differs between 2x and 4x.
        /// </summary>
        private static void setAttributesForTankType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                              Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                              Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwTankType fwTankTyp = fwObject as FwTankType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.TankTypePredefinedEnum.Count == 0)
                {
                    // A 2x schema gets PREFORMED and SECTIONAL, a 4x schema gets the five 4x tank
                    // kinds; EXPANSION, PRESSUREVESSEL and the generic values are shared.
                    if (OpUtils.IsSchema2xx())
                    {
                        OpMepObjectAttributesUtils.TankTypePredefinedEnum.Add("PREFORMED", FwIfcTankTypeEnumVal.PREFORMED);
                        OpMepObjectAttributesUtils.TankTypePredefinedEnum.Add("SECTIONAL", FwIfcTankTypeEnumVal.SECTIONAL);
                    }
                    else if (OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.TankTypePredefinedEnum.Add("BASIN", FwIfcTankTypeEnumVal.BASIN);
                        OpMepObjectAttributesUtils.TankTypePredefinedEnum.Add("BREAKPRESSURE", FwIfcTankTypeEnumVal.BREAKPRESSURE);
                        OpMepObjectAttributesUtils.TankTypePredefinedEnum.Add("FEEDANDEXPANSION", FwIfcTankTypeEnumVal.FEEDANDEXPANSION);
                        OpMepObjectAttributesUtils.TankTypePredefinedEnum.Add("STORAGE", FwIfcTankTypeEnumVal.STORAGE);
                        OpMepObjectAttributesUtils.TankTypePredefinedEnum.Add("VESSEL", FwIfcTankTypeEnumVal.VESSEL);
                    }

                    OpMepObjectAttributesUtils.TankTypePredefinedEnum.Add("EXPANSION", FwIfcTankTypeEnumVal.EXPANSION);
                    OpMepObjectAttributesUtils.TankTypePredefinedEnum.Add("PRESSUREVESSEL", FwIfcTankTypeEnumVal.PRESSUREVESSEL);
                    OpMepObjectAttributesUtils.TankTypePredefinedEnum.Add("USERDEFINED", FwIfcTankTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.TankTypePredefinedEnum.Add("NOTDEFINED", FwIfcTankTypeEnumVal.NOTDEFINED);
                }

                string strTankTyp = string.Empty;
                if (objData is string)
                {
                    strTankTyp = (string)objData;
                }

                FwIfcTankTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.TankTypePredefinedEnum[strTankTyp];
                fwTankTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets an alarm type's PredefinedType; schema-independent keys.
        /// </summary>
        private static void setAttributesForAlarmType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                      Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                      Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwAlarmType fwAlarmTyp = fwObject as FwAlarmType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.AlarmTypePredefinedEnum.Count == 0)
                {
                    OpMepObjectAttributesUtils.AlarmTypePredefinedEnum.Add("BELL", FwIfcAlarmTypeEnumVal.BELL);
                    OpMepObjectAttributesUtils.AlarmTypePredefinedEnum.Add("BREAKGLASSBUTTON", FwIfcAlarmTypeEnumVal.BREAKGLASSBUTTON);
                    OpMepObjectAttributesUtils.AlarmTypePredefinedEnum.Add("LIGHT", FwIfcAlarmTypeEnumVal.LIGHT);
                    OpMepObjectAttributesUtils.AlarmTypePredefinedEnum.Add("MANUALPULLBOX", FwIfcAlarmTypeEnumVal.MANUALPULLBOX);
                    OpMepObjectAttributesUtils.AlarmTypePredefinedEnum.Add("SIREN", FwIfcAlarmTypeEnumVal.SIREN);
                    OpMepObjectAttributesUtils.AlarmTypePredefinedEnum.Add("WHISTLE", FwIfcAlarmTypeEnumVal.WHISTLE);
                    OpMepObjectAttributesUtils.AlarmTypePredefinedEnum.Add("USERDEFINED", FwIfcAlarmTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.AlarmTypePredefinedEnum.Add("NOTDEFINED", FwIfcAlarmTypeEnumVal.NOTDEFINED);
                }

                string strAlarmTyp = string.Empty;
                if (objData is string)
                {
                    strAlarmTyp = (string)objData;
                }

                FwIfcAlarmTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.AlarmTypePredefinedEnum[strAlarmTyp];
                fwAlarmTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a filter type's PredefinedType.
        /// </summary>
        private static void setAttributesForFilterType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                            Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                            Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwFilterType fwFilterTyp = fwObject as FwFilterType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.FilterTypePredefinedEnum.Count == 0)
                {
                    // COMPRESSEDAIRFILTER is 4x-only; the shared filter kinds follow.
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                        OpMepObjectAttributesUtils.FilterTypePredefinedEnum.Add("COMPRESSEDAIRFILTER", FwIfcFilterTypeEnumVal.COMPRESSEDAIRFILTER);

                    OpMepObjectAttributesUtils.FilterTypePredefinedEnum.Add("AIRPARTICLEFILTER", FwIfcFilterTypeEnumVal.AIRPARTICLEFILTER);
                    OpMepObjectAttributesUtils.FilterTypePredefinedEnum.Add("ODORFILTER", FwIfcFilterTypeEnumVal.ODORFILTER);
                    OpMepObjectAttributesUtils.FilterTypePredefinedEnum.Add("OILFILTER", FwIfcFilterTypeEnumVal.OILFILTER);
                    OpMepObjectAttributesUtils.FilterTypePredefinedEnum.Add("STRAINER", FwIfcFilterTypeEnumVal.STRAINER);
                    OpMepObjectAttributesUtils.FilterTypePredefinedEnum.Add("WATERFILTER", FwIfcFilterTypeEnumVal.WATERFILTER);
                    OpMepObjectAttributesUtils.FilterTypePredefinedEnum.Add("USERDEFINED", FwIfcFilterTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.FilterTypePredefinedEnum.Add("NOTDEFINED", FwIfcFilterTypeEnumVal.NOTDEFINED);
                }

                string strFilterTyp = string.Empty;
                if (objData is string)
                {
                    strFilterTyp = (string)objData;
                }

                FwIfcFilterTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.FilterTypePredefinedEnum[strFilterTyp];
                fwFilterTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets a flow instrument type's PredefinedType; schema-independent keys.
        /// </summary>
        private static void setAttributesForFlowInstrumentType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                        Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                        Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwFlowInstrumentType fwFlowInstrmntTyp = fwObject as FwFlowInstrumentType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum.Count == 0)
                {
                    OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum.Add("PRESSUREGAUGE", FwIfcFlowInstrumentTypeEnumVal.PRESSUREGAUGE);
                    OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum.Add("THERMOMETER", FwIfcFlowInstrumentTypeEnumVal.THERMOMETER);
                    OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum.Add("AMMETER", FwIfcFlowInstrumentTypeEnumVal.AMMETER);
                    OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum.Add("FREQUENCYMETER", FwIfcFlowInstrumentTypeEnumVal.FREQUENCYMETER);
                    OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum.Add("POWERFACTORMETER", FwIfcFlowInstrumentTypeEnumVal.POWERFACTORMETER);
                    OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum.Add("PHASEANGLEMETER", FwIfcFlowInstrumentTypeEnumVal.PHASEANGLEMETER);
                    OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum.Add("VOLTMETER_PEAK", FwIfcFlowInstrumentTypeEnumVal.VOLTMETER_PEAK);
                    OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum.Add("VOLTMETER_RMS", FwIfcFlowInstrumentTypeEnumVal.VOLTMETER_RMS);
                    OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum.Add("USERDEFINED", FwIfcFlowInstrumentTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum.Add("NOTDEFINED", FwIfcFlowInstrumentTypeEnumVal.NOTDEFINED);
                }

                string strFlowInstrmntTyp = string.Empty;
                if (objData is string)
                {
                    strFlowInstrmntTyp = (string)objData;
                }

                FwIfcFlowInstrumentTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum[strFlowInstrmntTyp];
                fwFlowInstrmntTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Sets the proxy type's PredefinedType; also used for every type kind routed to the
        /// default group.
        /// </summary>
        private static void setAttributesForBuildingElementProxyType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                             Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                             Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwBuildingElementProxyType fwBuildingElemntProxyType = fwObject as FwBuildingElementProxyType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.BuildingElementProxyTypePredefinedEnum.Count == 0)
                {
                    // Both schemas get COMPLEX, ELEMENT and PARTIAL; only a 4x schema adds
                    // PROVISIONFORVOID. When neither check holds, only the two generic values
                    // below are present.
                    if (OpUtils.IsSchema2xx())
                    {
                        OpMepObjectAttributesUtils.BuildingElementProxyTypePredefinedEnum.Add("COMPLEX", FwIfcBuildingElementProxyTypeEnumVal.COMPLEX);
                        OpMepObjectAttributesUtils.BuildingElementProxyTypePredefinedEnum.Add("ELEMENT", FwIfcBuildingElementProxyTypeEnumVal.ELEMENT);
                        OpMepObjectAttributesUtils.BuildingElementProxyTypePredefinedEnum.Add("PARTIAL", FwIfcBuildingElementProxyTypeEnumVal.PARTIAL);
                    }
                    else if (OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.BuildingElementProxyTypePredefinedEnum.Add("COMPLEX", FwIfcBuildingElementProxyTypeEnumVal.COMPLEX);
                        OpMepObjectAttributesUtils.BuildingElementProxyTypePredefinedEnum.Add("ELEMENT", FwIfcBuildingElementProxyTypeEnumVal.ELEMENT);
                        OpMepObjectAttributesUtils.BuildingElementProxyTypePredefinedEnum.Add("PARTIAL", FwIfcBuildingElementProxyTypeEnumVal.PARTIAL);
                        OpMepObjectAttributesUtils.BuildingElementProxyTypePredefinedEnum.Add("PROVISIONFORVOID", FwIfcBuildingElementProxyTypeEnumVal.PROVISIONFORVOID);
                    }

                    OpMepObjectAttributesUtils.BuildingElementProxyTypePredefinedEnum.Add("USERDEFINED", FwIfcBuildingElementProxyTypeEnumVal.USERDEFINED);
                    OpMepObjectAttributesUtils.BuildingElementProxyTypePredefinedEnum.Add("NOTDEFINED", FwIfcBuildingElementProxyTypeEnumVal.NOTDEFINED);
                }

                string strBuildingElemntProxyType = string.Empty;
                if (objData is string)
                {
                    strBuildingElemntProxyType = (string)objData;
                }

                FwIfcBuildingElementProxyTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.BuildingElementProxyTypePredefinedEnum[strBuildingElemntProxyType];
                fwBuildingElemntProxyType.PredefinedType = fwPredefinedType;
            }
        }
        #endregion methods to populate paramters for MEP component type instances.

        /// <summary>
        /// Lookup tables from PredefinedType text to the framework enum value, one per IFC type.
        /// Each starts empty and is filled on the first call of its setter that finds a property
        /// value; after that the Count check skips the fill, so its entries reflect the schema that
        /// was active on that first fill.
        /// </summary>
        static IDictionary<string, FwIfcDuctSegmentTypeEnumVal> DuctSegmentTypePredefinedEnum = new Dictionary<string, FwIfcDuctSegmentTypeEnumVal>();
        static IDictionary<string, FwIfcDuctFittingTypeEnumVal> DuctFittingTypePredefinedEnum = new Dictionary<string, FwIfcDuctFittingTypeEnumVal>();
        static IDictionary<string, FwIfcPipeSegmentTypeEnumVal> PipeSegmentTypePredefinedEnum = new Dictionary<string, FwIfcPipeSegmentTypeEnumVal>();
        static IDictionary<string, FwIfcPipeFittingTypeEnumVal> PipeFittingTypePredefinedEnum = new Dictionary<string, FwIfcPipeFittingTypeEnumVal>();
        static IDictionary<string, FwIfcCableCarrierSegmentTypeEnumVal> CableCarrierSegmentTypePredefinedEnum = new Dictionary<string, FwIfcCableCarrierSegmentTypeEnumVal>();
        static IDictionary<string, FwIfcCableCarrierFittingTypeEnumVal> CableCarrierFittingTypePredefinedEnum = new Dictionary<string, FwIfcCableCarrierFittingTypeEnumVal>();
        static IDictionary<string, FwIfcJunctionBoxTypeEnumVal> JunctionBoxTypePredefinedEnum = new Dictionary<string, FwIfcJunctionBoxTypeEnumVal>();
        static IDictionary<string, FwIfcLightFixtureTypeEnumVal> LightFixtureTypePredefinedEnum = new Dictionary<string, FwIfcLightFixtureTypeEnumVal>();
        static IDictionary<string, FwIfcOutletTypeEnumVal> OutletTypePredefinedEnum = new Dictionary<string, FwIfcOutletTypeEnumVal>();
        static IDictionary<string, FwIfcSensorTypeEnumVal> SensorTypePredefinedEnum = new Dictionary<string, FwIfcSensorTypeEnumVal>();
        static IDictionary<string, FwIfcSwitchingDeviceTypeEnumVal> SwitchingDeviceTypePredefinedEnum = new Dictionary<string, FwIfcSwitchingDeviceTypeEnumVal>();
        static IDictionary<string, FwIfcAirTerminalTypeEnumVal> AirTerminalTypePredefinedEnum = new Dictionary<string, FwIfcAirTerminalTypeEnumVal>();
        static IDictionary<string, FwIfcElectricApplianceTypeEnumVal> ElectricApplianceTypePredefinedEnum = new Dictionary<string, FwIfcElectricApplianceTypeEnumVal>();
        static IDictionary<string, FwIfcSanitaryTerminalTypeEnumVal> SanitaryTerminalTypePredefinedEnum = new Dictionary<string, FwIfcSanitaryTerminalTypeEnumVal>();
        static IDictionary<string, FwIfcSpaceHeaterTypeEnumVal> SpaceHeaterTypePredefinedEnum = new Dictionary<string, FwIfcSpaceHeaterTypeEnumVal>();
        static IDictionary<string, FwIfcFireSuppressionTerminalTypeEnumVal> FireSuppressionTerminalTypePredefinedEnum = new Dictionary<string, FwIfcFireSuppressionTerminalTypeEnumVal>();
        static IDictionary<string, FwIfcWasteTerminalTypeEnumVal> WasteTerminalTypePredefinedEnum = new Dictionary<string, FwIfcWasteTerminalTypeEnumVal>();
        static IDictionary<string, FwIfcValveTypeEnumVal> ValveTypePredefinedEnum = new Dictionary<string, FwIfcValveTypeEnumVal>();
        static IDictionary<string, FwIfcDamperTypeEnumVal> DamperTypePredefinedEnum = new Dictionary<string, FwIfcDamperTypeEnumVal>();
        static IDictionary<string, FwIfcElectricMotorTypeEnumVal> ElectricMotorTypePredefinedEnum = new Dictionary<string, FwIfcElectricMotorTypeEnumVal>();
        static IDictionary<string, FwIfcTransformerTypeEnumVal> TransformerTypePredefinedEnum = new Dictionary<string, FwIfcTransformerTypeEnumVal>();
        static IDictionary<string, FwIfcUnitaryEquipmentTypeEnumVal> UnitaryEquipmentTypePredefinedEnum = new Dictionary<string, FwIfcUnitaryEquipmentTypeEnumVal>();
        static IDictionary<string, FwIfcHumidifierTypeEnumVal> HumidifierTypePredefinedEnum = new Dictionary<string, FwIfcHumidifierTypeEnumVal>();
        static IDictionary<string, FwIfcCoolingTowerTypeEnumVal> CoolingTowerTypePredefinedEnum = new Dictionary<string, FwIfcCoolingTowerTypeEnumVal>();
        static IDictionary<string, FwIfcHeatExchangerTypeEnumVal> HeatExchangerTypePredefinedEnum = new Dictionary<string, FwIfcHeatExchangerTypeEnumVal>();
        static IDictionary<string, FwIfcBoilerTypeEnumVal> BoilerTypePredefinedEnum = new Dictionary<string, FwIfcBoilerTypeEnumVal>();
        static IDictionary<string, FwIfcChillerTypeEnumVal> ChillerTypePredefinedEnum = new Dictionary<string, FwIfcChillerTypeEnumVal>();
        static IDictionary<string, FwIfcCondenserTypeEnumVal> CondenserTypePredefinedEnum = new Dictionary<string, FwIfcCondenserTypeEnumVal>();
        static IDictionary<string, FwIfcElectricGeneratorTypeEnumVal> ElectricGeneratorTypePredefinedEnum = new Dictionary<string, FwIfcElectricGeneratorTypeEnumVal>();
        static IDictionary<string, FwIfcCoilTypeEnumVal> CoilTypePredefinedEnum = new Dictionary<string, FwIfcCoilTypeEnumVal>();
        static IDictionary<string, FwIfcPumpTypeEnumVal> PumpTypePredefinedEnum = new Dictionary<string, FwIfcPumpTypeEnumVal>();
        static IDictionary<string, FwIfcFanTypeEnumVal> FanTypePredefinedEnum = new Dictionary<string, FwIfcFanTypeEnumVal>();
        static IDictionary<string, FwIfcElectricFlowStorageDeviceTypeEnumVal> ElectricFlowStorageDeviceTypePredefinedEnum = new Dictionary<string, FwIfcElectricFlowStorageDeviceTypeEnumVal>();
        static IDictionary<string, FwIfcTankTypeEnumVal> TankTypePredefinedEnum = new Dictionary<string, FwIfcTankTypeEnumVal>();
        static IDictionary<string, FwIfcAlarmTypeEnumVal> AlarmTypePredefinedEnum = new Dictionary<string, FwIfcAlarmTypeEnumVal>();
        static IDictionary<string, FwIfcFilterTypeEnumVal> FilterTypePredefinedEnum = new Dictionary<string, FwIfcFilterTypeEnumVal>();
        static IDictionary<string, FwIfcFlowInstrumentTypeEnumVal> FlowInstrumentTypePredefinedEnum = new Dictionary<string, FwIfcFlowInstrumentTypeEnumVal>();
        static IDictionary<string, FwIfcBuildingElementProxyTypeEnumVal> BuildingElementProxyTypePredefinedEnum = new Dictionary<string, FwIfcBuildingElementProxyTypeEnumVal>();
    }
}
