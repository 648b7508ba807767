/*
 * Holds a length with its Unit as either an int or a double; the For overload chosen by the
 * argument's static type decides which. The arithmetic operators forward to the subclass, so the
 * result keeps the operand's unit and kind. An int value rounds double factors with
 * Convert.ToInt32 and truncates int division, while a double value promotes every factor to
 * double. Each operation returns a new instance instead of changing the operand.
 */
using System;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Units
{
    /// <summary>
    /// An abstract base to be used as a generic value for document unit types such as <see cref="Unit"/>.
    /// </summary>
    public abstract class DocumentUnitValue
    {
        /// <summary>
        /// Compares compatible unit values.
        /// </summary>
        /// <param name="otherUnitValue">The <see cref="DocumentUnitValue"/> to be compared.</param>
        /// <remarks>
        /// This comparison is only valid when both <see cref="DocumentUnitValue"/>-references have the same <see cref="Unit"/> type, so that we know both are comparable in the same scale.<para/>
        /// Otherwise one should call <see cref="IDocumentUnitConverter.GetMinValue"/> or <see cref="IDocumentUnitConverter.GetInt(DocumentUnitValue,Unit)"/> first and call this function then.
        /// </remarks>
        public abstract int CompareCompatibleUnitValueTo(DocumentUnitValue otherUnitValue);

        public Unit Unit { get; protected set; }

        protected DocumentUnitValue(Unit unit)
        {
            Unit = unit;
        }

        public abstract int AsInt();
        public abstract double AsFloat();

        public abstract DocumentUnitValue Clone();

        /// <summary>
        /// Overload resolution on the argument's static type picks the kind: For(1, u) makes an int
        /// value and For(1.0, u) a double value. ConvertSize and GetSubstractionValue depend on
        /// this.
        /// </summary>
        public static DocumentUnitValue For(int value, Unit unit)
        {
            return new DocumentUnitIntValue(value, unit);
        }
        public static DocumentUnitValue For(double value, Unit unit)
        {
            return new DocumentUnitDoubleValue(value, unit);
        }

        internal abstract DocumentUnitValue MultipliedBy(int multiplier);
        internal abstract DocumentUnitValue MultipliedBy(double multiplier);
        internal abstract DocumentUnitValue DividedBy(int divisor);
        internal abstract DocumentUnitValue DividedBy(double divisor);

        /// <summary>
        /// The result keeps the operand's unit and kind: int 7 / 2 gives 3, while a double 7.0 / 2
        /// gives 3.5.
        /// </summary>
        public static DocumentUnitValue operator *(DocumentUnitValue unitValue, int multiplier)
        {
            return unitValue.MultipliedBy(multiplier);
        }
        public static DocumentUnitValue operator *(DocumentUnitValue unitValue, double multiplier)
        {
            return unitValue.MultipliedBy(multiplier);
        }
        public static DocumentUnitValue operator /(DocumentUnitValue unitValue, int divisor)
        {
            return unitValue.DividedBy(divisor);
        }
        public static DocumentUnitValue operator /(DocumentUnitValue unitValue, double divisor)
        {
            return unitValue.DividedBy(divisor);
        }
    }

    public class DocumentUnitIntValue : DocumentUnitValue
    {
        public int Value { get; private set; }

        public DocumentUnitIntValue(int value, Unit unit) : base(unit)
        {
            Value = value;
        }

        /// <summary>
        /// A null argument compares as equal. The other value is read through AsInt, so a double
        /// 9.6 counts as 10 when compared with this int.
        /// </summary>
        public override int CompareCompatibleUnitValueTo(DocumentUnitValue otherUnitValue)
        {
            if (otherUnitValue == null)
            {
                return 0;
            }
            return AsInt().CompareTo(otherUnitValue.AsInt());
        }
        public override int AsInt()
        {
            return Value;
        }

        public override double AsFloat()
        {
            return Convert.ToDouble(Value);
        }

        public override DocumentUnitValue Clone()
        {
            return For(Value, Unit);
        }

        internal override DocumentUnitValue MultipliedBy(int multiplier)
        {
            return For(Value * multiplier, Unit);
        }

        /// <summary>
        /// Rounds to nearest with ties to even: int 5 times 0.5 gives 2, and int 7 times 0.5 gives
        /// 4.
        /// </summary>
        internal override DocumentUnitValue MultipliedBy(double multiplier)
        {
            return For(Convert.ToInt32(Value * multiplier), Unit);
        }

        /// <summary>
        /// Integer division truncates toward zero; a zero divisor throws DivideByZeroException.
        /// </summary>
        internal override DocumentUnitValue DividedBy(int divisor)
        {
            return For(Value / divisor, Unit);
        }

        internal override DocumentUnitValue DividedBy(double divisor)
        {
            return For(Convert.ToInt32(Value / divisor), Unit);
        }
    }

    public class DocumentUnitDoubleValue : DocumentUnitValue
    {
        public double Value { get; private set; }

        public DocumentUnitDoubleValue(double value, Unit unit) : base(unit)
        {
            Value = value;
        }
        
        public override int CompareCompatibleUnitValueTo(DocumentUnitValue otherUnitValue)
        {
            if (otherUnitValue == null)
            {
                return 0;
            }
            return AsFloat().CompareTo(otherUnitValue.AsFloat());
        }

        /// <summary>
        /// Convert.ToInt32 rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4; values beyond
        /// the int range throw OverflowException.
        /// </summary>
        public override int AsInt()
        {
            return Convert.ToInt32(Value);
        }

        public override double AsFloat()
        {
            return Value;
        }

        public override DocumentUnitValue Clone()
        {
            return For(Value, Unit);
        }

        /// <summary>
        /// The int factor is widened so the result stays a double value.
        /// </summary>
        internal override DocumentUnitValue MultipliedBy(int multiplier)
        {
            return MultipliedBy(Convert.ToDouble(multiplier));
        }

        internal override DocumentUnitValue MultipliedBy(double multiplier)
        {
            return For(Value * multiplier, Unit);
        }

        internal override DocumentUnitValue DividedBy(int divisor)
        {
            return DividedBy(Convert.ToDouble(divisor));
        }

        internal override DocumentUnitValue DividedBy(double divisor)
        {
            return For(Value / divisor, Unit);
        }
    }
}
