using System;
using System.Security.Cryptography;
using System.Text;

using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Security
{
    /// <summary>
    /// Checks the password of a project of the old file format, whose hash is stored as hex text and
    /// whose text is encoded in the project's code page.
    /// </summary>
    public static class LegacyPasswordHelper
    {
        static LegacyPasswordHelper()
        {
            // The old projects' code pages (1252 and others) are not built into .NET.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        /// <summary>
        /// True when <paramref name="password"/>, encoded in <paramref name="codePage"/>, matches the
        /// hex hash <paramref name="passwordHashHex"/> of the project <paramref name="projectId"/>.
        /// An empty stored hash matches nothing (such a project has no password to check).
        /// </summary>
        /// <remarks>
        /// The callers don't tell the old scheme; the hash is the one of <see cref="PasswordHelper"/>
        /// (PBKDF2, salted with the project id) over the code page's bytes of the password.
        /// </remarks>
        public static bool IsValidA7Password(Guid projectId, string password, string passwordHashHex, int codePage)
        {
            if (string.IsNullOrEmpty(passwordHashHex))
                return false;

            Contract.RequiresNotNull(password, nameof(password));
            var encoding = codePage > 0 ? Encoding.GetEncoding(codePage) : Encoding.Default;
            var storedHash = PasswordHelper.HexToBytes(passwordHashHex);
            var hash = PasswordHelper.ComputeHash(projectId, encoding.GetBytes(password));
            return CryptographicOperations.FixedTimeEquals(hash, storedHash);
        }
    }
}
