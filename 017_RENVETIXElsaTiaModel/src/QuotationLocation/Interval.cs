/*
 * Represents an inclusive integer index range whose two bounds can only be set inside the class.
 * Equality, hashing and length depend on those bounds alone. Length is LastIndex - FirstIndex + 1,
 * so a range whose last index sits one below its first is empty; NewEmpty uses this to mark an
 * empty span at a position.
 */
using RENVETIX.ElsaTia.Core.Common;
namespace RENVETIX.ElsaTia.Model.QuotationLocation;

using System;


[InternalDoNotObfuscate]
public class Interval : IEquatable<Interval> {

    /// <summary>
    /// NewEmpty(5) gives [5..4], whose Length is 4 - 5 + 1 = 0.
    /// </summary>
    public static Interval NewEmpty(int index) {
        return new Interval(index, index - 1);
    }
    public static Interval Recreate(int firstIndex, int lastIndex) {
        // Sets both bounds through the private setters without any ordering check, the same as the
        // two-argument constructor.
        return new Interval {
            FirstIndex = firstIndex,
            LastIndex = lastIndex
        };
    }


    //
    // Primitive class operations.
    //
    public Interval()
        : this(0) {
    }

    public Interval(int first, int last) {
        this.FirstIndex = first;
        this.LastIndex = last;
    }

    /// <summary>
    /// A single-index interval: Interval(3) is [3..3] with Length 1.
    /// </summary>
    public Interval(int start) {
        this.FirstIndex = start;
        this.LastIndex = start;
    }

    //
    // Properties.
    //
    public int FirstIndex {
        get;
        private set;
    }

    public int LastIndex {
        get;
        private set;
    }

    public int Length => this.LastIndex - this.FirstIndex + 1;

    //
    // Equality.
    //
    public override int GetHashCode() => this.FirstIndex ^ this.LastIndex;

    public override bool Equals(object? obj) {
        if (obj is not Interval other) { return false; }
        return this.FirstIndex == other.FirstIndex &&
               this.LastIndex == other.LastIndex;
    }

    /// <summary>
    /// Two nulls compare equal through ReferenceEquals, while a single null compares unequal.
    /// </summary>
    public static bool operator ==(Interval? left, Interval? right) {
        if (ReferenceEquals(left, right)) { return true; }
        if (left is null || right is null) { return false; }
        return left.FirstIndex == right.FirstIndex && left.LastIndex == right.LastIndex;
    }

    public static bool operator !=(Interval? left, Interval? right) => !(left == right);

    /// <summary>
    /// Reads other directly, so it expects a non-null interval, unlike the object overload and the
    /// operators.
    /// </summary>
    public bool Equals(Interval other) {
        return this.FirstIndex == other.FirstIndex &&
               this.LastIndex == other.LastIndex;
    }

    //
    // Conversion.
    //
    public override string ToString() => $"Interval [{this.FirstIndex}..{this.LastIndex}], Len: {this.Length}";
}
