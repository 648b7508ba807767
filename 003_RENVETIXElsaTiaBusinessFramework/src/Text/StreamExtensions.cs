using System.IO;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text
{
    using PartialMD5 = RENVETIX.ElsaTia.Common.PartialMD5;

    /// <summary>
    /// Content hashes of image streams, used to name cached and exported images so that identical
    /// content maps to the same name.
    /// </summary>
    internal static class StreamExtensions
    {
        /// <summary>
        /// Returns the PartialMD5 hash of the stream from its current position. A seekable stream is
        /// left at the position it had, so the caller can read the same content afterwards.
        /// </summary>
        public static byte[] ToHash(this Stream stream)
        {
            if (!stream.CanSeek)
            {
                return PartialMD5.ComputeHash(stream);
            }

            var position = stream.Position;
            try
            {
                return PartialMD5.ComputeHash(stream);
            }
            finally
            {
                stream.Position = position;
            }
        }

        /// <summary>
        /// Returns the hash of <see cref="ToHash"/> as lowercase hex digits.
        /// </summary>
        public static string ToHexHash(this Stream stream)
        {
            return PartialMD5.BytesToHex(stream.ToHash());
        }
    }
}
