using System;
using System.Collections.Generic;

using System.Reflection;

namespace Autodesk.Aec.Ifc.Common
{
    /// <summary>
    /// A generic class to do general purpose sorting of a generic collection
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class PropertyComparer<T> : IComparer<T>
    {
        private string m_propertyName = string.Empty;

        /// <summary>
        /// Constructor
        /// Pass the property that should be used for sorting
        /// </summary>
        /// <param name="propertyName"></param>
        public PropertyComparer(string propertyName)
        {
            m_propertyName = propertyName;
        }

        // Summary: 
        //     Compares two objects and returns a value indicating whether one is less than,
        //     equal to, or greater than the other.
        //
        // Parameters: 
        //   x: The first object to compare.
        //
        //   y: The second object to compare.
        //
        // Returns: 
        //     A signed integer that indicates the relative values of x and y, as shown in
        //     the following table.Value Meaning Less than zero x is less than y.Zero x equals
        //     y.Greater than zero x is greater than y.
        public int Compare(T x, T y)
        {
            // The lookup uses each object's runtime type, so subclasses with different properties
            // can be mixed.
            PropertyInfo propInfoLeft = x.GetType().GetProperty(m_propertyName);
            PropertyInfo propInfoRight = y.GetType().GetProperty(m_propertyName);

            // If either side lacks the property, the two compare as equal.
            if (propInfoLeft == null || propInfoRight == null)
            {
                return 0;
            }
            // A null value on the left throws at GetType below; a null on the right sorts before
            // the left for strings and the boxed types, and throws in the CompareTo(object)
            // branch.
            object objectLeft = propInfoLeft.GetValue(x, null);
            object objectRight = propInfoRight.GetValue(y, null);

            // The left value's type picks the conversion; a right value that cannot be converted
            // throws.
            TypeCode typeCode = Type.GetTypeCode(objectLeft.GetType());
            switch (typeCode)
            {
                case TypeCode.Boolean:
                    return Compare(Convert.ToBoolean(objectLeft),
                                    Convert.ToBoolean(objectRight));
                case TypeCode.Byte:
                    return Compare(Convert.ToByte(objectLeft),
                                    Convert.ToByte(objectRight));
                case TypeCode.Char:
                    return Compare(Convert.ToChar(objectLeft),
                                    Convert.ToChar(objectRight));
                case TypeCode.DateTime:
                    return Compare(Convert.ToDateTime(objectLeft),
                                    Convert.ToDateTime(objectRight));
                case TypeCode.Decimal:
                    return Compare(Convert.ToDecimal(objectLeft),
                                    Convert.ToDecimal(objectRight));
                case TypeCode.Double:
                    return Compare(Convert.ToDouble(objectLeft),
                                    Convert.ToDouble(objectRight));
                case TypeCode.Int16:
                    return Compare(Convert.ToInt16(objectLeft),
                                    Convert.ToInt16(objectRight));
                case TypeCode.Int32:
                    return Compare(Convert.ToInt32(objectLeft),
                                    Convert.ToInt32(objectRight));
                case TypeCode.Int64:
                    return Compare(Convert.ToInt64(objectLeft),
                                    Convert.ToInt64(objectRight));
                case TypeCode.SByte:
                    return Compare(Convert.ToSByte(objectLeft),
                                    Convert.ToSByte(objectRight));
                case TypeCode.Single:
                    return Compare(Convert.ToSingle(objectLeft),
                                    Convert.ToSingle(objectRight));
                case TypeCode.String:
                    // Strings use culture-sensitive CompareTo, not ordinal comparison.
                    return Compare(Convert.ToString(objectLeft),
                                    Convert.ToString(objectRight));
                case TypeCode.UInt16:
                    return Compare(Convert.ToUInt16(objectLeft),
                                    Convert.ToUInt16(objectRight));
                case TypeCode.UInt32:
                    return Compare(Convert.ToUInt32(objectLeft),
                                    Convert.ToUInt32(objectRight));
                case TypeCode.UInt64:
                    return Compare(Convert.ToUInt64(objectLeft),
                                    Convert.ToUInt64(objectRight));
                default:
                    // Other types fall back to a public CompareTo(object); if there is none, the
                    // two are treated as equal.
                    MethodInfo method = objectLeft.GetType().GetMethod("CompareTo", new Type[] { typeof(object) });
                    if (method != null)
                    {
                        return (int)method.Invoke(objectLeft, new object[] { objectRight });
                    }
                    else
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Boxes both values and uses their IComparable ordering.
        /// </summary>
        private int Compare(IComparable x, IComparable y)
        {
            return x.CompareTo(y);
        }
    }
}
