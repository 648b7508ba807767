/*
 * Registers how documents whose medium is a GIS location are opened, by overriding the factory
 * steps of the base open-document service. It creates the map viewer with its saved width, then
 * the viewer host with an address search dialog in the right-side panel, along with GIS-specific
 * business logic, scroll and zoom manager, mouse selection manager, toolbars and overlay template
 * selection. The search dialog's visibility is bound to the viewer's ShowSearchDialog property,
 * and the panel starts collapsed. InternalQueryMerit decides whether this service can handle a
 * source at all.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.GIS.Query;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Converters;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Internals;
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.UI.Documents.Selection;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.QuickAccess;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.ToolBars;
using System;
using System.Windows.Data;
using System.Windows;
using System.Windows.Controls;


namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.GIS;

public class OpenGISDocumentService : OpenDocumentService
{
    public OpenGISDocumentService(ProjectUiSession session) : base(session)
    {
    }

    protected override string MulticoreJitProfile => "GisDocument".NlsNeutral();

    protected override IDocumentViewer CreateDocumentViewer(Parameters parameters)
    {
        // The saved setting value becomes the viewer's star width. No host is attached yet at this
        // point, so the initial assignment is not written back to the setting.
        return new GMapDocumentViewer
        {
            DefaultWidth = new GridLength(GMapDocumentViewer.DocumentViewerWidthSetting.GetValue(Session.ApplicationSession), GridUnitType.Star)
        };
    }

    protected override DocumentViewerHost CreateDocumentViewerHost(Parameters parameters, RENVETIX.ElsaTia.Common.Diagnostics.IStartupTimer startupTimer)
    {
        var viewerHost = base.CreateDocumentViewerHost(parameters, startupTimer);
        // A new search dialog is made for each host. A source that is not a Document is passed on
        // as null.
        var searchDialog = new GISAddressQueryDialog(Session, parameters.Source as Document);

        // The binding source is the viewer already held by the host. If that is not a
        // GMapDocumentViewer, the source is null and the binding has nothing to read.
        searchDialog.SetBinding(UIElement.VisibilityProperty, new Binding
        {
            Source = viewerHost.DocumentViewer as GMapDocumentViewer,
            Path = new PropertyPath(nameof(GMapDocumentViewer.ShowSearchDialog)),
            Converter = new BooleanToVisibilityConverter()
        });

        // The panel starts with width 0 and a hidden splitter, the same state that the viewer's
        // hide branch of ShowSearchDialogChanged restores.
        viewerHost.RightSupplementaryContent = searchDialog;
        viewerHost.RightSupplementaryContentWidth = 0;
        viewerHost.RightSupplementaryContentColumnType = GridUnitType.Star;
        viewerHost.RightSupplementaryContentSplitterVisibility = Visibility.Hidden;

        return viewerHost;
    }


    protected override DocumentBusinessLogic CreateDocumentBusinessLogic(DocumentViewerHost host, OpenDocumentService.Parameters parameters)
    {
        return new GISDocumentBusinessLogic(host);
    }

    /// <summary>
    /// The service recommends itself only for sources whose medium exists and is a GIS location;
    /// every other source is rejected as not capable.
    /// </summary>
    protected override RENVETIX.ElsaTia.Common.Services.ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        //No Medium
        if (parameters.Source.Medium == null)
            return RENVETIX.ElsaTia.Common.Services.ServiceMerit.Uncapable;

        if (parameters.Source.Medium.MediaType != MediaContentType.GISLocation)
            return RENVETIX.ElsaTia.Common.Services.ServiceMerit.Uncapable;

        return new RENVETIX.ElsaTia.Common.Services.ServiceMerit(RENVETIX.ElsaTia.Common.Services.ServiceMerit.MeritEnum.Recommend);
    }

    protected override DocumentOverlay CreateDocumentOverlay(Parameters parameters)
    {
        var result = base.CreateDocumentOverlay(parameters);
        // The selector needs the overlay to reach the host's viewer and its resources.
        result.ItemTemplateSelector = new OverlayItemDataTemplateSelector(result);
        return result;
    }

    protected override ScrollAndZoomManager CreateScrollAndZoomManager(DocumentViewerHost host, Parameters parameters)
    {
        return new GISScrollAndZoomManager(host);
    }

    protected override MouseSelectionManager CreateMouseSelectionManager(DocumentOverlay overlay, Parameters parameters)
    {
        return new GISMouseSelectionManager(overlay);
    }

    protected override ToolbarTemplateCollection GetToolbarTemplates(DocumentViewerHost host)
    {
        return new GISDocumentToolbarTemplates(host);
    }

    protected override ToolbarTrayCollection GetToolbarTrays()
    {
        return new GISDocumentToolbarTrays();
    }

    protected override QuickAccessTemplateCollection GetQuickAccessTemplates(ProjectUiSession session)
    {
        return new StandardQuickAccessTemplates(session);
    }

    protected override string GetSmallIconPath(Parameters parameters)
    {
        return "UI/Entities/GeoDocument".NlsNeutral();
    }
}
