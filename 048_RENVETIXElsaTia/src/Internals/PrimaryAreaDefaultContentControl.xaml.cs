/*
 * A WPF user control that loads its markup through InitializeComponent and exposes a bindable
 * Session dependency property, null by default.
 */
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.Internals;

public partial class PrimaryAreaDefaultContentControl : UserControl
{
    /// <summary>
    /// The metadata has no change callback, so setting Session only stores the value and anything
    /// reacting to it must bind to it.
    /// </summary>
    public static readonly DependencyProperty SessionProperty =
        DependencyProperty.Register(nameof(Session), typeof(ProjectUiSession), typeof(PrimaryAreaDefaultContentControl), new PropertyMetadata(default(ProjectUiSession)));

    public PrimaryAreaDefaultContentControl()
    {
        InitializeComponent();
    }

    public ProjectUiSession Session
    {
        get
        {
            return (ProjectUiSession)GetValue(SessionProperty);
        }
        set
        {
            SetValue(SessionProperty, value);
        }
    }
}
