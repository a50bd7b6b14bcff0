/*
 * Axis of a material layer set, with explicit values 0, 1 and 2 for X, Y and Z.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumMaterialLayerSetAxis : Int32
    {
        kXaxis = 0,
        kYaxis = 1,
        kZaxis = 2,
    }
}
