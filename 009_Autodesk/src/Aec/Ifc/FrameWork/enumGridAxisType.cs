/*
 * Grid axis families U, V and W, with values 0, 1 and 2.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumGridAxisType : Int32
    {
        kUAxis,
        kVAxis,
        kWAxis
    }
}
