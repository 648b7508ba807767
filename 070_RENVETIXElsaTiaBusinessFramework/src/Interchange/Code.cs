/*
 * Represents a named code with an optional comment, compared by value. The constructor trims both
 * strings. Name must not be null because Trim is called on it directly, while a null comment stays
 * null. Equality, the hash code and the == and != operators all use Name and Comment together, so
 * codes built from "A " and "A" with no comment are equal.
 */
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Interchange
{
    public class Code : IEquatable<Code>
    {
        public Code(string name, string comment)
        {
            this.Name = name.Trim();
            this.Comment = comment?.Trim();
        }

        public string Name { get; }

        public string Comment { get; }

        public bool Equals(Code other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return this.Name == other?.Name && this.Comment == other.Comment;
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requires the exact runtime type, so an instance of a derived class never equals a
            // plain Code.
            if (obj?.GetType() != this.GetType())

            {
                return false;
            }

            return this.Equals((Code)obj);
        }

        public override int GetHashCode()
        {
            return (this.Name.GetHashCode() * 397) ^ (this.Comment != null ? this.Comment.GetHashCode() : 0);
        }

        public static bool operator ==(Code left, Code right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(Code left, Code right)
        {
            return !Equals(left, right);
        }
    }
}
