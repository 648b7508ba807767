/*
 * Holds a time-of-day value, dropping the date part of the wrapped DateTime so that only the clock
 * time is coerced and named.
 */
using System;
using System.Globalization;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    public sealed class TimeVariableValueHolder : DateTimeVariableValueHolder
    {
        public TimeVariableValueHolder(DateTime value) : base(value)
        {
        }

        public override VariableType Type => VariableType.TimeOfDay;

        protected override DateTime GetCoercedValueForOverride(Tag variable)
        {
            // E.g. any day at 14:05:30.250 becomes 14:05:30.250 on DateTime's first day; ticks
            // below a millisecond are lost.
            return new DateTime(1, 1, 1, base.Value.Hour, base.Value.Minute, base.Value.Second,
                base.Value.Millisecond);
        }

        /// <summary>
        /// The culture's standard long-time pattern, applied with the culture passed to GetName.
        /// </summary>
        private const string Format = "T";

        protected override string GetNameOverride(Tag variable, CultureInfo culture)
        {
            return GetCoercedValueFor(variable).ToString(Format, culture);
        }
    }
}
