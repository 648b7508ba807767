/*
 * Manages network view groups in a window built on GroupManager. It points the shared group logic
 * at the project's network view groups and network views, and supplies the parts that differ for
 * this kind of group. Creating, smart grouping, snapshotting and duplicating each hand the session
 * and the selected NetworkViewGroup to a dedicated service or action. Adding and removing build an
 * ExecuteWorkInfo from the selection in ItemsNotInGroup or ItemsInGroup, with singular or plural
 * texts. Excel export collects the groups and defines columns that list each group's networks. The
 * columns the user picks are kept per user in CachedDefaults between exports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Groups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.I18N;
using System.Windows;
using DataFormat = RENVETIX.ElsaTia.ApplicationModules.Common.Managers.DataFormat;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.NetworkViewGroups
{
   public partial class NetworkViewGroupsManager : GroupManager, IRemembersLastWindowPosition, IItemWithHelp
   {
      /// <summary>
      /// Per-user project setting holding the column keys last returned by the Excel export dialog,
      /// keyed by its own fixed GUID.
      /// </summary>
      private static readonly UserProjectSetting<string[]> CachedDefaults = new UserProjectSetting<string[]>(new StringArraySettingDefinition(new Guid("{0F2F3C02-6721-49D2-8D92-B6499A3639D5}".NlsNeutral())));
      /// <summary>
      /// Private store for the window position, handed out through the explicit
      /// IRemembersLastWindowPosition.Setting property.
      /// </summary>
      private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{E79CD5B0-2336-4345-9B4C-D40D6D9BDC50}".NlsNeutral())));
      /// <summary>
      /// Public per-user settings for the details views of the three lists, each keyed by its own
      /// fixed GUID.
      /// </summary>
      public static readonly ProjectSetting<SimpleValueDictionary> GroupListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{2AC6727C-65CB-421B-A3F9-4A78EAAD2353}".NlsNeutral())));
      public static readonly ProjectSetting<SimpleValueDictionary> ItemsInGroupListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{62EAD9DD-DD1B-42B2-B1DA-797F009C314B}".NlsNeutral())));
      public static readonly ProjectSetting<SimpleValueDictionary> ItemsNotInGroupListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{F9715348-894C-4790-A71F-66ACA11ADCA9}".NlsNeutral())));

      /// <summary>
      /// Both constructors run InitializeComponent before ExtendRibbons, so the ribbon step runs
      /// after the XAML content has been loaded.
      /// </summary>
      public NetworkViewGroupsManager()
      {
         InitializeComponent();
         ExtendRibbons();
      }

      /// <summary>
      /// Passes the ProjectUiSession to GroupManager, then runs the same two setup steps.
      /// </summary>
      public NetworkViewGroupsManager(ProjectUiSession session) : base(session)
      {
         InitializeComponent();
         ExtendRibbons();
      }

      protected override void SetNoContentText() => NoContentText = UiStrings.NetworkViewGroupsManager__Select_a_network_view_group_to_show_its_comment.UiString();

      /// <summary>
      /// These expression trees point the shared GroupManager logic at this project's network view
      /// groups and its network views.
      /// </summary>
      protected override Expression<Func<GroupManager, object>> AllGroupsPathExpression => source => source.Session.Project.NetworkViewGroups;
      protected override Expression<Func<GroupManager, object>> AllItemsPathExpression => source => source.Session.Project.NetworkViews;

      /// <summary>
      /// Lets the base class tell groups from other entities: only a NetworkViewGroup counts, so a
      /// NetworkView gives false.
      /// </summary>
      protected override bool IsGroup(Entity value) => value is NetworkViewGroup;

      protected override void CreateGroup()
      {
         // Plain groups are created with NetworkView as the member type; the service gets the
         // session and the UI service.
         var parameters = new NewGroupService<NetworkViewGroup, NetworkView>.Parameters<NetworkView>(UiService);
         NewGroupService<NetworkViewGroup, NetworkView>.Execute(Session, parameters);
      }

      protected override void CreateSmartGroup(bool useSelected)
      {
         // Smart groups take groups as examples. With useSelected false the example list stays
         // empty; with true it holds the selected item.
         var exampleGroups = new List<NetworkViewGroup>();
         if (useSelected)
         {
            exampleGroups.Add(SelectedItem as NetworkViewGroup);
         }

         var parameters = new NewGroupService<NetworkViewGroup, NetworkViewGroup>.Parameters<NetworkViewGroup>(exampleGroups, UiService);
         NewSmartGroupService<NetworkViewGroup>.Execute(Session, parameters);
      }

      [CanBeNull]
      protected override SnapshotSmartGroupDialogClient GetSnapshotSmartGroupDialogClient()
      {
         // Snapshotting needs a selected NetworkViewGroup; any other selection, or none, yields
         // null, as the CanBeNull mark states.
         if (!(SelectedItem is NetworkViewGroup group))
         {
            return null;
         }

         return new SnapshotSmartNetworkViewGroupDialogClient(Session, group);
      }

      protected override ExecuteWorkInfo GetAddItemsToGroupExecuteWorkInfo()
      {
         if (!(SelectedItem is NetworkViewGroup group))
         {
            return null;
         }

         // Only NetworkView entries selected in the not-in-group list are taken. An empty result
         // returns null rather than an action with no items.
         var networkViews = ItemsNotInGroup.SelectedItems.OfType<NetworkView>().ToArray();
         if (networkViews.Length == 0)
         {
            return null;
         }

         var action = new AddNetworkViewsToNetworkViewGroupAction(Session, group) {Items = networkViews};
         // The texts follow action.Items.Count: adding one view uses the singular resources, and
         // adding three uses the plural ones.
         UiString workTitle = action.Items.Count == 1 ? UiStrings.Global__Add_Network_to_Network_Group.UiString() : UiStrings.NetworkViewGroupsManager__Add_Networks_to_Network_Group.UiString();
         UiString progressTitle = action.Items.Count == 1 ? UiStrings.NetworkViewGroupsManager__Adding_Network_to_Network_Group.UiString() : UiStrings.NetworkViewGroupsManager__Adding_Networks_to_Network_Group.UiString();
         UiString successMessage = action.Items.Count == 1 ? UiStrings.NetworkViewGroupsManager__Network_Added_to_Network_Group.UiString() : UiStrings.NetworkViewGroupsManager__Networks_Added_to_Network_Group.UiString();

         return ExecuteWorkInfo.Create(action, workTitle, progressTitle, successMessage);
      }

      protected override ExecuteWorkInfo GetRemoveItemsFromGroupExecuteWorkInfo()
      {
         if (!(SelectedItem is NetworkViewGroup group))
         {
            return null;
         }

         // Mirrors adding, but the views come from the in-group list; a missing group or an empty
         // selection again returns null.
         var networkViews = ItemsInGroup.SelectedItems.OfType<NetworkView>().ToArray();
         if (networkViews.Length == 0)
         {
            return null;
         }

         var action = new RemoveNetworkViewsFromNetworkViewGroupAction(Session, group) {Items = networkViews};
         UiString workTitle = action.Items.Count == 1 ? UiStrings.Global__Remove_Network_from_Network_Group.UiString() : UiStrings.Global__Remove_Networks_from_Network_Group.UiString();
         UiString progressTitle = action.Items.Count == 1 ? UiStrings.Global__Removing_Network_from_Network_Group.UiString() : UiStrings.Global__Removing_Networks_from_Network_Group.UiString();
         UiString successMessage = action.Items.Count == 1 ? UiStrings.Global__Network_Removed_from_Network_Group.UiString() : UiStrings.Global__Networks_Removed_from_Network_Group.UiString();

         return ExecuteWorkInfo.Create(action, workTitle, progressTitle, successMessage);
      }

      ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;

      protected override ManagerRibbonExtensionResult GetRibbonExtensions() => NetworkViewGroupsManagerRibbonExtensionService.Execute(Session, this);

      protected override void OpenManager_Execute() => OpenNetworkViewsManagerService.Execute(Session);

      protected override void ExcelExport_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
      {
         // Export is enabled once the project has at least one network view group, whatever is
         // selected.
         e.CanExecute = Session.Project.NetworkViewGroups.Any();
      }

      protected override void ExcelExport_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
      {
         // Every group goes in as an Entity, to match the list types that ExcelExport takes.
         var all = new List<Entity>();
         foreach (var item in Session.Project.NetworkViewGroups)
         {
            all.Add(item);
         }

         var selected = new List<Entity>();
         // Selected rows are cast to NetworkViewGroup; with no selection the list stays empty.
         if (GroupItems.SelectedItems.Count > 0)
         {
            foreach (NetworkViewGroup item in GroupItems.SelectedItems)
            {
               selected.Add(item);
            }
         }

         // Fallback column keys for a first export; the Network key matches the column defined in
         // GetExelExportDefinitions.
         var defaults = new[]{"Name".NlsNeutral(),"Comment".NlsNeutral(),"Network".NlsNeutral(),"Author".NlsNeutral()};
         if (Session.HasSetting(CachedDefaults))
         {
            defaults = Session.GetSetting(CachedDefaults);
         }


         // ExcelExport returns the column keys to remember, or null. Only a non-null result
         // replaces the stored defaults, so if one export picks three columns, the next export
         // starts from those three.
         defaults = ExcelExport(all, selected, defaults, UiStrings.Global__Network_Group_Manager.UiString(), UiStrings.NetworkViewGroupsManager__Network_Groups_Excel_Export.UiString());
         if (defaults != null)
         {
            Session.SetSetting(CachedDefaults, defaults);
         }
      }

      protected override List<ExcelExportColumnDefinition> GetExelExportDefinitions()
      {
         // The columns come in this order: name, member count, member names, comment, then the
         // common ones from the base class.
         var definitions = new List<ExcelExportColumnDefinition>() {GetNameDefinition(UiStrings.Global__Network_Group.UiString())};
         // Runs GetNetworks for each row, so a group that resolves to five views shows 5, and a
         // non-group entity shows 0.
         Func<Entity, object> getNetworksCount = e => GetNetworks(e).Count();

         var column = new ExcelExportColumnDefinition("Count".NlsNeutral(),
            UiStrings.Global__Networks.UiString(),
            getNetworksCount,
            DataFormat.Numeric, 12, HorizontalOrientation.Right);

         definitions.Add(column);

         // The names of the group's views, one per line, built by CreateGroupString.
         Func<Entity, object> getNetworks = e => CreateGroupString(GetNetworks(e));

         column = new ExcelExportColumnDefinition("Network".NlsNeutral(),
            UiStrings.Global__Network.UiString(),
            getNetworks,
            DataFormat.String, 40, HorizontalOrientation.Left);

         definitions.Add(column);

         definitions.Add(GetCommentDefinition());
         definitions.AddRange(GetCommonDefinitions());

         return definitions;
      }

      /// <summary>
      /// Report metadata, stamped with the current user and the local time at the moment of export.
      /// </summary>
      protected override ExcelExportMetaData GetExcelExportMetaData() => new ExcelExportMetaData
      {
         Project = Session.Project,
         Title = UiStrings.NetworkViewGroupsManager__Network_Group_Report.UiString(),
         Creator = Session.CurrentUser,
         CreationDate = DateTime.Now
      };

      /// <summary>
      /// Resolves a group's members through IQueryContext&lt;NetworkView&gt;.AllQueryElements,
      /// sorted by name. A non-group entity, or a group without that interface, gives an empty list
      /// instead of null.
      /// </summary>
      private IEnumerable<NetworkView> GetNetworks(Entity entity)
      {
         if (!(entity is NetworkViewGroup group))
         {
            return new List<NetworkView>();
         }

         if (!(group is IQueryContext<NetworkView> resultProvider))
         {
            return new List<NetworkView>();
         }

         return resultProvider.AllQueryElements.OrderBy(e => e.Name);
      }

      /// <summary>
      /// Joins the names with line breaks: views B and A give A, a newline, then B. Trim drops the
      /// final line break, and empty input yields an empty string.
      /// </summary>
      private string CreateGroupString(IEnumerable<NetworkView> views)
      {
         string result = string.Empty;
         using (var stringWriter = new System.IO.StringWriter())
         {
            foreach (var networkView in views.OrderBy(t => t.Name))
            {
               stringWriter.WriteLine(networkView.Name);
            }

            result = stringWriter.ToString();
         }

         return result.Trim();
      }

      protected override void DuplicateGroupCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
      {
         // Duplication runs as UI work on the selected group; with no NetworkViewGroup selected,
         // nothing happens.
         if (!(SelectedItem is NetworkViewGroup group))
         {
            return;
         }

         (UiService as IBasicUiService).ExecuteWork(false,
            UiStrings.Global__Duplicate_Network_Group.UiString(),
            UiStrings.Global__Duplicate_Network_Group.UiString(),
            UiString.Empty,
            UiStrings.NetworkViewGroupsManager__Network_Group_Duplicated.UiString(),
            UiString.Empty,
            UiString.Empty,
            workUnit =>
         {
            // The lambda captures group from the check above and reports Success once Execute
            // returns.
            var action = new DuplicateNetworkViewGroupAction(Session);
            action.OriginalGroup = group;
            action.Execute(workUnit);
            return WorkUnit.WorkOutcome.Success;
         });
      }

      #region IItemWithHelp Members

      string IItemWithHelp.GetHelpTopic() => HelpIdHelper.NetworkGroupManagerId;

      #endregion // IItemWithHelp Members

      #region Telemetry

      /// <summary>
      /// Telemetry keys for this manager's feature use and for how long it stays open.
      /// </summary>
      protected override string FeatureTelemetryKey { get; } = "Feature.Manager.NetworkGroups";

      protected override string DurationTelemetryKey { get; } = "Duration.Manager.NetworkGroups";

      #endregion // Telemetry
   }
}
