/*
 * Checks that FieldTypeResolver.Convert turns a format text into a type, maximum length and
 * precision, and throws ArgumentNullException on null.
 */
namespace IXVANOR.External.Data.Utilities.Tests
{
    using System;
    using Xunit;

    public class FieldTypeResolverTests
    {
        /// <summary>
        /// Rows expect case-insensitive names, a second number to give double with precision, and
        /// an unknown name or dotted pair to give string of length 2000.
        /// </summary>
        [Theory]
        [InlineData("number(10,2)", typeof(double), 10, 2)]
        [InlineData("number(10)", typeof(int), 10, 0)]
        [InlineData("char(10)", typeof(string), 10, 0)]
        [InlineData("boolean", typeof(bool), 0, 0)]
        [InlineData("CHAR(3)", typeof(string), 3, 0)]
        [InlineData("text(5)", typeof(string), 2000, 0)]
        [InlineData("number(10.2)", typeof(string), 2000, 0)]
        [InlineData("char(10[a])", typeof(string), 0, 0)]
        public void Convert_ResolvesFormat(string format, Type type, int maxLength, int precision)
        {
            var info = FieldTypeResolver.Convert(format);

            Assert.Equal(type, info.Type);
            Assert.Equal(maxLength, info.MaxLength);
            Assert.Equal(precision, info.Precision);
        }

        [Fact]
        public void Convert_NullFormat_Throws()
        {
            Assert.Throws<ArgumentNullException>(() => FieldTypeResolver.Convert(null));
        }
    }
}
