/*
 * Turns an AEC multi-view part, or an existing framework product, into IFC framework element and
 * type objects for export. The ObjectId constructor fills the shared name-to-enum tables and reads
 * the part's "IfcMEPTypeClassification" classification, first from the part and then from its
 * style. It parses that classification into a type entity, an object entity and a predefined
 * value, then picks the property-set and resource names from the object entity. createFwObject and
 * createFwTypeObject later switch on those stored values to build the matching framework objects.
 * The static tables depend on the schema (2xx or 4xx) active when they are filled, and
 * clearDictTypePredefinedEnum empties the schema-dependent ones so the next construction refills
 * them.
 */
using AcadDb = Autodesk.AutoCAD.DatabaseServices;
using AcadGe = Autodesk.AutoCAD.Geometry;
using AecDb = Autodesk.Aec.DatabaseServices;
using AecbFw = Autodesk.Aec.Ifc.FrameWork;
using AecbBldDb = Autodesk.Aec.Building.DatabaseServices;
using System.Collections.Generic;
using Autodesk.Aec.Ifc.Interop.res;

namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>
    /// Base export operation for multi-view parts. IfcObjEnt, IfcTypeEnt, ResName and AcadObjectId
    /// are not declared here. The constructors below write them, and createFwObject and
    /// createFwTypeObject read them back. The framework objects therefore follow whatever the
    /// constructor and its classification parsing decided.
    /// </summary>
    class OpMultiViewPartBase:OpBldSrvMember
    {



        #region Base Member Override
        /// <summary>
        /// Returns the IFC entity name that initResName stored. For a valve classification this is
        /// "IfcFlowController". Both constructors end by calling initResName, and its default
        /// branch always assigns a name, so after construction this is never the empty string; at
        /// worst it is "IfcBuildingElementProxy".
        /// </summary>
        protected override string IfcAttributePPSetString()
        {
           
            return s_propMvPartBase;
        }
        #endregion Base Member Override

        #region Attributes


      
        /// <summary>
        /// Only classifications whose OwningSystemName equals this text exactly are read by
        /// initObjType. The comparison uses string ==, which is ordinal and case-sensitive. Every
        /// other classification on the part or its style is skipped. The constant is public, so
        /// other code can compare against the same system name.
        /// </summary>
        public const string strIfcObjectClassfication = "IfcMEPTypeClassification";

       


        
        /// <summary>
        /// Per-instance field written only by initResName, with one of eleven entity names. It is
        /// the value IfcAttributePPSetString returns. It starts as the empty string, which is what
        /// that override would return if it were called before initResName had run.
        /// </summary>
        private string s_propMvPartBase=string.Empty;


        /// <summary>
        /// Holds the framework predefined enum value as a plain int, so one field serves every type
        /// entity. mapStrToTypePreEnumVal and the proxy fallback in parseClassficationName write
        /// it. createFwTypeObject casts it back to the enum that belongs to IfcTypeEnt. For
        /// "IfcDuctFittingType.BEND" it holds (int)kIfcDUCTFITTINGTYPEENUM_BEND, which is later
        /// cast to FwIfcDuctFittingTypeEnumVal. If nothing writes it, it keeps the int default of
        /// 0.
        /// </summary>
        protected int IfcTypePredefinedEnumVal
        {

            get { return m_ifcTypePredefinedEnumVal; }
            set { m_ifcTypePredefinedEnumVal = value; }
        }


        /// <summary>
        /// Holds the raw text after the dot of an IfcElectricDistributionPoint classification
        /// written in bracket form, such as "[DistributionPointFunction]SWITCHBOARD". It is stored
        /// unparsed during construction. mapStrToObjEntProperty splits it into keyword and value
        /// only when createFwObject builds the distribution point. For any other object entity it
        /// stays unset.
        /// </summary>
        protected string DistributionPointProp
        {

            get { return m_distributionPointProp; }
            set { m_distributionPointProp = value; }
        }


        /// <summary>
        /// Building part type, copied from the part in initObjType. The ObjectId constructor first
        /// sets None, and that value remains when the id does not open as a MultiViewPartBase. The
        /// property is protected, so subclasses can read it.
        /// </summary>
        protected AecbBldDb.Type PartType
        {
            get { return m_partType; }
            set { m_partType = value; }
        }


        /// <summary>
        /// Part subtype, copied from the part; it starts as the empty string. createFwTypeObject
        /// uses it as the type's instance name when the style has no alternate name.
        /// getUserDefinedFunctionOpt returns it as the default user-defined function text for
        /// distribution points.
        /// </summary>
        protected string PartSubType
        {
            get { return m_partSubType; }
            set { m_partSubType = value; }
        }

        /// <summary>
        /// These backing fields are protected, so subclasses can read or write them directly
        /// without going through the properties above.
        /// </summary>
        protected int m_ifcTypePredefinedEnumVal;
        protected string m_distributionPointProp;
        protected AecbBldDb.Type m_partType;
        protected string m_partSubType;

        #endregion Attributes

        #region Constructors




        /// <summary>
        /// Builds the operation from a drawing object, and the order of steps matters. Defaults are
        /// set first. The shared tables are filled next, because initObjType parses the
        /// classification and looks predefined words up in those tables. initResName runs last,
        /// because it reads the IfcObjEnt that parsing sets. Example: a part classified
        /// "IfcPumpType.CIRCULATOR" ends with IfcTypeEnt IfcPumpType, IfcObjEnt
        /// IfcFlowMovingDevice, the predefined value kIfcCIRCULATOR and ResName FLOWMOVINGDEVICE.
        /// </summary>
        public OpMultiViewPartBase(AcadDb.ObjectId id, AcadGe.Matrix3d transformation)
            : base(id, transformation)
        {
            // These defaults survive for an id that does not open as a MultiViewPartBase, because
            // initObjType returns before overwriting them in that case.
            PartType = AecbBldDb.Type.None;
            PartSubType = string.Empty;

            // The tables are static and each one is filled only while it is empty. Only the first
            // construction after a clear, or the first in the process, performs the inserts.
            initDictTypePredefinedEnum();
            // Sets PartType and PartSubType, then IfcTypeEnt and IfcObjEnt. Depending on the
            // classification's form, it also sets IfcTypePredefinedEnumVal or
            // DistributionPointProp.
            initObjType(id);
            // Must follow initObjType, which is where a classified part gets its IfcObjEnt. An
            // IfcObjEnt without a case of its own gives the proxy names.
            initResName();
        }

        /// <summary>
        /// Builds the operation from an existing framework product instead of a drawing object.
        /// Only IfcObjEnt is chosen here, by the product's runtime class. No classification is
        /// read, IfcTypeEnt and the predefined value are not set, and this constructor does not
        /// fill the name tables. A product of a class not tested below leaves IfcObjEnt unchanged.
        /// </summary>
        public OpMultiViewPartBase(AecbFw.FwProductBase obj)
            : base(obj)
        {
           
            // The tests run in order and the first true one wins. If one framework class here
            // derives from another listed class, the earlier test decides the entity.
            if (obj is AecbFw.FwFlowTerminal)
            {
                IfcObjEnt = IFCMEPObjEnt.IfcFlowTerminal;
            }
            else if (obj is AecbFw.FwFlowController)
            {
                IfcObjEnt = IFCMEPObjEnt.IfcFlowController;
            }
            else if (obj is AecbFw.FwEnergyConversionDevice)
            {
                IfcObjEnt = IFCMEPObjEnt.IfcEnergyConversionDevice;
            }
            else if (obj is AecbFw.FwFlowMovingDevice)
            {
                IfcObjEnt = IFCMEPObjEnt.IfcFlowMovingDevice;
            }
            else if (obj is AecbFw.FwFlowStorageDevice)
            {
                IfcObjEnt = IFCMEPObjEnt.IfcFlowStorageDevice;
            }
            else if (obj is AecbFw.FwFlowTreatmentDevice)
            {
                IfcObjEnt = IFCMEPObjEnt.IfcFlowTreatmentDevice;
            }
            else if (obj is AecbFw.FwElectricDistributionPoint)
            {
                IfcObjEnt = IFCMEPObjEnt.IfcElectricDistributionPoint;
            }
            else if (obj is AecbFw.FwDistributionControlElement)
            {
                IfcObjEnt = IFCMEPObjEnt.IfcDistributionControlElement;
            }
            else if (obj is AecbFw.FwFlowFitting)
            {
                IfcObjEnt = IFCMEPObjEnt.IfcFlowFitting;
            }
            else if (obj is AecbFw.FwTransportElement)
            {
                IfcObjEnt = IFCMEPObjEnt.IfcTransportElement;
            }

            // Chooses the property-set and resource names from the IfcObjEnt just set. Any value
            // without its own case in initResName, including one left unchanged above, gives the
            // proxy names.
            initResName();
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Maps a type entity to the object entity that instances of that type are exported as.
        /// Several types share one object entity; for example, IfcValveType, IfcDamperType and
        /// IfcFlowMeterType all give IfcFlowController. It is called only from
        /// parseClassficationName, for the "TypeName.PREDEFINED" form, so the classification never
        /// has to name the object entity itself.
        /// </summary>
        private IFCMEPObjEnt findFrom(IFCMEPTypeEnt typeEntEnumVal)
        {
            // Returned unchanged for IFCMEPTypeEnt.None and for any type the switch does not list.
            // parseClassficationName replaces a None object entity with the proxy only when
            // IfcTypeEnt is also None.
            IFCMEPObjEnt objEnumVal = IFCMEPObjEnt.None;

            switch (typeEntEnumVal)
            {
                // The segment types of ducts, pipes and cable carriers all map to IfcFlowSegment,
                // which createFwObject builds as FwFlowSegment.
                case IFCMEPTypeEnt.IfcDuctSegmentType:
                    objEnumVal = IFCMEPObjEnt.IfcFlowSegment;
                    break;
                // Fitting types map to IfcFlowFitting, and IfcJunctionBoxType below is grouped
                // with them.
                case IFCMEPTypeEnt.IfcDuctFittingType:
                    objEnumVal = IFCMEPObjEnt.IfcFlowFitting;
                    break;
                case IFCMEPTypeEnt.IfcPipeSegmentType:
                    objEnumVal = IFCMEPObjEnt.IfcFlowSegment;
                    break;
                case IFCMEPTypeEnt.IfcPipeFittingType:
                    objEnumVal = IFCMEPObjEnt.IfcFlowFitting;
                    break;
                case IFCMEPTypeEnt.IfcCableCarrierSegmentType:
                    objEnumVal = IFCMEPObjEnt.IfcFlowSegment;
                    break;
                case IFCMEPTypeEnt.IfcCableCarrierFittingType:
                    objEnumVal = IFCMEPObjEnt.IfcFlowFitting;
                    break;
                case IFCMEPTypeEnt.IfcJunctionBoxType:
                    objEnumVal = IFCMEPObjEnt.IfcFlowFitting;
                    break;
                // Light fixtures and outlets share IfcFlowTerminal with the nine terminal types
                // listed further down.
                case IFCMEPTypeEnt.IfcLightFixtureType:
                case IFCMEPTypeEnt.IfcOutletType:
                    objEnumVal = IFCMEPObjEnt.IfcFlowTerminal;
                    break;
                // Sensor, actuator and controller types become IfcDistributionControlElement, as
                // alarms and flow instruments do further down.
                case IFCMEPTypeEnt.IfcSensorType:
                case IFCMEPTypeEnt.IfcActuatorType:
                case IFCMEPTypeEnt.IfcControllerType:
                    objEnumVal = IFCMEPObjEnt.IfcDistributionControlElement;
                    break;
                // Switching devices map to IfcFlowController, the same entity as the valve, damper
                // and other controller types below.
                case IFCMEPTypeEnt.IfcSwitchingDeviceType:
                    objEnumVal = IFCMEPObjEnt.IfcFlowController;
                    break;
                // Nine terminal types, from air terminals through electric heaters, map to
                // IfcFlowTerminal.
                case IFCMEPTypeEnt.IfcAirTerminalType:
                case IFCMEPTypeEnt.IfcGasTerminalType:
                case IFCMEPTypeEnt.IfcLampType:
                case IFCMEPTypeEnt.IfcStackTerminalType:
                case IFCMEPTypeEnt.IfcElectricApplianceType:
                case IFCMEPTypeEnt.IfcSanitaryTerminalType:
                case IFCMEPTypeEnt.IfcFireSuppressionTerminalType:
                case IFCMEPTypeEnt.IfcWasteTerminalType:
                case IFCMEPTypeEnt.IfcElectricHeaterType:
                    objEnumVal = IFCMEPObjEnt.IfcFlowTerminal;
                    break;
                // Six controller types map to IfcFlowController: air terminal boxes, flow meters,
                // electric time controls, protective devices, valves and dampers.
                case IFCMEPTypeEnt.IfcAirTerminalBoxType:
                case IFCMEPTypeEnt.IfcFlowMeterType:
                case IFCMEPTypeEnt.IfcElectricTimeControlType:
                case IFCMEPTypeEnt.IfcProtectiveDeviceType:
                case IFCMEPTypeEnt.IfcValveType:
                case IFCMEPTypeEnt.IfcDamperType:
                    objEnumVal = IFCMEPObjEnt.IfcFlowController;
                    break;
                // IfcFlowTreatmentDeviceType maps to IfcFlowTreatmentDevice. IfcDuctSilencerType
                // and IfcFilterType map to the same entity further down.
                case IFCMEPTypeEnt.IfcFlowTreatmentDeviceType:
                    objEnumVal = IFCMEPObjEnt.IfcFlowTreatmentDevice;
                    break;
                // This is the largest group: eighteen heating, cooling, motor and electrical types
                // all map to IfcEnergyConversionDevice, which createFwObject builds as
                // FwEnergyConversionDevice.
                case IFCMEPTypeEnt.IfcAirToAirHeatRecoveryType:
                case IFCMEPTypeEnt.IfcCooledBeamType:
                case IFCMEPTypeEnt.IfcEvaporativeCoolerType:
                case IFCMEPTypeEnt.IfcEvaporatorType:
                case IFCMEPTypeEnt.IfcTubeBundleType:
                case IFCMEPTypeEnt.IfcMotorConnectionType:
                case IFCMEPTypeEnt.IfcSpaceHeaterType:
                case IFCMEPTypeEnt.IfcElectricMotorType:
                case IFCMEPTypeEnt.IfcTransformerType:
                case IFCMEPTypeEnt.IfcUnitaryEquipmentType:
                case IFCMEPTypeEnt.IfcHumidifierType:
                case IFCMEPTypeEnt.IfcCoolingTowerType:
                case IFCMEPTypeEnt.IfcHeatExchangerType:
                case IFCMEPTypeEnt.IfcBoilerType:
                case IFCMEPTypeEnt.IfcChillerType:
                case IFCMEPTypeEnt.IfcCondenserType:
                case IFCMEPTypeEnt.IfcElectricGeneratorType:
                case IFCMEPTypeEnt.IfcCoilType:
                    objEnumVal = IFCMEPObjEnt.IfcEnergyConversionDevice;
                    break;
                // Compressors, pumps and fans map to IfcFlowMovingDevice.
                case IFCMEPTypeEnt.IfcCompressorType:
                case IFCMEPTypeEnt.IfcPumpType:
                case IFCMEPTypeEnt.IfcFanType:
                    objEnumVal = IFCMEPObjEnt.IfcFlowMovingDevice;
                    break;
                // Electric flow storage devices and tanks map to IfcFlowStorageDevice.
                case IFCMEPTypeEnt.IfcElectricFlowStorageDeviceType:
                case IFCMEPTypeEnt.IfcTankType:
                    objEnumVal = IFCMEPObjEnt.IfcFlowStorageDevice;
                    break;
                case IFCMEPTypeEnt.IfcDuctSilencerType:
                case IFCMEPTypeEnt.IfcFilterType:
                    objEnumVal = IFCMEPObjEnt.IfcFlowTreatmentDevice;
                    break;
                case IFCMEPTypeEnt.IfcAlarmType:
                case IFCMEPTypeEnt.IfcFlowInstrumentType:
                    objEnumVal = IFCMEPObjEnt.IfcDistributionControlElement;
                    break;
                // The transport element type maps to its own object entity, built as
                // FwTransportElement.
                case IFCMEPTypeEnt.IfcTransportElementType:
                    objEnumVal = IFCMEPObjEnt.IfcTransportElement;
                    break;
                // Vibration isolators map to IfcDiscreteAccessory, which createFwObject builds as
                // FwDiscreteAccessory.
                case IFCMEPTypeEnt.IfcVibrationIsolatorType:
                    objEnumVal = IFCMEPObjEnt.IfcDiscreteAccessory;
                    break;
                // Distribution chamber types map to the general IfcDistributionFlowElement entity.
                case IFCMEPTypeEnt.IfcDistributionChamberElementType:
                    objEnumVal = IFCMEPObjEnt.IfcDistributionFlowElement;
                    break;
                // The proxy type maps to the proxy object. This is the same pair that
                // parseClassficationName sets as its fallback.
                case IFCMEPTypeEnt.IfcBuildingElementProxyType:
                    objEnumVal = IFCMEPObjEnt.IfcBuildingElementProxy;
                    break;
                default:
                    break;
            }

            return objEnumVal;
        }

        /// <summary>
        /// Parses the classification name, which must contain exactly one dot. Two forms are read.
        /// "TypeName.PREDEFINED", for example "IfcValveType.ISOLATING", sets IfcTypeEnt, sets
        /// IfcObjEnt through findFrom and sets the predefined value. "ObjectName.[...]...", where
        /// the text after the dot starts with '[', sets only IfcObjEnt. An empty name, a name
        /// without a dot, or a name with two or more dots is not parsed; it goes straight to the
        /// fallback check at the end.
        /// </summary>
        private void parseClassficationName(string classficationName)
        {
            // Split keeps every piece between dots. For example, "IfcValveType.ISOLATING" gives
            // {"IfcValveType", "ISOLATING"}, while "IfcValveType" alone gives one piece and is not
            // parsed.
            char[] delimiter={'.'};
            string[] splitString = classficationName.Split(delimiter);
            if (2 == splitString.Length)
            {
                bool isUserDefinedUsage=true;
                // True unless the text after the dot begins with '['. A leading bracket marks the
                // object-entity form; its bracketed keyword is read later, and only for
                // distribution points.
                isUserDefinedUsage = !(splitString[1].Substring(0, 1).Equals("["));
                // Enum parsing and table lookup happen inside this try. An unknown type name or
                // predefined word is logged as an error instead of ending the export.
                try
                {
                    if (isUserDefinedUsage)
                    {
                        string typeName = splitString[0];
                        string predefineName = splitString[1];
                        // Enum.Parse is case-sensitive here. It throws ArgumentException for a
                        // name that is not an IFCMEPTypeEnt member; "ifcvalvetype" in lower case,
                        // for instance, fails.
                        IfcTypeEnt = (IFCMEPTypeEnt)System.Enum.Parse(typeof(IFCMEPTypeEnt), typeName);
                        // The object entity is derived from the type, so the classification only
                        // needs to name the type. "IfcPumpType" gives IfcFlowMovingDevice.
                        IfcObjEnt=findFrom(IfcTypeEnt);
                        // Looks the predefined word up in this type's table. A word missing from
                        // the table throws KeyNotFoundException into the catch below, for example
                        // "IfcPipeSegmentType.CULVERT" when the table was filled under 2xx. By
                        // then IfcTypeEnt and IfcObjEnt are already set, so the fallback does not
                        // run and the predefined value keeps whatever it held before.
                        mapStrToTypePreEnumVal(predefineName, IfcTypeEnt);
                    }
                    else
                    {
                        // The object form names the entity directly, such as
                        // "IfcFlowTerminal.[...]", and leaves IfcTypeEnt untouched.
                        IfcObjEnt = (IFCMEPObjEnt)System.Enum.Parse(typeof(IFCMEPObjEnt), splitString[0]);
                        // Only the electric distribution point keeps the bracketed text. For any
                        // other object entity, the part after the dot is ignored.
                        if (IFCMEPObjEnt.IfcElectricDistributionPoint == IfcObjEnt) {
                            DistributionPointProp = splitString[1];
                        }
                    }

                }
                catch (System.Exception ex)
                {
                    // Both the exception and a formatted message are logged; the message carries
                    // the classification text and AcadObjectId. Nothing is rethrown, so
                    // construction continues with the fields set as far as parsing got.
                    OpLogger.LogAppException(this, ex);
                    string strErrMsg = string.Format(AecIfcInteropCommon.MSG_ERR_EXPORT_WITH_SYSTEM_EXCEPTION, "Fail to parse IfcMEPTypeClassification -" + classficationName, AcadObjectId);
                    strErrMsg += System.Environment.NewLine;
                    OpLogger.LogAppError(this, strErrMsg);
                    
                }
            }
            // Runs whether parsing was skipped, succeeded or failed. It changes anything only when
            // neither entity was found. In that case the part is exported as a building element
            // proxy with type NOTDEFINED, which createFwObject and createFwTypeObject both have
            // cases for.
            if (IFCMEPTypeEnt.None == IfcTypeEnt && IFCMEPObjEnt.None == IfcObjEnt) {
                IfcObjEnt = IFCMEPObjEnt.IfcBuildingElementProxy;
                IfcTypeEnt = IFCMEPTypeEnt.IfcBuildingElementProxyType;
                IfcTypePredefinedEnumVal = (int)AecbFw.FwIfcBuildingElementProxyTypeEnumVal.kIfcBUILDINGELEMENTPROXYTYPEENUM_NOTDEFINED;
            }



        }


        //Initialize Mview Device type.
        private void initObjType(AcadDb.ObjectId id)
        {
            
            // ObjectId.GetObject opens through the top transaction of the database's transaction
            // manager, so the caller must have a transaction open. The `as` cast gives null for
            // objects that are not multi-view parts.
            AecbBldDb.MultiViewPartBase curEnt = id.GetObject(AcadDb.OpenMode.ForRead) as AecbBldDb.MultiViewPartBase;
            // For such objects nothing below runs: no classification is parsed and no fallback is
            // applied. initResName then picks the proxy names unless IfcObjEnt already matches one
            // of its cases.
            if (null == curEnt) return;
            // PartType and PartSubType are copied before the classification search, so they are
            // set even when no classification is found.
            PartType = curEnt.PartType;
            PartSubType = curEnt.PartSubType;
            string classficationName = string.Empty;
            // The part's own classifications are searched first. The first valid Classification
            // owned by the IfcMEPTypeClassification system wins and the loop stops, so any later
            // matching classification on the part is ignored.
            AecDb.ClassificationCollection eClassificationCol = curEnt.Classifications;
            for (int idx = 0; idx < eClassificationCol.Count; ++idx)
            {
                AcadDb.ObjectId classification_Id = eClassificationCol[idx];
                // Invalid ids, and objects that are not a Classification, are skipped instead of
                // ending the search.
                if (false == OpUtils.IsValidObjectId(classification_Id)) continue;
                AecDb.Classification curClassification = classification_Id.GetObject(AcadDb.OpenMode.ForRead) as AecDb.Classification;
                if (null == curClassification) continue;
                if (false == (strIfcObjectClassfication == curClassification.OwningSystemName)) continue;
                classficationName = curClassification.Name;
                break;

            }
            // The style's classifications are consulted only when the part has no matching
            // classification of its own, so a part-level classification overrides the style's.
            if (string.Empty == classficationName)
            {
                AcadDb.ObjectId style_Id = curEnt.StyleId;
                if (OpUtils.IsValidObjectId(style_Id))
                {
                    // The style is opened through an `as` cast, and the same first-match search
                    // then runs over its classification collection.
                    AecbBldDb.MultiViewPartBaseDefinition curStyle = style_Id.GetObject(AcadDb.OpenMode.ForRead) as AecbBldDb.MultiViewPartBaseDefinition;
                     eClassificationCol = curStyle.Classifications;
                     for (int idx = 0; idx < eClassificationCol.Count; ++idx)
                     {
                         AcadDb.ObjectId classification_Id = eClassificationCol[idx];
                         if (false == OpUtils.IsValidObjectId(classification_Id)) continue;
                         AecDb.Classification curClassification = classification_Id.GetObject(AcadDb.OpenMode.ForRead) as AecDb.Classification;
                         if (null == curClassification) continue;
                         if (false == (strIfcObjectClassfication == curClassification.OwningSystemName)) continue;
                         classficationName = curClassification.Name;
                        
                         break;

                     }
                }
            }
            // Finding no classification on either the part or the style only logs a warning naming
            // this class and AcadObjectId. Parsing still runs on the empty string, which Split
            // turns into one piece, so the proxy fallback decides the entities.
            if (string.Empty == classficationName)
            {
                string strWarningMsg = string.Format(AecIfcInteropCommon.MSG_ERR_EXPORT_WITH_WARNING, "OpMultiViewPartBase", AcadObjectId);
                strWarningMsg += System.Environment.NewLine;
                OpLogger.LogAppWarning(this, strWarningMsg);
            }

            // Called exactly once per construction, with either the found name or the empty
            // string.
            parseClassficationName(classficationName);


        }
        /// <summary>
        /// Picks two names from IfcObjEnt: the IFC entity name returned by IfcAttributePPSetString,
        /// and the resource name ResName taken from AecIfcInteropCommon. Eleven entities have
        /// names. IfcBuildingElementProxy shares the default branch, so any other value, including
        /// None, takes the proxy names.
        /// </summary>
        private void initResName()
        {
            switch (IfcObjEnt)
            {
                case IFCMEPObjEnt.IfcElectricDistributionPoint:
                    s_propMvPartBase = "IfcElectricDistributionPoint";
		            ResName = AecIfcInteropCommon.ELECTRICDISTRIBUTIONPOINT;
                    break;
                case IFCMEPObjEnt.IfcDistributionControlElement:
                    s_propMvPartBase = "IfcDistributionControlElement";
		            ResName = AecIfcInteropCommon.DISTRIBUTIONCONTROLELEMENT;
                    break;
                case IFCMEPObjEnt.IfcFlowFitting:
                    s_propMvPartBase = "IfcFlowFitting";
		            ResName = AecIfcInteropCommon.FLOWFITTING;
                    break;
                case IFCMEPObjEnt.IfcEnergyConversionDevice:
                    s_propMvPartBase = "IfcEnergyConversionDevice";
		            ResName = AecIfcInteropCommon.ENERGYCONVERSIONDEVICE;
                    break;
                case IFCMEPObjEnt.IfcFlowTerminal:
                    s_propMvPartBase = "IfcFlowTerminal";
		            ResName = AecIfcInteropCommon.FLOWTERMINAL;
                    break;
                case IFCMEPObjEnt.IfcFlowMovingDevice:
                    s_propMvPartBase = "IfcFlowMovingDevice";
		            ResName = AecIfcInteropCommon.FLOWMOVINGDEVICE;
                    break;
                case IFCMEPObjEnt.IfcFlowStorageDevice:
                    s_propMvPartBase = "IfcFlowStorageDevice";
		            ResName = AecIfcInteropCommon.FLOWSTORAGEDEVICE;
                    break;
                case IFCMEPObjEnt.IfcFlowController:
                    s_propMvPartBase = "IfcFlowController";
                    ResName = AecIfcInteropCommon.FLOWCONTROLLER;
                    break;
                case IFCMEPObjEnt.IfcFlowTreatmentDevice:
                    s_propMvPartBase = "IfcFlowTreatmentDevice";
		            ResName = AecIfcInteropCommon.FLOWTREATMENTDEVICE;
                    break; 
                case IFCMEPObjEnt.IfcTransportElement:
                    s_propMvPartBase = "IfcTransportElement";
		            ResName = AecIfcInteropCommon.TRANSPORTELEMENT;
                    break;
                case IFCMEPObjEnt.IfcBuildingElementProxy:
                default:
                    s_propMvPartBase = "IfcBuildingElementProxy";
                    ResName = AecIfcInteropCommon.BUILDINGELEMENTPROXY;
                    break;
                
            }

   
        }

        #endregion Method

        #region Create IfcObjects
        /// <summary>
        /// Builds the framework element for the stored IfcObjEnt, passing strid and strname by
        /// reference to the framework constructor. Each listed entity has its own framework class.
        /// An entity without a case, such as None, leaves the result null for the caller.
        /// </summary>
        protected override AecbFw.FwElementBase createFwObject(ref string strid, ref string strname)
        {
            AecbFw.FwElementBase eBaseObj = null;


            switch (IfcObjEnt)
            {
                case IFCMEPObjEnt.IfcFlowTerminal:
                    eBaseObj= new AecbFw.FwFlowTerminal(ref strid, ref strname);
                    break;
                case IFCMEPObjEnt.IfcFlowController:
                    eBaseObj= new AecbFw.FwFlowController(ref strid, ref strname);
                    break;
                case IFCMEPObjEnt.IfcEnergyConversionDevice:
                    eBaseObj= new AecbFw.FwEnergyConversionDevice(ref strid, ref strname);
                    break;
                case IFCMEPObjEnt.IfcFlowMovingDevice:
                    eBaseObj= new AecbFw.FwFlowMovingDevice(ref strid, ref strname);
                    break;
                case IFCMEPObjEnt.IfcFlowStorageDevice:
                    eBaseObj= new AecbFw.FwFlowStorageDevice(ref strid, ref strname);
                    break;
                case IFCMEPObjEnt.IfcFlowTreatmentDevice:
                    eBaseObj= new AecbFw.FwFlowTreatmentDevice(ref strid, ref strname);
                    break;
                case IFCMEPObjEnt.IfcElectricDistributionPoint:
                    // The distribution point is the only element that gets properties here. The
                    // stored bracket text is applied right after construction and sets its
                    // function, and possibly its user-defined function text.
                    AecbFw.FwElectricDistributionPoint eObj1 = new AecbFw.FwElectricDistributionPoint(ref strid, ref strname);
                    mapStrToObjEntProperty(DistributionPointProp, eObj1);
                    eBaseObj = eObj1;
                    break;
                case IFCMEPObjEnt.IfcDistributionControlElement:
                    eBaseObj = new AecbFw.FwDistributionControlElement(ref strid, ref strname);
                    break;
                case IFCMEPObjEnt.IfcFlowFitting:
                    eBaseObj = new AecbFw.FwFlowFitting(ref strid, ref strname);
                    break;
                case IFCMEPObjEnt.IfcTransportElement:
                    eBaseObj = new AecbFw.FwTransportElement(ref strid, ref strname);
                    break;
                case IFCMEPObjEnt.IfcDiscreteAccessory:
                    eBaseObj = new AecbFw.FwDiscreteAccessory(ref strid, ref strname);
                    break;
                case IFCMEPObjEnt.IfcFlowSegment:
                    eBaseObj = new AecbFw.FwFlowSegment(ref strid, ref strname);
                    break;
                case IFCMEPObjEnt.IfcBuildingElementProxy:
                    eBaseObj = new AecbFw.FwBuildingElementProxy(ref strid, ref strname);
                    break;
                

            }
            return eBaseObj;

        }
        /// <summary>
        /// Builds the framework type object for the stored IfcTypeEnt and casts the stored int back
        /// to that type's predefined enum. The type is named after the style's alternate name if
        /// that is non-empty, otherwise after PartSubType. Example: IfcPumpType with CIRCULATOR
        /// gives a FwPumpType built with (FwIfcPumpTypeEnumVal)IfcTypePredefinedEnumVal. Types
        /// without a case, including None, give null.
        /// </summary>
        protected override AecbFw.FwStyleBase createFwTypeObject(AecbBldDb.DictionaryRecord style)
        {
            AecbFw.FwStyleBase eTypeStyle = null;
            string instanceName = PartSubType ;
            {
                // AlternateName takes precedence over PartSubType. A null or empty alternate name
                // keeps the subtype, which may itself be empty.
                if (false == string.IsNullOrEmpty(style.AlternateName))
                {
                    instanceName = style.AlternateName;
                }
            }
            // Gas terminal and electric heater types are built only under a 2xx schema, which is
            // also the only schema their name tables are filled under. Under any other schema
            // these two types fall through to the main switch, which has no case for them.
            if (OpUtils.IsSchema2xx())
            {


                switch (IfcTypeEnt)
                {
                    case IFCMEPTypeEnt.IfcGasTerminalType:

                        // Returning at once keeps the main switch from being reached for these two
                        // 2xx-only types.
                        eTypeStyle =new AecbFw.FwGasTerminalType(instanceName, (AecbFw.FwIfcGasTerminalTypeEnumVal)IfcTypePredefinedEnumVal);
                        return eTypeStyle;
                      

                    case IFCMEPTypeEnt.IfcElectricHeaterType:
                        eTypeStyle = new AecbFw.FwElectricHeaterType(instanceName, (AecbFw.FwIfcElectricHeaterTypeEnumVal)IfcTypePredefinedEnumVal);
                        return eTypeStyle;
                        

                }
            }

            // Every other type is built here for any schema. The cast from int does not check that
            // the value is a defined member, so the stored int is meaningful only for the enum of
            // the same type that wrote it.
            switch (IfcTypeEnt)
            {
                case IFCMEPTypeEnt.IfcDuctSegmentType:
                    eTypeStyle = new AecbFw.FwDuctSegmentType(instanceName, (AecbFw.FwIfcDuctSegmentTypeEnumVal)IfcTypePredefinedEnumVal);
                    break;
                case IFCMEPTypeEnt.IfcDuctFittingType:
                    eTypeStyle = new AecbFw.FwDuctFittingType(instanceName, (AecbFw.FwIfcDuctFittingTypeEnumVal)IfcTypePredefinedEnumVal);
                    break;
                case IFCMEPTypeEnt.IfcPipeSegmentType:
                    eTypeStyle = new AecbFw.FwPipeSegmentType(instanceName, (AecbFw.FwIfcPipeSegmentTypeEnumVal)IfcTypePredefinedEnumVal);
                    break;
                case IFCMEPTypeEnt.IfcPipeFittingType:
                    eTypeStyle = new AecbFw.FwPipeFittingType(instanceName, (AecbFw.FwIfcPipeFittingTypeEnumVal)IfcTypePredefinedEnumVal);
                    break;
                case IFCMEPTypeEnt.IfcCableCarrierSegmentType:
                    eTypeStyle = new AecbFw.FwCableCarrierSegmentType(instanceName, (AecbFw.FwIfcCableCarrierSegmentTypeEnumVal)IfcTypePredefinedEnumVal);
                    break;
                case IFCMEPTypeEnt.IfcCableCarrierFittingType:
                    eTypeStyle = new AecbFw.FwCableCarrierFittingType(instanceName, (AecbFw.FwIfcCableCarrierFittingTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcJunctionBoxType:
                     eTypeStyle = new AecbFw.FwJunctionBoxType(instanceName, (AecbFw.FwIfcJunctionBoxTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcLightFixtureType:
                    eTypeStyle = new AecbFw.FwLightFixtureType(instanceName, (AecbFw.FwIfcLightFixtureTypeEnumVal)IfcTypePredefinedEnumVal);
                    break;
                case IFCMEPTypeEnt.IfcOutletType:
                    eTypeStyle = new AecbFw.FwOutletType(instanceName, (AecbFw.FwIfcOutletTypeEnumVal)IfcTypePredefinedEnumVal);
                    break;
                case IFCMEPTypeEnt.IfcSensorType:
                    eTypeStyle = new AecbFw.FwSensorType(instanceName, (AecbFw.FwIfcSensorTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcSwitchingDeviceType:
                    eTypeStyle = new AecbFw.FwSwitchingDeviceType(instanceName, (AecbFw.FwIfcSwitchingDeviceTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcAirTerminalType:
                    eTypeStyle = new AecbFw.FwAirTerminalType(instanceName, (AecbFw.FwIfcAirTerminalTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcAirTerminalBoxType:
                    eTypeStyle = new AecbFw.FwAirTerminalBoxType(instanceName, (AecbFw.FwIfcAirTerminalBoxTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcAirToAirHeatRecoveryType:
                    eTypeStyle = new AecbFw.FwAirToAirHeatRecoveryType(instanceName, (AecbFw.FwIfcAirToAirHeatRecoveryTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcCooledBeamType:
                    eTypeStyle = new AecbFw.FwCooledBeamType(instanceName, (AecbFw.FwIfcCooledBeamTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcEvaporativeCoolerType:
                    eTypeStyle = new AecbFw.FwEvaporativeCoolerType(instanceName, (AecbFw.FwIfcEvaporativeCoolerTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcEvaporatorType:
                    eTypeStyle = new AecbFw.FwEvaporatorType(instanceName, (AecbFw.FwIfcEvaporatorTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcTubeBundleType:
                    eTypeStyle = new AecbFw.FwTubeBundleType(instanceName, (AecbFw.FwIfcTubeBundleTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcMotorConnectionType:
                    eTypeStyle = new AecbFw.FwMotorConnectionType(instanceName, (AecbFw.FwIfcMotorConnectionTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcCompressorType:
                    eTypeStyle = new AecbFw.FwCompressorType(instanceName, (AecbFw.FwIfcCompressorTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;

                case IFCMEPTypeEnt.IfcDuctSilencerType:
                    eTypeStyle = new AecbFw.FwDuctSilencerType(instanceName, (AecbFw.FwIfcDuctSilencerTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcVibrationIsolatorType:
                    eTypeStyle = new AecbFw.FwVibrationIsolatorType(instanceName, (AecbFw.FwIfcVibrationIsolatorTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcFlowMeterType:
                    eTypeStyle = new AecbFw.FwFlowMeterType(instanceName, (AecbFw.FwIfcFlowMeterTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcElectricTimeControlType:
                    eTypeStyle = new AecbFw.FwElectricTimeControlType(instanceName, (AecbFw.FwIfcElectricTimeControlTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcProtectiveDeviceType:
                    eTypeStyle = new AecbFw.FwProtectiveDeviceType(instanceName, (AecbFw.FwIfcProtectiveDeviceTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcLampType:
                    eTypeStyle = new AecbFw.FwLampType(instanceName, (AecbFw.FwIfcLampTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcStackTerminalType:
                    eTypeStyle = new AecbFw.FwStackTerminalType(instanceName, (AecbFw.FwIfcStackTerminalTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcActuatorType:
                    eTypeStyle = new AecbFw.FwActuatorType(instanceName, (AecbFw.FwIfcActuatorTypeEnumVal)IfcTypePredefinedEnumVal);
                    break;
                case IFCMEPTypeEnt.IfcControllerType:
                    eTypeStyle = new AecbFw.FwControllerType(instanceName, (AecbFw.FwIfcControllerTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcDistributionChamberElementType:
                    eTypeStyle = new AecbFw.FwDistributionChamberElementType(instanceName, (AecbFw.FwIfcDistributionChamberElementTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcElectricApplianceType:
                    eTypeStyle = new AecbFw.FwElectricApplianceType(instanceName, (AecbFw.FwIfcElectricApplianceTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcSanitaryTerminalType:
                    eTypeStyle = new AecbFw.FwSanitaryTerminalType(instanceName, (AecbFw.FwIfcSanitaryTerminalTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcSpaceHeaterType:
                    eTypeStyle = new AecbFw.FwSpaceHeaterType(instanceName, (AecbFw.FwIfcSpaceHeaterTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcFireSuppressionTerminalType:
                    eTypeStyle = new AecbFw.FwFireSuppressionTerminalType(instanceName, (AecbFw.FwIfcFireSuppressionTerminalTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcWasteTerminalType:
                    eTypeStyle = new AecbFw.FwWasteTerminalType(instanceName, (AecbFw.FwIfcWasteTerminalTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcValveType:
                    eTypeStyle = new AecbFw.FwValveType(instanceName, (AecbFw.FwIfcValveTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcDamperType:
                    eTypeStyle = new AecbFw.FwDamperType(instanceName, (AecbFw.FwIfcDamperTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcElectricMotorType:
                    eTypeStyle = new AecbFw.FwElectricMotorType(instanceName, (AecbFw.FwIfcElectricMotorTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcFlowTreatmentDeviceType:
                    //IfcFlowTreatmentDeviceType predfined type can only be ELECTRONICFILTER,so ignore it.
                    eTypeStyle = new AecbFw.FwFlowTreatmentDeviceType(ref instanceName);
                    break;
                case IFCMEPTypeEnt.IfcTransformerType:
                    eTypeStyle = new AecbFw.FwTransformerType(instanceName, (AecbFw.FwIfcTransformerTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcUnitaryEquipmentType:
                    eTypeStyle = new AecbFw.FwUnitaryEquipmentType(instanceName, (AecbFw.FwIfcUnitaryEquipmentTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcHumidifierType:
                    eTypeStyle = new AecbFw.FwHumidifierType(instanceName, (AecbFw.FwIfcHumidifierTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcCoolingTowerType:
                    eTypeStyle = new AecbFw.FwCoolingTowerType(instanceName, (AecbFw.FwIfcCoolingTowerTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcHeatExchangerType:
                    eTypeStyle = new AecbFw.FwHeatExchangerType( instanceName, (AecbFw.FwIfcHeatExchangerTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcBoilerType:
                    eTypeStyle = new AecbFw.FwBoilerType(instanceName, (AecbFw.FwIfcBoilerTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcChillerType:
                    eTypeStyle = new AecbFw.FwChillerType(instanceName, (AecbFw.FwIfcChillerTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcCondenserType:
                    eTypeStyle = new AecbFw.FwCondenserType(instanceName, (AecbFw.FwIfcCondenserTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcElectricGeneratorType:
                    eTypeStyle = new AecbFw.FwElectricGeneratorType(instanceName, (AecbFw.FwIfcElectricGeneratorTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcCoilType:
                    eTypeStyle = new AecbFw.FwCoilType(instanceName, (AecbFw.FwIfcCoilTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcPumpType:
                    eTypeStyle = new AecbFw.FwPumpType(instanceName, (AecbFw.FwIfcPumpTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcFanType:
                    eTypeStyle = new AecbFw.FwFanType(instanceName, (AecbFw.FwIfcFanTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcElectricFlowStorageDeviceType:
                    eTypeStyle = new AecbFw.FwElectricFlowStorageDeviceType(instanceName, (AecbFw.FwIfcElectricFlowStorageDeviceTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcTankType:
                    eTypeStyle = new AecbFw.FwTankType( instanceName, (AecbFw.FwIfcTankTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcFilterType:
                    eTypeStyle = new AecbFw.FwFilterType( instanceName, (AecbFw.FwIfcFilterTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcAlarmType:
                    eTypeStyle = new AecbFw.FwAlarmType(instanceName, (AecbFw.FwIfcAlarmTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcFlowInstrumentType:
                    eTypeStyle = new AecbFw.FwFlowInstrumentType(instanceName, (AecbFw.FwIfcFlowInstrumentTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                case IFCMEPTypeEnt.IfcTransportElementType:
                    eTypeStyle = new AecbFw.FwTransportElementType(instanceName, (AecbFw.FwIfcTransportElementTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                // For the proxy fallback, the stored int is
                // kIfcBUILDINGELEMENTPROXYTYPEENUM_NOTDEFINED, cast back here.
                case IFCMEPTypeEnt.IfcBuildingElementProxyType:
                    eTypeStyle = new AecbFw.FwBuildingElementProxyType(instanceName, (AecbFw.FwIfcBuildingElementProxyTypeEnumVal)IfcTypePredefinedEnumVal );
                    break;
                default:
                    break;


            }

            return eTypeStyle;
        }

        #endregion Create IfcObjects

        #region Event Handler
        /// <summary>
        /// The override has an empty body. Calling Import on this operation, or on a subclass that
        /// does not override it, does nothing.
        /// </summary>
        public override void Import()
        {
            //Just for prevent call badly in derived class
        
        }
        #endregion Event Handler

        #region Prepare Dict Table for Type Predefined Mapping
        /// <summary>
        /// Fills the static name-to-enum tables. Each table is filled only while empty, so its
        /// contents are fixed by the schema active at the first construction after it was emptied;
        /// clearDictTypePredefinedEnum empties the schema-dependent ones when an export starts. Names
        /// are case-sensitive dictionary keys and must match the classification text exactly.
        /// </summary>
        static private void initDictTypePredefinedEnum()
        {
            #region IfcDuctSegmentTypePredefinedType
            // Dictionary.Add throws ArgumentException on a duplicate key. Each block therefore
            // adds its entries only while its table is empty; a later construction finds Count
            // above zero and skips the block.
            if (0 == DuctSegmentTypePredefinedEnum.Count)
            {
                DuctSegmentTypePredefinedEnum.Add("RIGIDSEGMENT", AecbFw.FwIfcDuctSegmentTypeEnumVal.kIfcDUCTSEGMENTTYPEENUM_RIGIDSEGMENT);
                DuctSegmentTypePredefinedEnum.Add("FLEXIBLESEGMENT", AecbFw.FwIfcDuctSegmentTypeEnumVal.kIfcDUCTSEGMENTTYPEENUM_FLEXIBLESEGMENT);
                DuctSegmentTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcDuctSegmentTypeEnumVal.kIfcDUCTSEGMENTTYPEENUM_USERDEFINED);
                DuctSegmentTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcDuctSegmentTypeEnumVal.kIfcDUCTSEGMENTTYPEENUM_NOTDEFINED);
            }
            #endregion IfcDuctSegmentTypePredefinedType
            #region IfcDuctFittingTypePredefinedType
            // Duct fittings and pipe fittings (below) use the same nine words but map them to
            // separate enum types. The same text is therefore looked up in a different table
            // depending on the type named in the classification.
            if (0 == DuctFittingTypePredefinedEnum.Count)
            {
                DuctFittingTypePredefinedEnum.Add("BEND", AecbFw.FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_BEND);
                DuctFittingTypePredefinedEnum.Add("CONNECTOR", AecbFw.FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_CONNECTOR);
                DuctFittingTypePredefinedEnum.Add("ENTRY", AecbFw.FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_ENTRY);
                DuctFittingTypePredefinedEnum.Add("EXIT", AecbFw.FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_EXIT);
                DuctFittingTypePredefinedEnum.Add("JUNCTION", AecbFw.FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_JUNCTION);
                DuctFittingTypePredefinedEnum.Add("OBSTRUCTION", AecbFw.FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_OBSTRUCTION);
                DuctFittingTypePredefinedEnum.Add("TRANSITION", AecbFw.FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_TRANSITION);
                DuctFittingTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_USERDEFINED);
                DuctFittingTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcDuctFittingTypeEnumVal.kIfcDUCTFITTINGTYPEENUM_NOTDEFINED);


            }
            #endregion IfcDuctFittingTypePredefinedType
            #region IfcPipeSegmentTypePredefinedType
            if (0 == PipeSegmentTypePredefinedEnum.Count)
            {
                // This test adds CULVERT only when the schema is 4xx and not 2xx. When neither
                // schema check holds, only the common words below are added.
                if (!OpUtils.IsSchema2xx() && OpUtils.IsSchema4xx())
                {
                    PipeSegmentTypePredefinedEnum.Add("CULVERT", AecbFw.FwIfcPipeSegmentTypeEnumVal.kIfcCULVERT);
                }
                PipeSegmentTypePredefinedEnum.Add("FLEXIBLESEGMENT", AecbFw.FwIfcPipeSegmentTypeEnumVal.kIfcPIPESEGMENTTYPEENUM_FLEXIBLESEGMENT);
                PipeSegmentTypePredefinedEnum.Add("RIGIDSEGMENT", AecbFw.FwIfcPipeSegmentTypeEnumVal.kIfcPIPESEGMENTTYPEENUM_RIGIDSEGMENT);
                PipeSegmentTypePredefinedEnum.Add("GUTTER", AecbFw.FwIfcPipeSegmentTypeEnumVal.kIfcGUTTER);
                PipeSegmentTypePredefinedEnum.Add("SPOOL", AecbFw.FwIfcPipeSegmentTypeEnumVal.kIfcSPOOL);
                PipeSegmentTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcPipeSegmentTypeEnumVal.kIfcPIPESEGMENTTYPEENUM_USERDEFINED);
                PipeSegmentTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcPipeSegmentTypeEnumVal.kIfcPIPESEGMENTTYPEENUM_NOTDEFINED);


            }
            #endregion IfcPipeSegmentTypePredefinedType
            #region IfcPipeFittingTypePredefinedType
            if (0 == PipeFittingTypePredefinedEnum.Count)
            {
                PipeFittingTypePredefinedEnum.Add("BEND", AecbFw.FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_BEND);
                PipeFittingTypePredefinedEnum.Add("CONNECTOR", AecbFw.FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_CONNECTOR);
                PipeFittingTypePredefinedEnum.Add("ENTRY", AecbFw.FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_ENTRY);
                PipeFittingTypePredefinedEnum.Add("EXIT", AecbFw.FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_EXIT);
                PipeFittingTypePredefinedEnum.Add("JUNCTION", AecbFw.FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_JUNCTION);
                PipeFittingTypePredefinedEnum.Add("OBSTRUCTION", AecbFw.FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_OBSTRUCTION);
                PipeFittingTypePredefinedEnum.Add("TRANSITION", AecbFw.FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_TRANSITION);
                PipeFittingTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_USERDEFINED);
                PipeFittingTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_NOTDEFINED);


            }
            #endregion IfcPipeFittingTypePredefinedType
            #region IfcCableCarrierSegmentTypePredefinedType
            // Cable carrier segments take four carrier words plus USERDEFINED and NOTDEFINED under
            // every schema.
            if (0 == CableCarrierSegmentTypePredefinedEnum.Count)
            {
                CableCarrierSegmentTypePredefinedEnum.Add("CABLELADDERSEGMENT", AecbFw.FwIfcCableCarrierSegmentTypeEnumVal.kIfcCABLELADDERSEGMENT);
                CableCarrierSegmentTypePredefinedEnum.Add("CABLETRAYSEGMENT", AecbFw.FwIfcCableCarrierSegmentTypeEnumVal.kIfcCABLETRAYSEGMENT);
                CableCarrierSegmentTypePredefinedEnum.Add("CABLETRUNKINGSEGMENT", AecbFw.FwIfcCableCarrierSegmentTypeEnumVal.kIfcCABLETRUNKINGSEGMENT);
                CableCarrierSegmentTypePredefinedEnum.Add("CONDUITSEGMENT", AecbFw.FwIfcCableCarrierSegmentTypeEnumVal.kIfcCONDUITSEGMENT);
                CableCarrierSegmentTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcCableCarrierSegmentTypeEnumVal.kIfcCABLECARRIERSEGMENTTYPEENUM_USERDEFINED);
                CableCarrierSegmentTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcCableCarrierSegmentTypeEnumVal.kIfcCABLECARRIERSEGMENTTYPEENUM_NOTDEFINED);


            }
            #endregion IfcCableCarrierSegmentTypePredefinedType
            #region IfcCableCarrierFittingTypePredefinedType
            if (0 == CableCarrierFittingTypePredefinedEnum.Count)
            {
                CableCarrierFittingTypePredefinedEnum.Add("BEND", AecbFw.FwIfcCableCarrierFittingTypeEnumVal.kIfcCABLECARRIERFITTINGTYPEENUM_BEND);
                CableCarrierFittingTypePredefinedEnum.Add("CROSS", AecbFw.FwIfcCableCarrierFittingTypeEnumVal.kIfcCROSS);
                CableCarrierFittingTypePredefinedEnum.Add("REDUCER", AecbFw.FwIfcCableCarrierFittingTypeEnumVal.kIfcREDUCER);
                CableCarrierFittingTypePredefinedEnum.Add("TEE", AecbFw.FwIfcCableCarrierFittingTypeEnumVal.kIfcTEE);
                CableCarrierFittingTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcCableCarrierFittingTypeEnumVal.kIfcCABLECARRIERFITTINGTYPEENUM_USERDEFINED);
                CableCarrierFittingTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcCableCarrierFittingTypeEnumVal.kIfcCABLECARRIERFITTINGTYPEENUM_NOTDEFINED);


            }
            #endregion IfcCableCarrierFittingTypePredefinedType
            #region IfcJunctionBoxTypePredefinedType
            // Junction boxes accept only USERDEFINED and NOTDEFINED; any other word fails the
            // lookup.
            if (0 == JunctionBoxTypePredefinedEnum.Count)
            {
                JunctionBoxTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcJunctionBoxTypeEnumVal.kIfcJUNCTIONBOXTYPEENUM_USERDEFINED);
                JunctionBoxTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcJunctionBoxTypeEnumVal.kIfcJUNCTIONBOXTYPEENUM_NOTDEFINED);


            }
            #endregion IfcJunctionBoxTypePredefinedType
            #region IfcLightFixtureTypePredefinedType
            if (0 == LightFixtureTypePredefinedEnum.Count)
            {
               
                // Uses the same 4xx-only test as above: SECURITYLIGHTING is added only under 4xx,
                // and the other four words under every schema.
                if (!OpUtils.IsSchema2xx() && OpUtils.IsSchema4xx())
                {
                    LightFixtureTypePredefinedEnum.Add("SECURITYLIGHTING", AecbFw.FwIfcLightFixtureTypeEnumVal.kIfcSECURITYLIGHTING);
                }
                LightFixtureTypePredefinedEnum.Add("POINTSOURCE", AecbFw.FwIfcLightFixtureTypeEnumVal.kIfcPOINTSOURCE);
                LightFixtureTypePredefinedEnum.Add("DIRECTIONSOURCE", AecbFw.FwIfcLightFixtureTypeEnumVal.kIfcDIRECTIONSOURCE);
                LightFixtureTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcLightFixtureTypeEnumVal.kIfcLIGHTFIXTURETYPEENUM_USERDEFINED);
                LightFixtureTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcLightFixtureTypeEnumVal.kIfcLIGHTFIXTURETYPEENUM_NOTDEFINED);


            }
            #endregion IfcLightFixtureTypePredefinedType
            #region IfcOutletTypePredefinedType
            if (0 == OutletTypePredefinedEnum.Count)
            {
                // Data and telephone outlets are keys only when the table was filled under 4xx.
                if (!OpUtils.IsSchema2xx() && OpUtils.IsSchema4xx())
                {
                    OutletTypePredefinedEnum.Add("DATAOUTLET", AecbFw.FwIfcOutletTypeEnumVal.kIfcDATAOUTLET);
                    OutletTypePredefinedEnum.Add("TELEPHONEOUTLET", AecbFw.FwIfcOutletTypeEnumVal.kIfcTELEPHONEOUTLET);
                }
                OutletTypePredefinedEnum.Add("AUDIOVISUALOUTLET", AecbFw.FwIfcOutletTypeEnumVal.kIfcAUDIOVISUALOUTLET);
                OutletTypePredefinedEnum.Add("COMMUNICATIONSOUTLET", AecbFw.FwIfcOutletTypeEnumVal.kIfcCOMMUNICATIONSOUTLET);
                OutletTypePredefinedEnum.Add("POWEROUTLET", AecbFw.FwIfcOutletTypeEnumVal.kIfcPOWEROUTLET);
                OutletTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcOutletTypeEnumVal.kIfcOUTLETTYPEENUM_USERDEFINED);
                OutletTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcOutletTypeEnumVal.kIfcOUTLETTYPEENUM_NOTDEFINED);


            }
            #endregion IfcOutletTypePredefinedType
            #region IfcSensorTypePredefinedType
            if (0 == SensorTypePredefinedEnum.Count)
            {
                // Sensors show the three-way split used by several tables. 2xx adds CO2SENSOR, 4xx
                // adds eight other sensors, and the fourteen words after the branch are added
                // under any schema. With a 2xx fill, "IfcSensorType.WINDSENSOR" is therefore not a
                // key and its lookup fails.
                if (OpUtils.IsSchema2xx())
                {
                    SensorTypePredefinedEnum.Add("CO2SENSOR", AecbFw.FwIfcSensorTypeEnumVal.kIfcCO2SENSOR);
                }
                else if (OpUtils.IsSchema4xx())
                {
                    SensorTypePredefinedEnum.Add("CONDUCTANCESENSOR", AecbFw.FwIfcSensorTypeEnumVal.kIfcCONDUCTANCESENSOR);
                    SensorTypePredefinedEnum.Add("CONTACTSENSOR", AecbFw.FwIfcSensorTypeEnumVal.kIfcCONTACTSENSOR);
                    SensorTypePredefinedEnum.Add("IONCONCENTRATIONSENSOR", AecbFw.FwIfcSensorTypeEnumVal.kIfcIONCONCENTRATIONSENSOR);
                    SensorTypePredefinedEnum.Add("LEVELSENSOR", AecbFw.FwIfcSensorTypeEnumVal.kIfcLEVELSENSOR);
                    SensorTypePredefinedEnum.Add("PHSENSOR", AecbFw.FwIfcSensorTypeEnumVal.kIfcPHSENSOR);
                    SensorTypePredefinedEnum.Add("RADIATIONSENSOR", AecbFw.FwIfcSensorTypeEnumVal.kIfcRADIATIONSENSOR);
                    SensorTypePredefinedEnum.Add("RADIOACTIVITYSENSOR", AecbFw.FwIfcSensorTypeEnumVal.kIfcRADIOACTIVITYSENSOR);
                    SensorTypePredefinedEnum.Add("WINDSENSOR", AecbFw.FwIfcSensorTypeEnumVal.kIfcWINDSENSOR);
                }
                SensorTypePredefinedEnum.Add("FIRESENSOR", AecbFw.FwIfcSensorTypeEnumVal.kIfcFIRESENSOR);
                SensorTypePredefinedEnum.Add("FLOWSENSOR", AecbFw.FwIfcSensorTypeEnumVal.kIfcFLOWSENSOR);
                SensorTypePredefinedEnum.Add("GASSENSOR", AecbFw.FwIfcSensorTypeEnumVal.kIfcGASSENSOR);
                SensorTypePredefinedEnum.Add("HEATSENSOR", AecbFw.FwIfcSensorTypeEnumVal.kIfcHEATSENSOR);
                SensorTypePredefinedEnum.Add("HUMIDITYSENSOR", AecbFw.FwIfcSensorTypeEnumVal.kIfcHUMIDITYSENSOR);
                SensorTypePredefinedEnum.Add("LIGHTSENSOR", AecbFw.FwIfcSensorTypeEnumVal.kIfcLIGHTSENSOR);
                SensorTypePredefinedEnum.Add("MOISTURESENSOR", AecbFw.FwIfcSensorTypeEnumVal.kIfcMOISTURESENSOR);
                SensorTypePredefinedEnum.Add("MOVEMENTSENSOR", AecbFw.FwIfcSensorTypeEnumVal.kIfcMOVEMENTSENSOR);
                SensorTypePredefinedEnum.Add("PRESSURESENSOR", AecbFw.FwIfcSensorTypeEnumVal.kIfcPRESSURESENSOR);
                SensorTypePredefinedEnum.Add("SMOKESENSOR", AecbFw.FwIfcSensorTypeEnumVal.kIfcSMOKESENSOR);
                SensorTypePredefinedEnum.Add("SOUNDSENSOR", AecbFw.FwIfcSensorTypeEnumVal.kIfcSOUNDSENSOR);
                SensorTypePredefinedEnum.Add("TEMPERATURESENSOR", AecbFw.FwIfcSensorTypeEnumVal.kIfcTEMPERATURESENSOR);
                SensorTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcSensorTypeEnumVal.kIfcSENSORTYPEENUM_USERDEFINED);
                SensorTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcSensorTypeEnumVal.kIfcSENSORTYPEENUM_NOTDEFINED);


            }
            #endregion IfcSensorTypePredefinedType
            #region IfcSwitchingDeviceTypePredefinedType
            if (0 == SwitchingDeviceTypePredefinedEnum.Count)
            {
                // The four switch kinds in this branch, dimmer, keypad, momentary and selector,
                // exist only under a 4xx fill.
                if (!OpUtils.IsSchema2xx() && OpUtils.IsSchema4xx())
                {
                    SwitchingDeviceTypePredefinedEnum.Add("DIMMERSWITCH", AecbFw.FwIfcSwitchingDeviceTypeEnumVal.kIfcDIMMERSWITCH);
                    SwitchingDeviceTypePredefinedEnum.Add("KEYPAD", AecbFw.FwIfcSwitchingDeviceTypeEnumVal.kIfcKEYPAD);
                    SwitchingDeviceTypePredefinedEnum.Add("MOMENTARYSWITCH", AecbFw.FwIfcSwitchingDeviceTypeEnumVal.kIfcMOMENTARYSWITCH);
                    SwitchingDeviceTypePredefinedEnum.Add("SELECTORSWITCH", AecbFw.FwIfcSwitchingDeviceTypeEnumVal.kIfcSELECTORSWITCH);
                }
                SwitchingDeviceTypePredefinedEnum.Add("CONTACTOR", AecbFw.FwIfcSwitchingDeviceTypeEnumVal.kIfcCONTACTOR);
                SwitchingDeviceTypePredefinedEnum.Add("EMERGENCYSTOP", AecbFw.FwIfcSwitchingDeviceTypeEnumVal.kIfcEMERGENCYSTOP);
                SwitchingDeviceTypePredefinedEnum.Add("STARTER", AecbFw.FwIfcSwitchingDeviceTypeEnumVal.kIfcSTARTER);
                SwitchingDeviceTypePredefinedEnum.Add("SWITCHDISCONNECTOR", AecbFw.FwIfcSwitchingDeviceTypeEnumVal.kIfcSWITCHDISCONNECTOR);
                SwitchingDeviceTypePredefinedEnum.Add("TOGGLESWITCH", AecbFw.FwIfcSwitchingDeviceTypeEnumVal.kIfcTOGGLESWITCH);
                SwitchingDeviceTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcSwitchingDeviceTypeEnumVal.kIfcSWITCHINGDEVICETYPEENUM_USERDEFINED);
                SwitchingDeviceTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcSwitchingDeviceTypeEnumVal.kIfcSWITCHINGDEVICETYPEENUM_NOTDEFINED);


            }
            #endregion IfcSwitchingDeviceTypePredefinedType
            #region IfcAirTerminalTypePredefinedType
            if (0 == AirTerminalTypePredefinedEnum.Count)
            {
                // Air terminals get EYEBALL, IRIS and LINEARGRILLE under 2xx, or LOUVRE under 4xx,
                // then six words shared by both schemas.
                if (OpUtils.IsSchema2xx())
                {
                    AirTerminalTypePredefinedEnum.Add("EYEBALL",AecbFw.FwIfcAirTerminalTypeEnumVal.kIfcEYEBALL);
                    AirTerminalTypePredefinedEnum.Add("IRIS",AecbFw.FwIfcAirTerminalTypeEnumVal.kIfcIRIS);
                    AirTerminalTypePredefinedEnum.Add("LINEARGRILLE",AecbFw.FwIfcAirTerminalTypeEnumVal.kIfcLINEARGRILLE);
                }
                else if (OpUtils.IsSchema4xx())
                {
                    AirTerminalTypePredefinedEnum.Add("LOUVRE",AecbFw.FwIfcAirTerminalTypeEnumVal.kIfcLOUVRE);
                }
                AirTerminalTypePredefinedEnum.Add("GRILLE", AecbFw.FwIfcAirTerminalTypeEnumVal.kIfcGRILLE);
                AirTerminalTypePredefinedEnum.Add("REGISTER", AecbFw.FwIfcAirTerminalTypeEnumVal.kIfcREGISTER);
                AirTerminalTypePredefinedEnum.Add("DIFFUSER", AecbFw.FwIfcAirTerminalTypeEnumVal.kIfcDIFFUSER);
                AirTerminalTypePredefinedEnum.Add("LINEARDIFFUSER", AecbFw.FwIfcAirTerminalTypeEnumVal.kIfcLINEARDIFFUSER);
                AirTerminalTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcAirTerminalTypeEnumVal.kIfcAIRTERMINALTYPEENUM_USERDEFINED);
                AirTerminalTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcAirTerminalTypeEnumVal.kIfcAIRTERMINALTYPEENUM_NOTDEFINED);


            }
            #endregion IfcAirTerminalTypePredefinedType
            #region IfcAirTerminalBoxTypePredefinedType
            if (0 == AirTerminalBoxTypePredefinedEnum.Count)
            {
                AirTerminalBoxTypePredefinedEnum.Add("CONSTANTFLOW", AecbFw.FwIfcAirTerminalBoxTypeEnumVal.kIfcCONSTANTFLOW);
                AirTerminalBoxTypePredefinedEnum.Add("VARIABLEFLOWPRESSUREDEPENDANT", AecbFw.FwIfcAirTerminalBoxTypeEnumVal.kIfcVARIABLEFLOWPRESSUREDEPENDANT);
                AirTerminalBoxTypePredefinedEnum.Add("VARIABLEFLOWPRESSUREINDEPENDANT", AecbFw.FwIfcAirTerminalBoxTypeEnumVal.kIfcVARIABLEFLOWPRESSUREINDEPENDANT);
                AirTerminalBoxTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcAirTerminalBoxTypeEnumVal.kIfcAIRTERMINALBOXTYPEENUM_USERDEFINED);
                AirTerminalBoxTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcAirTerminalBoxTypeEnumVal.kIfcAIRTERMINALBOXTYPEENUM_NOTDEFINED);


            }
            #endregion IfcAirTerminalBoxTypePredefinedType
            #region IfcAirToAirHeatRecoveryTypePredefinedType
            if (0 == AirToAirHeatRecoveryTypePredefinedEnum.Count)
            {
                AirToAirHeatRecoveryTypePredefinedEnum.Add("FIXEDPLATECOUNTERFLOWEXCHANGER", AecbFw.FwIfcAirToAirHeatRecoveryTypeEnumVal.kIfcFIXEDPLATECOUNTERFLOWEXCHANGER);
                AirToAirHeatRecoveryTypePredefinedEnum.Add("FIXEDPLATECROSSFLOWEXCHANGER", AecbFw.FwIfcAirToAirHeatRecoveryTypeEnumVal.kIfcFIXEDPLATECROSSFLOWEXCHANGER);
                AirToAirHeatRecoveryTypePredefinedEnum.Add("FIXEDPLATEPARALLELFLOWEXCHANGER", AecbFw.FwIfcAirToAirHeatRecoveryTypeEnumVal.kIfcFIXEDPLATEPARALLELFLOWEXCHANGER);
                AirToAirHeatRecoveryTypePredefinedEnum.Add("ROTARYWHEEL", AecbFw.FwIfcAirToAirHeatRecoveryTypeEnumVal.kIfcROTARYWHEEL);
                AirToAirHeatRecoveryTypePredefinedEnum.Add("RUNAROUNDCOILLOOP", AecbFw.FwIfcAirToAirHeatRecoveryTypeEnumVal.kIfcRUNAROUNDCOILLOOP);
                AirToAirHeatRecoveryTypePredefinedEnum.Add("HEATPIPE", AecbFw.FwIfcAirToAirHeatRecoveryTypeEnumVal.kIfcHEATPIPE);
                AirToAirHeatRecoveryTypePredefinedEnum.Add("TWINTOWERENTHALPYRECOVERYLOOPS", AecbFw.FwIfcAirToAirHeatRecoveryTypeEnumVal.kIfcTWINTOWERENTHALPYRECOVERYLOOPS);
                AirToAirHeatRecoveryTypePredefinedEnum.Add("THERMOSIPHONSEALEDTUBEHEATEXCHANGERS", AecbFw.FwIfcAirToAirHeatRecoveryTypeEnumVal.kIfcTHERMOSIPHONSEALEDTUBEHEATEXCHANGERS);
                AirToAirHeatRecoveryTypePredefinedEnum.Add("THERMOSIPHONCOILTYPEHEATEXCHANGERS", AecbFw.FwIfcAirToAirHeatRecoveryTypeEnumVal.kIfcTHERMOSIPHONCOILTYPEHEATEXCHANGERS);
                AirToAirHeatRecoveryTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcAirToAirHeatRecoveryTypeEnumVal.kIfcAIRTOAIRHEATRECOVERYTYPEENUM_USERDEFINED);
                AirToAirHeatRecoveryTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcAirToAirHeatRecoveryTypeEnumVal.kIfcAIRTOAIRHEATRECOVERYTYPEENUM_NOTDEFINED);


            }
            #endregion IfcAirToAirHeatRecoveryTypePredefinedType
            #region IfcCooledBeamTypePredefinedType
            if (0 == CooledBeamTypePredefinedEnum.Count)
            {
                CooledBeamTypePredefinedEnum.Add("ACTIVE", AecbFw.FwIfcCooledBeamTypeEnumVal.kIfcACTIVE);
                CooledBeamTypePredefinedEnum.Add("PASSIVE", AecbFw.FwIfcCooledBeamTypeEnumVal.kIfcPASSIVE);
                CooledBeamTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcCooledBeamTypeEnumVal.kIfcCOOLEDBEAMTYPEENUM_USERDEFINED);
                CooledBeamTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcCooledBeamTypeEnumVal.kIfcCOOLEDBEAMTYPEENUM_NOTDEFINED);


            }
            #endregion IfcCooledBeamTypePredefinedType
            #region IfcEvaporativeCoolerTypePredefinedType
            if (0 == EvaporativeCoolerTypePredefinedEnum.Count)
            {
                EvaporativeCoolerTypePredefinedEnum.Add("DIRECTEVAPORATIVERANDOMMEDIAAIRCOOLER", AecbFw.FwIfcEvaporativeCoolerTypeEnumVal.kIfcDIRECTEVAPORATIVERANDOMMEDIAAIRCOOLER);
                EvaporativeCoolerTypePredefinedEnum.Add("DIRECTEVAPORATIVERIGIDMEDIAAIRCOOLER", AecbFw.FwIfcEvaporativeCoolerTypeEnumVal.kIfcDIRECTEVAPORATIVERIGIDMEDIAAIRCOOLER);
                EvaporativeCoolerTypePredefinedEnum.Add("DIRECTEVAPORATIVESLINGERSPACKAGEDAIRCOOLER", AecbFw.FwIfcEvaporativeCoolerTypeEnumVal.kIfcDIRECTEVAPORATIVESLINGERSPACKAGEDAIRCOOLER);
                EvaporativeCoolerTypePredefinedEnum.Add("DIRECTEVAPORATIVEPACKAGEDROTARYAIRCOOLER", AecbFw.FwIfcEvaporativeCoolerTypeEnumVal.kIfcDIRECTEVAPORATIVEPACKAGEDROTARYAIRCOOLER);
                EvaporativeCoolerTypePredefinedEnum.Add("DIRECTEVAPORATIVEAIRWASHER", AecbFw.FwIfcEvaporativeCoolerTypeEnumVal.kIfcDIRECTEVAPORATIVEAIRWASHER);
                EvaporativeCoolerTypePredefinedEnum.Add("INDIRECTEVAPORATIVEPACKAGEAIRCOOLER", AecbFw.FwIfcEvaporativeCoolerTypeEnumVal.kIfcINDIRECTEVAPORATIVEPACKAGEAIRCOOLER);
                EvaporativeCoolerTypePredefinedEnum.Add("INDIRECTEVAPORATIVEWETCOIL", AecbFw.FwIfcEvaporativeCoolerTypeEnumVal.kIfcINDIRECTEVAPORATIVEWETCOIL);
                EvaporativeCoolerTypePredefinedEnum.Add("INDIRECTEVAPORATIVECOOLINGTOWERORCOILCOOLER", AecbFw.FwIfcEvaporativeCoolerTypeEnumVal.kIfcINDIRECTEVAPORATIVECOOLINGTOWERORCOILCOOLER);
                EvaporativeCoolerTypePredefinedEnum.Add("INDIRECTDIRECTCOMBINATION", AecbFw.FwIfcEvaporativeCoolerTypeEnumVal.kIfcINDIRECTDIRECTCOMBINATION);
                EvaporativeCoolerTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcEvaporativeCoolerTypeEnumVal.kIfcEVAPORATIVECOOLERTYPEENUM_USERDEFINED);
                EvaporativeCoolerTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcEvaporativeCoolerTypeEnumVal.kIfcEVAPORATIVECOOLERTYPEENUM_NOTDEFINED);


            }
            #endregion IfcEvaporativeCoolerTypePredefinedType
            #region IfcEvaporatorTypePredefinedType
            if (0 == EvaporatorTypePredefinedEnum.Count)
            {
                if (!OpUtils.IsSchema2xx() && OpUtils.IsSchema4xx())
                {
                    EvaporatorTypePredefinedEnum.Add("DIRECTEXPANSION", AecbFw.FwIfcEvaporatorTypeEnumVal.kIfcDIRECTEXPANSION);
                }
                EvaporatorTypePredefinedEnum.Add("DIRECTEXPANSIONSHELLANDTUBE", AecbFw.FwIfcEvaporatorTypeEnumVal.kIfcDIRECTEXPANSIONSHELLANDTUBE);
                EvaporatorTypePredefinedEnum.Add("DIRECTEXPANSIONTUBEINTUBE", AecbFw.FwIfcEvaporatorTypeEnumVal.kIfcDIRECTEXPANSIONTUBEINTUBE);
                EvaporatorTypePredefinedEnum.Add("DIRECTEXPANSIONBRAZEDPLATE", AecbFw.FwIfcEvaporatorTypeEnumVal.kIfcDIRECTEXPANSIONBRAZEDPLATE);
                EvaporatorTypePredefinedEnum.Add("FLOODEDSHELLANDTUBE", AecbFw.FwIfcEvaporatorTypeEnumVal.kIfcFLOODEDSHELLANDTUBE);
                EvaporatorTypePredefinedEnum.Add("SHELLANDCOIL", AecbFw.FwIfcEvaporatorTypeEnumVal.kIfcSHELLANDCOIL);
                EvaporatorTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcEvaporatorTypeEnumVal.kIfcEVAPORATORTYPEENUM_USERDEFINED);
                EvaporatorTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcEvaporatorTypeEnumVal.kIfcEVAPORATORTYPEENUM_NOTDEFINED);


            }
            #endregion IfcEvaporatorTypePredefinedType
            #region IfcTubeBundleTypePredefinedType
            if (0 == TubeBundleTypePredefinedEnum.Count)
            {
                TubeBundleTypePredefinedEnum.Add("FINNED", AecbFw.FwIfcTubeBundleTypeEnumVal.kIfcFINNED);
                TubeBundleTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcTubeBundleTypeEnumVal.kIfcTUBEBUNDLETYPEENUM_USERDEFINED);
                TubeBundleTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcTubeBundleTypeEnumVal.kIfcTUBEBUNDLETYPEENUM_NOTDEFINED);


            }
            #endregion IfcTubeBundleTypePredefinedType
            #region IfcMotorConnectionTypePredefinedType
            if (0 == MotorConnectionTypePredefinedEnum.Count)
            {
                MotorConnectionTypePredefinedEnum.Add("BELTDRIVE", AecbFw.FwIfcMotorConnectionTypeEnumVal.kIfcBELTDRIVE);
                MotorConnectionTypePredefinedEnum.Add("COUPLING", AecbFw.FwIfcMotorConnectionTypeEnumVal.kIfcCOUPLING);
                MotorConnectionTypePredefinedEnum.Add("DIRECTDRIVE", AecbFw.FwIfcMotorConnectionTypeEnumVal.kIfcDIRECTDRIVE);
                MotorConnectionTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcMotorConnectionTypeEnumVal.kIfcMOTORCONNECTIONTYPEENUM_USERDEFINED);
                MotorConnectionTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcMotorConnectionTypeEnumVal.kIfcMOTORCONNECTIONTYPEENUM_NOTDEFINED);


            }
            #endregion IfcMotorConnectionTypePredefinedType
            #region IfcCompressorTypePredefinedType
            // Compressors have a fixed list of seventeen words that does not depend on the schema,
            // so this table is never emptied.
            if (0 == CompressorTypePredefinedEnum.Count)
            {
                CompressorTypePredefinedEnum.Add("DYNAMIC", AecbFw.FwIfcCompressorTypeEnumVal.kIfcDYNAMIC);
                CompressorTypePredefinedEnum.Add("RECIPROCATING", AecbFw.FwIfcCompressorTypeEnumVal.kIfcRECIPROCATING);
                CompressorTypePredefinedEnum.Add("ROTARY", AecbFw.FwIfcCompressorTypeEnumVal.kIfcROTARY);
                CompressorTypePredefinedEnum.Add("SCROLL", AecbFw.FwIfcCompressorTypeEnumVal.kIfcSCROLL);
                CompressorTypePredefinedEnum.Add("TROCHOIDAL", AecbFw.FwIfcCompressorTypeEnumVal.kIfcTROCHOIDAL);
                CompressorTypePredefinedEnum.Add("SINGLESTAGE", AecbFw.FwIfcCompressorTypeEnumVal.kIfcSINGLESTAGE);
                CompressorTypePredefinedEnum.Add("BOOSTER", AecbFw.FwIfcCompressorTypeEnumVal.kIfcBOOSTER);
                CompressorTypePredefinedEnum.Add("OPENTYPE", AecbFw.FwIfcCompressorTypeEnumVal.kIfcOPENTYPE);
                CompressorTypePredefinedEnum.Add("HERMETIC", AecbFw.FwIfcCompressorTypeEnumVal.kIfcHERMETIC);
                CompressorTypePredefinedEnum.Add("SEMIHERMETIC", AecbFw.FwIfcCompressorTypeEnumVal.kIfcSEMIHERMETIC);
                CompressorTypePredefinedEnum.Add("WELDEDSHELLHERMETIC", AecbFw.FwIfcCompressorTypeEnumVal.kIfcWELDEDSHELLHERMETIC);
                CompressorTypePredefinedEnum.Add("ROLLINGPISTON", AecbFw.FwIfcCompressorTypeEnumVal.kIfcROLLINGPISTON);
                CompressorTypePredefinedEnum.Add("ROTARYVANE", AecbFw.FwIfcCompressorTypeEnumVal.kIfcROTARYVANE);
                CompressorTypePredefinedEnum.Add("SINGLESCREW", AecbFw.FwIfcCompressorTypeEnumVal.kIfcSINGLESCREW);
                CompressorTypePredefinedEnum.Add("TWINSCREW", AecbFw.FwIfcCompressorTypeEnumVal.kIfcTWINSCREW);
                CompressorTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcCompressorTypeEnumVal.kIfcCOMPRESSORTYPEENUM_USERDEFINED);
                CompressorTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcCompressorTypeEnumVal.kIfcCOMPRESSORTYPEENUM_NOTDEFINED);


            }
            #endregion IfcCompressorTypePredefinedType
            #region IfcDuctSilencerTypePredefinedType
            if (0 == DuctSilencerTypePredefinedEnum.Count)
            {
                DuctSilencerTypePredefinedEnum.Add("FLATOVAL", AecbFw.FwIfcDuctSilencerTypeEnumVal.kIfcFLATOVAL);
                DuctSilencerTypePredefinedEnum.Add("RECTANGULAR", AecbFw.FwIfcDuctSilencerTypeEnumVal.kIfcRECTANGULAR);
                DuctSilencerTypePredefinedEnum.Add("ROUND", AecbFw.FwIfcDuctSilencerTypeEnumVal.kIfcROUND);
                DuctSilencerTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcDuctSilencerTypeEnumVal.kIfcDUCTSILENCERTYPEENUM_USERDEFINED);
                DuctSilencerTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcDuctSilencerTypeEnumVal.kIfcDUCTSILENCERTYPEENUM_NOTDEFINED);


            }
            #endregion IfcDuctSilencerTypePredefinedType
            #region IfcVibrationIsolatorTypePredefinedType
            if (0 == VibrationIsolatorTypePredefinedEnum.Count)
            {
                VibrationIsolatorTypePredefinedEnum.Add("COMPRESSION", AecbFw.FwIfcVibrationIsolatorTypeEnumVal.kIfcCOMPRESSION);
                VibrationIsolatorTypePredefinedEnum.Add("SPRING", AecbFw.FwIfcVibrationIsolatorTypeEnumVal.kIfcSPRING);
                VibrationIsolatorTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcVibrationIsolatorTypeEnumVal.kIfcVIBRATIONISOLATORTYPEENUM_USERDEFINED);
                VibrationIsolatorTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcVibrationIsolatorTypeEnumVal.kIfcVIBRATIONISOLATORTYPEENUM_NOTDEFINED);


            }
            #endregion IfcVibrationIsolatorTypePredefinedType
            #region IfcFlowMeterTypePredefinedType
            if (0 == FlowMeterTypePredefinedEnum.Count)
            {
                // 2xx adds the electric and flow meters. The 4xx branch adds nothing, so a 4xx
                // fill holds only the six shared words.
                if (OpUtils.IsSchema2xx())
                {
                    FlowMeterTypePredefinedEnum.Add("ELECTRICMETER",AecbFw.FwIfcFlowMeterTypeEnumVal.kIfcELECTRICMETER);
                    FlowMeterTypePredefinedEnum.Add("FLOWMETER", AecbFw.FwIfcFlowMeterTypeEnumVal.kIfcFLOWMETER);
                }
                else if (OpUtils.IsSchema4xx())
                {
                    //Nothing in ifc4
                }
                FlowMeterTypePredefinedEnum.Add( "ENERGYMETER",AecbFw.FwIfcFlowMeterTypeEnumVal.kIfcENERGYMETER);
                FlowMeterTypePredefinedEnum.Add( "GASMETER", AecbFw.FwIfcFlowMeterTypeEnumVal.kIfcGASMETER);
                FlowMeterTypePredefinedEnum.Add( "OILMETER", AecbFw.FwIfcFlowMeterTypeEnumVal.kIfcOILMETER);
                FlowMeterTypePredefinedEnum.Add( "WATERMETER", AecbFw.FwIfcFlowMeterTypeEnumVal.kIfcWATERMETER);
                FlowMeterTypePredefinedEnum.Add( "USERDEFINED", AecbFw.FwIfcFlowMeterTypeEnumVal.kIfcFLOWMETERTYPEENUM_USERDEFINED);
                FlowMeterTypePredefinedEnum.Add( "NOTDEFINED", AecbFw.FwIfcFlowMeterTypeEnumVal.kIfcFLOWMETERTYPEENUM_NOTDEFINED);


            }
            #endregion IfcFlowMeterTypePredefinedType
            #region IfcElectricTimeControlTypePredefinedType
            if (0 == ElectricTimeControlTypePredefinedEnum.Count)
            {
                ElectricTimeControlTypePredefinedEnum.Add("TIMECLOCK",AecbFw.FwIfcElectricTimeControlTypeEnumVal.kIfcTIMECLOCK);
                ElectricTimeControlTypePredefinedEnum.Add("TIMEDELAY", AecbFw.FwIfcElectricTimeControlTypeEnumVal.kIfcTIMEDELAY);
                ElectricTimeControlTypePredefinedEnum.Add("RELAY", AecbFw.FwIfcElectricTimeControlTypeEnumVal.kIfcRELAY);
                ElectricTimeControlTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcElectricTimeControlTypeEnumVal.kIfcELECTRICTIMECONTROLTYPEENUM_USERDEFINED);
              	ElectricTimeControlTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcElectricTimeControlTypeEnumVal.kIfcELECTRICTIMECONTROLTYPEENUM_NOTDEFINED);


            }
            #endregion IfcElectricTimeControlTypePredefinedType
            #region IfcProtectiveDeviceTypePredefinedType
            if (0 == ProtectiveDeviceTypePredefinedEnum.Count)
            {
                // 2xx adds EARTHFAILUREDEVICE, while 4xx adds the two earth leakage and earthing
                // devices instead.
                if (OpUtils.IsSchema2xx())
                {
                    ProtectiveDeviceTypePredefinedEnum.Add("EARTHFAILUREDEVICE",AecbFw.FwIfcProtectiveDeviceTypeEnumVal.kIfcEARTHFAILUREDEVICE);
                }
                else if (OpUtils.IsSchema4xx())
                {
                    ProtectiveDeviceTypePredefinedEnum.Add("EARTHLEAKAGECIRCUITBREAKER", AecbFw.FwIfcProtectiveDeviceTypeEnumVal.kIfcEARTHLEAKAGECIRCUITBREAKER);
                    ProtectiveDeviceTypePredefinedEnum.Add("EARTHINGSWITCH", AecbFw.FwIfcProtectiveDeviceTypeEnumVal.kIfcEARTHINGSWITCH);
                }
                ProtectiveDeviceTypePredefinedEnum.Add("FUSEDISCONNECTOR", AecbFw.FwIfcProtectiveDeviceTypeEnumVal.kIfcFUSEDISCONNECTOR);
                ProtectiveDeviceTypePredefinedEnum.Add("CIRCUITBREAKER", AecbFw.FwIfcProtectiveDeviceTypeEnumVal.kIfcCIRCUITBREAKER);
                ProtectiveDeviceTypePredefinedEnum.Add("RESIDUALCURRENTCIRCUITBREAKER", AecbFw.FwIfcProtectiveDeviceTypeEnumVal.kIfcRESIDUALCURRENTCIRCUITBREAKER);
                ProtectiveDeviceTypePredefinedEnum.Add("RESIDUALCURRENTSWITCH", AecbFw.FwIfcProtectiveDeviceTypeEnumVal.kIfcRESIDUALCURRENTSWITCH);
                ProtectiveDeviceTypePredefinedEnum.Add("VARISTOR", AecbFw.FwIfcProtectiveDeviceTypeEnumVal.kIfcVARISTOR);
                ProtectiveDeviceTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcProtectiveDeviceTypeEnumVal.kIfcPROTECTIVEDEVICETYPEENUM_USERDEFINED);
                ProtectiveDeviceTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcProtectiveDeviceTypeEnumVal.kIfcPROTECTIVEDEVICETYPEENUM_NOTDEFINED);


            }
            #endregion IfcProtectiveDeviceTypePredefinedType
            #region IfcGasTerminalTypePredfinedType
            // The schema test is part of the fill condition, so under a non-2xx schema this table
            // stays empty; it is read only in the 2xx branch of mapStrToTypePreEnumVal. It is not
            // among the tables clearDictTypePredefinedEnum empties, so once filled it keeps its
            // words.
            if (0 == GasTerminalTypePredefinedEnum.Count && OpUtils.IsSchema2xx())
            {
                GasTerminalTypePredefinedEnum.Add("GASAPPLIANCE",AecbFw.FwIfcGasTerminalTypeEnumVal.kIfcGASAPPLIANCE);
                GasTerminalTypePredefinedEnum.Add("GASBOOSTER", AecbFw.FwIfcGasTerminalTypeEnumVal.kIfcGASBOOSTER);
                GasTerminalTypePredefinedEnum.Add( "GASBURNER",AecbFw.FwIfcGasTerminalTypeEnumVal.kIfcGASBURNER);
                GasTerminalTypePredefinedEnum.Add("USERDEFINED",AecbFw.FwIfcGasTerminalTypeEnumVal.kIfcGASTERMINALTYPEENUM_USERDEFINED);
                GasTerminalTypePredefinedEnum.Add( "NOTDEFINED",AecbFw.FwIfcGasTerminalTypeEnumVal.kIfcGASTERMINALTYPEENUM_NOTDEFINED);


            }
            #endregion IfcGasTerminalTypePredfinedType
            #region IfcLampTypePredefinedType
            if (0 == LampTypePredefinedEnum.Count)
            {
                // HALOGEN, LED and OLED are keys only after a 4xx fill. The other eight lamp words
                // exist under either schema.
                if (!OpUtils.IsSchema2xx() && OpUtils.IsSchema4xx())
                {
                    LampTypePredefinedEnum.Add("HALOGEN",AecbFw.FwIfcLampTypeEnumVal.kIfcLAMPTYPEENUM_HALOGEN);
                    LampTypePredefinedEnum.Add("LED",AecbFw.FwIfcLampTypeEnumVal.kIfcLAMPTYPEENUM_LED);
                    LampTypePredefinedEnum.Add("OLED",AecbFw.FwIfcLampTypeEnumVal.kIfcLAMPTYPEENUM_OLED);
                }
                LampTypePredefinedEnum.Add("COMPACTFLUORESCENT", AecbFw.FwIfcLampTypeEnumVal.kIfcLAMPTYPEENUM_COMPACTFLUORESCENT);
                LampTypePredefinedEnum.Add("FLUORESCENT",AecbFw.FwIfcLampTypeEnumVal.kIfcLAMPTYPEENUM_FLUORESCENT);
                LampTypePredefinedEnum.Add("HIGHPRESSUREMERCURY",AecbFw.FwIfcLampTypeEnumVal.kIfcLAMPTYPEENUM_HIGHPRESSUREMERCURY);
                LampTypePredefinedEnum.Add("HIGHPRESSURESODIUM",AecbFw.FwIfcLampTypeEnumVal.kIfcLAMPTYPEENUM_HIGHPRESSURESODIUM);
                LampTypePredefinedEnum.Add("METALHALIDE",AecbFw.FwIfcLampTypeEnumVal.kIfcLAMPTYPEENUM_METALHALIDE);
                LampTypePredefinedEnum.Add("TUNGSTENFILAMENT",AecbFw.FwIfcLampTypeEnumVal.kIfcLAMPTYPEENUM_TUNGSTENFILAMENT);
                LampTypePredefinedEnum.Add("USERDEFINED",AecbFw.FwIfcLampTypeEnumVal.kIfcLAMPTYPEENUM_USERDEFINED);
                LampTypePredefinedEnum.Add("NOTDEFINED",AecbFw.FwIfcLampTypeEnumVal.kIfcLAMPTYPEENUM_NOTDEFINED);


            }
            #endregion IfcLampTypePredefinedType
            #region IfcElectricApplianceTypePredefinedType
            if (0 == ElectricApplianceTypePredefinedEnum.Count)
            {
                // 2xx and 4xx add different appliance values; the table is filled again after an
                // export start empties it.
                if (OpUtils.IsSchema2xx())
                {
                    ElectricApplianceTypePredefinedEnum.Add("COMPUTER",AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcCOMPUTER);
                    ElectricApplianceTypePredefinedEnum.Add("DIRECTWATERHEATER",AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcDIRECTWATERHEATER);
                    ElectricApplianceTypePredefinedEnum.Add("ELECTRICHEATER", AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcELECTRICHEATER);
                    ElectricApplianceTypePredefinedEnum.Add( "FACSIMILE",AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcFACSIMILE);
                    ElectricApplianceTypePredefinedEnum.Add( "INDIRECTWATERHEATER",AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcINDIRECTWATERHEATER);
                    ElectricApplianceTypePredefinedEnum.Add( "PRINTER",AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcPRINTER);
                    ElectricApplianceTypePredefinedEnum.Add( "RADIANTHEATER",AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcRADIANTHEATER);
                    ElectricApplianceTypePredefinedEnum.Add( "SCANNER",AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcSCANNER);
                    ElectricApplianceTypePredefinedEnum.Add( "TELEPHONE",AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcTELEPHONE);
                    ElectricApplianceTypePredefinedEnum.Add( "TV",AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcTV);
                    ElectricApplianceTypePredefinedEnum.Add( "WATERHEATER",AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcWATERHEATER);
                    ElectricApplianceTypePredefinedEnum.Add("WATERCOOLER",AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcWATERCOOLER);
                }
                else if (OpUtils.IsSchema4xx())
                {
                    ElectricApplianceTypePredefinedEnum.Add("FREESTANDINGELECTRICHEATER",AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcFREESTANDINGELECTRICHEATER);
                    ElectricApplianceTypePredefinedEnum.Add("FREESTANDINGWATERHEATER",AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcFREESTANDINGWATERHEATER);
                    ElectricApplianceTypePredefinedEnum.Add("FREESTANDINGWATERCOOLER",AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcFREESTANDINGWATERCOOLER);
                    ElectricApplianceTypePredefinedEnum.Add("KITCHENMACHINE",AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcKITCHENMACHINE);
                }
                ElectricApplianceTypePredefinedEnum.Add("DISHWASHER", AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcDISHWASHER);
                ElectricApplianceTypePredefinedEnum.Add("ELECTRICCOOKER",AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcELECTRICCOOKER);
                ElectricApplianceTypePredefinedEnum.Add("FREESTANDINGFAN",AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcFREESTANDINGFAN);
                ElectricApplianceTypePredefinedEnum.Add("FREEZER",AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcFREEZER);
                ElectricApplianceTypePredefinedEnum.Add("FRIDGE_FREEZER",AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcFRIDGE_FREEZER);
                ElectricApplianceTypePredefinedEnum.Add("HANDDRYER",AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcHANDDRYER);
                ElectricApplianceTypePredefinedEnum.Add("MICROWAVE", AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcMICROWAVE);
                ElectricApplianceTypePredefinedEnum.Add("PHOTOCOPIER",AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcPHOTOCOPIER);
                ElectricApplianceTypePredefinedEnum.Add("REFRIGERATOR", AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcREFRIGERATOR);
                ElectricApplianceTypePredefinedEnum.Add("TUMBLEDRYER", AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcTUMBLEDRYER);
                ElectricApplianceTypePredefinedEnum.Add("VENDINGMACHINE", AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcVENDINGMACHINE);
                ElectricApplianceTypePredefinedEnum.Add("WASHINGMACHINE", AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcWASHINGMACHINE);
                ElectricApplianceTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcELECTRICAPPLIANCETYPEENUM_USERDEFINED);
                ElectricApplianceTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcElectricApplianceTypeEnumVal.kIfcELECTRICAPPLIANCETYPEENUM_NOTDEFINED);


            }
            #endregion IfcElectricApplianceTypePredefinedType
            #region IfcSanitaryTerminalTypePredefinedType
            if (0 == SanitaryTerminalTypePredefinedEnum.Count)
            {
                // Sanitary terminals have a fixed list of twelve words that is the same for every
                // schema.
                SanitaryTerminalTypePredefinedEnum.Add("BATH", AecbFw.FwIfcSanitaryTerminalTypeEnumVal.kIfcBATH);
                SanitaryTerminalTypePredefinedEnum.Add("BIDET", AecbFw.FwIfcSanitaryTerminalTypeEnumVal.kIfcBIDET);
                SanitaryTerminalTypePredefinedEnum.Add("CISTERN", AecbFw.FwIfcSanitaryTerminalTypeEnumVal.kIfcCISTERN);
                SanitaryTerminalTypePredefinedEnum.Add("SHOWER", AecbFw.FwIfcSanitaryTerminalTypeEnumVal.kIfcSHOWER);
                SanitaryTerminalTypePredefinedEnum.Add("SINK", AecbFw.FwIfcSanitaryTerminalTypeEnumVal.kIfcSANITARYTERMINALTYPEENUM_SINK);
                SanitaryTerminalTypePredefinedEnum.Add("SANITARYFOUNTAIN",AecbFw.FwIfcSanitaryTerminalTypeEnumVal.kIfcSANITARYFOUNTAIN);
                SanitaryTerminalTypePredefinedEnum.Add("TOILETPAN",AecbFw.FwIfcSanitaryTerminalTypeEnumVal.kIfcTOILETPAN);
                SanitaryTerminalTypePredefinedEnum.Add("URINAL",AecbFw.FwIfcSanitaryTerminalTypeEnumVal.kIfcURINAL);
                SanitaryTerminalTypePredefinedEnum.Add("WASHHANDBASIN",AecbFw.FwIfcSanitaryTerminalTypeEnumVal.kIfcWASHHANDBASIN);
                SanitaryTerminalTypePredefinedEnum.Add("WCSEAT", AecbFw.FwIfcSanitaryTerminalTypeEnumVal.kIfcWCSEAT);
                SanitaryTerminalTypePredefinedEnum.Add("USERDEFINED",AecbFw.FwIfcSanitaryTerminalTypeEnumVal.kIfcSANITARYTERMINALTYPEENUM_USERDEFINED);
                SanitaryTerminalTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcSanitaryTerminalTypeEnumVal.kIfcSANITARYTERMINALTYPEENUM_NOTDEFINED);


            }
            #endregion IfcSanitaryTerminalTypePredefinedType
            #region IfcSpaceHeaterTypePredefinedType
            // 2xx adds six radiator and heater kinds, while 4xx adds the single word RADIATOR.
            // Both schemas add CONVECTOR plus USERDEFINED and NOTDEFINED.
            if (0 == SpaceHeaterTypePredefinedEnum.Count)
            {
                if (OpUtils.IsSchema2xx())
                {
                    SpaceHeaterTypePredefinedEnum.Add("SECTIONALRADIATOR",AecbFw.FwIfcSpaceHeaterTypeEnumVal.kIfcSECTIONALRADIATOR);
                    SpaceHeaterTypePredefinedEnum.Add("PANELRADIATOR",AecbFw.FwIfcSpaceHeaterTypeEnumVal.kIfcPANELRADIATOR);
                    SpaceHeaterTypePredefinedEnum.Add("TUBULARRADIATOR",AecbFw.FwIfcSpaceHeaterTypeEnumVal.kIfcTUBULARRADIATOR);
                    SpaceHeaterTypePredefinedEnum.Add("BASEBOARDHEATER",AecbFw.FwIfcSpaceHeaterTypeEnumVal.kIfcBASEBOARDHEATER);
                    SpaceHeaterTypePredefinedEnum.Add("FINNEDTUBEUNIT",AecbFw.FwIfcSpaceHeaterTypeEnumVal.kIfcFINNEDTUBEUNIT);
                    SpaceHeaterTypePredefinedEnum.Add("UNITHEATER",AecbFw.FwIfcSpaceHeaterTypeEnumVal.kIfcUNITHEATER);
                }
                else if (OpUtils.IsSchema4xx())
                {
                    SpaceHeaterTypePredefinedEnum.Add("RADIATOR",AecbFw.FwIfcSpaceHeaterTypeEnumVal.kIfcRADIATOR);
                }
                SpaceHeaterTypePredefinedEnum.Add("CONVECTOR",AecbFw.FwIfcSpaceHeaterTypeEnumVal.kIfcCONVECTOR);
                SpaceHeaterTypePredefinedEnum.Add("USERDEFINED",AecbFw.FwIfcSpaceHeaterTypeEnumVal.kIfcSPACEHEATERTYPEENUM_USERDEFINED);
                SpaceHeaterTypePredefinedEnum.Add("NOTDEFINED",AecbFw.FwIfcSpaceHeaterTypeEnumVal.kIfcSPACEHEATERTYPEENUM_NOTDEFINED);


            }
            #endregion IfcSpaceHeaterTypePredefinedType
            #region IfcFireSuppressionTerminalTypePredefinedType
            if (0 == FireSuppressionTerminalTypePredefinedEnum.Count)
            {
                FireSuppressionTerminalTypePredefinedEnum.Add("BREECHINGINLET",AecbFw.FwIfcFireSuppressionTerminalTypeEnumVal.kIfcBREECHINGINLET);
                FireSuppressionTerminalTypePredefinedEnum.Add("FIREHYDRANT",AecbFw.FwIfcFireSuppressionTerminalTypeEnumVal.kIfcFIREHYDRANT);
                FireSuppressionTerminalTypePredefinedEnum.Add("HOSEREEL",AecbFw.FwIfcFireSuppressionTerminalTypeEnumVal.kIfcHOSEREEL);
                FireSuppressionTerminalTypePredefinedEnum.Add("SPRINKLER",AecbFw.FwIfcFireSuppressionTerminalTypeEnumVal.kIfcSPRINKLER);
                FireSuppressionTerminalTypePredefinedEnum.Add("SPRINKLERDEFLECTOR",AecbFw.FwIfcFireSuppressionTerminalTypeEnumVal.kIfcSPRINKLERDEFLECTOR);
                FireSuppressionTerminalTypePredefinedEnum.Add("USERDEFINED",AecbFw.FwIfcFireSuppressionTerminalTypeEnumVal.kIfcFIRESUPPRESSIONTERMINALTYPEENUM_USERDEFINED);
                FireSuppressionTerminalTypePredefinedEnum.Add("NOTDEFINED",AecbFw.FwIfcFireSuppressionTerminalTypeEnumVal.kIfcFIRESUPPRESSIONTERMINALTYPEENUM_NOTDEFINED);


            }
            #endregion IfcFireSuppressionTerminalTypePredefinedType
            #region IfcWasteTerminalTypePredefinedType
            if (0 == WasteTerminalTypePredefinedEnum.Count)
            {
                // The three interceptor kinds exist only after a 2xx fill, and the empty 4xx
                // branch adds nothing.
                if (OpUtils.IsSchema2xx())
                {
                    WasteTerminalTypePredefinedEnum.Add("GREASEINTERCEPTOR",AecbFw.FwIfcWasteTerminalTypeEnumVal.kIfcGREASEINTERCEPTOR);
                    WasteTerminalTypePredefinedEnum.Add("OILINTERCEPTOR",AecbFw.FwIfcWasteTerminalTypeEnumVal.kIfcOILINTERCEPTOR);
                    WasteTerminalTypePredefinedEnum.Add("PETROLINTERCEPTOR",AecbFw.FwIfcWasteTerminalTypeEnumVal.kIfcPETROLINTERCEPTOR);
                }
                else if (OpUtils.IsSchema4xx())
                {
                }
                WasteTerminalTypePredefinedEnum.Add("FLOORTRAP",AecbFw.FwIfcWasteTerminalTypeEnumVal.kIfcFLOORTRAP);
                WasteTerminalTypePredefinedEnum.Add("FLOORWASTE", AecbFw.FwIfcWasteTerminalTypeEnumVal.kIfcFLOORWASTE);
                WasteTerminalTypePredefinedEnum.Add("GULLYSUMP",AecbFw.FwIfcWasteTerminalTypeEnumVal.kIfcGULLYSUMP);
                WasteTerminalTypePredefinedEnum.Add("GULLYTRAP", AecbFw.FwIfcWasteTerminalTypeEnumVal.kIfcGULLYTRAP);
                WasteTerminalTypePredefinedEnum.Add("ROOFDRAIN", AecbFw.FwIfcWasteTerminalTypeEnumVal.kIfcROOFDRAIN);
                WasteTerminalTypePredefinedEnum.Add("WASTEDISPOSALUNIT", AecbFw.FwIfcWasteTerminalTypeEnumVal.kIfcWASTEDISPOSALUNIT);
                WasteTerminalTypePredefinedEnum.Add("WASTETRAP", AecbFw.FwIfcWasteTerminalTypeEnumVal.kIfcWASTETRAP);
                WasteTerminalTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcWasteTerminalTypeEnumVal.kIfcWASTETERMINALTYPEENUM_USERDEFINED);
                WasteTerminalTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcWasteTerminalTypeEnumVal.kIfcWASTETERMINALTYPEENUM_NOTDEFINED);


            }
            #endregion IfcWasteTerminalTypePredefinedType
            #region IfcValveTypePredefinedType
            // Valves have a fixed list of twenty-three words that is the same for every schema.
            if (0 == ValveTypePredefinedEnum.Count)
            {
                ValveTypePredefinedEnum.Add("AIRRELEASE", AecbFw.FwIfcValveTypeEnumVal.kIfcAIRRELEASE);
                ValveTypePredefinedEnum.Add("ANTIVACUUM", AecbFw.FwIfcValveTypeEnumVal.kIfcANTIVACUUM);
                ValveTypePredefinedEnum.Add("CHANGEOVER", AecbFw.FwIfcValveTypeEnumVal.kIfcCHANGEOVER);
                ValveTypePredefinedEnum.Add("CHECK", AecbFw.FwIfcValveTypeEnumVal.kIfcCHECK);
                ValveTypePredefinedEnum.Add("COMMISSIONING", AecbFw.FwIfcValveTypeEnumVal.kIfcVALVETYPEENUM_COMMISSIONING);
                ValveTypePredefinedEnum.Add("DIVERTING", AecbFw.FwIfcValveTypeEnumVal.kIfcDIVERTING);
                ValveTypePredefinedEnum.Add("DRAWOFFCOCK", AecbFw.FwIfcValveTypeEnumVal.kIfcDRAWOFFCOCK);
                ValveTypePredefinedEnum.Add("DOUBLECHECK", AecbFw.FwIfcValveTypeEnumVal.kIfcDOUBLECHECK);
                ValveTypePredefinedEnum.Add("DOUBLEREGULATING", AecbFw.FwIfcValveTypeEnumVal.kIfcDOUBLEREGULATING);
                ValveTypePredefinedEnum.Add("FAUCET", AecbFw.FwIfcValveTypeEnumVal.kIfcFAUCET);
                ValveTypePredefinedEnum.Add("FLUSHING", AecbFw.FwIfcValveTypeEnumVal.kIfcFLUSHING);
                ValveTypePredefinedEnum.Add("GASCOCK", AecbFw.FwIfcValveTypeEnumVal.kIfcGASCOCK);
                ValveTypePredefinedEnum.Add("GASTAP", AecbFw.FwIfcValveTypeEnumVal.kIfcGASTAP);
                ValveTypePredefinedEnum.Add("ISOLATING", AecbFw.FwIfcValveTypeEnumVal.kIfcISOLATING);
                ValveTypePredefinedEnum.Add("MIXING", AecbFw.FwIfcValveTypeEnumVal.kIfcMIXING);
                ValveTypePredefinedEnum.Add("PRESSUREREDUCING", AecbFw.FwIfcValveTypeEnumVal.kIfcPRESSUREREDUCING);
                ValveTypePredefinedEnum.Add("PRESSURERELIEF", AecbFw.FwIfcValveTypeEnumVal.kIfcPRESSURERELIEF);
                ValveTypePredefinedEnum.Add("REGULATING", AecbFw.FwIfcValveTypeEnumVal.kIfcREGULATING);
                ValveTypePredefinedEnum.Add("SAFETYCUTOFF", AecbFw.FwIfcValveTypeEnumVal.kIfcSAFETYCUTOFF);
                ValveTypePredefinedEnum.Add("STEAMTRAP", AecbFw.FwIfcValveTypeEnumVal.kIfcSTEAMTRAP);
                ValveTypePredefinedEnum.Add("STOPCOCK", AecbFw.FwIfcValveTypeEnumVal.kIfcSTOPCOCK);
                ValveTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcValveTypeEnumVal.kIfcVALVETYPEENUM_USERDEFINED);
                ValveTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcValveTypeEnumVal.kIfcVALVETYPEENUM_NOTDEFINED);


            }
            #endregion IfcValveTypePredefinedType
            #region IfcDamperTypePredefinedType
            if (0 == DamperTypePredefinedEnum.Count)
            {
                DamperTypePredefinedEnum.Add("CONTROLDAMPER", AecbFw.FwIfcDamperTypeEnumVal.kIfcCONTROLDAMPER);
                DamperTypePredefinedEnum.Add("FIREDAMPER", AecbFw.FwIfcDamperTypeEnumVal.kIfcFIREDAMPER);
                DamperTypePredefinedEnum.Add("SMOKEDAMPER", AecbFw.FwIfcDamperTypeEnumVal.kIfcSMOKEDAMPER);
                DamperTypePredefinedEnum.Add("FIRESMOKEDAMPER", AecbFw.FwIfcDamperTypeEnumVal.kIfcFIRESMOKEDAMPER);
                DamperTypePredefinedEnum.Add("BACKDRAFTDAMPER", AecbFw.FwIfcDamperTypeEnumVal.kIfcBACKDRAFTDAMPER);
                DamperTypePredefinedEnum.Add("RELIEFDAMPER", AecbFw.FwIfcDamperTypeEnumVal.kIfcRELIEFDAMPER);
                DamperTypePredefinedEnum.Add("BLASTDAMPER", AecbFw.FwIfcDamperTypeEnumVal.kIfcBLASTDAMPER);
                DamperTypePredefinedEnum.Add("GRAVITYDAMPER", AecbFw.FwIfcDamperTypeEnumVal.kIfcGRAVITYDAMPER);
                DamperTypePredefinedEnum.Add("GRAVITYRELIEFDAMPER", AecbFw.FwIfcDamperTypeEnumVal.kIfcGRAVITYRELIEFDAMPER);
                DamperTypePredefinedEnum.Add("BALANCINGDAMPER", AecbFw.FwIfcDamperTypeEnumVal.kIfcBALANCINGDAMPER);
                DamperTypePredefinedEnum.Add("FUMEHOODEXHAUST", AecbFw.FwIfcDamperTypeEnumVal.kIfcFUMEHOODEXHAUST);
                DamperTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcDamperTypeEnumVal.kIfcDAMPERTYPEENUM_USERDEFINED);
                DamperTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcDamperTypeEnumVal.kIfcDAMPERTYPEENUM_NOTDEFINED);


            }
            #endregion IfcDamperTypePredefinedType
            #region IfcElectricMotorTypePredefinedType
            if (0 == ElectricMotorTypePredefinedEnum.Count)
            {
                ElectricMotorTypePredefinedEnum.Add("DC", AecbFw.FwIfcElectricMotorTypeEnumVal.kIfcDC);
                ElectricMotorTypePredefinedEnum.Add("INDUCTION", AecbFw.FwIfcElectricMotorTypeEnumVal.kIfcINDUCTION);
                ElectricMotorTypePredefinedEnum.Add("POLYPHASE", AecbFw.FwIfcElectricMotorTypeEnumVal.kIfcPOLYPHASE);
                ElectricMotorTypePredefinedEnum.Add("RELUCTANCESYNCHRONOUS", AecbFw.FwIfcElectricMotorTypeEnumVal.kIfcRELUCTANCESYNCHRONOUS);
                ElectricMotorTypePredefinedEnum.Add("SYNCHRONOUS", AecbFw.FwIfcElectricMotorTypeEnumVal.kIfcSYNCHRONOUS);
                ElectricMotorTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcElectricMotorTypeEnumVal.kIfcELECTRICMOTORTYPEENUM_USERDEFINED);
                ElectricMotorTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcElectricMotorTypeEnumVal.kIfcELECTRICMOTORTYPEENUM_NOTDEFINED);


            }
            #endregion IfcElectricMotorTypePredefinedType
            #region IfcTransFormerTypePredefinedType
            if (0 == TransformerTypePredefinedEnum.Count)
            {
                TransformerTypePredefinedEnum.Add("CURRENT", AecbFw.FwIfcTransformerTypeEnumVal.kIfcTRANSFORMERTYPEENUM_CURRENT);
                TransformerTypePredefinedEnum.Add("FREQUENCY", AecbFw.FwIfcTransformerTypeEnumVal.kIfcFREQUENCY);
                TransformerTypePredefinedEnum.Add("VOLTAGE", AecbFw.FwIfcTransformerTypeEnumVal.kIfcVOLTAGE);
                TransformerTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcTransformerTypeEnumVal.kIfcTRANSFORMERTYPEENUM_USERDEFINED);
                TransformerTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcTransformerTypeEnumVal.kIfcTRANSFORMERTYPEENUM_NOTDEFINED);


            }
            #endregion IfcTransFormerTypePredefinedType
            #region IfcUnitaryEquipmentTypePredefinedType
            if (0 == UnitaryEquipmentTypePredefinedEnum.Count)
            {
                // DEHUMIDIFIER is a key only after a 4xx fill.
                if (!OpUtils.IsSchema2xx() && OpUtils.IsSchema4xx())
                {
                    UnitaryEquipmentTypePredefinedEnum.Add("DEHUMIDIFIER",AecbFw.FwIfcUnitaryEquipmentTypeEnumVal.kIfcDEHUMIDIFIER);
                }
                UnitaryEquipmentTypePredefinedEnum.Add("AIRHANDLER",AecbFw.FwIfcUnitaryEquipmentTypeEnumVal.kIfcAIRHANDLER);
                UnitaryEquipmentTypePredefinedEnum.Add("AIRCONDITIONINGUNIT",AecbFw.FwIfcUnitaryEquipmentTypeEnumVal.kIfcAIRCONDITIONINGUNIT);
                UnitaryEquipmentTypePredefinedEnum.Add("SPLITSYSTEM",AecbFw.FwIfcUnitaryEquipmentTypeEnumVal.kIfcSPLITSYSTEM);
                UnitaryEquipmentTypePredefinedEnum.Add("ROOFTOPUNIT",AecbFw.FwIfcUnitaryEquipmentTypeEnumVal.kIfcROOFTOPUNIT);
                UnitaryEquipmentTypePredefinedEnum.Add("USERDEFINED",AecbFw.FwIfcUnitaryEquipmentTypeEnumVal.kIfcUNITARYEQUIPMENTTYPEENUM_USERDEFINED);
                UnitaryEquipmentTypePredefinedEnum.Add("NOTDEFINED",AecbFw.FwIfcUnitaryEquipmentTypeEnumVal.kIfcUNITARYEQUIPMENTTYPEENUM_NOTDEFINED);


            }
            #endregion IfcUnitaryEquipmentTypePredefinedType
            #region IfcHumidifierTypePredefinedType
            if (0 == HumidifierTypePredefinedEnum.Count)
            {
                HumidifierTypePredefinedEnum.Add("STEAMINJECTION", AecbFw.FwIfcHumidifierTypeEnumVal.kIfcSTEAMINJECTION);
                HumidifierTypePredefinedEnum.Add("ADIABATICAIRWASHER", AecbFw.FwIfcHumidifierTypeEnumVal.kIfcADIABATICAIRWASHER);
                HumidifierTypePredefinedEnum.Add("ADIABATICPAN", AecbFw.FwIfcHumidifierTypeEnumVal.kIfcADIABATICPAN);
                HumidifierTypePredefinedEnum.Add("ADIABATICWETTEDELEMENT", AecbFw.FwIfcHumidifierTypeEnumVal.kIfcADIABATICWETTEDELEMENT);
                HumidifierTypePredefinedEnum.Add("ADIABATICATOMIZING", AecbFw.FwIfcHumidifierTypeEnumVal.kIfcADIABATICATOMIZING);
                HumidifierTypePredefinedEnum.Add("ADIABATICULTRASONIC", AecbFw.FwIfcHumidifierTypeEnumVal.kIfcADIABATICULTRASONIC);
                HumidifierTypePredefinedEnum.Add("ADIABATICRIGIDMEDIA", AecbFw.FwIfcHumidifierTypeEnumVal.kIfcADIABATICRIGIDMEDIA);
                HumidifierTypePredefinedEnum.Add("ADIABATICCOMPRESSEDAIRNOZZLE", AecbFw.FwIfcHumidifierTypeEnumVal.kIfcADIABATICCOMPRESSEDAIRNOZZLE);
                HumidifierTypePredefinedEnum.Add("ASSISTEDELECTRIC", AecbFw.FwIfcHumidifierTypeEnumVal.kIfcASSISTEDELECTRIC);
                HumidifierTypePredefinedEnum.Add("ASSISTEDNATURALGAS", AecbFw.FwIfcHumidifierTypeEnumVal.kIfcASSISTEDNATURALGAS);
                HumidifierTypePredefinedEnum.Add("ASSISTEDPROPANE", AecbFw.FwIfcHumidifierTypeEnumVal.kIfcASSISTEDPROPANE);
                HumidifierTypePredefinedEnum.Add("ASSISTEDBUTANE", AecbFw.FwIfcHumidifierTypeEnumVal.kIfcASSISTEDBUTANE);
                HumidifierTypePredefinedEnum.Add("ASSISTEDSTEAM", AecbFw.FwIfcHumidifierTypeEnumVal.kIfcASSISTEDSTEAM);
                HumidifierTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcHumidifierTypeEnumVal.kIfcHUMIDIFIERTYPEENUM_USERDEFINED);
                HumidifierTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcHumidifierTypeEnumVal.kIfcHUMIDIFIERTYPEENUM_NOTDEFINED);


            }
            #endregion IfcHumidifierTypePredefinedType
            #region IfcCoolingTowerTypePredefinedType
            if (0 == CoolingTowerTypePredefinedEnum.Count)
            {
                CoolingTowerTypePredefinedEnum.Add("NATURALDRAFT", AecbFw.FwIfcCoolingTowerTypeEnumVal.kIfcNATURALDRAFT);
                CoolingTowerTypePredefinedEnum.Add("MECHANICALINDUCEDDRAFT", AecbFw.FwIfcCoolingTowerTypeEnumVal.kIfcMECHANICALINDUCEDDRAFT);
                CoolingTowerTypePredefinedEnum.Add("MECHANICALFORCEDDRAFT", AecbFw.FwIfcCoolingTowerTypeEnumVal.kIfcMECHANICALFORCEDDRAFT);
                CoolingTowerTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcCoolingTowerTypeEnumVal.kIfcCOOLINGTOWERTYPEENUM_USERDEFINED);
                CoolingTowerTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcCoolingTowerTypeEnumVal.kIfcCOOLINGTOWERTYPEENUM_NOTDEFINED);


            }
            #endregion IfcCoolingTowerTypePredefinedType
            #region IfcHeatExchangerTypePredefinedType
            if (0 == HeatExchangerTypePredefinedEnum.Count)
            {
                HeatExchangerTypePredefinedEnum.Add("PLATE", AecbFw.FwIfcHeatExchangerTypeEnumVal.kIfcHEATEXCHANGERTYPEENUM_PLATE);
                HeatExchangerTypePredefinedEnum.Add("SHELLANDTUBE", AecbFw.FwIfcHeatExchangerTypeEnumVal.kIfcSHELLANDTUBE);
                HeatExchangerTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcHeatExchangerTypeEnumVal.kIfcHEATEXCHANGERTYPEENUM_USERDEFINED);
                HeatExchangerTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcHeatExchangerTypeEnumVal.kIfcHEATEXCHANGERTYPEENUM_NOTDEFINED);


            }
            #endregion IfcHeatExchangerTypePredefinedType
            #region IfcBoilerTypePredefinedType
            if (0 == BoilerTypePredefinedEnum.Count)
            {
                BoilerTypePredefinedEnum.Add("WATER", AecbFw.FwIfcBoilerTypeEnumVal.kIfcWATER);
                BoilerTypePredefinedEnum.Add("STEAM", AecbFw.FwIfcBoilerTypeEnumVal.kIfcSTEAM);
                BoilerTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcBoilerTypeEnumVal.kIfcBOILERTYPEENUM_USERDEFINED);
                BoilerTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcBoilerTypeEnumVal.kIfcBOILERTYPEENUM_NOTDEFINED);


            }
            #endregion IfcBoilerTypePredefinedType
            #region IfcChillerTypePredefinedType
            if (0 == ChillerTypePredefinedEnum.Count)
            {
                ChillerTypePredefinedEnum.Add("AIRCOOLED", AecbFw.FwIfcChillerTypeEnumVal.kIfcCHILLERTYPEENUM_AIRCOOLED);
                ChillerTypePredefinedEnum.Add("WATERCOOLED", AecbFw.FwIfcChillerTypeEnumVal.kIfcCHILLERTYPEENUM_WATERCOOLED);
                ChillerTypePredefinedEnum.Add("HEATRECOVERY", AecbFw.FwIfcChillerTypeEnumVal.kIfcHEATRECOVERY);
                ChillerTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcChillerTypeEnumVal.kIfcCHILLERTYPEENUM_USERDEFINED);
                ChillerTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcChillerTypeEnumVal.kIfcCHILLERTYPEENUM_NOTDEFINED);


            }
            #endregion IfcChillerTypePredefinedType
            #region IfcCondenserTypePredefinedType
            if (0 == CondenserTypePredefinedEnum.Count)
            {
                // The plain WATERCOOLED key exists only after a 4xx fill. The four more specific
                // water-cooled words exist under every schema.
                if (!OpUtils.IsSchema2xx() && OpUtils.IsSchema4xx())
                {
                    CondenserTypePredefinedEnum.Add("WATERCOOLED", AecbFw.FwIfcCondenserTypeEnumVal.kIfcWATERCOOLED);
                }
                CondenserTypePredefinedEnum.Add("WATERCOOLEDSHELLTUBE", AecbFw.FwIfcCondenserTypeEnumVal.kIfcWATERCOOLEDSHELLTUBE);
                CondenserTypePredefinedEnum.Add("WATERCOOLEDSHELLCOIL", AecbFw.FwIfcCondenserTypeEnumVal.kIfcWATERCOOLEDSHELLCOIL);
                CondenserTypePredefinedEnum.Add("WATERCOOLEDTUBEINTUBE", AecbFw.FwIfcCondenserTypeEnumVal.kIfcWATERCOOLEDTUBEINTUBE);
                CondenserTypePredefinedEnum.Add("WATERCOOLEDBRAZEDPLATE", AecbFw.FwIfcCondenserTypeEnumVal.kIfcWATERCOOLEDBRAZEDPLATE);
                CondenserTypePredefinedEnum.Add("AIRCOOLED", AecbFw.FwIfcCondenserTypeEnumVal.kIfcCONDENSERTYPEENUM_AIRCOOLED);
                CondenserTypePredefinedEnum.Add("EVAPORATIVECOOLED",AecbFw.FwIfcCondenserTypeEnumVal.kIfcEVAPORATIVECOOLED);
                CondenserTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcCondenserTypeEnumVal.kIfcCONDENSERTYPEENUM_USERDEFINED);
                CondenserTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcCondenserTypeEnumVal.kIfcCONDENSERTYPEENUM_NOTDEFINED);


            }
            #endregion IfcCondenserTypePredefinedType
            #region IfcElectricGeneratorTypePredefinedType
            if (0 == ElectricGeneratorTypePredefinedEnum.Count)
            {
                // After a 2xx fill, only USERDEFINED and NOTDEFINED are keys for electric
                // generators.
                if (!OpUtils.IsSchema2xx() && OpUtils.IsSchema4xx())
                {
                    ElectricGeneratorTypePredefinedEnum.Add("CHP",AecbFw.FwIfcElectricGeneratorTypeEnumVal.kIfcCHP);
                    ElectricGeneratorTypePredefinedEnum.Add("ENGINEGENERATOR",AecbFw.FwIfcElectricGeneratorTypeEnumVal.kIfcENGINEGENERATOR);
                    ElectricGeneratorTypePredefinedEnum.Add("STANDALONE",AecbFw.FwIfcElectricGeneratorTypeEnumVal.kIfcSTANDALONE);
                }
                ElectricGeneratorTypePredefinedEnum.Add("USERDEFINED",AecbFw.FwIfcElectricGeneratorTypeEnumVal.kIfcELECTRICGENERATORTYPEENUM_USERDEFINED);
                ElectricGeneratorTypePredefinedEnum.Add("NOTDEFINED",AecbFw.FwIfcElectricGeneratorTypeEnumVal.kIfcELECTRICGENERATORTYPEENUM_NOTDEFINED);


            }
            #endregion IfcElectricGeneratorTypePredefinedType
            #region IfcCoilTypePredefinedType
            if (0 == CoilTypePredefinedEnum.Count)
            {
                // HYDRONICCOIL is a key only after a 4xx fill.
                if (!OpUtils.IsSchema2xx() && OpUtils.IsSchema4xx())
                {
                    CoilTypePredefinedEnum.Add("HYDRONICCOIL",AecbFw.FwIfcCoilTypeEnumVal.kIfcHYDRONICCOIL);
                }
                CoilTypePredefinedEnum.Add("DXCOOLINGCOIL",AecbFw.FwIfcCoilTypeEnumVal.kIfcDXCOOLINGCOIL);
                CoilTypePredefinedEnum.Add("WATERCOOLINGCOIL",AecbFw.FwIfcCoilTypeEnumVal.kIfcWATERCOOLINGCOIL);
                CoilTypePredefinedEnum.Add("STEAMHEATINGCOIL",AecbFw.FwIfcCoilTypeEnumVal.kIfcSTEAMHEATINGCOIL);
                CoilTypePredefinedEnum.Add("WATERHEATINGCOIL",AecbFw.FwIfcCoilTypeEnumVal.kIfcWATERHEATINGCOIL);
                CoilTypePredefinedEnum.Add("ELECTRICHEATINGCOIL",AecbFw.FwIfcCoilTypeEnumVal.kIfcELECTRICHEATINGCOIL);
                CoilTypePredefinedEnum.Add("GASHEATINGCOIL",AecbFw.FwIfcCoilTypeEnumVal.kIfcGASHEATINGCOIL);
                CoilTypePredefinedEnum.Add("USERDEFINED",AecbFw.FwIfcCoilTypeEnumVal.kIfcCOILTYPEENUM_USERDEFINED);
                CoilTypePredefinedEnum.Add("NOTDEFINED",AecbFw.FwIfcCoilTypeEnumVal.kIfcCOILTYPEENUM_NOTDEFINED);


            }
            #endregion IfcCoilTypePredefinedType
            #region IfcPumpTypePredefinedType
            if (0 == PumpTypePredefinedEnum.Count)
            {
                // The submersible and sump pumps are keys only after a 4xx fill.
                if (!OpUtils.IsSchema2xx() && OpUtils.IsSchema4xx())
                {
                    PumpTypePredefinedEnum.Add("SUBMERSIBLEPUMP",AecbFw.FwIfcPumpTypeEnumVal.kIfcSUBMERSIBLEPUMP);
                    PumpTypePredefinedEnum.Add("SUMPPUMP",AecbFw.FwIfcPumpTypeEnumVal.kIfcSUMPPUMP);
                }
                PumpTypePredefinedEnum.Add("CIRCULATOR",AecbFw.FwIfcPumpTypeEnumVal.kIfcCIRCULATOR);
                PumpTypePredefinedEnum.Add("ENDSUCTION",AecbFw.FwIfcPumpTypeEnumVal.kIfcENDSUCTION);
                PumpTypePredefinedEnum.Add("SPLITCASE",AecbFw.FwIfcPumpTypeEnumVal.kIfcSPLITCASE);
                PumpTypePredefinedEnum.Add("VERTICALINLINE", AecbFw.FwIfcPumpTypeEnumVal.kIfcVERTICALINLINE);
                PumpTypePredefinedEnum.Add("VERTICALTURBINE",AecbFw.FwIfcPumpTypeEnumVal.kIfcVERTICALTURBINE);
                PumpTypePredefinedEnum.Add("USERDEFINED",AecbFw.FwIfcPumpTypeEnumVal.kIfcPUMPTYPEENUM_USERDEFINED);
                PumpTypePredefinedEnum.Add("NOTDEFINED",AecbFw.FwIfcPumpTypeEnumVal.kIfcPUMPTYPEENUM_NOTDEFINED);


            }
            #endregion IfcPumpTypePredefinedType
            #region IfcFanTypePredefinedType
            if (0 == FanTypePredefinedEnum.Count)
            {
               FanTypePredefinedEnum.Add("CENTRIFUGALFORWARDCURVED",AecbFw.FwIfcFanTypeEnumVal.kIfcCENTRIFUGALFORWARDCURVED);
                FanTypePredefinedEnum.Add("CENTRIFUGALRADIAL",AecbFw.FwIfcFanTypeEnumVal.kIfcCENTRIFUGALRADIAL);
                FanTypePredefinedEnum.Add("CENTRIFUGALBACKWARDINCLINEDCURVED",AecbFw.FwIfcFanTypeEnumVal.kIfcCENTRIFUGALBACKWARDINCLINEDCURVED);
                FanTypePredefinedEnum.Add("CENTRIFUGALAIRFOIL", AecbFw.FwIfcFanTypeEnumVal.kIfcCENTRIFUGALAIRFOIL);
                FanTypePredefinedEnum.Add("TUBEAXIAL", AecbFw.FwIfcFanTypeEnumVal.kIfcTUBEAXIAL);
                FanTypePredefinedEnum.Add("VANEAXIAL",AecbFw.FwIfcFanTypeEnumVal.kIfcVANEAXIAL);
                FanTypePredefinedEnum.Add("PROPELLORAXIAL",AecbFw.FwIfcFanTypeEnumVal.kIfcPROPELLORAXIAL);
                FanTypePredefinedEnum.Add("USERDEFINED",AecbFw.FwIfcFanTypeEnumVal.kIfcFANTYPEENUM_USERDEFINED);
                FanTypePredefinedEnum.Add("NOTDEFINED",AecbFw.FwIfcFanTypeEnumVal.kIfcFANTYPEENUM_NOTDEFINED);


            }
            #endregion IfcFanTypePredefinedType
            #region IfcElectricFlowStorageDeviceTypePredefinedType
            if (0 == ElectricFlowStorageDeviceTypePredefinedEnum.Count)
            {
               ElectricFlowStorageDeviceTypePredefinedEnum.Add("BATTERY",AecbFw.FwIfcElectricFlowStorageDeviceTypeEnumVal.kIfcBATTERY);
                ElectricFlowStorageDeviceTypePredefinedEnum.Add("CAPACITORBANK",AecbFw.FwIfcElectricFlowStorageDeviceTypeEnumVal.kIfcCAPACITORBANK);
                ElectricFlowStorageDeviceTypePredefinedEnum.Add("HARMONICFILTER",AecbFw.FwIfcElectricFlowStorageDeviceTypeEnumVal.kIfcHARMONICFILTER);
                ElectricFlowStorageDeviceTypePredefinedEnum.Add("INDUCTORBANK",AecbFw.FwIfcElectricFlowStorageDeviceTypeEnumVal.kIfcINDUCTORBANK);
                ElectricFlowStorageDeviceTypePredefinedEnum.Add("UPS",AecbFw.FwIfcElectricFlowStorageDeviceTypeEnumVal.kIfcUPS);
                ElectricFlowStorageDeviceTypePredefinedEnum.Add("USERDEFINED",AecbFw.FwIfcElectricFlowStorageDeviceTypeEnumVal.kIfcELECTRICFLOWSTORAGEDEVICETYPEENUM_USERDEFINED);
                ElectricFlowStorageDeviceTypePredefinedEnum.Add("NOTDEFINED",AecbFw.FwIfcElectricFlowStorageDeviceTypeEnumVal.kIfcELECTRICFLOWSTORAGEDEVICETYPEENUM_NOTDEFINED);


            }
            #endregion IfcElectricFlowStorageDeviceTypePredefinedType
            #region IfcTankTypePredefinedType
            if (0 == TankTypePredefinedEnum.Count)
            {
                // 2xx adds PREFORMED and SECTIONAL, while 4xx adds five other tank kinds. Four
                // words are shared.
                if (OpUtils.IsSchema2xx())
                {
                    TankTypePredefinedEnum.Add("PREFORMED",AecbFw.FwIfcTankTypeEnumVal.kIfcPREFORMED);
                    TankTypePredefinedEnum.Add("SECTIONAL",AecbFw.FwIfcTankTypeEnumVal.kIfcSECTIONAL);
                }
                else if (OpUtils.IsSchema4xx())
                {
                    TankTypePredefinedEnum.Add("BASIN",AecbFw.FwIfcTankTypeEnumVal.kIfcBASIN);
                    TankTypePredefinedEnum.Add("BREAKPRESSURE",AecbFw.FwIfcTankTypeEnumVal.kIfcBREAKPRESSURE);
                    TankTypePredefinedEnum.Add("FEEDANDEXPANSION",AecbFw.FwIfcTankTypeEnumVal.kIfcFEEDANDEXPANSION);
                    TankTypePredefinedEnum.Add("STORAGE",AecbFw.FwIfcTankTypeEnumVal.kIfcSTORAGE);
                    TankTypePredefinedEnum.Add("VESSEL",AecbFw.FwIfcTankTypeEnumVal.kIfcVESSEL);
                }
                TankTypePredefinedEnum.Add("EXPANSION",AecbFw.FwIfcTankTypeEnumVal.kIfcEXPANSION);
                TankTypePredefinedEnum.Add("PRESSUREVESSEL",AecbFw.FwIfcTankTypeEnumVal.kIfcPRESSUREVESSEL);
                TankTypePredefinedEnum.Add("USERDEFINED",AecbFw.FwIfcTankTypeEnumVal.kIfcTANKTYPEENUM_USERDEFINED);
                TankTypePredefinedEnum.Add("NOTDEFINED",AecbFw.FwIfcTankTypeEnumVal.kIfcTANKTYPEENUM_NOTDEFINED);


            }
            #endregion IfcTankTypePredefinedType
            #region IfcAlarmTypePredefinedType
            if (0 == AlarmTypePredefinedEnum.Count)
            {
                AlarmTypePredefinedEnum.Add("BELL",AecbFw.FwIfcAlarmTypeEnumVal.kIfcBELL);
                AlarmTypePredefinedEnum.Add("BREAKGLASSBUTTON",AecbFw.FwIfcAlarmTypeEnumVal.kIfcBREAKGLASSBUTTON);
                AlarmTypePredefinedEnum.Add("LIGHT",AecbFw.FwIfcAlarmTypeEnumVal.kIfcLIGHT);
                AlarmTypePredefinedEnum.Add("MANUALPULLBOX",AecbFw.FwIfcAlarmTypeEnumVal.kIfcMANUALPULLBOX);
                AlarmTypePredefinedEnum.Add("SIREN",AecbFw.FwIfcAlarmTypeEnumVal.kIfcSIREN);
                AlarmTypePredefinedEnum.Add("WHISTLE",AecbFw.FwIfcAlarmTypeEnumVal.kIfcWHISTLE);
                AlarmTypePredefinedEnum.Add("USERDEFINED",AecbFw.FwIfcAlarmTypeEnumVal.kIfcALARMTYPEENUM_USERDEFINED);
                AlarmTypePredefinedEnum.Add("NOTDEFINED",AecbFw.FwIfcAlarmTypeEnumVal.kIfcALARMTYPEENUM_NOTDEFINED);


            }
            #endregion IfcAlarmTypePredefinedType
            #region IfcFilterTypePredefinedType
            if (0 == FilterTypePredefinedEnum.Count)
            {
                // COMPRESSEDAIRFILTER is a key only after a 4xx fill.
                if (!OpUtils.IsSchema2xx() && OpUtils.IsSchema4xx())
                {
                    FilterTypePredefinedEnum.Add("COMPRESSEDAIRFILTER",AecbFw.FwIfcFilterTypeEnumVal.kIfcCOMPRESSEDAIRFILTER);
                }
                FilterTypePredefinedEnum.Add("AIRPARTICLEFILTER",AecbFw.FwIfcFilterTypeEnumVal.kIfcAIRPARTICLEFILTER);
                FilterTypePredefinedEnum.Add("ODORFILTER",AecbFw.FwIfcFilterTypeEnumVal.kIfcODORFILTER);
                FilterTypePredefinedEnum.Add("OILFILTER",AecbFw.FwIfcFilterTypeEnumVal.kIfcOILFILTER);
                FilterTypePredefinedEnum.Add("STRAINER",AecbFw.FwIfcFilterTypeEnumVal.kIfcSTRAINER);
                FilterTypePredefinedEnum.Add("WATERFILTER",AecbFw.FwIfcFilterTypeEnumVal.kIfcWATERFILTER);
                FilterTypePredefinedEnum.Add("USERDEFINED",AecbFw.FwIfcFilterTypeEnumVal.kIfcFILTERTYPEENUM_USERDEFINED);
                FilterTypePredefinedEnum.Add("NOTDEFINED",AecbFw.FwIfcFilterTypeEnumVal.kIfcFILTERTYPEENUM_NOTDEFINED);


            }
            #endregion IfcFilterTypePredefinedType
            #region IfcFlowInstrumentTypePredefinedType
            if (0 == FlowInstrumentTypePredefinedEnum.Count)
            {
                FlowInstrumentTypePredefinedEnum.Add("PRESSUREGAUGE",AecbFw.FwIfcFlowInstrumentTypeEnumVal.kIfcPRESSUREGAUGE);
                FlowInstrumentTypePredefinedEnum.Add("THERMOMETER",AecbFw.FwIfcFlowInstrumentTypeEnumVal.kIfcTHERMOMETER);
                FlowInstrumentTypePredefinedEnum.Add("AMMETER",AecbFw.FwIfcFlowInstrumentTypeEnumVal.kIfcAMMETER);
                FlowInstrumentTypePredefinedEnum.Add("FREQUENCYMETER",AecbFw.FwIfcFlowInstrumentTypeEnumVal.kIfcFREQUENCYMETER);
                FlowInstrumentTypePredefinedEnum.Add("POWERFACTORMETER",AecbFw.FwIfcFlowInstrumentTypeEnumVal.kIfcPOWERFACTORMETER);
                FlowInstrumentTypePredefinedEnum.Add("PHASEANGLEMETER",AecbFw.FwIfcFlowInstrumentTypeEnumVal.kIfcPHASEANGLEMETER);
                FlowInstrumentTypePredefinedEnum.Add("VOLTMETER_PEAK",AecbFw.FwIfcFlowInstrumentTypeEnumVal.kIfcVOLTMETER_PEAK);
                FlowInstrumentTypePredefinedEnum.Add("VOLTMETER_RMS",AecbFw.FwIfcFlowInstrumentTypeEnumVal.kIfcVOLTMETER_RMS);
                FlowInstrumentTypePredefinedEnum.Add("USERDEFINED",AecbFw.FwIfcFlowInstrumentTypeEnumVal.kIfcFLOWINSTRUMENTTYPEENUM_USERDEFINED);
                FlowInstrumentTypePredefinedEnum.Add("NOTDEFINED",AecbFw.FwIfcFlowInstrumentTypeEnumVal.kIfcFLOWINSTRUMENTTYPEENUM_NOTDEFINED);


            }
            #endregion IfcFlowInstrumentTypePredefinedType
            #region IfcTransportElementTypePredefinedType
            if (0 == TransportElementTypePredefinedEnum.Count)
            {
                // CRANEWAY and LIFTINGGEAR are keys only after a 4xx fill.
                if (!OpUtils.IsSchema2xx() && OpUtils.IsSchema4xx())
                {
                    TransportElementTypePredefinedEnum.Add("CRANEWAY",AecbFw.FwIfcTransportElementTypeEnumVal.kIfcCRANEWAY);
                    TransportElementTypePredefinedEnum.Add("LIFTINGGEAR",AecbFw.FwIfcTransportElementTypeEnumVal.kIfcLIFTINGGEAR);
                }
                TransportElementTypePredefinedEnum.Add("ELEVATOR",AecbFw.FwIfcTransportElementTypeEnumVal.kIfcELEVATOR);
                TransportElementTypePredefinedEnum.Add("ESCALATOR",AecbFw.FwIfcTransportElementTypeEnumVal.kIfcESCALATOR);
                TransportElementTypePredefinedEnum.Add("MOVINGWALKWAY",AecbFw.FwIfcTransportElementTypeEnumVal.kIfcMOVINGWALKWAY);
                TransportElementTypePredefinedEnum.Add("USERDEFINED",AecbFw.FwIfcTransportElementTypeEnumVal.kIfcTRANSPORTELEMENTTYPEENUM_USERDEFINED);
                TransportElementTypePredefinedEnum.Add("NOTDEFINED",AecbFw.FwIfcTransportElementTypeEnumVal.kIfcTRANSPORTELEMENTTYPEENUM_NOTDEFINED);


            }
            #endregion IfcTransportElementTypePredefinedType
            #region IfcElectricHeaterTypePredefinedType
            // Like the gas terminal table, this one is filled only under 2xx and is left out of
            // clearDictTypePredefinedEnum.
            if (0 == ElectricHeaterTypePredefinedEnum.Count && OpUtils.IsSchema2xx())
            {
                ElectricHeaterTypePredefinedEnum.Add("ELECTRICPOINTHEATER",AecbFw.FwIfcElectricHeaterTypeEnumVal.kIfcELECTRICPOINTHEATER);
                ElectricHeaterTypePredefinedEnum.Add("ELECTRICCABLEHEATER", AecbFw.FwIfcElectricHeaterTypeEnumVal.kIfcELECTRICCABLEHEATER);
                ElectricHeaterTypePredefinedEnum.Add("ELECTRICMATHEATER", AecbFw.FwIfcElectricHeaterTypeEnumVal.kIfcELECTRICMATHEATER);
                ElectricHeaterTypePredefinedEnum.Add("USERDEFINED",AecbFw.FwIfcElectricHeaterTypeEnumVal.kIfcELECTRICHEATERTYPEENUM_USERDEFINED);
                ElectricHeaterTypePredefinedEnum.Add("NOTDEFINED",AecbFw.FwIfcElectricHeaterTypeEnumVal.kIfcELECTRICHEATERTYPEENUM_NOTDEFINED);


            }
            #endregion IfcElectricHeaterTypePredefinedType
            #region IfcBuildingElementProxyTypePredefinedType
            if (0 == BuildingElementProxyTypePredefinedEnum.Count)
            {
                // The four 4xx-only proxy words are added only after a 4xx fill. The NOTDEFINED
                // entry below matches the value the proxy fallback stores.
                if (!OpUtils.IsSchema2xx() && OpUtils.IsSchema4xx())
                {
                    BuildingElementProxyTypePredefinedEnum.Add("COMPLEX", AecbFw.FwIfcBuildingElementProxyTypeEnumVal.kIfcCOMPLEX);
                    BuildingElementProxyTypePredefinedEnum.Add("ELEMENT", AecbFw.FwIfcBuildingElementProxyTypeEnumVal.kIfcELEMENT);
                    BuildingElementProxyTypePredefinedEnum.Add("PARTIAL", AecbFw.FwIfcBuildingElementProxyTypeEnumVal.kIfcPARTIAL);
                    BuildingElementProxyTypePredefinedEnum.Add("PROVISIONFORVOID", AecbFw.FwIfcBuildingElementProxyTypeEnumVal.kIfcPROVISIONFORVOID);
                }
                BuildingElementProxyTypePredefinedEnum.Add("USERDEFINED", AecbFw.FwIfcBuildingElementProxyTypeEnumVal.kIfcBUILDINGELEMENTPROXYTYPEENUM_USERDEFINED);
                BuildingElementProxyTypePredefinedEnum.Add("NOTDEFINED", AecbFw.FwIfcBuildingElementProxyTypeEnumVal.kIfcBUILDINGELEMENTPROXYTYPEENUM_NOTDEFINED);


            }
            #endregion IfcBuildingElementProxyTypePredefinedType

        }

        /// <summary>
        /// Empties the tables whose keys depend on the schema, so that the next construction fills
        /// them under the schema of its export. Called when an export starts.
        /// </summary>
        static internal void clearDictTypePredefinedEnum()
        {
            // Exactly the twenty-two tables whose contents branch on the schema inside their fill
            // block are emptied. Tables with a fixed word list keep their entries across exports.
            // The gas terminal and electric heater tables are not in this list.
            PipeSegmentTypePredefinedEnum.Clear();
            LightFixtureTypePredefinedEnum.Clear();
            OutletTypePredefinedEnum.Clear();
            SensorTypePredefinedEnum.Clear();
            SwitchingDeviceTypePredefinedEnum.Clear();
            AirTerminalTypePredefinedEnum.Clear();
            EvaporatorTypePredefinedEnum.Clear();
            FlowMeterTypePredefinedEnum.Clear();
            ProtectiveDeviceTypePredefinedEnum.Clear();
            LampTypePredefinedEnum.Clear();
            ElectricApplianceTypePredefinedEnum.Clear();
            SpaceHeaterTypePredefinedEnum.Clear();
            WasteTerminalTypePredefinedEnum.Clear();
            UnitaryEquipmentTypePredefinedEnum.Clear();
            CondenserTypePredefinedEnum.Clear();
            ElectricGeneratorTypePredefinedEnum.Clear();
            CoilTypePredefinedEnum.Clear();
            PumpTypePredefinedEnum.Clear();
            TankTypePredefinedEnum.Clear();
            FilterTypePredefinedEnum.Clear();
            TransportElementTypePredefinedEnum.Clear();
            BuildingElementProxyTypePredefinedEnum.Clear();
        }
        #endregion Prepare Dict Table

        #region Virtual Method
        /// <summary>
        /// Subclasses override this to supply the text written to a distribution point whose
        /// function word is USERDEFINED. The default returns PartSubType, which may be empty.
        /// </summary>
        protected virtual string getUserDefinedFunctionOpt()
        {
            return PartSubType;
        }
        #endregion Virtual Method

        #region PiriorateMap
        /// <summary>
        /// Splits DistributionPointProp at the first ']' into a keyword, taken from index 1 up to
        /// the bracket, and a value, taken from after the bracket. It then sets the distribution
        /// point's function from them. Example: "[DistributionPointFunction]SWITCHBOARD" has ']' at
        /// index 26, so the keyword is Substring(1, 25) = "DistributionPointFunction" and the value
        /// is Substring(27) = "SWITCHBOARD", giving kSWITCHBOARD.
        /// </summary>
        private void mapStrToObjEntProperty(string strProp, AecbFw.FwElectricDistributionPoint distributionPoint) {

            int nClosePos = DistributionPointProp.IndexOf(']');
            string strKeyWord = DistributionPointProp.Substring(1, nClosePos-1);
            string strValueString = DistributionPointProp.Substring(nClosePos + 1);
            
            // Keyword and value are compared with string.Equals, which is ordinal and
            // case-sensitive, so "switchboard" in lower case is not recognised.
            if (strKeyWord.Equals("DistributionPointFunction")) {
              // A value that matches none of the ten words below leaves kNOTDEFINED, and that
              // value is still written to the distribution point.
              AecbFw.enumElectricDistributionPointFunction enumVal = AecbFw.enumElectricDistributionPointFunction.kNOTDEFINED;
                if (strValueString.Equals("ALARMPANEL")) {
                     enumVal = AecbFw.enumElectricDistributionPointFunction.kALARMPANEL;
                } else if (strValueString.Equals("CONSUMERUNIT")) {
                    enumVal = AecbFw.enumElectricDistributionPointFunction.kCONSUMERUNIT;
                } else if (strValueString.Equals("CONTROLPANEL")) {
                    enumVal =AecbFw.enumElectricDistributionPointFunction.kCONTROLPANEL;
                } else if (strValueString.Equals("DISTRIBUTIONBOARD")) {
                    enumVal = AecbFw.enumElectricDistributionPointFunction.kDISTRIBUTIONBOARD;
                } else if (strValueString.Equals("GASDETECTORPANEL")) {
                    enumVal = AecbFw.enumElectricDistributionPointFunction.kGASDETECTORPANEL;
                } else if (strValueString.Equals("INDICATORPANEL")) {
                    enumVal = AecbFw.enumElectricDistributionPointFunction.kINDICATORPANEL;
                } else if (strValueString.Equals("MIMICPANEL")) {
                    enumVal = AecbFw.enumElectricDistributionPointFunction.kMIMICPANEL;
                } else if (strValueString.Equals("MOTORCONTROLCENTRE")) {
                    enumVal = AecbFw.enumElectricDistributionPointFunction.kMOTORCONTROLCENTRE;
                } else if (strValueString.Equals("SWITCHBOARD")) {
                    enumVal = AecbFw.enumElectricDistributionPointFunction.kSWITCHBOARD;
                }else if(strValueString.Equals("USERDEFINED")){
                    enumVal=AecbFw.enumElectricDistributionPointFunction.kUSERDEFINED;
                }
                distributionPoint.DistributionPointFunction = enumVal;
                // The word USERDEFINED carries no function name of its own, so the user-defined
                // text comes from getUserDefinedFunctionOpt, which is PartSubType unless
                // overridden.
                if (AecbFw.enumElectricDistributionPointFunction.kUSERDEFINED == enumVal) {
                    distributionPoint.UserDefinedFunctionOpt = getUserDefinedFunctionOpt();
                }
            } else if (strKeyWord.Equals("UserDefinedFunction")) {
                // Example: "[UserDefinedFunction]CUSTOMPANEL" sets the function to USERDEFINED and
                // uses "CUSTOMPANEL" as its text. A keyword other than these two sets nothing on
                // the object.
                distributionPoint.DistributionPointFunction = AecbFw.enumElectricDistributionPointFunction.kUSERDEFINED; 
                distributionPoint.UserDefinedFunctionOpt = strValueString;
            }
        }
        /// <summary>
        /// Stores the predefined value for a type as an int. Under a 2xx schema, the gas terminal
        /// and electric heater types are looked up first and the method returns; every other type
        /// goes to the main switch. Most types read their table through the indexer, which throws
        /// KeyNotFoundException for a missing word, and parseClassficationName catches it. A type
        /// with no case, such as IfcFlowTreatmentDeviceType, leaves the stored value unchanged.
        /// </summary>
        private void mapStrToTypePreEnumVal(string strPredefinedType, IFCMEPTypeEnt typeEnuVal)
        {
            if (OpUtils.IsSchema2xx())
            {
               

                switch (typeEnuVal)
                {
                    case IFCMEPTypeEnt.IfcGasTerminalType:
                        // Under 2xx this table has been filled, so a word such as "GASBURNER"
                        // gives (int)kIfcGASBURNER.
                        IfcTypePredefinedEnumVal = (int)GasTerminalTypePredefinedEnum[strPredefinedType];
                        return;
                       
                    case IFCMEPTypeEnt.IfcElectricHeaterType:
                        IfcTypePredefinedEnumVal = (int)ElectricHeaterTypePredefinedEnum[strPredefinedType];
                        return;
                 

                }
            }

            {
                // Reached under every schema for all types except the two handled above under 2xx.
                // Under a non-2xx schema, a gas terminal or electric heater type matches no case
                // here, and the value is left as it was.
                switch (typeEnuVal)
                {
                    case IFCMEPTypeEnt.IfcDuctSegmentType:
                        // Example: "RIGIDSEGMENT" gives (int)kIfcDUCTSEGMENTTYPEENUM_RIGIDSEGMENT,
                        // which createFwTypeObject casts back to FwIfcDuctSegmentTypeEnumVal.
                        IfcTypePredefinedEnumVal = (int)DuctSegmentTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcDuctFittingType:
                        IfcTypePredefinedEnumVal = (int)DuctFittingTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcPipeSegmentType:
                        // "CULVERT" is found only if this table was last filled under 4xx.
                        IfcTypePredefinedEnumVal = (int)PipeSegmentTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcPipeFittingType:
                        IfcTypePredefinedEnumVal = (int)PipeFittingTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcCableCarrierSegmentType:
                        IfcTypePredefinedEnumVal = (int)CableCarrierSegmentTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcCableCarrierFittingType:
                        IfcTypePredefinedEnumVal = (int)CableCarrierFittingTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcJunctionBoxType:
                        IfcTypePredefinedEnumVal = (int)JunctionBoxTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcLightFixtureType:
                        IfcTypePredefinedEnumVal = (int)LightFixtureTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcOutletType:
                        IfcTypePredefinedEnumVal = (int)OutletTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcSensorType:
                        // Which sensor words are found depends on the schema of the last fill.
                        // After a 2xx fill, "CO2SENSOR" is found and "WINDSENSOR" throws.
                        IfcTypePredefinedEnumVal = (int)SensorTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcSwitchingDeviceType:
                        IfcTypePredefinedEnumVal = (int)SwitchingDeviceTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcAirTerminalType:
                        IfcTypePredefinedEnumVal = (int)AirTerminalTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcElectricApplianceType:
                        IfcTypePredefinedEnumVal = (int)ElectricApplianceTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcSanitaryTerminalType:
                        IfcTypePredefinedEnumVal = (int)SanitaryTerminalTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcFireSuppressionTerminalType:
                        IfcTypePredefinedEnumVal = (int)FireSuppressionTerminalTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcWasteTerminalType:
                        IfcTypePredefinedEnumVal = (int)WasteTerminalTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcValveType:
                        // Valve words come from the fixed twenty-three-word list, so the result
                        // does not depend on the schema.
                        IfcTypePredefinedEnumVal = (int)ValveTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcDamperType:
                        IfcTypePredefinedEnumVal = (int)DamperTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcSpaceHeaterType:
                        IfcTypePredefinedEnumVal = (int)SpaceHeaterTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcElectricMotorType:
                        IfcTypePredefinedEnumVal = (int)ElectricMotorTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcTransformerType:
                        IfcTypePredefinedEnumVal = (int)TransformerTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcUnitaryEquipmentType:
                        IfcTypePredefinedEnumVal = (int)UnitaryEquipmentTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcHumidifierType:
                        IfcTypePredefinedEnumVal = (int)HumidifierTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcCoolingTowerType:
                        IfcTypePredefinedEnumVal = (int)CoolingTowerTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcHeatExchangerType:
                        IfcTypePredefinedEnumVal = (int)HeatExchangerTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcBoilerType:
                        IfcTypePredefinedEnumVal = (int)BoilerTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcChillerType:
                        IfcTypePredefinedEnumVal = (int)ChillerTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcCondenserType:
                        IfcTypePredefinedEnumVal = (int)CondenserTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcElectricGeneratorType:
                        IfcTypePredefinedEnumVal = (int)ElectricGeneratorTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcCoilType:
                        IfcTypePredefinedEnumVal = (int)CoilTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcPumpType:
                        IfcTypePredefinedEnumVal = (int)PumpTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcFanType:
                        IfcTypePredefinedEnumVal = (int)FanTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcElectricFlowStorageDeviceType:
                        IfcTypePredefinedEnumVal = (int)ElectricFlowStorageDeviceTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcTankType:
                        IfcTypePredefinedEnumVal = (int)TankTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcFilterType:
                        IfcTypePredefinedEnumVal = (int)FilterTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcAlarmType:
                        IfcTypePredefinedEnumVal = (int)AlarmTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcFlowInstrumentType:
                        IfcTypePredefinedEnumVal = (int)FlowInstrumentTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcTransportElementType:
                        IfcTypePredefinedEnumVal = (int)TransportElementTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcStackTerminalType:
                        // Stack terminals have no table. Enum.Parse matches the text against the
                        // member names of FwIfcStackTerminalTypeEnumVal, case-sensitively, and
                        // throws ArgumentException when nothing matches; the caller's catch
                        // handles that too.
                        IfcTypePredefinedEnumVal = (int)System.Enum.Parse(typeof(AecbFw.FwIfcStackTerminalTypeEnumVal), strPredefinedType);
                        return;
                    case IFCMEPTypeEnt.IfcAirTerminalBoxType:
                        IfcTypePredefinedEnumVal = (int)AirTerminalBoxTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcAirToAirHeatRecoveryType:
                        IfcTypePredefinedEnumVal = (int)AirToAirHeatRecoveryTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcCooledBeamType:
                        IfcTypePredefinedEnumVal = (int)CooledBeamTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcEvaporativeCoolerType:
                        IfcTypePredefinedEnumVal = (int)EvaporativeCoolerTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcEvaporatorType:
                        IfcTypePredefinedEnumVal = (int)EvaporatorTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcTubeBundleType:
                        IfcTypePredefinedEnumVal = (int)TubeBundleTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcMotorConnectionType:
                        IfcTypePredefinedEnumVal = (int)MotorConnectionTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcCompressorType:
                        IfcTypePredefinedEnumVal = (int)CompressorTypePredefinedEnum[strPredefinedType];
                        return;

                    case IFCMEPTypeEnt.IfcDuctSilencerType:
                        IfcTypePredefinedEnumVal = (int)DuctSilencerTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcVibrationIsolatorType:
                        IfcTypePredefinedEnumVal = (int)VibrationIsolatorTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcFlowMeterType:
                        IfcTypePredefinedEnumVal = (int)FlowMeterTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcElectricTimeControlType:
                        IfcTypePredefinedEnumVal = (int)ElectricTimeControlTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcProtectiveDeviceType:
                        IfcTypePredefinedEnumVal = (int)ProtectiveDeviceTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcLampType:
                        IfcTypePredefinedEnumVal = (int)LampTypePredefinedEnum[strPredefinedType];
                        return;
                    case IFCMEPTypeEnt.IfcActuatorType:
                        // Actuators, controllers and distribution chambers also parse their
                        // framework enum directly, so their words must match those member names
                        // exactly.
                        IfcTypePredefinedEnumVal = (int)System.Enum.Parse(typeof(AecbFw.FwIfcActuatorTypeEnumVal), strPredefinedType);
                        return;
                    case IFCMEPTypeEnt.IfcControllerType:
                        IfcTypePredefinedEnumVal = (int)System.Enum.Parse(typeof(AecbFw.FwIfcControllerTypeEnumVal), strPredefinedType);
                        return;
                    case IFCMEPTypeEnt.IfcDistributionChamberElementType:
                         IfcTypePredefinedEnumVal = (int)System.Enum.Parse(typeof(AecbFw.FwIfcDistributionChamberElementTypeEnumVal), strPredefinedType);
                        return;
                    case IFCMEPTypeEnt.IfcBuildingElementProxyType:
                        // After a 2xx fill, only USERDEFINED and NOTDEFINED are proxy keys, so
                        // words such as "COMPLEX" fail here.
                        IfcTypePredefinedEnumVal = (int)BuildingElementProxyTypePredefinedEnum[strPredefinedType];
                        return;
                }
            }
        }
        #endregion Priority Map

        #region Type Predefined Dict Tables
        /// <summary>
        /// Shared by all instances. Filled by initDictTypePredefinedEnum and only read afterwards;
        /// the schema-dependent ones are emptied by clearDictTypePredefinedEnum.
        /// </summary>
        private static IDictionary<string, AecbFw.FwIfcDuctSegmentTypeEnumVal> DuctSegmentTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcDuctSegmentTypeEnumVal>();
        /// <summary>
        /// Tables like this one hold the same word list under every schema. They are filled once
        /// per process and never emptied.
        /// </summary>
        private static IDictionary<string, AecbFw.FwIfcDuctFittingTypeEnumVal> DuctFittingTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcDuctFittingTypeEnumVal>();
        /// <summary>
        /// Its keys differ between schemas, since CULVERT is added only under 4xx, so it is among
        /// the tables emptied when an export starts.
        /// </summary>
        private static IDictionary<string, AecbFw.FwIfcPipeSegmentTypeEnumVal> PipeSegmentTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcPipeSegmentTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcCableCarrierSegmentTypeEnumVal> CableCarrierSegmentTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcCableCarrierSegmentTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcPipeFittingTypeEnumVal> PipeFittingTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcPipeFittingTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcCableCarrierFittingTypeEnumVal> CableCarrierFittingTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcCableCarrierFittingTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcJunctionBoxTypeEnumVal> JunctionBoxTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcJunctionBoxTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcLightFixtureTypeEnumVal> LightFixtureTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcLightFixtureTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcOutletTypeEnumVal> OutletTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcOutletTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcSwitchingDeviceTypeEnumVal> SwitchingDeviceTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcSwitchingDeviceTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcSensorTypeEnumVal> SensorTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcSensorTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcAirTerminalTypeEnumVal> AirTerminalTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcAirTerminalTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcAirTerminalBoxTypeEnumVal> AirTerminalBoxTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcAirTerminalBoxTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcAirToAirHeatRecoveryTypeEnumVal> AirToAirHeatRecoveryTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcAirToAirHeatRecoveryTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcCooledBeamTypeEnumVal> CooledBeamTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcCooledBeamTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcEvaporativeCoolerTypeEnumVal> EvaporativeCoolerTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcEvaporativeCoolerTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcEvaporatorTypeEnumVal> EvaporatorTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcEvaporatorTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcTubeBundleTypeEnumVal> TubeBundleTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcTubeBundleTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcMotorConnectionTypeEnumVal> MotorConnectionTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcMotorConnectionTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcCompressorTypeEnumVal> CompressorTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcCompressorTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcDuctSilencerTypeEnumVal> DuctSilencerTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcDuctSilencerTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcVibrationIsolatorTypeEnumVal> VibrationIsolatorTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcVibrationIsolatorTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcFlowMeterTypeEnumVal> FlowMeterTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcFlowMeterTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcElectricTimeControlTypeEnumVal> ElectricTimeControlTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcElectricTimeControlTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcProtectiveDeviceTypeEnumVal> ProtectiveDeviceTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcProtectiveDeviceTypeEnumVal>();
        /// <summary>
        /// Stays empty unless a construction ran under 2xx, because its fill condition includes the
        /// schema test.
        /// </summary>
        private static IDictionary<string, AecbFw.FwIfcGasTerminalTypeEnumVal> GasTerminalTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcGasTerminalTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcLampTypeEnumVal> LampTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcLampTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcElectricApplianceTypeEnumVal> ElectricApplianceTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcElectricApplianceTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcSanitaryTerminalTypeEnumVal> SanitaryTerminalTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcSanitaryTerminalTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcSpaceHeaterTypeEnumVal> SpaceHeaterTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcSpaceHeaterTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcFireSuppressionTerminalTypeEnumVal> FireSuppressionTerminalTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcFireSuppressionTerminalTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcWasteTerminalTypeEnumVal> WasteTerminalTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcWasteTerminalTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcValveTypeEnumVal> ValveTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcValveTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcElectricMotorTypeEnumVal> ElectricMotorTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcElectricMotorTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcDamperTypeEnumVal> DamperTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcDamperTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcTransformerTypeEnumVal> TransformerTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcTransformerTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcUnitaryEquipmentTypeEnumVal> UnitaryEquipmentTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcUnitaryEquipmentTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcHumidifierTypeEnumVal> HumidifierTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcHumidifierTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcCoolingTowerTypeEnumVal> CoolingTowerTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcCoolingTowerTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcHeatExchangerTypeEnumVal> HeatExchangerTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcHeatExchangerTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcBoilerTypeEnumVal> BoilerTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcBoilerTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcChillerTypeEnumVal> ChillerTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcChillerTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcCondenserTypeEnumVal> CondenserTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcCondenserTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcElectricGeneratorTypeEnumVal> ElectricGeneratorTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcElectricGeneratorTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcCoilTypeEnumVal> CoilTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcCoilTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcPumpTypeEnumVal> PumpTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcPumpTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcFanTypeEnumVal> FanTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcFanTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcElectricFlowStorageDeviceTypeEnumVal> ElectricFlowStorageDeviceTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcElectricFlowStorageDeviceTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcTankTypeEnumVal> TankTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcTankTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcAlarmTypeEnumVal> AlarmTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcAlarmTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcFilterTypeEnumVal> FilterTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcFilterTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcFlowInstrumentTypeEnumVal> FlowInstrumentTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcFlowInstrumentTypeEnumVal>();
        private static IDictionary<string, AecbFw.FwIfcTransportElementTypeEnumVal> TransportElementTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcTransportElementTypeEnumVal>();
        /// <summary>
        /// Filled only under 2xx, like the gas terminal table, and read only by the 2xx branch of
        /// the lookup.
        /// </summary>
        private static IDictionary<string, AecbFw.FwIfcElectricHeaterTypeEnumVal> ElectricHeaterTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcElectricHeaterTypeEnumVal>();
        /// <summary>
        /// Holds the NOTDEFINED word that the proxy fallback also uses; its 4xx-only words make it
        /// schema-dependent and cleared per export.
        /// </summary>
        private static IDictionary<string, AecbFw.FwIfcBuildingElementProxyTypeEnumVal> BuildingElementProxyTypePredefinedEnum = new Dictionary<string, AecbFw.FwIfcBuildingElementProxyTypeEnumVal>();
        #endregion Type Predefined Dict Tables
    }
}
