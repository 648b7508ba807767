/*
 * Control with no logic of its own; its static constructor keys its default theme style to its own
 * type.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Framework.Documents
{
    internal class UserIconControl : Control
    {
        static UserIconControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(UserIconControl), new FrameworkPropertyMetadata(typeof(UserIconControl)));
        }
    }
}
