/*
 * Offers static pickers for the application's folder and file prompts, each built on
 * FileOpenDialog. Every entry point turns an empty start path into null and picks a fixed client
 * GUID, so the shell remembers a separate last location per purpose. It then calls one of three
 * shared helpers. The helpers show the dialog through IUiService when one is given, send
 * exceptions to HandleIOError, and return null on cancel, failure or error.
 */
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI.Controls;
using System;
using Microsoft.Win32;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.FileSystem;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.FileSystemDialogs
{
    public class FileDialogHelper
    {
        /// <summary>
        /// Browse for a folder as link collection for preloaded documents
        /// </summary>
        /// <param name="uiService"></param>
        /// <param name="startPath"></param>
        /// <returns>Selected folder</returns>
        public static string BrowseLinkedMediaContentFolder(IUiService uiService, string startPath = null)
        {
            Guid clientId = Guid.Parse("1F337A7A-6592-487E-A14C-2061E38D6FFC".NlsNeutral());
            startPath = string.IsNullOrEmpty(startPath) ? null : startPath;
            return BrowserFolder(uiService, UiStrings.FileDialogHelper__Linked_Documents_Folder.UiString(), clientId, startPath);
        }

        /// <summary>
        /// Browse for a folder as missing media content folder for an existing Document
        /// </summary>
        /// <param name="uiService"></param>
        /// <param name="startPath"></param>
        /// <returns>Selected folder</returns>
        public static string BrowseMissingMediaContentFolder(IUiService uiService, string startPath = null)
        {
            // Uses the same client GUID as BrowseMissingMediaFile, so the two prompts share
            // remembered dialog state.
            Guid clientId = Guid.Parse("9390D24E-0F61-4ECE-B64A-24F6EF59F83A".NlsNeutral());
            startPath = string.IsNullOrEmpty(startPath) ? null : startPath;
            // Asks the user to pick a file rather than a folder; the helper returns the folder
            // that contains the file.
            return BrowserFolderFileBased(uiService, UiStrings.FileDialogHelper__Missing_Content_Folder.UiString(), clientId, startPath);
        }

        public static string BrowseMissingMediaFile(IUiService uiService, string startPath = null, string documentDescription = null)
        {
            Guid clientId = Guid.Parse("9390D24E-0F61-4ECE-B64A-24F6EF59F83A".NlsNeutral());
            startPath = string.IsNullOrEmpty(startPath) ? null : startPath;

            // With a document description the title names the document through string.Format;
            // otherwise a generic prompt is used.
            var title = string.IsNullOrEmpty(documentDescription)
                ? UiStrings.FileDialogHelper__Please_locate_the_missing_content_file.UiString()
                : string.Format(UiStrings.FileDialogHelper__Please_locate_the_missing_content_file_for_document〳Colon〵_〳0〵, documentDescription);

            return BrowseFile(uiService, title, clientId, startPath);
        }

        public static string BrowseFolderForAddDocumentsFromFolder(IUiService uiService, string title = null, string startPath = null)
        {
            Guid clientId = Guid.Parse("2BD52B17-7141-4600-AE21-35A4D56E594B".NlsNeutral());
            startPath = string.IsNullOrEmpty(startPath) ? null : startPath;
            // Only a null title is replaced; an empty string is passed on unchanged.
            title = title ?? UiStrings.Global__Add_Folder_Contents.UiString();
            return BrowserFolder(uiService, title, clientId, startPath);
        }

        /// <summary>
        /// Returns dialog.Path after a successful pick. A null or empty clientId leaves the
        /// dialog's client GUID unset. With a uiService, the owner it supplies becomes the parent
        /// window. Without one, IntPtr.Zero makes the dialog use the active window.
        /// </summary>
        public static string BrowserFolder(IUiService uiService, string title, Guid? clientId = null, string defaultPath = null)
        {
            FileOpenDialog dialog = new FileOpenDialog(title);
            if (clientId != null && clientId != Guid.Empty)
                dialog.SetClientId(clientId.Value);
            dialog.Path = defaultPath;

            var result = true;
            try
            {
                result = uiService is not null
                    ? uiService.ShowNativeDialog(owner => dialog.BrowseFolder(owner), false)
                    : dialog.BrowseFolder(IntPtr.Zero);
            }
            catch (Exception ex)
            {
                // Any exception ends in a null result after the error is reported.
                result = false;
                HandleIOError(uiService, ex, "Selecting a directory cased a problem. Please try again", "Access Error");
            }

            if (!result)
                return null;

            return dialog.Path;
        }

        /// <summary>
        /// For example, picking C:\Media\clip.mp4 returns C:\Media. On cancel Path still holds
        /// defaultPath, but result is false, so null is returned.
        /// </summary>
        public static string BrowserFolderFileBased(IUiService uiService, string title, Guid? clientId = null, string defaultPath = null)
        {
            FileOpenDialog dialog = new FileOpenDialog(title);
            if (clientId != null && clientId != Guid.Empty)
                dialog.SetClientId(clientId.Value);
            dialog.Path = defaultPath;

            var result = true;
            try
            {                
                // The owner supplied by ShowNativeDialog is not passed on; BrowseFile(null)
                // parents the dialog to the active window instead.
                result = uiService is not null
                    ? uiService.ShowNativeDialog(owner => dialog.BrowseFile(null), false)
                    : dialog.BrowseFile(null);
            }
            catch (Exception ex)
            {
                result = false;
                HandleIOError(uiService, ex, "Selecting a directory cased a problem. Please try again", "Access Error");
            }

            FileInfo fi = null;
            // A null Path, with no default and no pick, leaves fi null, which also yields null
            // below.
            if (dialog.Path != null)
                fi = new FileInfo(dialog.Path);

            if (!result || fi is null)
                return null;

            return fi.DirectoryName;
        }

        /// <summary>
        /// Follows the same flow as BrowserFolderFileBased but returns the full path of the picked
        /// file instead of its folder.
        /// </summary>
        public static string BrowseFile(IUiService uiService, string title, Guid? clientId = null, string defaultPath = null)
        {
            FileOpenDialog dialog = new FileOpenDialog(title);
            if (clientId != null && clientId != Guid.Empty)
                dialog.SetClientId(clientId.Value);
            dialog.Path = defaultPath;

            var result = true;
            try
            {
                result = uiService is not null
                    ? uiService.ShowNativeDialog(owner => dialog.BrowseFile(null), false)
                    : dialog.BrowseFile(null);
            }
            catch (Exception ex)
            {
                result = false;
                HandleIOError(uiService, ex, "Selecting a directory cased a problem. Please try again", "Access Error");
            }

            FileInfo fi = null;
            if (dialog.Path != null)
                fi = new FileInfo(dialog.Path);

            if (!result || fi is null)
                return null;

            return fi.FullName;
        }

        /// <summary>
        /// Without a uiService only a MessageBox is shown. Otherwise the service first receives the
        /// exception, described as a file read problem. The plain error message is shown only if
        /// the service does not report it as handled.
        /// </summary>
        private static void HandleIOError(IUiService uiService, Exception ex, string message, string title)
        {
            var info = new ExceptionInformation
            {
                IsForFile = true,
                DialogTitle = (UiString)title,
                AccessType = AccessType.Read
            };

            if (uiService is null)
            {
                MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            if (uiService.HandleIOExceptions(ex, info))
                return;

            uiService.Error((UiString)message, (UiString)title);
        }

    }
}
