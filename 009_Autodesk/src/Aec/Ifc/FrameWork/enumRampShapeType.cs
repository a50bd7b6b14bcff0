/*
 * Ramp plan shapes. No underlying type is given, so the enum is int, numbered 0 to 7 with
 * kNotdefined last.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumRampShapeType
    {
        kStraight_run_ramp,
        kTwo_straight_run_ramp,
        kQuarter_turn_ramp,
        kTwo_quarter_turn_ramp,
        kHalf_turn_ramp,
        kSpiral_ramp,
        kUserdefined,
        kNotdefined
    };
}
