/*
 * Defines a double wrapper whose equality, ordering and hashing are approximate, along with a
 * utility module, a factory hook and a set of public enums and interfaces. DoubleForEquals holds
 * one double in rVal. Its equality, Like and ordering operators, its Equals overloads, its
 * comparer and CompareTo all route through DoubleUtil.DoublesAreEqual, so two values match when
 * they round to the same float, or when one is exactly zero and the other lies within 1e-7 of it.
 * Arithmetic operators do plain double math and wrap the result again, and object operands are
 * converted through the Visual Basic runtime. StandardObjectFactory keeps a static delegate that
 * must be assigned before Create is called.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Autodesk.iLogic.Interfaces
{
	/// <summary>
	/// Wraps one double so that ==, !=, &lt;, &gt;, &lt;=, &gt;=, Equals, GetHashCode and CompareTo
	/// treat near values as equal, while arithmetic stays exact. For example, 1.0 and 1.00000001
	/// both round to 1.0f, so == is true, &gt; and &lt; are false, and &gt;= and &lt;= are true in
	/// both directions.
	/// </summary>
	[Serializable]
	public struct DoubleForEquals : IConvertible, IEquatable<DoubleForEquals>, IComparable, IComparable<DoubleForEquals>
	{
		/// <summary>
		/// Lets hashed collections such as Dictionary or HashSet key on DoubleForEquals using the
		/// same approximate rule as ==.
		/// </summary>
		public class EqualityComparer : System.Collections.Generic.IEqualityComparer<DoubleForEquals>
		{
			public EqualityComparer()
			{
			}

			public bool Equals(DoubleForEquals x, DoubleForEquals y)
			{
				return DoubleUtil.DoublesAreEqual(x.rVal, y.rVal);
			}

			public int GetHashCode(DoubleForEquals obj)
			{
				return DoubleUtil.HashCodeForEquals(obj.rVal);
			}
		}

		/// <summary>
		/// The wrapped value. It is public and mutable, and every operator and DoubleUtil call here
		/// reads it directly. default(DoubleForEquals) holds 0.0.
		/// </summary>
		public double rVal;

		public DoubleForEquals(double rValA)
		{
			rVal = rValA;
		}

		/// <summary>
		/// Only a boxed double is taken. Any other object, a boxed int 5 included, leaves rVal at
		/// 0.0.
		/// </summary>
		public DoubleForEquals(object oValA)
		{
			// Assigns every field before the conditional branch, since a struct constructor must
			// leave all fields set and the branch may not run.
			this = default(DoubleForEquals);
			if (oValA is double)
			{
				rVal = Conversions.ToDouble(oValA);
			}
		}

		public override string ToString()
		{
			return rVal.ToString();
		}

		/// <summary>
		/// Passes provider on to double formatting, unlike the IConvertible.ToString path further
		/// down.
		/// </summary>
		public string ToString(IFormatProvider provider)
		{
			return rVal.ToString(provider);
		}

		public string ToString(string format)
		{
			return rVal.ToString(format);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			return rVal.ToString(format, provider);
		}

		public double ToDouble()
		{
			return rVal;
		}

		public double Value
		{
			get
			{
				return rVal;
			}
			set
			{
				rVal = value;
			}
		}

		/// <summary>
		/// Accepts only DoubleForEquals, double, int, decimal and float. A boxed long or a string
		/// returns false, even where == with the same object argument would convert it and return
		/// true.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is DoubleForEquals)
			{
				return DoubleUtil.DoublesAreEqual(rVal, ((DoubleForEquals)obj).rVal);
			}
			if (obj is double)
			{
				return DoubleUtil.DoublesAreEqual(rVal, (double)obj);
			}
			// These are widened to double first. A float 0.1f becomes 0.100000001490116, yet it
			// rounds back to 0.1f in DoublesAreEqual and so matches 0.1.
			if (obj is int || obj is decimal || obj is float)
			{
				return DoubleUtil.DoublesAreEqual(rVal, Conversions.ToDouble(obj));
			}
			return false;
		}

		public bool Equals(DoubleForEquals df)
		{
			return DoubleUtil.DoublesAreEqual(rVal, df.rVal);
		}

		public bool Equals(double rr)
		{
			return DoubleUtil.DoublesAreEqual(rVal, rr);
		}

		public bool Equals(int ii)
		{
			return DoubleUtil.DoublesAreEqual(rVal, ii);
		}

		public bool Equals(float s)
		{
			return DoubleUtil.DoublesAreEqual(rVal, s);
		}

		public bool Equals(decimal d)
		{
			return DoubleUtil.DoublesAreEqual(rVal, Convert.ToDouble(d));
		}

		/// <summary>
		/// Uses the float rounding from the last step of DoublesAreEqual, so values matched through
		/// that step share a bucket.
		/// </summary>
		public override int GetHashCode()
		{
			return DoubleUtil.HashCodeForEquals(rVal);
		}

		/// <summary>
		/// Arithmetic is plain double math; approximation enters only when results are compared.
		/// </summary>
		public static DoubleForEquals operator +(DoubleForEquals da, DoubleForEquals db)
		{
			return new DoubleForEquals(da.rVal + db.rVal);
		}

		public static DoubleForEquals operator -(DoubleForEquals da, DoubleForEquals db)
		{
			return new DoubleForEquals(da.rVal - db.rVal);
		}

		public static DoubleForEquals operator *(DoubleForEquals da, DoubleForEquals db)
		{
			return new DoubleForEquals(da.rVal * db.rVal);
		}

		public static DoubleForEquals operator /(DoubleForEquals da, DoubleForEquals db)
		{
			return new DoubleForEquals(da.rVal / db.rVal);
		}

		/// <summary>
		/// Rounds both operands to long with Math.Round, which sends ties to even (2.5 becomes 2),
		/// then divides as integers, truncating toward zero. For example, 7.6 \ 2.4 gives 8 / 2 =
		/// 4. A value outside the long range throws OverflowException from the checked cast, and a
		/// divisor that rounds to 0 throws DivideByZeroException.
		/// </summary>
		[SpecialName]
		public static DoubleForEquals op_IntegerDivision(DoubleForEquals da, DoubleForEquals db)
		{
			return new DoubleForEquals((double)(checked((long)Math.Round(da.rVal) / (long)Math.Round(db.rVal))));
		}

		/// <summary>
		/// Backs the Visual Basic ^ operator with Math.Pow on the raw doubles.
		/// </summary>
		[SpecialName]
		public static DoubleForEquals op_Exponent(DoubleForEquals da, DoubleForEquals db)
		{
			return new DoubleForEquals(Math.Pow(da.rVal, db.rVal));
		}

		public static DoubleForEquals operator %(DoubleForEquals da, DoubleForEquals db)
		{
			return new DoubleForEquals(da.rVal % db.rVal);
		}

		public static DoubleForEquals operator +(DoubleForEquals da, object db)
		{
			return new DoubleForEquals(da.rVal + Conversions.ToDouble(db));
		}

		public static DoubleForEquals operator -(DoubleForEquals da, object db)
		{
			return new DoubleForEquals(da.rVal - Conversions.ToDouble(db));
		}

		public static DoubleForEquals operator *(DoubleForEquals da, object db)
		{
			return new DoubleForEquals(da.rVal * Conversions.ToDouble(db));
		}

		public static DoubleForEquals operator /(DoubleForEquals da, object db)
		{
			return new DoubleForEquals(da.rVal / Conversions.ToDouble(db));
		}

		/// <summary>
		/// Here only the wrapper side is rounded with Math.Round; the object side goes through
		/// Conversions.ToLong before the integer division.
		/// </summary>
		[SpecialName]
		public static DoubleForEquals op_IntegerDivision(DoubleForEquals da, object db)
		{
			return new DoubleForEquals((double)(checked((long)Math.Round(da.rVal)) / Conversions.ToLong(db)));
		}

		[SpecialName]
		public static DoubleForEquals op_Exponent(DoubleForEquals da, object db)
		{
			return new DoubleForEquals(Math.Pow(da.rVal, Conversions.ToDouble(db)));
		}

		public static DoubleForEquals operator %(DoubleForEquals da, object db)
		{
			return new DoubleForEquals(da.rVal % Conversions.ToDouble(db));
		}

		/// <summary>
		/// These object-on-the-left forms mirror the ones above, so the wrapper can sit on either
		/// side of an operator.
		/// </summary>
		public static DoubleForEquals operator +(object da, DoubleForEquals db)
		{
			return new DoubleForEquals(Conversions.ToDouble(da) + db.rVal);
		}

		public static DoubleForEquals operator -(object da, DoubleForEquals db)
		{
			return new DoubleForEquals(Conversions.ToDouble(da) - db.rVal);
		}

		public static DoubleForEquals operator *(object da, DoubleForEquals db)
		{
			return new DoubleForEquals(Conversions.ToDouble(da) * db.rVal);
		}

		public static DoubleForEquals operator /(object da, DoubleForEquals db)
		{
			return new DoubleForEquals(Conversions.ToDouble(da) / db.rVal);
		}

		[SpecialName]
		public static DoubleForEquals op_IntegerDivision(object da, DoubleForEquals db)
		{
			return new DoubleForEquals((double)(Conversions.ToLong(da) / checked((long)Math.Round(db.rVal))));
		}

		[SpecialName]
		public static DoubleForEquals op_Exponent(object da, DoubleForEquals db)
		{
			return new DoubleForEquals(Math.Pow(Conversions.ToDouble(da), db.rVal));
		}

		public static DoubleForEquals operator %(object r1, DoubleForEquals db)
		{
			return new DoubleForEquals(Conversions.ToDouble(r1) % db.rVal);
		}

		/// <summary>
		/// Every == and != overload delegates to DoublesAreEqual, so equality isn't transitive. 0
		/// equals 5e-8 and 0 equals -5e-8, but 5e-8 and -5e-8 are both nonzero and round to
		/// different floats, so they are unequal. NaN never equals NaN.
		/// </summary>
		public static bool operator ==(DoubleForEquals da, DoubleForEquals db)
		{
			return DoubleUtil.DoublesAreEqual(da.rVal, db.rVal);
		}

		public static bool operator ==(DoubleForEquals da, double db)
		{
			return DoubleUtil.DoublesAreEqual(da.rVal, db);
		}

		public static bool operator ==(double da, DoubleForEquals db)
		{
			return DoubleUtil.DoublesAreEqual(da, db.rVal);
		}

		/// <summary>
		/// The int is widened to double and then rounded to float, so past 2^24 neighbours merge:
		/// 16777216 and 16777217 round to the same float and compare equal.
		/// </summary>
		public static bool operator ==(DoubleForEquals da, int db)
		{
			return DoubleUtil.DoublesAreEqual(da.rVal, db);
		}

		public static bool operator ==(int da, DoubleForEquals db)
		{
			return DoubleUtil.DoublesAreEqual(da, db.rVal);
		}

		public static bool operator ==(DoubleForEquals da, object db)
		{
			return DoubleUtil.DoublesAreEqual(da.rVal, Conversions.ToDouble(db));
		}

		public static bool operator ==(object da, DoubleForEquals db)
		{
			return DoubleUtil.DoublesAreEqual(Conversions.ToDouble(da), db.rVal);
		}

		public static bool operator ==(DoubleForEquals da, float db)
		{
			return DoubleUtil.DoublesAreEqual(da.rVal, db);
		}

		public static bool operator ==(float da, DoubleForEquals db)
		{
			return DoubleUtil.DoublesAreEqual(da, db.rVal);
		}

		public static bool operator ==(DoubleForEquals da, decimal db)
		{
			return DoubleUtil.DoublesAreEqual(da.rVal, Convert.ToDouble(db));
		}

		public static bool operator ==(decimal da, DoubleForEquals db)
		{
			return DoubleUtil.DoublesAreEqual(Convert.ToDouble(da), db.rVal);
		}

		public static bool operator !=(DoubleForEquals da, DoubleForEquals db)
		{
			return !DoubleUtil.DoublesAreEqual(da.rVal, db.rVal);
		}

		public static bool operator !=(DoubleForEquals da, double db)
		{
			return !DoubleUtil.DoublesAreEqual(da.rVal, db);
		}

		public static bool operator !=(double da, DoubleForEquals db)
		{
			return !DoubleUtil.DoublesAreEqual(da, db.rVal);
		}

		public static bool operator !=(DoubleForEquals da, int db)
		{
			return !DoubleUtil.DoublesAreEqual(da.rVal, db);
		}

		public static bool operator !=(int da, DoubleForEquals db)
		{
			return !DoubleUtil.DoublesAreEqual(da, db.rVal);
		}

		public static bool operator !=(DoubleForEquals da, object db)
		{
			return !DoubleUtil.DoublesAreEqual(da.rVal, Conversions.ToDouble(db));
		}

		public static bool operator !=(object da, DoubleForEquals db)
		{
			return !DoubleUtil.DoublesAreEqual(Conversions.ToDouble(da), db.rVal);
		}

		public static bool operator !=(DoubleForEquals da, float db)
		{
			return !DoubleUtil.DoublesAreEqual(da.rVal, db);
		}

		public static bool operator !=(float da, DoubleForEquals db)
		{
			return !DoubleUtil.DoublesAreEqual(da, db.rVal);
		}

		public static bool operator !=(DoubleForEquals da, decimal db)
		{
			return !DoubleUtil.DoublesAreEqual(da.rVal, Convert.ToDouble(db));
		}

		public static bool operator !=(decimal da, DoubleForEquals db)
		{
			return !DoubleUtil.DoublesAreEqual(Convert.ToDouble(da), db.rVal);
		}

		/// <summary>
		/// Each strict ordering first rules out approximate equality, so a &gt; b and a == b are
		/// never both true. The non-strict forms accept either a raw-double win or approximate
		/// equality.
		/// </summary>
		public static bool operator >(DoubleForEquals da, DoubleForEquals db)
		{
			return !DoubleUtil.DoublesAreEqual(da.rVal, db.rVal) && da.rVal > db.rVal;
		}

		public static bool operator <(DoubleForEquals da, DoubleForEquals db)
		{
			return !DoubleUtil.DoublesAreEqual(da.rVal, db.rVal) && da.rVal < db.rVal;
		}

		public static bool operator >=(DoubleForEquals da, DoubleForEquals db)
		{
			return da.rVal > db.rVal || DoubleUtil.DoublesAreEqual(da.rVal, db.rVal);
		}

		public static bool operator <=(DoubleForEquals da, DoubleForEquals db)
		{
			return da.rVal < db.rVal || DoubleUtil.DoublesAreEqual(da.rVal, db.rVal);
		}

		public static bool operator >(DoubleForEquals da, object db)
		{
			return !DoubleUtil.DoublesAreEqual(da.rVal, Conversions.ToDouble(db)) && da.rVal > Conversions.ToDouble(db);
		}

		public static bool operator <(DoubleForEquals da, object db)
		{
			return !DoubleUtil.DoublesAreEqual(da.rVal, Conversions.ToDouble(db)) && da.rVal < Conversions.ToDouble(db);
		}

		public static bool operator >=(DoubleForEquals da, object db)
		{
			return da.rVal > Conversions.ToDouble(db) || DoubleUtil.DoublesAreEqual(da.rVal, Conversions.ToDouble(db));
		}

		public static bool operator <=(DoubleForEquals da, object db)
		{
			return da.rVal < Conversions.ToDouble(db) || DoubleUtil.DoublesAreEqual(da.rVal, Conversions.ToDouble(db));
		}

		public static bool operator >(object da, DoubleForEquals db)
		{
			return !DoubleUtil.DoublesAreEqual(Conversions.ToDouble(da), db.rVal) && Conversions.ToDouble(da) > db.rVal;
		}

		public static bool operator <(object da, DoubleForEquals db)
		{
			return !DoubleUtil.DoublesAreEqual(Conversions.ToDouble(da), db.rVal) && Conversions.ToDouble(da) < db.rVal;
		}

		public static bool operator >=(object da, DoubleForEquals db)
		{
			return Conversions.ToDouble(da) > db.rVal || DoubleUtil.DoublesAreEqual(Conversions.ToDouble(da), db.rVal);
		}

		public static bool operator <=(object da, DoubleForEquals db)
		{
			return Conversions.ToDouble(da) < db.rVal || DoubleUtil.DoublesAreEqual(Conversions.ToDouble(da), db.rVal);
		}

		public static bool operator >(DoubleForEquals da, double db)
		{
			return !DoubleUtil.DoublesAreEqual(da.rVal, db) && da.rVal > db;
		}

		public static bool operator <(DoubleForEquals da, double db)
		{
			return !DoubleUtil.DoublesAreEqual(da.rVal, db) && da.rVal < db;
		}

		public static bool operator >=(DoubleForEquals da, double db)
		{
			return da.rVal > db || DoubleUtil.DoublesAreEqual(da.rVal, db);
		}

		public static bool operator <=(DoubleForEquals da, double db)
		{
			return da.rVal < db || DoubleUtil.DoublesAreEqual(da.rVal, db);
		}

		public static bool operator >(double da, DoubleForEquals db)
		{
			return !DoubleUtil.DoublesAreEqual(da, db.rVal) && da > db.rVal;
		}

		public static bool operator <(double da, DoubleForEquals db)
		{
			return !DoubleUtil.DoublesAreEqual(da, db.rVal) && da < db.rVal;
		}

		public static bool operator >=(double da, DoubleForEquals db)
		{
			return da > db.rVal || DoubleUtil.DoublesAreEqual(da, db.rVal);
		}

		public static bool operator <=(double da, DoubleForEquals db)
		{
			return da < db.rVal || DoubleUtil.DoublesAreEqual(da, db.rVal);
		}

		public static bool operator >(DoubleForEquals da, int db)
		{
			return !DoubleUtil.DoublesAreEqual(da.rVal, db) && da.rVal > db;
		}

		public static bool operator <(DoubleForEquals da, int db)
		{
			return !DoubleUtil.DoublesAreEqual(da.rVal, db) && da.rVal < db;
		}

		public static bool operator >=(DoubleForEquals da, int db)
		{
			return da.rVal > db || DoubleUtil.DoublesAreEqual(da.rVal, db);
		}

		public static bool operator <=(DoubleForEquals da, int db)
		{
			return da.rVal < db || DoubleUtil.DoublesAreEqual(da.rVal, db);
		}

		public static bool operator >(int da, DoubleForEquals db)
		{
			return !DoubleUtil.DoublesAreEqual(da, db.rVal) && da > db.rVal;
		}

		public static bool operator <(int da, DoubleForEquals db)
		{
			return !DoubleUtil.DoublesAreEqual(da, db.rVal) && da < db.rVal;
		}

		public static bool operator >=(int da, DoubleForEquals db)
		{
			return da > db.rVal || DoubleUtil.DoublesAreEqual(da, db.rVal);
		}

		public static bool operator <=(int da, DoubleForEquals db)
		{
			return da < db.rVal || DoubleUtil.DoublesAreEqual(da, db.rVal);
		}

		public static bool operator >(DoubleForEquals da, float db)
		{
			return !DoubleUtil.DoublesAreEqual(da.rVal, db) && da.rVal > db;
		}

		public static bool operator <(DoubleForEquals da, float db)
		{
			return !DoubleUtil.DoublesAreEqual(da.rVal, db) && da.rVal < db;
		}

		public static bool operator >=(DoubleForEquals da, float db)
		{
			return da.rVal > db || DoubleUtil.DoublesAreEqual(da.rVal, db);
		}

		public static bool operator <=(DoubleForEquals da, float db)
		{
			return da.rVal < db || DoubleUtil.DoublesAreEqual(da.rVal, db);
		}

		public static bool operator >(float da, DoubleForEquals db)
		{
			return !DoubleUtil.DoublesAreEqual(da, db.rVal) && da > db.rVal;
		}

		public static bool operator <(float da, DoubleForEquals db)
		{
			return !DoubleUtil.DoublesAreEqual(da, db.rVal) && da < db.rVal;
		}

		public static bool operator >=(float da, DoubleForEquals db)
		{
			return da > db.rVal || DoubleUtil.DoublesAreEqual(da, db.rVal);
		}

		public static bool operator <=(float da, DoubleForEquals db)
		{
			return da < db.rVal || DoubleUtil.DoublesAreEqual(da, db.rVal);
		}

		public static bool operator >(DoubleForEquals da, decimal db)
		{
			return !DoubleUtil.DoublesAreEqual(da.rVal, Convert.ToDouble(db)) && da.rVal > Convert.ToDouble(db);
		}

		public static bool operator <(DoubleForEquals da, decimal db)
		{
			return !DoubleUtil.DoublesAreEqual(da.rVal, Convert.ToDouble(db)) && da.rVal < Convert.ToDouble(db);
		}

		public static bool operator >=(DoubleForEquals da, decimal db)
		{
			return da.rVal > Convert.ToDouble(db) || DoubleUtil.DoublesAreEqual(da.rVal, Convert.ToDouble(db));
		}

		public static bool operator <=(DoubleForEquals da, decimal db)
		{
			return da.rVal < Convert.ToDouble(db) || DoubleUtil.DoublesAreEqual(da.rVal, Convert.ToDouble(db));
		}

		public static bool operator >(decimal da, DoubleForEquals db)
		{
			return !DoubleUtil.DoublesAreEqual(Convert.ToDouble(da), db.rVal) && Convert.ToDouble(da) > db.rVal;
		}

		public static bool operator <(decimal da, DoubleForEquals db)
		{
			return !DoubleUtil.DoublesAreEqual(Convert.ToDouble(da), db.rVal) && Convert.ToDouble(da) < db.rVal;
		}

		public static bool operator >=(decimal da, DoubleForEquals db)
		{
			return Convert.ToDouble(da) > db.rVal || DoubleUtil.DoublesAreEqual(Convert.ToDouble(da), db.rVal);
		}

		public static bool operator <=(decimal da, DoubleForEquals db)
		{
			return Convert.ToDouble(da) < db.rVal || DoubleUtil.DoublesAreEqual(Convert.ToDouble(da), db.rVal);
		}

		/// <summary>
		/// Backs the Visual Basic Like operator with approximate equality instead of pattern
		/// matching.
		/// </summary>
		[SpecialName]
		public static bool op_Like(DoubleForEquals da, DoubleForEquals db)
		{
			return DoubleUtil.DoublesAreEqual(da.rVal, db.rVal);
		}

		[SpecialName]
		public static bool op_Like(DoubleForEquals da, double db)
		{
			return DoubleUtil.DoublesAreEqual(da.rVal, db);
		}

		[SpecialName]
		public static bool op_Like(double r1, DoubleForEquals db)
		{
			return DoubleUtil.DoublesAreEqual(r1, db.rVal);
		}

		/// <summary>
		/// Backs the Visual Basic &amp; operator, formatting the plain double with
		/// Conversions.ToString.
		/// </summary>
		[SpecialName]
		public static string op_Concatenate(DoubleForEquals df, object strObj)
		{
			return Conversions.ToString((double)df) + Conversions.ToString(strObj);
		}

		[SpecialName]
		public static string op_Concatenate(object strObj, DoubleForEquals df)
		{
			return Conversions.ToString(strObj) + Conversions.ToString((double)df);
		}

		[SpecialName]
		public static string op_Concatenate(DoubleForEquals dfeA, DoubleForEquals dfeB)
		{
			return Conversions.ToString((double)dfeA) + Conversions.ToString((double)dfeB);
		}

		public static DoubleForEquals operator -(DoubleForEquals da)
		{
			return new DoubleForEquals(-da.rVal);
		}

		public static DoubleForEquals operator +(DoubleForEquals da)
		{
			return da;
		}

		/// <summary>
		/// Lets the wrapper pass wherever a double is expected, and the reverse conversion below
		/// lets double values flow in without a cast.
		/// </summary>
		public static implicit operator double(DoubleForEquals da)
		{
			return da.rVal;
		}

		public static implicit operator DoubleForEquals(double r1)
		{
			return new DoubleForEquals(r1);
		}

		public static explicit operator DoubleForEquals(string s1)
		{
			return new DoubleForEquals(Conversions.ToDouble(s1));
		}

		public static bool IsEqual(DoubleForEquals ra, DoubleForEquals rb)
		{
			return DoubleUtil.DoublesAreEqual(ra.rVal, rb.rVal);
		}

		public static DoubleForEquals Sqrt(DoubleForEquals ra)
		{
			return new DoubleForEquals(Math.Sqrt(ra.rVal));
		}

		/// <summary>
		/// Public name for the IEquatable implementation below, which is implemented explicitly.
		/// </summary>
		public bool Equals1(DoubleForEquals other)
		{
			return DoubleUtil.DoublesAreEqual(rVal, other.rVal);
		}

		bool IEquatable<DoubleForEquals>.Equals(DoubleForEquals other)
		{
			return Equals1(other);
		}

		/// <summary>
		/// Reports Double, so IConvertible consumers handle the wrapper as a double.
		/// </summary>
		public TypeCode GetTypeCode()
		{
			return TypeCode.Double;
		}

		/// <summary>
		/// Tests for exact zero rather than using DoublesAreEqual, so 1e-9 converts to true even
		/// though it == 0.
		/// </summary>
		public bool ToBoolean(IFormatProvider provider)
		{
			return !(rVal == 0.0);
		}

		/// <summary>
		/// Rounds ties to even before the checked cast. 2.5 gives 2 and 254.6 gives 255, while
		/// 255.6 rounds to 256 and throws OverflowException. Any value below -0.5 also throws.
		/// </summary>
		public byte ToByte(IFormatProvider provider)
		{
			return checked((byte)Math.Round(rVal));
		}

		public char ToChar(IFormatProvider provider)
		{
			return Convert.ToChar(rVal);
		}

		public DateTime ToDateTime(IFormatProvider provider)
		{
			return Convert.ToDateTime(rVal);
		}

		/// <summary>
		/// new decimal(double) throws OverflowException outside the decimal range and for NaN or
		/// infinity.
		/// </summary>
		public decimal ToDecimal(IFormatProvider provider)
		{
			return new decimal(rVal);
		}

		public double ToDouble(IFormatProvider provider)
		{
			return rVal;
		}

		public short ToInt16(IFormatProvider provider)
		{
			return Convert.ToInt16(rVal);
		}

		/// <summary>
		/// Uses the same rounding and checked cast as ToByte, against the int range.
		/// </summary>
		public int ToInt32(IFormatProvider provider)
		{
			return checked((int)Math.Round(rVal));
		}

		public long ToInt64(IFormatProvider provider)
		{
			return Convert.ToInt64(rVal);
		}

		public sbyte ToSByte(IFormatProvider provider)
		{
			return Convert.ToSByte(rVal);
		}

		public float ToSingle(IFormatProvider provider)
		{
			return (float)rVal;
		}

		/// <summary>
		/// Ignores provider and formats with the parameterless ToString. This IConvertible path
		/// therefore follows the current culture, while ToString(IFormatProvider) above uses the
		/// provider it is given.
		/// </summary>
		public string ToString1(IFormatProvider provider)
		{
			return ToString();
		}

		string IConvertible.ToString(IFormatProvider provider)
		{
			return ToString1(provider);
		}

		/// <summary>
		/// provider isn't passed on; Convert.ChangeType works on the raw double.
		/// </summary>
		public object ToType(Type conversionType, IFormatProvider provider)
		{
			return Convert.ChangeType(rVal, conversionType);
		}

		/// <summary>
		/// Zero and negative values map to 0 before reaching Convert, so -3.7 gives 0. Positive
		/// values are rounded by Convert, and any that round above ushort.MaxValue throw
		/// OverflowException.
		/// </summary>
		public ushort ToUInt16(IFormatProvider provider)
		{
			ushort result;
			if (rVal <= 0.0)
			{
				result = 0;
			}
			else
			{
				result = Convert.ToUInt16(rVal);
			}
			return result;
		}

		/// <summary>
		/// Floors at zero in the same way as ToUInt16, against the uint range.
		/// </summary>
		public uint ToUInt32(IFormatProvider provider)
		{
			uint result;
			if (rVal <= 0.0)
			{
				result = 0u;
			}
			else
			{
				result = Convert.ToUInt32(rVal);
			}
			return result;
		}

		/// <summary>
		/// Floors at zero in the same way as ToUInt16, against the ulong range.
		/// </summary>
		public ulong ToUInt64(IFormatProvider provider)
		{
			ulong result;
			if (rVal <= 0.0)
			{
				result = 0uL;
			}
			else
			{
				result = Convert.ToUInt64(rVal);
			}
			return result;
		}

		/// <summary>
		/// Handles only DoubleForEquals, double and int. Anything else, including null, float,
		/// decimal or a string, returns 0 and so ranks as equal.
		/// </summary>
		public int CompareTo(object obj)
		{
			int result;
			if (obj is DoubleForEquals)
			{
				result = CompareToDfe((DoubleForEquals)obj);
			}
			else if (obj is double)
			{
				result = CompareToDfe((double)obj);
			}
			else if (obj is int)
			{
				result = CompareToDfe((int)obj);
			}
			else
			{
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Uses the approximate operators so that ordering agrees with ==; 1.0 against 1.00000001
		/// gives 0. The last branch runs only when none of &lt;, == and &gt; holds, which is the
		/// NaN case. double.CompareTo then ranks NaN below every number and equal to NaN.
		/// </summary>
		public int CompareToDfe(DoubleForEquals otherD)
		{
			int result;
			if (this < otherD)
			{
				result = -1;
			}
			else if (this == otherD)
			{
				result = 0;
			}
			else if (this > otherD)
			{
				result = 1;
			}
			else
			{
				result = rVal.CompareTo(otherD.rVal);
			}
			return result;
		}

		int IComparable<DoubleForEquals>.CompareTo(DoubleForEquals otherD)
		{
			return CompareToDfe(otherD);
		}
	}

	/// <summary>
	/// StandardModule marks the class as a Visual Basic module, so its members can be called
	/// without the class name.
	/// </summary>
	[StandardModule]
	public sealed class DoubleUtil
	{
		/// <summary>
		/// Absolute tolerance that DoublesAreEqual uses only when one side is exactly zero.
		/// </summary>
		private static double epsilonZero = 1E-07;

		/// <summary>
		/// Tolerance for DoublesAreEqualTight: an absolute bound beside zero and a relative bound
		/// otherwise.
		/// </summary>
		private static double epsilonTight = 1E-14;

		/// <summary>
		/// Exact equality is tested first, which also matches equal infinities. When one side is
		/// exactly zero, the other must be under 1e-7 in magnitude: 0 against 5e-8 is equal, 0
		/// against 2e-7 is not. Otherwise both sides are rounded to float and compared at roughly
		/// seven significant digits: 1.0 against 1.00000001 is equal, 1.0 against 1.000001 is not.
		/// </summary>
		public static bool DoublesAreEqual(double ra, double rb)
		{
			bool result;
			if (ra == rb)
			{
				result = true;
			}
			else if (ra == 0.0)
			{
				result = Math.Abs(rb) < epsilonZero;
			}
			else if (rb == 0.0)
			{
				result = Math.Abs(ra) < epsilonZero;
			}
			else
			{
				float singleA = Convert.ToSingle(ra);
				float singleB = Convert.ToSingle(rb);
				result = singleA == singleB;
			}
			return result;
		}

		/// <summary>
		/// Compares the difference relative to the larger magnitude. 1.0 against 1.0 + 1e-15 gives
		/// 1e-15 / 1, which is at most 1e-14, so they are equal; 1.0 against 1.0 + 1e-13 is not.
		/// Beside exact zero, the other value must be under 1e-14 in magnitude.
		/// </summary>
		public static bool DoublesAreEqualTight(double ra, double rb)
		{
			bool result;
			if (ra == rb)
			{
				result = true;
			}
			else if (ra == 0.0)
			{
				result = Math.Abs(rb) < epsilonTight;
			}
			else if (rb == 0.0)
			{
				result = Math.Abs(ra) < epsilonTight;
			}
			else
			{
				double difference = Math.Abs(ra - rb);
				if (difference == 0.0)
				{
					result = true;
				}
				else
				{
					double absA = Math.Abs(ra);
					double absB = Math.Abs(rb);
					// Dividing by the larger magnitude keeps the result the same whichever order
					// ra and rb are passed in.
					difference = ((!(absA > absB)) ? (difference / absB) : (difference / absA));
					result = difference <= epsilonTight;
				}
			}
			return result;
		}

		public static bool DoublesAreDifferent(double ra, double rb)
		{
			return !DoublesAreEqual(ra, rb);
		}

		public static bool DoublesAreDifferentTight(double ra, double rb)
		{
			return !DoublesAreEqualTight(ra, rb);
		}

		/// <summary>
		/// Hashes the float rounding used in the last branch of DoublesAreEqual, so 1.0 and
		/// 1.00000001 share a hash.
		/// </summary>
		public static int HashCodeForEquals(double ra)
		{
			return Convert.ToSingle(ra).GetHashCode();
		}
	}

	/// <summary>
	/// Holds a static delegate that builds the standard-object provider for a document. It must be
	/// assigned through _CreatorFunction before Create is used.
	/// </summary>
	public class StandardObjectFactory
	{
		private static Func<Inventor.Document, IStandardObjectProvider> __CreatorFunction;

		/// <summary>
		/// Hidden from IntelliSense. Setting it replaces the delegate for every later Create call.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static Func<Inventor.Document, IStandardObjectProvider> _CreatorFunction
		{
			get
			{
				return __CreatorFunction;
			}
			set
			{
				__CreatorFunction = value;
			}
		}

		/// <summary>
		/// Private, so the class is used only through its static members.
		/// </summary>
		private StandardObjectFactory()
		{
		}

		/// <summary>
		/// Invokes the stored delegate directly; if none has been assigned, this throws
		/// NullReferenceException.
		/// </summary>
		public static IStandardObjectProvider Create(Inventor.Document document)
		{
			return _CreatorFunction(document);
		}
	}

	/// <summary>
	/// Numbered from 1, so default(ExcelEngine) is 0 and matches neither member.
	/// </summary>
	public enum ExcelEngine
	{
		Internal = 1,
		COM = 2
	}

	/// <summary>
	/// None is 0, so it is the default value of this enum.
	/// </summary>
	public enum ExceptionContext
	{
		None,
		RuleRunning,
		RuleCompiling,
		EventDrivenRuleRunning,
		RuleMigrating
	}

	/// <summary>
	/// Read-only record of one logged exception: the rule, line and document it came from, the
	/// stage it occurred in, and its type, message and details.
	/// </summary>
	public interface ExceptionLogEntry
	{
		string RuleName
		{
			get;
		}

		int LineNumber
		{
			get;
		}

		string FullDocumentName
		{
			get;
		}

		ExceptionContext Context
		{
			get;
		}

		string ExceptionType
		{
			get;
		}

		string Message
		{
			get;
		}

		string FullDetails
		{
			get;
		}
	}

	/// <summary>
	/// Exceptions is a non-generic IEnumerable, so each item comes back as object and must be cast.
	/// </summary>
	public interface ExceptionsLog
	{
		IEnumerable Exceptions
		{
			get;
		}

		int Count
		{
			get;
		}

		void Clear();
	}

	public enum FormMode
	{
		AsDesigned,
		Modal,
		NonModal
	}

	/// <summary>
	/// None is 0, so it is the default value of this enum.
	/// </summary>
	public enum FormResult
	{
		None,
		OK,
		Cancel,
		Close,
		Done,
		RuleButtonClose,
		RuleButtonApplyAndClose
	}

	public interface FormReturnValue
	{
		FormResult Result
		{
			get;
		}

		string RuleName
		{
			get;
		}
	}

	/// <summary>
	/// Exposes on/off flags for assembly constraints and iMate definitions. The two IsActive
	/// indexers differ in whether a component or document name narrows the lookup. Each get_ method
	/// pairs with a set_ method that takes the same keys plus the new Value.
	/// </summary>
	public interface IAssemConstraint
	{
		/// <summary>
		/// IndexerName publishes this indexer under the name IsActive to languages that use named
		/// indexed properties, such as Visual Basic.
		/// </summary>
		[IndexerName("IsActive")]
		bool this[string constraintName]
		{
			get;
			set;
		}

		[IndexerName("IsActive")]
		bool this[object componentOrDocName, string constraintName]
		{
			get;
			set;
		}

		[SpecialName]
		bool get_IsActiveInDoc(string docName, string constraintName);

		[SpecialName]
		void set_IsActiveInDoc(string docName, string constraintName, bool Value);

		[SpecialName]
		bool get_IsActiveInCompo(object compoName, string constraintName);

		[SpecialName]
		void set_IsActiveInCompo(object compoName, string constraintName, bool Value);

		[SpecialName]
		bool get_IsActiveInComponent(object compoName, string constraintName);

		[SpecialName]
		void set_IsActiveInComponent(object compoName, string constraintName, bool Value);

		[SpecialName]
		bool get_IsActiveInSubassembly(object componentName, string constraintName);

		[SpecialName]
		void set_IsActiveInSubassembly(object componentName, string constraintName, bool Value);

		[SpecialName]
		bool get_iMateDefIsActive(string iMateDefinitionName);

		[SpecialName]
		void set_iMateDefIsActive(string iMateDefinitionName, bool Value);

		[SpecialName]
		bool get_iMateDefIsActive(object componentOrDocName, string iMateDefinitionName);

		[SpecialName]
		void set_iMateDefIsActive(object componentOrDocName, string iMateDefinitionName, bool Value);

		[SpecialName]
		bool get_iMateDefIsActiveInDoc(string docName, string constraintName);

		[SpecialName]
		void set_iMateDefIsActiveInDoc(string docName, string constraintName, bool Value);

		[SpecialName]
		bool get_iMateDefIsActiveInCompo(object compoName, string constraintName);

		[SpecialName]
		void set_iMateDefIsActiveInCompo(object compoName, string constraintName, bool Value);

		[SpecialName]
		bool get_iMateDefIsActiveInComponent(object compoName, string constraintName);

		[SpecialName]
		void set_iMateDefIsActiveInComponent(object compoName, string constraintName, bool Value);
	}
}
