/*
 * Adapts the shared scroll-and-zoom manager to PDF viewing. The constructor hands the base fixed
 * limits and two preset lists, and the ends 0.1 and 10 match the ends of the preset list. Fit
 * factors come from the ratio of viewport extent to document extent. Requests to zoom or fit to
 * width discard any exception. The mouse wheel scrolls vertically by an amount scaled down by the
 * current zoom.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Internals;
using RENVETIX.ElsaTia.UI.Internals;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using static RENVETIX.ElsaTia.UI.Internals.PrimaryZoomClientBase;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF
{
	public class PDFScrollAndZoomManager : ScrollAndZoomManager
	{
		#region Fields
		/// <summary>
		/// Preset zoom steps in ascending order; the second argument marks a subset of them and is
		/// passed on unchanged to the base.
		/// </summary>
		protected static readonly IReadOnlyList<ZoomValue> PdfPredefinedFactors = new List<ZoomValue>
		{
			new(0.1d),
			new(0.25d),
			new(0.5d, true),
			new(0.75d),
			new(1.0d, true),
			new(1.25d),
			new(1.5d),
			new(2.0d, true),
			new(3.0d),
			new(4.0d, true),
			new(8.0d, true),
			new(10.0d)
		}.AsReadOnly();

		protected static readonly IReadOnlyList<double> PdfZoomMenuFactors = new List<double>
			{
				0.25d,
				0.5d,
				0.75d,
				1.0d,
				1.25d,
				1.5d,
				2.0d,
				4.0d,
				6.0d,
				8.0d,
				10.0d
			}.AsReadOnly();
		#endregion

		public PDFScrollAndZoomManager(DocumentViewerHost host)
			: base(host, 0.1, 10, 1, 1, PdfPredefinedFactors, PdfZoomMenuFactors)
		{

		}

		#region Methods

		public override void SetZoomFactor(double factor)
		{
			// Any exception from the base call is discarded, so a rejected factor never reaches
			// the caller.
			try
			{
				base.SetZoomFactor(factor);
			}
			catch (Exception)
			{
			}
		}

		public override void MouseWheelScroll(MouseWheelEventArgs e)
		{
			Contract.RequiresNotNull(e, nameof(e));

			// For example, a wheel delta of 120 at zoom 2 moves the vertical offset by 60; a
			// positive delta lowers the offset.
			var delta = e.Delta / (double)ZoomFactor;
			SetVerticalOffset(VerticalOffset - delta);
		}
		#endregion

		#region Properties
		protected override SupportedZoomFitModes SupportedZoomFitMode => SupportedZoomFitModes.BothDirections;
		#endregion

		protected override double? GetZoomFitFactor(ZoomFitModeEnum mode)
		{
			var factor = DocumentViewerHost.DocumentViewer;
			if (factor == null)
			{
				return null;
			}

			var viewportWidth = ViewportExtent.Width;
			var viewportHeight = ViewportExtent.Height;

			var documentWidth = factor.DocumentExtent.Width;
			var documentHeight = factor.DocumentExtent.Height;

			// A missing or zero-sized extent yields null instead of dividing by zero.
			if (viewportWidth <= 0 || viewportHeight <= 0 || documentWidth <= 0 || documentHeight <= 0)
			{
				return null;
			}

			// For example, a viewport of 800x600 and a document of 400x1200 give a width ratio of
			// 2 and a height ratio of 0.5.
			var widthRatio = viewportWidth / documentWidth;
			var heightRatio = viewportHeight / documentHeight;

			if (mode == ZoomFitModeEnum.FitWidth)
			{
				return widthRatio;
			}

			if (mode == ZoomFitModeEnum.FitHeight)
			{
				return heightRatio;
			}

			// Any mode other than FitWidth or FitHeight takes the smaller ratio (0.5 in the
			// example) so that the whole document fits.
			return Math.Min(widthRatio, heightRatio);
		}

		public void ZoomFitToWidth()
		{
			// The mode is set before fitting so that the base fit uses FitWidth; the mode stays
			// set even if fitting throws.
			ZoomFitMode = ZoomFitModeEnum.FitWidth;
			try
			{
				ZoomToFit();
			}
			catch (Exception)
			{

			}
		}

		protected override void ZoomToFit()
		{
			// zoom-to-fit is not supported in the case there is
			// no document loaded at all
			if (DocumentViewerHost.Document == null)
			{
				return;
			}

			base.ZoomToFit();
		}
	}
}
