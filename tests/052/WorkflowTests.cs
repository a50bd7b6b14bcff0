/*
 * Checks the value types and native wrappers of the workflow data library. Vectors and matrices
 * are views over a single double array that reads and writes pass through. Unit codes keep their
 * group in the bits above the low twelve. Wrappers compare by the native pointer they hold and
 * delete it on dispose only when they own it. Nested subclasses reach a protected constructor and
 * count deletes in place of freeing memory.
 */
using System;
using System.Linq;
using Autodesk.Workflow.BuildingComponent.Connectors;
using Autodesk.Workflow.Data;
using Autodesk.Workflow.Data.PropertyUnits;
using Autodesk.Workflow.Runtime;
using Autodesk.Workflow.Utility;
using Xunit;
using UnitType = Autodesk.Workflow.Data.PropertyUnits.Type;

namespace Tests.P052
{
    public class ValueTests
    {
        // Vector3d's constructor over (array, stride, offset) is protected: reached as a subclass would.
        private class StridedVector : Vector3d
        {
            public StridedVector(double[] arr, int dim, int offset) : base(arr, dim, offset) { }
        }

        [Fact]
        public void VectorOverStridedArrayReadsAndWritesEveryDimThElement()
        {
            var arr = new double[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
            // With dim 3 and offset 1, the components sit at indices 1, 4 and 7, and writing Y
            // changes arr[4] in place.
            var v = new StridedVector(arr, 3, 1);
            Assert.Equal(new[] { 1.0, 4.0, 7.0 }, new[] { v.X, v.Y, v.Z });
            v.Y = 40;
            Assert.Equal(40, arr[4]);
        }

        [Fact]
        public void MatrixRowsAndOriginAreViewsOverOneArray()
        {
            var m3 = new Matrix3x3();
            // Row Y starts at index 3 and row Z at index 6, so Y.Z is index 5 and Z.X is index 6.
            m3.Y.Z = 5;
            m3.Z.X = 6;
            Assert.Equal(new double[] { 0, 0, 0, 0, 0, 5, 6, 0, 0 }, m3.Array);

            var m4 = new Matrix4x4();
            // The matrix holds 12 doubles: three rows of three, then the origin at indices 9 to
            // 11. So Origin.X is index 9 and Origin.Z is index 11.
            m4.Origin.X = 10;
            m4.Origin.Z = 30;
            Assert.Equal(12, m4.Array.Length);
            Assert.Equal(10, m4.Array[9]);
            Assert.Equal(30, m4.Array[11]);

            var m2 = new Matrix2x2();
            m2.Y.X = 7;
            // In a 2x2 matrix, row Y begins at index 2.
            Assert.Equal(7, m2.Array[2]);

            var v4 = new Vector4d { T = 1 };
            Assert.Equal(new double[] { 0, 0, 0, 1 }, v4.Array);
        }

        [Fact]
        public void EveryUnitCodeDecodesToADefinedGroupWithItsEndMarkerLast()
        {
            var codes = Enum.GetValues(typeof(UnitType)).Cast<int>().ToArray();
            foreach (int code in codes)
                Assert.True(Enum.IsDefined(typeof(Group), code & ~0xFFF), code.ToString());
            Assert.Equal(Group.Length, (Group)((int)UnitType.Meter & ~0xFFF));
            Assert.Equal(Group.Acceleration, (Group)((int)UnitType.FootPerSecondSquared & ~0xFFF));
            foreach (string name in Enum.GetNames(typeof(UnitType)).Where(n => n.StartsWith("NumOf")))
            {
                int marker = (int)Enum.Parse(typeof(UnitType), name);
                // Each NumOf marker must be the largest code that shares its bits above the low
                // twelve, so it ends its group.
                Assert.Equal(marker, codes.Where(c => c >> 12 == marker >> 12).Max());
            }
            Assert.Equal((int)Group.NumOfGroup, codes.Max() >> 12);
        }
    }

    public class ConnectorTests
    {
        [Fact]
        public void PowerFactorStatesHaveDistinctValues()
        {
            Assert.NotEqual((int)BalancedPowerSpecification.PowerFactorStateValue.Lagging, (int)BalancedPowerSpecification.PowerFactorStateValue.Leading);
            Assert.NotEqual((int)UnbalancedPowerSpecification.PowerFactorStateValue.Lagging, (int)UnbalancedPowerSpecification.PowerFactorStateValue.Leading);
        }
    }

    public class WrapperTests
    {
        // Stands in for a wrapper class over a native object: records the delete instead of freeing.
        private class Probe : DisposableWrapper
        {
            public int Deleted;
            public Probe(IntPtr p, bool own) : base(p, own) { }
            protected override void DeleteUnmanagedObject() { Deleted++; }
        }

        [Fact]
        public unsafe void WrappersOverTheSamePointerAreEqualUntilDetached()
        {
            var p = (global::Workflow.Data.Table*)0x1000;
            var a = new Table(p, false);
            var b = new Table(p, false);
            var c = new Table((global::Workflow.Data.Table*)0x2000, false);
            // Wrappers are equal and hash alike when they hold the same pointer, and comparing one
            // with null gives false.
            Assert.True(a == b);
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            Assert.True(a != c);
            Assert.False(a.Equals(null));
            Assert.False(a == null);

            // Detach leaves the wrapper disposed and no longer owning. It then differs from b,
            // which still holds 0x1000, yet equals c once c is detached too.
            a.Detach();
            Assert.True(a.IsDisposed);
            Assert.False(a.AutoDelete);
            Assert.False(a == b);
            c.Detach();
            Assert.True(a == c);

            // Attach is refused on a wrapper that is still attached, but a detached one can be
            // reattached and then equals b again. A null pointer is refused at construction.
            Assert.Throws<InvalidOperationException>(() => b.Attach(new IntPtr(0x3000), false));
            a.Attach(new IntPtr(0x1000), false);
            Assert.True(a == b);
            Assert.Throws<InvalidOperationException>(() => new Table((global::Workflow.Data.Table*)null, false));
        }

        [Fact]
        public void DisposeDeletesTheNativeObjectOnlyWhenOwned()
        {
            // Create needs a constructor taking an IntPtr and a bool. Table, which is built from a
            // typed pointer, has none, hence the MissingMethodException at the end.
            var owner = (Probe)DisposableWrapper.Create(typeof(Probe), new IntPtr(0x1000), true);
            Assert.True(owner.AutoDelete);
            owner.Dispose();
            // Disposing twice deletes the owned object only once.
            owner.Dispose();
            Assert.Equal(1, owner.Deleted);
            Assert.True(owner.IsDisposed);

            var borrowed = new Probe(new IntPtr(0x2000), false);
            borrowed.Dispose();
            Assert.Equal(0, borrowed.Deleted);
            Assert.True(borrowed.IsDisposed);

            var handed = new Probe(new IntPtr(0x3000), false);
            // Ownership given after construction still counts when the wrapper is disposed.
            handed.AutoDelete = true;
            Assert.Equal(new IntPtr(0x3000), handed.UnmanagedObject);
            handed.Dispose();
            Assert.Equal(1, handed.Deleted);

            Assert.Throws<MissingMethodException>(() => DisposableWrapper.Create(typeof(Table), new IntPtr(0x4000), false));
        }

        [Fact]
        public void UnitTestServiceWithNothingLoadedDisposesAndRefusesItsFile()
        {
            using (var service = new UnitTestService())
            {
                // With no file loaded, File throws InvalidOperationException, and leaving the
                // using block disposes the service without error.
                Assert.Throws<InvalidOperationException>(() => service.File);
            }
        }
    }
}
