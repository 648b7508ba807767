/*
 * Drives a map document: it offers commands that toggle the address search, switch the map tiles,
 * and turn the current map view into a new image document. A snapshot is built in steps. The map
 * control is rendered to a bitmap, and the visible quotation pins are projected to pixel
 * positions. A work unit then draws those pins onto the bitmap and creates a document from it.
 * Finally the map centre and zoom are written into the new medium's geo meta data, and the
 * document is opened.
 */
using GMap.NET;
using GMap.NET.MapProviders;
using RENVETIX.ElsaTia.ApplicationModules.Common.Documents;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.GIS.Query;
using RENVETIX.ElsaTia.BusinessFramework.GIS.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.GIS
{
    public class GISDocumentBusinessLogic : StandardDocumentBusinessLogic
    {
        /// <summary>
        /// Hard cast: a null viewer gives null, which the command handlers check for, but a viewer
        /// of another type throws InvalidCastException.
        /// </summary>
        private GMapDocumentViewer Viewer
        {
            get { return (GMapDocumentViewer)DocumentViewerHost.DocumentViewer; }
        }

        /// <summary>
        /// Starts on OpenStreetMap, the same provider that SetMapType falls back to for
        /// unrecognised names.
        /// </summary>
        GMapProvider _SelectedMapProvider = GMapProviders.OpenStreetMap;

        public GISDocumentBusinessLogic(DocumentViewerHost documentViewerHost)
            : base(documentViewerHost)
        {
            CreateCommands();
        }

        public override ITextIteratorPromise GetTextualContentIteratorPromise(ILocation location)
        {
            ICameraLocation cameraLocation = location as ICameraLocation;
            // Only camera locations carry coordinates the GIS iterator can use; any other
            // location, or null, yields no iterator.
            if (cameraLocation == null)
                return null;

            return new TextIteratorPromise(new GISLocationContentIterator(cameraLocation));
        }

        public override bool WantsHoverEffectOnOverlay
        {
            get { return true; }
        }

        private void CreateCommands()
        {
            this.CreateSnapshotCommand = new GenericCommand(CreateSnapshot_Execute);
            GISSearchCommand = new GenericCommand(GISSearch_Execute);
            this.SetMapTypeCommand = new GenericCommand<string>(SetMapType_Execute);
        }

        #region GIS Search
        public GenericCommand GISSearchCommand { get; private set; }

        private void GISSearch_Execute()
        {
            // Tracked on every invocation, even when the host's viewer is not a map viewer and
            // nothing else happens.
            ITelemetry.TrackEvent("Feature.Search.GeographicDocument", null, null);

            GMapDocumentViewer documentViewer = DocumentViewerHost.DocumentViewer as GMapDocumentViewer;
            if (documentViewer != null)
            {
                // Each call flips the dialog's visibility; the query view is activated only on the
                // call that shows it.
                documentViewer.ShowSearchDialog = !documentViewer.ShowSearchDialog;
                if (documentViewer.ShowSearchDialog)
                {
                    // The dialog lives in the host's right supplementary content; if that content
                    // is something else, the toggle still happens but no dialog is activated.
                    GISAddressQueryDialog queryView = DocumentViewerHost.RightSupplementaryContent as GISAddressQueryDialog;
                    if (queryView != null)
                        queryView.ActivateSearchDialog();
                }
            }
        }

        private bool IsQueryFor(AuxiliaryItem item)
        {
            GISAddressQueryDialog gisDialog = item.Content as GISAddressQueryDialog;
            if (gisDialog == null)
                return false;

            // True only when the item holds a GIS address query dialog bound to this host's
            // document; items with other content never match.
            return gisDialog.CurrentDocument == DocumentViewerHost.Document;
        }
        #endregion

        #region CreateSnapshot
        public GenericCommand CreateSnapshotCommand { get; private set; }

        private void CreateSnapshot_Execute()
        {
            if (Viewer == null)
                return;

            //Create the static, outlined image of the current map
            BitmapSource bitmap = Viewer.MapControl.ToImageSource() as BitmapSource;
            //Derive the snapshot name, which is independent of any markers
            string name = GetSnapshotName(Viewer);
            //Determine which markers, and their locations, are visible in the bitmap.
            Dictionary<AnnotationGroup, Point> visibleGroups = GetVisibleAnnotations(
                Viewer, bitmap.PixelWidth, bitmap.PixelHeight);

            // The work unit below sets this; it stays null, and the method ends without updating
            // meta data or opening anything, unless the work sets it before ExecuteWork returns.
            Document doc = null;
            ProjectUiSession projectSession = DocumentViewerHost.Session;
            // The bitmap, the name and the visible pin positions were all read from the map
            // control before this point, so the work unit uses only those captured values.
            projectSession.MainWindow.UiService.ExecuteWork(true, UiStrings.Global__Create_Snapshot.UiString(),
                UiStrings.GISDocumentRibbonTemplates__Creating_Snapshot.UiString(),
                UiStrings.Global__Saving_Work.UiString(), UiString.Null, UiString.Null,
                UiStrings.GISDocumentRibbonTemplates__Error_Creating_Snapshot.UiString(),
                (AsyncWorkUnit wu) =>
                {
                    //Create a new bitmap of the given size
                    BitmapSource newBM = PlaceMarkerOnSnapShot(bitmap, visibleGroups);

                    doc = CreateDocumentAction.CreateFor(newBM, name, projectSession, wu);
                    return WorkUnit.WorkOutcome.Continue;
                });

            if (doc != null)
            {
                //Update the meta data to reflect the current geo data
                if (doc.Medium != null)
                {
                    // Centre and zoom are read from the viewer after the work has run, so they
                    // reflect the map as it is at that moment.
                    PointLatLng center = GetCenterGeoPos(Viewer);
                    int zoom = (int)Viewer.MapControl.Zoom;

                    // The callback casts the meta data to IMediaGeoMetaData, so it expects the
                    // medium's meta data to support geo values.
                    UpdateMediaMetaDataAction geoAction = new UpdateMediaMetaDataAction(
                        projectSession, doc.Medium, metaData =>
                        {
                            ((IMediaGeoMetaData)metaData).SetLatitude(center.Lat);
                            ((IMediaGeoMetaData)metaData).SetLongitude(center.Lng);
                            ((IMediaGeoMetaData)metaData).SetZoomFactor(zoom);
                        });
                    projectSession.ApplicationSession.ExecuteWork(wu => geoAction.Execute(wu));
                }

                //Open the new document
                OpenNewDocument(doc, projectSession.MainWindow.UiService);
            }
        }

        /// <summary>
        /// The centre pixel is half the control's actual size, rounded by Math.Round's default
        /// to-even rule: an 801-pixel width gives 400.5, which rounds to 400.
        /// </summary>
        private PointLatLng GetCenterGeoPos(GMapDocumentViewer viewer)
        {
            int width = (int)Math.Round(viewer.MapControl.ActualWidth / 2d);
            int height = (int)Math.Round(viewer.MapControl.ActualHeight / 2d);
            return viewer.MapControl.FromLocalToLatLng(width, height);
        }

        private string GetSnapshotName(GMapDocumentViewer viewer)
        {
            PointLatLng center = GetCenterGeoPos(viewer);
            // Both coordinates are rounded to six decimal places, so a latitude of 48.1234567
            // appears as 48.123457.
            return string.Format(UiStrings.GISDocumentRibbonTemplates__Geo_Snapshot_〳0〵〳Colon〵〳1〵,
                    Math.Round(center.Lat, 6),
                    Math.Round(center.Lng, 6));
        }

        private Dictionary<AnnotationGroup, Point> GetVisibleAnnotations(GMapDocumentViewer viewer,
            int bitmapWidth, int bitmapHeight)
        {
            Dictionary<AnnotationGroup, Point> visibleGroups = new Dictionary<AnnotationGroup, Point>();
            // Only quotation groups whose quotation has a camera location are considered; every
            // other group is left out of the snapshot.
            foreach (AnnotationGroup group in DocumentViewerHost.AnnotationManager.AnnotationGroups)
            {
                QuotationAnnotationGroup qag = group as QuotationAnnotationGroup;
                if (qag != null)
                {
                    ICameraLocation loc = qag.Quotation.Location as ICameraLocation;
                    if (loc != null)
                    {
                        //Note that the location of a quotation is where the center of the
                        //   pin is. We need the location of the tip of the pin
                        PointLatLng latlng = new PointLatLng(loc.Latitude, loc.Longitude);
                        Point localPt = viewer.FromLatLngToLocal(latlng);
                        // Moves the projected point 12 left and 24 up, for example (100, 200) to
                        // (88, 176); this shifted point is used both for the visibility test and
                        // as the top-left corner where the pin image is drawn.
                        localPt.Offset(-12, -24);
                        // Strict bounds exclude points lying exactly on an edge, such as an X of 0
                        // or a Y equal to the bitmap height.
                        if (localPt.X > 0 && localPt.X < bitmapWidth &&
                            localPt.Y > 0 && localPt.Y < bitmapHeight)
                        {
                            visibleGroups[group] = localPt;
                        }
                    }
                }
            }

            return visibleGroups;
        }

        private BitmapSource PlaceMarkerOnSnapShot(BitmapSource bitmap,
            Dictionary<AnnotationGroup, Point> visibleGroups)
        {
            DrawingVisual newDV = new DrawingVisual();
            // All drawing must happen before the context is closed, and it must be closed before
            // the visual is rendered below.
            DrawingContext dc = newDV.RenderOpen();
            //First draw the original image...
            dc.DrawImage(bitmap, new Rect(0, 0, bitmap.PixelWidth, bitmap.PixelHeight));

            //...then draw the markers over the it
            BitmapSource pin = null;
            foreach (var pair in visibleGroups)
            {
                // Selected groups get the red pin and all others the blue one, each drawn at the
                // pin image's own pixel size.
                if (pair.Key.IsSelected)
                {
                    pin = IconLoader.GetImageSource(RENVETIX.ElsaTia.UI.Resources.Size.Medium,
                        "UI/Misc/GisRedPin".NlsNeutral());
                }
                else
                {
                    pin = IconLoader.GetImageSource(RENVETIX.ElsaTia.UI.Resources.Size.Medium,
                        "UI/Misc/GisBluePin".NlsNeutral());
                }
                dc.DrawImage(pin, new Rect(pair.Value.X, pair.Value.Y,
                    pin.PixelWidth, pin.PixelHeight));
            }
            dc.Close();

            // Rendering at 96 DPI makes one device-independent unit equal one pixel, so the
            // pixel-sized rectangles used above line up one to one with the original image.
            RenderTargetBitmap rtb = new RenderTargetBitmap(bitmap.PixelWidth,
                bitmap.PixelHeight, 96d, 96d, PixelFormats.Pbgra32);
            rtb.Render(newDV);

            return rtb;
        }

        private void OpenNewDocument(Document doc, IUiService service)
        {
            OpenDocumentService.Parameters arguments = new OpenDocumentService.Parameters()
            {
                UiService = service,
                Source = doc
            };
            OpenDocumentService.Execute(DocumentViewerHost.Session, arguments);
        }
        #endregion

        #region MapType
        public GMapProvider SelectedMapProvider
        {
            get { return _SelectedMapProvider; }
            set
            {
                // The change notification is raised only when the new value differs from the
                // current one, so setting the same provider again is silent.
                bool hasChanged = _SelectedMapProvider != value;
                _SelectedMapProvider = value;
                if (hasChanged)
                    this.OnPropertyChanged(nameof(SelectedMapProvider));
            }
        }
        public GenericCommand<String> SetMapTypeCommand { get; private set; }

        private void SetMapType_Execute(String mapType)
        {
            if (Viewer == null)
                return;

            GMapProvider newProvider = GMapProviders.EmptyProvider;
            switch (mapType)
            {
                case "OSM":
                    newProvider = GMapProviders.OpenStreetMap;
                    break;
                case "HERE.Hybrid":
                    newProvider = GMapProviders.HereHybridMap;
                    break;
                case "HERE.Map":
                    newProvider = GMapProviders.HereMap;
                    break;
                // Any other string, including null, falls back to OpenStreetMap.
                default:
                    newProvider = GMapProviders.OpenStreetMap;
                    break;
            }

            // The property is updated for bindings and the control gets the same provider, so the
            // two stay in step.
            SelectedMapProvider = newProvider;
            Viewer.MapControl.MapProvider = newProvider;
        }
        #endregion
    }
}
