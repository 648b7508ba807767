using System;
using System.IO;
using System.Linq;

using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
    // One project also builds 051's global namespace PartialMD5, which would hide the Common class.
    using PartialMD5 = RENVETIX.ElsaTia.Common.PartialMD5;
    /// <summary>
    /// Identifies content by its byte size plus a partial MD5 hash. Two identifiers are equal only
    /// when both the size and the hash bytes match. A null hash matches only another null hash.
    /// </summary>
    public struct ContentIdentifier : IEquatable<ContentIdentifier>
    {
        public byte[] Hash;
        public readonly long Size;

        /// <summary>
        /// The size is the buffer's full length. The hash comes from PartialMD5 over the same
        /// buffer, so this gives the same identifier as hashing a stream with the same bytes.
        /// </summary>
        public static ContentIdentifier FromBytes(byte[] buffer)
        {
            Contract.RequiresNotNull(buffer, nameof (buffer));
            return new ContentIdentifier(buffer.LongLength, PartialMD5.ComputeHash(buffer));
        }

        /// <summary>
        /// The hex string is turned back into bytes with PartialMD5.HexToBytes, so it must use the
        /// format that GetHashString produces.
        /// </summary>
        public ContentIdentifier(long size, string literalHash) : this(size, PartialMD5.HexToBytes(literalHash))
        {
        }

        public ContentIdentifier(long size, byte[] hash)
        {
            Hash = hash;
            Size = size;
        }

        public ContentIdentifier(MediaContentHandle handle)
        {
            Contract.RequiresNotNull(handle, nameof (handle));
            Hash = handle.ContentHash;
            Size = handle.ContentsSize;
        }

        /// <summary>
        /// A file that does not exist still gets an identifier instead of an exception. The file is
        /// hashed only when it exists.
        /// </summary>
        public ContentIdentifier(FileInfo info)
        {
            Contract.RequiresNotNull(info, nameof (info));
            if (info.Exists)
            {
                Size = info.Length;
                Hash = PartialMD5.ComputeHash(info);
            }
            else
            {
                // A size of -1 marks the size as unknown, and MayDescribeSameAs then skips the
                // size comparison.
                Size = -1;
                Hash = new byte[16]; // NOTE: 16 zero-bytes
            }
        }

        public ContentIdentifier(string fileName) : this(new FileInfo(fileName))
        {
        }

        /// <summary>
        /// Only the size is hashed. That keeps this consistent with Equals, because equal
        /// identifiers always have equal sizes.
        /// </summary>
        public override int GetHashCode()
        {
            return Size.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ContentIdentifier))
            {
                return false;
            }
            return Equals((ContentIdentifier)obj);
        }

        private bool HasSameHashAs(ContentIdentifier otherIdentifier)
        {
            return Hash.SequenceEqual(otherIdentifier.Hash);
        }

        /// <summary>
        /// Compares size and hash of this identifier with those of another identifier.
        /// </summary>
        /// <param name="other">The identifier to compare with.</param>
        /// <returns>True if the contents are identical, otherwise false</returns>
        public bool Equals(ContentIdentifier other)
        {
            // The size is compared first, so the byte-by-byte hash comparison runs only for
            // same-sized content.
            if (Size != other.Size)
            {
                return false;
            }

            // A default struct has a null hash and size 0, so two default identifiers compare as
            // equal.
            if (Hash == null && other.Hash == null)
            {
                return true;
            }
            if (Hash == null || other.Hash == null)
            {
                return false;
            }
            return HasSameHashAs(other);
        }

        /// <summary>
        /// Compares two content identifiers for equality.
        /// </summary>
        /// <param name="id1">The first identifier.</param>
        /// <param name="id2">The second identifier.</param>
        /// <returns>True if the ids are identical, otherwise false</returns>
        public static bool operator == (ContentIdentifier id1, ContentIdentifier id2)
        {
            return id1.Equals(id2);
        }

        /// <summary>
        /// Compares two content identifiers for inequality.
        /// </summary>
        /// <param name="id1">The first identifier.</param>
        /// <param name="id2">The second identifier.</param>
        /// <returns>True if the ids are different, otherwise false</returns>
        public static bool operator != (ContentIdentifier id1, ContentIdentifier id2)
        {
            return !id1.Equals(id2);
        }

        public string GetHashString()
        {
            if (Hash == null) { return null; }
            return PartialMD5.BytesToHex(Hash);
        }

        /// <summary>
        /// This is looser than Equals. A size of -1 or a null hash on either side means that part
        /// is not compared. The result is true only if at least one part was compared and nothing
        /// differed. Example: sizes 100 and 100 with one hash null gives true. Sizes -1 and 100
        /// with both hashes null gives false.
        /// </summary>
        public bool MayDescribeSameAs(ContentIdentifier otherIdentifier)
        {
            bool isSameContent = false;

            if (Size != -1 && otherIdentifier.Size != -1)
            {
                if (Size != otherIdentifier.Size)
                {
                    return false;
                }
                isSameContent = true;
            }

            if (Hash != null && otherIdentifier.Hash != null)
            {
                if (!HasSameHashAs(otherIdentifier))
                {
                    return false;
                }
                isSameContent = true;
            }

            // This stays false when neither the size nor the hash could be compared on both sides.
            return isSameContent;
        }
    }
}
