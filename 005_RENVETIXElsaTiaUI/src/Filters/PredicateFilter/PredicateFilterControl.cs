/*
 * Hosts the predicate filter editor in WPF. It exposes the appearance settings its template binds
 * to and routes the Add and Remove condition commands to the view model. It also settles the view
 * model's change notifications before they are raised. Setting ViewModel hands the view model
 * ScheduleChange as its scheduler, so a burst of edits restarts a 300 ms dispatcher timer and only
 * the last raise action runs once the rule is left alone. Each raised change then makes WPF ask
 * the commands again whether they can run.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    /// <summary>
    /// A user interface for specifying a PredicateClause tree
    /// </summary>
    public class PredicateFilterControl : Control
    {
        /// <summary>The list of possible operators (useful for bindings)</summary>
        public static IReadOnlyList<PredicateOperator> AllOperators { get; } = new[]
        {
            PredicateOperator.Unset, PredicateOperator.Or, PredicateOperator.And, PredicateOperator.ExactlyOne, PredicateOperator.Not,
        };

        /// <summary>The kinds of condition which can be added (useful for bindings)</summary>
        public static IReadOnlyList<PredicateOperator> ConditionKinds { get; } = new[]
        {
            PredicateOperator.Or, PredicateOperator.And, PredicateOperator.ExactlyOne, PredicateOperator.Not,
        };

        // How long the rule has to be left alone before a parked change is raised
        private static readonly System.TimeSpan SettlingDelay = System.TimeSpan.FromMilliseconds(300);
        /// <summary>
        /// Created on the first scheduled change and reused after that, so there is only one Tick
        /// handler.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer _settlingTimer;
        /// <summary>
        /// Holds the view model's raise action until the timer fires; only the latest one is kept.
        /// </summary>
        private System.Action _pendingChange;

        /// <summary>The view model for this control</summary>
        public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register("ViewModel",
                                                                                                   typeof(PredicateFilterViewModel), typeof(PredicateFilterControl),
                                                                                                   new PropertyMetadata(null, OnViewModelChanged));

        /// <summary>The wildcard pattern for names/locations of entities to consider</summary>
        public static readonly DependencyProperty NamePatternProperty = DependencyProperty.Register("NamePattern",
                                                                                                    typeof(string), typeof(PredicateFilterControl),
                                                                                                    new PropertyMetadata(string.Empty));

        /// <summary>The title to be shown</summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title",
                                                                                              typeof(string), typeof(PredicateFilterControl),
                                                                                              new PropertyMetadata(string.Empty));

        /// <summary>The title to be shown when collapsed</summary>
        public static readonly DependencyProperty CollapsedTitleProperty = DependencyProperty.Register("CollapsedTitle",
                                                                                                       typeof(string), typeof(PredicateFilterControl),
                                                                                                       new PropertyMetadata(string.Empty));

        /// <summary>Whether or not to show the conditions themselves</summary>
        public static readonly DependencyProperty AreConditionsVisibleProperty = DependencyProperty.Register("AreConditionsVisible",
                                                                                                              typeof(bool), typeof(PredicateFilterControl),
                                                                                                              new PropertyMetadata(true));

        /// <summary>How far each level of nesting is indented</summary>
        public static readonly DependencyProperty IndentWidthProperty = DependencyProperty.Register("IndentWidth", typeof(double),
                                                                                                    typeof(PredicateFilterControl), new PropertyMetadata(20.0));

        /// <summary>
        /// Makes WPF look up the default style keyed by this type, which supplies the control's
        /// template.
        /// </summary>
        static PredicateFilterControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PredicateFilterControl),
                                                     new FrameworkPropertyMetadata(typeof(PredicateFilterControl)));
        }

        /// <summary>
        /// Constructs the control
        /// </summary>
        public PredicateFilterControl()
        {
            // The command parameter is the clause the command acts on; any other parameter becomes
            // null, which makes CanExecute false.
            CommandBindings.Add(new CommandBinding(AddConditionCommand, (sender, e) => AddCondition(e.Parameter as PredicateClause),
                                                   (sender, e) => e.CanExecute = CanAddCondition(e.Parameter as PredicateClause)));
            CommandBindings.Add(new CommandBinding(RemoveConditionCommand, (sender, e) => Remove(e.Parameter as PredicateClause),
                                                   (sender, e) => e.CanExecute = CanRemove(e.Parameter as PredicateClause)));
        }

        /// <summary>The view model for this view</summary>
        public PredicateFilterViewModel ViewModel
        {
            get { return (PredicateFilterViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        /// <summary>The wildcard pattern for names/locations of entities to consider</summary>
        public string NamePattern
        {
            get { return (string)GetValue(NamePatternProperty); }
            set { SetValue(NamePatternProperty, value); }
        }

        /// <summary>The title to be shown</summary>
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>The title to be shown when collapsed</summary>
        public string CollapsedTitle
        {
            get { return (string)GetValue(CollapsedTitleProperty); }
            set { SetValue(CollapsedTitleProperty, value); }
        }

        /// <summary>Whether or not to show the conditions themselves</summary>
        public bool AreConditionsVisible
        {
            get { return (bool)GetValue(AreConditionsVisibleProperty); }
            set { SetValue(AreConditionsVisibleProperty, value); }
        }

        /// <summary>How far each level of nesting is indented</summary>
        public double IndentWidth
        {
            get { return (double)GetValue(IndentWidthProperty); }
            set { SetValue(IndentWidthProperty, value); }
        }

        /// <summary>Commands which may be bound to UI elements</summary>
        public static RoutedCommand AddConditionCommand { get; } = new RoutedCommand(nameof(AddConditionCommand), typeof(PredicateFilterControl));
        public static RoutedCommand RemoveConditionCommand { get; } = new RoutedCommand(nameof(RemoveConditionCommand), typeof(PredicateFilterControl));

        /// <summary>
        /// Does nothing until a view model is set; the view model adds an empty test after the
        /// clause, or at the end of it when it is a group.
        /// </summary>
        internal void AddCondition(PredicateClause clause) => ViewModel?.AddCondition(clause);
        /// <summary>
        /// Follows the same placement as the view model's AddCondition, so the group asked is the
        /// one that would actually receive the new test.
        /// </summary>
        internal bool CanAddCondition(PredicateClause clause)
        {
            if (ViewModel == null || clause == null)
                return false;

            // A group receives the test itself; a test passes it to its parent. For example, a
            // test inside a Not group that already holds one child is refused, because Not is
            // capped at one child.
            PredicateGroupClause parent = clause as PredicateGroupClause ?? clause.Parent;
            // Comparing with true turns a missing parent into false.
            return parent?.CanAcceptMoreChildren == true;
        }

        internal void Remove(PredicateClause clause) => ViewModel?.Remove(clause);
        /// <summary>
        /// Only the root has no parent, so the root can never be removed.
        /// </summary>
        internal bool CanRemove(PredicateClause clause) => ViewModel != null && clause?.Parent != null;

        /// <summary>How an operator reads out</summary>
        internal static string CaptionOf(PredicateOperator @operator)
        {
            // The four chosen operators read out as localized sentences; any other value, such as
            // Unset, falls back to PredicateSentence.WordFor.
            switch (@operator)
            {
                case PredicateOperator.And:
                    return (string)((UiStrings.PredicateFilterControl__AND〳Colon〵_All_of_the_following_are_true〳Period〵)).UiString();
                case PredicateOperator.Or:
                    return (string)((UiStrings.PredicateFilterControl__OR〳Colon〵_Any_of_the_following_are_true〳Period〵)).UiString();
                case PredicateOperator.ExactlyOne:
                    return (string)((UiStrings.PredicateFilterControl__XOR〳Colon〵_Exactly_one_of_the_following_is_true〳Period〵)).UiString();
                case PredicateOperator.Not:
                    return (string)((UiStrings.PredicateFilterControl__NOT〳Colon〵_None_of_the_following_are_true〳Period〵)).UiString();
                default:
                    return PredicateSentence.WordFor(@operator);
            }
        }

        /// <summary>
        /// The old view model is fully detached before the new one is attached. A pending raise
        /// from the old rule must not fire once the control shows a different one.
        /// </summary>
        private static void OnViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PredicateFilterControl control = (PredicateFilterControl)d;

            if (e.OldValue is PredicateFilterViewModel oldViewModel)
            {
                // With no scheduler, the old view model raises its changes immediately rather than
                // through this control's timer.
                oldViewModel.SetScheduler(null);
                oldViewModel.Changed -= control.OnRuleChanged;
                // Drops any parked raise action, which would otherwise call back into the old view
                // model.
                control.CancelPendingChange();
            }

            if (e.NewValue is PredicateFilterViewModel newViewModel)
            {
                // From here on every change request from the view model goes through
                // ScheduleChange.
                newViewModel.SetScheduler(control.ScheduleChange);
                newViewModel.Changed += control.OnRuleChanged;
            }
        }

        // Parks the change until the rule has been left alone for a moment; each new request restarts the wait
        private void ScheduleChange(System.Action raise)
        {
            // Overwriting is enough. The view model's raise action reads its own pending-rebuild
            // flag, which was already combined across the earlier requests, so no structural
            // change is lost.
            _pendingChange = raise;

            if (_settlingTimer == null)
            {
                // The timer runs on this control's dispatcher at Background priority, so the raise
                // happens on the UI thread after more urgent work such as input and layout.
                _settlingTimer = new System.Windows.Threading.DispatcherTimer(System.Windows.Threading.DispatcherPriority.Background, Dispatcher)
                {
                    Interval = SettlingDelay,
                };
                _settlingTimer.Tick += OnSettled;
            }

            // Stopping and starting resets the interval. For example, changes at 0, 100 and 250 ms
            // produce a single raise at about 550 ms.
            _settlingTimer.Stop();
            _settlingTimer.Start();
        }

        private void OnSettled(object sender, System.EventArgs e)
        {
            // Without this stop the timer would keep firing every 300 ms.
            _settlingTimer.Stop();

            // The field is cleared before invoking, so a change requested while the raise runs
            // parks a new action instead of being wiped.
            System.Action raise = _pendingChange;
            _pendingChange = null;
            raise?.Invoke();
        }

        private void CancelPendingChange()
        {
            // The timer may not exist yet if no change was ever scheduled.
            _settlingTimer?.Stop();
            _pendingChange = null;
        }

        // Commands are asked again whether they can execute once the rule has changed
        private void OnRuleChanged(object sender, System.EventArgs e) => CommandManager.InvalidateRequerySuggested();
    }
}
