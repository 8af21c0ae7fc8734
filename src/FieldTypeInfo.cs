namespace IXVANOR.External.Data.Utilities
{
    using System;

    /// <summary> Information about the type. </summary>
    public class FieldTypeInfo
    {
        /// <summary> Gets or sets the type. </summary>
        /// <value> The type. </value>
        public Type Type { get; set; }

        /// <summary> Gets or sets the maximum length. </summary>
        /// <value> The length of the maximum. </value>
        public int MaxLength { get; set; }

        /// <summary> Gets or sets the precision. </summary>
        /// <value> The precision. </value>
        public int Precision { get; set; }
    }
}
