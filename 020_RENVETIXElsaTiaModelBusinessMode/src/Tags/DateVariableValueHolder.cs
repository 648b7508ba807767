/*
 * Narrows the date-and-time holder to a date variable: values lose their time of day and are named
 * in the culture's long date pattern.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using NLog;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
	public sealed class DateVariableValueHolder : DateTimeVariableValueHolder
	{
		public DateVariableValueHolder(DateTime value) : base(value)
		{
		}

		public override VariableType Type => VariableType.Date;

		protected override DateTime GetCoercedValueForOverride(Tag variable)
		{
			return new DateTime(Value.Year, Value.Month, Value.Day, 0, 0, 0, 0);
		}

		private const string Format = "D";

		/// <summary>
		/// This is redefined because the base method reads its own private null Format, not this
		/// one.
		/// </summary>
		protected override string GetNameOverride(Tag variable, CultureInfo culture)
		{
			return GetCoercedValueFor(variable).ToString(Format, culture);
		}
	}
}
