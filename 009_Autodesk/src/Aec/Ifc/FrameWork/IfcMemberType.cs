/*
 * Two Int32-backed enumerations for structural members: which end of a member a style is relative
 * to, and the member's kind. Both are numbered from 0.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumMemberStyleRelativeEnd : Int32
    {
        kStart,
        kEnd
    };

    public enum enumMemberType : Int32
    {
        kBrace = 0,
        kChord,
        kCollar,
        kMember,
        kMullion,
        kPlate,
        kPost,
        kPurlin,
        kRafter,
        kStringer,
        kStrut,
        kStud,
        kUserDefined,
        /// <summary>
        /// kUndefined is 13, the last; kBrace is 0 and is the default value.
        /// </summary>
        kUndefined
    };
}
