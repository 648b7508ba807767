/*
 * Status control with Heading, Image and Description dependency properties; Description is typed
 * object, so it can hold text or other content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RENVETIX.ElsaTia.Backup.ViewModel;

namespace RENVETIX.ElsaTia.Backup.Views
{
    /// <summary>
    /// Interaction logic for StatusView.xaml
    /// </summary>
    public partial class StatusView : UserControl
    {
        public StatusView()
        {
            InitializeComponent();
        }

		public string Heading
		{
			get => (string) GetValue(HeadingProperty);
			set => SetValue(HeadingProperty, value);
		}

		public ImageSource Image
		{
			get => (ImageSource) GetValue(ImageProperty);
			set => SetValue(ImageProperty, value);
		}

		public object Description
		{
			get => GetValue(DescriptionProperty);
			set => SetValue(DescriptionProperty, value);
		}

		public static readonly DependencyProperty HeadingProperty =
			DependencyProperty.Register(nameof(Heading), typeof(string), typeof(StatusView), new PropertyMetadata(default(string)));

		public static readonly DependencyProperty ImageProperty =
			DependencyProperty.Register(nameof(Image), typeof(ImageSource), typeof(StatusView), new PropertyMetadata(default(ImageSource)));

		/// <summary>
		/// The metadata default, default(string), is null, which is a valid value for an
		/// object-typed property.
		/// </summary>
		public static readonly DependencyProperty DescriptionProperty =
			DependencyProperty.Register(nameof(Description), typeof(object), typeof(StatusView), new PropertyMetadata(default(string)));
	}
}
