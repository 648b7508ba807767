/*
 * Configures how PDF documents open: the service rates itself capable only for PDF media and then
 * supplies PDF-specific parts to the base open-document flow through overrides. Those parts are
 * the viewer, its host with a bookmark panel and a search panel, business logic, toolbars,
 * selection, scroll/zoom managers, status bar and key bindings. Panel visibility is not set
 * directly but bound to flags on the host's PDFDocumentViewer. The template selector below picks
 * overlay templates for annotation groups, depending on whether a group marks a graphic or a text
 * location.
 */
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Converters;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.InputOperations;
using RENVETIX.ElsaTia.UI.Documents.Internals;
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.UI.Documents.Selection;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.QuickAccess;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.ToolBars;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF
{
    using RENVETIX.ElsaTia.Common;

    /// <summary>
    /// Service that opens PDF documents.
    /// </summary>
    public class OpenPDFDocumentService : OpenDocumentService
    {
        /// <summary>
        /// Prepares the service for usage.
        /// </summary>
        /// <param name="session">The session of the service.</param>
        public OpenPDFDocumentService(ProjectUiSession session) : base(session) { }

        /// <summary>
        /// Gets the jit profile for the multicore jit.
        /// </summary>
        protected override string MulticoreJitProfile => @"PdfDocument".NlsNeutral();

        /// <summary>
        /// Gets the overlay opacity for the document overlay.
        /// </summary>
        protected override double DocumentOverlayOpacity => 0.6;

        /// <summary>
        /// Computes the merit of the service given the parameters.
        /// </summary>
        /// <param name="parameters">The parameters of the service.</param>
        /// <returns>The merit.</returns>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            //following Medium is only used internally
            if (parameters.Source.Medium == null)
            {
                // Sources without a medium can't be inspected for their media type, so they are
                // rejected before the type check below.
                return ServiceMerit.Uncapable;
            }

            // Only PDF media earns a merit at all (High); any other media type yields Uncapable,
            // so this service is never chosen for it.
            return parameters.Source.Medium.MediaType == MediaContentType.PDF ? new ServiceMerit(ServiceMerit.MeritEnum.High) : ServiceMerit.Uncapable;
        }

        protected override IInputOperationsManager CreateInputOperationsManager(DocumentViewerHost host)
        {
            return new InputOperationsManager(host);
        }

        /// <summary>
        /// Creates the document viewer.
        /// </summary>
        /// <param name="parameters">The related parameters.</param>
        /// <returns>The document viewer.</returns>
        protected override IDocumentViewer CreateDocumentViewer(Parameters parameters)
        {
            // The bookmark flag comes from the project session, while the width setting below is
            // read from the application session.
            var showBookmark = Session.GetSetting<bool>(PDFDocumentViewer.ShowBookmarkSetting);

            // DefaultWidth uses a Star unit, so the stored value is a proportional share of the
            // available space rather than pixels.
            var documentViewer = new PDFDocumentViewer
            {
                ShowBookmarkControl = showBookmark,
                DefaultWidth = new GridLength(PDFDocumentViewer.DocumentViewerWidthSetting.GetValue(Session.ApplicationSession), GridUnitType.Star)
            };

            // Returns null when model initialization fails. A source that is not a Document
            // reaches InitializeDocumentModel as null through the as-cast.
            return documentViewer.InitializeDocumentModel(this.Session, parameters.Source as Document) ? documentViewer : null;
        }

        protected override DocumentViewerHost CreateDocumentViewerHost(Parameters parameters, IStartupTimer startupTimer)
        {
            // The base host is built first; the PDF side panels are attached to it afterwards.
            var viewer = base.CreateDocumentViewerHost(parameters, startupTimer);
            // The left panel starts with zero width and no splitter; whether the bookmarks show is
            // driven by the binding below.
            viewer.LeftSupplementaryContentWidth = 0;
            viewer.LeftSupplementaryContentColumnType = GridUnitType.Star;
            viewer.LeftSupplementaryContentSplitterVisibility = Visibility.Collapsed;

            var bookmarkControl = new PDFBookmarkControl();

            // Binds visibility to the host's viewer, cast to PDFDocumentViewer, so toggling
            // ShowBookmarkControl shows or hides the bookmark panel without touching this control.
            var bookmarkBinding = UI.Extensions.CreateBinding(viewer, (DocumentViewerHost x) => (x.DocumentViewer as PDFDocumentViewer).ShowBookmarkControl);
            bookmarkBinding.Converter = new BooleanToVisibilityConverter();
            bookmarkControl.SetBinding(System.Windows.FrameworkElement.VisibilityProperty, bookmarkBinding);

            viewer.LeftSupplementaryContent = bookmarkControl;

            // Replace is turned off, so the dialog only searches the PDF.
            var searchControl = new TextSearchDialog(Session, parameters.Source as Document);
            searchControl.IsReplaceAllowed = false;

            // Same pattern as the bookmark panel: ShowSearchDialog on the viewer drives the search
            // panel's visibility.
            var searchBinding = UI.Extensions.CreateBinding(viewer, (DocumentViewerHost x) => (x.DocumentViewer as PDFDocumentViewer).ShowSearchDialog);
            searchBinding.Converter = new BooleanToVisibilityConverter();
            searchControl.SetBinding(System.Windows.FrameworkElement.VisibilityProperty, searchBinding);

            viewer.RightSupplementaryContent = searchControl;

            // Like the left side, the right panel starts at zero width with its splitter hidden.
            viewer.RightSupplementaryContentWidth = 0;
            viewer.RightSupplementaryContentColumnType = GridUnitType.Star;
            viewer.RightSupplementaryContentSplitterVisibility = Visibility.Collapsed;

            // Annotation settings are set up only when the host's business logic is the PDF kind
            // that CreateDocumentBusinessLogic returns.
            if (viewer.DocumentBusinessLogic is PDFDocumentBusinessLogic documentBusinessLogic)
            {
                documentBusinessLogic.SetupAnnotationSetting();
            }

            return viewer;
        }

        protected override DocumentBusinessLogic CreateDocumentBusinessLogic(DocumentViewerHost host, Parameters parameters)
        {
            return new PDFDocumentBusinessLogic(host);
        }

        /// <summary>
        /// Gets the toolbar templates.
        /// </summary>
        /// <param name="host">The document viewer host.</param>
        /// <returns>The toolbar templates.</returns>
        protected override ToolbarTemplateCollection GetToolbarTemplates(DocumentViewerHost host)
        {
            return new PDFDocumentToolbarTemplates(host);
        }

        /// <summary>
        /// Gets the toolbar trays.
        /// </summary>
        /// <returns>The toolbar trays.</returns>
        protected override ToolbarTrayCollection GetToolbarTrays()
        {
            return new PDFDocumentToolbarTrays();
        }

        /// <summary>
        /// Gets the quick access templates.
        /// </summary>
        /// <param name="session">The related session.</param>
        /// <returns></returns>
        protected override QuickAccessTemplateCollection GetQuickAccessTemplates(ProjectUiSession session)
        {
            return new StandardQuickAccessTemplates(session);
        }

        /// <summary>
        /// Creates the document overlay.
        /// </summary>
        /// <param name="parameters">The related parameters.</param>
        /// <returns>The document overlay.</returns>
        protected override DocumentOverlay CreateDocumentOverlay(Parameters parameters)
        {

            // Keeps the base overlay and only replaces its item template selector, so annotation
            // groups get PDF templates.
            var overlay = base.CreateDocumentOverlay(parameters);
            overlay.ItemTemplateSelector = new OverlayItemDataTemplateSelector(overlay);
            return overlay;
        }

        /// <summary>
        /// Creates the mouse selection manager.
        /// </summary>
        /// <param name="overlay">The related overlay.</param>
        /// <param name="parameters">The related parameters.</param>
        /// <returns></returns>
        protected override MouseSelectionManager CreateMouseSelectionManager(DocumentOverlay overlay, Parameters parameters)
        {
            // Mouse, keyboard and scroll/zoom managers are all PDF variants bound to the overlay
            // or host passed in.
            return new PDFMouseSelectionManager(overlay);
        }

        /// <summary>
        /// Creates the keyboard selection manager.
        /// </summary>
        /// <param name="overlay">The related overlay.</param>
        /// <param name="parameters">The related parameters.</param>
        /// <returns></returns>
        protected override KeyboardSelectionManager CreateKeyboardSelectionManager(DocumentOverlay overlay, Parameters parameters)
        {
            return new PDFKeyboardSelectionManager(overlay);
        }

        /// <summary>
        /// Creates the scroll and zoom manager for the document viewer.
        /// </summary>
        /// <param name="host">The host that needs the manager.</param>
        /// <param name="parameters">The related parameters.</param>
        protected override ScrollAndZoomManager CreateScrollAndZoomManager(DocumentViewerHost host, Parameters parameters)
        {
            return new PDFScrollAndZoomManager(host);
        }

        protected override Fluent.StatusBar GetStatusBar(DocumentViewerHost host, Parameters parameters)
        {
            return new PDFStatusBar();
        }

        /// <summary>
        /// Gets the small icon for the toolbar.
        /// </summary>
        /// <param name="parameters">The related parameters.</param>
        protected override string GetSmallIconPath(Parameters parameters)
        {
            return @"UI/Entities/PDFDocument".NlsNeutral();
        }

        protected override InputBindingCollection GetInputBindings(DocumentViewerHost host, Parameters parameters)
        {
            InputBindingCollection inputBindings = base.GetInputBindings(host, parameters);
            // Relies on CreateDocumentBusinessLogic having produced a PDFDocumentBusinessLogic;
            // the hard cast throws if the host holds another type.
            PDFDocumentBusinessLogic businessLogic = (PDFDocumentBusinessLogic)host.DocumentBusinessLogic;
            // Ctrl+F runs the business logic's search command, added on top of the base bindings.
            inputBindings.Add(new KeyBinding(businessLogic.SearchDocumentCommand, Key.F, ModifierKeys.Control));
            return inputBindings;
        }
    }

    /// <summary>
    /// Chooses overlay templates for annotation groups from the PDF viewer's resources and falls
    /// back to the default selection in every other case.
    /// </summary>
    internal class OverlayItemDataTemplateSelector : System.Windows.Controls.DataTemplateSelector
    {
        /// <summary>
        /// Stored so the viewer can be reached through the overlay's host at selection time rather
        /// than at construction.
        /// </summary>
        private readonly RENVETIX.ElsaTia.UI.Documents.Overlay.DocumentOverlay DocumentOverlay;

        internal OverlayItemDataTemplateSelector(RENVETIX.ElsaTia.UI.Documents.Overlay.DocumentOverlay overlay)
        {
            overlay.RequiresNotNull(nameof(overlay));

            this.DocumentOverlay = overlay;
        }

        public override System.Windows.DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {
            // Items that are not annotation groups keep the default template.
            if (!(item is RENVETIX.ElsaTia.UI.Documents.AnnotationModel.AnnotationGroup))
            {
                return base.SelectTemplate(item, container);
            }
            // A host whose viewer is not a PDFDocumentViewer has no PDF templates to offer, so the
            // default is used.
            if (!(this.DocumentOverlay.DocumentViewerHost.DocumentViewer is PDFDocumentViewer innerDocumentViewer))
            {
                return base.SelectTemplate(item, container);
            }

            // Groups that are not location based become null here before being passed to the
            // graphic-location check.
            RENVETIX.ElsaTia.UI.Documents.AnnotationModel.LocationBasedAnnotationGroup annotationGroup = item as RENVETIX.ElsaTia.UI.Documents.AnnotationModel.LocationBasedAnnotationGroup;
            System.Windows.DataTemplate dataTemplate = null;

            if (this.DocumentOverlay.DocumentViewerHost == null)
            {
                return base.SelectTemplate(item, container);
            }
            // Groups not tied to a graphic location use the text highlight template; graphic ones
            // use the graphic highlight template in the else branch.
            if (!PDFDocumentOverlayHelper.IsAnnotationGroupForGraphicLocation(annotationGroup))
            {
                // FindResource searches the viewer and its ancestors and throws when the key is
                // missing; the as-cast gives null only when the resource exists but is not a
                // DataTemplate.
                dataTemplate = innerDocumentViewer.FindResource("PDFOverlayTemplateHL") as System.Windows.DataTemplate;
            }
            else
            {
                dataTemplate = innerDocumentViewer.FindResource("PDFGraphicOverlayTemplateHL") as System.Windows.DataTemplate;
            }

            // In that null case the base selector's result is returned instead.
            if (dataTemplate == null)
            {
                dataTemplate = base.SelectTemplate(item, container);
            }

            return dataTemplate;
        }
    }
}
