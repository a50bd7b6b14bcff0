/*
 * Stateless static helpers: conversion between .NET values and DataCell/CellType, the registry
 * path of the current profile, a tolerant double comparison, a null-or-DBNull test, and row
 * printing routines.
 */
using System;
using System.Data;
using Microsoft.Win32;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Internal.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
	internal sealed class Util
	{
        private static double FUZZTOL = 1e-06;

		/// <summary>
		/// Accepts only bool, string, double and int, matched by exact runtime type. A bool is
		/// stored as integer 1 or 0, not as CellType.Bool, and any other type throws
		/// ArgumentException. A null obj fails at GetType.
		/// </summary>
		public static DataCell ObjectToDataCell(Object obj)
		{
			Type type  = obj.GetType();
			DataCell val = new DataCell();

			// Verify the type
			if (type == typeof(Boolean))
				val.SetInteger((bool)obj ? 1 : 0);
			else if (type == typeof(System.String))
				val.SetString((string)obj);
			else if (type == typeof(System.Double))
				val.SetDouble((double)obj);
			else if (type == typeof(System.Int32))
				val.SetInteger((int)obj);
			else
				throw new System.ArgumentException("Unsupported cell datatype " + type.ToString());
			return val;
		}

        /// <summary>
        /// Maps the four supported cell types to .NET types; TypeToCellType is its inverse, and
        /// both throw ArgumentException for anything else.
        /// </summary>
        public static Type CellTypeToType(CellType ct)
        {
            switch (ct)
            {
                case CellType.Bool:
                    return typeof (bool);
                case CellType.Integer:
                    return typeof(int);
                case CellType.Double:
                    return typeof(double);
                case CellType.CharPtr:
                    return typeof(System.String);
            }
            throw new System.ArgumentException("Unsupported cell datatype " + ct.ToString());
        }

        public static CellType TypeToCellType(Type type)
        {
            if (type == typeof(Boolean))
                return CellType.Bool;
            else if (type == typeof(System.String))
                return CellType.CharPtr;
            else if (type == typeof(Double))
                return CellType.Double;
            else if (type == typeof(Int32))
                return CellType.Integer;
            throw new System.ArgumentException("Unsupported cell datatype " + type.ToString());
        }

		/// <summary>
		/// Builds the registry path of the active profile: a profile named "Default" gives the
		/// product root key followed by "\Profiles\Default".
		/// </summary>
		public static string GetProfileKey()
		{
			string userKey = HostApplicationServices.Current.UserRegistryProductRootKey;
			string profile = (string) Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("CPROFILE");

			userKey += "\\Profiles";
			userKey += "\\";
			userKey += profile;
			return userKey;
		}

		/// <summary>
		/// Joins the row's values with commas, writing "null" or "DBNull" for missing values.
		/// </summary>
		public static void Print(DataRow dr)
		{
			// Create a row
			bool first = true;
			string rowText = "";
			foreach (object o in dr.ItemArray)
			{
				if (!first)
					rowText += ",";

				if (o == null)
					rowText += "null";
				else if (o == System.DBNull.Value)
					rowText += "DBNull";
				else
					rowText += o.ToString();

				first = false;
			}
		}

		/// <summary>
		/// Hands each descriptor in the collection to the single-descriptor overload.
		/// </summary>
		public static void Print(LookupColumnDescriptorCollection col)
		{
			foreach (LookupColumnDescriptor lc in col)
			{
				Print(lc);
			}
		}

		public static void Print(LookupColumnDescriptor lc)
		{
		}

        /// <summary>
        /// Helper function to compare whether a double value equals to another double value with fuzz tolerance.
        /// </summary>
        /// <param name="fVal1"></param>
        /// <param name="fVal2"></param>
        /// <returns></returns>
        public static bool FuzzEqual(double fVal1, double fVal2)
        {
            // The comparison is inclusive: 1.0 and 1.0000005 are equal (difference 5e-7), but 1.0
            // and 1.000002 are not.
            return Math.Abs(fVal1 - fVal2) <= FUZZTOL;
        }

        /// <summary>
        /// Helper function to determine if an object is DBNull or null
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsNull(object obj)
        {
            return obj == null || obj == DBNull.Value;
        }

    }
}
