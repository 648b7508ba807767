/*
 * Extension helpers for any library action that exposes validation sets and three directory paths.
 * Two helpers create a directory only when it is missing, and the third records a problem in the
 * action's error set instead of throwing.
 */
using System.Collections.Generic;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    internal static class LibraryExtensions
    {
        /// <summary>
        /// Library actions implement this so the helpers can read their paths and add findings to
        /// their shared error and warning sets.
        /// </summary>
        internal interface ILibraryAction
        {
            HashSet<ValidationError> ValidationErrors { get; }
            HashSet<ValidationWarning> ValidationWarnings { get; }
            string BaseDirectoryPath { get; }
            string DirectoryPath { get; }
            string ContentsDirectoryPath { get; }
        }

        internal static void CreateDirectory(this ILibraryAction self)
        {
            self.RequiresNotNull(nameof(self));
            // The existence check makes repeated calls harmless, and Directory.CreateDirectory
            // also creates any missing parent folders.
            if (!Directory.Exists(self.DirectoryPath))
            {
                // ReSharper disable once AssignNullToNotNullAttribute
                Directory.CreateDirectory(self.DirectoryPath);
            }
        }

        internal static void CreateContentsDirectory(this ILibraryAction self)
        {
            self.RequiresNotNull(nameof(self));
            if (!Directory.Exists(self.ContentsDirectoryPath))
            {
                // ReSharper disable once AssignNullToNotNullAttribute
                Directory.CreateDirectory(self.ContentsDirectoryPath);
            }
        }

        internal static void CheckBaseDirectoryPath(this ILibraryAction self)
        {
            self.RequiresNotNull(nameof(self));
            // A missing base directory is collected as a BaseDirectoryDoesNotExistError so the
            // caller can report all problems together.
            if (!Directory.Exists(self.BaseDirectoryPath))
            {
                self.ValidationErrors.Add(new BaseDirectoryDoesNotExistError(self.BaseDirectoryPath));
            }
        }
    }
}
