/*
 * Dialog client for saving an ad hoc network view under a name. The dialog passes each entered
 * name to Validate, which stores it on the save action and reports the action's first validation
 * error. ExecuteWorker then runs the action inside the supplied work unit and keeps the resulting
 * view in NetworkView.
 */
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Dialogs;

public class SaveNetworkViewDialogClient : CreateDialogClient
{
    private readonly SaveNetworkViewAction Action;
    public SaveNetworkViewDialogClient(NetworkView networkView, ProjectUiSession session)
    {
        Title = UiStrings.SaveNetworkViewDialogClient__Save_Ad_Hoc_Network.UiString();
        ExecuteUndoMessage = UiStrings.Global__Save_Network.UiString();

        Action = new SaveAdHocNetworkViewAction(networkView, session);
    }

    public override bool IsValid => Action.IsValid();


    public override UiString Validate(string newName)
    {
        // The name is stored on the action before validation, so the action checks, and later
        // saves, the most recently entered name.
        Action.Name = newName;

        Action.ClearValidationResults();

        ValidationResult message = Action.GetValidationResults().FirstOrDefault();

        // When there is no validation result the name counts as acceptable, and this is signalled
        // by UiString.Null.
        return message == null ? UiString.Null : message.DefaultErrorText;
    }

    public NetworkView NetworkView { get; private set; }

    public override string CurrentName => Action.Name;

    public override WorkUnit.WorkOutcome ExecuteWorker(AsyncWorkUnit workUnit)
    {
        NetworkView = Action.Execute(workUnit);

        // NetworkView stays null until this method has run.
        return WorkUnit.WorkOutcome.Commit;
    }
}
