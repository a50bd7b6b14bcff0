/*
 * Defines a style-export key bound to a member type T: it keeps only the style id, passed to the
 * base, and is equal to another object only when the base agrees and that object is the same
 * closed type.
 */
using System;
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Ifc.Common;
using A_B = Autodesk.Aec.Building.DatabaseServices;
namespace Autodesk.Aec.Ifc.Interop.Controllers
{
    internal class OpKeyMEPStyleExport<T> : OpKeyStyleExport where T : Autodesk.Aec.Building.DatabaseServices.Member
    {
        public OpKeyMEPStyleExport(ObjectId styleId, T member) : base(styleId)
        {

        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!base.Equals(obj))
            {
                return false;
            }
            if (!(obj is OpKeyMEPStyleExport<T>))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hashing on the base alone keeps equal keys on equal hashes; keys that differ only in T
        /// collide here and Equals tells them apart.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
