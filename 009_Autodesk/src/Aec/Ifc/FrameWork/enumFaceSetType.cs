/*
 * Face set kinds: closed is 0, open is 1 and kFaceSetDefault is 2; the default value of the type
 * is kFaceSetClose.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumFaceSetType : Int32
    {
        kFaceSetClose,
        kFaceSetOpen,
        kFaceSetDefault
    };
}
