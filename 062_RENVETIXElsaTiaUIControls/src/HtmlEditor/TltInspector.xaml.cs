/*
 * A WPF window that exposes two string dependency properties, Info and Text, and makes itself its
 * own DataContext so its XAML can bind to them by name.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Controls.HtmlEditor
{
    /// <summary>
    /// Interaction logic for TltInspector.xaml
    /// </summary>
    public partial class TltInspector : Window
    {
        public static readonly DependencyProperty InfoProperty =
            DependencyProperty.Register(nameof(Info), typeof(string), typeof(TltInspector), new PropertyMetadata());

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(nameof(Text), typeof(string), typeof(TltInspector), new PropertyMetadata());


        public TltInspector()
        {
            // DataContext is assigned before InitializeComponent, so bindings created while the
            // XAML loads find Info and Text on this window from the start.
            this.DataContext = this;
            InitializeComponent();
        }

        public string Info
        {
            get => (string)GetValue(InfoProperty);
            set => SetValue(InfoProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
    }
}
