using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
    /// <summary>
    /// A number variable value holder.
    /// </summary>
    public sealed class NumberVariableValueHolder : VariableValueHolder<double>
    {

        /// <summary>
        /// Contructor with a number [value] as its input parameter.
        /// </summary>
        /// <param name="value"></param>
        public NumberVariableValueHolder(double value) : base(value) { }

        /// <summary>
        /// [VariableType.Number]
        /// </summary>
        public override VariableType Type
        {
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Variable is checked, but analyser doesn't recognise it")]
            get { return VariableType.Number; }
        }

        /// <summary>
        /// Validity checking for a value belonging to a code-group. 
        /// For a number value, there are no restrictions on the value which are not already enforced by the type.
        /// </summary>
        /// <param name="variable">The variable code.</param>
        protected override bool IsValidForOverride(Tag variable)
        {
            return true;
        }

        /// <summary>
        /// Coerce a number value to the number of decimals supported by the code.
        /// </summary>
        /// <param name="variable">The variable code.</param>
        /// <returns>The coerced value.</returns>
        protected override double GetCoercedValueForOverride(Tag variable)
        {
            // Rounds to the code's allowed decimals; e.g. 3.14159 with 2 decimals gives 3.14.
            return Math.Round(Value, variable.AllowedNumberDecimals);
        }

        /// <summary>
        /// Search predicate for finding a value in a variable code.
        /// </summary>
        /// <param name="variable">The variable code.</param>
        /// <returns>A predicate that matches the value in the TagGroup.</returns>
        protected override Predicate<Tag> GetFindValuePredicateOverride(Tag variable)
        {
            var value = GetCoercedValueFor(variable);
            // Matches by exact equality on the coerced value, so stored values must be coerced the
            // same way.
            return tag => tag.NumberValue == value;
        }

        /// <summary>
        /// Gets the name of the number value, rounded to the number of decimals supported by the code.
        /// </summary>
        /// <param name="variable">The variable code.</param>
        protected override string GetNameOverride(Tag variable, CultureInfo culture)
        {
            var value = GetCoercedValueFor(variable);
            try
            {
                // Decimal is used for the text so that the rounded value prints without binary
                // noise; values beyond decimal range fall back to double.
                decimal decimalValue = Convert.ToDecimal(value);
                decimalValue = Math.Round(decimalValue, variable.AllowedNumberDecimals);
                return decimalValue.ToString(culture);
            }
            catch (OverflowException)
            {
                // value exceeds the range of decimal, use double instead
                return value.ToString(culture);
            }
        }

        /// <summary>
        /// Override to set the value of a variable code to this number value. C.f. [VariableValueHolder.SetValue()]. 
        /// </summary>
        /// <param name="value"></param>
        protected override void SetValueOverride(Tag value)
        {
            // Coerced against the parent, which is the variable code holding the decimals setting.
            value.NumberValue = GetCoercedValueFor(value.Parent);
        }
    }
}
