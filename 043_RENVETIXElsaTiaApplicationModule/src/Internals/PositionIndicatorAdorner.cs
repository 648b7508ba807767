/*
 * Shows a vertical panel of three position indicators beside a document overlay item, reporting
 * the annotation group's interval first index, last index and length. The constructor builds the
 * panel, binds each indicator to the annotation group, and places the panel in a VisualCollection.
 * The two visual overrides expose that collection to WPF, and ArrangeOverride gives the panel the
 * adorner's whole size.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Core.Common;
using RENVETIX.ElsaTia.UI.Documents.Overlay;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Internals
{
	public class PositionIndicatorAdorner : Adorner
	{
		#region Creation

		public PositionIndicatorAdorner(
			DocumentOverlayItem overlayItem)
			: base(overlayItem)
		{
			Contract.RequiresNotNull(overlayItem, "overlayItem");

			SnapsToDevicePixels = true;

			OverlayItem = overlayItem;
			// A negative left margin of the item's width plus 4 shifts the adorner left by that
			// amount, so the indicators sit outside the item's left edge.
			Margin = new Thickness(-OverlayItem.Width - 4.0, 0.0, 0.0, 0.0);

			Panel = new PositionIndicatorPanel
			{
				ProhibitOverlap = true,
				ClampToBounds = true,
				Orientation = Orientation.Vertical,
				Start = 0.0,
				ClippingParent = overlayItem.DocumentOverlay,
				Margin = new Thickness(-4.0, 0.0, 0.0, 0.0)
			};

			// With Start fixed at 0, binding End one way to the item's ActualHeight makes the
			// panel's range follow the item's height as it resizes.
			BindingOperations.SetBinding(
				Panel,
				PositionIndicatorPanel.EndProperty,
				new Binding
				{
					Source = overlayItem,
					Mode = BindingMode.OneWay,
					Path = new PropertyPath("ActualHeight")
				});

			{
				var indicator = new PositionIndicator
				{
					Margin = new Thickness(0.0, 0.0, 4.0, 0.0),
					HorizontalAlignment = HorizontalAlignment.Right
				};

				// FallbackValue and TargetNullValue of 0 make the indicator show 0 when the
				// annotation group, its location or interval is missing or null, instead of
				// leaving the position unset.
				BindingOperations.SetBinding(
					indicator,
					PositionIndicator.PositionProperty,
					new Binding
					{
						Source = overlayItem.AnnotationGroup,
						Mode = BindingMode.OneWay,
						Path = new PropertyPath("Location.Interval.FirstIndex"),
						FallbackValue = 0,
						TargetNullValue = 0
					});

				Panel.StartIndicator = indicator;
			}

			{
				var indicator = new PositionIndicator
				{
					Margin = new Thickness(0.0, 0.0, 4.0, 0.0),
					HorizontalAlignment = HorizontalAlignment.Right
				};

				BindingOperations.SetBinding(
					indicator,
					PositionIndicator.PositionProperty,
					new Binding
					{
						Source = overlayItem.AnnotationGroup,
						Mode = BindingMode.OneWay,
						Path = new PropertyPath("Location.Interval.LastIndex"),
						FallbackValue = 0,
						TargetNullValue = 0
					});

				Panel.EndIndicator = indicator;
			}

			{
				var indicator = new PositionIndicator
				{
					Margin = new Thickness(0.0, 0.0, 4.0, 0.0),
					HorizontalAlignment = HorizontalAlignment.Right
				};

				BindingOperations.SetBinding(
					indicator,
					PositionIndicator.PositionProperty,
					new Binding
					{
						Source = overlayItem.AnnotationGroup,
						Mode = BindingMode.OneWay,
						Path = new PropertyPath("Location.Interval.Length"),
						FallbackValue = 0,
						TargetNullValue = 0
					});

				// The centre indicator is bound to the interval's Length, not to a midpoint index.
				Panel.CenterIndicator = indicator;
			}

			Panel.DataContext = overlayItem.AnnotationGroup;

			// Parenting the collection to this adorner makes the panel its only visual child,
			// which VisualChildrenCount and GetVisualChild report.
			Visuals = new VisualCollection(this);
			Visuals.Add(Panel);
		}

		#endregion

		#region Visuals

		protected override int VisualChildrenCount
		{
			get { return Visuals.Count; }
		}

		protected override Visual GetVisualChild(
			int index)
		{
			return Visuals[index];
		}

		#endregion

		#region Layout

		protected override Size ArrangeOverride(
			Size finalSize)
		{
			// The panel is placed at the adorner's origin and fills the full final size.
			Panel.Arrange(
				new Rect(
					new Point(0.0, 0.0),
					finalSize));

			return finalSize;
		}

		#endregion

		#region Members

		private PositionIndicatorPanel Panel;
		private VisualCollection Visuals;
		private DocumentOverlayItem OverlayItem;

		#endregion
	}
}
