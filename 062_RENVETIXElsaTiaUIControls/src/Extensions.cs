/*
 * Extension helpers for hit testing item lists, restoring a list selection after a change, and
 * converting a native rectangle to a WPF one. Both item lookups first run
 * HitTestCheckHitVisibility, so hidden or non-hit-test-visible elements and their children are
 * never hit. ItemIndexAtPoint then walks up from the hit visual to find an item container, while
 * ItemContainerAtPoint asks ItemsControl for it. KeepSelection restores the selection at
 * Background priority after the action returns.
 */
using RENVETIX.ElsaTia.Native;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Common;
using DebugOut = System.Diagnostics.Debug;

namespace RENVETIX.ElsaTia.UI.Controls
{
	public static class Extensions
	{
		//---------------------------------------------------------------------
		public static
		int ItemIndexAtPoint(this ItemsControl self, Point point)
		{
			Contract.RequiresNotNull(self, "self");

			HitTestResult result = HitTestCheckHitVisibility(self, point);
			// No visible element under the point gives -1, the same value returned when no item is
			// found.
			if (result == null) return -1;

			DependencyObject dependencyObject = result.VisualHit;
			// Walks from the hit visual up through its visual parents and stops at the control
			// itself; the first ancestor that is an item container gives the index, e.g. a
			// TextBlock inside the third item's container yields 2.
			while (dependencyObject != null && dependencyObject != self)
			{
				int index = self.ItemContainerGenerator.IndexFromContainer(dependencyObject);
				if (index >= 0) return index;

				dependencyObject = VisualTreeHelper.GetParent(dependencyObject);
			}

			return -1;
		}

		//---------------------------------------------------------------------
		public static
		DependencyObject ItemContainerAtPoint(this ItemsControl self, Point point)
		{
			Contract.RequiresNotNull(self, "self");

			HitTestResult result = HitTestCheckHitVisibility(self, point);
			if (result == null) return null;

			return ItemsControl.ContainerFromElement(self, result.VisualHit);
		}

		//-------------------------------------------------------------------------
		public static
		void KeepSelection(this Selector list, Action action)
		{
			int index = list.SelectedIndex;
			action();
			// The restore is queued at Background priority so it runs after the action's item
			// changes are processed; the lambda captures index and may reassign it.
			list.Dispatcher.InvokeAsync(() =>
					{
					list.SelectedIndex = index;

					// When nothing ends up selected, the last item is chosen instead; for an empty
					// list Count - 1 is -1, so the next check returns.
					if (list.SelectedIndex == -1)
					{
						index = list.Items.Count - 1;
				list.SelectedIndex = index;
					}

					if (list.SelectedIndex == -1)
					{
						return;
					}

					var item = list.Items.GetItemAt(index);
				// Only ListBoxItem containers get focus; other container types, or an item with no
				// generated container, are skipped.
				var container = list.ItemContainerGenerator.ContainerFromItem(item) as ListBoxItem;
					if (container != null)
					{
						container.Focus();
					}
				}, DispatcherPriority.Background);
		}

		//-------------------------------------------------------------------------
		public static
		HitTestResult HitTestCheckHitVisibility(this Visual visual, Point point)
		{
			HitTestResult result = null;
			VisualTreeHelper.HitTest(visual,
					target =>
					{
							var element = target as UIElement;
							if (element != null)
							{
							// Hidden or non-hit-test-visible elements are skipped together with
							// their whole subtree, while visuals that are not UIElements are
							// always tested.
							if (!element.IsHitTestVisible || !element.IsVisible)
								{
									return HitTestFilterBehavior.ContinueSkipSelfAndChildren;
								}
							}

							return HitTestFilterBehavior.Continue;
					},
					target =>
					{
							// Keeps the first reported hit and stops the test; result stays null
							// if nothing is hit.
							result = target;
							return HitTestResultBehavior.Stop;
					},
					new PointHitTestParameters(point));

			return result;
		}
  public static Rect ToRect(this RECT rc)
  {
    // Builds the Rect from the native rectangle's left, top, width and height.
    return new Rect(rc.Left, rc.Top, rc.Width, rc.Height);
  }
	}
}
