/*
 * Two-way direction sense: kPositive is 0 and the default value, and kNegative is 1.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumDirectionSense : Int32
    {
        kPositive,
        kNegative,
    }
}
