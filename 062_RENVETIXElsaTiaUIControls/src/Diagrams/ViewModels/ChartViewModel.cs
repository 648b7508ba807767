/*
 * Abstract base view model for bar-style charts: it holds the chart's titles, series and argument
 * list, and rebuilds them through a replaceable background calculation. CalculateDataSeries
 * disposes the previous DataSeriesCalculation, asks the subclass for a new one via NewCalculation,
 * runs it on a worker task, then copies Arguments, visible range and Series back in a continuation
 * and calls FinalizeCalculation and UpdateSelection. InstallFilter and ResetFilter change the
 * shared DiagramFilter and restart that pipeline. CalculateArgumentRange turns a pixel width into
 * the first and last visible argument, and DispatchOnDemand marshals work to
 * UserInterfaceDispatcher when one is set.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using System;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels
{
    abstract class ChartViewModel : ViewModel
    {
        /// <summary>
        /// Milliseconds a calculation may run before IsCalculationRunning is raised, so short
        /// recalculations never flash a busy indicator.
        /// </summary>
        public const int CalculationIndicationDelay = 500;

        /// <summary>
        /// The calculation whose results will be applied next; replaced and disposed (which cancels
        /// it) on every CalculateDataSeries call.
        /// </summary>
        protected DataSeriesCalculation CurrentCalculation;
        private Color _StripeColor;
        private string _SeriesTitle;
        private string _XAxisTitle;
        private bool _ShowXAxixTitle;
        private string _YAxisTitle;
        private bool _ShowTitle;
        private bool _ShowSeriesLegend;
        private string _Title;
        private DataPoint _SelectedItem;
        private string _FirstVisibleArgument;
        private string _LastVisibleArgument;
        private bool _IsCalculationRunning;
        private double _MaxDiagramWidth;
        /// <summary>
        /// Predicate handed to CalculateSeries on each recalculation; null means no filtering.
        /// </summary>
        protected Predicate<object> DiagramFilter;

        public ObservableCollection<DataSeries> Series { get; protected set; }
        public Dispatcher UserInterfaceDispatcher { get; set; }
        public Color StripeColor { get { return _StripeColor; } set { bool changed = _StripeColor != value; _StripeColor = value; if (changed) { OnPropertyChanged(nameof(StripeColor)); } } }
        public string SeriesTitle { get { return _SeriesTitle; } set { bool changed = _SeriesTitle != value; _SeriesTitle = value; if (changed) { OnPropertyChanged(nameof(SeriesTitle)); } } }
        /// <summary>
        /// Input is trimmed before it is stored, and a title that trims to empty also switches
        /// ShowXAxixTitle off.
        /// </summary>
        public string XAxisTitle { get { return _XAxisTitle; } set { bool changed = _XAxisTitle != value; _XAxisTitle = value.Trim(); if (changed) { if (_XAxisTitle.Length == 0) { ShowXAxixTitle = false; } OnPropertyChanged(nameof(XAxisTitle)); } } }
        public bool ShowXAxixTitle { get { return _ShowXAxixTitle; } set { bool changed = _ShowXAxixTitle != value; _ShowXAxixTitle = value; if (changed) { OnPropertyChanged(nameof(ShowXAxixTitle)); } } }
        public string YAxisTitle { get { return _YAxisTitle; } set { bool changed = _YAxisTitle != value; _YAxisTitle = value.Trim(); if (changed) { OnPropertyChanged(nameof(YAxisTitle)); } } }
        public bool ShowTitle { get { return _ShowTitle; } set { bool changed = _ShowTitle != value; _ShowTitle = value; if (changed) { OnPropertyChanged(nameof(ShowTitle)); } } }
        public bool ShowSeriesLegend { get { return _ShowSeriesLegend; } set { bool changed = _ShowSeriesLegend != value; _ShowSeriesLegend = value; if (changed) { OnPropertyChanged(nameof(ShowSeriesLegend)); } } }
        public string Title { get { return _Title; } set { bool changed = _Title != value; _Title = value; if (changed) { OnPropertyChanged(nameof(Title)); } } }

        public DataPoint SelectedItem 
        { 
            get { return _SelectedItem; } 
            set 
            {
                bool valueHasChanged = false;
                // Two DataCell instances for the same row and column entity count as the same
                // selection, so rebuilding cells after a recalculation does not re-run
                // UpdateSelection; the field is still replaced by the new instance.
                if (_SelectedItem is DataCell oldItem && value is DataCell newItem)
                {
                    valueHasChanged = oldItem.RowEntity != newItem.RowEntity || oldItem.ColumnEntity != newItem.ColumnEntity;
                }
                else
                {
                    valueHasChanged = _SelectedItem != value;
                }
                _SelectedItem = value;
                if (valueHasChanged)
                {
                    UpdateSelection();
                    OnPropertyChanged(nameof(SelectedItem));
                }
            } 
        }
        
        /// <summary>
        /// Both ends read Arguments, which is swapped wholesale after each calculation, and return
        /// null while it is empty.
        /// </summary>
        public string FirstArgument => Arguments.Count > 0 ? Arguments[0] : null;
        public string LastArgument => Arguments.Count > 0 ? Arguments[Arguments.Count-1] : null;
        public string FirstVisibleArgument { get { return _FirstVisibleArgument; } set { bool changed = _FirstVisibleArgument != value; _FirstVisibleArgument = value; if (changed) { OnPropertyChanged(nameof(FirstVisibleArgument)); } } }
        public string LastVisibleArgument { get { return _LastVisibleArgument; } set { bool changed = _LastVisibleArgument != value; _LastVisibleArgument = value; if (changed) { OnPropertyChanged(nameof(LastVisibleArgument)); } } }
        public bool IsCalculationRunning { get { return _IsCalculationRunning; } set { bool changed = _IsCalculationRunning != value; _IsCalculationRunning = value; if (changed) { OnPropertyChanged(nameof(IsCalculationRunning)); } } }

        public double MaxDiagramWidth
        {
            get { return _MaxDiagramWidth; }
            set { bool changed = _MaxDiagramWidth != value; _MaxDiagramWidth = value; if (changed) { OnPropertyChanged(nameof(MaxDiagramWidth)); } }
        }
        #region alle bisher verwendeten argumente (für die ArgumentChanged-Events der Diagram2D)
        internal List<string> Arguments { get; set; } = new List<string>();
        #endregion
        public ChartViewModel()
        {
            ShowXAxixTitle = false;

            StripeColor = Color.FromRgb(0xF6, 0xF7, 0xF9);
            Series = new ObservableCollection<DataSeries>();
            IsCalculationRunning = false;
            // Effectively unbounded until CalculateArgumentRange measures a width.
            MaxDiagramWidth = double.MaxValue;
        }
        /// <summary>
        /// Clearing the filter immediately starts a full recalculation over all data.
        /// </summary>
        public void ResetFilter()
        {
            DiagramFilter = null;
            CalculateDataSeries();
        }
        public void InstallFilter(Predicate<object> filter)
        {
            this.DiagramFilter = filter;
            CalculateDataSeries();
        }
        public virtual void BindEvents()
        { }
        public virtual void ReleaseEvents()
        { }

        /// <summary>
        /// With no dispatcher the action is dropped; on the UI thread it runs synchronously,
        /// otherwise it is queued without waiting.
        /// </summary>
        protected void DispatchOnDemand(Action action)
        {
            if (UserInterfaceDispatcher == null) return;
            if (UserInterfaceDispatcher.CheckAccess()) action();
            else UserInterfaceDispatcher.InvokeAsync(action);
        }

        /// <summary>
        /// Maps a viewport width to a range of stripes of stripeWith pixels. Example with 10
        /// arguments, width 300 and index 2: 300/60 gives 5 stripes, last index 2+5-1 = 6, so
        /// arguments 2 to 6 are visible.
        /// </summary>
        internal void CalculateArgumentRange(string firstArgument, double width, double stripeWith = 60)
        {
            // No arguments means no visible range; both ends are cleared.
            if (Arguments.Count < 1) 
            {
                FirstVisibleArgument = null;
                LastVisibleArgument = null;
                return;
            }
            firstArgument ??= FirstArgument;
            // A null argument falls back to the first one; a width below one pixel leaves the
            // current range untouched.
            if (firstArgument == null || width < 1) return;
            var firstIndex = Arguments.IndexOf(firstArgument);
            // An argument that is not in the list is treated as the start of the list.
            if (firstIndex < 0) firstIndex = 0;
            var visibleStripeCount = (int)(width / stripeWith);
            var lastIndex = MathExtensions.AtLeast(firstIndex + visibleStripeCount - 1, 0);
            MaxDiagramWidth = width;
            if (lastIndex < Arguments.Count)
            {
                FirstVisibleArgument = Arguments[firstIndex];
                LastVisibleArgument = Arguments[lastIndex];
            }
            else
            {
                // The range runs past the end. Example: 10 arguments, first index 8, 5 stripes
                // gives last index 12, so only the first visible argument moves back to index 7
                // and the last stays as it was.
                var aFullyFittingFirstIndex = firstIndex - 1;
                if (aFullyFittingFirstIndex >= 0) FirstVisibleArgument = Arguments[aFullyFittingFirstIndex];
                else
                {
                    // Starting at index 0 and still not filling the width, all arguments are shown
                    // and the width shrinks to fit them, e.g. 3 arguments at 60 pixels give 180.
                    FirstVisibleArgument = Arguments[0];
                    LastVisibleArgument = Arguments[^1];
                    MaxDiagramWidth = Arguments.Count * stripeWith; 
                }
            }
        }
        protected virtual void UpdateSelection()
        { }
        internal virtual void SetItemSelection(object item)
        { }

        /// <summary>
        /// Subclasses return the calculation to run; returning null makes CalculateDataSeries stop
        /// after cancelling the old one.
        /// </summary>
        protected virtual DataSeriesCalculation NewCalculation() => null;

        internal void CalculateDataSeries()
        {
            CurrentCalculation?.Dispose(); // Cancel possibly running calculation
            CurrentCalculation = NewCalculation();
            if (CurrentCalculation == null) return;
            // Subclass hook that runs on the calling thread before the calculation starts on a
            // worker task.
            InitializeCalculation(CurrentCalculation);
            // The worker reads CurrentCalculation when it starts and passes the current
            // DiagramFilter; the token lets a later call cancel a task that has not yet started.
            var calcualtionTask = Task.Run(() => { var calculation = CurrentCalculation; calculation.CalculateSeries(DiagramFilter); return calculation; }, CurrentCalculation.CancellationToken);
            calcualtionTask.ContinueOnCurrentThreadWith(t =>
            {
                // A cancelled task applies nothing and only clears the busy flag.
                if (t.IsCanceled) { IsCalculationRunning = false; return; }

                var calculation = t.Result;
                // Series are cleared before Arguments and the visible range are replaced, then
                // refilled, so bound charts never mix old series with the new argument list.
                Series.Clear();
                Arguments = calculation.Arguments;
                FirstVisibleArgument = calculation.FirstVisibleArgument;
                LastVisibleArgument = calculation.LastVisibleArgument;
                Series.AddRange(calculation.Series);
                FinalizeCalculation(calculation);
                UpdateSelection();
                IsCalculationRunning = false;
                // The calculation is disposed only after its lists have been copied into this view
                // model.
                calculation.Dispose();
                // Raised last so bindings on the argument range see the finished state.
                OnPropertyChanged("ArgumentRange".NlsNeutral());
            });

            // Introduce some delay to avoid toggling the IsRunning property too often,
            // especially when a cancelling the running calculation does not happen and someone 
            // is just scrolling around. This clutters the UI.
            var delayTokenSource = new CancellationTokenSource();
            // After the delay the busy flag is set only if the calculation is still unfinished.
            Task.Delay(CalculationIndicationDelay, delayTokenSource.Token).ContinueOnCurrentThreadWith(t =>
            {
                if (!calcualtionTask.IsCompleted) IsCalculationRunning = true;
                delayTokenSource.Dispose();
            });
        }
        protected virtual void InitializeCalculation(DataSeriesCalculation calculation)
        { }
        protected virtual void FinalizeCalculation(DataSeriesCalculation calculation)
        { }
    }

}
