/*
 * The static class's constructor sets the DevExpress application theme name to "None".
 * OpenTextDocumentService3 claims document media with Priority merit. Through its overrides it
 * supplies the text viewer, host decorations, business logic, scrolling, overlay, selection,
 * toolbars, icon and key bindings. Several overrides cast objects that other overrides created, so
 * the overrides must stay consistent with each other. The mouse selection manager expects the
 * TextDocumentOverlay3 from CreateDocumentOverlay. The key bindings expect the
 * TextDocumentBusinessLogic from CreateDocumentBusinessLogic. The host setup expects the viewer
 * from CreateDocumentViewer.
 */
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text
{
    using System.Windows.Controls;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Common.Settings;
    using DevExpress.Xpf.Core;
    using DevExpress.Xpf.RichEdit;
    using RENVETIX.ElsaTia.UI.Documents;
    using RENVETIX.ElsaTia.UI.Documents.Viewer;
    using UI.Services;

    internal static class AssemblyInitializer
    {
        /// <summary>
        /// The static constructor runs when the type is first initialized; the class declares
        /// nothing else.
        /// </summary>
        static AssemblyInitializer()
        {
            ApplicationThemeHelper.ApplicationThemeName = "None";
        }
    }

    internal class OpenTextDocumentService3 : OpenDocumentService
    {
        public OpenTextDocumentService3(ProjectUiSession session)
            : base(session)
        {}

        protected override string MulticoreJitProfile => "TextDocument";

        /// <summary>
        /// There are only two outcomes. A missing medium, or any MediaType other than Document,
        /// gives Uncapable. A medium whose MediaType is Document gives Priority.
        /// </summary>
        protected override RENVETIX.ElsaTia.Common.Services.ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            var document = parameters.Source.Medium;
            if (document == null)
            {
                return RENVETIX.ElsaTia.Common.Services.ServiceMerit.Uncapable;
            }
            if (document.MediaType != Model.MediaModel.MediaContentType.Document)
            {
                return RENVETIX.ElsaTia.Common.Services.ServiceMerit.Uncapable;
            }
            return RENVETIX.ElsaTia.Common.Services.ServiceMerit.Priority;
        }

        /// <summary>
        /// The base host is decorated with a paragraph-number column on the left, a search dialog
        /// on the right and an edit ribbon group. The visibility of each one is bound to a Boolean
        /// viewer property through BooleanToVisibilityCollapsedConverter.
        /// </summary>
        protected override UI.Documents.DocumentViewerHost CreateDocumentViewerHost(Parameters parameters, RENVETIX.ElsaTia.Common.Diagnostics.IStartupTimer startupTimer)
        {
            var host = base.CreateDocumentViewerHost(parameters, startupTimer);

            var destination = new ParagraphNumbering.ParagraphNumberControl
            {
                HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                DocumentViewerHost = host
            };
            // The cast assumes host.DocumentViewer is the viewer returned by CreateDocumentViewer.
            destination.SetBinding(System.Windows.UIElement.VisibilityProperty, host.CreateBinding(v => ((ITextDocumentViewer3)v.DocumentViewer).ShowParagraphNumbers).WithConverter(new UI.Controls.Converters.BooleanToVisibilityCollapsedConverter()));
            host.LeftSupplementaryContent = destination;

            var search = new Common.TextQuery.TextSearchDialog(Session, parameters.Source)
            {
                IsReplaceAllowed = true,
                IsViewerInEditMode = ((ITextDocumentViewer3)host.DocumentViewer).IsInEditMode
            };

            search.SetBinding(System.Windows.UIElement.VisibilityProperty, host.CreateBinding(v => ((TextDocumentViewer3) v.DocumentViewer).ShowSearchDialog).WithConverter(new UI.Controls.Converters.BooleanToVisibilityCollapsedConverter()));
            host.RightSupplementaryContent = search;

            // The right column starts at width 0 as a star-sized column, with its splitter
            // collapsed.
            host.RightSupplementaryContentWidth = 0;
            host.RightSupplementaryContentColumnType = System.Windows.GridUnitType.Star;
            host.RightSupplementaryContentSplitterVisibility = System.Windows.Visibility.Collapsed;

            var editContextualGroup = new Fluent.RibbonContextualTabGroup
            {
                Name = "DocumentViewerHost_EditContextualGroup",
            };
            UI.Ribbons.Ribbon.SetMergeIndex(editContextualGroup, 500);
            // SetResourceReference keeps these brushes tied to the resource keys, so they follow
            // any later change to those resources.
            editContextualGroup.SetResourceReference(System.Windows.Controls.Control.BorderBrushProperty, "TextEditor.RibbonContextualTabGroupBorderBrush");
            editContextualGroup.SetResourceReference(System.Windows.Controls.Control.BackgroundProperty, "TextEditor.RibbonContextualTabGroupBackground");
            editContextualGroup.SetResourceReference(System.Windows.Controls.Control.ForegroundProperty, "TextEditor.RibbonContextualTabGroupForeground");
            editContextualGroup.Header = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Text.UiString();
            // The group is visible only while the viewer reports IsInEditMode.
            editContextualGroup.SetBinding(System.Windows.UIElement.VisibilityProperty, host.CreateBinding(v => ((ITextDocumentViewer3)v.DocumentViewer).IsInEditMode).WithConverter(new UI.Controls.Converters.BooleanToVisibilityCollapsedConverter()));
            // This ties the contextual group to the tab named DocumentViewerHost_TextEdit.
            UI.Ribbons.Ribbon.SetTabItemNames(editContextualGroup, "DocumentViewerHost_TextEdit");
            
            host.AdditionalRibbonContextualTabGroups = new[] { editContextualGroup };

            return host;
        }

        /// <summary>
        /// Both branches apply the same ShowParagraphNumbers session setting. The full
        /// TextDocumentViewer3 is used only when the RichEdit assemblies are loaded; otherwise a
        /// placeholder viewer is returned.
        /// </summary>
        protected override UI.Documents.Viewer.IDocumentViewer CreateDocumentViewer(Parameters parameters)
        {
            bool showParagraphNumbers = Session.GetSetting(TextDocumentViewer3.ShowParagraphNumbersSetting);

            if (TextDocumentViewerPlaceholder3.AreRichEditAssembliesLoaded)
            {
                // ReSharper disable once ObjectInitializerMayBeSynchronized
                return new TextDocumentViewer3(Session) { ShowParagraphNumbers = showParagraphNumbers };
            }

            // ReSharper disable once ObjectInitializerMayBeSynchronized
            return new TextDocumentViewerPlaceholder3 { ShowParagraphNumbers = showParagraphNumbers };
        }

        protected override DocumentBusinessLogic CreateDocumentBusinessLogic(DocumentViewerHost host, Parameters parameters)
        {
            // GetInputBindings casts host.DocumentBusinessLogic back to this type, so replacing it
            // breaks those bindings.
            var documentBusinessLogic = new TextDocumentBusinessLogic(host);
            // The transcript view model gets the host and a service provider wrapping the host's
            // UiService.
            var trViewModel = new TranscriptImport.ViewModels.TextHostExtensionViewModel(host, new TranscriptImport.Views.UserInterfaceServiceProvider(host.UiService));
            documentBusinessLogic.SetTranscriptViewModel(trViewModel);
            return documentBusinessLogic;
        }

        protected override UI.Documents.Internals.ScrollAndZoomManager CreateScrollAndZoomManager(DocumentViewerHost host, Parameters parameters)
        {
            return new TextScrollAndZoomManager3(host);
        }

        protected override UI.Documents.Overlay.DocumentOverlay CreateDocumentOverlay(Parameters parameters)
        {
            return new TextDocumentOverlay3();
        }

        protected override UI.Documents.Selection.MouseSelectionManager CreateMouseSelectionManager(UI.Documents.Overlay.DocumentOverlay overlay, Parameters parameters)
        {
            // The cast only succeeds with the TextDocumentOverlay3 created by
            // CreateDocumentOverlay.
            return new TextMouseSelectionManager3((TextDocumentOverlay3) overlay);
        }

        protected override UI.ToolBars.ToolbarTemplateCollection GetToolbarTemplates(DocumentViewerHost host)
        {
            return new TextDocumentToolbarTemplates(host);
        }

        protected override UI.ToolBars.ToolbarTrayCollection GetToolbarTrays()
        {
            return new TextDocumentToolbarTrays();
        }

        protected override UI.QuickAccess.QuickAccessTemplateCollection GetQuickAccessTemplates(ProjectUiSession session)
        {
            return new Common.StandardQuickAccessTemplates(session);
        }

        /// <summary>
        /// The icon depends on parameters.Source itself, not on its Medium. A non-Document source
        /// gives the Memo icon, a transcript document gives TranscriptDocument, and any other
        /// document gives TextDocument.
        /// </summary>
        protected override string GetSmallIconPath(Parameters parameters)
        {
            var document = parameters.Source as Model.CoreModel.Document;
            if (document == null)
            {
                return "UI/Entities/Memo";
            }

            if (document.IsTranscript)
            {
                return "UI/Entities/TranscriptDocument";
            }

            return "UI/Entities/TextDocument";
        }

        protected override System.Windows.Input.InputBindingCollection GetInputBindings(DocumentViewerHost host, Parameters parameters)
        {
            // Ctrl+F (search) and Ctrl+H (search and replace) are added to the base bindings; both
            // commands come from the TextDocumentBusinessLogic cast below.
            var bindings = base.GetInputBindings(host, parameters);
            var bl = (TextDocumentBusinessLogic)host.DocumentBusinessLogic;
            bindings.Add(new KeyBinding(bl.SearchDocumentCommand, System.Windows.Input.Key.F, System.Windows.Input.ModifierKeys.Control));
            bindings.Add(new KeyBinding(bl.SearchAndReplaceDocumentCommand, System.Windows.Input.Key.H, System.Windows.Input.ModifierKeys.Control));
            return bindings;
        }
    }
}
