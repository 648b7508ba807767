/*
 * Estimates whether the current Windows user may read, write or modify a directory, using only the
 * access rules that name the user or one of the user's groups. An existing directory is judged by
 * its own rules. A missing one is judged by the nearest existing ancestor, held as
 * ParentAccessResult. A right is granted when a matching Allow rule holds it and no matching Deny
 * rule does.
 */
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Collections.Generic;
using System;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.FileSystem {
    public class AccessValidationResult {
        public string OriginalPath { get; }
        /// <summary>
        /// Null for a directory that does not exist; then only ParentAccessResult decides.
        /// </summary>
        public readonly IReadOnlyCollection<FileSystemAccessRule> AccessRules;
        public AccessValidationResult ParentAccessResult { get; }

        private AccessValidationResult(string path, IReadOnlyCollection<FileSystemAccessRule> accessRules, AccessValidationResult parentAccessResult) {
            this.OriginalPath = path;
            this.AccessRules = accessRules;
            this.ParentAccessResult = parentAccessResult;
        }

        public bool ReadWillBeAllowed { get { return this.RightsWillAllow(FileSystemRights.Read); } }
        public bool WriteWillBeAllowed { get { return this.RightsWillAllow(FileSystemRights.Write); } }
        public bool ModifyWillBeAllowed { get { return this.RightsWillAllow(FileSystemRights.Modify); } }

        private bool DirectRightsAllow(FileSystemRights fileSystemRight) {
            if(this.AccessRules == null) {
                return false;
            }
            // Deny wins over Allow. HasFlag needs every bit of the requested right, so a rule
            // counts only if it holds the whole right; for example, a rule granting only Write
            // does not satisfy Modify.
            if(this.AccessRules.Any(fsar => fsar.AccessControlType == AccessControlType.Deny && fsar.FileSystemRights.HasFlag(fileSystemRight))) {
                return false;
            }
            return this.AccessRules.Any(fsar => fsar.AccessControlType == AccessControlType.Allow && fsar.FileSystemRights.HasFlag(fileSystemRight));
        }

        private bool InheritedRightsAllow(FileSystemRights fileSystemRight) {
            if(this.ParentAccessResult == null) {
                return false;
            }
            // Only one level is used: the parent's own rules are read, never the rules of its
            // parent.
            return this.ParentAccessResult.DirectRightsAllow(fileSystemRight);
        }

        private bool RightsWillAllow(FileSystemRights fileSystemRight) {
            return this.DirectRightsAllow(fileSystemRight)
                || this.InheritedRightsAllow(fileSystemRight);
        }

        /// <summary>
        /// Returns null for null or empty input and when the rules of an existing directory cannot
        /// be read. A missing directory gets a result even when no readable ancestor exists, and
        /// then every right reads as not allowed.
        /// </summary>
        public static AccessValidationResult CheckDirectoryAccess(string path) {
            if(string.IsNullOrEmpty(path)) {
                return null;
            }

            var identity = WindowsIdentity.GetCurrent();
            IReadOnlyCollection<FileSystemAccessRule> accessRules = null;
            AccessValidationResult parent = null;
            if(!Directory.Exists(path)) {
                parent = CheckInheritedDirectoryAccess(path, identity);
            } else {
                accessRules = GetAccessRules(path, identity);
                if(accessRules == null) {
                    return null;
                }
            }

            return new AccessValidationResult(path, accessRules, parent);
        }

        private static AccessValidationResult CheckInheritedDirectoryAccess(string path, WindowsIdentity identity) {
            // Walks upward, replacing path before each check so the loop advances past missing
            // parents. For C:\a\b with only C:\ existing, C:\a is skipped and the rules of C:\ are
            // used. GetParent returns null at a root, which ends the loop.
            while(!string.IsNullOrEmpty(path)) {
                var dir = Directory.GetParent(path);
                path = dir?.FullName;
                if(dir != null && dir.Exists) {
                    var accessRules = GetAccessRules(path, identity);
                    if(accessRules == null) {
                        // An unreadable ancestor yields null without looking any higher.
                        return null;
                    }
                    return new AccessValidationResult(path, accessRules, null);
                }
            }
            return null;
        }

        private static IReadOnlyCollection<FileSystemAccessRule> GetAccessRules(string path, WindowsIdentity identity) {
            DirectorySecurity directorySecurity = null;
            try {
                directorySecurity = new DirectoryInfo(path).GetAccessControl();
            } catch(UnauthorizedAccessException) {
                return null;
            }
            var accessRules = new List<FileSystemAccessRule>();
            // Explicit and inherited rules are both included, with identities as
            // SecurityIdentifier so they can be compared with the user's SID and group SIDs.
            foreach(AuthorizationRule rule in directorySecurity.GetAccessRules(true, true, typeof(SecurityIdentifier))) {
                if(rule is FileSystemAccessRule) {
                    if(identity.User.Equals(rule.IdentityReference) || identity.Groups.Contains(rule.IdentityReference)) {
                        accessRules.Add(rule as FileSystemAccessRule);
                    }
                }
            }
            return accessRules;
        }
    }
}
