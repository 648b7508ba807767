/*
 * Dialog client that creates a network view through a single CreateNetworkViewAction made in the
 * constructor. Validate writes each candidate name into the action and returns the first
 * validation error, and IsValid asks the same action. ExecuteWorker then runs that action and
 * keeps the created view in NetworkView, so the action's state ties validation and execution
 * together.
 */
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.NetworkEditor;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews;
using RENVETIX.ElsaTia.Model.Core;
using static RENVETIX.ElsaTia.Model.Core.WorkUnit;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.NetworkViews;

public class CreateNetworkViewDialogClient : CreateDialogClient
{
    /// <summary>
    /// Holds the one action that every later call on this dialog uses. It carries the name from the
    /// most recent Validate call into the execute step.
    /// </summary>
    private readonly CreateNetworkViewAction Action;

    public CreateNetworkViewDialogClient(ProjectSession session)
    {
        Title = UiStrings.Global__Create_Network.UiString();
        ExecuteUndoMessage = UiStrings.Global__Create_Network.UiString();

        Action = new CreateNetworkViewAction(UiStrings.Global__New_Network.UiString(), session);
    }

    /// <summary>
    /// Same as the session-only constructor, except that it passes RouteType.Manhattan and the
    /// target folder to the action.
    /// </summary>
    public CreateNetworkViewDialogClient(ProjectSession session, Folder folder)
    {
        Title = UiStrings.Global__Create_Network.UiString();
        ExecuteUndoMessage = UiStrings.Global__Create_Network.UiString();

        Action = new CreateNetworkViewAction(UiStrings.Global__New_Network.UiString(), session, RouteType.Manhattan, folder);
    }


    /// <summary>
    /// Reflects whatever name was last stored by Validate, because the action keeps that name.
    /// </summary>
    public override bool IsValid => Action.IsValid();

    public override UiString Validate(string newName)
    {
        Action.Name = newName;

        // Earlier results are cleared before they are read again, so the returned error belongs to
        // newName.
        Action.ClearValidationResults();

        var firstResult = Action.GetValidationResults().FirstOrDefault();

        // Only the first result is shown. When there are no results, UiString.Null is returned,
        // which the dialog treats as having no error.
        return firstResult == null ? UiString.Null : firstResult.DefaultErrorText;
    }

    /// <summary>
    /// Stays null until ExecuteWorker has run.
    /// </summary>
    public NetworkView NetworkView { get; private set; }

    public override WorkOutcome ExecuteWorker(AsyncWorkUnit workUnit)
    {
        // Success is returned whenever Execute returns. Any exception from the action passes to
        // the caller.
        NetworkView = Action.Execute(workUnit);

        return WorkOutcome.Success;
    }
}
