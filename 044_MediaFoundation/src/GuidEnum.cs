/*
 * Wraps a Guid so that derived types can expose named static instances that compare, sort and hash
 * by GUID value alone. The equality operators handle null on either side before delegating to
 * Equals, and the implicit conversion lets an instance be passed wherever a Guid is expected.
 */
using System;

namespace MediaFoundation;

/// <summary>
/// Wrapper for GUID, that overrides comparison operation
/// </summary>
public class GuidEnum(Guid value) : IEquatable<GuidEnum>, IEquatable<Guid>, IComparable<GuidEnum>, IComparable<Guid>
{
    public Guid Value
    {
        get;
        private set;
    } = value;

    public override int GetHashCode() => Value.GetHashCode();
    public override bool Equals(object obj) => obj is GuidEnum @enum && Equals(@enum);
    public bool Equals(GuidEnum other)
    {
        return other != null && Value.Equals(other.Value);
    }


    public int CompareTo(GuidEnum other)
    {
        // A null argument sorts before any instance, so CompareTo returns 1.
        if (other == null)
            return 1;

        return Value.CompareTo(other.Value);
    }


    public bool Equals(Guid other)
        => Value.Equals(other);


    public int CompareTo(Guid other)
        => Value.CompareTo(other);


    public static bool operator ==(GuidEnum left, GuidEnum right)
    {
        if (left is null && right is null)
            return true;
        if (left is null || right is null)
            return false;

        return left.Equals(right);
    }

    public static bool operator !=(GuidEnum left, GuidEnum right)
    {
        if (left is null && right is null)
            return false;
        if (left is null || right is null)
            return true;

        return !left.Equals(right);
    }

    /// <summary>
    /// A null instance converts to Guid.Empty instead of throwing.
    /// </summary>
    public static implicit operator Guid(GuidEnum self) => self == null ? Guid.Empty : self.Value;
}
