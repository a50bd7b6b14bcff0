/*
 * Ten justification positions numbered 0 to 9: the bottom, center and top rows, each as plain,
 * left and right, followed by kProfileInsert at 9.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumRailingComponentJustificationType : Int32
    {
        kBottom,
        kBottomLeft,
        kBottomRight,
        kCenter,
        kCenterLeft,
        kCenterRight,
        kTop,
        kTopLeft,
        kTopRight,
        kProfileInsert
    };
}
