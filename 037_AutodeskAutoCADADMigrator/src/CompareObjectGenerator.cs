/*
 * Factory that picks a comparer for two ObjectProps of the same concrete type. The choices are
 * string-like values, ordered lists, unordered collections or customization objects. The comparers
 * it returns call back into it for nested properties, which is how the comparison descends
 * recursively.
 */
using System;
using Autodesk.AutoCAD.Customization;

namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// According to the different properties( ObjectProps ), we use different ICompare to compare 2 properties
    /// </summary>
    public class CompareObjectGenerator
    {
        public static ICompare GetCompareObject(ObjectProps baseProps, ObjectProps refProps)
        {
            // Both sides must be wrapped as the same ObjectProps subclass, or this throws
            // InvalidProgramException.
            if (baseProps.GetType() != refProps.GetType())
            {
                throw new System.InvalidProgramException("Use same properties to compare!");
            }

            // The is-checks are tried in order, and any wrapper that matches none of them falls
            // through to the CustomizationProperty branch.
            if (baseProps is StringLikeProperty)
            {
                StringLikeProperty baseProp = baseProps as StringLikeProperty;
                StringLikeProperty refProp = refProps as StringLikeProperty;
                return new StringLikeCompare(baseProp, refProp);
            }
            if (baseProps is ListProperty)
            {
                ListProperty baseArray = baseProps as ListProperty;
                ListProperty refArray = refProps as ListProperty;
                return new ListObjectsCompare(baseArray, refArray);
            }

            if (baseProps is CollectionProperty)
            {
                CollectionProperty baseProp = baseProps as CollectionProperty;
                CollectionProperty refProp = refProps as CollectionProperty;
                return new CollectionObjectsCompare(baseProp, refProp);
            }

            CustomizationProperty baseCustProp = baseProps as CustomizationProperty;
            CustomizationProperty refCustProp = refProps as CustomizationProperty;
            // The types already match, so both casts succeed or both fail. This check therefore
            // rejects any wrapper type outside the four handled kinds.
            if (baseCustProp == null && refCustProp == null)
            {
                throw new System.InvalidProgramException("Not Customization Property!");
            }

            return new CustomizationCompare(baseCustProp, refCustProp);
        }
    }

}
