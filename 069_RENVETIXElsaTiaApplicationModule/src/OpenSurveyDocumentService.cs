/*
 * Opens survey media in a document viewer. It accepts a source only when its medium is a survey,
 * then supplies the survey-specific viewer, filter panel, toolbars, status bar, business logic,
 * overlay, selection manager and scroll-and-zoom manager through the base service's overrides. The
 * overlay handed to CreateMouseSelectionManager is cast to SurveyDocumentOverlay, so it must be
 * the one CreateDocumentOverlay builds here.
 */
using System.Windows;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.UI.Controls.Converters;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.UI.Documents.Selection;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.Services;
using Fluent;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.Internals;
using RENVETIX.ElsaTia.UI.ToolBars;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey;

internal class OpenSurveyDocumentService : OpenDocumentService {
    public OpenSurveyDocumentService(ProjectUiSession session) : base(session) {
    }
    protected override string MulticoreJitProfile => null;
    protected override ServiceMerit InternalQueryMerit(Parameters parameters) {
        // A missing medium is rejected before MediaType is read. Survey media get DefaultHigh, and
        // any other type gets Uncapable.
        if (parameters.Source.Medium == null) {
            return ServiceMerit.Uncapable;
        }
        if (parameters.Source.Medium.MediaType == MediaContentType.Survey) {
            return new ServiceMerit (ServiceMerit.MeritEnum.DefaultHigh);
        }
        return ServiceMerit.Uncapable;
    }

    protected override IDocumentViewer CreateDocumentViewer(Parameters parameters) {
        // The stored width setting becomes a star-sized share of the layout, so a setting of 2
        // gives a width of 2*.
        return new SurveyDocumentViewer() { DefaultWidth = new GridLength (SurveyDocumentViewer.DocumentViewerWidthSetting.GetValue (Session.ApplicationSession), GridUnitType.Star) };
    }

    protected override DocumentViewerHost CreateDocumentViewerHost(Parameters parameters, IStartupTimer startupTimer) {
        DocumentViewerHost host = base.CreateDocumentViewerHost (parameters, startupTimer);
        // When the base service builds no host, no filter panel is attached.
        if (host == null) {
            return null;
        }
        SurveyDocumentViewer surveyDocumentViewer = host.DocumentViewer as SurveyDocumentViewer;
        // The filter control shares the viewer's filter state. If the viewer is not a survey
        // viewer, it gets null instead.
        SurveyFilterControl filterControl = new SurveyFilterControl (surveyDocumentViewer?.FilterState);
        // The panel collapses, taking no layout space, whenever the viewer's IsFilterVisible is
        // false.
        filterControl.SetBinding (UIElement.VisibilityProperty, host.CreateBinding (_ => ((SurveyDocumentViewer)_.DocumentViewer).IsFilterVisible).WithConverter (BooleanToVisibilityCollapsedConverter.Default));
        host.FilterContent = filterControl;
        return host;
    }
    protected override ToolbarTemplateCollection GetToolbarTemplates(DocumentViewerHost host) {
        return new SurveyDocumentToolbarTemplates (host);
    }
    protected override ToolbarTrayCollection GetToolbarTrays() {
        return new SurveyDocumentToolbarTrays();
    }
    protected override StatusBar GetStatusBar(DocumentViewerHost host, Parameters parameters) {
        return new SurveyStatusBar();
    }

    protected override string GetSmallIconPath(Parameters parameters) {
        return "UI/Entities/SurveyDocument";
    }
    protected override DocumentBusinessLogic CreateDocumentBusinessLogic(DocumentViewerHost host, Parameters parameters) {
        return new SurveyDocumentBusinessLogic (host);
    }
    protected override DocumentOverlay CreateDocumentOverlay(Parameters parameters) {
        return new SurveyDocumentOverlay();
    }
    protected override MouseSelectionManager CreateMouseSelectionManager(DocumentOverlay overlay, Parameters parameters) {
        // This cast relies on the overlay coming from CreateDocumentOverlay above.
        return new SurveyMouseSelectionManager ((SurveyDocumentOverlay)overlay);
    }
    protected override ScrollAndZoomManager CreateScrollAndZoomManager(DocumentViewerHost host, Parameters parameters) {
        return new SurveyScrollAndZoomManager (host);
    }
}
