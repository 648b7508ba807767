/*
 * Clears the current selection in the viewer of a source. InternalExecute first asks
 * OpenDocumentService for the source in OpenNewOrReturnExisting mode, so an already open viewer is
 * reused and a closed document is opened. It then clears the selection if that viewer is a text or
 * GIS match viewer. The static Execute fills Parameters and hands them to the session, which runs
 * this service by its type.
 */
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;


// ReSharper disable once CheckNamespace

namespace RENVETIX.ElsaTia.UI.Services;


/// <summary>
///     Action to remove the last linking position on a source.
///     Finishes a follow up of a position, being able to switch direction (up or down)
///     later.
/// </summary>
public class ClearLocationActionService : ServiceBase<ClearLocationActionService.Parameters>
{
    public struct Parameters
    {
        public Source Source;

        public IBasicUiService UiService;

    }

    /// <summary>
    /// Session used to open the document; the constructor sets it once.
    /// </summary>
    public ProjectUiSession Session;

    public ClearLocationActionService(ProjectUiSession session) => Session = session;

    protected override void CheckParameters(Parameters parameters)
    {
        Contract.RequiresNotNull(parameters, nameof(parameters));
        Contract.RequiresNotNull(parameters.Source, nameof(parameters.Source));
        // The UI service is required here, while the static Execute checks only the source.
        Contract.RequiresNotNull(parameters.UiService, nameof(parameters.UiService));

    }

    protected override ServiceMerit InternalQueryMerit(Parameters parameters) =>
            new(ServiceMerit.MeritEnum.MoreSpecialized);
    protected override void InternalExecute(Parameters parameters)
    {
        OpenDocumentService.OpenMode mode = OpenDocumentService.OpenMode.OpenNewOrReturnExisting;
        // The result carries the viewer whose selection is cleared, whether it was just opened or
        // already open.
        var serviceResult = OpenDocumentService.Execute(Session, new OpenDocumentService.Parameters
        {
            Source = parameters.Source,
            UiService = parameters.UiService,
            OpenMode = mode
        });

        // The two type tests are independent. A viewer implementing both interfaces has both
        // selections cleared, and a viewer implementing neither is left as it is.
        if (serviceResult.Result.DocumentViewer is Documents.Viewer.ITextMatchViewer textMatchViewer)
        {
            textMatchViewer.ClearSelection();
        }
        if (serviceResult.Result.DocumentViewer is Documents.Viewer.IGisMatchViewer gisMatchViewer)
        {
            gisMatchViewer.ClearSelection();
        }
    }

    /// <summary>
    /// Only source is checked before dispatch; uiService is passed on unchecked.
    /// </summary>
    public static void Execute(ProjectUiSession session, Source source, IBasicUiService uiService)
    {
        Contract.RequiresNotNull(source, nameof(source));
        Parameters parameters = new Parameters { Source = source, UiService = uiService };
        session.ExecuteService<ClearLocationActionService, Parameters>(parameters);

    }
}
