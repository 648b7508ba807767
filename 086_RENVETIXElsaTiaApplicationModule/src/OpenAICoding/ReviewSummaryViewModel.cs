/*
 * Shows the summary memos from Configuration.SummaryMemos as a bindable list and keeps that list
 * in step with the project's memo collection. SetData fills MemoModels once, selects the first
 * memo and subscribes to project memo changes. RefreshMemoLists then re-syncs the list on the
 * dispatcher thread. Each write to MemosCount rebuilds the localized count text. The Done, Delete
 * and Rename commands close the page or pass the current selection to CommonCommands.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding
{

    // ReSharper disable once RedundantExtendsListEntry
    [SuppressMessage ( "ReSharper", "BadParensLineBreaks" )]
    [SuppressMessage ( "ReSharper", "InconsistentNaming" )]
    public class ReviewSummaryViewModel : OpenAIBasePageViewModel
    {
        #region Properties

        /// <summary>
        /// Runs at the end of SetData, after MemoModels and the selection exist, so any bindings it
        /// sets up can use them; it may be left null.
        /// </summary>
        public Action SetInputBindings { get; set; }

        /// <summary>
        /// Set only after SetData finishes, so the project subscription and the list fill happen
        /// once per instance.
        /// </summary>
        private bool IsDataSet { get; set; }

        private int _MemosCount;
        public int MemosCount
        {
            get => _MemosCount;
            // Picks the text from the value: 1 gives the singular message, 3 gives the plural
            // message formatted with 3, and 0 or a negative count gives UiString.Null; both the
            // count and the text are then announced.
            set
            {
                _MemosCount = value;
                if ( value == 1 )
                {
                    MemosCountText = UiStrings.ReviewSummaryViewModel__1_summary_memo_has_been_created_and_linked_to.UiString ();
                }
                else if ( value > 0 )
                {
                    MemosCountText = string.Format ( (string) UiStrings.ReviewSummary__〳0〵_summary_memos_have_been_created_and_linked_to.UiString (), value ).UiString ();
                }
                else
                {
                    MemosCountText = UiString.Null;
                }

                OnPropertyChanged ( nameof ( MemosCount ) );
                OnPropertyChanged ( nameof ( MemosCountText ) );
            }
        }

        private UiString _MemosCountText;
        public UiString MemosCountText
        {
            get => _MemosCountText;
            set
            {
                _MemosCountText = value;
                OnPropertyChanged ( nameof ( MemosCountText ) );
            }
        }

        #region MemoModels
        /// <summary>
        /// List of summary memos that will be displayed in this page.
        /// </summary>
        public static readonly DependencyProperty MemoModelsProperty = DependencyProperty.Register ( 
            nameof ( MemoModels ),
            typeof ( ObservableCollection<Memo> ),
            typeof ( ReviewSummaryViewModel ),
            new PropertyMetadata ( default(ObservableCollection<Memo>) ) );
        #endregion


        #region SelectedMemoViewModels
        /// <summary>
        /// The default is an empty array rather than null, so the command checks see no selection
        /// until SetData or the view assigns one.
        /// </summary>
        public static DependencyProperty SelectedMemoViewModelsProperty = DependencyProperty.Register (
            nameof ( SelectedMemoViewModels ),
            typeof ( IReadOnlyList<Memo> ),
            typeof ( ReviewSummaryViewModel ),
            new PropertyMetadata ( new Memo[0] ) );
        #endregion

        public ObservableCollection<Memo> MemoModels
        {
            get => (ObservableCollection<Memo>) GetValue ( MemoModelsProperty );
            set => SetValue ( MemoModelsProperty, value );
        }

        public IReadOnlyList<Memo> SelectedMemoViewModels
        {
            get => (IReadOnlyList<Memo>) GetValue ( SelectedMemoViewModelsProperty );
            set => SetValue ( SelectedMemoViewModelsProperty, value );
        }
        #endregion

        public ReviewSummaryViewModel ( OpenAIToolConfiguration configuration ) : base ( configuration )
        {
            CreateCommands ();
        }

        /// <summary>
        /// Later calls return at once; the first call copies Configuration.SummaryMemos into a new
        /// collection and, when it is not empty, selects the first memo.
        /// </summary>
        public void SetData ()
        {
            if ( IsDataSet )
            {
                return;
            }

            // The subscription comes before MemoModels is filled; the handler works on MemoModels,
            // which this method assigns just below.
            ProjectUiSession.Project.Memos.CollectionChanged += Memos_CollectionChanged;

            MemoModels = new ObservableCollection<Memo> ();
            foreach ( var memo in Configuration.SummaryMemos )
            {
                MemoModels.Add ( memo );
            }
            MemosCount = MemoModels.Count ();
            if ( MemosCount > 0 )
            {
                // With no memos the selection is left as it was, which is the empty default unless
                // the view changed it.
                SelectedMemoViewModels = new List<Memo> () { (Memo?) MemoModels.FirstOrDefault () };
            }

            SetInputBindings?.Invoke ();
            IsDataSet = true;
        }

        /// <summary>
        /// The project's collection may change on another thread, but MemoModels is a dependency
        /// property bound to this object's dispatcher; on the UI thread the refresh runs at once,
        /// otherwise it is queued there.
        /// </summary>
        private void Memos_CollectionChanged ( object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e )
        {
            if ( Dispatcher.CheckAccess () )
            {
                RefreshMemoLists ();
                return;
            }

            this.Dispatcher.InvokeAsync ( () =>
            {
                RefreshMemoLists ();
            }, System.Windows.Threading.DispatcherPriority.Normal );
        }

        /// <summary>
        /// Re-syncs in two passes: drop shown memos that are gone from the project, then add
        /// project memos that are in SummaryMemos but not yet shown. Example: shown {A,B}, project
        /// {B,C}, SummaryMemos {A,B,C} gives {B,C} and a count of 2; a project memo outside
        /// SummaryMemos is never added.
        /// </summary>
        private void RefreshMemoLists ()
        {
            var projectMemos = new HashSet<Memo> ( ProjectUiSession.Project.Memos );
            // find all memos that are no longer in the project.
            foreach ( var rtm in MemoModels.Where ( rtm => !projectMemos.Contains ( rtm ) ).ToList () )
            {
                // The ToList above takes a snapshot, so removing items here does not change the
                // sequence being enumerated.
                MemoModels.Remove ( rtm );
            }

            var newtMemos = new List<Memo> ();
            foreach ( var Memo in projectMemos )
            {
                if (MemoModels.FirstOrDefault (rtm => rtm == Memo) == null
                    && Configuration.SummaryMemos.Any ( t => t == Memo ) )
                {
                    newtMemos.Add ( Memo );
                }
            }

            foreach ( var rtm in newtMemos )
            {
                MemoModels.Add ( rtm );
            }

            // Setting the count also regenerates MemosCountText.
            MemosCount = MemoModels.Count ();
        }


        #region Commands

        private void CreateCommands ()
        {
            DoneCommand = new GenericCommand ( DoneCommand_Execute );
            DeleteKeyBindingCommand = new GenericCommand ( DeleteKeyBindingCommand_CanExecute, DeleteKeyBindingCommand_Execute );
            RenameKeyBindingCommand = new GenericCommand ( RenameKeyBindingCommand_CanExecute, RenameKeyBindingCommand_Execute );
        }

        #region DoneCommand

        public static readonly DependencyProperty DoneCommandProperty = DependencyProperty.Register (
            nameof ( DoneCommand ),
            typeof ( GenericCommand ),
            typeof ( ReviewSummaryViewModel ),
            new PropertyMetadata ( default ( GenericCommand ) ) );

#pragma warning disable CS0108, CS0114
        public GenericCommand DoneCommand
#pragma warning restore CS0108, CS0114
        {
            get => (GenericCommand) GetValue ( DoneCommandProperty );
            set => SetValue ( DoneCommandProperty, value );
        }
        #endregion

        /// <summary>
        /// CloseTriggered comes from the base page view model.
        /// </summary>
        private void DoneCommand_Execute ()
        {
            CloseTriggered ();
        }

        #region DeleteKeyBindingCommand

        public GenericCommand DeleteKeyBindingCommand { get; private set; }

        /// <summary>
        /// Enabled only when something is selected and CommonCommands returns a delete info object
        /// whose IsValid() is true.
        /// </summary>
        private bool DeleteKeyBindingCommand_CanExecute ()
        {
            return SelectedMemoViewModels?.Any () == true
                   && CommonCommands.GetDeleteExecuteWorkInfo ( ProjectUiSession, SelectedMemoViewModels?.Cast<Entity> ().ToList (), false ) is { } info
                   && info.IsValid ();
        }

        /// <summary>
        /// The selection is checked again because the command can run without a fresh CanExecute
        /// check; if the deletion removes memos from the project, Memos_CollectionChanged drops
        /// them from MemoModels.
        /// </summary>
        private void DeleteKeyBindingCommand_Execute ()
        {
            if ( SelectedMemoViewModels?.Any () == true )
            {
                CommonCommands.DeleteEntities ( ProjectUiSession, UiService, SelectedMemoViewModels?.Cast<Entity> ().ToList () );
            }
        }
        #endregion

        #region RenameKeyBindingCommand

        public GenericCommand RenameKeyBindingCommand { get; private set; }

        /// <summary>
        /// Renaming needs exactly one selected memo, so a null, empty or multiple selection
        /// disables it.
        /// </summary>
        private bool RenameKeyBindingCommand_CanExecute ()
        {

            var selectedList = SelectedMemoViewModels;
            if ( selectedList == null )
            {
                return false;
            }

            return selectedList.Count () == 1;
        }

        private void RenameKeyBindingCommand_Execute ()
        {

            // Takes the first selected memo as an Entity and does nothing when the selection is
            // empty.
            if ( SelectedMemoViewModels?.FirstOrDefault () is Entity entity )
            {
                CommonCommands.RenameEntity ( ProjectUiSession, UiService, entity );
            }
        }
        #endregion
        #endregion
    }
}
