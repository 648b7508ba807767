/*
 * Checks paths for a standard WPF file dialog by running them through FilePathValidationResult.
 * ApplyDefaultPath sets the dialog's initial directory from a checked path. IsFileNameValid checks
 * the dialog's chosen file name the same way.
 */
using Microsoft.Win32;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.FileSystem;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace RENVETIX.ElsaTia.UI.FileSystemDialogs
{
    /// <summary>
    /// Add support for filenames/paths > 260 characters to a FileDialog  
    /// </summary>
    public class FileDialogLongPathHelper
    {
        public Microsoft.Win32.FileDialog Dialog { get; }

        public bool IsOpenFileDialog { get; }

        public FileDialogLongPathHelper(Microsoft.Win32.FileDialog dialog)
        {
            Contract.RequiresNotNull(dialog, nameof(dialog));
            Dialog = dialog;
            IsOpenFileDialog = dialog is OpenFileDialog;
        }

        public FilePathValidationResult ValidateFilePath(string path)
        {
            // Every check in this class goes through this method, always with false as the second
            // argument.
            return new FilePathValidationResult(path, false);
        }

        /// <summary>
        /// Apply a default path to the dialog
        /// </summary>
        /// <param name="path"></param>
        public void ApplyDefaultPath(string path)
        {
            FilePathValidationResult result = ValidateFilePath(path);

            // Check for long filenames or invalid symbols
            bool nameIssue = result.ValidationIssues == ValidationIssue.None || result.ValidationIssues == ValidationIssue.NameIssues;

            if (nameIssue)
            {
                // Validate path
                if (Directory.Exists(path))
                    Dialog.InitialDirectory = result.UnprefixedPath;
            }
        }

        public bool IsFileNameValid()
        {
            if (Dialog is null)
                return false;

            var validationResult = ValidateFilePath(Dialog.FileName);

            // Any reported issue, name issues included, makes the file name invalid.
            return validationResult.ValidationIssues == ValidationIssue.None;
        }

    }
}
