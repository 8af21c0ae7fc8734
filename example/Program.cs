namespace IXVANOR.External.Data.Utilities.Example
{
    using System;
    using IXVANOR.External.Data.Utilities.Extensions;

    /// <summary> Runs the three jobs on a field format and values from the command line. </summary>
    public static class Program
    {
        /// <summary> Resolves FORMAT, then converts each VALUE by it and writes it back. </summary>
        /// <param name="args"> FORMAT [VALUE...] </param>
        /// <returns> 0, or 1 when no format is given. </returns>
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: Example FORMAT [VALUE...]");
                return 1;
            }

            var info = FieldTypeResolver.Convert(args[0]);
            Console.WriteLine("type: {0}, max length: {1}, precision: {2}", info.Type, info.MaxLength, info.Precision);

            for (var i = 1; i < args.Length; i++)
            {
                object value;
                var ok = args[i].TryConvertValue(info.Type, out value);
                Console.WriteLine("'{0}': {1}, '{2}'", args[i], ok ? "ok" : "failed", value.ConvertToString(info.Type));
            }

            return 0;
        }
    }
}
