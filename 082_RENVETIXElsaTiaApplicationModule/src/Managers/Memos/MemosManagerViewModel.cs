/*
 * Drives the memos manager: it lists the project's memos and memo groups and exposes memo commands
 * as dependency properties or change-notifying properties. The constructor creates every command
 * last, and observer commands re-check their enabled state whenever the selection property they
 * watch changes. Most data-changing commands build an action object and run it inside a work unit
 * through InteractionService.UiService, returning Save so the change is kept. Base-class hooks are
 * overridden to supply memo-specific group checks, dialog clients, delete and remove work, filter
 * criteria, search titles and Excel column definitions. The Excel export stores the user's chosen
 * columns in a per-user project setting and reads them back on the next export.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.MemoGroups;
using RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Filter;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.ElraVan;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Standard;
using Group = RENVETIX.ElsaTia.Model.CoreModel.Groups.Group;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Memos;
using RENVETIX.ElsaTia.BusinessFramework.Text;
using RENVETIX.ElsaTia.ApplicationModules.Managers;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Memos
{
	public class MemosManagerViewModel : LegacyManagerViewModel
	{
		private ObserverCommand _SetGlobalMemoFilterCommand;
		private GenericCommand _ClearGlobalMemoFilterCommand;

		/// <summary>
		/// The interaction service is passed to the base class and also kept here under its
		/// memo-specific interface, so handlers can reach CreateMemo, SetMemoType, AddDocuments and
		/// the reports. CreateCommands runs last, after the preview flag and InteractionService are
		/// set.
		/// </summary>
		public MemosManagerViewModel(ProjectUiSession session, IMemosManagerViewModelInteractionService interactionService) : base(session, interactionService)
		{
			ShowPreview = true; 
			InteractionService = interactionService;
			CreateCommands();
		}

		public IMemosManagerViewModelInteractionService InteractionService { get; }

		protected override ManagerRibbonExtensionResult GetRibbonExtensions()
		{
			// Ribbon entries come from a separate service that receives the session and this view
			// model.
			return MemosManagerRibbonExtensionService.Execute(Session, this);
		}

		/// <summary>
		/// Each observer command re-runs its can-execute check when the watched property changes.
		/// SetMemoType, ConvertToDocument and DuplicateMemos watch SelectedItems, EditMemo watches
		/// SingleSelectedItem, and SetGlobalMemoFilter watches SelectedGroups. OutputListOfMemos is
		/// refreshed by hand in OnItemsCollectionChanged. CreateFreeMemo and ClearGlobalMemoFilter
		/// are built without a can-execute handler.
		/// </summary>
		private void CreateCommands()
		{
			SetMemoTypeCommand = this.CreatePropertyObserverCommand(SetMemoType_CanExecute, SetMemoType_Execute, subject => subject.SelectedItems);
			EditMemoCommand = this.CreatePropertyObserverCommand(EditMemo_CanExecute, EditMemo_Execute, subject => subject.SingleSelectedItem);
			ConvertToDocumentCommand = this.CreatePropertyObserverCommand(ConvertToDocument_CanExecute, ConvertToDocument_Execute, subject => subject.SelectedItems);
			OutputListOfMemosCommand = new GenericCommand(OutputListOfMemos_CanExecute, OutputListOfMemos_Execute);
			CreateFreeMemoCommand = new GenericCommand(CreateFreeMemo_Execute);
			SetGlobalMemoFilterCommand = this.CreatePropertyObserverCommand(SetGlobalMemoFilter_CanExecute, SetGlobalMemoFilter_Execute, subject => subject.SelectedGroups);
			ClearGlobalMemoFilterCommand = new GenericCommand(ClearGlobalMemoFilter_Execute);
			DuplicateMemosCommand = this.CreatePropertyObserverCommand(DuplicateMemo_CanExecute, DuplicateMemo_Execute, subject => subject.SelectedItems);
		}

		#region Global Filter

		/// <summary>
		/// Per-user project setting holding the Excel export column keys. ExcelExport_Execute reads
		/// it to preselect columns and writes it after a successful export.
		/// </summary>
		private static readonly UserProjectSetting<string[]> CachedDefaults = new UserProjectSetting<string[]>(new StringArraySettingDefinition(new Guid("{ABDD25CB-29E5-4FD3-8C18-14484740D1C1}")));

		public ObserverCommand SetGlobalMemoFilterCommand
		{
			get => _SetGlobalMemoFilterCommand;
			// PropertyChanged is raised only when a different command instance is assigned.
			// Reassigning the same one stays silent.
			set
			{
				var propertyChanged = _SetGlobalMemoFilterCommand != value;
				_SetGlobalMemoFilterCommand = value;
				if (propertyChanged) OnPropertyChanged();
			}
		}

		/// <summary>
		/// The selected groups are copied into a new list, so the action receives its own list and
		/// not the live SelectedGroups collection.
		/// </summary>
		private void SetGlobalMemoFilter_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			var groups = new List<MemoGroup>();
			groups.AddRange(SelectedGroups);
			// The UI's And/Or choice is passed to the filter action as is: And keeps the memos in
			// all selected groups, Or those in any of them, and any other value falls back to And.
			var simpleOperator = FilterSetOperation switch
			{
				FilterSetOperation.And => GlobalFilterAction.SimpleOperator.And,
				FilterSetOperation.Or => GlobalFilterAction.SimpleOperator.Or,
				_ => GlobalFilterAction.SimpleOperator.And
			};
			// The action gets the session, the group list and the chosen operator. The
			// project-wide memo filter is then set inside the work unit below.
			var action = new SetMemoFilterAction(Session, groups, simpleOperator);
			// The work runs without a transaction, and the lambda returns Save so the new filter
			// is persisted. After the work call returns, ClearGroupFilter resets this manager's
			// own group filter.
			InteractionService.UiService.ExecuteWorkTransactionless(false, UiStrings.MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_undoTitle.UiString(), UiStrings.MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_savingChangesText.UiString(), UiStrings.MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_successMessage.UiString(), UiStrings.MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_cancelMessage.UiString(), wu =>
			{
				action.Execute(wu);
				return WorkUnit.WorkOutcome.Save;
			});
			ClearGroupFilter();
		}

		private void SetGlobalMemoFilter_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			// The command needs at least one selected group. A null or empty SelectedGroups
			// disables it.
			e.CanExecute = SelectedGroups != null && SelectedGroups.Count > 0;
		}

		public GenericCommand ClearGlobalMemoFilterCommand
		{
			get => _ClearGlobalMemoFilterCommand;
			set
			{
				var propertyChanged = _ClearGlobalMemoFilterCommand != value;
				_ClearGlobalMemoFilterCommand = value;
				if (propertyChanged) OnPropertyChanged();
			}
		}

		private void ClearGlobalMemoFilter_Execute()
		{
			// Mirrors SetGlobalMemoFilter_Execute: the project-wide memo filter is cleared in a
			// transactionless work unit that returns Save. Unlike setting, clearing does not call
			// ClearGroupFilter afterwards.
			var action = new ClearMemoFilterAction(Session);
			InteractionService.UiService.ExecuteWorkTransactionless(false, UiStrings.MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_undoTitle.UiString(), UiStrings.MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_savingChangesText.UiString(), UiStrings.MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_successMessage.UiString(), UiStrings.MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_cancelMessage.UiString(), wu =>
			{
				action.Execute(wu);
				return WorkUnit.WorkOutcome.Save;
			});

		}

		#endregion

		#region Grouping

		/// <summary>
		/// The first grouping entry has empty property paths. The others group by a memo property.
		/// Author and Creator group by the entity but display the name through an NlsPropertyPath.
		/// The remaining entries use the same path for grouping and display.
		/// </summary>
		internal override void CreateGroupingList()
		{
			_GroupingList = new List<ListViewGrouping>();
			_GroupingList.Add(new ListViewGrouping(UiStrings.MemosManagerViewModel__CreateGroupingList.UiString(), string.Empty, string.Empty));
			_GroupingList.Add(new ListViewGrouping(UiStrings.MemosManagerViewModel__CreateGroupingList2.UiString(), "Density", "Density"));
			_GroupingList.Add(new ListViewGrouping(UiStrings.MemosManagerViewModel__CreateGroupingList3.UiString(), "Grounding", "Grounding"));
			_GroupingList.Add(new ListViewGrouping(UiStrings.MemosManagerViewModel__CreateGroupingList4.UiString(), "Author", "Author.Name".NlsPropertyPath()));
			_GroupingList.Add(new ListViewGrouping(UiStrings.MemosManagerViewModel__CreateGroupingList5.UiString(), "Creator", "Creator.Name".NlsPropertyPath()));
			_GroupingList.Add(new ListViewGrouping(UiStrings.MemosManagerViewModel__CreateGroupingList6.UiString(), "CreationTimestamp", "CreationTimestamp"));
			_GroupingList.Add(new ListViewGrouping(UiStrings.MemosManagerViewModel__CreateGroupingList7.UiString(), "ModificationTimestamp", "ModificationTimestamp"));
		}

		#endregion

		#region Output list of memos

		/// <summary>
		/// OutputListOfMemosCommand is a plain GenericCommand that watches nothing, so its enabled
		/// state is re-queried here whenever the item collection changes. The null-conditional call
		/// tolerates this running while the command property is still null.
		/// </summary>
		protected override void OnItemsCollectionChanged()
		{
			base.OnItemsCollectionChanged();
			OutputListOfMemosCommand?.OnCanExecuteChanged();
		}

		public static readonly DependencyProperty OutputListOfMemosCommandProperty = DependencyProperty.Register("OutputListOfMemosCommand", typeof(GenericCommand), typeof(MemosManagerViewModel), new PropertyMetadata(null));

		public GenericCommand OutputListOfMemosCommand
		{
			get => (GenericCommand)GetValue(OutputListOfMemosCommandProperty);
			set => SetValue(OutputListOfMemosCommandProperty, value);
		}

		private bool OutputListOfMemos_CanExecute()
		{
			// The check looks at all memos in the project, not at the filtered list, so the report
			// stays available even when the current filter shows no memos.
			return Session.Project.Memos.Any();
		}

		private void OutputListOfMemos_Execute()
		{
			InteractionService.CreateAndOpenReport(ReportType.MemoItemList);
		}

		#region Overrides of ManagerViewModelBase

		/// <summary>
		/// Expression paths from the manager to every group and every item. The base class uses
		/// them in place of a hard-coded collection.
		/// </summary>
		protected override Expression<Func<ManagerViewModelBase<Entity, Entity>, IEnumerable<Entity>>> AllGroupsPathExpression => source => source.Session.Project.MemoGroups;
		protected override Expression<Func<ManagerViewModelBase<Entity, Entity>, IEnumerable<Entity>>> AllItemsPathExpression => source => source.Session.Project.Memos;

		/// <summary>
		/// A group counts as containing a memo only if it is an IQueryContext&lt;Memo&gt; whose
		/// AllQueryElements include that memo. Any other group object yields false.
		/// </summary>
		protected internal override Func<object, Entity, bool> ItemInGroupPredicate => (memo, group) =>
		{
			if (!(group is IQueryContext<Memo> queryContext)) return false;
			return queryContext.AllQueryElements.Contains(memo);
		};

		#endregion

		#endregion

		#region Convert to Document

		public static readonly DependencyProperty ConvertToDocumentCommandProperty = DependencyProperty.Register("ConvertToDocumentCommand", typeof(PropertyObserverCommand),
			typeof(MemosManagerViewModel), new PropertyMetadata(null));

		public PropertyObserverCommand ConvertToDocumentCommand
		{
			get => (PropertyObserverCommand)GetValue(ConvertToDocumentCommandProperty);
			set => SetValue(ConvertToDocumentCommandProperty, value);
		}

		private void ConvertToDocument_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			// Enabled for any selection. The execute step keeps only the Memo entries, so a
			// selection with no memos passes an empty array to AddDocuments.
			e.CanExecute = SelectedItems.Any();
		}

		private void ConvertToDocument_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			InteractionService.AddDocuments(SelectedItems.Select(item => item as Memo).Where(i => i != null).ToArray());
		}

		#endregion

		#region New

		public static readonly DependencyProperty CreateFreeMemoCommandProperty = DependencyProperty.Register("CreateFreeMemoCommand", typeof(GenericCommand), typeof(MemosManagerViewModel), new PropertyMetadata(null));

		public GenericCommand CreateFreeMemoCommand
		{
			get => (GenericCommand)GetValue(CreateFreeMemoCommandProperty);
			set => SetValue(CreateFreeMemoCommandProperty, value);
		}

		/// <summary>
		/// A new memo gets the project's default memo type. A null result from CreateMemo means no
		/// memo was created, so the text editor opens only for a newly created memo.
		/// </summary>
		private void CreateFreeMemo_Execute()
		{
			var type = Session.Project.DefaultMemoType;
			var clientDialog = new CreateMemoDialogClient(Session, type);
			var memo = InteractionService.CreateMemo(clientDialog);
			if (memo != null) InteractionService.EditTextMedium(memo);
		}

		#endregion

		#region Overrides of GroupManagerViewModel

		/// <summary>
		/// Null and any group that is not a MemoGroup are rejected, which limits group handling in
		/// the base class to memo groups.
		/// </summary>
		protected override bool IsGroup(Group value)
		{
			if (value == null) return false;
			return value is MemoGroup;
		}

		/// <summary>
		/// Renaming is offered only when exactly one group is selected and that group is a
		/// MemoGroup. Null tells the caller there is no dialog to show.
		/// </summary>
		protected override RenameDialogClient GetRenameGroupDialogClient()
		{
			if (SelectedGroupsCount != 1) return null;
			if (!(SelectedGroup is MemoGroup group)) return null;
			return new RenameMemoGroupDialogClient(Session, group);
		}

		/// <summary>
		/// Every selected memo group is deleted in one action. Null is returned when the selection
		/// contains no memo groups, so there is nothing to run.
		/// </summary>
		protected override ExecuteWorkInfo GetDeleteGroupItemsExecuteWorkInfo()
		{
			MemoGroup[] arguments = SelectedGroups.OfType<MemoGroup>().ToArray();
			if (arguments.Length == 0) return null;
			var action = new DeleteMemoGroupsAction(Session, arguments);
			UiString undoText = UiStrings.MemosManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText.UiString();
			UiString caption = UiStrings.MemosManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption.UiString();
			UiString successMessage = UiStrings.MemosManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success.UiString();
			return ExecuteWorkInfo.Create(action, undoText, caption, successMessage);
		}

		/// <summary>
		/// Works on the single SelectedGroup only. The undo, caption and success texts use the
		/// singular form when exactly one memo is removed, and the plural form otherwise. For
		/// example, removing 3 memos picks undoText2, caption2 and success2.
		/// </summary>
		protected override ExecuteWorkInfo GetRemoveItemsFromGroupExecuteWorkInfo()
		{
			if (!(SelectedGroup is MemoGroup group)) return null;
			var items = SelectedItems.OfType<Memo>().ToArray();
			if (items.Length == 0) return null;
			var action = new RemoveMemosFromMemoGroupAction(Session, group) {Items = items};
			var undoText = action.Items.Count == 1 ? UiStrings.MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText.UiString() : UiStrings.MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2.UiString();
			var caption = action.Items.Count == 1 ? UiStrings.MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption.UiString() : UiStrings.MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2.UiString();
			var successMessage = action.Items.Count == 1 ? UiStrings.MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success.UiString() : UiStrings.MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2.UiString();
			return ExecuteWorkInfo.Create(action, undoText, caption, successMessage);
		}

		protected override void OnSelectedGroupsChanged(IReadOnlyList<Entity> oldValue, IReadOnlyList<Entity> newValue)
		{
			// Both the old and the new selection are handed on, so group change events can be
			// moved from the previous groups to the current ones.
			SetGroupChangedEvents(oldValue, newValue);
		}

		/// <summary>
		/// Removes the selected memos from every selected non-smart memo group. For each group,
		/// only memos that are explicit entries of that group are removed. Example: with groups
		/// A{m1,m2}, B{m3} and C{m4} selected and memos m1 and m3 selected, the mapping becomes
		/// A→[m1] and B→[m3], and C is left out. The texts are chosen by the number of groups, not
		/// the number of mapping entries. All removals run in one work unit, which is saved once.
		/// </summary>
		protected override void RemoveFromGroup_Execute()
		{
			// Groups with IsSmart set are excluded.
			var groups = SelectedGroups.OfType<MemoGroup>().Where(g => !g.IsSmart).ToList();
			var items = SelectedItems.OfType<Memo>().ToList();
			Dictionary<MemoGroup, Memo[]> mapping = new Dictionary<MemoGroup, Memo[]>();
			if (groups.Any() && items.Any())
			{
				foreach (var group in groups)
				{
					var intersection = group.ExplicitEntries.Intersect(items).ToArray();
					// A group that shares no memo with the selection gets no mapping entry, so no
					// empty action is run for it.
					if (intersection.Length != 0) mapping[group] = intersection;
				}

				UiString undoText = groups.Count == 1 ? UiStrings.MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText.UiString() : UiStrings.MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2.UiString();
				UiString caption = groups.Count == 1 ? UiStrings.MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption.UiString() : UiStrings.MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2.UiString();
				UiString successMessage = groups.Count == 1 ? UiStrings.MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success.UiString() : UiStrings.MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2.UiString();
				// The mapping is built before ExecuteWork, so the lambda only iterates a finished
				// dictionary. Unlike the filter commands, this uses ExecuteWork rather than the
				// transactionless variant.
				InteractionService.UiService.ExecuteWork(false, undoText, caption, successMessage, wu =>
				{
					foreach (var keyValue in mapping)
					{
						var action = new RemoveMemosFromMemoGroupAction(Session, keyValue.Key) { Items = keyValue.Value };
						action.Execute(wu);
					}

					return WorkUnit.WorkOutcome.Save;
				});
			}
		}

		#endregion

		#region Overrides of ManagerViewModel

		protected override void OpenManager_Execute()
		{
			// The "open manager" command for this view opens the memo groups manager.
			ManagerHelper.OpenMemoGroupsManager(Session);
		}

		protected override bool IsItem(Entity value)
		{
			return value is Memo;
		}

		protected override RenameDialogClient GetRenameItemDialogClient()
		{
			// Renaming needs a single selected item that is a Memo. Otherwise null tells the base
			// class there is no dialog.
			if (!(SingleSelectedItem is Memo memo)) return null;
			return new RenameMemoRenameDialogClient(Session, memo);
		}

		/// <summary>
		/// All selected memos are deleted by one action. The texts are singular when exactly one
		/// memo is selected and plural otherwise. Null is returned when the selection holds no
		/// memos.
		/// </summary>
		protected override ExecuteWorkInfo GetDeleteItemsExecuteWorkInfo()
		{
			Memo[] items = SelectedItems.OfType<Memo>().ToArray();
			if (items.Length == 0) return null;
			DeleteMemosAction action = new DeleteMemosAction(Session, items);
			UiString undoText = items.Length == 1 ? UiStrings.MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText.UiString() : UiStrings.MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2.UiString();
			UiString caption = items.Length == 1 ? UiStrings.MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption.UiString() : UiStrings.MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2.UiString();
			UiString successMessage = items.Length == 1 ? UiStrings.MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__success.UiString() : UiStrings.MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2.UiString();
			return ExecuteWorkInfo.Create(action, undoText, caption, successMessage);
		}

		/// <summary>
		/// Text search is limited to memos: the Memos flag is set and the entity classification is
		/// Memo.
		/// </summary>
		public override void CreateTextSearchConfiguration()
		{
			TextSearchConfiguration = new TextSearchConfiguration();
			TextSearchConfiguration.Memos = true;
			TextSearchConfiguration.Classification = EntityTypeClassification.Memo;
		}

		#endregion

		#region Edit

		public static readonly DependencyProperty EditMemoCommandProperty = DependencyProperty.Register("EditMemoCommand", typeof(PropertyObserverCommand), typeof(MemosManagerViewModel), new PropertyMetadata(null));

		public PropertyObserverCommand EditMemoCommand
		{
			get => (PropertyObserverCommand)GetValue(EditMemoCommandProperty);
			set => SetValue(EditMemoCommandProperty, value);
		}

		private void EditMemo_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			// This check only requires a single selected item. Execute also requires it to be a
			// Memo with a non-null Medium and returns silently otherwise.
			e.CanExecute = SingleSelectedItem != null;
		}

		private void EditMemo_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			if (!(SingleSelectedItem is Memo memo)) return;
			if (memo.Medium == null) return;
			InteractionService.EditTextMedium(memo);
		}

		#endregion

		#region Set memo type

		public static readonly DependencyProperty SetMemoTypeCommandProperty = DependencyProperty.Register("SetMemoTypeCommand", typeof(PropertyObserverCommand), typeof(MemosManagerViewModel), new PropertyMetadata(null));

		public PropertyObserverCommand SetMemoTypeCommand
		{
			get => (PropertyObserverCommand)GetValue(SetMemoTypeCommandProperty);
			set => SetValue(SetMemoTypeCommandProperty, value);
		}

		private void SetMemoType_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			// Enabled for any selection. Execute keeps only Memo items and returns without calling
			// the service when none remain.
			e.CanExecute = HasSelection();
		}

		private void SetMemoType_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			var memos = SelectedItems.OfType<Memo>().ToArray();
			if (!memos.Any()) return;
			InteractionService.SetMemoType(memos);
		}

		#endregion

		#region Groups stuff

		/// <summary>
		/// Creating a normal group from the selected memos is always allowed in this manager, and
		/// so is creating a smart group from the selected groups.
		/// </summary>
		protected override bool CanCreateGroupFromSelected { get => true; }

		protected override bool CanCreateSmartGroupFromSelectedGroups { get => true; }

		/// <summary>
		/// The smart group dialog gets the selected memo groups and the operator chosen by the
		/// caller, which decides how those groups are combined.
		/// </summary>
		protected override CreateGroupDialogClient GetCreateSmartGroupFromSelectedGroupsDialogClient(DefaultQueryOperator defaultOperator)
		{
			return new CreateSmartMemoGroupDialogClient(Session, SelectedGroups.OfType<MemoGroup>().ToArray(), defaultOperator);
		}

		#endregion

		#region Overrides of TextSearchManagerBase

		/// <summary>
		/// Title cases: a null sequence gives the memo hit-list title, an empty one gives the
		/// generic text-search caption, a single memo is formatted with its name, and several memos
		/// are formatted with a name list built by ManagerHelper.ConcatenateEntityNames. That call
		/// receives 120 as its second argument. For example, two memos "A" and "B" use
		/// CreateHitListTitle3 with the concatenated names.
		/// </summary>
		protected override UiString CreateHitListTitle(IEnumerable<Entity> entities)
		{
			if (entities == null) return UiStrings.MemosManagerViewModel__CreateHitListTitle.UiString();
			var firstEntity = entities.FirstOrDefault();
			if (firstEntity == null) return UiStrings.ManagerViewModel__TextSearch_Execute__parameters_Caption.UiString();
			if (entities.Count() == 1) return (UiString)string.Format(UiStrings.MemosManagerViewModel__CreateHitListTitle2.UiString(), firstEntity.Name);
			return (UiString)string.Format(UiStrings.MemosManagerViewModel__CreateHitListTitle3.UiString(), ManagerHelper.ConcatenateEntityNames(entities.ToArray(), 120));
		}

		protected override FilterCriterionViewModel CreateSearchForItemsCriterion()
		{
			return new EntityNameCriterion(UiStrings.MemosManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion.UiString());
		}

		#endregion

		#region Overrides of GroupManagerViewModel

		protected override UiString SingleGroupFilterHeading => UiStrings.MemosManagerViewModel__get_SingleGroupFilterHeading.UiString();
		protected override UiString MultipleGroupsUnionFilterHeading => UiStrings.MemosManagerViewModel__get_MultipleGroupsUnionFilterHeading.UiString();
		protected override UiString MultipleGroupsIntersectionFilterHeading => UiStrings.MemosManagerViewModel__get_MultipleGroupsIntersectionFilterHeading.UiString();

		#endregion

		#region Overrides of ManagerViewModelBase

		/// <summary>
		/// Four quick filters get memo-specific criteria, and every other filter type falls back to
		/// the base class. OnlyMine uses the session's current user, or null when Session is null.
		/// </summary>
		protected override FilterCriterionViewModel GetCriterionForManagerFilter(ManagerFilterType filterType)
		{
			switch (filterType)
			{
				case ManagerFilterType.Today: return new IsEntityCreatedOrModifiedTodayCriterion(UiStrings.MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion.UiString(), UiStrings.MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2.UiString());
				case ManagerFilterType.ThisWeek: return new IsEntityCreatedOrModifiedThisWeekCriterion(UiStrings.MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion.UiString(), UiStrings.MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2.UiString());
				case ManagerFilterType.OnlyMine: return new IsEntityCreatedOrModifiedByUserCriterion(UiStrings.MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion.UiString(), UiStrings.MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2.UiString(), Session?.CurrentUser);
				case ManagerFilterType.Commented: return new IsEntityCommentedCriterion(UiStrings.MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion.UiString(), UiStrings.MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2.UiString());
				default: return base.GetCriterionForManagerFilter(filterType);
			}
		}

		/// <summary>
		/// The project-wide memo filter in Session.Project.MemoFilter is added to the item filter.
		/// The Set and Clear global filter commands change this project filter.
		/// </summary>
		protected override void AddItemsGlobalFilters()
		{
			ItemsAdvancedFilter.AddGlobalFilterCriteria(Session.Project.MemoFilter);
		}

		protected override FilterCriterionViewModel CreateSearchForGroupsCriterion()
		{
			return new EntityNameCriterion(UiStrings.MemosManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion.UiString());
		}

		#endregion

		#region Output documents

		private void OutputListOfDocuments_Execute()
		{
			InteractionService.CreateAndOpenReport(ReportType.MemoItemList);
		}

		#endregion

		#region Excel export

		protected override bool ExcelExport_CanExecute()
		{
			// Export is enabled when the project has at least one memo, whatever the current
			// filter shows.
			return Session.Project.Memos.Count > 0;
		}

		/// <summary>
		/// The built-in column keys are used only when no column list has been stored for this user
		/// and project. The columns returned by a successful export are saved, so the next export
		/// starts with the same choice. A failed or cancelled export leaves the stored list
		/// unchanged.
		/// </summary>
		protected override void ExcelExport_Execute()
		{
			string[] columns = {"Name".NlsNeutral(), "Content".NlsNeutral(), "Comment".NlsNeutral(), "Groups".NlsNeutral(), "Owner".NlsNeutral()};
			if (Session.HasSetting(CachedDefaults)) columns = Session.GetSetting(CachedDefaults);
			var result = UiStrings.MemosManagerViewModel__ExcelExport_Execute__result.UiString();
			UiString caption = UiStrings.MemosManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport.UiString();
			var exportResult = ExportExcel(columns, caption, result);
			if (exportResult.Success) Session.SetSetting(CachedDefaults, exportResult.Columns);
		}

		/// <summary>
		/// Column order: Name, MemoType, Content, Comment, Grounding, Density, Groups, then the
		/// common definitions from the base class. The neutral keys given here are the values
		/// stored in the column setting, so they must stay in step with the default list in
		/// ExcelExport_Execute.
		/// </summary>
		protected override List<ExcelExportColumnDefinition> GetExcelExportDefinitions()
		{
			List<ExcelExportColumnDefinition> definitions = new List<ExcelExportColumnDefinition>();
			definitions.Add(GetNameDefinition(UiStrings.MemosManagerViewModel__GetExcelExportDefinitions.UiString()));
			// An empty string is returned for non-memos and for memos whose MemoType is null.
			Func<Entity, object> memoTypeGetter = e => e is Memo { MemoType: { } } memo ? memo.MemoType.Name : string.Empty;
			ExcelExportColumnDefinition definition = new ExcelExportColumnDefinition("MemoType".NlsNeutral(), UiStrings.MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition.UiString(), memoTypeGetter, DataFormat.Text, 20, HorizontalOrientation.Left);
			definitions.Add(definition);
			
			// The content is the plain text of the memo's medium, taken from a text lookup table
			// built for that medium and session. A memo without a medium exports an empty cell.
			Func<Entity, object> contentGetter = e =>
			{
				if (!(e is Memo memo) || memo.Medium == null) return string.Empty;
				var lookupTable = RENVETIX.ElsaTia.Model.Text.TextLookupTableServices.GetTextLookupTable(memo.Medium, Session);
				return lookupTable.Text;
			};
			definition = new ExcelExportColumnDefinition("Content".NlsNeutral(), UiStrings.MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2.UiString(), contentGetter, DataFormat.BlockText, 60, HorizontalOrientation.Left);
			definitions.Add(definition);

			definitions.Add(GetCommentDefinition());

			// Grounding and Density are exported as integer columns aligned to the right.
			Func<Entity, object> groundingGetter = e => ((Memo) e).Grounding;
			definition = new ExcelExportColumnDefinition("Grounding".NlsNeutral(), UiStrings.MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3.UiString(), groundingGetter, DataFormat.Integer, 12, HorizontalOrientation.Right);
			definitions.Add(definition);

			Func<Entity, object> densityGetter = e => ((Memo) e).Density;
			definition = new ExcelExportColumnDefinition("Density".NlsNeutral(), UiStrings.MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4.UiString(), densityGetter, DataFormat.Integer, 12, HorizontalOrientation.Right);
			definitions.Add(definition);

			// Each group name is written on its own line, and Trim removes the trailing line
			// break. For example, groups "A" and "B" give "A", a newline, then "B". A memo in no
			// group, or a non-memo, gives an empty string.
			Func<Entity, object> groupGetter = e =>
			{
				if (!(e is Memo memo)) return string.Empty;
				string groups = string.Empty;
				using (var sw = new StringWriter())
				{
					foreach (var contextGroup in memo.Groups())
					{
						sw.WriteLine(contextGroup.Name);
					}

					groups = sw.ToString().Trim();
				}

				return groups;
			};
			definition = new ExcelExportColumnDefinition("Groups".NlsNeutral(), UiStrings.MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5.UiString(), groupGetter, DataFormat.BlockText, 40, HorizontalOrientation.Left);
			definitions.Add(definition);

			definitions.AddRange(GetCommonExcelExportDefinitions());

			return definitions;
		}

		protected override ExcelExportMetaData GetExcelExportMetaData()
		{
			// The export metadata records the project, a fixed title, the current user and the
			// local time at which the export starts.
			ExcelExportMetaData metaData = new ExcelExportMetaData();
			metaData.Project = Session.Project;
			metaData.Title = UiStrings.MemosManagerViewModel__GetExcelExportMetaData__meta_Title.UiString();
			metaData.Creator = Session.CurrentUser;
			metaData.CreationDate = DateTime.Now;
			return metaData;
		}

		#endregion

		public static readonly DependencyProperty DuplicateMemosCommandProperty = DependencyProperty.Register("DuplicateMemosCommand", typeof(ObserverCommand), typeof(MemosManagerViewModel), new PropertyMetadata(null));

		public ObserverCommand DuplicateMemosCommand
		{
			get => (ObserverCommand) GetValue(DuplicateMemosCommandProperty);
			set => SetValue(DuplicateMemosCommandProperty, value);
		}

		/// <summary>
		/// Nothing happens when the session is not valid. The selection is copied into a list
		/// before the work unit runs, and all selected memos are duplicated by one action in a
		/// single saved work unit.
		/// </summary>
		private void DuplicateMemo_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			if (!IsSessionValid()) return;
			var selecedMemos = SelectedItems.Cast<Memo>().ToList();
			InteractionService.UiService.ExecuteWork(false, UiStrings.TagsManagerViewModel__DuplicateCode_Execute.UiString(), workUnit =>
			{
				var action = new DuplicateMemosAction(Session, selecedMemos);
				action.Execute(workUnit);
				return WorkUnit.WorkOutcome.Save;
			});

		}

		private void DuplicateMemo_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			// Any selection enables duplication. There is no check here that the items are memos.
			e.CanExecute = SelectedItems.Count > 0;
		}
	}
}
