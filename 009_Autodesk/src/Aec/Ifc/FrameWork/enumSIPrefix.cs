/*
 * Decimal SI prefixes with explicit values, from kIfcEXA at 1 to kIfcATTO at 16, in order from
 * largest to smallest.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumSIPrefix : Int32
    {
        kIfcEXA=1,
        kIfcPETA=2,
        kIfcTERA=3,
        kIfcGIGA=4,
        kIfcMEGA=5,
        kIfcKILO=6,
        kIfcHECTO=7,
        kIfcDECA=8,
        kIfcDECI=9,
        kIfcCENTI=10,
        kIfcMILLI=11,
        kIfcMICRO=12,
        kIfcNANO=13,
        kIfcPICO=14,
        kIfcFEMTO=15,
        kIfcATTO=16,
        /// <summary>
        /// kUninitialize takes 17, after the prefixes; 0, the default value of the type, names no
        /// member.
        /// </summary>
        kUninitialize=17
    }
}
