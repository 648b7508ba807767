/*
 * Shows a GIS document's camera location as a small, non-interactive OpenStreetMap preview with
 * one pin. The nested provider rates a source as Specific only when its medium type matches GIS,
 * and builds the control from the session and the list preference. If a location arrives before
 * the map has a nonzero size, it is stored in Location and drawn later by the Loaded handler,
 * which then unsubscribes and clears it. Each display locks the zoom to one level computed from
 * the location's range and the map's size.
 */
using System;
using System.Windows;
using GMap.NET.MapProviders;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.I18N;
using RENVETIX.ElsaTia.UI.Documents.Preview;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.GIS.Preview
{
	public partial class GISDocumentPreviewControl : IPreviewVisual
	{
		public class GISDocumentPreviewProvider : GenericDocumentPreviewProvider<GISDocumentPreviewControl>
		{
			/// <summary>
			/// The lambda ignores its display parameters and reads the list preference from the
			/// provider's construction parameters, so every control this provider creates shares
			/// that setting.
			/// </summary>
			public GISDocumentPreviewProvider(DocumentPreviewProviderService.Parameters parameters)
				: base(MediaContentType.GIS, (session, displayParameters) => new GISDocumentPreviewControl(session, parameters.PreviewPreference == DocumentPreviewProviderService.PreviewPreference.PreviewList))
			{
			}

			public override PreviewMerit GetMerit(IPreviewer previewer, Source source, ILocation location)
			{
				if (source == null)
					return PreviewMerit.Uncapable;

				var s = source;

				if (s.Medium == null)
					return PreviewMerit.Uncapable;
				if (s.Medium.MediaType != AcceptedMediaContentType)
					return PreviewMerit.Uncapable;

				return PreviewMerit.Specific;
			}
		}

		private ProjectUiSession Session;

		public GISDocumentPreviewControl()
		{
			InitializeComponent();

			MapControl.Loaded += MapControl_Loaded;

			SetupMaps();
		}

		/// <summary>
		/// Only a Loaded event with a pending location draws and unsubscribes; a Loaded event
		/// without one leaves the handler attached for a later load.
		/// </summary>
		private void MapControl_Loaded(object sender, RoutedEventArgs e)
		{
			if (Location != null)
			{
				Display(Location);
				MapControl.Loaded -= MapControl_Loaded;
				Location = null;
			}
		}

		private GISDocumentPreviewControl(ProjectUiSession session, bool optimizeForList) : this()
		{
			Session = session;
			IsOptimizedForList = optimizeForList;

			if (IsOptimizedForList)
			{
				MapControl.Height = 50;
			}
		}

		/// <summary>
		/// Zoom stays fixed at 1 (min equals max) until a location is shown, and dragging is turned
		/// off only after the awaited network check completes.
		/// </summary>
		private async void SetupMaps()
		{
			MapControl.MapProvider = GMapProviders.OpenStreetMap;

			MapControl.MinZoom = 1;
			MapControl.MaxZoom = 1;
			MapControl.Zoom = 1;

			await RENVETIX.ElsaTia.Common.NetworkStatus.NetworkStatus.IsHttpGetPossible(MapControl.MapProvider.RefererUrl);

			MapControl.ShowCenter = false;
			MapControl.CanDragMap = false;
		}

		public bool IsOptimizedForList { get; }

		double IPreviewVisual.VerticalLocationOffset { get { return 0; } }
		double IPreviewVisual.LocationHeight { get { return Height; } }

		public ICameraLocation Location { get; private set; }

		void IPreviewVisual.Display(IPreviewer previewer, LocationContext context, bool forceUpdate)
		{
			((IPreviewVisual)this).Display(previewer, context.Document, context.Location, forceUpdate);
		}

		void IPreviewVisual.Display(IPreviewer previewer, Source source, ILocation location, bool forceUpdate)
		{
			var clocation = location as ICameraLocation;

			if (clocation != null)
			{
				if (MapControl.ActualHeight > 0 && MapControl.ActualWidth > 0)
				{
					Display(clocation);
				}
				else
				{
					Location = clocation;
				}

				return;
			}

			((IPreviewVisual)this).Clear(previewer);
		}

		void IPreviewVisual.Clear(IPreviewer previewer)
		{
			var emptyLatLng = new GMap.NET.PointLatLng(default, default);
			MapControl.Position = emptyLatLng;
			MapControl.MinZoom = 1;
			MapControl.Zoom = 1;
			MapControl.MaxZoom = 1;
			MapControl.Markers.Clear();
		}

		void IPreviewVisual.Dispose(IPreviewer previewer)
		{
			MapControl.Dispose();
		}

		private void Display(ICameraLocation gpsLocation)
		{
			var position = new GMap.NET.PointLatLng(
				gpsLocation.Latitude,
				gpsLocation.Longitude);

			var zoomLevel = GMapDocumentViewer.GetZoomLevel(gpsLocation.Range,
				position, new Size(MapControl.ActualWidth, MapControl.ActualHeight));

			MapControl.Position = position;
			// Min and max are widened first so that setting Zoom is not held to the previous
			// range; then both are set to the computed level, which locks the zoom.
			MapControl.MinZoom = 1;
			MapControl.MaxZoom = GISScrollAndZoomManager.GisDefaultMaximum;
			MapControl.Zoom = zoomLevel;
			MapControl.MinZoom = zoomLevel;
			MapControl.MaxZoom = zoomLevel;

			var point = MapControl.FromLatLngToLocal(position);
			// Shifts the point 12 pixels left and 24 pixels up in screen space before converting
			// it back, so the marker sits at that offset from the location rather than exactly on
			// it.
			point.OffsetNegative(new GMap.NET.GPoint(12, 24));

			var marker = new GMap.NET.WindowsPresentation.GMapMarker(MapControl.FromLocalToLatLng((int)point.X, (int)point.Y))
			{
				Shape = new PinControl()
			};

			MapControl.Markers.Clear();
			MapControl.Markers.Add(marker);
		}
	}
}
