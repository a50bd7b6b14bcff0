/*
 * Four Int32-backed door enumerations: construction material, overall operation, operation of one
 * panel and position of a panel. Any stored or cast number carries a member's meaning, so
 * reordering or inserting members changes the meaning of values already written.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumDoorConstructionType : Int32
    {
        /// <summary>
        /// No values are given, so members count up from 0 and kUndefined is 8.
        /// </summary>
        kAluminium,
        kHighGradeSteel,
        kSteel,
        kWood,
        kAluminiumWood,
        kAluminiumPlastic,
        kPlastic,
        kUserDefined,
        kUndefined,
    }

    public enum enumDoorOperationType : Int32
    {
        kSingleSwingLeft = 0,
        kSingleSwingRight = 1,
        kDoubleDoorSingleSwing = 2,
        kDoubleSwingLeft = 3,
        kDoubleSwingRight = 4,
        kDoubleDoorDoubleSwing = 5,
        kDoubleDoorSingleSwingOppositeLeft = 6,
        kDoubleDoorSingleSwingOppositeRight = 7,
        kSlidingToLeft = 8,
        kSlidingToRight = 9,
        kDoubleDoorSliding = 10,
        kFoldingToLeft = 11,
        kFoldingToRight = 12,
        kDoubleDoorFolding = 13,
        kRevolving = 14,
        kRollingUp = 15,
        kUserDefined = 16,
        kUndefined = 17,
        /// <summary>
        /// kSwingFixedLeft and kSwingFixedRight take 18 and 19, after kUndefined at 17, so
        /// kUndefined is not the largest value.
        /// </summary>
        kSwingFixedLeft = 18,
        kSwingFixedRight = 19
    };

    public enum enumDoorPanelOperationType : int
    {
        kSwinging = 0,
        kDoubleActing = 1,
        kSliding = 2,
        kFolding = 3,
        kRevolving = 4,
        kRollingUp = 5,
        kUserDefined = 6,
        kUndefined = 7,
        /// <summary>
        /// kFixedPanel is 8, after kUndefined at 7.
        /// </summary>
        kFixedPanel = 8
    };

    public enum enumDoorPanelPositionType : int
    {
        kLeft,
        kMiddle,
        kRight,
        kUndefined
    };

}
