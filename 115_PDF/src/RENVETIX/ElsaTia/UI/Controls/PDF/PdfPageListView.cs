/*
 * Defines a WPF control that exposes an observable collection of PDF pages through a bindable
 * dependency property. Layout and rendering are handed straight to the base Control, so the
 * control's appearance comes from the theme style that matches its default style key.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Controls.PDF
{
	public class PdfPageListView : Control
	{
		// *** Dependency Property definitions ***
		public static readonly DependencyProperty PageSourceProperty =
			DependencyProperty.Register("PageSource", typeof(ObservableCollection<RENVETIX.ElsaTia.PDF.IPdfPage>), typeof(PdfPageListView),
				new PropertyMetadata());


		/// <summary>
		/// The property is registered with empty metadata, so it stays null until it is set or
		/// bound.
		/// </summary>
		public ObservableCollection<RENVETIX.ElsaTia.PDF.IPdfPage> PageSource
		{
			get
			{
				return (ObservableCollection<RENVETIX.ElsaTia.PDF.IPdfPage>)GetValue(PageSourceProperty);
			}
			set
			{
				SetValue(PageSourceProperty, value);
			}
		}


		/// <summary>
		/// Without this override, the control would look up the theme style keyed by Control
		/// instead of the one keyed by its own type.
		/// </summary>
		static PdfPageListView()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(PdfPageListView), new FrameworkPropertyMetadata(typeof(PdfPageListView)));
		}


		protected override Size ArrangeOverride(Size arrangeBounds)
		{
			return (base.ArrangeOverride(arrangeBounds));
		}


		protected override Size MeasureOverride(Size constraint)
		{
			return (base.MeasureOverride(constraint));
		}


		protected override void OnRender(DrawingContext drawingContext)
		{
			base.OnRender(drawingContext);
		}
	}
}
