/*
 * Reads properties of arbitrary objects by late binding and turns any failure into a default
 * result instead of an exception.
 */
using Inventor;
using System;
using System.Globalization;
using System.Reflection;

namespace iLogic
{
  internal static class CadObjectUtil
  {
    private const BindingFlags kGetInstanceProperty = BindingFlags.Instance | BindingFlags.GetProperty;
    private const BindingFlags kSetInstanceProperty = BindingFlags.Instance | BindingFlags.SetProperty;

    public static Inventor.ObjectTypeEnum GetObjectType(object obj)
    {
      try
      {
        // Type is read through dynamic binding; an object without that property, or any failure,
        // gives the enum's default value.
        return (ObjectTypeEnum) ((dynamic) obj).Type;
      }
      catch
      {
        return default (ObjectTypeEnum);
      }
    }

    public static object GetPropertyValue(object obj, string propertyName)
    {
      if (obj == null)
        throw new ArgumentNullException(nameof (obj));
      try
      {
        // Null comes back both for a missing property and for a property whose value is null, so
        // callers cannot tell the two apart.
        return obj.GetType().InvokeMember(propertyName, BindingFlags.GetProperty, null, obj, null, CultureInfo.CurrentCulture);
      }
      catch
      {
        return null;
      }
    }
  }
}
