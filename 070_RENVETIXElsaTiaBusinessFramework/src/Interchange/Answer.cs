/*
 * Holds one survey answer as its raw text plus a type tag, with at most one typed field filled.
 * Each OfX factory passes its single typed value by name to the private constructor, so every
 * other typed property stays at its default (0, false, default DateTime), and OfString fills none
 * of them. QuotationId starts as null and can only be set from inside the assembly.
 */
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Interchange
{
    public class Answer {
        /// <summary>
        /// Produces an empty answer: Value is the empty string and DataType is Undefined, which
        /// sets it apart from any factory-built answer.
        /// </summary>
        public Answer()
        {
            this.Value = string.Empty;
            this.DataType = SurveyCellDataType.Undefined;
        }

        /// <summary>
        /// The optional parameters default to zero values, so each factory names only the one typed
        /// value that matches its data type.
        /// </summary>
        private Answer(string value, SurveyCellDataType dataType, int intValue = 0, long longValue = 0, double doubleValue = 0, decimal decimalValue = 0, DateTime dateTimeValue = default, bool boolValue = false)
        {
            this.Value = value;
            this.DataType = dataType;

            this.IntValue = intValue;
            this.LongValue = longValue;
            this.DoubleValue = doubleValue;
            this.DecimalValue = decimalValue;
            this.DateTimeValue = dateTimeValue;
            this.BoolValue = boolValue;
        }

        public static Answer OfString(string value)
        {
            return new Answer(value, SurveyCellDataType.String);
        }

        public static Answer OfBoolean(string value, bool boolValue)
        {
            return new Answer(value, SurveyCellDataType.Boolean, boolValue: boolValue);
        }

        public static Answer OfInt(string value, int intValue)
        {
            return new Answer(value, SurveyCellDataType.Int, intValue: intValue);
        }

        public static Answer OfLong(string value, long longValue)
        {
            return new Answer(value, SurveyCellDataType.Long, longValue: longValue);
        }

        public static Answer OfDouble(string value, double doubleValue)
        {
            return new Answer(value, SurveyCellDataType.Double, doubleValue: doubleValue);
        }

        public static Answer OfDecimal(string value, decimal decimalValue)
        {
            return new Answer(value, SurveyCellDataType.Decimal, decimalValue: decimalValue);
        }

        public static Answer OfDateTime(string value, DateTime dateTimeValue)
        {
            return new Answer(value, SurveyCellDataType.DateTime, dateTimeValue: dateTimeValue);
        }

        public string Value { get; }

        public SurveyCellDataType DataType { get; }

        public int IntValue { get; }

        public long LongValue { get; }

        public double DoubleValue { get; }

        public decimal DecimalValue { get; }

        public DateTime DateTimeValue { get; }

        public bool BoolValue { get; }

        public int? QuotationId { get; internal set; }


    }
}
