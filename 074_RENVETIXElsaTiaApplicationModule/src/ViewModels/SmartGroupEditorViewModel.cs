/*
 * Edits the query term tree of a smart group and adds groups to it. The constructor builds the
 * root term view model from the holder's term. Each command is created with p => p.Selection, and
 * the SelectedArguments setter raises a Selection change whenever the argument set changes. Adding
 * arguments by command or by drag and drop takes the same path: the first selected node or drop
 * target is resolved through GetBestAppendTerm, then AddEntities checks an AppendTermAfterAction
 * and runs it inside a work unit. The operator commands insert a new operator or swap the operator
 * of the selected term.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using yWorks.Graph;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.BusinessModel.Terms;
using RENVETIX.ElsaTia.Model.BusinessModel;
using yWorks.Algorithms;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Core.Common;
using System.Windows;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels
{
	/// <summary>
	/// GroupViewModel for Smart Groups. 
	/// It creates the ViewModels for the different Boxes
	/// and uses them to instantiate the Editor Surface. 
	/// </summary>
	public class SmartGroupEditorViewModel<TArgument, TResult>
		: ViewModel<TResult>, ISmartGroupEditorViewModel
		where TArgument : Group where TResult : ProjectLibraryObject
	{
		#region Fields
		/// <summary>
		/// Starts as null, so SelectedArguments returns null until it is first assigned;
		/// AddArgument_CanExecute guards for this case.
		/// </summary>
		private IReadOnlyCollection<TArgument> _SelectedArguments = null;
		protected object Selection { get; }
		public static readonly DependencyProperty ArgumentModelsProperty = DependencyProperty.Register(
			"ArgumentModels", typeof(System.Collections.ObjectModel.ObservableCollection<TArgument>), typeof(SmartGroupEditorViewModel<TArgument, TResult>), new PropertyMetadata(null));

		private QueryTermType _OperatorOfSelectedBoxlectedBox; 
		#endregion
		public IReadOnlyCollection<TArgument> SelectedArguments
		{
			get { return _SelectedArguments; }
			set
			{
				// The change test compares references before the null replacement. For example,
				// assigning null while the field is already null raises nothing and leaves it
				// null. Assigning null while it holds a list stores a fresh empty list and raises
				// both notifications. Assigning null again after that raises them again, because
				// the new empty list is not null.
				var changed = _SelectedArguments != value;
				_SelectedArguments = value;
				if (changed)
				{
					if (value == null)
					{
						_SelectedArguments = new List<TArgument>();
					}
					OnPropertyChanged(nameof(SelectedArguments));
					OnPropertyChanged(nameof(Selection));
				}
			}
		}

		#region Constructors
		/// <summary>
		/// The base constructor receives session and group before these contract checks run.
		/// QueryHolder is used here, so the base must already have set it up by the time the root
		/// term view model is built.
		/// </summary>
		public SmartGroupEditorViewModel(
			RENVETIX.ElsaTia.Model.Core.ProjectSession session,
			yWorks.Graph.IGraph graphInterface,
			Group group)
			: base(session, graphInterface, group)
		{
			Contract.RequiresNotNull(group, nameof(group));
			Contract.RequiresNotNull(session, nameof(session));
			RootTermComponentViewModel = TermComponentViewModelFactory<TResult>.CreateViewModel(QueryHolder.GetTerm(), this);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Backed by ArgumentModelsProperty, whose metadata default is null. The getter casts the
		/// stored value back to the observable collection type.
		/// </summary>
		public System.Collections.ObjectModel.ObservableCollection<TArgument> ArgumentModels
		{
			get { return (System.Collections.ObjectModel.ObservableCollection<TArgument>)GetValue(ArgumentModelsProperty); }
			set { SetValue(ArgumentModelsProperty, value); }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Forces the FilteredResults to be updated immediately.
		/// </summary>
		public void UpdateResultsWorker()
		{
			// Calls UpdateResultList right away instead of waiting for any deferred update.
			UpdateResultList();
		}
        #endregion

        #region Methods
        /// <summary>
        /// Left empty, so a call to the base hook that updates filtered root results does nothing
        /// in this editor.
        /// </summary>
        protected override void UpdateFilteredRootResults()
        {            
        }

        #region Undo
        /// <summary>
        /// Used for the Undo title of any ComplementCommand. 
        /// Since the term is a member of all group types, SmartGroups and Groups have 
        /// to differentiate this value.
        /// </summary>
        public override RENVETIX.ElsaTia.Common.UiString ComplementCommandUndoTitle
			=> RENVETIX.ElsaTia.I18N.UiStrings.SmartGroupEditorViewModel__Add_NOT_Operator_to_Smart_Group_Query.UiString();

		#endregion
		#endregion

		#region COMMANDS
		/// <summary>
		/// Base commands are created first, then each command here. Every one is bound to the
		/// Selection property for re-evaluation.
		/// </summary>
		protected override void CreateCommands()
        {
            base.CreateCommands();
            AddArgumentCommand = this.CreatePropertyObserverCommand(AddArgument_CanExecute, AddArgument_Execute, p => p.Selection);
			UnionCommand = this.CreatePropertyObserverCommand(Union_CanExecute, Union_Execute, p => p.Selection);
			IntersectionCommand = this.CreatePropertyObserverCommand(Intersection_CanExecute, Intersection_Execute, p => p.Selection);
			SymmetricalDifferenceCommand = this.CreatePropertyObserverCommand(SymmetricalDifference_CanExecute, SymmetricalDifference_Execute, p => p.Selection);
			DifferenceCommand = this.CreatePropertyObserverCommand(Difference_CanExecute, Difference_Execute, p => p.Selection);

			//Commands to change the Operator of a operator Term(Union, Intersection or SymmDifference)
			ChangeToUnionCommand = this.CreatePropertyObserverCommand(ChangeToUnionCommand_CanExecute, ChangeToUnionCommand_Execute, p => p.Selection);
			ChangeToIntersectionCommand = this.CreatePropertyObserverCommand(ChangeToIntersectionCommand_CanExecute, ChangeToIntersectionCommand_Execute, p => p.Selection);
			ChangeToSymmDifferenceCommand = this.CreatePropertyObserverCommand(ChangeToSymmDifferenceCommand_CanExecute, ChangeToSymmDifferenceCommand_Execute, p => p.Selection);
		}

		public PropertyObserverCommand ChangeToUnionCommand { get; set; }
		private void ChangeToUnionCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
			=> ChangeSelectedTermOperator<RENVETIX.ElsaTia.Model.Query.UnionOperator<TResult>>();

		private void ChangeToUnionCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs canExecuteEventArgs)
		{
			var action = CreateChangeTermOperatorAction<RENVETIX.ElsaTia.Model.Query.UnionOperator<TResult>>();
			// The swap is enabled only when an action could be built, its rules pass and it
			// reports no validation warnings. A warning alone therefore disables the command,
			// while AddArgument only checks rules.
			canExecuteEventArgs.CanExecute = action is not null && action.CheckRules() && !action.GetValidationWarnings().Any();
		}

		public PropertyObserverCommand ChangeToIntersectionCommand { get; set; }
		private void ChangeToIntersectionCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		=> ChangeSelectedTermOperator<RENVETIX.ElsaTia.Model.Query.IntersectionOperator<TResult>>();

		private void ChangeToIntersectionCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs canExecuteEventArgs)
		{
			var action = CreateChangeTermOperatorAction<RENVETIX.ElsaTia.Model.Query.IntersectionOperator<TResult>>();
			canExecuteEventArgs.CanExecute = action is not null && action.CheckRules() && !action.GetValidationWarnings().Any();
		}


		public PropertyObserverCommand ChangeToSymmDifferenceCommand { get; set; }
		private void ChangeToSymmDifferenceCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
			=> ChangeSelectedTermOperator<RENVETIX.ElsaTia.Model.Query.SymmetricDifferenceOperator<TResult>>();

		private void ChangeToSymmDifferenceCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs canExecuteEventArgs)
		{
			var action = CreateChangeTermOperatorAction<RENVETIX.ElsaTia.Model.Query.SymmetricDifferenceOperator<TResult>>();
			canExecuteEventArgs.CanExecute = action is not null && action.CheckRules() && !action.GetValidationWarnings().Any();
		}


		public PropertyObserverCommand AddArgumentCommand { get; private set; }

		/// <summary>
		/// CanExecute defaults to false and stays false if there are no selected arguments or no
		/// selected node. The first selected node's Tag is cast to the term view model. The append
		/// target then comes from GetBestAppendTerm, the same choice that AddArgument_Execute
		/// makes.
		/// </summary>
		private void AddArgument_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = false;
			if (SelectedArguments == null || SelectedArguments.Count == 0)
				return;
			var node = NodeSelection.FirstOrDefault();
			if (node == null)
				return;
			var targetViewModel = (TermComponentViewModel<TResult>)node.Tag;

			var appendTerm = GetBestAppendTerm(targetViewModel.Term);
			var action = new AppendTermAfterAction<TResult>(Session, Entity, appendTerm, SelectedArguments);
			e.CanExecute = action.CheckRules();
		}
		/// <summary>
		/// SelectedArguments is not checked again here. Execute relies on the CanExecute result
		/// computed for the same selection.
		/// </summary>
		private void AddArgument_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			var node = NodeSelection.FirstOrDefault();
			if (node == null)
				return;
			var targetViewModel = (TermComponentViewModel<TResult>)node.Tag;

			var appendTerm = GetBestAppendTerm(targetViewModel.Term);
			var entititiesToBeAppended = SelectedArguments;
			AddEntities(entititiesToBeAppended, appendTerm);
		}

		/// <summary>
		/// If the rules fail, only a recursion error produces a message, and any other failure
		/// returns silently. The wording depends on the count: three groups get the plural title
		/// and message, while one group, or zero, gets the singular.
		/// </summary>
		private void AddEntities(IEnumerable<TArgument> entities, TermComponent<TResult> term)
        {
			var action = new AppendTermAfterAction<TResult>(Session, Entity, term, entities);
			if (!action.CheckRules())
            {
				HandleRecursionValidationError(action);
				return;
            }

			var wuTitle = entities.Count() > 1 
				? UiStrings.SmartGroupEditorViewModel__Add_Groups_to_Smart_Group_Term.UiString() 
				: UiStrings.SmartGroupEditorViewModel__Add_Group_to_Smart_Group_Query.UiString();

			var succMsg = entities.Count() > 1
				? UiStrings.SmartGroupEditorViewModel__Groups_Added.UiString()
				: UiStrings.Global__Group_Added.UiString();

			// The action runs inside the work unit callback, and the callback reports the Addapted
			// outcome once it completes.
			UiService.Invoke().ExecuteWork(false, wuTitle, succMsg, (wu) => { action.Execute(wu); return WorkUnit.WorkOutcome.Addapted; });
		}
		public PropertyObserverCommand IntersectionCommand { get; private set; }
		private void Intersection_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs canExecuteEventArgs)
		{
			// Enabled only when exactly one node is selected. Zero or several nodes disable it,
			// and Execute still guards against a missing node.
			if (NodeSelection.Count == 1)
			{
				canExecuteEventArgs.CanExecute = true;
				return;
			}
			canExecuteEventArgs.CanExecute = false;
		}
		private void Intersection_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			var node = NodeSelection.FirstOrDefault();
			if (node == null)
				return;
			AddOperator<RENVETIX.ElsaTia.Model.Query.IntersectionOperator<TResult>>(UiStrings.SmartGroupEditorViewModel__Add_AND_Operator_to_Smart_Group_Query.UiString());
		}

		public PropertyObserverCommand UnionCommand { get; private set; }
		/// <summary>
		/// Same single-node rule as the intersection command, written as one expression.
		/// </summary>
		private void Union_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs canExecuteEventArgs)
			=> canExecuteEventArgs.CanExecute = (NodeSelection.Count == 1);

		private void Union_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			var node = NodeSelection.FirstOrDefault();
			if (node == null)
				return;
			AddOperator<RENVETIX.ElsaTia.Model.Query.UnionOperator<TResult>>(UiStrings.SmartGroupEditorViewModel__Add_OR_Operator_to_Smart_Group_Query.UiString());
		}

		public PropertyObserverCommand SymmetricalDifferenceCommand { get; private set; }
		private void SymmetricalDifference_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs canExecuteEventArgs)
			=> canExecuteEventArgs.CanExecute = (NodeSelection.Count == 1);

		private void SymmetricalDifference_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			var node = NodeSelection.FirstOrDefault();
			if (node == null)
				return;
			AddOperator<RENVETIX.ElsaTia.Model.Query.SymmetricDifferenceOperator<TResult>>(UiStrings.SmartGroupEditorViewModel__Add_ONE_OF_Operator_to_Smart_Group_Query.UiString());
		}

		public PropertyObserverCommand DifferenceCommand { get; private set; }
		private void Difference_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs canExecuteEventArgs)
		{
			// Always false, so the empty execute handler below is never reached through the
			// command.
			canExecuteEventArgs.CanExecute = false;
		}
		private void Difference_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
		}

		/// <summary>
		/// Raises a change only when the stored value actually differs.
		/// </summary>
		public QueryTermType OperatorOfSelectedBox
		{
			get => _OperatorOfSelectedBoxlectedBox;
			set
			{
				bool changed = _OperatorOfSelectedBoxlectedBox != value;
				_OperatorOfSelectedBoxlectedBox = value;
				if (changed)
					OnPropertyChanged(nameof(OperatorOfSelectedBox));
			}
		}
		#endregion
		#region Drag Drop Group/Finds/MemoGroup into SmaryGroups
		/// <summary>
		/// All three drag-over overloads forward to OnTermComponentDrag, so empty, atom and
		/// operator boxes accept drags under the same rule.
		/// </summary>
		internal override void OnTermComponentDragOver(EmptyTermViewModel<TResult> targetViewModel, System.Windows.DragEventArgs e)
		{
			OnTermComponentDrag(targetViewModel, e);
		}
		internal override void OnTermComponentDragOver(AtomViewModel<TResult> targetViewModel, System.Windows.DragEventArgs e)
		{
			OnTermComponentDrag(targetViewModel, e);
		}
		internal override void OnTermComponentDragOver(TermViewModel<TResult> targetViewModel, System.Windows.DragEventArgs e)
		{
			OnTermComponentDrag(targetViewModel, e);
		}

		/// <summary>
		/// All three drop overloads pass only the wrapped term on, so the view model type does not
		/// affect where items are appended.
		/// </summary>
		internal override void OnTermComponentDrop(EmptyTermViewModel<TResult> targetViewModel, System.Windows.DragEventArgs e)
		{
			OnTermComponentDrop(targetViewModel.Term, e);
		}
		internal override void OnTermComponentDrop(AtomViewModel<TResult> targetViewModel, System.Windows.DragEventArgs e)
		{
			OnTermComponentDrop(targetViewModel.Term, e);
		}
		internal override void OnTermComponentDrop(TermViewModel<TResult> targetViewModel, System.Windows.DragEventArgs e)
		{
			OnTermComponentDrop(targetViewModel.Term, e);
		}

		/// <summary>
		/// The Copy effect is masked with AllowedEffects. If the drag source does not allow Copy,
		/// the effect becomes None even though the event is marked handled. When the check fails,
		/// the effects and Handled are left untouched.
		/// </summary>
		protected void OnTermComponentDrag(TermComponentViewModel<TResult> targetViewModel, System.Windows.DragEventArgs e)
        {
            TermComponent<TResult> appendTerm = GetBestAppendTerm(targetViewModel.Term);

            if (CheckDropOnTermComponent(appendTerm, e)) {
                e.Effects = e.AllowedEffects & System.Windows.DragDropEffects.Copy;
                e.Handled = true;
            }
        }

        /// <summary>
        /// The target is resolved again, and the dragged entities are read and checked twice: once
        /// inside CheckDropOnTermComponent and once here. Handled is set before AddEntities, so the
        /// drop counts as handled even if AddEntities later rejects the action.
        /// </summary>
        protected void OnTermComponentDrop(TermComponent<TResult> term, System.Windows.DragEventArgs e)
        {
            TermComponent<TResult> appendTerm = GetBestAppendTerm(term);

            if (!CheckDropOnTermComponent(appendTerm, e))
                return;

            TArgument[] entities = GetEntititiesFromDragData<TArgument>(e.Data);
            if (entities.Any() && CheckAddEntitesOnDrop(entities, appendTerm)) {
                e.Handled = true;
                AddEntities(entities, appendTerm);
            }
        }
        /// <summary>
        /// Extracts the dragged entities of the argument type and reports whether they may be
        /// appended to the given term.
        /// </summary>
        private bool CheckDropOnTermComponent(TermComponent<TResult> term, System.Windows.DragEventArgs e)
        {
            TArgument[] entities = GetEntititiesFromDragData<TArgument>(e.Data);
            return CheckAddEntitesOnDrop(entities, term);
        }
		#endregion

		/// <summary>
		/// Inspects the action's validation errors and shows the circular-insertion message only
		/// when at least one of them is a TermRecursionError.
		/// </summary>
		private void HandleRecursionValidationError(ModifyTermAction<TResult> action)
        {
			var errs = action.GetValidationErrors();
			bool isRecursionErr = errs.Any(v => v is TermRecursionError);
			if(isRecursionErr)
            {
				UiService.Invoke().Inform(
					UiStrings.Global__Inserting_the_selected_group_would_result_in_a_circular.UiString(),
					UiStrings.Global__Invalid_Operation.UiString());
            }
        }
	}
}
