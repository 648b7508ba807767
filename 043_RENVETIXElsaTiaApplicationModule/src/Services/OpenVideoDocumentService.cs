/*
 * Opens video documents, setting MediaContentType to Video so the inherited merit check accepts
 * only video media. It adds video ribbon tabs on top of the base tabs, a video entity icon and a
 * JIT profile name. It also creates a VideoDocumentViewer whose default width comes from an
 * application setting.
 */
using System.Windows;
using Fluent;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.QuickAccess;
using RENVETIX.ElsaTia.UI.Ribbons;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.ToolBars;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Internals;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Services;

public class OpenVideoDocumentService : OpenMultimediaDocumentService
{
    public OpenVideoDocumentService(ProjectUiSession session) : base(session)
    {}

    protected override string MulticoreJitProfile
    {
        get { return StringExtensions.NlsNeutral("VideoDocument"); }
    }

    protected override MediaContentType MediaContentType
    {
        get { return MediaContentType.Video; }
    }

    protected override RibbonTabsCollection GetRibbonTabs(DocumentViewerHost host, Parameters parameters)
    {
        var baseTabs = base.GetRibbonTabs(host, parameters);
        var videoTabs = new VideoDocumentRibbonTabs();
        // Base tabs are passed first and the video-specific tabs second, and the merged collection
        // replaces the base result.
        return RibbonTabsCollection.Merge(baseTabs, videoTabs);
    }

    protected override string GetSmallIconPath(Parameters parameters)
    {
        return StringExtensions.NlsNeutral("UI/Entities/VideoDocument");
    }

    protected override IDocumentViewer CreateDocumentViewer(Parameters parameters)
    {
		// The setting value is used as a star weight, not pixels; for example, a value of 2 gives
		// the viewer twice the share of a 1* column.
		return new VideoDocumentViewer()
		{
			DefaultWidth = new GridLength(VideoDocumentViewer.DocumentViewerWidthSetting.GetValue(Session.ApplicationSession), GridUnitType.Star)
		};
    }
}
