/*
 * Wall enumerations for connection point, elevation reference, justification and wall kind.
 * Connection and wall kind count from 0, while elevation and justification start at 1.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumWallConnectionType : int
    {
        kNotDefined,
        kAtStart,
        kAtPath,
        kAtEnd
    }

    public enum enumWallElevationType : int
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no member; the justification enum
        /// below behaves the same way.
        /// </summary>
        kFromBaseHeight = 1,
        kFromBaseLine,
        kFromWallBottom,
        kFromWallTop
    };

    public enum enumWallJustificationType : int
    {
        kLeft = 1,
        kRight,
        kCenter,
        kBaseLine
    };

    public enum enumWallType : Int32
    {
        kStandard = 0,
        kPolygonal,
        kShear,
        kElementedWall,
        kPlumbingWall,
        kUserDefined,
        /// <summary>
        /// kUndefined is 6, and the members from kMovable to kSolidWall follow it with 7 to 10.
        /// </summary>
        kUndefined,
        kMovable,
        kParapet,
        kPartitioning,
        kSolidWall
    };
}
