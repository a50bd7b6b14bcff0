/*
 * Copies IFC attribute values from a property set attached to a drawing object onto a framework
 * export object. A caller passes a kind tag, the property set definition id, the source DBObject
 * and the framework object. setEntityAttributes or setEntityTypeAttributes switches on the tag and
 * hands the other three to one setter for that kind. Each setter casts the framework object to its
 * concrete class and reads named properties through OpPropertySetUtils.GetPropertyData. Instance
 * setters copy text or numbers straight across, while type setters turn the PredefinedType text
 * into a framework enum value through static dictionaries filled on first use. Some of those
 * dictionaries get schema-dependent keys, so clearDictTypePredefinedEnum has to empty them before
 * a later export runs under another schema.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;

using Autodesk.Aec.DatabaseServices;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;
using Autodesk.Aec.Geometry;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.Aec.Ifc.FrameWork;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>
    /// Every member is static and there is no instance state. The only data kept between calls is
    /// the set of lookup dictionaries declared at the end of the class. The type setters read and
    /// fill those dictionaries, and clearDictTypePredefinedEnum empties the schema-dependent ones.
    /// Any change that adds a table, or a schema test to an existing table, therefore has to touch
    /// both the setter and that clearing method.
    /// </summary>
    public class OpMepObjectAttributesUtils
    {
        /// <summary>
        /// Routes an instance-level MEP kind to the setter that reads its attributes. idPPsetDef,
        /// aecObject and fwObject are passed through unchanged, so each setter reads the same
        /// property set from the same source object. The method returns nothing and reports no
        /// outcome. A setter that finds no value, a database of null, or a framework object of
        /// another class leaves fwObject as it was. For example, IfcTransportElement goes to
        /// setAttributesForTransportElement, which acts only when fwObject really is an
        /// FwTransportElement.
        /// </summary>
        public static void setEntityAttributes(OpBldSrvMember.IFCMEPObjEnt        ifcObjEnt,
                                               Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                               Autodesk.AutoCAD.DatabaseServices.DBObject aecObject,
                                               Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            // Each labelled block calls exactly one setter and then breaks, so at most one setter
            // runs per call and no two setters ever write to the same object in one call. Labels
            // are stacked only where several kinds share a target or share doing nothing.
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
                // IfcDiscreteAccessory and IfcDistributionElement fall through to a bare break. No
                // setter runs for them and fwObject is left untouched. Moving these two labels
                // into the group below would send them to the proxy setter instead.
                case OpBldSrvMember.IFCMEPObjEnt.IfcDiscreteAccessory:
                case OpBldSrvMember.IFCMEPObjEnt.IfcDistributionElement:
                    break;
                // IfcBuildingElementProxy, IfcDistributionFlowElement and None all land on the
                // proxy setter. So does any other IFCMEPObjEnt value without a case of its own,
                // through the default label. An unexpected tag therefore never throws here; it is
                // treated as a proxy.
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
        /// Type-level counterpart of setEntityAttributes. It maps an IFCMEPTypeEnt tag to the
        /// setter that reads the PredefinedType property for that type. Each named type setter
        /// casts fwObject with as and assigns PredefinedType on the result once a property value
        /// exists, so the framework object passed in must be of the class that matches ifcTypeEnt.
        /// For example, IfcValveType with the property text CHECK ends with the FwValveType's
        /// PredefinedType set to kIfcCHECK.
        /// </summary>
        public static void setEntityTypeAttributes(OpBldSrvMember.IFCMEPTypeEnt       ifcTypeEnt,
                                               Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                               Autodesk.AutoCAD.DatabaseServices.DBObject aecObject,
                                               Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            // The tag decides which setter and which lookup table are used; the runtime class of
            // fwObject does not. Each block runs a single setter and breaks, so one call fills at
            // most one table and sets at most one PredefinedType.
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
                // IfcFlowTreatmentDeviceType and IfcTransportElementType have no setter here. They
                // stop at this break, so this class neither reads nor writes a PredefinedType for
                // them.
                case OpBldSrvMember.IFCMEPTypeEnt.IfcFlowTreatmentDeviceType:
                case OpBldSrvMember.IFCMEPTypeEnt.IfcTransportElementType:
                    break;
                // IfcElectricHeaterType and IfcOutsideLightType are handled as proxy types,
                // together with the proxy tag itself, None and any value without a case. Their
                // PredefinedType text is looked up in the proxy table, so only COMPLEX, ELEMENT,
                // PARTIAL, PROVISIONFORVOID (depending on the schema at fill time), USERDEFINED
                // and NOTDEFINED can match. The framework object is cast to
                // FwBuildingElementProxyType.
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
        /// Returns the text naming a type tag. Most kinds give their own enum member name, and the
        /// two proxy-like tags give the proxy type name. Enum.ToString returns the declared member
        /// name, so IfcPumpType yields "IfcPumpType". A numeric value with no named member would
        /// come back as its digits. The mapping differs from setEntityTypeAttributes:
        /// IfcElectricHeaterType and IfcOutsideLightType keep their own names here, even though
        /// their attributes are read through the proxy setter.
        /// </summary>
        public static string getIfcTypeAttributePPSetString(OpBldSrvMember.IFCMEPTypeEnt ifcTypeEnt)
        {
            switch (ifcTypeEnt)
            {
                // None maps to the proxy name as well. Because the default label only ever sees
                // other members, the result is never the text "None".
                case OpBldSrvMember.IFCMEPTypeEnt.IfcBuildingElementProxyType:
                case OpBldSrvMember.IFCMEPTypeEnt.None:
                    {
                        return "IfcBuildingElementProxyType";
                    }
                default:
                    {
                        return ifcTypeEnt.ToString();
                    }
            }
        }

        #region methods to populate parameters for MEP component entity instances.

        /// <summary>
        /// Copies two properties onto an FwElectricDistributionPoint: the function kind and a
        /// free-text function name. It does nothing when fwObject is another class or aecbObject
        /// has no database. DistributionPointFunction is compared against a fixed chain of names
        /// with string.Equals, which is ordinal and case-sensitive. So "SWITCHBOARD" selects
        /// kSWITCHBOARD, while "SwitchBoard" matches nothing and leaves the field as it was.
        /// </summary>
        private static void setAttributesForElectricDistributionPoint(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                                      Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                                      Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            // The as cast yields null for any other class. The null test below turns that into a
            // silent return instead of an exception, so a mismatched tag and object pair costs
            // nothing here.
            FwElectricDistributionPoint fwDistPoint = fwObject as FwElectricDistributionPoint;
            if (null != fwDistPoint)
            {
                // GetPropertyData takes the database explicitly. When Database is null the method
                // stops before any property read and leaves the object untouched.
                Autodesk.AutoCAD.DatabaseServices.Database db = aecbObject.Database;
                if (null != db)
                {
                    // Reads the value by property name from the set that idPPsetDef identifies. A
                    // null result means no value. It skips the rest of the method, including the
                    // second property read further down.
                    object objData = OpPropertySetUtils.GetPropertyData(db, aecbObject, idPPsetDef, "DistributionPointFunction");
                    if (null != objData)
                    {
                        string strData = string.Empty;
                        // Only a string value goes through the name chain. A value of another type
                        // leaves DistributionPointFunction unchanged, but the
                        // UserDefinedFunctionOpt read below still runs because it sits outside
                        // this type test.
                        if (objData is string)
                        {
                            // The chain stops at the first equal name. A text that equals none of
                            // the names, an empty string for instance, assigns nothing, so the
                            // field keeps whatever value it held before this call. No trimming
                            // happens: "ALARMPANEL " with a trailing blank matches nothing.
                            strData = (string)objData;

                            if (strData.Equals("NOTDEFINE"))
                            {
                                fwDistPoint.DistributionPointFunction = enumElectricDistributionPointFunction.kNOTDEFINED;
                            }
                            else if (strData.Equals("USERDEFINED"))
                            {
                                fwDistPoint.DistributionPointFunction = enumElectricDistributionPointFunction.kUSERDEFINED;
                            }

                            else if (strData.Equals("ALARMPANEL"))
                            {
                                fwDistPoint.DistributionPointFunction = enumElectricDistributionPointFunction.kALARMPANEL;
                            }
                            else if (strData.Equals("CONSUMERUNIT"))
                            {
                                fwDistPoint.DistributionPointFunction = enumElectricDistributionPointFunction.kCONSUMERUNIT;
                            }
                            else if (strData.Equals("CONTROLPANEL"))
                            {
                                fwDistPoint.DistributionPointFunction = enumElectricDistributionPointFunction.kCONTROLPANEL;
                            }
                            else if (strData.Equals("DISTRIBUTIONBOARD"))
                            {
                                fwDistPoint.DistributionPointFunction = enumElectricDistributionPointFunction.kDISTRIBUTIONBOARD;
                            }
                            else if (strData.Equals("GASDETECTORPANEL"))
                            {
                                fwDistPoint.DistributionPointFunction = enumElectricDistributionPointFunction.kGASDETECTORPANEL;
                            }
                            else if (strData.Equals("INDICATORPANEL"))
                            {
                                fwDistPoint.DistributionPointFunction = enumElectricDistributionPointFunction.kINDICATORPANEL;
                            }
                            else if (strData.Equals("MIMICPANEL"))
                            {
                                fwDistPoint.DistributionPointFunction = enumElectricDistributionPointFunction.kMIMICPANEL;
                            }
                            else if (strData.Equals("MOTORCONTROLCENTRE"))
                            {
                                fwDistPoint.DistributionPointFunction = enumElectricDistributionPointFunction.kMOTORCONTROLCENTRE;
                            }
                            else if (strData.Equals("SWITCHBOARD"))
                            {
                                fwDistPoint.DistributionPointFunction = enumElectricDistributionPointFunction.kSWITCHBOARD;
                            }
                        }

                        // Reads the free-text function name. The read sits inside the null check
                        // on the first value, so it runs only when DistributionPointFunction
                        // returned non-null. A set that holds only UserDefinedFunctionOpt leaves
                        // it unread.
                        objData = OpPropertySetUtils.GetPropertyData(db, aecbObject, idPPsetDef, "UserDefinedFunctionOpt");
                        if (null != objData)
                        {
                            strData = string.Empty;
                            // Non-string values are ignored. A string, even an empty one, is
                            // copied as is onto UserDefinedFunctionOpt. The copy does not check
                            // whether the function just read was USERDEFINED.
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
        /// Copies the ControlElementId text onto an FwDistributionControlElement. Like the other
        /// instance setters, it returns silently when the cast fails, the object has no database,
        /// the property has no value, or the value is not a string.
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
                        // The type test is strict. An identifier stored as an Int32 1234 fails it,
                        // so ControlElementId stays unchanged rather than becoming "1234". Only a
                        // string value is copied, and it is copied without trimming.
                        if (objData is string)
                        {
                            strData = (string)objData;

                            fwDistCntrlElem.ControlElementId = strData;
                        }
                    }
                }
            }
        }

        private static void setAttributesForFlowFitting(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                        Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                        Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
        }


        public static void setAttributesForFlowSegment(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                       Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                       Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
        }

        private static void setAttributesForEnergyConversionDevice(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                                  Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                                  Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
        }


        private static void setAttributesForFlowTerminal(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                        Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                        Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
        }


        public static void setAttributesForFlowMovingDevice(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                            Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                            Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
        }

        private static void setAttributesForFlowStorageDevice(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                              Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                              Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
        }

        private static void setAttributesForFlowController(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                          Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                          Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
        }

        public static void setAttributesForFlowTreatmentDevice(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                                Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                                Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
        }

        /// <summary>
        /// Fills an FwTransportElement from up to three properties. OperationType sets
        /// PredefinedType, CapacityByNumber sets CapacityByNumberOpt and CapacityByWeight sets
        /// CapacityByWeightOpt. The reads are nested, so each later read runs only if every earlier
        /// one returned a value. With OperationType absent, none of the three is read. With
        /// CapacityByNumber absent, the weight is not read either.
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
                    // The property is named OperationType in the set, but its value is written to
                    // PredefinedType on the framework object. Renaming either side needs the other
                    // side kept in step.
                    object objData = OpPropertySetUtils.GetPropertyData(db, aecbObject, idPPsetDef, "OperationType");
                    if (null != objData)
                    {
                        string strData = string.Empty;
                        if (objData is string)
                        {
                            // The comparison is ordinal and case-sensitive. A text outside the
                            // listed names, such as "LIFT" or "elevator", leaves PredefinedType as
                            // it was, and the capacity reads below still run.
                            strData = (string)objData;
                            if (strData.Equals("NOTDEFINE"))
                            {
                                fwTpElem.PredefinedType = enumTransportElementType.kNOTDEFINED;
                            }
                            else if (strData.Equals("ELEVATOR"))
                            {
                                fwTpElem.PredefinedType = enumTransportElementType.kELEVATOR;
                            }
                            else if (strData.Equals("ESCALATOR"))
                            {
                                fwTpElem.PredefinedType = enumTransportElementType.kESCALATOR;
                            }
                            else if (strData.Equals("MOVINGWALKWAY"))
                            {
                                fwTpElem.PredefinedType = enumTransportElementType.kMOVINGWALKWAY;
                            }
                            else if (strData.Equals("USERDEFINED"))
                            {
                                fwTpElem.PredefinedType = enumTransportElementType.kUSERDEFINED;
                            }
                        }

                        // This read runs whether or not OperationType was a string. It only needs
                        // OperationType to have returned some non-null value.
                        objData = OpPropertySetUtils.GetPropertyData(db, aecbObject, idPPsetDef, "CapacityByNumber");
                        if (null != objData)
                        {
                            // The test matches only a boxed Int32, so Convert.ToInt32 simply
                            // unboxes it. A count stored as a double 8.0 or as an Int64 fails the
                            // test and CapacityByNumberOpt stays unset. The weight read below
                            // still runs.
                            if (objData is Int32)
                            {
                                fwTpElem.CapacityByNumberOpt = Convert.ToInt32(objData);
                            }

                            // Read inside the CapacityByNumber null check but outside its type
                            // test. A CapacityByNumber of the wrong type therefore still lets the
                            // weight be read, while a missing one stops it.
                            objData = OpPropertySetUtils.GetPropertyData(db, aecbObject, idPPsetDef, "CapacityByWeight");
                            if (null != objData)
                            {
                                // Only a boxed double is accepted. A weight stored as an Int32
                                // 1000 is skipped rather than widened to 1000.0, and
                                // CapacityByWeightOpt keeps its previous value.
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

        private static void setAttributesForBuildingElementProxy(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                                 Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                                 Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
        }

        #endregion methods to populate parameters for MEP component entity instances.

        #region methods to populate paramters for MEP component type instances.

        /// <summary>
        /// Name of the property that every type setter reads. All type-level tables are keyed by
        /// the text this property holds, so changing this constant changes the property looked up
        /// for all forty-odd setters at once.
        /// </summary>
        static string m_strPredefinedType = "PredefinedType";

        /// <summary>
        /// The table's value for a PredefinedType text; a text that the table lacks (another
        /// spelling, a kind of another schema, or the empty key of a non-string value) gives the
        /// table's NOTDEFINED value.
        /// </summary>
        static T getPredefinedType<T>(IDictionary<string, T> table, string key)
        {
            T value;
            // TryGetValue avoids the exception the indexer would throw on a miss. The fallback
            // indexer does throw KeyNotFoundException when NOTDEFINED is absent, and every fill
            // prevents that by adding NOTDEFINED unconditionally. A null key would throw
            // ArgumentNullException, but callers always pass string.Empty or a cast string.
            // Example: "BEND" in the pipe fitting table returns kIfcPIPEFITTINGTYPEENUM_BEND.
            // "bend" misses, because the default string comparer is case-sensitive, and gets the
            // NOTDEFINED value.
            return table.TryGetValue(key, out value) ? value : table["NOTDEFINED"];
        }

        /// <summary>
        /// Sets PredefinedType on an FwDuctSegmentType from the property text. The table has four
        /// fixed entries and no schema test, and clearDictTypePredefinedEnum leaves it alone.
        /// Example: "FLEXIBLESEGMENT" yields kIfcDUCTSEGMENTTYPEENUM_FLEXIBLESEGMENT, while
        /// "FLEXIBLE" yields the NOTDEFINED value. With no PredefinedType value at all, the method
        /// returns before touching the table or the object.
        /// </summary>
        private static void setAttributesForDuctSegmentType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                             Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                             Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwDuctSegmentType fwDuctSegtype = fwObject as FwDuctSegmentType;
            // Unlike the instance setters, the type setters take the database straight from
            // aecbObject and hand it to GetPropertyData, with no separate null test on it.
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                // Fill-once guard: the table is filled only while it is empty, which is on the
                // first call that sees a property value. Adding the entries a second time would
                // make Dictionary.Add throw ArgumentException on a duplicate key, so this Count
                // test must stay ahead of the Adds.
                if (OpMepObjectAttributesUtils.DuctSegmentTypePredefinedEnum.Count == 0)
                {
                    OpMepObjectAttributesUtils.DuctSegmentTypePredefinedEnum.Add("RIGIDSEGMENT", FwIfcDuctSegmentTypeEnumVal.kIfcDUCTSEGMENTTYPEENUM_RIGIDSEGMENT);
                    OpMepObjectAttributesUtils.DuctSegmentTypePredefinedEnum.Add("FLEXIBLESEGMENT", FwIfcDuctSegmentTypeEnumVal.kIfcDUCTSEGMENTTYPEENUM_FLEXIBLESEGMENT);
                    OpMepObjectAttributesUtils.DuctSegmentTypePredefinedEnum.Add("USERDEFINED", FwIfcDuctSegmentTypeEnumVal.kIfcDUCTSEGMENTTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.DuctSegmentTypePredefinedEnum.Add("NOTDEFINED", FwIfcDuctSegmentTypeEnumVal.kIfcDUCTSEGMENTTYPEENUM_NOTDEFINED);
                }

                string strDuctSegtype = string.Empty;
                // Only a string is taken as the key. A non-string value, such as an Int32 3, keeps
                // strDuctSegtype at string.Empty, and the lookup returns
                // kIfcDUCTSEGMENTTYPEENUM_NOTDEFINED.
                if (objData is string)
                {
                    strDuctSegtype = (string)objData;
                }

                // The lookup result is always assigned, even when it is the fallback. So a
                // PredefinedType already set on the object is overwritten with NOTDEFINED whenever
                // the property text does not match a key.
                FwIfcDuctSegmentTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.DuctSegmentTypePredefinedEnum, strDuctSegtype);
                fwDuctSegtype.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Same read, fill and lookup pattern as the duct segment setter. The table holds nine
        /// entries: seven fitting kinds, USERDEFINED and NOTDEFINED. The names are identical to
        /// those in the pipe fitting table, but each table maps to its own enum type, so they are
        /// kept as separate dictionaries.
        /// </summary>
        private static void setAttributesForDuctFittingType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                    Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                    Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwDuctFittingType fwDuctFittingTyp = fwObject as FwDuctFittingType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                // There is no schema test inside this fill. This table is therefore not among
                // those clearDictTypePredefinedEnum empties, and it keeps its nine entries for as
                // long as the static field lives.
                if (OpMepObjectAttributesUtils.DuctFittingTypePredefinedEnum.Count == 0)
                {
                    OpMepObjectAttributesUtils.DuctFittingTypePredefinedEnum.Add("BEND", FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_BEND);
                    OpMepObjectAttributesUtils.DuctFittingTypePredefinedEnum.Add("CONNECTOR", FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_CONNECTOR);
                    OpMepObjectAttributesUtils.DuctFittingTypePredefinedEnum.Add("ENTRY", FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_ENTRY);
                    OpMepObjectAttributesUtils.DuctFittingTypePredefinedEnum.Add("EXIT", FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_EXIT);
                    OpMepObjectAttributesUtils.DuctFittingTypePredefinedEnum.Add("JUNCTION", FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_JUNCTION);
                    OpMepObjectAttributesUtils.DuctFittingTypePredefinedEnum.Add("OBSTRUCTION", FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_OBSTRUCTION);
                    OpMepObjectAttributesUtils.DuctFittingTypePredefinedEnum.Add("TRANSITION", FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_TRANSITION);
                    OpMepObjectAttributesUtils.DuctFittingTypePredefinedEnum.Add("USERDEFINED", FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.DuctFittingTypePredefinedEnum.Add("NOTDEFINED", FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_NOTDEFINED);
                }

                string strDuctFittingTyp = string.Empty;
                if (objData is string)
                {
                    strDuctFittingTyp = (string)objData;
                }

                // Example: "TRANSITION" yields kIfcDUCTFITTINGTYPEENUM_TRANSITION. "REDUCER",
                // which only the cable carrier fitting table holds, yields the NOTDEFINED value
                // here.
                FwIfcDuctFittingTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.DuctFittingTypePredefinedEnum, strDuctFittingTyp);
                fwDuctFittingTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Reads PredefinedType for an FwPipeSegmentType. Six names are always present, and CULVERT
        /// joins them only when IsSchema4xx holds and IsSchema2xx does not, giving seven. Example:
        /// after a fill with IsSchema2xx true, the text "CULVERT" misses and the object gets
        /// kIfcPIPESEGMENTTYPEENUM_NOTDEFINED.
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
                    // The schema is sampled once, at fill time, not at each lookup. If a 4xx fill
                    // ran and a later 2xx export reused the table without
                    // clearDictTypePredefinedEnum, CULVERT would still match. When both schema
                    // tests report true, the combined condition treats the state as 2xx and leaves
                    // CULVERT out.
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                        OpMepObjectAttributesUtils.PipeSegmentTypePredefinedEnum.Add("CULVERT", FwIfcPipeSegmentTypeEnumVal.kIfcCULVERT);

                    OpMepObjectAttributesUtils.PipeSegmentTypePredefinedEnum.Add("FLEXIBLESEGMENT", FwIfcPipeSegmentTypeEnumVal.kIfcPIPESEGMENTTYPEENUM_FLEXIBLESEGMENT);
                    OpMepObjectAttributesUtils.PipeSegmentTypePredefinedEnum.Add("RIGIDSEGMENT", FwIfcPipeSegmentTypeEnumVal.kIfcPIPESEGMENTTYPEENUM_RIGIDSEGMENT);
                    OpMepObjectAttributesUtils.PipeSegmentTypePredefinedEnum.Add("GUTTER", FwIfcPipeSegmentTypeEnumVal.kIfcGUTTER);
                    OpMepObjectAttributesUtils.PipeSegmentTypePredefinedEnum.Add("SPOOL", FwIfcPipeSegmentTypeEnumVal.kIfcSPOOL);
                    OpMepObjectAttributesUtils.PipeSegmentTypePredefinedEnum.Add("USERDEFINED", FwIfcPipeSegmentTypeEnumVal.kIfcPIPESEGMENTTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.PipeSegmentTypePredefinedEnum.Add("NOTDEFINED", FwIfcPipeSegmentTypeEnumVal.kIfcPIPESEGMENTTYPEENUM_NOTDEFINED);
                }

                string strPipeSegtype = string.Empty;
                if (objData is string)
                {
                    strPipeSegtype = (string)objData;
                }

                // Example: "SPOOL" yields kIfcSPOOL under any schema. "GUTTER" likewise matches
                // whatever the schema, because it is added outside the schema test.
                FwIfcPipeSegmentTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.PipeSegmentTypePredefinedEnum, strPipeSegtype);
                fwPipeSegtype.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Nine fixed entries, the same names as the duct fitting table, mapped onto
        /// FwIfcPipeFittingTypeEnumVal. There is no schema test, so clearDictTypePredefinedEnum
        /// never empties this table. Example: "JUNCTION" yields kIfcPIPEFITTINGTYPEENUM_JUNCTION.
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
                    OpMepObjectAttributesUtils.PipeFittingTypePredefinedEnum.Add("BEND", FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_BEND);
                    OpMepObjectAttributesUtils.PipeFittingTypePredefinedEnum.Add("CONNECTOR", FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_CONNECTOR);
                    OpMepObjectAttributesUtils.PipeFittingTypePredefinedEnum.Add("ENTRY", FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_ENTRY);
                    OpMepObjectAttributesUtils.PipeFittingTypePredefinedEnum.Add("EXIT", FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_EXIT);
                    OpMepObjectAttributesUtils.PipeFittingTypePredefinedEnum.Add("JUNCTION", FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_JUNCTION);
                    OpMepObjectAttributesUtils.PipeFittingTypePredefinedEnum.Add("OBSTRUCTION", FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_OBSTRUCTION);
                    OpMepObjectAttributesUtils.PipeFittingTypePredefinedEnum.Add("TRANSITION", FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_TRANSITION);
                    OpMepObjectAttributesUtils.PipeFittingTypePredefinedEnum.Add("USERDEFINED", FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.PipeFittingTypePredefinedEnum.Add("NOTDEFINED", FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_NOTDEFINED);
                }

                string strPipeFittingTyp = string.Empty;
                if (objData is string)
                {
                    strPipeFittingTyp = (string)objData;
                }

                // A text with a trailing blank, such as "BEND ", is a different key and yields the
                // NOTDEFINED value. No trimming or case folding happens before the lookup.
                FwIfcPipeFittingTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.PipeFittingTypePredefinedEnum, strPipeFittingTyp);
                fwPipeFittingTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Six fixed entries: four carrier segment kinds, USERDEFINED and NOTDEFINED. Example:
        /// "CABLETRAYSEGMENT" yields kIfcCABLETRAYSEGMENT, while the shorter "CABLETRAY" misses and
        /// yields kIfcCABLECARRIERSEGMENTTYPEENUM_NOTDEFINED.
        /// </summary>
        private static void setAttributesForCableCarrierSegmentType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                             Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                             Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwCableCarrierSegmentType fwCableSegtype = fwObject as FwCableCarrierSegmentType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                // There is no schema test, so this six-entry table is filled once and never
                // emptied by clearDictTypePredefinedEnum.
                if (OpMepObjectAttributesUtils.CableCarrierSegmentTypePredefinedEnum.Count == 0)
                {
                    OpMepObjectAttributesUtils.CableCarrierSegmentTypePredefinedEnum.Add("CABLELADDERSEGMENT", FwIfcCableCarrierSegmentTypeEnumVal.kIfcCABLELADDERSEGMENT);
                    OpMepObjectAttributesUtils.CableCarrierSegmentTypePredefinedEnum.Add("CABLETRAYSEGMENT", FwIfcCableCarrierSegmentTypeEnumVal.kIfcCABLETRAYSEGMENT);
                    OpMepObjectAttributesUtils.CableCarrierSegmentTypePredefinedEnum.Add("CABLETRUNKINGSEGMENT", FwIfcCableCarrierSegmentTypeEnumVal.kIfcCABLETRUNKINGSEGMENT);
                    OpMepObjectAttributesUtils.CableCarrierSegmentTypePredefinedEnum.Add("CONDUITSEGMENT", FwIfcCableCarrierSegmentTypeEnumVal.kIfcCONDUITSEGMENT);
                    OpMepObjectAttributesUtils.CableCarrierSegmentTypePredefinedEnum.Add("USERDEFINED", FwIfcCableCarrierSegmentTypeEnumVal.kIfcCABLECARRIERSEGMENTTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.CableCarrierSegmentTypePredefinedEnum.Add("NOTDEFINED", FwIfcCableCarrierSegmentTypeEnumVal.kIfcCABLECARRIERSEGMENTTYPEENUM_NOTDEFINED);
                }

                string strCableSegtype = string.Empty;
                if (objData is string)
                {
                    strCableSegtype = (string)objData;
                }

                FwIfcCableCarrierSegmentTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.CableCarrierSegmentTypePredefinedEnum, strCableSegtype);
                fwCableSegtype.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Six fixed entries. BEND shares its name with the duct and pipe fitting tables, but here
        /// it maps to kIfcCABLECARRIERFITTINGTYPEENUM_BEND. CROSS, REDUCER and TEE exist only in
        /// this table.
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
                    OpMepObjectAttributesUtils.CableCarrierFittingTypePredefinedEnum.Add("BEND", FwIfcCableCarrierFittingTypeEnumVal.kIfcCABLECARRIERFITTINGTYPEENUM_BEND);
                    OpMepObjectAttributesUtils.CableCarrierFittingTypePredefinedEnum.Add("CROSS", FwIfcCableCarrierFittingTypeEnumVal.kIfcCROSS);
                    OpMepObjectAttributesUtils.CableCarrierFittingTypePredefinedEnum.Add("REDUCER", FwIfcCableCarrierFittingTypeEnumVal.kIfcREDUCER);
                    OpMepObjectAttributesUtils.CableCarrierFittingTypePredefinedEnum.Add("TEE", FwIfcCableCarrierFittingTypeEnumVal.kIfcTEE);
                    OpMepObjectAttributesUtils.CableCarrierFittingTypePredefinedEnum.Add("USERDEFINED", FwIfcCableCarrierFittingTypeEnumVal.kIfcCABLECARRIERFITTINGTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.CableCarrierFittingTypePredefinedEnum.Add("NOTDEFINED", FwIfcCableCarrierFittingTypeEnumVal.kIfcCABLECARRIERFITTINGTYPEENUM_NOTDEFINED);
                }

                string strCableFittingTyp = string.Empty;
                if (objData is string)
                {
                    strCableFittingTyp = (string)objData;
                }

                FwIfcCableCarrierFittingTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.CableCarrierFittingTypePredefinedEnum, strCableFittingTyp);
                fwCableFittingTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Only USERDEFINED and NOTDEFINED are always present. DATA and POWER are added when
        /// IsSchema4xx holds and IsSchema2xx does not. Under any other schema, every text except
        /// USERDEFINED maps to NOTDEFINED: "POWER" after a 2xx fill yields
        /// kIfcJUNCTIONBOXTYPEENUM_NOTDEFINED.
        /// </summary>
        private static void setAttributesForJunctionBoxType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                             Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                             Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwJunctionBoxType fwJucBoxtype = fwObject as FwJunctionBoxType;
            // A missing PredefinedType value leaves the table unfilled. The first junction box
            // that does have a value decides which schema's names the table holds until the next
            // clear.
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                if (OpMepObjectAttributesUtils.JunctionBoxTypePredefinedEnum.Count == 0)
                {
                    // Both schema-specific names go in together, so the table always holds either
                    // two or four entries.
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.JunctionBoxTypePredefinedEnum.Add("DATA", FwIfcJunctionBoxTypeEnumVal.kIfcDATA);
                        OpMepObjectAttributesUtils.JunctionBoxTypePredefinedEnum.Add("POWER", FwIfcJunctionBoxTypeEnumVal.kIfcPOWER);
                    }

                    OpMepObjectAttributesUtils.JunctionBoxTypePredefinedEnum.Add("USERDEFINED", FwIfcJunctionBoxTypeEnumVal.kIfcJUNCTIONBOXTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.JunctionBoxTypePredefinedEnum.Add("NOTDEFINED", FwIfcJunctionBoxTypeEnumVal.kIfcJUNCTIONBOXTYPEENUM_NOTDEFINED);
                }

                string strJucBoxtype = string.Empty;
                if (objData is string)
                {
                    strJucBoxtype = (string)objData;
                }

                FwIfcJunctionBoxTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.JunctionBoxTypePredefinedEnum, strJucBoxtype);
                fwJucBoxtype.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Four names are always present. SECURITYLIGHTING is added first when IsSchema4xx holds
        /// and IsSchema2xx does not, giving five. Insertion order has no effect on a hash lookup,
        /// so adding it ahead of the shared names changes nothing but Count.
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
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                        OpMepObjectAttributesUtils.LightFixtureTypePredefinedEnum.Add("SECURITYLIGHTING", FwIfcLightFixtureTypeEnumVal.kIfcSECURITYLIGHTING);

                    OpMepObjectAttributesUtils.LightFixtureTypePredefinedEnum.Add("POINTSOURCE", FwIfcLightFixtureTypeEnumVal.kIfcPOINTSOURCE);
                    OpMepObjectAttributesUtils.LightFixtureTypePredefinedEnum.Add("DIRECTIONSOURCE", FwIfcLightFixtureTypeEnumVal.kIfcDIRECTIONSOURCE);
                    OpMepObjectAttributesUtils.LightFixtureTypePredefinedEnum.Add("USERDEFINED", FwIfcLightFixtureTypeEnumVal.kIfcLIGHTFIXTURETYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.LightFixtureTypePredefinedEnum.Add("NOTDEFINED", FwIfcLightFixtureTypeEnumVal.kIfcLIGHTFIXTURETYPEENUM_NOTDEFINED);
                }

                string strLghtFixtureTyp = string.Empty;
                if (objData is string)
                {
                    strLghtFixtureTyp = (string)objData;
                }

                // Example: "POINTSOURCE" yields kIfcPOINTSOURCE under any schema.
                // "SECURITYLIGHTING" after a 2xx fill yields kIfcLIGHTFIXTURETYPEENUM_NOTDEFINED.
                FwIfcLightFixtureTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.LightFixtureTypePredefinedEnum, strLghtFixtureTyp);
                fwLghtFixtureTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Five shared names, plus DATAOUTLET and TELEPHONEOUTLET when IsSchema4xx holds and
        /// IsSchema2xx does not. Example: "COMMUNICATIONSOUTLET" matches under every schema.
        /// "DATAOUTLET" after a 2xx fill falls back to kIfcOUTLETTYPEENUM_NOTDEFINED.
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
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.OutletTypePredefinedEnum.Add("DATAOUTLET", FwIfcOutletTypeEnumVal.kIfcDATAOUTLET);
                        OpMepObjectAttributesUtils.OutletTypePredefinedEnum.Add("TELEPHONEOUTLET", FwIfcOutletTypeEnumVal.kIfcTELEPHONEOUTLET);
                    }

                    OpMepObjectAttributesUtils.OutletTypePredefinedEnum.Add("AUDIOVISUALOUTLET", FwIfcOutletTypeEnumVal.kIfcAUDIOVISUALOUTLET);
                    OpMepObjectAttributesUtils.OutletTypePredefinedEnum.Add("COMMUNICATIONSOUTLET", FwIfcOutletTypeEnumVal.kIfcCOMMUNICATIONSOUTLET);
                    OpMepObjectAttributesUtils.OutletTypePredefinedEnum.Add("POWEROUTLET", FwIfcOutletTypeEnumVal.kIfcPOWEROUTLET);
                    OpMepObjectAttributesUtils.OutletTypePredefinedEnum.Add("USERDEFINED", FwIfcOutletTypeEnumVal.kIfcOUTLETTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.OutletTypePredefinedEnum.Add("NOTDEFINED", FwIfcOutletTypeEnumVal.kIfcOUTLETTYPEENUM_NOTDEFINED);
                }

                string strOtlTyp = string.Empty;
                if (objData is string)
                {
                    strOtlTyp = (string)objData;
                }

                FwIfcOutletTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.OutletTypePredefinedEnum, strOtlTyp);
                fwOtlTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// The table's size depends on the schema at fill time. There are 14 shared names, plus
        /// CO2SENSOR when IsSchema2xx holds (15 in all) or eight more sensor kinds when only
        /// IsSchema4xx holds (22). Example: "WINDSENSOR" matches only after a 4xx fill, while
        /// "SMOKESENSOR" matches after any fill.
        /// </summary>
        private static void setAttributesForSensorType(Autodesk.AutoCAD.DatabaseServices.ObjectId idPPsetDef,
                                                        Autodesk.AutoCAD.DatabaseServices.DBObject aecbObject,
                                                        Autodesk.Aec.Ifc.FrameWork.FwObjectBase    fwObject)
        {
            FwSensorType fwIfcTypeSensor = fwObject as FwSensorType;
            object objData = OpPropertySetUtils.GetPropertyData(aecbObject.Database, aecbObject, idPPsetDef, m_strPredefinedType);
            if (null != objData)
            {
                // The Count test also means a partly filled table is never completed. If one Add
                // threw midway, later calls would see a nonzero Count and skip the remaining Adds.
                if (OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Count == 0)
                {
                    // This is an if/else chain. When IsSchema2xx is true, the 4xx names are never
                    // added, even if IsSchema4xx would also report true. When neither is true,
                    // only the 14 shared names go in.
                    if (OpUtils.IsSchema2xx())
                    {
                        OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("CO2SENSOR", FwIfcSensorTypeEnumVal.kIfcCO2SENSOR);
                    }
                    else if (OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("CONDUCTANCESENSOR", FwIfcSensorTypeEnumVal.kIfcCONDUCTANCESENSOR);
                        OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("CONTACTSENSOR", FwIfcSensorTypeEnumVal.kIfcCONTACTSENSOR);
                        OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("IONCONCENTRATIONSENSOR", FwIfcSensorTypeEnumVal.kIfcIONCONCENTRATIONSENSOR);
                        OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("LEVELSENSOR", FwIfcSensorTypeEnumVal.kIfcLEVELSENSOR);
                        OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("PHSENSOR", FwIfcSensorTypeEnumVal.kIfcPHSENSOR);
                        OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("RADIATIONSENSOR", FwIfcSensorTypeEnumVal.kIfcRADIATIONSENSOR);
                        OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("RADIOACTIVITYSENSOR", FwIfcSensorTypeEnumVal.kIfcRADIOACTIVITYSENSOR);
                        OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("WINDSENSOR", FwIfcSensorTypeEnumVal.kIfcWINDSENSOR);
                    }

                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("FIRESENSOR", FwIfcSensorTypeEnumVal.kIfcFIRESENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("FLOWSENSOR", FwIfcSensorTypeEnumVal.kIfcFLOWSENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("GASSENSOR", FwIfcSensorTypeEnumVal.kIfcGASSENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("HEATSENSOR", FwIfcSensorTypeEnumVal.kIfcHEATSENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("HUMIDITYSENSOR", FwIfcSensorTypeEnumVal.kIfcHUMIDITYSENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("LIGHTSENSOR", FwIfcSensorTypeEnumVal.kIfcLIGHTSENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("MOISTURESENSOR", FwIfcSensorTypeEnumVal.kIfcMOISTURESENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("MOVEMENTSENSOR", FwIfcSensorTypeEnumVal.kIfcMOVEMENTSENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("PRESSURESENSOR", FwIfcSensorTypeEnumVal.kIfcPRESSURESENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("SMOKESENSOR", FwIfcSensorTypeEnumVal.kIfcSMOKESENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("SOUNDSENSOR", FwIfcSensorTypeEnumVal.kIfcSOUNDSENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("TEMPERATURESENSOR", FwIfcSensorTypeEnumVal.kIfcTEMPERATURESENSOR);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("USERDEFINED", FwIfcSensorTypeEnumVal.kIfcSENSORTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Add("NOTDEFINED", FwIfcSensorTypeEnumVal.kIfcSENSORTYPEENUM_NOTDEFINED);
                }

                string strIfcTypeSensor = string.Empty;
                if (objData is string)
                {
                    strIfcTypeSensor = (string)objData;
                }

                // Example: after a 2xx fill, "CO2SENSOR" yields kIfcCO2SENSOR. The same text after
                // a 4xx fill yields kIfcSENSORTYPEENUM_NOTDEFINED, and that value overwrites
                // whatever PredefinedType held before.
                FwIfcSensorTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.SensorTypePredefinedEnum, strIfcTypeSensor);
                fwIfcTypeSensor.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Seven shared names, plus DIMMERSWITCH, KEYPAD, MOMENTARYSWITCH and SELECTORSWITCH when
        /// IsSchema4xx holds and IsSchema2xx does not, for eleven. Example: "TOGGLESWITCH" always
        /// yields kIfcTOGGLESWITCH, while "KEYPAD" after a 2xx fill yields the NOTDEFINED value.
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
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Add("DIMMERSWITCH", FwIfcSwitchingDeviceTypeEnumVal.kIfcDIMMERSWITCH);
                        OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Add("KEYPAD", FwIfcSwitchingDeviceTypeEnumVal.kIfcKEYPAD);
                        OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Add("MOMENTARYSWITCH", FwIfcSwitchingDeviceTypeEnumVal.kIfcMOMENTARYSWITCH);
                        OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Add("SELECTORSWITCH", FwIfcSwitchingDeviceTypeEnumVal.kIfcSELECTORSWITCH);
                    }
                    OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Add("CONTACTOR", FwIfcSwitchingDeviceTypeEnumVal.kIfcCONTACTOR);
                    OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Add("EMERGENCYSTOP", FwIfcSwitchingDeviceTypeEnumVal.kIfcEMERGENCYSTOP);
                    OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Add("STARTER", FwIfcSwitchingDeviceTypeEnumVal.kIfcSTARTER);
                    OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Add("SWITCHDISCONNECTOR", FwIfcSwitchingDeviceTypeEnumVal.kIfcSWITCHDISCONNECTOR);
                    OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Add("TOGGLESWITCH", FwIfcSwitchingDeviceTypeEnumVal.kIfcTOGGLESWITCH);
                    OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Add("USERDEFINED", FwIfcSwitchingDeviceTypeEnumVal.kIfcSWITCHINGDEVICETYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Add("NOTDEFINED", FwIfcSwitchingDeviceTypeEnumVal.kIfcSWITCHINGDEVICETYPEENUM_NOTDEFINED);
                }

                string strIfcTypeSwitchingDevice = string.Empty;
                if (objData is string)
                {
                    strIfcTypeSwitchingDevice = (string)objData;
                }

                FwIfcSwitchingDeviceTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum, strIfcTypeSwitchingDevice);
                fwSwitchingDevType.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Five shared names. A fill with IsSchema2xx true adds EYEBALL, IRIS, LINEARGRILLE and
        /// LINEARDIFFUSER (nine in all). A fill with only IsSchema4xx true adds LOUVRE instead
        /// (six). The two schemas therefore accept disjoint extra names: "LOUVRE" matches only
        /// after a 4xx fill and "IRIS" only after a 2xx fill.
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
                    if (OpUtils.IsSchema2xx())
                    {
                        OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum.Add("EYEBALL", FwIfcAirTerminalTypeEnumVal.kIfcEYEBALL);
                        OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum.Add("IRIS", FwIfcAirTerminalTypeEnumVal.kIfcIRIS);
                        OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum.Add("LINEARGRILLE", FwIfcAirTerminalTypeEnumVal.kIfcLINEARGRILLE);
                        OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum.Add("LINEARDIFFUSER", FwIfcAirTerminalTypeEnumVal.kIfcLINEARDIFFUSER);
                    }
                    else if (OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum.Add("LOUVRE", FwIfcAirTerminalTypeEnumVal.kIfcLOUVRE);
                    }

                    OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum.Add("GRILLE", FwIfcAirTerminalTypeEnumVal.kIfcGRILLE);
                    OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum.Add("REGISTER", FwIfcAirTerminalTypeEnumVal.kIfcREGISTER);
                    OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum.Add("DIFFUSER", FwIfcAirTerminalTypeEnumVal.kIfcDIFFUSER);
                    OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum.Add("USERDEFINED", FwIfcAirTerminalTypeEnumVal.kIfcAIRTERMINALTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum.Add("NOTDEFINED", FwIfcAirTerminalTypeEnumVal.kIfcAIRTERMINALTYPEENUM_NOTDEFINED);
                }

                string strIfcTypeAirTerminal = string.Empty;
                if (objData is string)
                {
                    strIfcTypeAirTerminal = (string)objData;
                }

                // Example: "DIFFUSER" yields kIfcDIFFUSER under any schema. "LINEARDIFFUSER" is a
                // separate key that exists only after a 2xx fill.
                FwIfcAirTerminalTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum, strIfcTypeAirTerminal);
                fwIfcTypeAirTerminal.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Fourteen shared names. A fill with IsSchema2xx true adds twelve more (26 in all). A fill
        /// with only IsSchema4xx true adds three FREESTANDING kinds and KITCHENMACHINE (18).
        /// Example: "TV" matches after a 2xx fill but falls back to NOTDEFINED after a 4xx fill,
        /// while "DISHWASHER" matches after either.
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
                    if (OpUtils.IsSchema2xx())
                    {
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("COMPUTER", FwIfcElectricApplianceTypeEnumVal.kIfcCOMPUTER);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("DIRECTWATERHEATER", FwIfcElectricApplianceTypeEnumVal.kIfcDIRECTWATERHEATER);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("ELECTRICHEATER", FwIfcElectricApplianceTypeEnumVal.kIfcELECTRICHEATER);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("FACSIMILE", FwIfcElectricApplianceTypeEnumVal.kIfcFACSIMILE);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("INDIRECTWATERHEATER", FwIfcElectricApplianceTypeEnumVal.kIfcINDIRECTWATERHEATER);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("PRINTER", FwIfcElectricApplianceTypeEnumVal.kIfcPRINTER);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("RADIANTHEATER", FwIfcElectricApplianceTypeEnumVal.kIfcRADIANTHEATER);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("SCANNER", FwIfcElectricApplianceTypeEnumVal.kIfcSCANNER);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("TELEPHONE", FwIfcElectricApplianceTypeEnumVal.kIfcTELEPHONE);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("TV", FwIfcElectricApplianceTypeEnumVal.kIfcTV);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("WATERHEATER", FwIfcElectricApplianceTypeEnumVal.kIfcWATERHEATER);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("WATERCOOLER", FwIfcElectricApplianceTypeEnumVal.kIfcWATERCOOLER);
                    }
                    else if (OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("FREESTANDINGELECTRICHEATER", FwIfcElectricApplianceTypeEnumVal.kIfcFREESTANDINGELECTRICHEATER);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("FREESTANDINGWATERHEATER", FwIfcElectricApplianceTypeEnumVal.kIfcFREESTANDINGWATERHEATER);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("FREESTANDINGWATERCOOLER", FwIfcElectricApplianceTypeEnumVal.kIfcFREESTANDINGWATERCOOLER);
                        OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("KITCHENMACHINE", FwIfcElectricApplianceTypeEnumVal.kIfcKITCHENMACHINE);
                    }

                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("DISHWASHER", FwIfcElectricApplianceTypeEnumVal.kIfcDISHWASHER);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("ELECTRICCOOKER", FwIfcElectricApplianceTypeEnumVal.kIfcELECTRICCOOKER);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("FREESTANDINGFAN", FwIfcElectricApplianceTypeEnumVal.kIfcFREESTANDINGFAN);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("FREEZER", FwIfcElectricApplianceTypeEnumVal.kIfcFREEZER);
                    // FRIDGE_FREEZER keeps its underscore. The key must equal the property text
                    // exactly, so "FRIDGEFREEZER" would miss and give the NOTDEFINED value.
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("FRIDGE_FREEZER", FwIfcElectricApplianceTypeEnumVal.kIfcFRIDGE_FREEZER);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("HANDDRYER", FwIfcElectricApplianceTypeEnumVal.kIfcHANDDRYER);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("MICROWAVE", FwIfcElectricApplianceTypeEnumVal.kIfcMICROWAVE);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("PHOTOCOPIER", FwIfcElectricApplianceTypeEnumVal.kIfcPHOTOCOPIER);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("REFRIGERATOR", FwIfcElectricApplianceTypeEnumVal.kIfcREFRIGERATOR);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("TUMBLEDRYER", FwIfcElectricApplianceTypeEnumVal.kIfcTUMBLEDRYER);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("VENDINGMACHINE", FwIfcElectricApplianceTypeEnumVal.kIfcVENDINGMACHINE);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("WASHINGMACHINE", FwIfcElectricApplianceTypeEnumVal.kIfcWASHINGMACHINE);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("USERDEFINED", FwIfcElectricApplianceTypeEnumVal.kIfcELECTRICAPPLIANCETYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Add("NOTDEFINED", FwIfcElectricApplianceTypeEnumVal.kIfcELECTRICAPPLIANCETYPEENUM_NOTDEFINED);
                }

                string strIfcTypeElectricApplianc = string.Empty;
                if (objData is string)
                {
                    strIfcTypeElectricApplianc = (string)objData;
                }

                // The fallback is written back too. An appliance whose text names a kind from the
                // other schema, such as "COMPUTER" after a 4xx fill, ends with
                // kIfcELECTRICAPPLIANCETYPEENUM_NOTDEFINED rather than keeping a value set
                // earlier.
                FwIfcElectricApplianceTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum, strIfcTypeElectricApplianc);
                fwIfcTypeElectricApplianc.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Twelve fixed names and no schema test, so the table is filled once and never emptied by
        /// clearDictTypePredefinedEnum. Example: "SINK" yields kIfcSANITARYTERMINALTYPEENUM_SINK
        /// and "WCSEAT" yields kIfcWCSEAT.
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
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("BATH", FwIfcSanitaryTerminalTypeEnumVal.kIfcBATH);
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("BIDET", FwIfcSanitaryTerminalTypeEnumVal.kIfcBIDET);
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("CISTERN", FwIfcSanitaryTerminalTypeEnumVal.kIfcCISTERN);
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("SHOWER", FwIfcSanitaryTerminalTypeEnumVal.kIfcSHOWER);
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("SINK", FwIfcSanitaryTerminalTypeEnumVal.kIfcSANITARYTERMINALTYPEENUM_SINK);
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("SANITARYFOUNTAIN", FwIfcSanitaryTerminalTypeEnumVal.kIfcSANITARYFOUNTAIN);
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("TOILETPAN", FwIfcSanitaryTerminalTypeEnumVal.kIfcTOILETPAN);
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("URINAL", FwIfcSanitaryTerminalTypeEnumVal.kIfcURINAL);
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("WASHHANDBASIN", FwIfcSanitaryTerminalTypeEnumVal.kIfcWASHHANDBASIN);
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("WCSEAT", FwIfcSanitaryTerminalTypeEnumVal.kIfcWCSEAT);
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("USERDEFINED", FwIfcSanitaryTerminalTypeEnumVal.kIfcSANITARYTERMINALTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum.Add("NOTDEFINED", FwIfcSanitaryTerminalTypeEnumVal.kIfcSANITARYTERMINALTYPEENUM_NOTDEFINED);
                }

                string strSanitaryTyp = string.Empty;
                if (objData is string)
                {
                    strSanitaryTyp = (string)objData;
                }

                FwIfcSanitaryTerminalTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.SanitaryTerminalTypePredefinedEnum, strSanitaryTyp);
                fwSanitaryTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Three shared names. A fill with IsSchema2xx true adds six radiator and heater kinds
        /// (nine in all). A fill with only IsSchema4xx true adds just RADIATOR (four). Example:
        /// "PANELRADIATOR" after a 4xx fill yields the NOTDEFINED value, and "RADIATOR" after a 2xx
        /// fill does the same.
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
                    if (OpUtils.IsSchema2xx())
                    {
                        OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum.Add("SECTIONALRADIATOR", FwIfcSpaceHeaterTypeEnumVal.kIfcSECTIONALRADIATOR);
                        OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum.Add("PANELRADIATOR", FwIfcSpaceHeaterTypeEnumVal.kIfcPANELRADIATOR);
                        OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum.Add("TUBULARRADIATOR", FwIfcSpaceHeaterTypeEnumVal.kIfcTUBULARRADIATOR);
                        OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum.Add("BASEBOARDHEATER", FwIfcSpaceHeaterTypeEnumVal.kIfcBASEBOARDHEATER);
                        OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum.Add("FINNEDTUBEUNIT", FwIfcSpaceHeaterTypeEnumVal.kIfcFINNEDTUBEUNIT);
                        OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum.Add("UNITHEATER", FwIfcSpaceHeaterTypeEnumVal.kIfcUNITHEATER);
                    }
                    else if (OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum.Add("RADIATOR", FwIfcSpaceHeaterTypeEnumVal.kIfcRADIATOR);
                    }

                    OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum.Add("CONVECTOR", FwIfcSpaceHeaterTypeEnumVal.kIfcCONVECTOR);
                    OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum.Add("USERDEFINED", FwIfcSpaceHeaterTypeEnumVal.kIfcSPACEHEATERTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum.Add("NOTDEFINED", FwIfcSpaceHeaterTypeEnumVal.kIfcSPACEHEATERTYPEENUM_NOTDEFINED);
                }

                string strSpaceHeatTyp = string.Empty;
                if (objData is string)
                {
                    strSpaceHeatTyp = (string)objData;
                }

                FwIfcSpaceHeaterTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum, strSpaceHeatTyp);
                fwSpaceHeatTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Seven fixed names. "SPRINKLER" and "SPRINKLERDEFLECTOR" are separate keys that each
        /// match only themselves, because lookup uses the whole key, not a prefix.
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
                    OpMepObjectAttributesUtils.FireSuppressionTerminalTypePredefinedEnum.Add("BREECHINGINLET", FwIfcFireSuppressionTerminalTypeEnumVal.kIfcBREECHINGINLET);
                    OpMepObjectAttributesUtils.FireSuppressionTerminalTypePredefinedEnum.Add("FIREHYDRANT", FwIfcFireSuppressionTerminalTypeEnumVal.kIfcFIREHYDRANT);
                    OpMepObjectAttributesUtils.FireSuppressionTerminalTypePredefinedEnum.Add("HOSEREEL", FwIfcFireSuppressionTerminalTypeEnumVal.kIfcHOSEREEL);
                    OpMepObjectAttributesUtils.FireSuppressionTerminalTypePredefinedEnum.Add("SPRINKLER", FwIfcFireSuppressionTerminalTypeEnumVal.kIfcSPRINKLER);
                    OpMepObjectAttributesUtils.FireSuppressionTerminalTypePredefinedEnum.Add("SPRINKLERDEFLECTOR", FwIfcFireSuppressionTerminalTypeEnumVal.kIfcSPRINKLERDEFLECTOR);
                    OpMepObjectAttributesUtils.FireSuppressionTerminalTypePredefinedEnum.Add("USERDEFINED", FwIfcFireSuppressionTerminalTypeEnumVal.kIfcFIRESUPPRESSIONTERMINALTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.FireSuppressionTerminalTypePredefinedEnum.Add("NOTDEFINED", FwIfcFireSuppressionTerminalTypeEnumVal.kIfcFIRESUPPRESSIONTERMINALTYPEENUM_NOTDEFINED);
                }

                string strFireSupTrmnlTyp = string.Empty;
                if (objData is string)
                {
                    strFireSupTrmnlTyp = (string)objData;
                }

                FwIfcFireSuppressionTerminalTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.FireSuppressionTerminalTypePredefinedEnum, strFireSupTrmnlTyp);
                fwFireSupTrmnlTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Nine shared names. Only a fill with IsSchema2xx true adds the three interceptor kinds.
        /// There is no 4xx branch, so a 4xx or unrecognised schema gives nine entries. Example:
        /// "OILINTERCEPTOR" after a 4xx fill yields kIfcWASTETERMINALTYPEENUM_NOTDEFINED.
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
                    if (OpUtils.IsSchema2xx())
                    {
                        OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("GREASEINTERCEPTOR", FwIfcWasteTerminalTypeEnumVal.kIfcGREASEINTERCEPTOR);
                        OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("OILINTERCEPTOR", FwIfcWasteTerminalTypeEnumVal.kIfcOILINTERCEPTOR);
                        OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("PETROLINTERCEPTOR", FwIfcWasteTerminalTypeEnumVal.kIfcPETROLINTERCEPTOR);
                    }

                    OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("FLOORTRAP", FwIfcWasteTerminalTypeEnumVal.kIfcFLOORTRAP);
                    OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("FLOORWASTE", FwIfcWasteTerminalTypeEnumVal.kIfcFLOORWASTE);
                    OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("GULLYSUMP", FwIfcWasteTerminalTypeEnumVal.kIfcGULLYSUMP);
                    OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("GULLYTRAP", FwIfcWasteTerminalTypeEnumVal.kIfcGULLYTRAP);
                    OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("ROOFDRAIN", FwIfcWasteTerminalTypeEnumVal.kIfcROOFDRAIN);
                    OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("WASTEDISPOSALUNIT", FwIfcWasteTerminalTypeEnumVal.kIfcWASTEDISPOSALUNIT);
                    OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("WASTETRAP", FwIfcWasteTerminalTypeEnumVal.kIfcWASTETRAP);
                    OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("USERDEFINED", FwIfcWasteTerminalTypeEnumVal.kIfcWASTETERMINALTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Add("NOTDEFINED", FwIfcWasteTerminalTypeEnumVal.kIfcWASTETERMINALTYPEENUM_NOTDEFINED);
                }

                string strWasteTerminalTyp = string.Empty;
                if (objData is string)
                {
                    strWasteTerminalTyp = (string)objData;
                }

                FwIfcWasteTerminalTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum, strWasteTerminalTyp);
                fwWasteTrmnlTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Twenty-three fixed names, the largest table without a schema test. COMMISSIONING maps to
        /// the prefixed kIfcVALVETYPEENUM_COMMISSIONING while most others use the short form. The
        /// enum member name therefore cannot be derived from the key, and each new pair has to be
        /// written out by hand.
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
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("AIRRELEASE", FwIfcValveTypeEnumVal.kIfcAIRRELEASE);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("ANTIVACUUM", FwIfcValveTypeEnumVal.kIfcANTIVACUUM);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("CHANGEOVER", FwIfcValveTypeEnumVal.kIfcCHANGEOVER);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("CHECK", FwIfcValveTypeEnumVal.kIfcCHECK);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("COMMISSIONING", FwIfcValveTypeEnumVal.kIfcVALVETYPEENUM_COMMISSIONING);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("DIVERTING", FwIfcValveTypeEnumVal.kIfcDIVERTING);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("DRAWOFFCOCK", FwIfcValveTypeEnumVal.kIfcDRAWOFFCOCK);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("DOUBLECHECK", FwIfcValveTypeEnumVal.kIfcDOUBLECHECK);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("DOUBLEREGULATING", FwIfcValveTypeEnumVal.kIfcDOUBLEREGULATING);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("FAUCET", FwIfcValveTypeEnumVal.kIfcFAUCET);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("FLUSHING", FwIfcValveTypeEnumVal.kIfcFLUSHING);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("GASCOCK", FwIfcValveTypeEnumVal.kIfcGASCOCK);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("GASTAP", FwIfcValveTypeEnumVal.kIfcGASTAP);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("ISOLATING", FwIfcValveTypeEnumVal.kIfcISOLATING);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("MIXING", FwIfcValveTypeEnumVal.kIfcMIXING);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("PRESSUREREDUCING", FwIfcValveTypeEnumVal.kIfcPRESSUREREDUCING);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("PRESSURERELIEF", FwIfcValveTypeEnumVal.kIfcPRESSURERELIEF);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("REGULATING", FwIfcValveTypeEnumVal.kIfcREGULATING);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("SAFETYCUTOFF", FwIfcValveTypeEnumVal.kIfcSAFETYCUTOFF);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("STEAMTRAP", FwIfcValveTypeEnumVal.kIfcSTEAMTRAP);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("STOPCOCK", FwIfcValveTypeEnumVal.kIfcSTOPCOCK);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("USERDEFINED", FwIfcValveTypeEnumVal.kIfcVALVETYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.ValveTypePredefinedEnum.Add("NOTDEFINED", FwIfcValveTypeEnumVal.kIfcVALVETYPEENUM_NOTDEFINED);
                }

                string strValveTyp = string.Empty;
                if (objData is string)
                {
                    strValveTyp = (string)objData;
                }

                // Example: "STOPCOCK" yields kIfcSTOPCOCK and "GASTAP" yields kIfcGASTAP.
                // "Stopcock" misses on case and yields kIfcVALVETYPEENUM_NOTDEFINED.
                FwIfcValveTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.ValveTypePredefinedEnum, strValveTyp);
                fwValveTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Thirteen fixed names. Example: "FIRESMOKEDAMPER" yields kIfcFIRESMOKEDAMPER, a value
        /// distinct from both the FIREDAMPER and the SMOKEDAMPER entries.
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
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("CONTROLDAMPER", FwIfcDamperTypeEnumVal.kIfcCONTROLDAMPER);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("FIREDAMPER", FwIfcDamperTypeEnumVal.kIfcFIREDAMPER);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("SMOKEDAMPER", FwIfcDamperTypeEnumVal.kIfcSMOKEDAMPER);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("FIRESMOKEDAMPER", FwIfcDamperTypeEnumVal.kIfcFIRESMOKEDAMPER);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("BACKDRAFTDAMPER", FwIfcDamperTypeEnumVal.kIfcBACKDRAFTDAMPER);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("RELIEFDAMPER", FwIfcDamperTypeEnumVal.kIfcRELIEFDAMPER);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("BLASTDAMPER", FwIfcDamperTypeEnumVal.kIfcBLASTDAMPER);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("GRAVITYDAMPER", FwIfcDamperTypeEnumVal.kIfcGRAVITYDAMPER);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("GRAVITYRELIEFDAMPER", FwIfcDamperTypeEnumVal.kIfcGRAVITYRELIEFDAMPER);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("BALANCINGDAMPER", FwIfcDamperTypeEnumVal.kIfcBALANCINGDAMPER);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("FUMEHOODEXHAUST", FwIfcDamperTypeEnumVal.kIfcFUMEHOODEXHAUST);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("USERDEFINED", FwIfcDamperTypeEnumVal.kIfcDAMPERTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.DamperTypePredefinedEnum.Add("NOTDEFINED", FwIfcDamperTypeEnumVal.kIfcDAMPERTYPEENUM_NOTDEFINED);
                }

                string strDamperType = string.Empty;
                if (objData is string)
                {
                    strDamperType = (string)objData;
                }

                FwIfcDamperTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.DamperTypePredefinedEnum, strDamperType);
                fwDamperType.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Seven fixed names. Example: "DC" yields kIfcDC, while "AC" has no key and yields
        /// kIfcELECTRICMOTORTYPEENUM_NOTDEFINED.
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
                    OpMepObjectAttributesUtils.ElectricMotorTypePredefinedEnum.Add("DC", FwIfcElectricMotorTypeEnumVal.kIfcDC);
                    OpMepObjectAttributesUtils.ElectricMotorTypePredefinedEnum.Add("INDUCTION", FwIfcElectricMotorTypeEnumVal.kIfcINDUCTION);
                    OpMepObjectAttributesUtils.ElectricMotorTypePredefinedEnum.Add("POLYPHASE", FwIfcElectricMotorTypeEnumVal.kIfcPOLYPHASE);
                    OpMepObjectAttributesUtils.ElectricMotorTypePredefinedEnum.Add("RELUCTANCESYNCHRONOUS", FwIfcElectricMotorTypeEnumVal.kIfcRELUCTANCESYNCHRONOUS);
                    OpMepObjectAttributesUtils.ElectricMotorTypePredefinedEnum.Add("SYNCHRONOUS", FwIfcElectricMotorTypeEnumVal.kIfcSYNCHRONOUS);
                    OpMepObjectAttributesUtils.ElectricMotorTypePredefinedEnum.Add("USERDEFINED", FwIfcElectricMotorTypeEnumVal.kIfcELECTRICMOTORTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.ElectricMotorTypePredefinedEnum.Add("NOTDEFINED", FwIfcElectricMotorTypeEnumVal.kIfcELECTRICMOTORTYPEENUM_NOTDEFINED);
                }

                string strElectricMotorType = string.Empty;
                if (objData is string)
                {
                    strElectricMotorType = (string)objData;
                }

                FwIfcElectricMotorTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.ElectricMotorTypePredefinedEnum, strElectricMotorType);
                fwIElectricMotorType.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Five shared names, plus INVERTER and RECTIFIER when IsSchema4xx holds and IsSchema2xx
        /// does not, giving seven. Example: "VOLTAGE" always yields kIfcVOLTAGE, and "CURRENT" maps
        /// to the prefixed kIfcTRANSFORMERTYPEENUM_CURRENT.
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
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.TransformerTypePredefinedEnum.Add("INVERTER", FwIfcTransformerTypeEnumVal.kIfcINVERTER);
                        OpMepObjectAttributesUtils.TransformerTypePredefinedEnum.Add("RECTIFIER", FwIfcTransformerTypeEnumVal.kIfcRECTIFIER);
                    }

                    OpMepObjectAttributesUtils.TransformerTypePredefinedEnum.Add("CURRENT", FwIfcTransformerTypeEnumVal.kIfcTRANSFORMERTYPEENUM_CURRENT);
                    OpMepObjectAttributesUtils.TransformerTypePredefinedEnum.Add("FREQUENCY", FwIfcTransformerTypeEnumVal.kIfcFREQUENCY);
                    OpMepObjectAttributesUtils.TransformerTypePredefinedEnum.Add("VOLTAGE", FwIfcTransformerTypeEnumVal.kIfcVOLTAGE);
                    OpMepObjectAttributesUtils.TransformerTypePredefinedEnum.Add("USERDEFINED", FwIfcTransformerTypeEnumVal.kIfcTRANSFORMERTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.TransformerTypePredefinedEnum.Add("NOTDEFINED", FwIfcTransformerTypeEnumVal.kIfcTRANSFORMERTYPEENUM_NOTDEFINED);
                }

                string strTransformerType = string.Empty;
                if (objData is string)
                {
                    strTransformerType = (string)objData;
                }

                FwIfcTransformerTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.TransformerTypePredefinedEnum, strTransformerType);
                fwTransformerType.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Six shared names, plus DEHUMIDIFIER when IsSchema4xx holds and IsSchema2xx does not.
        /// Example: "ROOFTOPUNIT" always yields kIfcROOFTOPUNIT, while "DEHUMIDIFIER" does so only
        /// after a 4xx fill.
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
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                        OpMepObjectAttributesUtils.UnitaryEquipmentTypePredefinedEnum.Add("DEHUMIDIFIER", FwIfcUnitaryEquipmentTypeEnumVal.kIfcDEHUMIDIFIER);

                    OpMepObjectAttributesUtils.UnitaryEquipmentTypePredefinedEnum.Add("AIRHANDLER", FwIfcUnitaryEquipmentTypeEnumVal.kIfcAIRHANDLER);
                    OpMepObjectAttributesUtils.UnitaryEquipmentTypePredefinedEnum.Add("AIRCONDITIONINGUNIT", FwIfcUnitaryEquipmentTypeEnumVal.kIfcAIRCONDITIONINGUNIT);
                    OpMepObjectAttributesUtils.UnitaryEquipmentTypePredefinedEnum.Add("SPLITSYSTEM", FwIfcUnitaryEquipmentTypeEnumVal.kIfcSPLITSYSTEM);
                    OpMepObjectAttributesUtils.UnitaryEquipmentTypePredefinedEnum.Add("ROOFTOPUNIT", FwIfcUnitaryEquipmentTypeEnumVal.kIfcROOFTOPUNIT);
                    OpMepObjectAttributesUtils.UnitaryEquipmentTypePredefinedEnum.Add("USERDEFINED", FwIfcUnitaryEquipmentTypeEnumVal.kIfcUNITARYEQUIPMENTTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.UnitaryEquipmentTypePredefinedEnum.Add("NOTDEFINED", FwIfcUnitaryEquipmentTypeEnumVal.kIfcUNITARYEQUIPMENTTYPEENUM_NOTDEFINED);
                }

                string strUnitaryEqmntType = string.Empty;
                if (objData is string)
                {
                    strUnitaryEqmntType = (string)objData;
                }

                FwIfcUnitaryEquipmentTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.UnitaryEquipmentTypePredefinedEnum, strUnitaryEqmntType);
                fwUnitaryEqmntType.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Fifteen fixed names and no schema test. Example: "ADIABATICPAN" yields kIfcADIABATICPAN.
        /// A text such as "ADIABATIC" on its own matches no key and yields the NOTDEFINED value.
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
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("STEAMINJECTION", FwIfcHumidifierTypeEnumVal.kIfcSTEAMINJECTION);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ADIABATICAIRWASHER", FwIfcHumidifierTypeEnumVal.kIfcADIABATICAIRWASHER);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ADIABATICPAN", FwIfcHumidifierTypeEnumVal.kIfcADIABATICPAN);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ADIABATICWETTEDELEMENT", FwIfcHumidifierTypeEnumVal.kIfcADIABATICWETTEDELEMENT);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ADIABATICATOMIZING", FwIfcHumidifierTypeEnumVal.kIfcADIABATICATOMIZING);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ADIABATICULTRASONIC", FwIfcHumidifierTypeEnumVal.kIfcADIABATICULTRASONIC);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ADIABATICRIGIDMEDIA", FwIfcHumidifierTypeEnumVal.kIfcADIABATICRIGIDMEDIA);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ADIABATICCOMPRESSEDAIRNOZZLE", FwIfcHumidifierTypeEnumVal.kIfcADIABATICCOMPRESSEDAIRNOZZLE);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ASSISTEDELECTRIC", FwIfcHumidifierTypeEnumVal.kIfcASSISTEDELECTRIC);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ASSISTEDNATURALGAS", FwIfcHumidifierTypeEnumVal.kIfcASSISTEDNATURALGAS);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ASSISTEDPROPANE", FwIfcHumidifierTypeEnumVal.kIfcASSISTEDPROPANE);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ASSISTEDBUTANE", FwIfcHumidifierTypeEnumVal.kIfcASSISTEDBUTANE);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("ASSISTEDSTEAM", FwIfcHumidifierTypeEnumVal.kIfcASSISTEDSTEAM);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("USERDEFINED", FwIfcHumidifierTypeEnumVal.kIfcHUMIDIFIERTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum.Add("NOTDEFINED", FwIfcHumidifierTypeEnumVal.kIfcHUMIDIFIERTYPEENUM_NOTDEFINED);
                }

                string strHumidifyTyp = string.Empty;
                if (objData is string)
                {
                    strHumidifyTyp = (string)objData;
                }

                FwIfcHumidifierTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.HumidifierTypePredefinedEnum, strHumidifyTyp);
                fwHumidifyTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Five fixed names. Example: "NATURALDRAFT" yields kIfcNATURALDRAFT, and any other draft
        /// wording falls back to kIfcCOOLINGTOWERTYPEENUM_NOTDEFINED.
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
                    OpMepObjectAttributesUtils.CoolingTowerTypePredefinedEnum.Add("NATURALDRAFT", FwIfcCoolingTowerTypeEnumVal.kIfcNATURALDRAFT);
                    OpMepObjectAttributesUtils.CoolingTowerTypePredefinedEnum.Add("MECHANICALINDUCEDDRAFT", FwIfcCoolingTowerTypeEnumVal.kIfcMECHANICALINDUCEDDRAFT);
                    OpMepObjectAttributesUtils.CoolingTowerTypePredefinedEnum.Add("MECHANICALFORCEDDRAFT", FwIfcCoolingTowerTypeEnumVal.kIfcMECHANICALFORCEDDRAFT);
                    OpMepObjectAttributesUtils.CoolingTowerTypePredefinedEnum.Add("USERDEFINED", FwIfcCoolingTowerTypeEnumVal.kIfcCOOLINGTOWERTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.CoolingTowerTypePredefinedEnum.Add("NOTDEFINED", FwIfcCoolingTowerTypeEnumVal.kIfcCOOLINGTOWERTYPEENUM_NOTDEFINED);
                }

                string strColingTowrTyp = string.Empty;
                if (objData is string)
                {
                    strColingTowrTyp = (string)objData;
                }

                FwIfcCoolingTowerTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.CoolingTowerTypePredefinedEnum, strColingTowrTyp);
                fwColingTowrTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Four fixed names. PLATE maps to the prefixed kIfcHEATEXCHANGERTYPEENUM_PLATE, while
        /// SHELLANDTUBE uses the short kIfcSHELLANDTUBE.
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
                    OpMepObjectAttributesUtils.HeatExchangerTypePredefinedEnum.Add("PLATE", FwIfcHeatExchangerTypeEnumVal.kIfcHEATEXCHANGERTYPEENUM_PLATE);
                    OpMepObjectAttributesUtils.HeatExchangerTypePredefinedEnum.Add("SHELLANDTUBE", FwIfcHeatExchangerTypeEnumVal.kIfcSHELLANDTUBE);
                    OpMepObjectAttributesUtils.HeatExchangerTypePredefinedEnum.Add("USERDEFINED", FwIfcHeatExchangerTypeEnumVal.kIfcHEATEXCHANGERTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.HeatExchangerTypePredefinedEnum.Add("NOTDEFINED", FwIfcHeatExchangerTypeEnumVal.kIfcHEATEXCHANGERTYPEENUM_NOTDEFINED);
                }

                string strHeatExchTyp = string.Empty;
                if (objData is string)
                {
                    strHeatExchTyp = (string)objData;
                }

                FwIfcHeatExchangerTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.HeatExchangerTypePredefinedEnum, strHeatExchTyp);
                fwHeatExchTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Four fixed names. Example: "STEAM" yields kIfcSTEAM, while "HOTWATER" yields
        /// kIfcBOILERTYPEENUM_NOTDEFINED.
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
                    OpMepObjectAttributesUtils.BoilerTypePredefinedEnum.Add("WATER", FwIfcBoilerTypeEnumVal.kIfcWATER);
                    OpMepObjectAttributesUtils.BoilerTypePredefinedEnum.Add("STEAM", FwIfcBoilerTypeEnumVal.kIfcSTEAM);
                    OpMepObjectAttributesUtils.BoilerTypePredefinedEnum.Add("USERDEFINED", FwIfcBoilerTypeEnumVal.kIfcBOILERTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.BoilerTypePredefinedEnum.Add("NOTDEFINED", FwIfcBoilerTypeEnumVal.kIfcBOILERTYPEENUM_NOTDEFINED);
                }

                string strBoilerTyp = string.Empty;
                if (objData is string)
                {
                    strBoilerTyp = (string)objData;
                }

                FwIfcBoilerTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.BoilerTypePredefinedEnum, strBoilerTyp);
                fwBoilerTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Five fixed names. AIRCOOLED and WATERCOOLED map to chiller-specific values here. The
        /// same texts read for a condenser type go through the condenser table instead, where
        /// WATERCOOLED depends on the schema.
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
                    OpMepObjectAttributesUtils.ChillerTypePredefinedEnum.Add("AIRCOOLED", FwIfcChillerTypeEnumVal.kIfcCHILLERTYPEENUM_AIRCOOLED);
                    OpMepObjectAttributesUtils.ChillerTypePredefinedEnum.Add("WATERCOOLED", FwIfcChillerTypeEnumVal.kIfcCHILLERTYPEENUM_WATERCOOLED);
                    OpMepObjectAttributesUtils.ChillerTypePredefinedEnum.Add("HEATRECOVERY", FwIfcChillerTypeEnumVal.kIfcHEATRECOVERY);
                    OpMepObjectAttributesUtils.ChillerTypePredefinedEnum.Add("USERDEFINED", FwIfcChillerTypeEnumVal.kIfcCHILLERTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.ChillerTypePredefinedEnum.Add("NOTDEFINED", FwIfcChillerTypeEnumVal.kIfcCHILLERTYPEENUM_NOTDEFINED);
                }

                string strChillerTyp = string.Empty;
                if (objData is string)
                {
                    strChillerTyp = (string)objData;
                }

                FwIfcChillerTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.ChillerTypePredefinedEnum, strChillerTyp);
                fwChillerTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Eight shared names, plus WATERCOOLED when IsSchema4xx holds and IsSchema2xx does not,
        /// for nine. Example: "WATERCOOLED" after a 2xx fill yields the NOTDEFINED value, while
        /// "WATERCOOLEDSHELLTUBE" matches after either fill.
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
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                        OpMepObjectAttributesUtils.CondenserTypePredefinedEnum.Add("WATERCOOLED", FwIfcCondenserTypeEnumVal.kIfcWATERCOOLED);

                    OpMepObjectAttributesUtils.CondenserTypePredefinedEnum.Add("WATERCOOLEDSHELLTUBE", FwIfcCondenserTypeEnumVal.kIfcWATERCOOLEDSHELLTUBE);
                    OpMepObjectAttributesUtils.CondenserTypePredefinedEnum.Add("WATERCOOLEDSHELLCOIL", FwIfcCondenserTypeEnumVal.kIfcWATERCOOLEDSHELLCOIL);
                    OpMepObjectAttributesUtils.CondenserTypePredefinedEnum.Add("WATERCOOLEDTUBEINTUBE", FwIfcCondenserTypeEnumVal.kIfcWATERCOOLEDTUBEINTUBE);
                    OpMepObjectAttributesUtils.CondenserTypePredefinedEnum.Add("WATERCOOLEDBRAZEDPLATE", FwIfcCondenserTypeEnumVal.kIfcWATERCOOLEDBRAZEDPLATE);
                    OpMepObjectAttributesUtils.CondenserTypePredefinedEnum.Add("AIRCOOLED", FwIfcCondenserTypeEnumVal.kIfcCONDENSERTYPEENUM_AIRCOOLED);
                    OpMepObjectAttributesUtils.CondenserTypePredefinedEnum.Add("EVAPORATIVECOOLED", FwIfcCondenserTypeEnumVal.kIfcEVAPORATIVECOOLED);
                    OpMepObjectAttributesUtils.CondenserTypePredefinedEnum.Add("USERDEFINED", FwIfcCondenserTypeEnumVal.kIfcCONDENSERTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.CondenserTypePredefinedEnum.Add("NOTDEFINED", FwIfcCondenserTypeEnumVal.kIfcCONDENSERTYPEENUM_NOTDEFINED);
                }

                string strCondnsTyp = string.Empty;
                if (objData is string)
                {
                    strCondnsTyp = (string)objData;
                }

                FwIfcCondenserTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.CondenserTypePredefinedEnum, strCondnsTyp);
                fwCondnsTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// USERDEFINED and NOTDEFINED are always present. CHP, ENGINEGENERATOR and STANDALONE are
        /// added when IsSchema4xx holds and IsSchema2xx does not. After any other fill, every text
        /// except USERDEFINED falls back to kIfcELECTRICGENERATORTYPEENUM_NOTDEFINED.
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
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.ElectricGeneratorTypePredefinedEnum.Add("CHP", FwIfcElectricGeneratorTypeEnumVal.kIfcCHP);
                        OpMepObjectAttributesUtils.ElectricGeneratorTypePredefinedEnum.Add("ENGINEGENERATOR", FwIfcElectricGeneratorTypeEnumVal.kIfcENGINEGENERATOR);
                        OpMepObjectAttributesUtils.ElectricGeneratorTypePredefinedEnum.Add("STANDALONE", FwIfcElectricGeneratorTypeEnumVal.kIfcSTANDALONE);
                    }

                    OpMepObjectAttributesUtils.ElectricGeneratorTypePredefinedEnum.Add("USERDEFINED", FwIfcElectricGeneratorTypeEnumVal.kIfcELECTRICGENERATORTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.ElectricGeneratorTypePredefinedEnum.Add("NOTDEFINED", FwIfcElectricGeneratorTypeEnumVal.kIfcELECTRICGENERATORTYPEENUM_NOTDEFINED);
                }

                string strElctrcallGneratorTyp = string.Empty;
                if (objData is string)
                {
                    strElctrcallGneratorTyp = (string)objData;
                }

                FwIfcElectricGeneratorTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.ElectricGeneratorTypePredefinedEnum, strElctrcallGneratorTyp);
                fwElctrcallGneratorTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Eight shared names, plus HYDRONICCOIL when IsSchema4xx holds and IsSchema2xx does not.
        /// Example: "DXCOOLINGCOIL" always yields kIfcDXCOOLINGCOIL, while "HYDRONICCOIL" after a
        /// 2xx fill yields the NOTDEFINED value.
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
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                        OpMepObjectAttributesUtils.CoilTypePredefinedEnum.Add("HYDRONICCOIL", FwIfcCoilTypeEnumVal.kIfcHYDRONICCOIL);

                    OpMepObjectAttributesUtils.CoilTypePredefinedEnum.Add("DXCOOLINGCOIL", FwIfcCoilTypeEnumVal.kIfcDXCOOLINGCOIL);
                    OpMepObjectAttributesUtils.CoilTypePredefinedEnum.Add("WATERCOOLINGCOIL", FwIfcCoilTypeEnumVal.kIfcWATERCOOLINGCOIL);
                    OpMepObjectAttributesUtils.CoilTypePredefinedEnum.Add("STEAMHEATINGCOIL", FwIfcCoilTypeEnumVal.kIfcSTEAMHEATINGCOIL);
                    OpMepObjectAttributesUtils.CoilTypePredefinedEnum.Add("WATERHEATINGCOIL", FwIfcCoilTypeEnumVal.kIfcWATERHEATINGCOIL);
                    OpMepObjectAttributesUtils.CoilTypePredefinedEnum.Add("ELECTRICHEATINGCOIL", FwIfcCoilTypeEnumVal.kIfcELECTRICHEATINGCOIL);
                    OpMepObjectAttributesUtils.CoilTypePredefinedEnum.Add("GASHEATINGCOIL", FwIfcCoilTypeEnumVal.kIfcGASHEATINGCOIL);
                    OpMepObjectAttributesUtils.CoilTypePredefinedEnum.Add("USERDEFINED", FwIfcCoilTypeEnumVal.kIfcCOILTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.CoilTypePredefinedEnum.Add("NOTDEFINED", FwIfcCoilTypeEnumVal.kIfcCOILTYPEENUM_NOTDEFINED);
                }

                string strCoilTyp = string.Empty;
                if (objData is string)
                {
                    strCoilTyp = (string)objData;
                }

                FwIfcCoilTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.CoilTypePredefinedEnum, strCoilTyp);
                fwCoilTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Seven shared names, plus SUBMERSIBLEPUMP and SUMPPUMP when IsSchema4xx holds and
        /// IsSchema2xx does not, giving nine. Example: "SUMPPUMP" after a 2xx fill yields
        /// kIfcPUMPTYPEENUM_NOTDEFINED.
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
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.PumpTypePredefinedEnum.Add("SUBMERSIBLEPUMP", FwIfcPumpTypeEnumVal.kIfcSUBMERSIBLEPUMP);
                        OpMepObjectAttributesUtils.PumpTypePredefinedEnum.Add("SUMPPUMP", FwIfcPumpTypeEnumVal.kIfcSUMPPUMP);
                    }

                    OpMepObjectAttributesUtils.PumpTypePredefinedEnum.Add("CIRCULATOR", FwIfcPumpTypeEnumVal.kIfcCIRCULATOR);
                    OpMepObjectAttributesUtils.PumpTypePredefinedEnum.Add("ENDSUCTION", FwIfcPumpTypeEnumVal.kIfcENDSUCTION);
                    OpMepObjectAttributesUtils.PumpTypePredefinedEnum.Add("SPLITCASE", FwIfcPumpTypeEnumVal.kIfcSPLITCASE);
                    OpMepObjectAttributesUtils.PumpTypePredefinedEnum.Add("VERTICALINLINE", FwIfcPumpTypeEnumVal.kIfcVERTICALINLINE);
                    OpMepObjectAttributesUtils.PumpTypePredefinedEnum.Add("VERTICALTURBINE", FwIfcPumpTypeEnumVal.kIfcVERTICALTURBINE);
                    OpMepObjectAttributesUtils.PumpTypePredefinedEnum.Add("USERDEFINED", FwIfcPumpTypeEnumVal.kIfcPUMPTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.PumpTypePredefinedEnum.Add("NOTDEFINED", FwIfcPumpTypeEnumVal.kIfcPUMPTYPEENUM_NOTDEFINED);
                }

                string strPumpTyp = string.Empty;
                if (objData is string)
                {
                    strPumpTyp = (string)objData;
                }

                FwIfcPumpTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.PumpTypePredefinedEnum, strPumpTyp);
                fwPumpTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Nine fixed names and no schema test. Each key must equal the property text exactly, so
        /// "PROPELLORAXIAL" matches only in that spelling and any variant yields
        /// kIfcFANTYPEENUM_NOTDEFINED.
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
                    OpMepObjectAttributesUtils.FanTypePredefinedEnum.Add("CENTRIFUGALFORWARDCURVED", FwIfcFanTypeEnumVal.kIfcCENTRIFUGALFORWARDCURVED);
                    OpMepObjectAttributesUtils.FanTypePredefinedEnum.Add("CENTRIFUGALRADIAL", FwIfcFanTypeEnumVal.kIfcCENTRIFUGALRADIAL);
                    OpMepObjectAttributesUtils.FanTypePredefinedEnum.Add("CENTRIFUGALBACKWARDINCLINEDCURVED", FwIfcFanTypeEnumVal.kIfcCENTRIFUGALBACKWARDINCLINEDCURVED);
                    OpMepObjectAttributesUtils.FanTypePredefinedEnum.Add("CENTRIFUGALAIRFOIL", FwIfcFanTypeEnumVal.kIfcCENTRIFUGALAIRFOIL);
                    OpMepObjectAttributesUtils.FanTypePredefinedEnum.Add("TUBEAXIAL", FwIfcFanTypeEnumVal.kIfcTUBEAXIAL);
                    OpMepObjectAttributesUtils.FanTypePredefinedEnum.Add("VANEAXIAL", FwIfcFanTypeEnumVal.kIfcVANEAXIAL);
                    OpMepObjectAttributesUtils.FanTypePredefinedEnum.Add("PROPELLORAXIAL", FwIfcFanTypeEnumVal.kIfcPROPELLORAXIAL);
                    OpMepObjectAttributesUtils.FanTypePredefinedEnum.Add("USERDEFINED", FwIfcFanTypeEnumVal.kIfcFANTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.FanTypePredefinedEnum.Add("NOTDEFINED", FwIfcFanTypeEnumVal.kIfcFANTYPEENUM_NOTDEFINED);
                }

                string strFanTyp = string.Empty;
                if (objData is string)
                {
                    strFanTyp = (string)objData;
                }

                FwIfcFanTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.FanTypePredefinedEnum, strFanTyp);
                fwFanTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Seven fixed names. Example: "UPS" yields kIfcUPS, while "ups" misses because the lookup
        /// is case-sensitive.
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
                    OpMepObjectAttributesUtils.ElectricFlowStorageDeviceTypePredefinedEnum.Add("BATTERY", FwIfcElectricFlowStorageDeviceTypeEnumVal.kIfcBATTERY);
                    OpMepObjectAttributesUtils.ElectricFlowStorageDeviceTypePredefinedEnum.Add("CAPACITORBANK", FwIfcElectricFlowStorageDeviceTypeEnumVal.kIfcCAPACITORBANK);
                    OpMepObjectAttributesUtils.ElectricFlowStorageDeviceTypePredefinedEnum.Add("HARMONICFILTER", FwIfcElectricFlowStorageDeviceTypeEnumVal.kIfcHARMONICFILTER);
                    OpMepObjectAttributesUtils.ElectricFlowStorageDeviceTypePredefinedEnum.Add("INDUCTORBANK", FwIfcElectricFlowStorageDeviceTypeEnumVal.kIfcINDUCTORBANK);
                    OpMepObjectAttributesUtils.ElectricFlowStorageDeviceTypePredefinedEnum.Add("UPS", FwIfcElectricFlowStorageDeviceTypeEnumVal.kIfcUPS);
                    OpMepObjectAttributesUtils.ElectricFlowStorageDeviceTypePredefinedEnum.Add("USERDEFINED", FwIfcElectricFlowStorageDeviceTypeEnumVal.kIfcELECTRICFLOWSTORAGEDEVICETYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.ElectricFlowStorageDeviceTypePredefinedEnum.Add("NOTDEFINED", FwIfcElectricFlowStorageDeviceTypeEnumVal.kIfcELECTRICFLOWSTORAGEDEVICETYPEENUM_NOTDEFINED);
                }

                string strElctrcallFlowStorageDeviceTyp = string.Empty;
                if (objData is string)
                {
                    strElctrcallFlowStorageDeviceTyp = (string)objData;
                }

                FwIfcElectricFlowStorageDeviceTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.ElectricFlowStorageDeviceTypePredefinedEnum, strElctrcallFlowStorageDeviceTyp);
                fwElctrcallFlowStorageDeviceTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Four shared names. A fill with IsSchema2xx true adds PREFORMED and SECTIONAL (six in
        /// all). A fill with only IsSchema4xx true adds five others (nine). Example: "STORAGE"
        /// after a 2xx fill and "SECTIONAL" after a 4xx fill both yield
        /// kIfcTANKTYPEENUM_NOTDEFINED.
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
                    // A fill with IsSchema2xx true takes this branch even when IsSchema4xx also
                    // reports true. The 4xx names are then left out.
                    if (OpUtils.IsSchema2xx())
                    {
                        OpMepObjectAttributesUtils.TankTypePredefinedEnum.Add("PREFORMED", FwIfcTankTypeEnumVal.kIfcPREFORMED);
                        OpMepObjectAttributesUtils.TankTypePredefinedEnum.Add("SECTIONAL", FwIfcTankTypeEnumVal.kIfcSECTIONAL);
                    }
                    else if (OpUtils.IsSchema4xx())
                    {
                        OpMepObjectAttributesUtils.TankTypePredefinedEnum.Add("BASIN", FwIfcTankTypeEnumVal.kIfcBASIN);
                        OpMepObjectAttributesUtils.TankTypePredefinedEnum.Add("BREAKPRESSURE", FwIfcTankTypeEnumVal.kIfcBREAKPRESSURE);
                        OpMepObjectAttributesUtils.TankTypePredefinedEnum.Add("FEEDANDEXPANSION", FwIfcTankTypeEnumVal.kIfcFEEDANDEXPANSION);
                        OpMepObjectAttributesUtils.TankTypePredefinedEnum.Add("STORAGE", FwIfcTankTypeEnumVal.kIfcSTORAGE);
                        OpMepObjectAttributesUtils.TankTypePredefinedEnum.Add("VESSEL", FwIfcTankTypeEnumVal.kIfcVESSEL);
                    }

                    OpMepObjectAttributesUtils.TankTypePredefinedEnum.Add("EXPANSION", FwIfcTankTypeEnumVal.kIfcEXPANSION);
                    OpMepObjectAttributesUtils.TankTypePredefinedEnum.Add("PRESSUREVESSEL", FwIfcTankTypeEnumVal.kIfcPRESSUREVESSEL);
                    OpMepObjectAttributesUtils.TankTypePredefinedEnum.Add("USERDEFINED", FwIfcTankTypeEnumVal.kIfcTANKTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.TankTypePredefinedEnum.Add("NOTDEFINED", FwIfcTankTypeEnumVal.kIfcTANKTYPEENUM_NOTDEFINED);
                }

                string strTankTyp = string.Empty;
                if (objData is string)
                {
                    strTankTyp = (string)objData;
                }

                FwIfcTankTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.TankTypePredefinedEnum, strTankTyp);
                fwTankTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Eight fixed names. Example: "SIREN" yields kIfcSIREN, and "BUZZER" has no key and yields
        /// kIfcALARMTYPEENUM_NOTDEFINED.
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
                    OpMepObjectAttributesUtils.AlarmTypePredefinedEnum.Add("BELL", FwIfcAlarmTypeEnumVal.kIfcBELL);
                    OpMepObjectAttributesUtils.AlarmTypePredefinedEnum.Add("BREAKGLASSBUTTON", FwIfcAlarmTypeEnumVal.kIfcBREAKGLASSBUTTON);
                    OpMepObjectAttributesUtils.AlarmTypePredefinedEnum.Add("LIGHT", FwIfcAlarmTypeEnumVal.kIfcLIGHT);
                    OpMepObjectAttributesUtils.AlarmTypePredefinedEnum.Add("MANUALPULLBOX", FwIfcAlarmTypeEnumVal.kIfcMANUALPULLBOX);
                    OpMepObjectAttributesUtils.AlarmTypePredefinedEnum.Add("SIREN", FwIfcAlarmTypeEnumVal.kIfcSIREN);
                    OpMepObjectAttributesUtils.AlarmTypePredefinedEnum.Add("WHISTLE", FwIfcAlarmTypeEnumVal.kIfcWHISTLE);
                    OpMepObjectAttributesUtils.AlarmTypePredefinedEnum.Add("USERDEFINED", FwIfcAlarmTypeEnumVal.kIfcALARMTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.AlarmTypePredefinedEnum.Add("NOTDEFINED", FwIfcAlarmTypeEnumVal.kIfcALARMTYPEENUM_NOTDEFINED);
                }

                string strAlarmTyp = string.Empty;
                if (objData is string)
                {
                    strAlarmTyp = (string)objData;
                }

                FwIfcAlarmTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.AlarmTypePredefinedEnum, strAlarmTyp);
                fwAlarmTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Seven shared names, plus COMPRESSEDAIRFILTER when IsSchema4xx holds and IsSchema2xx does
        /// not. Example: "STRAINER" always yields kIfcSTRAINER.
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
                    if ((!OpUtils.IsSchema2xx()) && OpUtils.IsSchema4xx())
                        OpMepObjectAttributesUtils.FilterTypePredefinedEnum.Add("COMPRESSEDAIRFILTER", FwIfcFilterTypeEnumVal.kIfcCOMPRESSEDAIRFILTER);

                    OpMepObjectAttributesUtils.FilterTypePredefinedEnum.Add("AIRPARTICLEFILTER", FwIfcFilterTypeEnumVal.kIfcAIRPARTICLEFILTER);
                    OpMepObjectAttributesUtils.FilterTypePredefinedEnum.Add("ODORFILTER", FwIfcFilterTypeEnumVal.kIfcODORFILTER);
                    OpMepObjectAttributesUtils.FilterTypePredefinedEnum.Add("OILFILTER", FwIfcFilterTypeEnumVal.kIfcOILFILTER);
                    OpMepObjectAttributesUtils.FilterTypePredefinedEnum.Add("STRAINER", FwIfcFilterTypeEnumVal.kIfcSTRAINER);
                    OpMepObjectAttributesUtils.FilterTypePredefinedEnum.Add("WATERFILTER", FwIfcFilterTypeEnumVal.kIfcWATERFILTER);
                    OpMepObjectAttributesUtils.FilterTypePredefinedEnum.Add("USERDEFINED", FwIfcFilterTypeEnumVal.kIfcFILTERTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.FilterTypePredefinedEnum.Add("NOTDEFINED", FwIfcFilterTypeEnumVal.kIfcFILTERTYPEENUM_NOTDEFINED);
                }

                string strFilterTyp = string.Empty;
                if (objData is string)
                {
                    strFilterTyp = (string)objData;
                }

                FwIfcFilterTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.FilterTypePredefinedEnum, strFilterTyp);
                fwFilterTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Ten fixed names. The two voltmeter keys keep their underscores, so "VOLTMETER_RMS"
        /// matches and "VOLTMETERRMS" yields the NOTDEFINED value.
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
                    OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum.Add("PRESSUREGAUGE", FwIfcFlowInstrumentTypeEnumVal.kIfcPRESSUREGAUGE);
                    OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum.Add("THERMOMETER", FwIfcFlowInstrumentTypeEnumVal.kIfcTHERMOMETER);
                    OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum.Add("AMMETER", FwIfcFlowInstrumentTypeEnumVal.kIfcAMMETER);
                    OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum.Add("FREQUENCYMETER", FwIfcFlowInstrumentTypeEnumVal.kIfcFREQUENCYMETER);
                    OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum.Add("POWERFACTORMETER", FwIfcFlowInstrumentTypeEnumVal.kIfcPOWERFACTORMETER);
                    OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum.Add("PHASEANGLEMETER", FwIfcFlowInstrumentTypeEnumVal.kIfcPHASEANGLEMETER);
                    OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum.Add("VOLTMETER_PEAK", FwIfcFlowInstrumentTypeEnumVal.kIfcVOLTMETER_PEAK);
                    OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum.Add("VOLTMETER_RMS", FwIfcFlowInstrumentTypeEnumVal.kIfcVOLTMETER_RMS);
                    OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum.Add("USERDEFINED", FwIfcFlowInstrumentTypeEnumVal.kIfcFLOWINSTRUMENTTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum.Add("NOTDEFINED", FwIfcFlowInstrumentTypeEnumVal.kIfcFLOWINSTRUMENTTYPEENUM_NOTDEFINED);
                }

                string strFlowInstrmntTyp = string.Empty;
                if (objData is string)
                {
                    strFlowInstrmntTyp = (string)objData;
                }

                FwIfcFlowInstrumentTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.FlowInstrumentTypePredefinedEnum, strFlowInstrmntTyp);
                fwFlowInstrmntTyp.PredefinedType = fwPredefinedType;
            }
        }

        /// <summary>
        /// Reached for the proxy tag and also for the electric heater, outside light, None and
        /// unlisted type tags. USERDEFINED and NOTDEFINED are always present. COMPLEX, ELEMENT and
        /// PARTIAL are added under either schema, and PROVISIONFORVOID only under 4xx. The table
        /// therefore holds five, six or, when neither schema test holds, two entries.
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
                    // Only one of the two branches runs. Each repeats the same three Adds, and the
                    // shared USERDEFINED and NOTDEFINED Adds follow either branch, so keys stay
                    // unique within one fill.
                    if (OpUtils.IsSchema2xx())
                    {
                        OpMepObjectAttributesUtils.BuildingElementProxyTypePredefinedEnum.Add("COMPLEX", FwIfcBuildingElementProxyTypeEnumVal.kIfcCOMPLEX);
                        OpMepObjectAttributesUtils.BuildingElementProxyTypePredefinedEnum.Add("ELEMENT", FwIfcBuildingElementProxyTypeEnumVal.kIfcELEMENT);
                        OpMepObjectAttributesUtils.BuildingElementProxyTypePredefinedEnum.Add("PARTIAL", FwIfcBuildingElementProxyTypeEnumVal.kIfcPARTIAL);
                    }
                    else if (OpUtils.IsSchema4xx())
                    {
                        // The 4xx branch repeats the three 2xx names and adds PROVISIONFORVOID.
                        // Example: "PROVISIONFORVOID" after a 2xx fill yields
                        // kIfcBUILDINGELEMENTPROXYTYPEENUM_NOTDEFINED.
                        OpMepObjectAttributesUtils.BuildingElementProxyTypePredefinedEnum.Add("COMPLEX", FwIfcBuildingElementProxyTypeEnumVal.kIfcCOMPLEX);
                        OpMepObjectAttributesUtils.BuildingElementProxyTypePredefinedEnum.Add("ELEMENT", FwIfcBuildingElementProxyTypeEnumVal.kIfcELEMENT);
                        OpMepObjectAttributesUtils.BuildingElementProxyTypePredefinedEnum.Add("PARTIAL", FwIfcBuildingElementProxyTypeEnumVal.kIfcPARTIAL);
                        OpMepObjectAttributesUtils.BuildingElementProxyTypePredefinedEnum.Add("PROVISIONFORVOID", FwIfcBuildingElementProxyTypeEnumVal.kIfcPROVISIONFORVOID);
                    }

                    OpMepObjectAttributesUtils.BuildingElementProxyTypePredefinedEnum.Add("USERDEFINED", FwIfcBuildingElementProxyTypeEnumVal.kIfcBUILDINGELEMENTPROXYTYPEENUM_USERDEFINED);
                    OpMepObjectAttributesUtils.BuildingElementProxyTypePredefinedEnum.Add("NOTDEFINED", FwIfcBuildingElementProxyTypeEnumVal.kIfcBUILDINGELEMENTPROXYTYPEENUM_NOTDEFINED);
                }

                string strBuildingElemntProxyType = string.Empty;
                if (objData is string)
                {
                    strBuildingElemntProxyType = (string)objData;
                }

                FwIfcBuildingElementProxyTypeEnumVal fwPredefinedType = OpMepObjectAttributesUtils.getPredefinedType(OpMepObjectAttributesUtils.BuildingElementProxyTypePredefinedEnum, strBuildingElemntProxyType);
                fwBuildingElemntProxyType.PredefinedType = fwPredefinedType;
            }
        }
        #endregion methods to populate paramters for MEP component type instances.

        /// <summary>
        /// Empties the tables whose keys depend on the schema, so that an export fills them again
        /// under its own schema. Called when an export starts.
        /// </summary>
        internal static void clearDictTypePredefinedEnum()
        {
            // The list holds exactly the tables whose fill consults IsSchema2xx or IsSchema4xx. A
            // setter that gains a schema test must also be added here, or its table keeps the keys
            // of the first schema it was filled under.
            OpMepObjectAttributesUtils.PipeSegmentTypePredefinedEnum.Clear();
            OpMepObjectAttributesUtils.JunctionBoxTypePredefinedEnum.Clear();
            OpMepObjectAttributesUtils.LightFixtureTypePredefinedEnum.Clear();
            OpMepObjectAttributesUtils.OutletTypePredefinedEnum.Clear();
            OpMepObjectAttributesUtils.SensorTypePredefinedEnum.Clear();
            OpMepObjectAttributesUtils.SwitchingDeviceTypePredefinedEnum.Clear();
            OpMepObjectAttributesUtils.AirTerminalTypePredefinedEnum.Clear();
            OpMepObjectAttributesUtils.ElectricApplianceTypePredefinedEnum.Clear();
            OpMepObjectAttributesUtils.SpaceHeaterTypePredefinedEnum.Clear();
            OpMepObjectAttributesUtils.WasteTerminalTypePredefinedEnum.Clear();
            OpMepObjectAttributesUtils.TransformerTypePredefinedEnum.Clear();
            OpMepObjectAttributesUtils.UnitaryEquipmentTypePredefinedEnum.Clear();
            OpMepObjectAttributesUtils.CondenserTypePredefinedEnum.Clear();
            OpMepObjectAttributesUtils.ElectricGeneratorTypePredefinedEnum.Clear();
            OpMepObjectAttributesUtils.CoilTypePredefinedEnum.Clear();
            OpMepObjectAttributesUtils.PumpTypePredefinedEnum.Clear();
            OpMepObjectAttributesUtils.TankTypePredefinedEnum.Clear();
            OpMepObjectAttributesUtils.FilterTypePredefinedEnum.Clear();
            OpMepObjectAttributesUtils.BuildingElementProxyTypePredefinedEnum.Clear();
        }

        /// <summary>
        /// Lookup tables from PredefinedType text to the framework enum value, one per IFC type.
        /// Each starts empty and is filled on the first call of its setter that finds a property
        /// value; after that the Count check skips the fill, so its entries reflect the schema that
        /// was active on that first fill, until clearDictTypePredefinedEnum empties the
        /// schema-dependent ones at the start of the next export.
        /// </summary>
        static IDictionary<string, FwIfcDuctSegmentTypeEnumVal> DuctSegmentTypePredefinedEnum = new Dictionary<string, FwIfcDuctSegmentTypeEnumVal>();
        /// <summary>
        /// All these dictionaries use the default string comparer, which is ordinal and
        /// case-sensitive; none is given a custom comparer. Being static, they are shared by every
        /// call in the process.
        /// </summary>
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
