/*
 * Code-behind for the network views manager window, which hands most of its work to a
 * NetworkViewsManagerViewModel built in CreateViewModel. The view model calls back through the
 * interaction-service interfaces this class implements to show the create dialog, refresh or read
 * the items list, and build plain or smart groups of network views. Static settings created once
 * in the static constructor hold the window position, the open options and the list layouts. The
 * window position reaches the base through IRemembersLastWindowPosition.Setting.
 */
using System.Windows.Markup;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.ViewModels;
using UiStrings = RENVETIX.ElsaTia.I18N.UiStrings;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.NetworkViews;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.NetworkViews;

/// <summary>
/// Interaction logic for NetworkViewsManager.xaml.
/// </summary>
public partial class NetworkViewsManager : Manager, INetworkViewsManagerViewModelInteractionService, IRemembersLastWindowPosition, IItemWithHelp
{
    #region Events and Properties

    /// <summary>
    /// Exposed only through IRemembersLastWindowPosition.Setting below; it is per user and per
    /// project.
    /// </summary>
    private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition;
    public static readonly ApplicationSetting<int> OpenOptionSetting;
    public static readonly ApplicationSetting<int> AutoOpenOptionSetting;
    /// <summary>
    /// Declared as ProjectSetting but assigned a UserProjectSetting in the static constructor, as
    /// is GroupsListDetailsViewSettings.
    /// </summary>
    public static readonly ProjectSetting<SimpleValueDictionary> ItemsListDetailsViewSettings;
    public static readonly ProjectSetting<SimpleValueDictionary> GroupsListDetailsViewSettings;

    /// <summary>
    /// Message texts the base Manager uses when groups cannot be deleted; the first is for one
    /// group, the second for several.
    /// </summary>
    protected override UiString NotDeletedGroupReason => UiStrings.NetworkViewsManager__Network_Group_〳0〵_cannot_be_deleted_as_it_is.UiString();

    protected override UiString NotDeletedGroupsReason => UiStrings.NetworkViewsManager__Network_Groups〳Newline〵〳0〵cannot_be_deleted_as_they_are_used_in.UiString();

    /// <summary>
    /// Telemetry keys the base uses for this manager's feature-use and duration records.
    /// </summary>
    protected override string FeatureTelemetryKey => "Feature.Manager.Networks";

    protected override string DurationTelemetryKey => "Duration.Manager.Networks";

    #endregion

    #region Constructors and Destructors

    /// <summary>
    /// Runs once before first use, so every instance shares the same setting objects. Each setting
    /// comes from a definition keyed by a fixed GUID literal.
    /// </summary>
    static NetworkViewsManager()
    {
        var lastWindowPositionDefinition =
            new SimpleValueDictionarySettingDefinition(
                new Guid("{BC0C0742-F44D-4221-BFC3-EFA1F3122715}".NlsNeutral()));
        LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(lastWindowPositionDefinition);
        var openOptionSettingDefinition = new IntegerSettingDefinition(
            new Guid("{E30E87CD-A127-4AFC-83C4-7970BBC9251E}".NlsNeutral()));
        OpenOptionSetting = new ApplicationSetting<int>(openOptionSettingDefinition);
        var autoOpenOptionSettingDefinition = new IntegerSettingDefinition(
            new Guid("{54348345-BF31-425D-9DE9-FFFA318173BA}".NlsNeutral()));
        AutoOpenOptionSetting = new ApplicationSetting<int>(autoOpenOptionSettingDefinition);
        var itemsListDetailsViewSettingsDefinition = new SimpleValueDictionarySettingDefinition(
            new Guid("{D9A57682-1AB7-4C64-90A2-0C9C9A192E19}".NlsNeutral()));
        ItemsListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(itemsListDetailsViewSettingsDefinition);
        var groupsListDetailsViewSettingsDefinition = new SimpleValueDictionarySettingDefinition(
            new Guid("{4BCD0AF9-3B7B-486F-B188-5BF4163BCBB4}".NlsNeutral()));
        GroupsListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(groupsListDetailsViewSettingsDefinition);
    }

    /// <summary>
    /// Parameterless constructor without a session; the session-taking one below passes it to the
    /// base Manager.
    /// </summary>
    public NetworkViewsManager()
    {
        InitializeComponent();
    }

    public NetworkViewsManager(ProjectUiSession session)
        : base(session)
    {
        InitializeComponent();
    }

    #endregion

    #region Methods

    protected override IManagerViewModel CreateViewModel()
    {
        // Passes this window as the interaction service, so the view model's UI requests come back
        // into the explicit interface members below.
        return new NetworkViewsManagerViewModel(Session, this);
    }

    bool INetworkViewsManagerViewModelInteractionService.Create(CreateDialogClient client)
    {
        // Short-circuit order matters: Execute runs only when the dialog returned true and the
        // client reports itself valid. A cancelled dialog, a null result or an invalid client
        // yields false with nothing executed.
        return CreateDialog.Create(UiService, client) == true && client.IsValid && client.Execute(UiService);
    }

    /// <summary>
    /// Does nothing when ItemsSource is null or not a HierarchicalListCollectionView.
    /// </summary>
    void INetworkViewsManagerViewModelInteractionService.RefreshList()
    {
        ((ItemsList.ItemsSource as HierarchicalListCollectionView))?.Refresh();
    }

    string? INetworkViewsManagerViewModelInteractionService.ActiveSortPropertyName => ItemsList?.ActiveSortPropertyName;

    Group IManagerViewModelInteractionService.CreateGroup(
        IEnumerable<Entity> entities)
    {
        // Delegates to the base generic helper with NetworkViewGroup as the group type and
        // NetworkView as the member type.
        return CreateGroup<NetworkViewGroup, NetworkView>(entities);
    }

    Group IManagerViewModelInteractionService.CreateSmartGroup(IEnumerable<Entity> entities,
        DefaultQueryOperator defaultOperator)
    {
        return CreateSmartGroup<NetworkViewGroup>(entities, defaultOperator);
    }

    /// <summary>
    /// Returns an empty array before ItemsList exists. Otherwise it unwraps each filtered view
    /// model to its Entity and copies the result into an array snapshot in list order.
    /// </summary>
    public override IReadOnlyCollection<Entity> GetFilteredItemsSorted()
    {
        if (ItemsList is null)
            return Array.Empty<Entity>();

        return ItemsList.GetFilteredItems<IEntityViewModel>(true)
                             .Select(viewModel => viewModel.Entity).ToArray();
    }

    ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;

    string IItemWithHelp.GetHelpTopic()
    {
        return HelpIdHelper.NetworkManagerId;
    }

    #endregion
}
