/*
 * Wraps a single IFC unit of one of five kinds (SI, conversion-based, derived, context-dependent
 * or monetary) and forwards generation, retrieval and handle queries to whichever wrapped object
 * m_unitType selects. Constructors either take a ready unit object or build one from small enums
 * of common length, area, volume, angle, time and mass units. Metric choices become an SI unit
 * with a prefix. Imperial and other non-SI choices become a conversion-based unit whose factor is
 * stated against a milli-prefixed metre, square metre or cubic metre, or against a radian, second
 * or gram SI unit. The Get…Type methods map a built unit back onto those enums, and Dispose
 * releases the non-null wrapped units once.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
    /// <summary>
    /// The constructors set at most one of the five unit fields, and m_unitType records which one
    /// the dispatching methods read; the other fields stay null.
    /// </summary>
    public class FwUnit : IDisposable
    {
        /// <summary>
        /// Each wrapping constructor stores the given object and sets the matching classification,
        /// so later calls to Generate, Retrieve and the handle methods go to that object.
        /// </summary>
        public FwUnit(FwMonetaryUnit monetary)
        {
            m_alreadyDisposed = false;
            m_bIsRetrieved = false;
            // Initialize must run before the assignment below, because it nulls every unit field,
            // including the one about to be set.
            Initialize();
            m_monetaryUnit = monetary;
            m_unitType = enumUnitClassificationType.kMonetaryUnit;
        }

        public FwUnit(FwDerivedUnit derived)
        {
            m_alreadyDisposed = false;
            m_bIsRetrieved = false;
            Initialize();
            m_derivedUnit = derived;
            m_unitType = enumUnitClassificationType.kDerivedUnit;
        }

        public FwUnit(FwSIUnit siUnit)
        {
            m_alreadyDisposed = false;
            m_bIsRetrieved = false;
            Initialize();
            m_siUnit = siUnit;
            m_unitType = enumUnitClassificationType.kSIUnit;
        }

        public FwUnit(FwContextDependantUnit contextBased)
        {
            m_alreadyDisposed = false;
            m_bIsRetrieved = false;
            Initialize();
            m_contextBasedUnit = contextBased;
            m_unitType = enumUnitClassificationType.kContextDependentUnit;
        }

        public FwUnit(FwConversionBasedUnit conversionBased)
        {
            m_alreadyDisposed = false;
            m_bIsRetrieved = false;
            Initialize();
            m_conversionBasedUnit = conversionBased;
            m_unitType = enumUnitClassificationType.kConversionBasedUnit;
        }

        /// <summary>
        /// A gram becomes an unprefixed SI mass unit, and a pound becomes a conversion-based unit
        /// over the gram. A value outside the enum falls to the default arm, which leaves every
        /// unit field null and m_unitType unassigned.
        /// </summary>
        public FwUnit(enumMassUnits enummassunit)
        {
            m_alreadyDisposed = false;
            m_bIsRetrieved = false;
            Initialize();
            switch (enummassunit)
            {
                case enumMassUnits.kGram:
                    // kUninitialize is the value InitializeGramUnits reads as "set no prefix", so
                    // the gram stays unprefixed.
                    InitializeGramUnits(enumSIPrefix.kUninitialize);
                    return;
                case enumMassUnits.kPound:
                    InitializePoundUnits();
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Minutes become a conversion-based unit over the second, while seconds and milliseconds
        /// both become the SI second, differing only in prefix.
        /// </summary>
        public FwUnit(enumTimeUnits enumtimeunit)
        {
            m_alreadyDisposed = false;
            m_bIsRetrieved = false;
            Initialize();
            switch (enumtimeunit)
            {
                case enumTimeUnits.kMin:
                    InitializeMinuteUnits();
                    return;
                case enumTimeUnits.kSec:
                    InitializeSecondUnits(enumSIPrefix.kUninitialize);
                    return;
                case enumTimeUnits.kmSec:
                    // Milliseconds are not a separate unit here: they are the SI second with the
                    // MILLI prefix.
                    InitializeSecondUnits(enumSIPrefix.kIfcMILLI);
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// The radian is built as an SI plane-angle unit, and degree and gradian are built as
        /// conversion-based units whose base is a freshly built radian.
        /// </summary>
        public FwUnit(enumAngleMeasure enumanglemeasure)
        {
            m_alreadyDisposed = false;
            m_bIsRetrieved = false;
            Initialize();
            switch (enumanglemeasure)
            {
                case enumAngleMeasure.kRadian:
                    InitializeRadianAngle();
                    return;
                case enumAngleMeasure.kDegree:
                    InitializeDegreeAngle();
                    return;
                case enumAngleMeasure.kGradian:
                    InitializeGradianAngle();
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// enumdimension == kArea builds an area unit, and every other value, including kVolume and
        /// kUnknown, builds a volume unit. Metric drawing units give a square or cubic metre SI
        /// unit with the matching prefix. The other listed units pass one per-length factor that
        /// InitializeAreaUnit squares or InitializeVolumeUnit cubes.
        /// </summary>
        public FwUnit(enumDrawingUnits enumdrawingunit, enumDimensionUnits enumdimension)
        {
            m_alreadyDisposed = false;
            m_bIsRetrieved = false;
            // These names stay null or empty in the metric cases, because only the
            // conversion-based helpers take them by ref.
            string areaName = null;
            string volumeName = null;
            Initialize();
            if (enumdimension == enumDimensionUnits.kArea)
            {
                areaName = string.Empty;
                switch (enumdrawingunit)
                {
                    case enumDrawingUnits.kAcre:
                        // string.Format with a format holding no placeholders and no arguments
                        // returns the format text unchanged, so areaName becomes exactly "acre".
                        areaName = string.Format("acre", new object[0]);
                        // The factor is squared inside the helper: 63614.9 × 63614.9 ≈ 4.0469e9,
                        // stored against the milli-prefixed square metre.
                        InitializeAreaUnit(63614.9, ref areaName);
                        return;
                    case enumDrawingUnits.kInch:
                        areaName = string.Format("square inch", new object[0]);
                        // 25.4 is squared to 645.16 in InitializeAreaUnit.
                        InitializeAreaUnit(25.4, ref areaName);
                        return;
                    case enumDrawingUnits.kFoot:
                        areaName = string.Format("square foot", new object[0]);
                        // 304.8 is squared to 92903.04 in InitializeAreaUnit.
                        InitializeAreaUnit(304.8, ref areaName);
                        return;
                    case enumDrawingUnits.kMilliMeters:
                        InitializeAreaMetricUnit(enumSIPrefix.kIfcMILLI);
                        return;
                    case enumDrawingUnits.kCentiMeters:
                        InitializeAreaMetricUnit(enumSIPrefix.kIfcCENTI);
                        return;
                    case enumDrawingUnits.kDecimeters:
                        InitializeAreaMetricUnit(enumSIPrefix.kIfcDECI);
                        return;
                    case enumDrawingUnits.kMeters:
                        // kMeters passes the no-prefix value, so the SI square metre is left
                        // unprefixed.
                        InitializeAreaMetricUnit(enumSIPrefix.kUninitialize);
                        return;
                    case enumDrawingUnits.kYard:
                        areaName = string.Format("square yard", new object[0]);
                        // 914.4 is squared to 836127.36 in InitializeAreaUnit.
                        InitializeAreaUnit(914.4, ref areaName);
                        return;
                }
                // A drawing unit with no case here, such as kUnknown, returns with no unit field
                // set.
                return;
            }
            else
            {
                // The volume switch has no kAcre case, so kAcre with a non-area dimension returns
                // with no unit field set.
                volumeName = string.Empty;
                switch (enumdrawingunit)
                {
                    case enumDrawingUnits.kInch:
                        volumeName = string.Format("cubic inch", new object[0]);
                        // 25.4 is cubed to 16387.064 in InitializeVolumeUnit.
                        InitializeVolumeUnit(25.4, ref volumeName);
                        return;
                    case enumDrawingUnits.kFoot:
                        volumeName = string.Format("cubic foot", new object[0]);
                        // 304.8 is cubed to 28316846.592 in InitializeVolumeUnit.
                        InitializeVolumeUnit(304.8, ref volumeName);
                        return;
                    case enumDrawingUnits.kMilliMeters:
                        InitializeVolumeMetricUnit(enumSIPrefix.kIfcMILLI);
                        return;
                    case enumDrawingUnits.kCentiMeters:
                        InitializeVolumeMetricUnit(enumSIPrefix.kIfcCENTI);
                        return;
                    case enumDrawingUnits.kDecimeters:
                        InitializeVolumeMetricUnit(enumSIPrefix.kIfcDECI);
                        return;
                    case enumDrawingUnits.kMeters:
                        // As in the area branch, kMeters leaves the SI cubic metre without a
                        // prefix.
                        InitializeVolumeMetricUnit(enumSIPrefix.kUninitialize);
                        return;
                    case enumDrawingUnits.kYard:
                        volumeName = string.Format("cubic yard", new object[0]);
                        // 914.4 is cubed to about 764554857.98 in InitializeVolumeUnit.
                        InitializeVolumeUnit(914.4, ref volumeName);
                        return;
                }
                return;
            }
        }

        /// <summary>
        /// Length units: inch, foot and yard become conversion-based units over the milli-prefixed
        /// metre, and millimetres to metres become SI metres with the matching prefix. kAcre and
        /// kUnknown match no case and leave no unit set.
        /// </summary>
        public FwUnit(enumDrawingUnits enumdrawingunit)
        {
            m_alreadyDisposed = false;
            m_bIsRetrieved = false;
            Initialize();
            switch (enumdrawingunit)
            {
                case enumDrawingUnits.kInch:
                    InitializeInchUnit();
                    break;
                case enumDrawingUnits.kFoot:
                    InitializeFootUnit();
                    break;
                case enumDrawingUnits.kMilliMeters:
                    InitializeMillimetersUnit();
                    break;
                case enumDrawingUnits.kCentiMeters:
                    InitializeCentimetersUnit();
                    break;
                case enumDrawingUnits.kDecimeters:
                    InitializeDecimetersUnit();
                    break;
                case enumDrawingUnits.kMeters:
                    InitializeMetersUnit();
                    break;
                case enumDrawingUnits.kYard:
                    InitializeYardUnit();
                    break;
            }
        }

        /// <summary>
        /// m_alreadyDisposed makes repeated Dispose calls harmless, because Destroy runs at most
        /// once per instance.
        /// </summary>
        private void ReleaseUnits()
        {
            if (!m_alreadyDisposed)
            {
                Destroy();
                m_alreadyDisposed = true;
            }
        }

        /// <summary>
        /// The setter changes only the tag and leaves the unit fields untouched. After setting it,
        /// the dispatching methods read the field for the new kind, so it should name a kind whose
        /// field is populated.
        /// </summary>
        public enumUnitClassificationType classifyUnitType
        {
            get
            {
                return m_unitType;
            }
            set
            {
                m_unitType = value;
            }
        }

        /// <summary>
        /// Forwards to the one wrapped unit chosen by m_unitType. A tag outside the five kinds
        /// throws FwException, and nothing is generated.
        /// </summary>
        public void Generate()
        {
            switch (m_unitType)
            {
                case enumUnitClassificationType.kDerivedUnit:
                    m_derivedUnit.Generate();
                    break;
                case enumUnitClassificationType.kContextDependentUnit:
                    m_contextBasedUnit.Generate();
                    break;
                case enumUnitClassificationType.kConversionBasedUnit:
                    m_conversionBasedUnit.Generate();
                    break;
                case enumUnitClassificationType.kSIUnit:
                    m_siUnit.Generate();
                    break;
                case enumUnitClassificationType.kMonetaryUnit:
                    m_monetaryUnit.Generate();
                    break;
                default:
                    throw new FwException("Not in the unit type");
            }
            // GC.KeepAlive keeps this instance reachable until the forwarded call has returned, so
            // it cannot be collected mid-call while the wrapped unit is still in use.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The forwarded Retrieve runs only once per FwUnit. The flag is set only after the
        /// forwarded call returns, so an exception leaves it false and a later call tries again.
        /// </summary>
        public void Retrieve()
        {
            if (!m_bIsRetrieved)
            {
                switch (m_unitType)
                {
                    case enumUnitClassificationType.kDerivedUnit:
                        m_derivedUnit.Retrieve();
                        break;
                    case enumUnitClassificationType.kContextDependentUnit:
                        m_contextBasedUnit.Retrieve();
                        break;
                    case enumUnitClassificationType.kConversionBasedUnit:
                        m_conversionBasedUnit.Retrieve();
                        break;
                    case enumUnitClassificationType.kSIUnit:
                        m_siUnit.Retrieve();
                        break;
                    case enumUnitClassificationType.kMonetaryUnit:
                        m_monetaryUnit.Retrieve();
                        break;
                    default:
                        throw new FwException("Not in the unit type");
                }
                m_bIsRetrieved = true;
            }
        }

        /// <summary>
        /// MarshalAs U1 marshals the result as a one-byte boolean for interop callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool HasOdIfcHandle()
        {
            bool result;
            switch (m_unitType)
            {
                case enumUnitClassificationType.kDerivedUnit:
                    result = m_derivedUnit.HasOdIfcHandle();
                    break;
                case enumUnitClassificationType.kContextDependentUnit:
                    result = m_contextBasedUnit.HasOdIfcHandle();
                    break;
                case enumUnitClassificationType.kConversionBasedUnit:
                    result = m_conversionBasedUnit.HasOdIfcHandle();
                    break;
                case enumUnitClassificationType.kSIUnit:
                    result = m_siUnit.HasOdIfcHandle();
                    break;
                case enumUnitClassificationType.kMonetaryUnit:
                    result = m_monetaryUnit.HasOdIfcHandle();
                    break;
                // A tag outside the five kinds reports no handle instead of throwing, unlike
                // Generate and Retrieve.
                default:
                    result = false;
                    break;
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The caller supplies storage through a. The chosen wrapped unit fills it, its own return
        /// value is discarded, and the same pointer is handed back so the call can be used inline.
        /// </summary>
        public unsafe OdDAIObjectId* GetOdIfcHandle(OdDAIObjectId* a)
        {
            switch (m_unitType)
            {
                case enumUnitClassificationType.kDerivedUnit:
                    m_derivedUnit.GetOdIfcHandle(a);
                    break;
                case enumUnitClassificationType.kContextDependentUnit:
                    m_contextBasedUnit.GetOdIfcHandle(a);
                    break;
                case enumUnitClassificationType.kConversionBasedUnit:
                    m_conversionBasedUnit.GetOdIfcHandle(a);
                    break;
                case enumUnitClassificationType.kSIUnit:
                    m_siUnit.GetOdIfcHandle(a);
                    break;
                default:
                    m_monetaryUnit.GetOdIfcHandle(a);
                    break;
            }
            GC.KeepAlive(this);
            return a;
        }

        /// <summary>
        /// Only context-dependent and conversion-based units carry a name here. SI, derived and
        /// monetary units report null.
        /// </summary>
        public string name
        {
            get
            {
                switch (m_unitType)
                {
                    case enumUnitClassificationType.kContextDependentUnit:
                        {
                            string name = m_contextBasedUnit.Name;
                            GC.KeepAlive(this);
                            return name;
                        }
                    case enumUnitClassificationType.kConversionBasedUnit:
                        {
                            string name = m_conversionBasedUnit.Name;
                            GC.KeepAlive(this);
                            return name;
                        }
                }
                GC.KeepAlive(this);
                return null;
            }
        }

        public bool IsRetrieved
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bIsRetrieved;
            }
        }

        public ulong GetStepID()
        {
            return m_stepId;
        }

        /// <summary>
        /// Maps a built unit back to a drawing unit. For example, a unit from the kCentiMeters
        /// constructor returns kCentiMeters. An area unit named "square foot" returns kUnknown
        /// because its name is not one of the listed words, and SI square metres return kUnknown
        /// because their name is not METRE.
        /// </summary>
        public enumDrawingUnits GetDrawingUnitType()
        {
            switch (m_unitType)
            {
                // The conversion-based name is matched case-insensitively against singular and
                // plural forms; inch, foot and yard are known, any other name reports kUnknown.
                case enumUnitClassificationType.kConversionBasedUnit:
                    {
                        string b = m_conversionBasedUnit.Name;
                        if (b.ToLower() != "inch" && b.ToLower() != "inches")
                        {
                            if (b.ToLower() != "foot" && b.ToLower() != "feet")
                            {
                                return (b.ToLower() == "yard" || b.ToLower() == "yards") ? enumDrawingUnits.kYard : enumDrawingUnits.kUnknown;
                            }
                            GC.KeepAlive(this);
                            return enumDrawingUnits.kFoot;
                        }
                        else
                        {
                            GC.KeepAlive(this);
                            return enumDrawingUnits.kInch;
                        }
                    }
                case enumUnitClassificationType.kSIUnit:
                    // Only the SI name and prefix are compared, not the named unit type.
                    if (m_siUnit.Name == enumSIUnitName.kIfcMETRE)
                    {
                        if (m_siUnit.Prefix == enumSIPrefix.kIfcDECI)
                        {
                            GC.KeepAlive(this);
                            return enumDrawingUnits.kDecimeters;
                        }
                        if (m_siUnit.Prefix == enumSIPrefix.kIfcCENTI)
                        {
                            GC.KeepAlive(this);
                            return enumDrawingUnits.kCentiMeters;
                        }
                        if (m_siUnit.Prefix == enumSIPrefix.kIfcMILLI)
                        {
                            GC.KeepAlive(this);
                            return enumDrawingUnits.kMilliMeters;
                        }
                        // Any prefix other than DECI, CENTI or MILLI, including no prefix, is
                        // reported as kMeters.
                        GC.KeepAlive(this);
                        return enumDrawingUnits.kMeters;
                    }
                    else
                    {
                        GC.KeepAlive(this);
                        return enumDrawingUnits.kUnknown;
                    }
            }
            // Derived, context-dependent and monetary units reach this point and report kUnknown.
            GC.KeepAlive(this);
            return enumDrawingUnits.kUnknown;
        }

        /// <summary>
        /// The first test looks at m_siUnit whatever m_unitType says. A conversion-based unit named
        /// "degree" in any letter case gives kDegree, even without a plane-angle check. Any other
        /// non-empty plane-angle conversion name gives kConversionBased. For example, a unit from
        /// the kGradian constructor is named "gradian" and so returns kConversionBased.
        /// </summary>
        public enumAngleMeasure GetAngleUnitType()
        {
            if (m_siUnit != null && m_siUnit.namedUnitType == enumNamedUnitType.kIfcPlaneAngle && m_siUnit.Name == enumSIUnitName.kIfcRADIAN)
            {
                GC.KeepAlive(this);
                return enumAngleMeasure.kRadian;
            }
            if (m_unitType == enumUnitClassificationType.kConversionBasedUnit && m_conversionBasedUnit != null && !string.IsNullOrEmpty(m_conversionBasedUnit.Name))
            {
                // The name is lower-cased before the exact comparison, so "Degree" and "DEGREE"
                // match but "degrees" does not.
                string a = m_conversionBasedUnit.Name.ToLower();
                string anotherString = "degree";
                if (a.Equals(anotherString))
                {
                    GC.KeepAlive(this);
                    return enumAngleMeasure.kDegree;
                }
            }
            // This check runs only after the "degree" test has failed, so it catches the other
            // named plane-angle conversions.
            if (m_unitType == enumUnitClassificationType.kConversionBasedUnit && m_conversionBasedUnit != null && !string.IsNullOrEmpty(m_conversionBasedUnit.Name) && m_conversionBasedUnit.namedUnitType == enumNamedUnitType.kIfcPlaneAngle)
            {
                GC.KeepAlive(this);
                return enumAngleMeasure.kConversionBased;
            }
            return enumAngleMeasure.kUnknown;
        }

        /// <summary>
        /// Only SI units are inspected. For example, the kMilliMeters area constructor gives kArea,
        /// but the kFoot area constructor, which builds a conversion-based "square foot", gives
        /// kUnknown.
        /// </summary>
        public enumDimensionUnits GetDimensionUnitType()
        {
            if (m_siUnit != null)
            {
                if (m_siUnit.namedUnitType == enumNamedUnitType.kIfcArea)
                {
                    GC.KeepAlive(this);
                    return enumDimensionUnits.kArea;
                }
                if (m_siUnit.namedUnitType == enumNamedUnitType.kIfcVolume)
                {
                    GC.KeepAlive(this);
                    return enumDimensionUnits.kVolume;
                }
            }
            return enumDimensionUnits.kUnknown;
        }

        /// <summary>
        /// Returns the stored instance itself. Disposing this FwUnit disposes that instance as
        /// well, so a caller must not keep using it afterwards.
        /// </summary>
        public FwSIUnit GetSIUnit()
        {
            return m_siUnit;
        }

        public FwConversionBasedUnit ConversionBasedUnit
        {
            get
            {
                return m_conversionBasedUnit;
            }
        }

        /// <summary>
        /// Puts every unit field into the null state that Destroy and the Get…Type null checks rely
        /// on.
        /// </summary>
        private void Initialize()
        {
            m_conversionBasedUnit = null;
            m_contextBasedUnit = null;
            m_siUnit = null;
            m_derivedUnit = null;
            m_monetaryUnit = null;
        }

        /// <summary>
        /// Disposes each non-null unit and clears its field, so a later pass finds nothing left to
        /// dispose.
        /// </summary>
        private void Destroy()
        {
            if (m_conversionBasedUnit != null)
            {
                m_conversionBasedUnit.Dispose();
                m_conversionBasedUnit = null;
            }
            if (m_contextBasedUnit != null)
            {
                m_contextBasedUnit.Dispose();
                m_contextBasedUnit = null;
            }
            if (m_siUnit != null)
            {
                m_siUnit.Dispose();
                m_siUnit = null;
            }
            if (m_derivedUnit != null)
            {
                m_derivedUnit.Dispose();
                m_derivedUnit = null;
            }
            if (m_monetaryUnit != null)
            {
                m_monetaryUnit.Dispose();
                m_monetaryUnit = null;
            }
        }

        /// <summary>
        /// 1 inch = 25.4 units of a milli-prefixed metre. The metre is wrapped in its own FwUnit,
        /// which the conversion-based unit receives as its base.
        /// </summary>
        private void InitializeInchUnit()
        {
            FwValue fwValue = null;
            string name = null;
            FwUnit fwUnit = null;
            m_unitType = enumUnitClassificationType.kConversionBasedUnit;
            FwSIUnit fwSIUnit = new FwSIUnit(enumSIUnitName.kIfcMETRE, enumNamedUnitType.kIfcLength);
            // The prefix is set before wrapping, so the base unit is already the millimetre when
            // it is passed on.
            fwSIUnit.Prefix = enumSIPrefix.kIfcMILLI;
            fwUnit = new FwUnit(fwSIUnit);
            // The value is a tagged single value whose payload is an object array, and here the
            // array holds one real.
            FwValue.SingleValue objectvalue = default(FwValue.SingleValue);
            objectvalue.m_objvaluetype = enumValueType.kIfcReal;
            object[] values = new object[1];
            // The array is referenced from the struct before its element is written. Because
            // arrays are reference types, the struct still sees 25.4 when FwValue is built.
            objectvalue.m_objvalue = values;
            values[0] = 25.4;
            fwValue = new FwValue(objectvalue);
            // Length exponent 1 with all others zero marks a plain length. Default already zeroes
            // the struct, so the other assignments only make the values visible.
            FwNamedUnit.DimensionalExponents dimensionalExponents = default(FwNamedUnit.DimensionalExponents);
            dimensionalExponents.m_lengthExponent = 1;
            dimensionalExponents.m_amountOfSubstanceExponent = 0;
            dimensionalExponents.m_electricCurrentExponent = 0;
            dimensionalExponents.m_luminousIntensityExponent = 0;
            dimensionalExponents.m_massExponent = 0;
            dimensionalExponents.m_thermodynamicTemperatureExponent = 0;
            dimensionalExponents.m_timeExponent = 0;
            name = "inch";
            // The name, value and base unit are passed by ref, as the FwConversionBasedUnit
            // constructor requires.
            m_conversionBasedUnit = new FwConversionBasedUnit(ref name, ref fwValue, ref fwUnit, enumNamedUnitType.kIfcLength, dimensionalExponents);
        }

        /// <summary>
        /// Same shape as the inch: 1 foot = 304.8 units of the milli-prefixed metre, named "foot".
        /// </summary>
        private void InitializeFootUnit()
        {
            FwValue fwValue = null;
            string name = null;
            FwUnit fwUnit = null;
            m_unitType = enumUnitClassificationType.kConversionBasedUnit;
            FwSIUnit fwSIUnit = new FwSIUnit(enumSIUnitName.kIfcMETRE, enumNamedUnitType.kIfcLength);
            fwSIUnit.Prefix = enumSIPrefix.kIfcMILLI;
            fwUnit = new FwUnit(fwSIUnit);
            FwValue.SingleValue objectvalue = default(FwValue.SingleValue);
            objectvalue.m_objvaluetype = enumValueType.kIfcReal;
            object[] values = new object[1];
            objectvalue.m_objvalue = values;
            values[0] = 304.8;
            fwValue = new FwValue(objectvalue);
            FwNamedUnit.DimensionalExponents dimensionalExponents = default(FwNamedUnit.DimensionalExponents);
            dimensionalExponents.m_lengthExponent = 1;
            dimensionalExponents.m_amountOfSubstanceExponent = 0;
            dimensionalExponents.m_electricCurrentExponent = 0;
            dimensionalExponents.m_luminousIntensityExponent = 0;
            dimensionalExponents.m_massExponent = 0;
            dimensionalExponents.m_thermodynamicTemperatureExponent = 0;
            dimensionalExponents.m_timeExponent = 0;
            name = "foot";
            m_conversionBasedUnit = new FwConversionBasedUnit(ref name, ref fwValue, ref fwUnit, enumNamedUnitType.kIfcLength, dimensionalExponents);
        }

        /// <summary>
        /// The prefix is set after the unit is stored in m_siUnit. This still takes effect because
        /// both refer to the same object.
        /// </summary>
        private void InitializeMillimetersUnit()
        {
            m_unitType = enumUnitClassificationType.kSIUnit;
            FwSIUnit fwSIUnit = new FwSIUnit(enumSIUnitName.kIfcMETRE, enumNamedUnitType.kIfcLength);
            m_siUnit = fwSIUnit;
            fwSIUnit.Prefix = enumSIPrefix.kIfcMILLI;
            GC.KeepAlive(this);
        }

        private void InitializeCentimetersUnit()
        {
            m_unitType = enumUnitClassificationType.kSIUnit;
            FwSIUnit fwSIUnit = new FwSIUnit(enumSIUnitName.kIfcMETRE, enumNamedUnitType.kIfcLength);
            m_siUnit = fwSIUnit;
            fwSIUnit.Prefix = enumSIPrefix.kIfcCENTI;
            GC.KeepAlive(this);
        }

        private void InitializeDecimetersUnit()
        {
            m_unitType = enumUnitClassificationType.kSIUnit;
            FwSIUnit fwSIUnit = new FwSIUnit(enumSIUnitName.kIfcMETRE, enumNamedUnitType.kIfcLength);
            m_siUnit = fwSIUnit;
            fwSIUnit.Prefix = enumSIPrefix.kIfcDECI;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// No prefix is set, and GetDrawingUnitType reports an unprefixed SI metre as kMeters.
        /// </summary>
        private void InitializeMetersUnit()
        {
            m_unitType = enumUnitClassificationType.kSIUnit;
            m_siUnit = new FwSIUnit(enumSIUnitName.kIfcMETRE, enumNamedUnitType.kIfcLength);
        }

        /// <summary>
        /// Same shape as the inch: 1 yard = 914.4 units of the milli-prefixed metre, named "yard".
        /// </summary>
        private void InitializeYardUnit()
        {
            FwValue fwValue = null;
            string name = null;
            FwUnit fwUnit = null;
            m_unitType = enumUnitClassificationType.kConversionBasedUnit;
            FwSIUnit fwSIUnit = new FwSIUnit(enumSIUnitName.kIfcMETRE, enumNamedUnitType.kIfcLength);
            fwSIUnit.Prefix = enumSIPrefix.kIfcMILLI;
            fwUnit = new FwUnit(fwSIUnit);
            FwValue.SingleValue objectvalue = default(FwValue.SingleValue);
            objectvalue.m_objvaluetype = enumValueType.kIfcReal;
            object[] values = new object[1];
            objectvalue.m_objvalue = values;
            values[0] = 914.4;
            fwValue = new FwValue(objectvalue);
            FwNamedUnit.DimensionalExponents dimensionalExponents = default(FwNamedUnit.DimensionalExponents);
            dimensionalExponents.m_lengthExponent = 1;
            dimensionalExponents.m_amountOfSubstanceExponent = 0;
            dimensionalExponents.m_electricCurrentExponent = 0;
            dimensionalExponents.m_luminousIntensityExponent = 0;
            dimensionalExponents.m_massExponent = 0;
            dimensionalExponents.m_thermodynamicTemperatureExponent = 0;
            dimensionalExponents.m_timeExponent = 0;
            name = "yard";
            m_conversionBasedUnit = new FwConversionBasedUnit(ref name, ref fwValue, ref fwUnit, enumNamedUnitType.kIfcLength, dimensionalExponents);
        }

        /// <summary>
        /// conversiondouble is a per-length factor against the milli-prefixed metre. It is squared
        /// because the base here is a milli-prefixed square metre and the unit has length exponent
        /// 2. unitname is passed through by ref unchanged.
        /// </summary>
        private void InitializeAreaUnit(double conversiondouble, ref string unitname)
        {
            FwValue fwValue = null;
            FwUnit fwUnit = null;
            m_unitType = enumUnitClassificationType.kConversionBasedUnit;
            FwSIUnit fwSIUnit = new FwSIUnit(enumSIUnitName.kIfcSQUARE_METRE, enumNamedUnitType.kIfcArea);
            fwSIUnit.Prefix = enumSIPrefix.kIfcMILLI;
            fwUnit = new FwUnit(fwSIUnit);
            FwValue.SingleValue objectvalue = default(FwValue.SingleValue);
            objectvalue.m_objvaluetype = enumValueType.kIfcReal;
            object[] values = new object[1];
            objectvalue.m_objvalue = values;
            // For example, an inch factor of 25.4 becomes 645.16 here.
            values[0] = conversiondouble * conversiondouble;
            fwValue = new FwValue(objectvalue);
            FwNamedUnit.DimensionalExponents dimensionalExponents = default(FwNamedUnit.DimensionalExponents);
            dimensionalExponents.m_lengthExponent = 2;
            dimensionalExponents.m_amountOfSubstanceExponent = 0;
            dimensionalExponents.m_electricCurrentExponent = 0;
            dimensionalExponents.m_luminousIntensityExponent = 0;
            dimensionalExponents.m_massExponent = 0;
            dimensionalExponents.m_thermodynamicTemperatureExponent = 0;
            dimensionalExponents.m_timeExponent = 0;
            m_conversionBasedUnit = new FwConversionBasedUnit(ref unitname, ref fwValue, ref fwUnit, enumNamedUnitType.kIfcArea, dimensionalExponents);
        }

        /// <summary>
        /// kUninitialize means "leave unprefixed". Any other prefix is applied to the SI square
        /// metre after it is stored.
        /// </summary>
        private void InitializeAreaMetricUnit(enumSIPrefix enumsiprefix)
        {
            m_unitType = enumUnitClassificationType.kSIUnit;
            FwSIUnit fwSIUnit = new FwSIUnit(enumSIUnitName.kIfcSQUARE_METRE, enumNamedUnitType.kIfcArea);
            m_siUnit = fwSIUnit;
            if (enumsiprefix != enumSIPrefix.kUninitialize)
            {
                fwSIUnit.Prefix = enumsiprefix;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Volume works the same way as area, with the per-length factor raised to the third power,
        /// a cubic-metre base and length exponent 3.
        /// </summary>
        private void InitializeVolumeUnit(double conversiondouble, ref string unitname)
        {
            FwValue fwValue = null;
            FwUnit fwUnit = null;
            m_unitType = enumUnitClassificationType.kConversionBasedUnit;
            FwSIUnit fwSIUnit = new FwSIUnit(enumSIUnitName.kIfcCUBIC_METRE, enumNamedUnitType.kIfcVolume);
            fwSIUnit.Prefix = enumSIPrefix.kIfcMILLI;
            fwUnit = new FwUnit(fwSIUnit);
            FwValue.SingleValue objectvalue = default(FwValue.SingleValue);
            objectvalue.m_objvaluetype = enumValueType.kIfcReal;
            object[] values = new object[1];
            objectvalue.m_objvalue = values;
            // For example, a foot factor of 304.8 becomes 28316846.592 here.
            values[0] = conversiondouble * conversiondouble * conversiondouble;
            fwValue = new FwValue(objectvalue);
            FwNamedUnit.DimensionalExponents dimensionalExponents = default(FwNamedUnit.DimensionalExponents);
            dimensionalExponents.m_lengthExponent = 3;
            dimensionalExponents.m_amountOfSubstanceExponent = 0;
            dimensionalExponents.m_electricCurrentExponent = 0;
            dimensionalExponents.m_luminousIntensityExponent = 0;
            dimensionalExponents.m_massExponent = 0;
            dimensionalExponents.m_thermodynamicTemperatureExponent = 0;
            dimensionalExponents.m_timeExponent = 0;
            m_conversionBasedUnit = new FwConversionBasedUnit(ref unitname, ref fwValue, ref fwUnit, enumNamedUnitType.kIfcVolume, dimensionalExponents);
        }

        /// <summary>
        /// kUninitialize means "leave unprefixed", as in InitializeAreaMetricUnit.
        /// </summary>
        private void InitializeVolumeMetricUnit(enumSIPrefix enumsiprefix)
        {
            m_unitType = enumUnitClassificationType.kSIUnit;
            FwSIUnit fwSIUnit = new FwSIUnit(enumSIUnitName.kIfcCUBIC_METRE, enumNamedUnitType.kIfcVolume);
            m_siUnit = fwSIUnit;
            if (enumsiprefix != enumSIPrefix.kUninitialize)
            {
                fwSIUnit.Prefix = enumsiprefix;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The SI radian carries the plane-angle named type, which GetAngleUnitType checks before
        /// reporting kRadian.
        /// </summary>
        private void InitializeRadianAngle()
        {
            m_siUnit = new FwSIUnit(enumSIUnitName.kIfcRADIAN, enumNamedUnitType.kIfcPlaneAngle);
            m_unitType = enumUnitClassificationType.kSIUnit;
        }

        /// <summary>
        /// The degree is a conversion-based plane angle over an unprefixed SI radian. All
        /// dimensional exponents are zero, and GetAngleUnitType matches the name "degree".
        /// </summary>
        private void InitializeDegreeAngle()
        {
            FwValue fwValue = null;
            string name = null;
            FwUnit fwUnit = null;
            m_unitType = enumUnitClassificationType.kConversionBasedUnit;
            fwUnit = new FwUnit(new FwSIUnit(enumSIUnitName.kIfcRADIAN, enumNamedUnitType.kIfcPlaneAngle));
            FwValue.SingleValue objectvalue = default(FwValue.SingleValue);
            objectvalue.m_objvaluetype = enumValueType.kIfcReal;
            object[] values = new object[1];
            objectvalue.m_objvalue = values;
            // The factor is expressed against the radian base built above.
            values[0] = 0.017453292519943295;
            fwValue = new FwValue(objectvalue);
            FwNamedUnit.DimensionalExponents dimensionalExponents = default(FwNamedUnit.DimensionalExponents);
            dimensionalExponents.m_lengthExponent = 0;
            dimensionalExponents.m_amountOfSubstanceExponent = 0;
            dimensionalExponents.m_electricCurrentExponent = 0;
            dimensionalExponents.m_luminousIntensityExponent = 0;
            dimensionalExponents.m_massExponent = 0;
            dimensionalExponents.m_thermodynamicTemperatureExponent = 0;
            dimensionalExponents.m_timeExponent = 0;
            name = "degree";
            m_conversionBasedUnit = new FwConversionBasedUnit(ref name, ref fwValue, ref fwUnit, enumNamedUnitType.kIfcPlaneAngle, dimensionalExponents);
        }

        /// <summary>
        /// Built the same way as the degree, with its own factor against the radian. Because its
        /// name is "gradian", GetAngleUnitType reports it as kConversionBased rather than kGradian.
        /// </summary>
        private void InitializeGradianAngle()
        {
            FwValue fwValue = null;
            string name = null;
            FwUnit fwUnit = null;
            m_unitType = enumUnitClassificationType.kConversionBasedUnit;
            fwUnit = new FwUnit(new FwSIUnit(enumSIUnitName.kIfcRADIAN, enumNamedUnitType.kIfcPlaneAngle));
            FwValue.SingleValue objectvalue = default(FwValue.SingleValue);
            objectvalue.m_objvaluetype = enumValueType.kIfcReal;
            object[] values = new object[1];
            objectvalue.m_objvalue = values;
            values[0] = 0.015707963267948967;
            fwValue = new FwValue(objectvalue);
            FwNamedUnit.DimensionalExponents dimensionalExponents = default(FwNamedUnit.DimensionalExponents);
            dimensionalExponents.m_lengthExponent = 0;
            dimensionalExponents.m_amountOfSubstanceExponent = 0;
            dimensionalExponents.m_electricCurrentExponent = 0;
            dimensionalExponents.m_luminousIntensityExponent = 0;
            dimensionalExponents.m_massExponent = 0;
            dimensionalExponents.m_thermodynamicTemperatureExponent = 0;
            dimensionalExponents.m_timeExponent = 0;
            name = "gradian";
            m_conversionBasedUnit = new FwConversionBasedUnit(ref name, ref fwValue, ref fwUnit, enumNamedUnitType.kIfcPlaneAngle, dimensionalExponents);
        }

        /// <summary>
        /// A minute is 60 of the SI second, with time exponent 1. The stored name is "minutes".
        /// </summary>
        private void InitializeMinuteUnits()
        {
            FwValue fwValue = null;
            string name = null;
            FwUnit fwUnit = null;
            m_unitType = enumUnitClassificationType.kConversionBasedUnit;
            fwUnit = new FwUnit(new FwSIUnit(enumSIUnitName.kIfcSECOND, enumNamedUnitType.kIfcTime));
            FwValue.SingleValue objectvalue = default(FwValue.SingleValue);
            objectvalue.m_objvaluetype = enumValueType.kIfcReal;
            object[] values = new object[1];
            objectvalue.m_objvalue = values;
            values[0] = 60.0;
            fwValue = new FwValue(objectvalue);
            FwNamedUnit.DimensionalExponents dimensionalExponents = default(FwNamedUnit.DimensionalExponents);
            dimensionalExponents.m_lengthExponent = 0;
            dimensionalExponents.m_amountOfSubstanceExponent = 0;
            dimensionalExponents.m_electricCurrentExponent = 0;
            dimensionalExponents.m_luminousIntensityExponent = 0;
            dimensionalExponents.m_massExponent = 0;
            dimensionalExponents.m_thermodynamicTemperatureExponent = 0;
            dimensionalExponents.m_timeExponent = 1;
            name = "minutes";
            m_conversionBasedUnit = new FwConversionBasedUnit(ref name, ref fwValue, ref fwUnit, enumNamedUnitType.kIfcTime, dimensionalExponents);
        }

        /// <summary>
        /// Used for both kSec, which leaves the second unprefixed, and kmSec, which applies MILLI.
        /// </summary>
        private void InitializeSecondUnits(enumSIPrefix enumsiprefix)
        {
            m_unitType = enumUnitClassificationType.kSIUnit;
            FwSIUnit fwSIUnit = new FwSIUnit(enumSIUnitName.kIfcSECOND, enumNamedUnitType.kIfcTime);
            m_siUnit = fwSIUnit;
            if (enumsiprefix != enumSIPrefix.kUninitialize)
            {
                fwSIUnit.Prefix = enumsiprefix;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Only the enum constructor calls this, and it always passes kUninitialize, so the gram
        /// stays unprefixed.
        /// </summary>
        private void InitializeGramUnits(enumSIPrefix enumsiprefix)
        {
            m_unitType = enumUnitClassificationType.kSIUnit;
            FwSIUnit fwSIUnit = new FwSIUnit(enumSIUnitName.kIfcGRAM, enumNamedUnitType.kIfcMass);
            m_siUnit = fwSIUnit;
            if (enumsiprefix != enumSIPrefix.kUninitialize)
            {
                fwSIUnit.Prefix = enumsiprefix;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// A pound is a conversion-based mass unit equal to 454 of an unprefixed SI gram, with mass
        /// exponent 1.
        /// </summary>
        private void InitializePoundUnits()
        {
            FwValue fwValue = null;
            string name = null;
            FwUnit fwUnit = null;
            m_unitType = enumUnitClassificationType.kConversionBasedUnit;
            fwUnit = new FwUnit(new FwSIUnit(enumSIUnitName.kIfcGRAM, enumNamedUnitType.kIfcMass));
            FwValue.SingleValue objectvalue = default(FwValue.SingleValue);
            objectvalue.m_objvaluetype = enumValueType.kIfcReal;
            object[] values = new object[1];
            objectvalue.m_objvalue = values;
            values[0] = 454.0;
            fwValue = new FwValue(objectvalue);
            FwNamedUnit.DimensionalExponents dimensionalExponents = default(FwNamedUnit.DimensionalExponents);
            dimensionalExponents.m_lengthExponent = 0;
            dimensionalExponents.m_amountOfSubstanceExponent = 0;
            dimensionalExponents.m_electricCurrentExponent = 0;
            dimensionalExponents.m_luminousIntensityExponent = 0;
            dimensionalExponents.m_massExponent = 1;
            dimensionalExponents.m_thermodynamicTemperatureExponent = 0;
            dimensionalExponents.m_timeExponent = 0;
            name = "pound";
            m_conversionBasedUnit = new FwConversionBasedUnit(ref name, ref fwValue, ref fwUnit, enumNamedUnitType.kIfcMass, dimensionalExponents);
        }

        /// <summary>
        /// Units are released only when disposing is true, and a call with false does nothing.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseUnits();
            }
        }

        /// <summary>
        /// Releases the wrapped units and suppresses finalization of this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Tag that every dispatching method switches on to pick which of the unit fields below to
        /// use.
        /// </summary>
        private enumUnitClassificationType m_unitType;

        private FwConversionBasedUnit m_conversionBasedUnit;

        private FwContextDependantUnit m_contextBasedUnit;

        private FwSIUnit m_siUnit;

        private FwDerivedUnit m_derivedUnit;

        private FwMonetaryUnit m_monetaryUnit;

        /// <summary>
        /// Guards ReleaseUnits so the wrapped units are disposed once.
        /// </summary>
        private bool m_alreadyDisposed;

        /// <summary>
        /// Set once Retrieve has completed, and exposed through IsRetrieved.
        /// </summary>
        private bool m_bIsRetrieved;

        private ulong m_stepId;

        /// <summary>
        /// kConversionBased is what GetAngleUnitType returns for a named plane-angle conversion
        /// unit other than "degree", and kUnknown for anything else it does not recognise.
        /// </summary>
        public enum enumAngleMeasure
        {
            kRadian,
            kDegree,
            kGradian,
            kConversionBased,
            kUnknown
        }

        public enum enumMassUnits
        {
            kGram,
            kPound
        }

        public enum enumTimeUnits
        {
            kMin,
            kSec,
            kmSec
        }

        /// <summary>
        /// kAcre is handled only by the area branch of the two-argument constructor. kUnknown is
        /// the fallback value of GetDrawingUnitType.
        /// </summary>
        public enum enumDrawingUnits
        {
            kAcre,
            kInch,
            kFoot,
            kMilliMeters,
            kCentiMeters,
            kDecimeters,
            kMeters,
            kYard,
            kUnknown
        }

        /// <summary>
        /// The two-argument constructor tests only for kArea, so kVolume and kUnknown both build
        /// volume units there.
        /// </summary>
        public enum enumDimensionUnits
        {
            kArea,
            kVolume,
            kUnknown
        }
    }
}
