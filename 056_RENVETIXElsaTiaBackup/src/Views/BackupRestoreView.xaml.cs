/*
 * Reusable control exposing Heading, Description and Image as dependency properties, so the markup
 * can set or bind them; each one defaults to null and has no change callback.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.Backup.Views;

/// <summary>
/// Interaction logic for BackupRestoreView.xaml
/// </summary>
public partial class BackupRestoreView : UserControl
{
	public BackupRestoreView()
	{
		InitializeComponent();
	}

	public string Heading
	{
		get => (string)GetValue(HeadingProperty);
		set => SetValue(HeadingProperty, value);
	}

	public string Description
	{
		get => (string)GetValue(DescriptionProperty);
		set => SetValue(DescriptionProperty, value);
	}

	public ImageSource Image
	{
		get => (ImageSource)GetValue(ImageProperty);
		set => SetValue(ImageProperty, value);
	}

	/// <summary>
	/// The CLR wrappers above only call GetValue and SetValue; WPF bindings bypass them, so logic
	/// added there would not run.
	/// </summary>
	public static readonly DependencyProperty HeadingProperty =
		DependencyProperty.Register(nameof(Heading), typeof(string), typeof(BackupRestoreView), new PropertyMetadata(default(string)));

	public static readonly DependencyProperty DescriptionProperty =
		DependencyProperty.Register(nameof(Description), typeof(string), typeof(BackupRestoreView), new PropertyMetadata(default(string)));

	public static readonly DependencyProperty ImageProperty =
		DependencyProperty.Register(nameof(Image), typeof(ImageSource), typeof(BackupRestoreView), new PropertyMetadata(default(ImageSource)));
}
