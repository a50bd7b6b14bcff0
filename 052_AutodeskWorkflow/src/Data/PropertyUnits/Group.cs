/*
 * Names physical-quantity unit groups, each a distinct multiple of 4096, so the low 12 bits of
 * every group value stay clear. Several names share one value as aliases. The closing member holds
 * the number of groups rather than a group.
 */
namespace Autodesk.Workflow.Data.PropertyUnits
{
    public enum Group
    {
        /// <summary>
        /// None is 0, so it is also default(Group), the value an unset Group field or array element
        /// holds.
        /// </summary>
        None = 0,
        Dimensionless = 4096,
        Length = 8192,
        Area = 12288,
        Volume = 16384,
        Mass = 20480,
        /// <summary>
        /// Weight shares Mass's value, so the two compare equal and ToString may return either
        /// name; the same holds for every other alias below.
        /// </summary>
        Weight = 20480,
        LinearWeight = 24576,
        AmountOfSubstance = 28672,
        Angle = 32768,
        AngularMeasure = 36864,
        SolidAngle = 40960,
        AreaDensity = 45056,
        Concentration = 49152,
        PartsPerUnit = 53248,
        Current = 57344,
        ElectricCharge = 61440,
        Capacitance = 65536,
        DataTransmissionRate = 69632,
        Density = 73728,
        UnitWeight = 77824,
        AreaForcePerLength = 77824,
        AreaSpringCoefficient = 77824,
        EnergyOrWork = 81920,
        VolumeFlowRate = 86016,
        MassFlowRate = 90112,
        FlowRatePerStroke = 94208,
        Force = 98304,
        LinearForce = 102400,
        Frequency = 106496,
        AngularVelocity = 106496,
        FlashFrequency = 110592,
        Inductance = 114688,
        MagneticFluxDensity = 118784,
        MagneticFlux = 122880,
        Power = 126976,
        HeatGain = 126976,
        PowerPerUnitOfVolume = 131072,
        PowerPerUnitOfMass = 135168,
        PowerPerUnitOfArea = 139264,
        Pressure = 143360,
        MechanicalStress = 143360,
        AreaForce = 143360,
        LinearForcePerLength = 143360,
        ForceScale = 147456,
        LinearMomentScale = 147456,
        LinearForceScale = 151552,
        AreaForceScale = 155648,
        LinearMoment = 159744,
        Resistance = 163840,
        ElectricConductance = 167936,
        Speed = 172032,
        Velocity = 172032,
        ComputerStorage = 176128,
        Temperature = 180224,
        TemperatureRate = 184320,
        Time = 188416,
        Torque = 192512,
        DynamicViscosity = 196608,
        KinematicViscosity = 200704,
        Acceleration = 204800,
        Voltage = 208896,
        ElectricTension = 208896,
        ElectricalTension = 208896,
        ElectricalPotential = 212992,
        LuminousIntensity = 217088,
        Illuminance = 221184,
        LuminousEnergy = 225280,
        LuminousFlux = 229376,
        Luminance = 233472,
        LuminousEmittance = 237568,
        LuminousEfficacy = 241664,
        Friction = 245760,
        ForceLengthPerAngle = 249856,
        LinearForceLengthPerAngle = 253952,
        RotationalLineSpringCoefficient = 253952,
        CoefficientOfHeatTransfer = 258048,
        AirflowDensity = 262144,
        AirLeakage = 262144,
        AirflowDividedByVolume = 266240,
        AirflowDividedByPower = 270336,
        AreaDividedByPower = 274432,
        MomentScale = 278528,
        TemperalExp = 282624,
        /// <summary>
        /// This is the highest group: 286720 = 70 * 4096, and groups step by 4096 from
        /// Dimensionless. Shifting any group value right by 12 therefore gives its position, e.g.
        /// Length 8192 &gt;&gt; 12 = 2.
        /// </summary>
        MagneticFieldIntensity = 286720,
        /// <summary>
        /// This counts the 70 distinct non-zero groups and is not a group value: it is not a
        /// multiple of 4096, and 70 &gt;&gt; 12 gives 0, the position of None.
        /// </summary>
        NumOfGroup = 70
    };
} // namespace Autodesk.Workflow.Data.PropertyUnits
