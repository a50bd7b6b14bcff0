/*
 * Maps DriveType values to and from the text of their Description attributes using reflection.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace DesktopConnectorInterop
{
    public static class ExtensionUtils
    {
        /// <summary>
        /// Looks up the enum member whose name matches ToString and returns its first
        /// DescriptionAttribute; a value with no matching member, such as an undefined number, or
        /// with no attribute falls back to ToString.
        /// </summary>
        public static String GetDescription<T>(this T enumerationValue)
            where T : struct
        {
            Type type = enumerationValue.GetType();
            if (!type.IsEnum)
            {
                throw new ArgumentException("EnumerationValue must be of Enum type", "enumerationValue");
            }

            MemberInfo[] memberInfo = type.GetMember(enumerationValue.ToString());
            if (memberInfo != null && memberInfo.Length > 0)
            {
                Object[] attrs = memberInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attrs != null && attrs.Length > 0)
                {
                    return ((DescriptionAttribute)attrs[0]).Description;
                }
            }

            return enumerationValue.ToString();
        }

        /// <summary>
        /// Case-sensitive linear scan in declaration order, so the first match wins; no match,
        /// including a null description, gives Undefined.
        /// </summary>
        public static DriveType Desc2DriveType(string description)
        {
            foreach (DriveType driveType in Enum.GetValues(typeof(DriveType)))
            {
                if(driveType.GetDescription().Equals(description))
                {
                    return driveType;
                }
            }

            return DriveType.Undefined;
        }
    }
}
