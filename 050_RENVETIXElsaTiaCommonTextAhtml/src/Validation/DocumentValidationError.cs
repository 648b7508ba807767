/*
 * Immutable value recording one rule failure as a chapter number, a section number and a message.
 * Equality, hashing and the == and != operators all compare the same three fields, so equal errors
 * hash alike and can be deduplicated in sets.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Validation
{
    public struct DocumentValidationError : IEquatable<DocumentValidationError>
    {
        public string Message { get; }
        public int    Chapter { get; }
        public int    Section { get; }

        public DocumentValidationError(int chapter, int section, string message)
        {
            // A blank or whitespace-only message is rejected before any field is set.
            Contract.RequiresNotEmptyOrWhiteSpace(message, nameof(message));
            Message = message;
            Chapter = chapter;
            Section = section;
        }

        /// <summary>
        /// XORs the three field hashes; a null Message, as in a default instance, counts as 0.
        /// </summary>
        public override int GetHashCode()
            => Chapter.GetHashCode() ^
               Section.GetHashCode() ^
               (Message == null ? 0 : Message.GetHashCode());

        public bool Equals(DocumentValidationError other) 
            => Message == other.Message && 
               Chapter == other.Chapter &&
               Section == other.Section;

        public override bool Equals(object obj)
        {
            if (obj is DocumentValidationError other) return Equals(other);
            return false;
        }

        public static bool operator ==(DocumentValidationError left, DocumentValidationError right) => left.Equals(right);

        public static bool operator !=(DocumentValidationError left, DocumentValidationError right) => !left.Equals(right);

        /// <summary>
        /// Chapter 0 yields the bare message; chapter 3, section 8 yields "3.8. " followed by the
        /// message.
        /// </summary>
        public override string ToString()
        {
            if (Chapter == 0) return Message;
            return $"{Chapter}.{Section}. {Message}";
        }
    }
}
