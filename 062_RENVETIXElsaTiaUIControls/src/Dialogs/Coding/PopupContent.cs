/*
 * Defines four arrow directions and a contract requiring a Closing method.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Controls.Dialogs.Coding;

internal enum ArrowOrientation
{
    TOP,
    RIGHT,
    BOTTOM,
    LEFT
}

public interface IPopupContent
{
    void Closing();
}
