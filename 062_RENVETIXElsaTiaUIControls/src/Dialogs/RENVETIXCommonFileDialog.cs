/*
 * Shows the Windows API Code Pack open dialog in folder-picker mode and returns the chosen folder
 * path, or null when the user cancels.
 */
using Microsoft.WindowsAPICodePack.Dialogs;

namespace RENVETIX.ElsaTia.UI.Controls.Dialogs
{
    public class RENVETIXCommonFileDialog
    {
        public static string BrowseForFolder(string title, string initialFolder = null)
        {
            var dlg = new CommonOpenFileDialog();
            if (initialFolder != null)
                dlg.InitialDirectory = initialFolder;
            dlg.Title = title;
            dlg.IsFolderPicker = true;
            var res = dlg.ShowDialog();
            if (res != CommonFileDialogResult.Ok)
                return null;
            // Even after an Ok result, an empty or whitespace-only path is turned into null.
            if (string.IsNullOrWhiteSpace(dlg.FileName))
                return null;
            return dlg.FileName;
        }

    }
}
