using System.Globalization;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.SPSSExport
{
    /// <summary>
    /// A code as an SPSS variable: a yes/no code is a variable of its own; a valued code
    /// ("Age%30" with the value separator '%') is one value of the variable named by the part before
    /// the separator.
    /// </summary>
    public class ExportCodeModel
    {
        /// <summary>
        /// A yes/no code; its variable is <paramref name="exportName"/>.
        /// </summary>
        public ExportCodeModel(Tag code, string exportName)
        {
            Code = code;
            Name = exportName;
            ExportName = exportName;
            IsDichoCode = true;
            IsValid = true;
        }

        /// <summary>
        /// A valued code: the part of its full name after the first <paramref name="valueSeparator"/> is
        /// its value; <paramref name="exportName"/> (the part before) names its variable. Invalid when
        /// the name has no separator or no value.
        /// </summary>
        public ExportCodeModel(Tag code, char valueSeparator, string exportName)
        {
            Code = code;
            Name = exportName;
            var fullName = code.GetFullName(false);
            ExportName = fullName;
            var separatorIndex = fullName.IndexOf(valueSeparator);
            Value = separatorIndex < 0 ? string.Empty : fullName.Substring(separatorIndex + 1);
            IsValid = separatorIndex > 0 && Value.Length > 0;
            ValueCodeType = double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out _)
                ? ValueCodeType.Numeric
                : ValueCodeType.NonNumeric;
        }

        /// <summary>The code.</summary>
        public Tag Code { get; }

        /// <summary>The name of the SPSS variable the code belongs to.</summary>
        public string Name { get; }

        /// <summary>
        /// The name the code is exported under: the variable for a yes/no code, the code's full
        /// name for a value.
        /// </summary>
        public string ExportName { get; }

        /// <summary>The value of a valued code; null for a yes/no code.</summary>
        public string Value { get; }

        public ValueCodeType ValueCodeType { get; }

        public bool IsDichoCode { get; }

        public bool IsValid { get; }

        /// <summary>The 1-based number of the variable, set when the variables are labelled.</summary>
        public int Index { get; set; }
    }
}
