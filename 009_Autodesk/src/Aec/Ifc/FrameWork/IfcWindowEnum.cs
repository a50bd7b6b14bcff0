/*
 * Five Int32-backed window enumerations: construction material, overall operation, operation of
 * one panel, panel position and window kind. Some members have explicit values and the rest count
 * from 0 by order, so inserting a member shifts the numbers of the ones after it.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumWindowConstructionType : Int32
    {
        /// <summary>
        /// Values 0 to 7 are explicit; kOther is 6 and kUndefined 7.
        /// </summary>
        kAluminium = 0,
        kHighGradeSteel = 1,
        kSteel = 2,
        kWood = 3,
        kAluminiumWood = 4,
        kPlastic = 5,
        kOther = 6,
        kUndefined = 7
    }

    public enum enumWindowOperationType : Int32
    {
        kSinglePanel = 0,
        kDoublePanelVertical,
        kDoublePanelHorizontal,
        kTriplePanelVertical,
        kTriplePanelHorizontal,
        kTriplePanelBottom,
        kTriplePanelTop,
        kTriplePanelLeft,
        kTriplePanelRight,
        kUserDefined,
        /// <summary>
        /// kUserDefined is 9 and kNotDefined 10.
        /// </summary>
        kNotDefined
    }

    public enum enumWindowPanelOperationType : Int32
    {
        kSideHungRightHand = 0,
        kSideHungLeftHand,
        kTiltAndTurnRightHand,
        kTiltAndTurnLeftHand,
        kTopHung,
        kBottomHung,
        kPivotHorizontal,
        kPivotVertical,
        kSlidingHorizontal,
        kSlidingVertical,
        kRemovableCasement,
        kFixedCasement,
        kOther,
        /// <summary>
        /// Numbered from 0 to 13, ending with kOther at 12 and kUndefined at 13.
        /// </summary>
        kUndefined
    }

    public enum enumWindowPanelPositionType : Int32
    {
        kLeft = 0,
        kMiddle,
        kRight,
        kBottom,
        kTop,
        /// <summary>
        /// kUndefined is 5, after kTop at 4.
        /// </summary>
        kUndefined
    }

    public enum enumWindowType : Int32
    {
        /// <summary>
        /// Values 0 to 4 are explicit; kWINDOW is 0 and is the default.
        /// </summary>
        kWINDOW = 0,
        kSKYLIGHT = 1,
        kLIGHTDOME = 2,
        kUSERDEFINED = 3,
        kNOTDEFINED = 4
    }
}
