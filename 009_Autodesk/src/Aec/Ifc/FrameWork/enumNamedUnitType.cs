/*
 * Int32-backed kinds of named unit, numbered from 0 in order; kIfcAbsorbDose is the default value.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumNamedUnitType : Int32
    {
        kIfcAbsorbDose,
        kIfcAmountOfSubstance,
        kIfcArea,
        kIfcDoseEquivalent,
        kIfcElectricCapacitance,
        kIfcElectricCharge,
        kIfcElectricConductance,
        kIfcElectricCurrent,
        kIfcElectricResistance,
        kIfcElectricVoltage,
        kIfcEnergy,
        kIfcForce,
        kIfcFrequency,
        kIfcIlluminance,
        kIfcInductance,
        /// <summary>
        /// kIfcLength is 15. These numbers start at 0, while enumSIUnitName starts at 1, so the two
        /// enums do not share values; kIfcMETRE, for example, is 16.
        /// </summary>
        kIfcLength,
        kIfcLuminousFlux,
        kIfcLuminousIntensity,
        kIfcMagneticFluxDensity,
        kIfcMagneticFlux,
        kIfcMass,
        kIfcPlaneAngle,
        kIfcPower,
        kIfcPressure,
        kIfcRadioActivity,
        kIfcSolidAngle,
        kIfcThermoDynamicTemperature,
        kIfcTime,
        kIfcVolume,
        /// <summary>
        /// kIfcUserDefined is 29, the last member.
        /// </summary>
        kIfcUserDefined
    };
}
