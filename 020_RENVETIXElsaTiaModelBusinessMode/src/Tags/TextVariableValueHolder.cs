/*
 * Holds a text value for a variable and always compares, names and stores it trimmed, so
 * surrounding whitespace never tells two values apart.
 */
using System;
using System.Globalization;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    public sealed class TextVariableValueHolder : VariableValueHolder<string>
    {
        public TextVariableValueHolder(string value) : base(value)
        {
        }

        public override VariableType Type => VariableType.Text;

        /// <summary>
        /// Null, empty or whitespace-only text is invalid; the variable argument is not consulted.
        /// </summary>
        protected override bool IsValidForOverride(Tag variable)
        {
            return !string.IsNullOrWhiteSpace(base.Value);
        }

        protected override string GetCoercedValueForOverride(Tag variable)
        {
            return base.Value?.Trim();
        }

        protected override Predicate<Tag> GetFindValuePredicateOverride(Tag variable)
        {
            var value = GetCoercedValueFor(variable);
            // Exact, case-sensitive match against the trimmed text, e.g. " Red " finds a value tag
            // whose TextValue is "Red".
            return tag => tag.TextValue == value;
        }

        protected override string GetNameOverride(Tag variable, CultureInfo culture)
        {
            return GetCoercedValueFor(variable);
        }

        protected override void SetValueOverride(Tag value)
        {
            // Coerces against the value tag's parent, so that parent must be a variable definition
            // or GetCoercedValueFor throws.
            value.TextValue = GetCoercedValueFor(value.Parent);
        }
    }
}
