namespace IXVANOR.External.Data.Utilities.Extensions
{
    using System;
    using System.Globalization;
    using System.Linq;

    /// <summary> Simple types conversion extensions. </summary>
    public static class ValueConversionExtensions
    {
        /// <summary> Tries to convert string value to object type. </summary>
        /// <param name="stringValue"> String value. </param>
        /// <param name="valueType"> Type of the value. </param>
        /// <param name="output"> The input output. </param>
        /// <returns> true if it succeeds, false if it fails. </returns>
        public static bool TryConvertValue(this string stringValue, Type valueType, out object output)
        {
            // ignore all null or empty values, except strings
            bool isStringType = valueType == typeof(string);
            // Missing values of non-string types count as success with a null output, so callers
            // must handle null. For strings a null stays null and an empty string stays empty.
            if (String.IsNullOrEmpty(stringValue) && !isStringType)
                output = null;
            else if (valueType == typeof(bool))
            {
                int i;
                // Booleans are read as integers, so "0" gives false and any other integer, such as
                // "2" or "-1", gives true. Text such as "true" fails.
                if (!Int32.TryParse(stringValue, NumberStyles.Any, CultureInfo.CreateSpecificCulture("en-US"), out i))
                {
                    output = false;
                    return false;
                }
                if (i == 0)
                    output = false;
                else
                    output = true;
            }
            else if (valueType == typeof(int))
            {
                int i;
                // NumberStyles.Any accepts separators, currency signs and parentheses, so
                // "(1,000)" parses as -1000. A zero fraction such as "5.00" gives 5, while "5.5"
                // fails.
                if (!Int32.TryParse(stringValue, NumberStyles.Any, CultureInfo.CreateSpecificCulture("en-US"), out i))
                {
                    output = 0;
                    return false;
                }
                output = i;
            }
            else if (valueType == typeof(double))
            {
                double d;
                if (!Double.TryParse(stringValue, NumberStyles.Any, CultureInfo.CreateSpecificCulture("en-US"), out d))
                {
                    output = 0.0;
                    return false;
                }
                output = d;
            }
            else if (valueType == typeof(decimal))
            {
                decimal d;
                if (!decimal.TryParse(stringValue, NumberStyles.Any, CultureInfo.CreateSpecificCulture("en-US"), out d))
                {
                    output = 0m;
                    return false;
                }
                output = d;
            }
            else
                output = stringValue;

            // Every type not handled above is passed through as text.
            return true;
        }

        /// <summary> Convert value to string, according to source type. </summary>
        /// <param name="value"> the value. </param>
        /// <param name="valueType"> Type of the value. </param>
        /// <returns> The given data converted to a string. </returns>
        public static string ConvertToString(this object value, Type valueType)
        {
            // Null becomes an empty string, which TryConvertValue reads back as null for
            // non-string types.
            if (value == null)
                return string.Empty;

            // The value is unboxed directly, so its runtime type must match valueType exactly. An
            // int passed with typeof(double) throws.
            if (valueType == typeof(double))
                return ((double)value).ToString(string.Empty, CultureInfo.CreateSpecificCulture("en-US"));
            if (valueType == typeof(decimal))
                return ((decimal)value).ToString(string.Empty, CultureInfo.CreateSpecificCulture("en-US"));
            // Written as 1 or 0 to match how TryConvertValue reads booleans.
            if (valueType == typeof(bool))
                return (bool)value ? "1" : "0";

            return Convert.ToString(value, CultureInfo.CreateSpecificCulture("en-US"));
        }
    }
}
