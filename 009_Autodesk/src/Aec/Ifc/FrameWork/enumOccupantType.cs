/*
 * Occupant roles numbered 0 to 8 by order; kUserDefined is 7, kNotDefined is 8, and 0 is
 * kAssignee.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumOccupantType : Int32
    {
        kAssignee,
        kAssignor,
        kLessee,
        kLessor,
        kLettingagent,
        kOwner,
        kTenant,
        kUserDefined,
        kNotDefined
    }
}
