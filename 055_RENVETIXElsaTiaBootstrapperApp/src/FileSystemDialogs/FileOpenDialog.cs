using System.Windows;
using Microsoft.Win32;

namespace RENVETIX.ElsaTia.BootstrapperApp.FileSystemDialogs
{
    /// <summary>
    /// Lets the user pick a folder; <see cref="Path"/> holds it after <see cref="BrowseFolder"/>
    /// returned true.
    /// </summary>
    public class FileOpenDialog
    {
        private readonly string Title;

        public FileOpenDialog(string title)
        {
            Title = title;
        }

        public string Path { get; private set; }

        /// <summary>
        /// Shows the folder picker over <paramref name="owner"/>; false when the user cancelled.
        /// </summary>
        public bool BrowseFolder(Window owner)
        {
            var dialog = new OpenFolderDialog { Title = Title, Multiselect = false };
            if (dialog.ShowDialog(owner) != true)
                return false;

            Path = dialog.FolderName;
            return true;
        }
    }
}
