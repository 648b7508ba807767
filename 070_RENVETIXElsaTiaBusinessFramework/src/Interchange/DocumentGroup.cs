/*
 * Represents a named document group with an optional comment, using the same value semantics as
 * Code. Both strings are trimmed on construction, Name must be non-null, and equality and hashing
 * use Name and Comment together.
 */
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Interchange
{
    public class DocumentGroup : IEquatable<DocumentGroup>
    {
        public DocumentGroup(string name, string comment)
        {
            this.Name = name.Trim();
            this.Comment = comment?.Trim();
        }

        public string Name { get; }

        public string Comment { get; }

        public bool Equals(DocumentGroup other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return this.Name == other.Name && this.Comment == other.Comment;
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

            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.Equals((DocumentGroup)obj);
        }

        public override int GetHashCode()
        {
            // Multiplying the Name hash by 397 before the XOR makes it less likely that swapped
            // name and comment values share a hash. A null comment contributes 0.
            return (this.Name.GetHashCode() * 397) ^ (this.Comment != null ? this.Comment.GetHashCode() : 0);
        }

        public static bool operator ==(DocumentGroup left, DocumentGroup right)
        {
            // Static object.Equals returns true for two nulls and false for one null before
            // calling the override, so neither operator throws on null operands.
            return Equals(left, right);
        }

        public static bool operator !=(DocumentGroup left, DocumentGroup right)
        {
            return !Equals(left, right);
        }
    }
}
