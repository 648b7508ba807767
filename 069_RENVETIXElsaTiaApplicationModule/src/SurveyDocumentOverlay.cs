/*
 * Survey-viewer overlay that adds a ResizeAnnotationChrome template property and points its
 * default style key at its own type, so a style keyed on this type applies.
 */
using System.Windows;
using System.Windows.Controls;

using RENVETIX.ElsaTia.UI.Documents.Overlay;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey;

/// <summary>
/// A <see cref="DocumentOverlay"/> for the survey viewer that carries its own
/// resize-annotation chrome template.
/// </summary>
internal class SurveyDocumentOverlay : DocumentOverlay
{
	public static readonly DependencyProperty ResizeAnnotationChromeProperty = DependencyProperty.Register(
		"ResizeAnnotationChrome",
		typeof(ControlTemplate),
		typeof(SurveyDocumentOverlay),
		new PropertyMetadata(null));

	static SurveyDocumentOverlay()
	{
		FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(SurveyDocumentOverlay), new FrameworkPropertyMetadata(typeof(SurveyDocumentOverlay)));
	}

	public SurveyDocumentOverlay()
	{
		// A null background is not hit-testable in WPF, so clicks on empty overlay areas reach the
		// cells below.
		Background = null;
		Focusable = false;
	}

	public ControlTemplate ResizeAnnotationChrome
	{
		get => (ControlTemplate)GetValue(ResizeAnnotationChromeProperty);
		set => SetValue(ResizeAnnotationChromeProperty, value);
	}
}
