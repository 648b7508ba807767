/*
 * Carries the members of WPF's IScrollInfo: line, page and mouse-wheel steps in four directions,
 * direct offset setters, MakeVisible, scroll permissions, and the extent, viewport and offset
 * sizes. It adds ScrollInfoInvalidated and InvalidateScrollInfo so a host learns when those values
 * change.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;

namespace RENVETIX.ElsaTia.UI.Documents.Internals {
	internal interface IScrollInfoImplementation {
		void LineUp();
		void LineDown();
		void LineLeft();
		void LineRight();
		void PageUp();
		void PageDown();
		void PageLeft();
		void PageRight();
		void MouseWheelUp();
		void MouseWheelDown();
		void MouseWheelLeft();
		void MouseWheelRight();
		void SetHorizontalOffset(double offset);
		void SetVerticalOffset(double offset);
		/// <summary>
		/// Returns the rectangle that is visible after scrolling, as IScrollInfo.MakeVisible does.
		/// </summary>
		Rect MakeVisible(Visual visual, Rect rectangle);

		bool CanVerticallyScroll { get; set; }
		bool CanHorizontallyScroll { get; set; }

		double ExtentWidth { get; }
		double ExtentHeight { get; }
		double ViewportWidth { get; }
		double ViewportHeight { get; }

		double HorizontalOffset { get; }
		double VerticalOffset { get; }

		event EventHandler ScrollInfoInvalidated;
		void InvalidateScrollInfo();
	}
}
