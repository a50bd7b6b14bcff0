/*
 * Int32-backed kinds of profile definition, numbered 0 to 16 in declaration order.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumProfileClassificationType : Int32
    {
        /// <summary>
        /// kArbitraryClosedProfileDef is 0 and the default value; kRectangleProfileDef is 11, and
        /// kZShapeProfileDef, the last member, is 16.
        /// </summary>
        kArbitraryClosedProfileDef,
        kCompositeProfileDef,
        kDerivedProfileDef,
        kCShapeProfileDef,
        kCircleProfileDef,
        kCenterLineProfile,
        kCraneAShapeProfileDef,
        kCraneFShapeProfileDef,
        kEllipseProfileDef,
        kIShapeProfileDef,
        kLShapeProfileDef,
        kRectangleProfileDef,
        kRectangleHollowProfileDef,
        kTrapesiumProfileDef,
        kTShapeProfileDef,
        kUShapeProfileDef,
        kZShapeProfileDef,
    }
}
