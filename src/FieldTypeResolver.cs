namespace IXVANOR.External.Data.Utilities
{
    using System;
    using System.Linq;
    using System.Text.RegularExpressions;

    /// <summary> A field type resolver. </summary>
    public class FieldTypeResolver
    {
        /// <summary>
        /// Matches a type name followed by up to three comma-separated items, each with an optional
        /// bracketed part. "number(10,2)" gives type "number" and items "10" and "2".
        /// </summary>
        private const string _regexPattern = @"^(?<type>[a-z]*)\(?((?<item>[a-z0-9]+(\[.*?\])?),?){0,3}\)?$";

        private static readonly Regex _regex = new Regex(_regexPattern,
            RegexOptions.Compiled | RegexOptions.IgnoreCase);

        /// <summary> Converts a field format to a FieldTypeInfo. </summary>
        /// <param name="fieldFormat"> The field format. </param>
        /// <returns> Field as a FieldTypeInfo. </returns>
        public static FieldTypeInfo Convert(string fieldFormat)
        {
            // A null format throws here instead of falling back to the default.
            var match = _regex.Match(fieldFormat);
            if (match.Success)
            {
                // Matching ignores case, and lowering the name lets "CHAR" or "Number" reach the
                // cases below.
                var type = match.Groups["type"].Value.ToLowerInvariant();
                var items = match.Groups["item"].Captures;

                switch (type)
                {
                    case "char":
                        return new FieldTypeInfo
                        {
                            Type = typeof(string),
                            MaxLength = GetMaxLength(items)
                        };
                    // One item means a whole number: "number(10)" gives int with length 10. Any
                    // other count gives double, so "number(10,2)" has length 10 and precision 2,
                    // and a bare "number" has both at 0.
                    case "number":
                        return new FieldTypeInfo
                        {
                            Type = items.Count == 1 ? typeof(int) : typeof(double),
                            MaxLength = GetMaxLength(items),
                            Precision = GetPrecision(items)
                        };
                    // Any items after "boolean" are ignored.
                    case "boolean":
                        return new FieldTypeInfo
                        {
                            Type = typeof(bool)
                        };
                }
            }
            // Unmatched formats and unknown type names such as "text(5)" fall back to a
            // 2000-character string.
            return GetDefaultValue();
        }

        /// <summary> Gets the default value. </summary>
        /// <returns> The default value. </returns>
        private static FieldTypeInfo GetDefaultValue()
        {
            return new FieldTypeInfo
            {
                Type = typeof(string),
                MaxLength = 2000,
                Precision = 0
            };
        }

        /// <summary> Gets the precision. </summary>
        /// <param name="collection"> The collection. </param>
        /// <returns> The precision. </returns>
        private static int GetPrecision(CaptureCollection collection)
        {
            const int index = 1;

            return GetPartResult(index, collection);
        }

        /// <summary> Gets the length of the maximum. </summary>
        /// <param name="collection"> The collection. </param>
        /// <returns> The maximum length. </returns>
        private static int GetMaxLength(CaptureCollection collection)
        {
            const int index = 0;

            return GetPartResult(index, collection);
        }

        /// <summary> Gets a part result. </summary>
        /// <param name="index"> Zero-based index of the part. </param>
        /// <param name="collection"> The collection. </param>
        /// <returns> The part result. </returns>
        private static int GetPartResult(int index, CaptureCollection collection)
        {
            var result = 0;

            // A missing part yields 0.
            if (collection.Count <= index)
                return result;

            // An item with a bracketed suffix such as "10[a]" does not parse and yields 0, since
            // TryParse sets result to 0 on failure.
            if (!String.IsNullOrEmpty(collection[index].Value))
                int.TryParse(collection[index].Value, out result);

            return result;
        }
    }
}
