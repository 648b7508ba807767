/*
 * Wraps a DateTime for a date-and-time variable, so range checks, tag matching, display names and
 * writes into a tag all use the value coerced for the given variable.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using NLog;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
	public class DateTimeVariableValueHolder : VariableValueHolder<DateTime>
	{
		public DateTimeVariableValueHolder(DateTime value) : base(value)
		{
		}

		public override VariableType Type => VariableType.DateAndTime;

		/// <summary>
		/// Values later than 999 milliseconds into the last second of year 9999 fail, because
		/// MaxValue stops there.
		/// </summary>
		protected override bool IsValidForOverride(Tag variable)
		{
			return Value >= MinValue && Value <= MaxValue;
		}

		/// <summary>
		/// With a null format, ToString uses the general pattern of the given culture.
		/// </summary>
		private const string Format = null;
		public static readonly DateTime MinValue = new DateTime(1, 1, 1, 0, 0, 0);
		public static readonly DateTime MaxValue = new DateTime(9999, 12, 31, 23, 59, 59, 999);

		protected override Predicate<Tag> GetFindValuePredicateOverride(Tag variable)
		{
			var value = GetCoercedValueFor(variable);
			return tag => tag.DateTimeValue == value;
		}

		protected override string GetNameOverride(Tag variable, CultureInfo culture)
		{
			return GetCoercedValueFor(variable).ToString(Format, culture);
		}

		protected override void SetValueOverride(Tag value)
		{
			value.DateTimeValue = GetCoercedValueFor(value.Parent);
		}
	}
}
