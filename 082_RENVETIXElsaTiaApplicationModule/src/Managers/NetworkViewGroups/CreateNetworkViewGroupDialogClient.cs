/*
 * Dialog clients that create network view groups. A generic abstract base sets the progress and
 * success texts and the two name-error messages for any create action that works on
 * NetworkViewGroup and implements IUniqueNameAction. Two sealed-in-practice subclasses each build
 * their own action: a normal group seeded with network views, or a smart group seeded with groups
 * and a query operator. Each subclass constructor hands its action to the base, sets its titles,
 * and then calls SetSuggestedName. Its SetDefaultName override supplies the fallback name text.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using CommonUiStrings = RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.NetworkViewGroups;

/// <summary>
/// The TAction constraint lets every create-group action with unique-name checks reuse this class,
/// as long as it runs on NetworkViewGroup with NoExecuteParameters.
/// </summary>
internal abstract class CreateNetworkViewGroupDialogClient<TAction>
    : CreateGroupDialogClient<TAction, NetworkViewGroup> where TAction
    : ProjectBusinessAction<NetworkViewGroup, NoExecuteParameters>, IUniqueNameAction
{
    /// <summary>
    /// Only the execute-phase texts are set here, so both subclasses share one progress and success
    /// wording. Each subclass sets its own Title, Subtitle and undo text.
    /// </summary>
    public CreateNetworkViewGroupDialogClient(ProjectSession session, TAction createAction) : base(session, createAction)
    {
        ExecuteTitle = UiStrings.CreateNetworkViewGroupDialogClient__Creating_Network_Group.UiString();
        ExecuteSuccessMessage = UiStrings.CreateNetworkViewGroupDialogClient__Network_Group_Created.UiString();
    }

    /// <summary>
    /// Shared by both subclasses, so normal and smart groups report the same empty-name and
    /// unusable-name errors.
    /// </summary>
    protected override UiString GroupMustHaveNameErrorMessage =>
        global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Network_group_must_have_a_name〳Period〵.UiString();

    protected override UiString GroupNameIsInvalidErrorMessage =>
        global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Network_group_name_cannot_be_used〳Period〵.UiString();
}

internal class CreateNormalNetworkViewGroupDialogClient
    : CreateNetworkViewGroupDialogClient<CreateNormalNetworkViewGroupAction>
{
    /// <summary>
    /// The items are put into the new group; with suggestName the default name is proposed,
    /// otherwise defaultName.
    /// </summary>
    public CreateNormalNetworkViewGroupDialogClient(ProjectSession session, IEnumerable<NetworkView> items = null, bool suggestName = true, string defaultName = null)
        : base(session, new CreateNormalNetworkViewGroupAction(session) { DefaultItems = items?.ToList() })
    {
        // ToList in the base call copies the items when the dialog is built, so later changes to
        // the caller's sequence do not reach the action. Null items leave DefaultItems null.
        Title = CommonUiStrings.CreateNormalNetworkViewGroupDialogClient__this_Title.UiString();
        Subtitle = CommonUiStrings.CreateNormalNetworkViewGroupDialogClient__this_Subtitle.UiString();
        ExecuteUndoMessage = CommonUiStrings.CreateNormalNetworkViewGroupDialogClient__this_ExecuteUndoMessage.UiString();
        // Runs after the action and texts are set, so the base already holds the action when the
        // suggested or given name is applied.
        SetSuggestedName(suggestName, defaultName);
    }

    /// <summary>
    /// Supplies the normal-group fallback name by passing a fixed localized string to the
    /// single-argument SetSuggestedName overload.
    /// </summary>
    protected override void SetDefaultName()
    {
        SetSuggestedName(UiStrings.CreateNormalNetworkViewGroupDialogClient__New_network_group.UiString());
    }
}

internal class CreateSmartNetworkViewGroupDialogClient
    : CreateNetworkViewGroupDialogClient<CreateSmartNetworkViewGroupAction>
{
    /// <summary>
    /// The new smart group's query joins the given groups with the operator; with suggestName
    /// the name is made from the groups' names.
    /// </summary>
    public CreateSmartNetworkViewGroupDialogClient(ProjectSession session, IEnumerable<NetworkViewGroup> groups, DefaultQueryOperator defaultOperator = DefaultQueryOperator.Union, bool suggestName = true, string defaultName = null)
        : base(session, new CreateSmartNetworkViewGroupAction(session) { DefaultItems = groups?.ToList(), DefaultQueryOperator = defaultOperator })
    {
        Title = CommonUiStrings.CreateSmartNetworkViewGroupDialogClient__this_Title.UiString();
        Subtitle = CommonUiStrings.CreateSmartNetworkViewGroupDialogClient__this_Subtitle.UiString();
        ExecuteUndoMessage = CommonUiStrings.CreateSmartNetworkViewGroupDialogClient__this_ExecuteUndoMessage.UiString();
        // Unlike the normal variant, this call also passes the groups and operator, so the base
        // has them available when suggestName is true. A null groups argument is passed through
        // unchanged.
        SetSuggestedName(suggestName, defaultName, groups, defaultOperator);
    }

    /// <summary>
    /// Supplies the smart-group fallback name, mirroring the normal-group override with a different
    /// localized string.
    /// </summary>
    protected override void SetDefaultName()
    {
        SetSuggestedName(UiStrings.CreateSmartNetworkViewGroupDialogClient__New_smart_network_group.UiString());
    }
}
