/*
 * Code-behind for the text document ribbon templates. The constructors load the markup, and the
 * handlers react to ribbon focus and print buttons. The focus handler cancels focus moves into a
 * scroll viewer that sits under a ribbon tab control but outside its groups container. Two of the
 * print handlers get the host's viewer as TextDocumentViewer3 and save the document first. One
 * then shows the editor's print dialog, and the other passes a parameter set to
 * DocumentPrintService.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Fluent;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Service;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.UI.Documents.Printing;
using RENVETIX.ElsaTia.UI.Services;
using DocumentPrintService = RENVETIX.ElsaTia.UI.Services.DocumentPrintService;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text
{
    partial class TextDocumentRibbonTemplates
    {
        #region Documentation
        #endregion

        #region Construction

        public TextDocumentRibbonTemplates()
        {
            InitializeComponent();
        }

        public TextDocumentRibbonTemplates(DocumentViewerHost host)
            : base(host)
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Prevents the focus from changing to the document after clicking a ribbon tab.
        /// That ribbon tab will still remain active.
        /// </summary>
        private void RibbonTabItem_PreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Only focus moving into a scroll viewer is checked; any other target passes through
            // unchanged.
            ScrollViewer scrollViewer = e.NewFocus as ScrollViewer;
            if (scrollViewer == null)
                return;

            DependencyObject ans = scrollViewer;
            while (true)
            {
                // Walks up the visual tree; reaching the root without a match leaves the focus
                // change alone.
                ans = VisualTreeHelper.GetParent(ans);
                if (ans == null)
                    return;
                // If the groups container is met first on the way up, focus is allowed even when a
                // tab control lies further up.
                if (ans is RibbonGroupsContainer)
                    return;
                if (ans is RibbonTabControl)
                {
                    // Marking the preview event handled stops the focus change, so the ribbon tab
                    // stays active.
                    e.Handled = true;
                    return;
                }
            }
        }

        private void PrintDocumentWithMargin_Click(object sender, RoutedEventArgs e)
        {
            TextDocumentViewer3 viewer = DocumentViewerHost?.DocumentViewer as TextDocumentViewer3;
            if (viewer == null)
                return;
        }

        private void PrintDocumentOnly_Click(object sender, RoutedEventArgs e)
        {
            TextDocumentViewer3 viewer = DocumentViewerHost?.DocumentViewer as TextDocumentViewer3;
            if (viewer == null)
                return;

            // Pending changes are saved before the dialog opens; the null-conditional steps skip
            // this when there is no host or business logic.
            viewer.DocumentViewerHost?.DocumentBusinessLogic?.EnsureDocumentSaved();
            viewer.RichEditControl.ShowPrintDialog();
        }

        private void PrintDocumentWithMarginNew_Click(object sender, RoutedEventArgs e)
        {
            TextDocumentViewer3 viewer = DocumentViewerHost?.DocumentViewer as TextDocumentViewer3;
            if (viewer == null)
                return;
            viewer.DocumentViewerHost?.DocumentBusinessLogic?.EnsureDocumentSaved();
            // This is null when the category is not a FullAnnotationCategory, and the icon flags
            // below then fall back to false through their == true checks.
            FullAnnotationCategory fullAnnotationCategory = DocumentViewerHost?.AnnotationManager?.AnnotationProvider?.FullAnnotationCategory as FullAnnotationCategory;
            DocumentLayoutSettings layoutParameters = new DocumentLayoutSettings(viewer.DocumentViewerHost, viewer.ShowParagraphNumbers);

            // This variant always prints the margin; paragraph numbers follow the viewer's current
            // setting.
            var ps = new DocumentPrintService.Parameters
            {
                Document = DocumentViewerHost.Document,
                Session = (ProjectSession) DocumentViewerHost.Session,
                UiService = DocumentViewerHost.UiService,
                Dispatcher = DocumentViewerHost.Dispatcher,

                ShowMargin = true,
                ShowParagraphNumbers = viewer.ShowParagraphNumbers,
                ShowEntityIcons = fullAnnotationCategory?.ShowEntityIcons == true,
                ShowUserIcons = fullAnnotationCategory?.ShowUserIcons == true,

                LayoutParameters = layoutParameters,

                AnnotationGroups = viewer.GetPrintAnnotationGroups()
            };
            // Unlike PrintDocumentOnly, this path goes through DocumentPrintService instead of the
            // editor's print dialog.
            DocumentPrintService.Execute(DocumentViewerHost.Session, ps);
        }

        #endregion
    }
}
