/*
 * Attaches to a Popup and opens or closes it in answer to a DocumentMargin's OpenPreviewer and
 * ClosePreviewer events. An open request starts a timer. When the timer fires and the mouse is not
 * captured, the popup is placed on and bound to the margin's PreviewedSubAnnotationItem and then
 * shown. Closing, whether direct or requested, stops any pending timer and clears the margin's
 * preview state.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Xaml.Behaviors;
using RENVETIX.ElsaTia.UI.Documents.MouseOperations;

namespace RENVETIX.ElsaTia.UI.Framework.Documents
{
	internal class OpenClosePopupBehavior : Behavior<Popup>
	{
		#region Dependency property

		public static readonly DependencyProperty DocumentMarginProperty = DependencyProperty.Register("DocumentMargin", typeof(DocumentMargin), typeof(OpenClosePopupBehavior), new PropertyMetadata(null, DocumentMarginChanged));

		public DocumentMargin DocumentMargin
		{
			get { return (DocumentMargin)GetValue(DocumentMarginProperty); }
			set { SetValue(DocumentMarginProperty, value); }
		}

		private static void DocumentMarginChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((OpenClosePopupBehavior)d).DocumentMarginChanged((DocumentMargin)e.OldValue, (DocumentMargin)e.NewValue);
		}

		/// <summary>
		/// Moves both event subscriptions from the old margin to the new one, so only the current
		/// margin can open or close this popup.
		/// </summary>
		private void DocumentMarginChanged(DocumentMargin oldValue, DocumentMargin newValue)
		{
			if (oldValue != null)
			{
				oldValue.OpenPreviewer -= OpenPreviewer;
				oldValue.ClosePreviewer -= ClosePreviewer;
			}
			if (newValue != null)
			{
				newValue.OpenPreviewer += OpenPreviewer;
				newValue.ClosePreviewer += ClosePreviewer;
			}
		}


		private void ClosePreviewer(object sender, EventArgs e)
		{
			if (AssociatedObject != null)
			{
				AssociatedObject.IsOpen = false;
			}

			if (OpenTimer != null)
			{
				OpenTimer.Stop();
			}
			OpenTimer = null;
			ClosePreview();
		}

		private void OpenPreviewer(object sender, EventArgs e)
		{
			if (OpenTimer != null)
			{
				OpenTimer.Stop();
			}
			// Any pending timer is stopped and replaced, so repeated open requests restart the
			// delay instead of stacking.
			OpenTimer = new DispatcherTimer(DispatcherPriority.Input);
			OpenTimer.Tick += (ss, ee) =>
			{
				if (OpenTimer != null)
				{
					OpenTimer.Stop();
				}
				OpenTimer = null;

				// If the mouse is captured when the timer fires, the preview is dropped instead of
				// shown.
				if (Mouse.Captured != null)
				{
					ClosePreview();
					return;
				}

				var popup = AssociatedObject;
				// The item is read when the timer fires, not when the request arrives; if it has
				// become null by then, nothing opens.
				var placementTarget = DocumentMargin?.PreviewedSubAnnotationItem;
				if (popup != null && placementTarget != null)
				{
					popup.PlacementTarget = placementTarget;
					popup.DataContext = placementTarget;
					popup.IsOpen = true;
				}
			};
			OpenTimer.Interval = ClickableMouseOperationTracker.DoubleClickInterval;
			OpenTimer.Start();
		}

		#endregion Dependency property

		#region properties

		private DispatcherTimer OpenTimer;

		#endregion properties

		#region Overriden methods

		protected override void OnAttached()
		{
			AssociatedObject.Focusable = true;
			AssociatedObject.Closed += PopupClosed;
			base.OnAttached();
		}

		protected override void OnDetaching()
		{
			if (OpenTimer != null)
			{
				OpenTimer.Stop();
			}
			OpenTimer = null;
			AssociatedObject.Closed -= PopupClosed;
			// Clearing DocumentMargin runs the change callback with null, which removes both event
			// handlers from the margin.
			this.DocumentMargin = null;
			base.OnDetaching();
		}

		#endregion Overriden methods

		#region Private methods

		private void PopupClosed(object sender, EventArgs e)
		{
			if (OpenTimer != null)
			{
				OpenTimer.Stop();
			}
			OpenTimer = null;
			ClosePreview();
		}

		/// <summary>
		/// Sets ShowPreview false on the previewed sub-annotation and clears
		/// PreviewedSubAnnotationItem. A second call finds the item null and only assigns null
		/// again.
		/// </summary>
		private void ClosePreview()
		{
			if (DocumentMargin != null)
			{
				var subAnnotation = DocumentMargin.PreviewedSubAnnotationItem?.SubAnnotation;
				if (subAnnotation != null)
				{
					subAnnotation.ShowPreview = false;
				}
				DocumentMargin.PreviewedSubAnnotationItem = null;
			}
		}
		#endregion Private methods
	}
}
