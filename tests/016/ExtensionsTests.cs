/*
 * Tests the BraraLix extension methods: TimeoutAfter on generic and non-generic tasks, the
 * extension rules of ToDwgOrDwgzip, and the case handling of IsDrawingPackage.
 */
using System;
using System.Threading.Tasks;
using BraraLix.Extensions;
using Xunit;

namespace Tests.P016
{
    public class ExtensionsTests
    {
        [Fact]
        public async Task TimeoutAfterThrowsWhenTheTaskIsSlowerAndPassesResultsAndErrorsOtherwise()
        {
            // This task never completes, so only the 50 ms time-out can end the wait.
            var never = new TaskCompletionSource<int>().Task;
            await Assert.ThrowsAsync<TimeoutException>(() => never.TimeoutAfter(50));
            await Assert.ThrowsAsync<TimeoutException>(() => ((Task)never).TimeoutAfter(50));

            // A result or a fault that arrives in time passes through unchanged, keeping the
            // original exception type and message.
            Assert.Equal(7, await Task.FromResult(7).TimeoutAfter(5000));
            var failed = Task.FromException<int>(new InvalidOperationException("listing failed"));
            var ex = await Assert.ThrowsAsync<InvalidOperationException>(() => failed.TimeoutAfter(5000));
            Assert.Equal("listing failed", ex.Message);
        }

        /// <summary>
        /// A .dwg name becomes .dwgzip when a package is asked for, and a name without an extension
        /// gets the requested one. An existing .dwgzip stays as written in either mode, and any
        /// other extension gets .dwg appended.
        /// </summary>
        [Theory]
        [InlineData("a", false, "a.dwg")]
        [InlineData("a", true, "a.dwgzip")]
        [InlineData("a.dwg", true, "a.dwgzip")]
        [InlineData("a.dwgzip", false, "a.dwgzip")]
        [InlineData("a.DWGZIP", false, "a.DWGZIP")]
        [InlineData("a.txt", false, "a.txt.dwg")]
        [InlineData("a.dwgzip", true, "a.dwgzip")]
        public void ToDwgOrDwgzipReplacesKnownExtensionsAndAppendsToOthers(string name, bool isPackage, string expected)
        {
            Assert.Equal(expected, name.ToDwgOrDwgzip(isPackage));
        }

        [Fact]
        public void IsDrawingPackageIgnoresCase()
        {
            // Matches the .dwgzip ending in any case, even after a path prefix.
            Assert.True("x/plan.DwgZip".IsDrawingPackage());
            Assert.False("plan.dwg".IsDrawingPackage());
            Assert.False("plan".IsDrawingPackage());
        }
    }
}
