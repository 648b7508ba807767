namespace RENVETIX.ElsaTia.UI {
    using RENVETIX.ElsaTia.UI.Framework.Windows;

    /// <summary>
    /// Shows normal dialogs through a UI service.
    /// </summary>
    public static class NormalDialogUiServiceExtensions {
        /// <summary>
        /// Shows the normal dialog as a modal window owned by the service's window and returns its
        /// result.
        /// </summary>
        public static bool? ShowDialog(this IUiService uiService, NormalDialog dialog) {
            return uiService.ShowNativeDialog(owner => NormalDialogWindow.ShowDialog(dialog, owner));
        }
    }
}
