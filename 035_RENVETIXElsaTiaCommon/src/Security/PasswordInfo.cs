using System;
using System.IO;
using System.Security.Cryptography;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Security
{
    /// <summary>
    /// The password hash of one project (of a library or of a bundle) and the checks against it.
    /// A null or empty hash counts as no password.
    /// </summary>
    public class PasswordInfo
    {
        /// <summary>
        /// The program that wrote the hash of a bundle.
        /// </summary>
        public enum PasswordOrigin
        {
            /// <summary>The Windows program of version 7.</summary>
            HM7,
            /// <summary>This program.</summary>
            HermUnit
        }

        /// <summary>The id of the project that the hash is bound to.</summary>
        public Guid ProjectId { get; }

        /// <summary>The stored hash; null or empty when the project has no password.</summary>
        public byte[] PasswordHash { get; }

        /// <summary>The program that wrote the hash.</summary>
        public PasswordOrigin Origin { get; }

        /// <summary>
        /// The hash of a project as bytes.
        /// </summary>
        public PasswordInfo(Guid projectId, byte[] passwordHash, PasswordOrigin origin = PasswordOrigin.HermUnit)
        {
            ProjectId = projectId;
            PasswordHash = passwordHash;
            Origin = origin;
        }

        /// <summary>
        /// The hash of a project as hex text (the "pass" attribute of a bundle); null or empty for
        /// no password.
        /// </summary>
        public PasswordInfo(Guid projectId, string passwordHashHex, PasswordOrigin origin)
            : this(projectId, string.IsNullOrEmpty(passwordHashHex) ? null : PasswordHelper.HexToBytes(passwordHashHex), origin)
        {
        }

        /// <summary>True when the project has no password.</summary>
        public bool IsPasswordEmpty => PasswordHelper.ProjectPasswordIsEmpty(ProjectId, PasswordHash);

        /// <summary>True when <paramref name="password"/> opens the project.</summary>
        public bool IsPasswordValid(string password)
        {
            if (IsPasswordEmpty)
                return string.IsNullOrEmpty(password);

            return PasswordHelper.IsValidProjectPassword(ProjectId, password, PasswordHash);
        }

        /// <summary>
        /// True when <paramref name="passwordHash"/> (a hash computed for this project) is the stored
        /// one. A project without a password accepts a null or empty hash and the hash of the empty
        /// password.
        /// </summary>
        public bool IsPasswordHashValid(byte[] passwordHash)
        {
            if (IsPasswordEmpty)
                return PasswordHelper.ProjectPasswordIsEmpty(ProjectId, passwordHash);

            return passwordHash != null && CryptographicOperations.FixedTimeEquals(PasswordHash, passwordHash);
        }

        /// <summary>
        /// The password info of an opened library; null without a library.
        /// </summary>
        public static PasswordInfo For(ProjectLibrary library)
        {
            if (library == null)
                return null;

            var attributes = LoadProjectAttributesAction.FromLibrary(library);
            return new PasswordInfo(library.Project.Id, attributes.Password);
        }

        /// <summary>
        /// The password info of the library file <paramref name="libraryPath"/>, read without opening the
        /// project; null when there is no such file or its attributes can't be read.
        /// </summary>
        public static PasswordInfo For(ApplicationSession session, string libraryPath)
        {
            if (string.IsNullOrEmpty(libraryPath) || !File.Exists(libraryPath))
                return null;

            using var workUnit = WorkUnit.CreateTransactionless();
            var attributes = new LoadProjectAttributesAction(libraryPath, session).Execute(workUnit);
            if (!attributes.Loaded)
                return null;

            return new PasswordInfo(attributes.Id, attributes.Password);
        }
    }
}
