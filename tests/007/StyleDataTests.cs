/*
 * Tests the style-data helpers of one assembly, reaching its internal types by reflection through
 * the assembly of Utilites. A test library registered with Utilites answers the style helper
 * singleton's content-file queries and listens to its own change event until UnRegister. The
 * composite enumerable is built over a live and a fixed source and checked for order, live
 * tracking, disposal and Reset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using Autodesk.Aec.Windows.Data;
using Xunit;

namespace Tests.P007
{
    public class StyleDataTests
    {
        /// <summary>
        /// Gives one file for AecDbWallStyle and null for any other class; HasListeners tells
        /// whether the change event has a subscriber.
        /// </summary>
        private class Library : IContentLibraryManager
        {
            public event ContentLibraryChangedEventHandler ContentLibraryChanged;
            public IEnumerable<string> GetContentFiles(string styleClassName) =>
                styleClassName == "AecDbWallStyle" ? new[] { "walls.dwg" } : null;
            public void Raise() => ContentLibraryChanged?.Invoke(this, new ContentLibraryChangedEventArgs("AecDbWallStyle"));
            public bool HasListeners => ContentLibraryChanged != null;
        }

        private static readonly Assembly Part = typeof(Utilites).Assembly;

        private static IEnumerable<string> HelperContentFiles(string className)
        {
            // Types and members are looked up by name, so a renamed one makes a lookup return null
            // and the test fail with a null reference.
            Type helperType = Part.GetType("Autodesk.Aec.Windows.Data.AecMgdStyleHelper");
            object helper = helperType.GetProperty("Instance").GetValue(null);
            return (IEnumerable<string>)helperType.GetMethod("GetContentFiles").Invoke(helper, new object[] { className });
        }

        [Fact]
        public void RegisteredContentLibraryAnswersTheStyleHelperUntilUnregistered()
        {
            var library = new Library();
            // The same library is registered twice, yet one UnRegister later leaves no listener,
            // so the second call must not leave a subscription of its own behind.
            Utilites.Register(library);
            Utilites.Register(library);
            Assert.True(library.HasListeners);
            Assert.Equal(new[] { "walls.dwg" }, HelperContentFiles("AecDbWallStyle"));
            // A class the library maps to null passes through the helper as null.
            Assert.Null(HelperContentFiles("AecDbDoorStyle"));
            library.Raise(); // no native manager behind the holder: nothing to tell, no failure
            Utilites.UnRegister(library);
            Assert.False(library.HasListeners);
            // Once unregistered, the helper has no library and answers null even for walls.
            Assert.Null(HelperContentFiles("AecDbWallStyle"));
        }

        [Fact]
        public void MepClassesAreTheBuildingSystemsOnes()
        {
            Assert.True(Utilites.IsMEPStyleClass("AecbDbDuctStyle"));
            Assert.False(Utilites.IsMEPStyleClass("AecDbWallStyle"));
            Assert.False(Utilites.IsMEPStyleClass(null));
        }

        [Fact]
        public void CompositeEnumerableWalksEverySourceThenFollowsLiveOnes()
        {
            var live = new ObservableCollection<string> { "a", "b" };
            var fixedList = new List<string> { "c" };
            Type type = Part.GetType("Autodesk.Aec.Windows.Data.CompositeEnumerable");
            // The source array is wrapped in an object array so that Activator passes it as the
            // one constructor argument, not as the argument list.
            var composite = (IEnumerable)Activator.CreateInstance(type, new object[] { new IEnumerable[] { live, fixedList } });
            Assert.Equal(new[] { "a", "b", "c" }, composite.Cast<string>().ToArray());
            // Walked once: later passes read the cache, which follows the live source.
            live.Add("d");
            live.Remove("a");
            // Sorted, because only the set of items is asserted once the cache has followed the
            // live Add and Remove.
            Assert.Equal(new[] { "b", "c", "d" }, composite.Cast<string>().OrderBy(s => s).ToArray());
            ((IDisposable)composite).Dispose();
            // After Dispose the composite no longer follows the live source, so e never appears.
            live.Add("e");
            Assert.DoesNotContain("e", composite.Cast<string>());
        }

        [Fact]
        public void CompositeEnumeratorResetWalksTheSourcesAgain()
        {
            Type type = Part.GetType("Autodesk.Aec.Windows.Data.CompositeEnumerable");
            var composite = (IEnumerable)Activator.CreateInstance(type, new object[] { new IEnumerable[] { new List<string> { "a", "b" } } });
            IEnumerator walk = composite.GetEnumerator();
            while (walk.MoveNext()) { }
            // Reset after walking to the end must restart from the first source, so a and b come
            // back instead of nothing.
            walk.Reset();
            var again = new List<object>();
            while (walk.MoveNext()) again.Add(walk.Current);
            Assert.Equal(new object[] { "a", "b" }, again);
        }
    }
}
