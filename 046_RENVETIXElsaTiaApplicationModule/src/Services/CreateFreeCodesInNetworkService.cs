/*
 * Service that generates free codes inside a network view editor. It reports a perfect fit only
 * when the target is a NetworkViewEditor and unavailable otherwise. Executing it asks that
 * editor's view model to create the codes.
 */
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Services;

internal class CreateFreeCodesInNetworkService : CreateFreeCodesService
{
    public CreateFreeCodesInNetworkService(ProjectUiSession session)
        : base(session)
    {
    }

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        if (parameters.Target == null)
        {
            return new(ServiceMerit.MeritEnum.Unavailable);
        }

        if (parameters.Target is NetworkViewEditor)
        {
            return new(ServiceMerit.MeritEnum.PerfectFit);
        }

        return new(ServiceMerit.MeritEnum.Unavailable);
    }

    protected override string[] InternalExecute(Parameters parameters)
    {
        NetworkViewEditor editor = parameters.Target as NetworkViewEditor;
        if (editor != null)
        {
            EditorVM editorvm = editor.ViewModel;
            if (editorvm != null)
            {
                return editorvm.CreateFreeCodes();
            }
        }

        // A non-editor target or a missing view model gives an empty array rather than null.
        return new string[0];
    }
}
