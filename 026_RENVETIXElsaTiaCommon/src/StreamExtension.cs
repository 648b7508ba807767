/*
 * Adds helpers for raw streams and for BinaryWriter/BinaryReader pairs. Optional values share one
 * layout: the writer emits a one-byte Boolean presence flag and, only when it is true, the value.
 * Each ReadXxxOrNull reads the flag first and then the value, so the reader must call the matching
 * method in the same order the writer did. Guids are stored as their 16 ToByteArray bytes with no
 * prefix, and both Guid writers produce the same bytes.
 */
using System;
using System.IO;

namespace RENVETIX.ElsaTia.Common
{
    public static class StreamExtension
    {
        /// <summary>
        /// The length of a Guid's byte form, taken from the runtime so the Guid readers size their
        /// buffers to match Guid.ToByteArray.
        /// </summary>
        private static readonly int SizeOfGuid = Guid.Empty.ToByteArray().Length;

        public static void Write(this Stream self, byte[] buffer)
        {
            Contract.RequiresNotNull(self, nameof(self));
            Contract.RequiresNotNull(buffer, nameof(buffer));
            self.Write(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Makes one Read call for at most size bytes. If the stream gives fewer, for example 4
        /// bytes left when 10 were asked, the result is trimmed to those 4; at end of stream it is
        /// empty. A size of zero returns an empty array without touching the stream, and a negative
        /// size throws.
        /// </summary>
        public static byte[] ReadBytes(this Stream self, int size)
        {
            Contract.RequiresNotNull(self, nameof(self));
            if (size < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(size));
            }

            if (size == 0)
            {
                return Array.Empty<byte>();
            }

            var buffer = new byte[size];
            var read = self.Read(buffer, 0, buffer.Length);
            if (read == size)
            {
                return buffer;
            }

            var result = new byte[read];
            Buffer.BlockCopy(buffer, 0, result, 0, read);
            return result;
        }

        /// <summary>
        /// Reads from Position to Length, so the stream must support seeking. Read is repeated
        /// until the buffer is full or Read returns 0, then the array is shrunk to the bytes
        /// actually read.
        /// </summary>
        public static byte[] ReadToEnd(this Stream self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            var remaining = self.Length - self.Position;
            if (remaining <= 0)
            {
                return Array.Empty<byte>();
            }

            var buffer = new byte[(int)remaining];
            var total = 0;
            int read;
            while (total < buffer.Length && (read = self.Read(buffer, total, buffer.Length - total)) > 0)
            {
                total += read;
            }

            Array.Resize(ref buffer, total);
            return buffer;
        }

        public static void Write(this Stream self, Guid guid)
        {
            Contract.RequiresNotNull(self, nameof(self));
            var bytes = guid.ToByteArray();
            self.Write(new ReadOnlySpan<byte>(bytes));
        }

        public static void Write(this BinaryWriter self, Guid guid)
        {
            Contract.RequiresNotNull(self, nameof(self));
            var bytes = guid.ToByteArray();
            // BinaryWriter.Write(byte[]) writes the 16 bytes without a length prefix, which is
            // what ReadGuid(BinaryReader) expects.
            self.Write(bytes);
        }

        public static void Write(this BinaryWriter self, short? value)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.Write(value.HasValue);
            if (value.HasValue)
            {
                self.Write(value.Value);
            }
        }

        /// <summary>
        /// Example: 5 takes five bytes, a true flag then the four-byte value, while null takes only
        /// the false flag byte; read it back with ReadInt32OrNull.
        /// </summary>
        public static void Write(this BinaryWriter self, int? value)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.Write(value.HasValue);
            if (value.HasValue)
            {
                self.Write(value.Value);
            }
        }

        public static void Write(this BinaryWriter self, long? value)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.Write(value.HasValue);
            if (value.HasValue)
            {
                self.Write(value.Value);
            }
        }

        public static void Write(this BinaryWriter self, bool? value)
        {
            Contract.RequiresNotNull(self, nameof(self));
            self.Write(value.HasValue);
            if (value.HasValue)
            {
                self.Write(value.Value);
            }
        }

        /// <summary>
        /// Writes the same flag layout, then BinaryWriter's length-prefixed string, so null and ""
        /// stay distinct when read with ReadStringOrNull.
        /// </summary>
        public static void WriteStringOrNull(this BinaryWriter writer, string value)
        {
            Contract.RequiresNotNull(writer, nameof(writer));
            writer.Write(value != null);
            if (value != null)
            {
                writer.Write(value);
            }
        }

        public static Guid ReadGuid(this Stream self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            var bytes = new byte[SizeOfGuid];
            // One Read must deliver all the bytes; a shorter read, including end of stream, throws
            // EndOfStreamException instead of building a partial Guid.
            if (self.Read(bytes, 0, bytes.Length) != SizeOfGuid)
            {
                throw new EndOfStreamException();
            }

            return new Guid(bytes);
        }

        public static Guid ReadGuid(this BinaryReader self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            var bytes = self.ReadBytes(SizeOfGuid);
            if (bytes.Length != SizeOfGuid)
            {
                throw new EndOfStreamException();
            }

            return new Guid(bytes);
        }

        public static short? ReadInt16OrNull(this BinaryReader self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            if (!self.ReadBoolean())
            {
                return null;
            }

            return self.ReadInt16();
        }

        public static int? ReadInt32OrNull(this BinaryReader self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            if (!self.ReadBoolean())
            {
                return null;
            }

            return self.ReadInt32();
        }

        public static long? ReadInt64OrNull(this BinaryReader self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            if (!self.ReadBoolean())
            {
                return null;
            }

            return self.ReadInt64();
        }

        public static bool? ReadBooleanOrNull(this BinaryReader self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            if (!self.ReadBoolean())
            {
                return null;
            }

            // A present value consumes two bytes: the flag and then the value.
            return self.ReadBoolean();
        }

        public static string ReadStringOrNull(this BinaryReader self)
        {
            Contract.RequiresNotNull(self, nameof(self));
            if (!self.ReadBoolean())
            {
                return null;
            }

            return self.ReadString();
        }
    }
}
