/*
 * Checks DoubleForEquals, a double wrapper whose equality operators and comparisons allow a small
 * tolerance. Values on either side of it show the rule: 1.00000001 counts as equal to 1.0, while
 * 1.0001 does not. The tests also cover DoubleUtil's equality helpers, the wrapper's arithmetic
 * and conversion operators, its IConvertible behavior, and StandardObjectFactory's static creator
 * hook.
 */
using System;
using Autodesk.iLogic.Interfaces;
using Xunit;

namespace Tests.P040
{
    public class DoubleForEqualsTests
    {
        [Fact]
        public void EqualityIsTolerantAndItsOperatorsAgree()
        {
            DoubleForEquals a = 1.0;
            DoubleForEquals b = 1.00000001;
            Assert.True(a == b);
            Assert.False(a != b);
            // Comparisons against int, float and decimal operands are tolerant as well.
            Assert.True(a == 1.00000001 && 1 == a && a == 1.0f && a == 1.0m);
            Assert.False(a == 1.0001);
            Assert.True(a != 1.0001);
            // Boxed operands go through the VB conversion, strings included; == and != never agree.
            object boxed = "1.00000001";
            Assert.True(boxed == a);
            Assert.False(boxed != a);
            Assert.True(a == (object)1);
            Assert.False(a != (object)1);
            // Equals accepts the boxed int 1 but not the string "1" or null, whereas == converts a
            // numeric string.
            Assert.True(a.Equals((object)1) && !a.Equals((object)"1") && !a.Equals(null));
            // A string that cannot be read as a number makes == throw InvalidCastException instead
            // of returning false.
            Assert.Throws<InvalidCastException>(() => a == (object)"x");
        }

        [Fact]
        public void NearZeroUsesAnAbsoluteWindow()
        {
            // Near zero a fixed absolute window applies: 5e-8 from 0 counts as equal, and 2e-7
            // does not.
            Assert.True(DoubleUtil.DoublesAreEqual(0.0, 5e-8));
            Assert.False(DoubleUtil.DoublesAreEqual(0.0, 2e-7));
            // The tight variant accepts a difference of 5e-12 at 1000 but rejects the 1e-8
            // difference that the ordinary comparison accepts.
            Assert.True(DoubleUtil.DoublesAreEqualTight(1000, 1000.000000000005));
            Assert.False(DoubleUtil.DoublesAreEqualTight(1.0, 1.00000001));
            // Tolerantly equal values share a hash code, which the HashSet lookup in the ordering
            // test relies on.
            Assert.Equal(new DoubleForEquals(1.0).GetHashCode(), new DoubleForEquals(1.00000001).GetHashCode());
        }

        [Fact]
        public void OrderingExcludesTolerantEquality()
        {
            DoubleForEquals a = 1.00000001;
            DoubleForEquals one = 1.0;
            // > excludes values within tolerance, while >= and <= both hold for them.
            Assert.False(a > one);
            Assert.True(a >= one && a <= one);
            Assert.True(new DoubleForEquals(2.0) > one && one < 2 && 0.5 < one);
            Assert.Equal(0, a.CompareTo(1.0));
            Assert.Equal(1, new DoubleForEquals(2.0).CompareTo(1));
            Assert.Equal(0, a.CompareTo("anything"));
            var set = new System.Collections.Generic.HashSet<DoubleForEquals>(new DoubleForEquals.EqualityComparer()) { one };
            // With the provided comparer, a value within tolerance of one is found in the set.
            Assert.Contains(a, set);
        }

        [Fact]
        public void ArithmeticWrapsTheRawDouble()
        {
            DoubleForEquals a = 7.6, b = 2.4;
            Assert.Equal(10.0, (double)(a + b), 10);
            // The results match rounding both operands to whole numbers first: 7.6 \ 2.4 becomes 8
            // \ 2 = 4, and 0.4 rounds to 0, hence the divide-by-zero.
            Assert.Equal(4.0, DoubleForEquals.op_IntegerDivision(a, b).Value);
            Assert.Equal(4.0, DoubleForEquals.op_IntegerDivision(a, (object)2).Value);
            Assert.Throws<DivideByZeroException>(() => DoubleForEquals.op_IntegerDivision(a, new DoubleForEquals(0.4)));
            Assert.Equal(8.0, DoubleForEquals.op_Exponent(2.0, (object)3).Value);
            // The string operand is converted to a number, so 7.6 + -2.6 gives 5.
            Assert.Equal(5.0, (a + (object)"-2.6").Value, 10);
            Assert.Equal(-7.6, (-a).Value);
            Assert.Equal("2" + 1.5.ToString(), DoubleForEquals.op_Concatenate((object)"2", new DoubleForEquals(1.5)));
            Assert.Equal(3.0, ((DoubleForEquals)"3").Value);
            Assert.Equal(0.0, new DoubleForEquals((object)3).Value);
        }

        [Fact]
        public void ConvertibleRoundsAndClamps()
        {
            IConvertible c = new DoubleForEquals(-2.6);
            // -2.6 rounds to -3 for ToInt32 and clamps to 0 for ToUInt32, while ToByte throws
            // OverflowException instead of clamping.
            Assert.Equal(-3, c.ToInt32(null));
            Assert.Equal(0u, c.ToUInt32(null));
            Assert.True(c.ToBoolean(null));
            Assert.Throws<OverflowException>(() => c.ToByte(null));
            Assert.Equal(TypeCode.Double, c.GetTypeCode());
        }

        [Fact]
        public void FactoryCreatesThroughTheRegisteredCreator()
        {
            var doc = new Inventor.Document();
            Inventor.Document seen = null;
            var provider = new Provider();
            // _CreatorFunction is static, so finally resets it to null for other tests; with it
            // null, Create throws NullReferenceException.
            StandardObjectFactory._CreatorFunction = d => { seen = d; return provider; };
            try
            {
                Assert.Same(provider, StandardObjectFactory.Create(doc));
                Assert.Same(doc, seen);
            }
            finally
            {
                StandardObjectFactory._CreatorFunction = null;
            }
            Assert.Throws<NullReferenceException>(() => StandardObjectFactory.Create(doc));
        }

        private class Provider : IStandardObjectProvider
        {
        }
    }
}
