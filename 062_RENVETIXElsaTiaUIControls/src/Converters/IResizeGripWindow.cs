using System.Windows;
using System.Windows.Controls.Primitives;

namespace RENVETIX.ElsaTia.UI.Controls.Converters
{
    /// <summary>
    /// This interface is needed for several converters (e.g. MaxWidthMaxHeightConverter) that needs to work with windows with a resize grip.
    /// The converter uses the margin, because unfortuanatly there is no direct access possible from within the "Convert" method.
    /// </summary>
    public interface IResizeGripWindow
    {
        ResizeGrip ResizeGrip { get; }

        /// <summary>
        /// In standard WPF, a window shows its resize grip only when ResizeMode is
        /// CanResizeWithGrip.
        /// </summary>
        ResizeMode ResizeMode { get; }
    }
}
