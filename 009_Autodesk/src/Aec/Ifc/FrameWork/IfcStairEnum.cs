/*
 * Four stair enumerations for landing location, plan shape, stringer anchoring and stringer kind.
 * All are numbered from 0 in declaration order.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumStairLandingLocationType : Int32
    {
        kBottom,
        kMiddle,
        kTop
    }

    public enum enumStairShapeType : Int32
    {
        kStraight_run_stair,
        kTwo_straight_run_stair,
        kQuarter_winding_stair,
        kQuarter_turn_stair,
        kHalf_winding_stair,
        kHalf_turn_stair,
        kTwo_quarter_winding_stair,
        kTwo_quarter_turn_stair,
        kThree_quarter_winding_stair,
        kThree_quarter_turn_stair,
        kSpiral_stair,
        kDouble_return_stair,
        kCurved_run_stair,
        kTwo_curved_run_stair,
        kUserdefined,
        /// <summary>
        /// kUserdefined is 14 and kNotdefined 15.
        /// </summary>
        kNotdefined
    }

    public enum enumStairStringerAnchorType : int
    {
        kAlignLeft,
        kAlignRight,
        kCenter,
        kFullWidth,
        /// <summary>
        /// kNone is 4, the last, so the default value is kAlignLeft.
        /// </summary>
        kNone
    }

    public enum enumStairStringerType : int
    {
        kHoused,
        /// <summary>
        /// kNone is 1 here, not 0, so the default value of this type is kHoused.
        /// </summary>
        kNone,
        kRamp,
        kSaddled,
        kSlab,
    }
}
