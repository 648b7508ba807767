/*
 * Base view model for a graph-based query editor over quotations. Its commands wrap the single
 * selected term node in a new set operator, change that term's operator, swap its two arguments,
 * or append dragged entities, groups or folders after the best term. Each of these builds a term
 * action, checks its rules, and runs it in a UI work unit. A subscription to the project's query
 * elements refreshes results while the instance is alive. The output commands forward to the
 * overridable GenerateOutput, and GetReportSettings evaluates terms into a fixed list for the
 * report-settings service.
 */
#region

using RENVETIX.ElsaTia.ApplicationModules.Common.Reports;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Terms;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI;
using static RENVETIX.ElsaTia.UI.ObserverCommand;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using yWorks.Graph;
using yWorks.Graph.Styles;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ElraVan;

#endregion

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;

/// <summary>
/// Derived editors must supply ResultItemsFilter and may override GenerateOutput and the undo and
/// caption string hooks. Here those hooks return empty strings and GenerateOutput does nothing.
/// </summary>
public abstract class QueryToolViewModelBase : ViewModel<Quotation>
{
	/// <summary>
	/// Backing field for ResultListViewModel; whatever instance it holds when Dispose runs is
	/// disposed there.
	/// </summary>
	private QuotationReaderViewModel _ResultListViewModel;

	private QueryTermType _OperatorOfSelectedBoxlectedBox;

	/// <summary>
	/// Set on the first Dispose call so the unsubscription and disposal below run once.
	/// </summary>
	private bool disposedValue;

	/// <summary>
	/// Read-only adapter that hands a fixed list of quotations to the report-settings service. Only
	/// the filtered views return that list; the all-items and selected views are empty with zero
	/// counts, and the entity type is always Quotation.
	/// </summary>
	private class SimpleEntityCollection : IReportableEntityCollection
	{
		private FilterViewModel _ScopeItemsFilter;

		/// <summary>
		/// The constructor always replaces this initial empty array with the list it is given.
		/// </summary>
		private IReadOnlyCollection<Entity> Entities = Array.Empty<Entity>();

		public SimpleEntityCollection(IReadOnlyCollection<Entity> entities, FilterViewModel scopeItemsFilter)
		{
			Entities = entities;
			_ScopeItemsFilter = scopeItemsFilter;
		}

		/// <summary>
		/// Exposes no report texts, and assigned values are discarded.
		/// </summary>
		public AsposeReportTexts ReportTexts
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public int AllItemsCount()
		{
			return 0;
		}

		public IEnumerable<Entity> GetAllItems()
		{
			return Array.Empty<Entity>();
		}

		public IReadOnlyCollection<Entity> GetAllItemsSorted()
		{
			return Array.Empty<Entity>();
		}

		public EntityType GetEntityType()
		{
			return EntityType.Quotation;
		}

		/// <summary>
		/// Count of the list given at construction, matching GetFilteredItemsSorted.
		/// </summary>
		public int FilteredItemsCount()
		{
			return Entities.Count;
		}

		public IReadOnlyCollection<Entity> GetFilteredItemsSorted()
		{
			return Entities;
		}

		public FilterViewModel ScopeItemsFilter => _ScopeItemsFilter;

		public IReadOnlyCollection<Entity> GetSelectedItemsSorted()
		{
			return Array.Empty<Entity>();
		}

		public int SelectedItemsCount()
		{
			return 0;
		}
	}

	/// <summary>
	/// Supplied by the derived editor and passed on as the scope filter of the collection built in
	/// GetReportSettings.
	/// </summary>
	protected abstract FilterViewModel ResultItemsFilter { get; }

	public QuotationReaderViewModel ResultListViewModel
	{
		get
		{
			return _ResultListViewModel;
		}
		set
		{
			// Comparing references first avoids a change notification when the same instance is
			// assigned again.
			if (_ResultListViewModel != value)
			{
				_ResultListViewModel = value;
				OnPropertyChanged("ResultListViewModel");
			}
		}
	}

	public override ElsaTia.Common.UiString ComplementCommandUndoTitle => UiStrings.QueryToolViewModelBase__Add_NOT_Operator_to_Smart_Code_Term.UiString();

	public PropertyObserverCommand IntersectionCommand { get; private set; }

	public PropertyObserverCommand UnionCommand { get; private set; }

	public PropertyObserverCommand SymmetricalDifferenceCommand { get; private set; }

	public PropertyObserverCommand DifferenceCommand { get; }

	/// <summary>
	/// The ChangeTo commands are collection observers over NodeSelection, so their CanExecute is
	/// re-evaluated whenever the selected nodes change.
	/// </summary>
	public CollectionObserverCommand ChangeToUnionCommand { get; set; }

	public CollectionObserverCommand ChangeToIntersectionCommand { get; set; }

	public CollectionObserverCommand ChangeToSymmDifferenceCommand { get; set; }

	public CollectionObserverCommand SwapArgumentsCommand { get; private set; }

	/// <summary>
	/// Observed by the Union, Intersection and SymmetricalDifference commands to re-query their
	/// CanExecute.
	/// </summary>
	protected object Selection { get; }

	public QueryToolViewModelBase()
	{
	}

	/// <summary>
	/// Subscribes to the project's query elements; the matching unsubscribe is in Dispose, so an
	/// instance stays attached to the project until it is disposed.
	/// </summary>
	public QueryToolViewModelBase(ProjectSession session, IGraph graphInterface, Entity entity)
		: base(session, graphInterface, entity)
	{
		((IQueryContext<Quotation>)Project).AllQueryElements.CollectionChanged += ProjectQuotations_CollectionChanged;
	}

	/// <summary>
	/// The collection can change off the UI thread. On the dispatcher thread the list is updated at
	/// once; otherwise the update is queued at Background priority instead of blocking the caller.
	/// </summary>
	private void ProjectQuotations_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
	{
		if (Dispatcher.CheckAccess())
		{
			UpdateResultList();
		}
		else
		{
			Dispatcher.InvokeAsync(UpdateResultList, DispatcherPriority.Background);
		}
	}

	/// <summary>
	/// Creates the tag inside a work unit without leaving the library marked as changed by that
	/// alone. HadChanges is read before the work; if the library was clean then, the flag is reset
	/// afterwards. If it was already changed, the flag stays set.
	/// </summary>
	internal static Tag CreateQueryToolTag(ProjectSession session)
	{
		Tag queryTag = null;
		bool hadChanges = session.CurrentLibrary.HadChanges;
		session.ApplicationSession.ExecuteWork(delegate(WorkUnit wu)
		{
			CreateQueryToolTagAction action = new CreateQueryToolTagAction(session);
			queryTag = action.Execute(wu);
		});
		if (!hadChanges)
		{
			session.CurrentLibrary.ResetHadChanges();
		}
		return queryTag;
	}

	/// <summary>
	/// Base commands are created first. All six output commands share
	/// OutputCustomCommand_CanExecute, so they are enabled and disabled together.
	/// </summary>
	protected override void CreateCommands()
	{
		base.CreateCommands();
		UnionCommand = this.CreatePropertyObserverCommand(Union_CanExecute, Union_Execute, (QueryToolViewModelBase subject) => subject.Selection);
		IntersectionCommand = this.CreatePropertyObserverCommand(Intersection_CanExecute, Intersection_Execute, (QueryToolViewModelBase subject) => subject.Selection);
		SymmetricalDifferenceCommand = this.CreatePropertyObserverCommand(SymmetricalDifference_CanExecute, SymmetricalDifference_Execute, (QueryToolViewModelBase subject) => subject.Selection);
		SwapArgumentsCommand = ObserverCommandExtensions.CreateCollectionObserverCommand(NodeSelection, SwapArgumentsCommand_CanExecute, SwapArgumentsCommand_Execute);
		ChangeToUnionCommand = ObserverCommandExtensions.CreateCollectionObserverCommand(NodeSelection, ChangeToUnionCommand_CanExecute, ChangeToUnionCommand_Execute);
		ChangeToIntersectionCommand = ObserverCommandExtensions.CreateCollectionObserverCommand(NodeSelection, ChangeToIntersectionCommand_CanExecute, ChangeToIntersectionCommand_Execute);
		ChangeToSymmDifferenceCommand = ObserverCommandExtensions.CreateCollectionObserverCommand(NodeSelection, ChangeToSymmDifferenceCommand_CanExecute, ChangeToSymmDifferenceCommand_Execute);
		OutputCustomCommand = new GenericCommand(OutputCustomCommand_CanExecute, OutputCustomCommand_Execute);
		OutputListCommand = new GenericCommand(OutputCustomCommand_CanExecute, OutputListCommand_Execute);
		OutputListWithCommentsCommand = new GenericCommand(OutputCustomCommand_CanExecute, OutputListWithCommentsCommand_Execute);
		OutputFullContentCommand = new GenericCommand(OutputCustomCommand_CanExecute, OutputFullContentCommand_Execute);
		OutputFullContentNoMetaCommand = new GenericCommand(OutputCustomCommand_CanExecute, OutputFullContentNoMetaCommand_Execute);
		OutputFullContentIncludeCommentsCommand = new GenericCommand(OutputCustomCommand_CanExecute, OutputFullContentIncludeCommentsCommand_Execute);
	}

	/// <summary>
	/// The output commands are plain GenericCommands, not observers, so their CanExecute must be
	/// raised here explicitly whenever commands are updated.
	/// </summary>
	protected override void UpdateCommands()
	{
		base.UpdateCommands();
		OutputCustomCommand.OnCanExecuteChanged();
		OutputListCommand.OnCanExecuteChanged();
		OutputListWithCommentsCommand.OnCanExecuteChanged();
		OutputFullContentCommand.OnCanExecuteChanged();
		OutputFullContentNoMetaCommand.OnCanExecuteChanged();
		OutputFullContentIncludeCommentsCommand.OnCanExecuteChanged();
	}

	/// <summary>
	/// Uses only the first selected node and relies on CanExecute having confirmed one node whose
	/// tag is a term view model. The direct casts below would throw InvalidCastException on any
	/// other tag.
	/// </summary>
	private void SwapArgumentsCommand_Execute(object sender, ExecuteEventArgs e)
	{
		INode selectedNode = NodeSelection.FirstOrDefault();
		if (selectedNode == null)
		{
			return;
		}
		TermViewModel<Quotation> termViewModel = (TermViewModel<Quotation>)selectedNode.Tag;
		if (termViewModel != null)
		{
			Term<Quotation> term = (Term<Quotation>)termViewModel.Term;
			SwapTermArgumentsAction<Quotation> action = new SwapTermArgumentsAction<Quotation>(base.Session, base.Entity, term);
			// Runs without cancellation, and the delegate always reports Committed after the
			// action executes.
			UiService.Invoke().ExecuteWork(false, UiStrings.QueryToolViewModelBase__Swap_Term_Arguments.UiString(), delegate(AsyncWorkUnit wu)
			{
				action.Execute(wu);
				return WorkUnit.WorkOutcome.Committed;
			});
		}
	}

	/// <summary>
	/// Enabled only for exactly one selected node whose term has exactly two children. For example,
	/// a term with children A and B can have them swapped, while a term with three children keeps
	/// the command disabled.
	/// </summary>
	private void SwapArgumentsCommand_CanExecute(object sender, CanExecuteEventArgs e)
	{
		e.CanExecute = false;
		INode selectedNode = NodeSelection.FirstOrDefault();
		if (selectedNode != null && NodeSelection.Count == 1 && selectedNode.Tag is TermViewModel<Quotation> termViewModel && termViewModel.Term is Term<Quotation> term && term.Children.Count == 2)
		{
			e.CanExecute = true;
		}
	}

	public QueryTermType OperatorOfSelectedBox
	{
		get
		{
			return _OperatorOfSelectedBoxlectedBox;
		}
		set
		{
			if (_OperatorOfSelectedBoxlectedBox != value)
			{
				_OperatorOfSelectedBoxlectedBox = value;
				OnPropertyChanged("OperatorOfSelectedBox");
			}
		}
	}

	private void ChangeToUnionCommand_Execute(object sender, ExecuteEventArgs e)
	{
		ChangeSelectedTermOperator<UnionOperator<Quotation>>();
	}

	/// <summary>
	/// Builds a candidate action on every re-evaluation. A null action, failed rules, or any
	/// validation warning disables the command, so warnings block the change just as errors do.
	/// </summary>
	private void ChangeToUnionCommand_CanExecute(object sender, CanExecuteEventArgs canExecuteEventArgs)
	{
		canExecuteEventArgs.CanExecute = false;
		INode selectedNode = NodeSelection.FirstOrDefault();
		if (selectedNode != null && selectedNode.Tag is TermViewModel<Quotation>)
		{
			ChangeTermOperatorAction<Quotation, UnionOperator<Quotation>> action = this.CreateChangeTermOperatorAction<UnionOperator<Quotation>>();
			canExecuteEventArgs.CanExecute = action != null && action.CheckRules() && !action.GetValidationWarnings().Any();
		}
	}

	private void ChangeToIntersectionCommand_Execute(object sender, ExecuteEventArgs e)
	{
		ChangeSelectedTermOperator<IntersectionOperator<Quotation>>();
	}

	/// <summary>
	/// Same test as the union case, with IntersectionOperator as the target operator.
	/// </summary>
	private void ChangeToIntersectionCommand_CanExecute(object sender, CanExecuteEventArgs canExecuteEventArgs)
	{
		canExecuteEventArgs.CanExecute = false;
		INode selectedNode = NodeSelection.FirstOrDefault();
		if (selectedNode != null && selectedNode.Tag is TermViewModel<Quotation>)
		{
			ChangeTermOperatorAction<Quotation, IntersectionOperator<Quotation>> action = this.CreateChangeTermOperatorAction<IntersectionOperator<Quotation>>();
			canExecuteEventArgs.CanExecute = action != null && action.CheckRules() && !action.GetValidationWarnings().Any();
		}
	}

	private void ChangeToSymmDifferenceCommand_Execute(object sender, ExecuteEventArgs e)
	{
		ChangeSelectedTermOperator<SymmetricDifferenceOperator<Quotation>>();
	}

	/// <summary>
	/// Same test as the union case, with SymmetricDifferenceOperator as the target operator.
	/// </summary>
	private void ChangeToSymmDifferenceCommand_CanExecute(object sender, CanExecuteEventArgs canExecuteEventArgs)
	{
		canExecuteEventArgs.CanExecute = false;
		INode selectedNode = NodeSelection.FirstOrDefault();
		if (selectedNode != null && selectedNode.Tag is TermViewModel<Quotation>)
		{
			ChangeTermOperatorAction<Quotation, SymmetricDifferenceOperator<Quotation>> action = this.CreateChangeTermOperatorAction<SymmetricDifferenceOperator<Quotation>>();
			canExecuteEventArgs.CanExecute = action != null && action.CheckRules() && !action.GetValidationWarnings().Any();
		}
	}

	/// <summary>
	/// The add-operator commands need exactly one selected node; their Execute methods check for a
	/// node again because the command can be invoked after the selection changes.
	/// </summary>
	private void Intersection_CanExecute(object sender, CanExecuteEventArgs canExecuteEventArgs)
	{
		canExecuteEventArgs.CanExecute = NodeSelection.Count == 1;
	}

	private void Intersection_Execute(object sender, ExecuteEventArgs e)
	{
		if (NodeSelection.FirstOrDefault() != null)
		{
			// The string passed here is the undo title for the added AND operator.
			AddOperator<IntersectionOperator<Quotation>>(UiStrings.QueryToolViewModelBase__Add_AND_Operator_to_Smart_Code_Term.UiString());
		}
	}

	private void Union_CanExecute(object sender, CanExecuteEventArgs canExecuteEventArgs)
	{
		canExecuteEventArgs.CanExecute = NodeSelection.Count == 1;
	}

	private void Union_Execute(object sender, ExecuteEventArgs e)
	{
		if (NodeSelection.FirstOrDefault() != null)
		{
			AddOperator<UnionOperator<Quotation>>(UiStrings.QueryToolViewModelBase__Add_OR_Operator_to_Smart_Code_Term.UiString());
		}
	}

	private void SymmetricalDifference_CanExecute(object sender, CanExecuteEventArgs canExecuteEventArgs)
	{
		canExecuteEventArgs.CanExecute = NodeSelection.Count == 1;
	}

	private void SymmetricalDifference_Execute(object sender, ExecuteEventArgs e)
	{
		if (NodeSelection.FirstOrDefault() != null)
		{
			AddOperator<SymmetricDifferenceOperator<Quotation>>(UiStrings.QueryToolViewModelBase__Add_ONE_OF_Operator_to_Smart_Code_Term.UiString());
		}
	}

	/// <summary>
	/// Always reports false.
	/// </summary>
	private void Difference_CanExecute(object sender, CanExecuteEventArgs canExecuteEventArgs)
	{
		canExecuteEventArgs.CanExecute = false;
	}

	/// <summary>
	/// Dry run of the drop path: reports whether the arguments could be appended after the best
	/// append term of the single selected node, without executing anything. Returns false when no
	/// single node is found.
	/// </summary>
	protected bool CheckAddingArguments(IEnumerable<ProjectLibraryObject> arguments)
	{
		INode currentNode = GetSingleSelectedOrEmptyNode();
		if (currentNode == null)
		{
			return false;
		}
		TermComponentViewModel<Quotation> termViewModel = (TermComponentViewModel<Quotation>)currentNode.Tag;
		TermComponent<Quotation> bestTermToAppendTo = GetBestAppendTerm(termViewModel.Term);
		return new AppendTermAfterAction<Quotation>(base.Session, base.Entity, bestTermToAppendTo, arguments).CheckRules();
	}

	/// <summary>
	/// Informs the user only when the errors include a TermRecursionError. Any other validation
	/// failure returns silently.
	/// </summary>
	private void HandleTagGroupRecursionValidationError(ModifyTermAction<Quotation> action)
	{
		if (action.GetValidationErrors().Any((ValidationError v) => v is TermRecursionError))
		{
			UiService.Invoke().Inform(UiStrings.Global__Inserting_the_selected_code_group_would_result_in_a.UiString(), UiStrings.Global__Invalid_Operation.UiString());
		}
	}

	/// <summary>
	/// Same as the handler above, but with the message for a single code instead of a code group.
	/// </summary>
	private void HandleTagRecursionValidationError(ModifyTermAction<Quotation> action)
	{
		if (action.GetValidationErrors().Any((ValidationError v) => v is TermRecursionError))
		{
			UiService.Invoke().Inform(UiStrings.Global__Inserting_the_selected_code_would_result_in_a_circular.UiString(), UiStrings.Global__Invalid_Operation.UiString());
		}
	}

	/// <summary>
	/// Does nothing unless the application session is a UI session. The task is queued at
	/// Background priority with cancelExisting set. Each result quotation is wrapped in a
	/// LocationContext, in result order, and the list replaces ContextList as a whole.
	/// </summary>
	internal void UpdateResultViewModel()
	{
		if (base.Session.ApplicationSession is ApplicationUiSession applicationSession)
		{
			applicationSession.EnqueueBackgroundTask(new GenericBackgroundTask(delegate
			{
				ResultListViewModel.ContextList = new ReadOnlyCollection<RENVETIX.ElsaTia.Model.QuotationLocation.LocationContext>(Results.Select((Quotation each) => new RENVETIX.ElsaTia.Model.QuotationLocation.LocationContext(each)).ToList());
			}, this, "UpdateResultViewModel"), cancelExisting: true, DispatcherPriority.Background);
		}
	}

	/// <summary>
	/// Drag-over handler. It sets the effect and marks the event handled only when some dragged
	/// kind could be appended. Otherwise the event is left as it came.
	/// </summary>
	protected void OnTermComponentDrag<TEntity, TGroup>(TermComponentViewModel<Quotation> targetViewModel, DragEventArgs e) where TEntity : Entity where TGroup : Group
	{
		TermComponent<Quotation> bestTermToAppendTo = GetBestAppendTerm(targetViewModel.Term);
		if (CheckDropOnTermComponent<TEntity, TGroup>(bestTermToAppendTo, e))
		{
			// Masking with AllowedEffects yields None when the drag source does not permit Copy,
			// so only a copy drop is ever offered.
			e.Effects = e.AllowedEffects & DragDropEffects.Copy;
			e.Handled = true;
		}
	}

	/// <summary>
	/// Tries dragged entities first, then groups, then folders, and the first kind present in the
	/// data decides. For example, data holding both entities and folders adds only the entities. If
	/// the entities are present but rejected, the method returns without trying groups or folders.
	/// Handled is set only when something is actually added.
	/// </summary>
	protected void OnTermComponentDrop<TEntity, TGroup>(TermComponent<Quotation> term, DragEventArgs e) where TEntity : Entity where TGroup : Group
	{
		TermComponent<Quotation> bestTermToAppendTo = GetBestAppendTerm(term);
		if (!CheckDropOnTermComponent<TEntity, TGroup>(bestTermToAppendTo, e))
		{
			return;
		}
		TEntity[] entities = GetEntititiesFromDragData<TEntity>(e.Data);
		if (entities.Any())
		{
			if (CheckAddEntitesOnDrop(entities, bestTermToAppendTo))
			{
				e.Handled = true;
				AddEntities(entities, bestTermToAppendTo);
			}
			return;
		}
		TGroup[] groups = GetEntititiesFromDragData<TGroup>(e.Data);
		if (groups.Any())
		{
			if (CheckAddEntitesOnDrop(groups, bestTermToAppendTo))
			{
				e.Handled = true;
				AddEntities(groups, bestTermToAppendTo);
			}
			return;
		}
		Folder[] folders = GetEntititiesFromDragData<Folder>(e.Data);
		if (folders.Any() && CheckAddEntitesOnDrop(folders, bestTermToAppendTo))
		{
			e.Handled = true;
			AddFolders(folders, bestTermToAppendTo);
		}
	}

	/// <summary>
	/// Overridable undo and caption hooks for the add operations, receiving the item count; all
	/// default to an empty string.
	/// </summary>
	protected virtual ElsaTia.Common.UiString GetAddEntitiesUndoString(int numberOfEntities)
	{
		return ElsaTia.Common.UiString.Empty;
	}

	protected virtual ElsaTia.Common.UiString GetAddEntitiesCaptionString(int numberOfEntities)
	{
		return ElsaTia.Common.UiString.Empty;
	}

	protected virtual ElsaTia.Common.UiString GetAddGroupsUndoString(int numberOfEntities)
	{
		return ElsaTia.Common.UiString.Empty;
	}

	protected virtual ElsaTia.Common.UiString GetAddGroupsCaptionString(int numberOfEntities)
	{
		return ElsaTia.Common.UiString.Empty;
	}

	protected virtual ElsaTia.Common.UiString GetAddFoldersUndoString(int numberOfEntities)
	{
		return ElsaTia.Common.UiString.Empty;
	}

	protected virtual ElsaTia.Common.UiString GetAddFoldersCaptionString(int numberOfEntities)
	{
		return ElsaTia.Common.UiString.Empty;
	}

	/// <summary>
	/// True when any of the three kinds passes the check, tested in the same order the drop handler
	/// uses.
	/// </summary>
	private bool CheckDropOnTermComponent<TEntity, TGroup>(TermComponent<Quotation> term, DragEventArgs e) where TEntity : Entity where TGroup : Group
	{
		bool result = false;
		TEntity[] entities = GetEntititiesFromDragData<TEntity>(e.Data);
		result = CheckAddEntitesOnDrop(entities, term);
		if (!result)
		{
			TGroup[] groups = GetEntititiesFromDragData<TGroup>(e.Data);
			result = CheckAddEntitesOnDrop(groups, term);
		}
		if (!result)
		{
			Folder[] folders = GetEntititiesFromDragData<Folder>(e.Data);
			result = CheckAddEntitesOnDrop(folders, term);
		}
		return result;
	}

	/// <summary>
	/// Folders get their own undo and caption strings before taking the common add path.
	/// </summary>
	private void AddFolders(IEnumerable<Folder> folders, TermComponent<Quotation> term)
	{
		ElsaTia.Common.UiString undoString = GetAddFoldersUndoString(folders.Count());
		ElsaTia.Common.UiString captionString = GetAddFoldersCaptionString(folders.Count());
		AddEntities(folders, term, undoString, captionString);
	}

	/// <summary>
	/// Dropped groups also come through here, so they receive the entity undo and caption strings.
	/// </summary>
	private void AddEntities<T>(IEnumerable<T> entities, TermComponent<Quotation> term) where T : ProjectLibraryObject
	{
		ElsaTia.Common.UiString undoString = GetAddEntitiesUndoString(entities.Count());
		ElsaTia.Common.UiString captionString = GetAddEntitiesCaptionString(entities.Count());
		AddEntities(entities, term, undoString, captionString);
	}

	/// <summary>
	/// Rules are checked before any work runs. On failure only recursion errors are reported,
	/// always with the code-group message, whatever kind was dropped. On success the append runs
	/// uncancelable and always reports Committed.
	/// </summary>
	private void AddEntities<T>(IEnumerable<T> entities, TermComponent<Quotation> term, ElsaTia.Common.UiString undo, ElsaTia.Common.UiString caption) where T : ProjectLibraryObject
	{
		AppendTermAfterAction<Quotation> action = new AppendTermAfterAction<Quotation>(base.Session, base.Entity, term, entities);
		if (!action.CheckRules())
		{
			HandleTagGroupRecursionValidationError(action);
			return;
		}
		UiService.Invoke().ExecuteWork(isCancelable: false, undo, caption, delegate(AsyncWorkUnit wu)
		{
			action.Execute(wu);
			return WorkUnit.WorkOutcome.Committed;
		});
	}

	/// <summary>
	/// Unsubscribes from the project collection and disposes the result list only when called with
	/// disposing set. The base is disposed once, after disposedValue is set.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (!disposedValue)
		{
			if (disposing)
			{
				((IQueryContext<Quotation>)Project).AllQueryElements.CollectionChanged -= ProjectQuotations_CollectionChanged;
				ResultListViewModel?.Dispose();
			}
			disposedValue = true;
			base.Dispose(disposing);
		}
	}

	public GenericCommand OutputCustomCommand { get; private set; }

	/// <summary>
	/// Enabled when the root term exists and is not an EmptyOperator. A query whose root is still
	/// the empty operator disables all six output commands.
	/// </summary>
	private bool OutputCustomCommand_CanExecute()
	{
		if (RootTermComponentViewModel.Term != null)
		{
			return RootTermComponentViewModel.Term.Type != QueryTermType.EmptyOperator;
		}
		return false;
	}

	private void OutputCustomCommand_Execute()
	{
		GenerateOutput(OutputType.Custom);
	}

	public GenericCommand OutputListCommand { get; private set; }

	private void OutputListCommand_Execute()
	{
		GenerateOutput(OutputType.List);
	}

	public GenericCommand OutputListWithCommentsCommand { get; private set; }

	private void OutputListWithCommentsCommand_Execute()
	{
		GenerateOutput(OutputType.ListWithComments);
	}

	public GenericCommand OutputFullContentCommand { get; private set; }

	private void OutputFullContentCommand_Execute()
	{
		GenerateOutput(OutputType.FullContent);
	}

	public GenericCommand OutputFullContentNoMetaCommand { get; private set; }

	private void OutputFullContentNoMetaCommand_Execute()
	{
		GenerateOutput(OutputType.FullContentNoMeta);
	}

	public GenericCommand OutputFullContentIncludeCommentsCommand { get; private set; }

	private void OutputFullContentIncludeCommentsCommand_Execute()
	{
		GenerateOutput(OutputType.FullContentWithComments);
	}

	/// <summary>
	/// Default does nothing; derived editors produce the actual output for each type.
	/// </summary>
	protected virtual void GenerateOutput(OutputType outputType)
	{
	}

	/// <summary>
	/// Asks the user for the settings of a list report on the quotations of
	/// <paramref name="termComponent"/> (within those of <paramref name="contextTerm"/> when one is
	/// given). Null when the user cancels.
	/// </summary>
	protected ReportGetSettingsServiceResult GetReportSettings(OutputType outputType, TermComponent<Quotation> termComponent = null, TermComponent<Quotation> contextTerm = null)
	{
		// A null termComponent gives an empty list. With a contextTerm the result is the
		// intersection, which also drops duplicates. For example, a term yielding q1, q2, q3
		// within a context yielding q2, q4 leaves only q2.
		IEnumerable<Quotation> quotations = termComponent?.Evaluate(QueryProcessor) ?? (IEnumerable<Quotation>)Array.Empty<Quotation>();
		if (contextTerm != null)
			quotations = quotations.Intersect(contextTerm.Evaluate(QueryProcessor));

		// The evaluated quotations become the filtered view of a SimpleEntityCollection for a
		// simple-list report, scoped by ResultItemsFilter and the project's global filter.
		var parameters = new ReportGetSettingsService.Parameters
		{
			UiService = UiService(),
			ReportableEntityCollection = new SimpleEntityCollection(quotations.Cast<Entity>().ToList(), ResultItemsFilter),
			ReportType = ReportType.SimpleList,
			GlobalFilter = FilterViewModel.CreateGlobalFilterModel(Session.Project),
		};
		return ReportGetSettingsService.Execute(Session, parameters).Result;
	}

	/// <summary>
	/// Each output command maps to one member. OutputFullContentIncludeCommentsCommand uses
	/// FullContentWithComments, and OutputCustomCommand uses Custom.
	/// </summary>
	protected enum OutputType
	{
		List = 0,
		ListWithComments = 1,
		FullContent = 2,
		FullContentWithComments = 3,
		FullContentNoMeta = 4,
		Custom = 5
	}
}
