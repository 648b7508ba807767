/*
 * Supplies cut, copy and paste commands plus a List of context menu items that callers can add to
 * or remove from.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.UI
{
    public interface ICutCopyPasteProvider
    {
        ICommand CutCommand { get; }
        ICommand CopyCommand { get; }
        ICommand PasteCommand { get; }
        List<MenuItem> ContextMenuItems { get; }
    }
}
