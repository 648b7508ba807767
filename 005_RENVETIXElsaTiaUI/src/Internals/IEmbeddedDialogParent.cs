/*
 * Contract for a host of embedded dialogs: it supplies the brushes for border, background and
 * modal overlay, plus the visual behind the dialog.
 */
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Internals
{
    public interface IEmbeddedDialogParent
    {
        System.Windows.Media.Brush DialogBorderBrush { get; }
        System.Windows.Media.Brush DialogBackground { get; }
        System.Windows.Media.Brush ModalBackgroundBrush { get; }
        System.Windows.Media.Visual BackgroundVisual { get; }
    }
}
