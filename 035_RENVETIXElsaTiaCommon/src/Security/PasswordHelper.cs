using System;
using System.Security.Cryptography;
using System.Text;

using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Security
{
    /// <summary>
    /// Computes and checks the password hash that a project stores (the Projects table's Password
    /// column, the "pass" attribute of a bundle as hex). A hash is bound to the project id: the
    /// same password gives a different hash in another project. A project without a password
    /// stores the hash of the empty password; a null or empty hash counts as no password too.
    /// </summary>
    public static class PasswordHelper
    {
        /// <summary>
        /// Length of a project password hash in bytes; bundles read the hex text into this many
        /// bytes.
        /// </summary>
        public const int HashSize = 16;

        // The scheme is not given by the callers: PBKDF2 (HMAC-SHA256) over the UTF-8 bytes of the
        // password, salted with the project id, cut to the 16 bytes that bundles carry.
        private const int Iterations = 10000;

        /// <summary>
        /// Returns the hash stored for <paramref name="password"/> in the project <paramref name="projectId"/>.
        /// A null password is hashed as the empty one.
        /// </summary>
        public static byte[] GetProjectPasswordHash(Guid projectId, string password)
        {
            return ComputeHash(projectId, Encoding.UTF8.GetBytes(password ?? string.Empty));
        }

        /// <summary>
        /// True when <paramref name="passwordHash"/> stands for no password: null, empty, or the hash of
        /// the empty password of the project.
        /// </summary>
        public static bool ProjectPasswordIsEmpty(Guid projectId, byte[] passwordHash)
        {
            if (passwordHash == null || passwordHash.Length == 0)
                return true;

            return CryptographicOperations.FixedTimeEquals(GetProjectPasswordHash(projectId, string.Empty), passwordHash);
        }

        /// <summary>
        /// True when <paramref name="password"/> matches the stored <paramref name="passwordHash"/>. A null
        /// or empty hash matches only the empty password.
        /// </summary>
        public static bool IsValidProjectPassword(Guid projectId, string password, byte[] passwordHash)
        {
            if (passwordHash == null || passwordHash.Length == 0)
                return string.IsNullOrEmpty(password);

            return CryptographicOperations.FixedTimeEquals(GetProjectPasswordHash(projectId, password), passwordHash);
        }

        /// <summary>
        /// Converts hex text (two digits a byte, either case) into bytes; throws on an odd length or
        /// a non-hex digit.
        /// </summary>
        public static byte[] HexToBytes(string hex)
        {
            Contract.RequiresNotNull(hex, nameof(hex));
            return Convert.FromHexString(hex);
        }

        /// <summary>
        /// The hash of <paramref name="passwordBytes"/> bound to <paramref name="projectId"/>.
        /// </summary>
        internal static byte[] ComputeHash(Guid projectId, byte[] passwordBytes)
        {
            return Rfc2898DeriveBytes.Pbkdf2(passwordBytes, projectId.ToByteArray(), Iterations, HashAlgorithmName.SHA256, HashSize);
        }
    }
}
