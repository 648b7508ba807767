using System.Security.Cryptography;

namespace RENVETIX.ElsaTia.Common.ShareCloud.Internal
{
    /// <summary>
    /// Makes the random passwords that encrypt a shared project's files.
    /// </summary>
    internal sealed class PasswordGenerator
    {
        private const string Characters = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz23456789!#$%&*+-=?@_";

        /// <summary>
        /// The length of the passwords made.
        /// </summary>
        public int Length { get; set; } = 32;

        /// <summary>
        /// A new password of <see cref="Length"/> characters drawn by a cryptographic random generator.
        /// </summary>
        public string Generate() => RandomNumberGenerator.GetString(Characters, Length);
    }
}
