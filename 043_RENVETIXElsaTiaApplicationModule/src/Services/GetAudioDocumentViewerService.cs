/*
 * Supplies document viewers for audio and decides, in the shared abstract base, which multimedia
 * viewer service fits a request. The base claims only parameters that carry a multimedia medium of
 * the subclass's MediaContentType. It adds the player's input bindings on top of the inherited
 * ones and supplies the multimedia transcript toolbar templates. The audio subclass only fixes the
 * content type to Audio and creates an AudioDocumentViewerBasic.
 */
using System.Diagnostics.CodeAnalysis;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI.Ribbons;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.ToolBars;
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.MediaKit;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Services;

public class GetAudioDocumentViewerService : GetMultimediaDocumentViewerService
{
    public GetAudioDocumentViewerService(ProjectUiSession session) : base(session) { }

    /// <summary>
    /// InternalQueryMerit compares this value with the medium's MediaType, so this service claims
    /// audio media only.
    /// </summary>
    protected override MediaContentType MediaContentType => MediaContentType.Audio;

    protected override IBasicDocumentViewer CreateDocumentViewer(Parameters parameters)
    {
        return new AudioDocumentViewerBasic();
    }
}

public abstract class GetMultimediaDocumentViewerService : GetDocumentViewerService
{
    [SuppressMessage("ReSharper", "PublicConstructorInAbstractClass")]
    public GetMultimediaDocumentViewerService(ProjectUiSession session) : base(session) { }
    protected abstract MediaContentType MediaContentType { get; }

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        // A missing multimedia medium rules out every multimedia service.
        if (parameters.MultimediaMedium == null)
            return ServiceMerit.Uncapable;
        // For example, a video medium offered to the audio service gets past the null check but
        // fails here, so the result is Uncapable.
        if (parameters.MultimediaMedium.MediaType != MediaContentType)
            return ServiceMerit.Uncapable;
        return ServiceMerit.Normal;
    }

    protected override InputBindingCollection GetInputBindings(IBasicDocumentViewer viewer, Parameters parameters)
    {
        // The player's shortcuts are added to the inherited collection, through the helper on
        // OpenMultimediaDocumentService.
        var bindings = base.GetInputBindings(viewer, parameters);
        // The viewer is taken to be a MultimediaDocumentViewerBasic, whose PlayerBusinessLogic
        // supplies the commands to bind.
        var multimediaViewer = viewer as MultimediaDocumentViewerBasic;
        var player = multimediaViewer.PlayerBusinessLogic;
        OpenMultimediaDocumentService.PopulateInputBindings(bindings, player);
        return bindings;
    }

    protected override ToolbarTemplateCollection GetToolbarTemplates()
    {
        return new Internals.MultimediaTranscriptDocumentToolbarTemplates();
    }
}
