/*
 * Checks both directions of the conversion extensions: TryConvertValue reads text into a named
 * type with a success flag, and ConvertToString writes a boxed value back as text.
 */
namespace IXVANOR.External.Data.Utilities.Tests
{
    using System;
    using IXVANOR.External.Data.Utilities.Extensions;
    using Xunit;

    public class ValueConversionExtensionsTests
    {
        /// <summary>
        /// Rows expect grouping commas and parenthesised negatives to parse, failures to yield the
        /// type's default, any number but 0 to read as true, empty text to give null with success,
        /// and DateTime text to pass through unchanged.
        /// </summary>
        public static TheoryData<string, Type, bool, object> Reads => new TheoryData<string, Type, bool, object>
        {
            { "1,234.50", typeof(double), true, 1234.5 },
            { "abc", typeof(double), false, 0.0 },
            { "(1,000)", typeof(int), true, -1000 },
            { "5.5", typeof(int), false, 0 },
            { "0", typeof(bool), true, false },
            { "2", typeof(bool), true, true },
            { "true", typeof(bool), false, false },
            { "1,234.50", typeof(decimal), true, 1234.50m },
            { "", typeof(int), true, null },
            { "x", typeof(DateTime), true, "x" }
        };

        [Theory]
        [MemberData(nameof(Reads))]
        public void TryConvertValue_ReadsText(string text, Type type, bool succeeds, object expected)
        {
            object value;

            Assert.Equal(succeeds, text.TryConvertValue(type, out value));
            Assert.Equal(expected, value);
        }

        /// <summary>
        /// Booleans are written as 1 or 0, and null as empty text.
        /// </summary>
        public static TheoryData<object, Type, string> Writes => new TheoryData<object, Type, string>
        {
            { 1234.5, typeof(double), "1234.5" },
            { null, typeof(int), "" },
            { 1234.5m, typeof(decimal), "1234.5" },
            { true, typeof(bool), "1" },
            { false, typeof(bool), "0" }
        };

        [Theory]
        [MemberData(nameof(Writes))]
        public void ConvertToString_WritesText(object value, Type type, string expected)
        {
            Assert.Equal(expected, value.ConvertToString(type));
        }

        /// <summary>
        /// A boxed int named as double is cast, not converted, so it throws.
        /// </summary>
        [Fact]
        public void ConvertToString_MismatchedBoxedType_Throws()
        {
            Assert.Throws<InvalidCastException>(() => ((object)5).ConvertToString(typeof(double)));
        }
    }
}
