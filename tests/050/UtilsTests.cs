/*
 * Checks three helpers of the broker utilities: TryDecode, which is private and reached by
 * reflection, the joining and emptying of ErrorCollection, and the culture name to locale lookup.
 */
using System;
using System.Reflection;
using System.Text;
using RceBrokerUtils;
using Xunit;

namespace Tests.P050
{
    public class UtilsTests
    {
        /// <summary>
        /// If no private static TryDecode exists, GetMethod returns null and the Invoke call throws
        /// instead of failing an assertion.
        /// </summary>
        private static string TryDecode(string line) =>
            (string)typeof(BackgroundBroker).GetMethod("TryDecode", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { line });

        [Fact]
        public void TryDecodeDecodesBase64AndPassesPlainLines()
        {
            Assert.Equal("Loading: model: 42%", TryDecode(Convert.ToBase64String(Encoding.UTF8.GetBytes("Loading: model: 42%"))));
            Assert.Equal("Loading: model: 42%", TryDecode("Loading: model: 42%"));
        }

        [Fact]
        public void ErrorCollectionPeekJoinsWithoutClearingAndClearTakesAll()
        {
            var errors = new ErrorCollection();
            errors.Enqueue("first");
            errors.Enqueue("second");

            // Peek joins with the given separator and keeps both items, while Clear ends each with
            // a newline and empties the collection.
            Assert.Equal("first;second", errors.Peek(";"));
            Assert.Equal(2, errors.Count);
            Assert.Equal("first" + Environment.NewLine + "second" + Environment.NewLine, errors.Clear());
            Assert.Empty(errors);
            Assert.Equal("", errors.Peek(";"));
        }

        [Fact]
        public void CultureNameToLocaleIgnoresCaseAndFallsBack()
        {
            Assert.Equal(0x0407, LangUtils.CultureNameToLocale("deu", 1033));
            Assert.Equal(0x0C0A, LangUtils.CultureNameToLocale("SPA", 1033));
            Assert.Equal(1033, LangUtils.CultureNameToLocale("XYZ", 1033));
        }
    }
}
