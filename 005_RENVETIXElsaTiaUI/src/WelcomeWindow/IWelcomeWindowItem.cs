using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.WelcomeWindow
{
    /// <summary>
    /// An entry of a list in the welcome window, such as a recent project.
    /// </summary>
    public interface IWelcomeWindowItem
    {
        /// <summary>
        /// Adds the entry's commands to <paramref name="contextMenu"/>; false when the entry offers
        /// no context menu.
        /// </summary>
        bool AdjustContextMenu(ContextMenu contextMenu);
    }
}
