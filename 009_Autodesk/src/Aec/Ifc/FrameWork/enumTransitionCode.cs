/*
 * Transition codes in rising order of continuity, from kDiscontinuous at 0 to
 * kContSameGradientSameCurvature at 3.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumTransitionCode : Int32
    {
        kDiscontinuous = 0,
        kContinuous = 1,
        kContSameGradient = 2,
        kContSameGradientSameCurvature = 3
    };
}
