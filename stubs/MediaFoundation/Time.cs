// Stand-in for the Media Foundation wrapper's time value (MediaFoundation.Time), written from its
// callers: a presentation time in 100-nanosecond units, as Media Foundation counts it.
using System;

namespace MediaFoundation
{
    /// <summary>
    /// A time or duration in 100-nanosecond units (10,000,000 a second).
    /// </summary>
    public readonly struct Time : IEquatable<Time>, IComparable<Time>
    {
        /// <summary>
        /// The time zero.
        /// </summary>
        public static readonly Time Zero = new Time(0);

        /// <summary>
        /// The time in 100-nanosecond units.
        /// </summary>
        public long Value { get; }

        /// <summary>
        /// The time as a <see cref="System.TimeSpan"/> (whose ticks are 100-nanosecond units too).
        /// </summary>
        public TimeSpan TimeSpan => new TimeSpan(Value);

        /// <summary>
        /// A time of the given number of 100-nanosecond units.
        /// </summary>
        public Time(long value)
        {
            Value = value;
        }

        public bool Equals(Time other) => Value == other.Value;
        public override bool Equals(object obj) => obj is Time other && Equals(other);
        public override int GetHashCode() => Value.GetHashCode();
        public int CompareTo(Time other) => Value.CompareTo(other.Value);
        public override string ToString() => TimeSpan.ToString();

        public static explicit operator Time(long value) => new Time(value);
        public static Time operator +(Time left, Time right) => new Time(left.Value + right.Value);
        public static Time operator -(Time left, Time right) => new Time(left.Value - right.Value);
        public static Time operator *(Time left, long right) => new Time(left.Value * right);
        public static bool operator ==(Time left, Time right) => left.Value == right.Value;
        public static bool operator !=(Time left, Time right) => left.Value != right.Value;
        public static bool operator <(Time left, Time right) => left.Value < right.Value;
        public static bool operator >(Time left, Time right) => left.Value > right.Value;
        public static bool operator <=(Time left, Time right) => left.Value <= right.Value;
        public static bool operator >=(Time left, Time right) => left.Value >= right.Value;
    }
}
