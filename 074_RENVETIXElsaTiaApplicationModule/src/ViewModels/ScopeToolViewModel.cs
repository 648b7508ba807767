/*
 * Backs a scope query editor that appends documents or document groups as arguments to the query
 * term at the selected node, and shows the matching quotations. The constructor creates a query
 * tag in a work unit and passes it to the base class. It then copies the project's document and
 * group collections into observable lists and subscribes to the project's change events. Changes
 * arrive on any thread, are moved to the dispatcher, and are applied as set differences so bound
 * lists are edited rather than rebuilt. Dispose detaches the handlers and deletes the tag, and
 * like creation this leaves the library's change flag as it found it.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Collections;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Terms;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Standard;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using yWorks.Graph;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels
{
    /// <summary>
    /// Query tool whose arguments are documents and document groups and whose results are
    /// quotations; Dispose casts Entity back to Tag to delete it.
    /// </summary>
    public class ScopeToolViewModel : QueryToolViewModelBase
    {
        // fields
        private IReadOnlyCollection<DocumentGroup> _SelectedDocumentGroups;
        /// <summary>
        /// Assigned by the view; null until something is selected, and CheckAddingDocumentArguments
        /// treats null the same as an empty selection.
        /// </summary>
        private IReadOnlyCollection<Document> _SelectedDocuments;
        /// <summary>
        /// Makes Dispose idempotent, so the handlers are detached and the tag deleted at most once.
        /// </summary>
        private bool disposedValue;

        // construction
        public ScopeToolViewModel(ProjectSession session, IGraph graphInterface)
            : base(session, graphInterface, CreateScopeToolTag(session))
        {
            // Snapshots of the project's lists; after this the collection-changed handlers keep
            // them in step by adding and removing items.
            DocumentGroups = new ObservableCollection<DocumentGroup>(session.Project.DocumentGroups);
            Documents = new ObservableCollection<Document>(session.Project.Documents);

            // These handlers are detached in Dispose, so the project does not keep this view model
            // reachable after it is disposed.
            Project.DocumentGroups.CollectionChanged += DocumentGroups_CollectionChanged;
            Project.Documents.CollectionChanged += Documents_CollectionChanged;
                        
            // Runs after the base constructor, so Session is available here to read the project's
            // global document and quotation filters.
            InitalizeFilters();
        }

        /// <summary>
        /// Runs before the base constructor because its result is a base-constructor argument, so
        /// it can only use the session parameter and no instance members. The work-unit callback
        /// writes the created tag into the captured local, which is then returned.
        /// </summary>
        private static Tag CreateScopeToolTag(ProjectSession session)
        {
            Tag queryTag = null;
            // Captured before the work so that creating the tag does not on its own make a clean
            // library look modified.
            var hadChanges = session.CurrentLibrary.HadChanges;
            session.ApplicationSession.ExecuteWork(wu =>
            {
                var queryToolTagAction = new CreateQueryToolTagAction(session);
                queryTag = queryToolTagAction.Execute(wu);
            });

            // Query Tag Creation is an Application action and does not permit undo
            if (!hadChanges)
            {
                // Reset only when the library was clean beforehand; if it already had changes,
                // clearing the flag would also hide the user's earlier edits.
                session.CurrentLibrary.ResetHadChanges();
            }

            return queryTag;
        }

        /// <summary>
        /// Counterpart of CreateScopeToolTag, called from Dispose, with the same capture-and-reset
        /// of the library's change flag around the work unit.
        /// </summary>
        private static void DeleteQueryToolTag(ProjectSession session, Tag tag)
        {
            var hadChanges = session.CurrentLibrary.HadChanges;
            session.ApplicationSession.ExecuteWork(wu =>
            {
                // Only the action's effect inside the work unit matters; its return value is
                // discarded.
                _ = new DeleteQueryToolTagAction(session, tag).Execute(wu);
            });
            // Query Tag Deletion is an Application action and does not permit undo
            if (!hadChanges)
            {
                session.CurrentLibrary.ResetHadChanges();
            }
        }

        // properties
        public ObservableCollection<DocumentGroup> DocumentGroups { get; set; }
        public ObservableCollection<Document> Documents { get; set; }
        public FilterViewModel DocumentFilterViewModel { get; private set; }
        public FilterViewModel QuotationFilterViewModel { get; private set; }
        /// <summary>
        /// Must be assigned before GenerateOutput runs, because that method calls into it directly.
        /// </summary>
        public IUserInterfaceAbstraction UserInterfaceAbstraction { get; set; }        

        /// <summary>
        /// Hands the quotation filter to the base class, the same filter that
        /// UpdateFilteredRootResults applies.
        /// </summary>
        protected override FilterViewModel ResultItemsFilter
        {
            get { return QuotationFilterViewModel; }
        }

        // methods
        private void InitalizeFilters()
        {
            DocumentFilterViewModel = new FilterViewModel();
            // The document filter gets a name search criterion first and then the project's global
            // document criteria; the quotation filter gets only the project's global quotation
            // criteria.
            DocumentFilterViewModel.Criteria.Add(new EntityNameCriterion(UiStrings.Global__Search_Documents.UiString()));
            DocumentFilterViewModel.AddGlobalFilterCriteria(Session.Project.DocumentFilter, null);

            QuotationFilterViewModel = new FilterViewModel();
            QuotationFilterViewModel.AddGlobalFilterCriteria(Session.Project.QuotationFilter, null);
        }

        /// <summary>
        /// Evaluates the query from the root term, turns it into a list and, if the quotation
        /// filter yields a predicate for Quotation, keeps only matching items with List.FindAll. A
        /// null predicate means no filtering: five evaluated quotations with no active criteria all
        /// appear. FilteredRootResults gets a new collection each time instead of being edited in
        /// place.
        /// </summary>
        protected override void UpdateFilteredRootResults()
        {

            var predicate = QuotationFilterViewModel.GetPredicateForType(typeof(Quotation));
            var results = RootTermComponentViewModel.EvaluateQuery().ToList();
            if (predicate != null)
            {
                results = results.FindAll(predicate);
            }
            FilteredRootResults = new ObservableCollection<Quotation>(results);
        }

        /// <summary>
        /// The event args are ignored because the update recomputes the whole difference from the
        /// project. If several events queue several updates, the first one to run brings the copy
        /// in line and the later ones find empty differences.
        /// </summary>
        private void Documents_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // collection may be changed by thread other than UI thread which will result in exception
            if (Dispatcher.CheckAccess())
            {
                UpdateDocumentCollection();
            }
            else
            {
                Dispatcher.InvokeAsync(() =>
                {
                    UpdateDocumentCollection();
                });
            }
        }

        private void DocumentGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // collection may be changed by thread other than UI thread which will result in exception
            if (Dispatcher.CheckAccess())
            {
                UpdateDocumentGroupCollection();
            }
            else
            {
                Dispatcher.InvokeAsync(() =>
                {
                    UpdateDocumentGroupCollection();
                });
            }
        }

        /// <summary>
        /// Hash sets compare the two lists by element, ignoring order. Example: the view holds {A,
        /// B} and the project holds {B, C}, so removeItems is {A} and addItems is {C}, and B stays
        /// in place. Except is deferred, but it enumerates the hash-set snapshots, not
        /// DocumentGroups, so RemoveRange and AddRange can change the observable collection while
        /// the differences are read.
        /// </summary>
        private void UpdateDocumentGroupCollection()
        {
            // get old and new collections
            var newCollection = new HashSet<DocumentGroup>(Project.DocumentGroups);
            var oldCollection = new HashSet<DocumentGroup>(DocumentGroups);

            // calculate differences
            var removeItems = oldCollection.Except(newCollection);
            var addItems = newCollection.Except(oldCollection);

            DocumentGroups.RemoveRange(removeItems);
            DocumentGroups.AddRange(addItems);
        }

        /// <summary>
        /// Same set-difference sync as UpdateDocumentGroupCollection, applied to documents.
        /// </summary>
        private void UpdateDocumentCollection()
        {
            // get old and new collections
            var newCollection = new HashSet<Document>(Project.Documents);
            var oldCollection = new HashSet<Document>(Documents);

            // calculate differences
            var removeItems = oldCollection.Except(newCollection);
            var addItems = newCollection.Except(oldCollection);

            Documents.RemoveRange(removeItems);
            Documents.AddRange(addItems);
        }

        public IReadOnlyCollection<DocumentGroup> SelectedDocumentGroups
        {
            get { return _SelectedDocumentGroups; }
            set
            {
                // The object cast makes this a reference comparison: a new collection holding the
                // same items still notifies, while reassigning the same instance does not.
                // Selection is raised as well because both add commands observe it to re-query
                // CanExecute.
                bool propertyChanged = (object)_SelectedDocumentGroups != value;
                _SelectedDocumentGroups = value;
                if (propertyChanged)
                {
                    OnPropertyChanged(nameof(SelectedDocumentGroups));
                    OnPropertyChanged(nameof(Selection));
                }
            }
        }

        public IReadOnlyCollection<Document> SelectedDocuments
        {
            get { return _SelectedDocuments; }
            set
            {
                // Same reference check and double notification as SelectedDocumentGroups.
                bool propertyChanged = (object)_SelectedDocuments != value;
                _SelectedDocuments = value;
                if (propertyChanged)
                {
                    OnPropertyChanged(nameof(SelectedDocuments));
                    OnPropertyChanged(nameof(Selection));
                }
            }
        }

        protected override void CreateCommands()
        {
            base.CreateCommands();

            // Both commands watch Selection, so either selected-collection setter makes them
            // re-evaluate CanExecute.
            AddDocumentGroupArgumentCommand = this.CreatePropertyObserverCommand(
                AddDocumentGroupArgument_CanExecute,
                AddDocumentGroupArgument_Execute,
                subject => subject.Selection);
            AddDocumentArgumentCommand = this.CreatePropertyObserverCommand(
                AddDocumentArgument_CanExecute,
                AddDocumentArgument_Execute,
                subject => subject.Selection);
        }

        public PropertyObserverCommand AddDocumentGroupArgumentCommand { get; private set; }

        private void AddDocumentGroupArgument_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            var arguments = SelectedDocumentGroups;
            e.CanExecute = CheckAddingDocumentGroupArguments(arguments);
        }

        /// <summary>
        /// Resolves the single selected or empty node, lets GetBestAppendTerm choose the term to
        /// append after, and runs all selected groups through one append action. If the action's
        /// rules fail, the user sees a message only for a term recursion error; any other failure
        /// returns silently without changing the query.
        /// </summary>
        private void AddDocumentGroupArgument_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var node = GetSingleSelectedOrEmptyNode();
            if (node == null)
            {
                return;
            }

            // The node's Tag must hold a quotation term view model; the cast throws if it holds
            // anything else.
            var termViewModel = (TermComponentViewModel<Quotation>)node.Tag;
            var bestAppendTerm = GetBestAppendTerm(termViewModel.Term);

            var arguments = SelectedDocumentGroups;
            var action = new AppendTermAfterAction<Quotation>(Session, Entity, bestAppendTerm, arguments);
            if (!action.CheckRules())
            {
                HandleTagGroupRecursionValidationError(action);

                return;
            }

            // More than one selected group picks the plural caption and description; a single
            // group uses the singular texts.
            var caption = (arguments.Count() > 1) ? UiStrings.ScopeToolViewModel__Add_Document_Groups_to_Query_Term_Scope.UiString() : UiStrings.Global__Add_Code_Group_to_Term.UiString();
            var desc = (arguments.Count() > 1) ? UiStrings.ScopeToolViewModel__Document_Groups_Added.UiString() : UiStrings.Global__Scope_Changed.UiString();

            // The callback reports Finished once the append has executed inside the work unit.
            UiService.Invoke().ExecuteWork(false, caption, desc, (wu) =>
            {
                action.Execute(wu);
                return WorkUnit.WorkOutcome.Finished;
            });
        }

        public PropertyObserverCommand AddDocumentArgumentCommand { get; private set; }

        private void AddDocumentArgument_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            var arguments = SelectedDocuments;
            e.CanExecute = CheckAddingDocumentArguments(arguments);
        }

        /// <summary>
        /// Same flow as AddDocumentGroupArgument_Execute, with the selected documents as the
        /// appended arguments.
        /// </summary>
        private void AddDocumentArgument_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var node = GetSingleSelectedOrEmptyNode();
            if (node == null)
            {
                return;
            }

            var termViewModel = (TermComponentViewModel<Quotation>)node.Tag;
            var bestAppendTerm = GetBestAppendTerm(termViewModel.Term);

            var arguments = SelectedDocuments;
            var action = new AppendTermAfterAction<Quotation>(Session, Entity, bestAppendTerm, arguments);
            if (!action.CheckRules())
            {
                // Handle term recursion
                HandleTagGroupRecursionValidationError(action);

                return;
            }

            var caption = (arguments.Count() > 1) ? UiStrings.Global__Add_Document_to_Query_Term_Scope.UiString() : UiStrings.Global__Add_Document_to_Query_Term_Scope.UiString();
            // The description is plural only when more than one document is selected.
            var desc = (arguments.Count() > 1) ? UiStrings.ScopeToolViewModel__Document_Added.UiString() : UiStrings.Global__Scope_Changed.UiString();

            UiService.Invoke().ExecuteWork(false, caption, desc, (wu) =>
            {
                action.Execute(wu);
                return WorkUnit.WorkOutcome.Finished;
            });
        }

        /// <summary>
        /// Returns false when no group is selected (null or empty) or no single node is selected,
        /// and otherwise defers to CheckAddingArguments. The caller passes SelectedDocumentGroups
        /// as the arguments, so both checks look at the same selection.
        /// </summary>
        private bool CheckAddingDocumentGroupArguments(IEnumerable<ProjectLibraryObject> arguments)
        {
            var node = GetSingleSelectedOrEmptyNode();
            if (SelectedDocumentGroups == null || SelectedDocumentGroups.Count == 0 || node == null)
            {
                return false;
            }

            return CheckAddingArguments(arguments);
        }

        /// <summary>
        /// Document counterpart of CheckAddingDocumentGroupArguments, with the same null, empty and
        /// missing-node checks.
        /// </summary>
        private bool CheckAddingDocumentArguments(IEnumerable<ProjectLibraryObject> arguments)
        {
            var node = GetSingleSelectedOrEmptyNode();
            if (SelectedDocuments == null || SelectedDocuments.Count == 0 || node == null)
            {
                return false;
            }

            return CheckAddingArguments(arguments);
        }

        /// <summary>
        /// Informs the user only when a TermRecursionError is among the action's validation errors;
        /// other errors produce no message.
        /// </summary>
        private void HandleTagGroupRecursionValidationError(ModifyTermAction<Quotation> action)
        {
            if ((action.GetValidationErrors().Any(v => v is TermRecursionError)))
            {
                UiService.Invoke().Inform(UiStrings.Global__Inserting_the_selected_code_group_would_result_in_a.UiString(), UiStrings.Global__Invalid_Operation.UiString());
            }
        }

        private void HandleTagRecursionValidationError(ModifyTermAction<Quotation> action)
        {
            if ((action.GetValidationErrors().Any(v => v is TermRecursionError)))
            {
                UiService.Invoke().Inform(UiStrings.Global__Inserting_the_selected_code_would_result_in_a_circular.UiString(), UiStrings.Global__Invalid_Operation.UiString());
            }
        }

        #region TermComponent Drag Drop
        /// <summary>
        /// Each drag-over override hands the shared generic handler Document as the entity type and
        /// DocumentGroup as the group type.
        /// </summary>
        internal override void OnTermComponentDragOver(EmptyTermViewModel<Quotation> targetViewModel, DragEventArgs e)
        {
            OnTermComponentDrag<Document, DocumentGroup>(targetViewModel, e);
        }

        internal override void OnTermComponentDragOver(AtomViewModel<Quotation> targetViewModel, DragEventArgs e)
        {
            OnTermComponentDrag<Document, DocumentGroup>(targetViewModel, e);
        }

        internal override void OnTermComponentDragOver(TermViewModel<Quotation> targetViewModel, DragEventArgs e)
        {
            OnTermComponentDrag<Document, DocumentGroup>(targetViewModel, e);
        }

        /// <summary>
        /// Drop overrides pass the target's term rather than its view model to the shared handler.
        /// </summary>
        internal override void OnTermComponentDrop(EmptyTermViewModel<Quotation> targetViewModel, DragEventArgs e)
        {
            OnTermComponentDrop<Document, DocumentGroup>(targetViewModel.Term, e);
        }

        internal override void OnTermComponentDrop(AtomViewModel<Quotation> targetViewModel, DragEventArgs e)
        {
            OnTermComponentDrop<Document, DocumentGroup>(targetViewModel.Term, e);
        }

        internal override void OnTermComponentDrop(TermViewModel<Quotation> targetViewModel, DragEventArgs e)
        {
            OnTermComponentDrop<Document, DocumentGroup>(targetViewModel.Term, e);
        }
        #endregion

        #region Work Unit Names
        protected override UiString GetAddEntitiesUndoString(int numberOfEntities) 
        {
            return numberOfEntities <= 1
                ? UiStrings.Global__Add_Document_to_Query_Term_Scope.UiString()
                : UiStrings.Global__Add_Document_to_Query_Term_Scope.UiString();
        }

        /// <summary>
        /// A count of 0 or 1 gives the generic scope-changed caption; a count of 3 gives the
        /// documents-added caption.
        /// </summary>
        protected override UiString GetAddEntitiesCaptionString(int numberOfEntities)
        {
            return numberOfEntities <= 1
                ? UiStrings.Global__Scope_Changed.UiString()
                : UiStrings.ScopeToolViewModel__Document_Added.UiString();
        }

        /// <summary>
        /// For groups, 0 or 1 picks the singular undo text and two or more the plural one.
        /// </summary>
        protected override UiString GetAddGroupsUndoString(int numberOfEntities)
        {
            return numberOfEntities <= 1
                ? UiStrings.Global__Add_Code_Group_to_Term.UiString()
                : UiStrings.ScopeToolViewModel__Add_Document_Groups_to_Query_Term_Scope.UiString();
        }

        protected override UiString GetAddGroupsCaptionString(int numberOfEntities)
        {
            return numberOfEntities <= 1
                ? UiStrings.Global__Scope_Changed.UiString()
                : UiStrings.ScopeToolViewModel__Document_Groups_Added.UiString();
        }

        /// <summary>
        /// Managed cleanup runs only when disposing is true; the flag turns repeat calls into
        /// no-ops, including the base call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    Project.DocumentGroups.CollectionChanged -= DocumentGroups_CollectionChanged;
                    Project.Documents.CollectionChanged -= Documents_CollectionChanged;
                    // Deletes the query tag with the same clean-flag handling as its creation,
                    // after the handlers are gone, so no further project events reach this
                    // instance.
                    DeleteQueryToolTag(Session, (Tag)Entity);
                }

                disposedValue = true;
                base.Dispose(disposing);
            }
        }

        protected override void GenerateOutput(OutputType outputType)
        {
            // The term passed on is null when there is no root term view model.
            var termComponent = RootTermComponentViewModel?.Term;
            ApplicationModules.Common.Reports.ReportGetSettingsServiceResult reportSettings = GetReportSettings(outputType, termComponent: termComponent);
            UserInterfaceAbstraction.GenerateOutput(reportSettings);
        }
        #endregion
    }
}
